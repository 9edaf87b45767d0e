namespace GarnoLin.View
{
	partial class VerzeichnisWaehlen
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerzeichnisWaehlen));
			this.lstAuswahl = new System.Windows.Forms.ListBox();
			this.btnEintragNeu = new System.Windows.Forms.Button();
			this.grpEintragNeu = new System.Windows.Forms.GroupBox();
			this.txtPfad = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblVerzeichnis = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.btnEbeneLoeschen = new System.Windows.Forms.Button();
			this.grpEintragNeu.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstAuswahl
			// 
			this.lstAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lstAuswahl.FormattingEnabled = true;
			this.lstAuswahl.ItemHeight = 16;
			this.lstAuswahl.Location = new System.Drawing.Point(16, 15);
			this.lstAuswahl.Margin = new System.Windows.Forms.Padding(4);
			this.lstAuswahl.Name = "lstAuswahl";
			this.lstAuswahl.Size = new System.Drawing.Size(445, 452);
			this.lstAuswahl.TabIndex = 0;
			this.lstAuswahl.DoubleClick += new System.EventHandler(this.LstAuswahlDoubleClick);
			// 
			// btnEintragNeu
			// 
			this.btnEintragNeu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEintragNeu.Image = ((System.Drawing.Image)(resources.GetObject("btnEintragNeu.Image")));
			this.btnEintragNeu.Location = new System.Drawing.Point(396, 108);
			this.btnEintragNeu.Margin = new System.Windows.Forms.Padding(4);
			this.btnEintragNeu.Name = "btnEintragNeu";
			this.btnEintragNeu.Size = new System.Drawing.Size(43, 39);
			this.btnEintragNeu.TabIndex = 25;
			this.btnEintragNeu.UseVisualStyleBackColor = true;
			this.btnEintragNeu.Click += new System.EventHandler(this.BtnEintragNeuClick);
			// 
			// grpEintragNeu
			// 
			this.grpEintragNeu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.grpEintragNeu.Controls.Add(this.txtPfad);
			this.grpEintragNeu.Controls.Add(this.txtName);
			this.grpEintragNeu.Controls.Add(this.lblVerzeichnis);
			this.grpEintragNeu.Controls.Add(this.lblName);
			this.grpEintragNeu.Controls.Add(this.btnEintragNeu);
			this.grpEintragNeu.Location = new System.Drawing.Point(16, 528);
			this.grpEintragNeu.Margin = new System.Windows.Forms.Padding(4);
			this.grpEintragNeu.Name = "grpEintragNeu";
			this.grpEintragNeu.Padding = new System.Windows.Forms.Padding(4);
			this.grpEintragNeu.Size = new System.Drawing.Size(447, 155);
			this.grpEintragNeu.TabIndex = 26;
			this.grpEintragNeu.TabStop = false;
			this.grpEintragNeu.Text = "Neuer Eintrag";
			// 
			// txtPfad
			// 
			this.txtPfad.Location = new System.Drawing.Point(12, 113);
			this.txtPfad.Margin = new System.Windows.Forms.Padding(4);
			this.txtPfad.Name = "txtPfad";
			this.txtPfad.ReadOnly = true;
			this.txtPfad.Size = new System.Drawing.Size(345, 22);
			this.txtPfad.TabIndex = 28;
			this.txtPfad.Enter += new System.EventHandler(this.TxtPfadEnter);
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(12, 53);
			this.txtName.Margin = new System.Windows.Forms.Padding(4);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(345, 22);
			this.txtName.TabIndex = 27;
			// 
			// lblVerzeichnis
			// 
			this.lblVerzeichnis.AutoSize = true;
			this.lblVerzeichnis.Location = new System.Drawing.Point(8, 96);
			this.lblVerzeichnis.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblVerzeichnis.Name = "lblVerzeichnis";
			this.lblVerzeichnis.Size = new System.Drawing.Size(37, 17);
			this.lblVerzeichnis.TabIndex = 26;
			this.lblVerzeichnis.Text = "Pfad";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(8, 33);
			this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(125, 17);
			this.lblName.TabIndex = 26;
			this.lblName.Text = "Angezeigter Name";
			// 
			// btnEbeneLoeschen
			// 
			this.btnEbeneLoeschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEbeneLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("btnEbeneLoeschen.Image")));
			this.btnEbeneLoeschen.Location = new System.Drawing.Point(412, 481);
			this.btnEbeneLoeschen.Margin = new System.Windows.Forms.Padding(4);
			this.btnEbeneLoeschen.Name = "btnEbeneLoeschen";
			this.btnEbeneLoeschen.Size = new System.Drawing.Size(43, 39);
			this.btnEbeneLoeschen.TabIndex = 27;
			this.btnEbeneLoeschen.UseVisualStyleBackColor = true;
			this.btnEbeneLoeschen.Click += new System.EventHandler(this.BtnEbeneLoeschenClick);
			// 
			// VerzeichnisWaehlen
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(479, 698);
			this.Controls.Add(this.btnEbeneLoeschen);
			this.Controls.Add(this.lstAuswahl);
			this.Controls.Add(this.grpEintragNeu);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "VerzeichnisWaehlen";
			this.Text = "GarnoLin Startpunkt wählen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VerzeichnisWaehlenFormClosing);
			this.grpEintragNeu.ResumeLayout(false);
			this.grpEintragNeu.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.ListBox lstAuswahl;
		private System.Windows.Forms.Button btnEintragNeu;
		private System.Windows.Forms.GroupBox grpEintragNeu;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblVerzeichnis;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtPfad;
		private System.Windows.Forms.Button btnEbeneLoeschen;
	}
}
