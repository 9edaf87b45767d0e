/*
 * Borderless, always-on-top splash window showing one image; the constructor shows it modally, so
 * creating it blocks the caller until the window closes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarnoLin
{
    public class Welcome : Form
    {
        private IContainer components = null;

        public Welcome()
        {
            InitializeComponent();
            ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Welcome));
            this.picWelcome = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picWelcome)).BeginInit();
            this.SuspendLayout();
            this.picWelcome.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picWelcome.Image = ((System.Drawing.Image)(resources.GetObject("picWelcome.Image")));
            this.picWelcome.Location = new System.Drawing.Point(0, 0);
            this.picWelcome.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.picWelcome.Name = "picWelcome";
            this.picWelcome.Size = new System.Drawing.Size(213, 92);
            this.picWelcome.TabIndex = 0;
            this.picWelcome.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(213, 92);
            this.Controls.Add(this.picWelcome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximumSize = new System.Drawing.Size(213, 92);
            this.MinimumSize = new System.Drawing.Size(213, 92);
            this.Name = "Welcome";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GarnoLin wird gestartet...";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picWelcome)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picWelcome;
    }
}
