namespace GarnoLin.View
{
    partial class SpeichernDialog
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.btnNichtSpeichern = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chklstStrukturen = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSpeichern.Location = new System.Drawing.Point(16, 320);
            this.btnSpeichern.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(100, 28);
            this.btnSpeichern.TabIndex = 0;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.BtnSpeichernClick);
            // 
            // btnNichtSpeichern
            // 
            this.btnNichtSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNichtSpeichern.Location = new System.Drawing.Point(225, 320);
            this.btnNichtSpeichern.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnNichtSpeichern.Name = "btnNichtSpeichern";
            this.btnNichtSpeichern.Size = new System.Drawing.Size(127, 28);
            this.btnNichtSpeichern.TabIndex = 0;
            this.btnNichtSpeichern.Text = "Nicht Speichern";
            this.btnNichtSpeichern.UseVisualStyleBackColor = true;
            this.btnNichtSpeichern.Click += new System.EventHandler(this.BtnNichtSpeichernClick);
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbrechen.Location = new System.Drawing.Point(360, 320);
            this.btnAbbrechen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(127, 28);
            this.btnAbbrechen.TabIndex = 0;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += new System.EventHandler(this.BtnAbbrechenClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(464, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Die markierten Strukturen wurden verändert und noch nicht gespeichert:";
            // 
            // chklstStrukturen
            // 
            this.chklstStrukturen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chklstStrukturen.CheckOnClick = true;
            this.chklstStrukturen.FormattingEnabled = true;
            this.chklstStrukturen.Location = new System.Drawing.Point(16, 48);
            this.chklstStrukturen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chklstStrukturen.Name = "chklstStrukturen";
            this.chklstStrukturen.Size = new System.Drawing.Size(469, 174);
            this.chklstStrukturen.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 252);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(403, 51);
            this.label2.TabIndex = 3;
            this.label2.Text = "Wählen Sie alle Strukturen aus, die gespeichert werden sollen.\r\nFalls Sie nur den" +
                " Kontenrahmen speichern wollen, \r\nentfernen Sie alle Häkchen.";
            // 
            // SpeichernDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(503, 363);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chklstStrukturen);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnNichtSpeichern);
            this.Controls.Add(this.btnSpeichern);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpeichernDialog";
            this.Text = "Wollen Sie die Änderungen speichern?";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.Button btnNichtSpeichern;
        private System.Windows.Forms.Button btnAbbrechen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox chklstStrukturen;
        private System.Windows.Forms.Label label2;
    }
}
