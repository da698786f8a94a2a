/*
 * Shows a caller-supplied HTML string in a window whose only control is a WebBrowser that fills
 * the form. SetBrowserData replaces whatever the browser showed before.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PLManager
{
    public class OfferDetailView : Form
    {
        private IContainer components;
        private WebBrowser _WebBrowser1;

        public OfferDetailView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call this only after construction, because InitializeComponent creates _WebBrowser1.
        /// </summary>
        public void SetBrowserData(string browserData)
        {
            _WebBrowser1.DocumentText = browserData;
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
            this._WebBrowser1 = new WebBrowser();
            this.SuspendLayout();
            // 
            // _WebBrowser1
            // 
            this._WebBrowser1.Dock = DockStyle.Fill;
            this._WebBrowser1.Location = new Point(0, 0);
            this._WebBrowser1.MinimumSize = new Size(20, 20);
            this._WebBrowser1.Name = "_WebBrowser1";
            this._WebBrowser1.Size = new Size(1352, 722);
            this._WebBrowser1.TabIndex = 0;
            // 
            // OfferDetailView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1352, 722);
            this.Controls.Add(this._WebBrowser1);
            this.Name = "OfferDetailView";
            this.Text = "Offer Detail";
            this.ResumeLayout(false);
        }
    }
}
