/*
 * A WinForms user control for editing one parse logic rule, laid out as "If A compare B, then
 * object = C", plus a pre-process flag and a read-only sequence number. Apart from sequenceID and
 * parseLogicItemID, every property reads and writes its control directly, so the controls
 * themselves hold the rule's values. On Load the compare combo box is filled with the enum names,
 * and ucParseDefinition_Layout stacks the control vertically by its sequence number.
 */
using System;

namespace PLManager
{
    public class ucParseDefinitionLogic : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLogicA;
        private System.Windows.Forms.TextBox txtLogicB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblSequenceID;
        private System.ComponentModel.Container components = null;
        private int sequenceID;
        private int parseLogicItemID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtLogicC;
        private System.Windows.Forms.TextBox txtObject;
        private System.Windows.Forms.ComboBox cboParseCompareType;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox preProcess;
		#region Methods
		
		public ucParseDefinitionLogic()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			sequenceID = 0;
			// Replaces the designer's "[0]" placeholder text, so the label shows the field's value
			// from the start.
			lblSequenceID.Text = sequenceID.ToString();
		}

        public int SequenceID
        {
            get { return sequenceID ; }
            // The setter refreshes the label so it always matches the stored number.
            set { sequenceID = value;lblSequenceID.Text = sequenceID.ToString();}
        }		

        /// <summary>
        /// Only stored here; no control on the form displays it.
        /// </summary>
        public int ParseLogicItemID
        {
            get { return parseLogicItemID; }
        set { parseLogicItemID = value; }
        }		

        public string LogicA
        {
            get { return txtLogicA.Text ; }
            set { txtLogicA.Text = value; }
        }		

        public string LogicB
        {
            get { return txtLogicB.Text ; }
            set { txtLogicB.Text = value; }
        }		

		public string LogicC
        {
            get { return txtLogicC.Text ; }
            set { txtLogicC.Text = value; }
        }		

		/// <summary>
		/// An empty combo text yields the enum default; any other text is parsed ignoring case, and
		/// text that matches no name makes Enum.Parse throw.
		/// </summary>
		public PriceLister.PLCommonLib.Types.CompareOperatorTypes ParseCompareType
		{
			// With no type chosen yet the first type, EQUALS, is read.
			get	{ return cboParseCompareType.Text == string.Empty ? default(PriceLister.PLCommonLib.Types.CompareOperatorTypes) : (PriceLister.PLCommonLib.Types.CompareOperatorTypes)Enum.Parse(typeof(PriceLister.PLCommonLib.Types.CompareOperatorTypes), cboParseCompareType.Text, true); }
			// The combo box is not a drop-down list, so this sets its text even before the names
			// are loaded.
			set { cboParseCompareType.Text = value.ToString(); }
		}		

		public string _Object
        {
            get { return txtObject.Text; }
            set { txtObject.Text = value; }
        }		

		public bool PreProcess
        {
            get { return preProcess.Checked; }
            set { preProcess.Checked = value; }
        }
     

        #endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.txtLogicA = new System.Windows.Forms.TextBox();
            this.cboParseCompareType = new System.Windows.Forms.ComboBox();
            this.txtLogicB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLogicC = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblSequenceID = new System.Windows.Forms.Label();
            this.txtObject = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.preProcess = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "If";
            // 
            // txtLogicA
            // 
            this.txtLogicA.Location = new System.Drawing.Point(48, 32);
            this.txtLogicA.Name = "txtLogicA";
            this.txtLogicA.Size = new System.Drawing.Size(192, 20);
            this.txtLogicA.TabIndex = 1;
            this.txtLogicA.Text = "";
            // 
            // cboParseCompareType
            // 
            this.cboParseCompareType.Location = new System.Drawing.Point(264, 32);
            this.cboParseCompareType.Name = "cboParseCompareType";
            this.cboParseCompareType.Size = new System.Drawing.Size(176, 21);
            this.cboParseCompareType.TabIndex = 2;
            // 
            // txtLogicB
            // 
            this.txtLogicB.Location = new System.Drawing.Point(48, 56);
            this.txtLogicB.Name = "txtLogicB";
            this.txtLogicB.Size = new System.Drawing.Size(192, 20);
            this.txtLogicB.TabIndex = 3;
            this.txtLogicB.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 23);
            this.label2.TabIndex = 4;
            this.label2.Text = "Then";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(248, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "=";
            // 
            // txtLogicC
            // 
            this.txtLogicC.Location = new System.Drawing.Point(272, 80);
            this.txtLogicC.Name = "txtLogicC";
            this.txtLogicC.Size = new System.Drawing.Size(152, 20);
            this.txtLogicC.TabIndex = 7;
            this.txtLogicC.Text = "";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(224, 8);
            this.label4.Name = "label4";
            this.label4.TabIndex = 8;
            this.label4.Text = "Sequence ID:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSequenceID
            // 
            this.lblSequenceID.Location = new System.Drawing.Point(336, 8);
            this.lblSequenceID.Name = "lblSequenceID";
            this.lblSequenceID.TabIndex = 9;
            this.lblSequenceID.Text = "[0]";
            this.lblSequenceID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtObject
            // 
            this.txtObject.Location = new System.Drawing.Point(48, 80);
            this.txtObject.Name = "txtObject";
            this.txtObject.Size = new System.Drawing.Size(192, 20);
            this.txtObject.TabIndex = 10;
            this.txtObject.Text = "";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(16, 136);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(456, 23);
            this.label6.TabIndex = 12;
            this.label6.Text = "Sample: If len(myData) < 500 then VALIDDOWNLOAD = FALSE";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(16, 152);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(456, 23);
            this.label7.TabIndex = 13;
            this.label7.Text = "Sample: If RE(<result>product not found\") = 0 THEN PRODUCTNOTFOUND = TRUE";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(16, 168);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(456, 32);
            this.label8.TabIndex = 14;
            this.label8.Text = "Sample: If RE(<result>\"after main-in rebate\") = 1 THEN SID5!FIELDENROLLMENT = REQ" +
    "UIRED";
            // 
            // preProcess
            // 
            this.preProcess.Location = new System.Drawing.Point(48, 0);
            this.preProcess.Name = "preProcess";
            this.preProcess.TabIndex = 15;
            this.preProcess.Text = "PreProcess";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 112);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(456, 16);
            this.label5.TabIndex = 16;
            this.label5.Text = "Sample: If <string> EXISTS WEBDATA then VALIDPARSE = FALSE";
            // 
            // ucParseDefinitionLogic
            // 
            this.Controls.Add(this.label5);
            this.Controls.Add(this.preProcess);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtObject);
            this.Controls.Add(this.lblSequenceID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtLogicC);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtLogicB);
            this.Controls.Add(this.cboParseCompareType);
            this.Controls.Add(this.txtLogicA);
            this.Controls.Add(this.label1);
            this.Name = "ucParseDefinitionLogic";
            this.Size = new System.Drawing.Size(480, 208);
            this.Load += new System.EventHandler(this.ucParseDefinitionLogic_Load);
            this.ResumeLayout(false);

		}
		#endregion

        private void ucParseDefinitionLogic_Load(object sender, System.EventArgs e)
        {
			lblSequenceID.Text = sequenceID.ToString();
			// Items are appended without clearing, so a second call adds every name again.
			LoadParseCompareTypes();
        }

		public void ucParseDefinition_Layout()
        {
            int iH = this.Height;
            // With the designer height of 208, SequenceID 1 gives top 0 and SequenceID 3 gives top
            // 416, so each rule sits directly below the previous one.
            int iTop = (SequenceID*iH)-iH;
            this.Location = new System.Drawing.Point(4, iTop);
        }

		public void LoadParseCompareTypes()
		{
			foreach (string n in Enum.GetNames(typeof(PriceLister.PLCommonLib.Types.CompareOperatorTypes)))
			{
				cboParseCompareType.Items.Add(n);
			}
		}
	}
}
