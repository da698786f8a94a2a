/*
 * Builds a fixed tool window that stays out of the taskbar and has no control box, minimize or
 * maximize button. It shows a spinner image beside one message line and opens centred on its
 * parent.
 */
using System;
using System.Windows.Forms;

namespace PLManager
{
    /// <summary>
    /// The small busy window ModalFormHandler shows over its owner while work runs.
    /// </summary>
    public class ModalForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox pbLoading;
        private Label lblMessage;

        public ModalForm(string message)
        {
            // InitializeComponent has to run before the message is applied, because it creates
            // lblMessage.
            InitializeComponent();

            // A null or empty message falls back to the designer's default text.
            if (!string.IsNullOrEmpty(message))
            {
                lblMessage.Text = message;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pbLoading = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLoading
            // 
            this.pbLoading.Image = global::PLManager.Properties.Resources.loadingSpinner;
            this.pbLoading.Location = new System.Drawing.Point(12, 12);
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(32, 32);
            this.pbLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbLoading.TabIndex = 0;
            this.pbLoading.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(52, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(216, 32);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "Please wait...";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ModalForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 56);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pbLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModalForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Please wait";
            ((System.ComponentModel.ISupportInitialize)(this.pbLoading)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
