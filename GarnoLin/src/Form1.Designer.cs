namespace GarnoLin
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tabKontoFunktionen = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chkVorschlag = new System.Windows.Forms.CheckBox();
            this.lblRechterFilter = new System.Windows.Forms.Label();
            this.lblRechteKontenlisteAnzahl = new System.Windows.Forms.Label();
            this.btnResetCheck = new System.Windows.Forms.Button();
            this.chkVerknuepfen = new System.Windows.Forms.CheckBox();
            this.chkRechteKontenlisteFirst = new System.Windows.Forms.CheckBox();
            this.clbRechteKontenliste = new System.Windows.Forms.CheckedListBox();
            this.txtRechteKontenlisteSuchen = new System.Windows.Forms.TextBox();
            this.chkRechteKontenlisteAlle = new System.Windows.Forms.CheckBox();
            this.btnKontenAlleZurVernuepfung = new System.Windows.Forms.Button();
            this.btnKontenAlleNachLinks = new System.Windows.Forms.Button();
            this.btnKontenAlleNachRechts = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.grpKontoInfo = new System.Windows.Forms.GroupBox();
            this.lstKontoNr = new System.Windows.Forms.ListBox();
            this.chkAuswahlAufheben = new System.Windows.Forms.CheckBox();
            this.grpKontoArt = new System.Windows.Forms.GroupBox();
            this.cmbKontoArt = new System.Windows.Forms.ComboBox();
            this.grpKontoNr = new System.Windows.Forms.GroupBox();
            this.cmbKontoNr = new System.Windows.Forms.ComboBox();
            this.grpKontoBezeichnung = new System.Windows.Forms.GroupBox();
            this.cmbKontoBezeichnung = new System.Windows.Forms.ComboBox();
            this.grpKostenstelle = new System.Windows.Forms.GroupBox();
            this.cmbKontoKostenstelle = new System.Windows.Forms.ComboBox();
            this.grpKonto5 = new System.Windows.Forms.GroupBox();
            this.cmbKonto5 = new System.Windows.Forms.ComboBox();
            this.grpKonto3 = new System.Windows.Forms.GroupBox();
            this.cmbKonto3 = new System.Windows.Forms.ComboBox();
            this.grpKonto2 = new System.Windows.Forms.GroupBox();
            this.cmbKonto2 = new System.Windows.Forms.ComboBox();
            this.grpKonto4 = new System.Windows.Forms.GroupBox();
            this.cmbKonto4 = new System.Windows.Forms.ComboBox();
            this.btnKontoAbbrechen = new System.Windows.Forms.Button();
            this.btnKontoUebernehmen = new System.Windows.Forms.Button();
            this.grpKontoSTK = new System.Windows.Forms.GroupBox();
            this.cmbKontoStk = new System.Windows.Forms.ComboBox();
            this.grpKonto1 = new System.Windows.Forms.GroupBox();
            this.cmbKonto1 = new System.Windows.Forms.ComboBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tvwSuchergebnis = new System.Windows.Forms.TreeView();
            this.pnlMetaSuche = new System.Windows.Forms.Panel();
            this.lblMetaSuche = new System.Windows.Forms.Label();
            this.btnMetaSuche = new System.Windows.Forms.Button();
            this.txtMetaSuche = new System.Windows.Forms.TextBox();
            this.rdbMetaSucheKonten = new System.Windows.Forms.RadioButton();
            this.rdbMetaSucheStruktur = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lblEbeneBetriebStk = new System.Windows.Forms.Label();
            this.lblEbeneBetrieb = new System.Windows.Forms.Label();
            this.lblEbeneMarkeStk = new System.Windows.Forms.Label();
            this.lblEbeneMarke = new System.Windows.Forms.Label();
            this.txtEbeneBetriebStk = new System.Windows.Forms.TextBox();
            this.txtEbeneBetrieb = new System.Windows.Forms.TextBox();
            this.txtEbeneMarkeStk = new System.Windows.Forms.TextBox();
            this.txtEbeneMarke = new System.Windows.Forms.TextBox();
            this.lblCaseStk = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbEbeneCaseStk = new System.Windows.Forms.ComboBox();
            this.cmbEbeneCase = new System.Windows.Forms.ComboBox();
            this.lblEbeneTextKopie = new System.Windows.Forms.Label();
            this.btnEbeneUebernehmen = new System.Windows.Forms.Button();
            this.txtEbeneSplitStk = new System.Windows.Forms.TextBox();
            this.txtEbeneSplit = new System.Windows.Forms.TextBox();
            this.txtEbeneLinkOption = new System.Windows.Forms.TextBox();
            this.txtEbeneLink = new System.Windows.Forms.TextBox();
            this.lblEbeneLinkOption = new System.Windows.Forms.Label();
            this.lblEbeneLink = new System.Windows.Forms.Label();
            this.txtEbeneText = new System.Windows.Forms.TextBox();
            this.txtEbeneNameStk = new System.Windows.Forms.TextBox();
            this.lblEbeneSplitStk = new System.Windows.Forms.Label();
            this.lblEbeneCase = new System.Windows.Forms.Label();
            this.lblEbeneText = new System.Windows.Forms.Label();
            this.lblEbeneNameStk = new System.Windows.Forms.Label();
            this.txtEbeneFilter = new System.Windows.Forms.TextBox();
            this.lblEbeneZulaessigeKonten = new System.Windows.Forms.Label();
            this.timerSuche = new System.Windows.Forms.Timer(this.components);
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.btnEbeneRunter = new System.Windows.Forms.Button();
            this.btnEbeneLoeschen = new System.Windows.Forms.Button();
            this.btnEbeneHoch = new System.Windows.Forms.Button();
            this.btnEbeneUmb = new System.Windows.Forms.Button();
            this.btnEbeneNeu = new System.Windows.Forms.Button();
            this.timerFreischalten = new System.Windows.Forms.Timer(this.components);
            this.menuAdmin = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.datensicherungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rücksicherungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.strukturToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontenfilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neuenSuchfilterErstellenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.funktionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neuesKontoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.administrationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungenÄndernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aktuelleStrukturToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.strukturLeerenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neuEinlesenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.strukturcsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontenrahmenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adjazenzcsvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hinzufügenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.changeLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.administrationBeendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.übeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pnlEbenenFunktionen = new System.Windows.Forms.Panel();
            this.txtEbeneNeu = new System.Windows.Forms.TextBox();
            this.lblNeueUnterebene = new System.Windows.Forms.Label();
            this.txtEbeneUmb = new System.Windows.Forms.TextBox();
            this.tvwStrukturbaum = new System.Windows.Forms.TreeView();
            this.lblRechteKontenlisteFilter = new System.Windows.Forms.Label();
            this.clbLinkeKontenliste = new System.Windows.Forms.CheckedListBox();
            this.chkLinkeKontenlisteFirst = new System.Windows.Forms.CheckBox();
            this.chkLinkeKontolisteAlle = new System.Windows.Forms.CheckBox();
            this.lblLinkeKontenlisteAnzahl = new System.Windows.Forms.Label();
            this.txtLinkeKontenlisteSuchen = new System.Windows.Forms.TextBox();
            this.pbxOrdner = new System.Windows.Forms.PictureBox();
            this.lblPfadangabe = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabKontoFunktionen.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.grpKontoInfo.SuspendLayout();
            this.grpKontoArt.SuspendLayout();
            this.grpKontoNr.SuspendLayout();
            this.grpKontoBezeichnung.SuspendLayout();
            this.grpKostenstelle.SuspendLayout();
            this.grpKonto5.SuspendLayout();
            this.grpKonto3.SuspendLayout();
            this.grpKonto2.SuspendLayout();
            this.grpKonto4.SuspendLayout();
            this.grpKontoSTK.SuspendLayout();
            this.grpKonto1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.pnlMetaSuche.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.menuAdmin.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnlEbenenFunktionen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxOrdner)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabKontoFunktionen
            // 
            this.tabKontoFunktionen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabKontoFunktionen.Controls.Add(this.tabPage1);
            this.tabKontoFunktionen.Controls.Add(this.tabPage2);
            this.tabKontoFunktionen.Controls.Add(this.tabPage4);
            this.tabKontoFunktionen.Controls.Add(this.tabPage3);
            this.tabKontoFunktionen.Location = new System.Drawing.Point(4, 4);
            this.tabKontoFunktionen.Margin = new System.Windows.Forms.Padding(4);
            this.tabKontoFunktionen.Name = "tabKontoFunktionen";
            this.tabKontoFunktionen.SelectedIndex = 0;
            this.tabKontoFunktionen.Size = new System.Drawing.Size(465, 631);
            this.tabKontoFunktionen.TabIndex = 12;
            this.tabKontoFunktionen.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabKontoFunktionen_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.chkVorschlag);
            this.tabPage1.Controls.Add(this.lblRechterFilter);
            this.tabPage1.Controls.Add(this.lblRechteKontenlisteAnzahl);
            this.tabPage1.Controls.Add(this.btnResetCheck);
            this.tabPage1.Controls.Add(this.chkVerknuepfen);
            this.tabPage1.Controls.Add(this.chkRechteKontenlisteFirst);
            this.tabPage1.Controls.Add(this.clbRechteKontenliste);
            this.tabPage1.Controls.Add(this.txtRechteKontenlisteSuchen);
            this.tabPage1.Controls.Add(this.chkRechteKontenlisteAlle);
            this.tabPage1.Controls.Add(this.btnKontenAlleZurVernuepfung);
            this.tabPage1.Controls.Add(this.btnKontenAlleNachLinks);
            this.tabPage1.Controls.Add(this.btnKontenAlleNachRechts);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(457, 602);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Tag = "";
            this.tabPage1.Text = "Zuordnung";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // chkVorschlag
            // 
            this.chkVorschlag.AutoSize = true;
            this.chkVorschlag.Location = new System.Drawing.Point(257, 44);
            this.chkVorschlag.Margin = new System.Windows.Forms.Padding(4);
            this.chkVorschlag.Name = "chkVorschlag";
            this.chkVorschlag.Size = new System.Drawing.Size(93, 21);
            this.chkVorschlag.TabIndex = 32;
            this.chkVorschlag.Text = "Vorschlag";
            this.chkVorschlag.UseVisualStyleBackColor = true;
            // 
            // lblRechterFilter
            // 
            this.lblRechterFilter.AutoSize = true;
            this.lblRechterFilter.Location = new System.Drawing.Point(55, 18);
            this.lblRechterFilter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRechterFilter.Name = "lblRechterFilter";
            this.lblRechterFilter.Size = new System.Drawing.Size(39, 17);
            this.lblRechterFilter.TabIndex = 31;
            this.lblRechterFilter.Text = "Filter";
            // 
            // lblRechteKontenlisteAnzahl
            // 
            this.lblRechteKontenlisteAnzahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRechteKontenlisteAnzahl.AutoSize = true;
            this.lblRechteKontenlisteAnzahl.Location = new System.Drawing.Point(59, 500);
            this.lblRechteKontenlisteAnzahl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRechteKontenlisteAnzahl.Name = "lblRechteKontenlisteAnzahl";
            this.lblRechteKontenlisteAnzahl.Size = new System.Drawing.Size(36, 17);
            this.lblRechteKontenlisteAnzahl.TabIndex = 13;
            this.lblRechteKontenlisteAnzahl.Text = "0 / 0";
            // 
            // btnResetCheck
            // 
            this.btnResetCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResetCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnResetCheck.Image")));
            this.btnResetCheck.Location = new System.Drawing.Point(8, 550);
            this.btnResetCheck.Margin = new System.Windows.Forms.Padding(4);
            this.btnResetCheck.Name = "btnResetCheck";
            this.btnResetCheck.Size = new System.Drawing.Size(43, 39);
            this.btnResetCheck.TabIndex = 5;
            this.toolTips.SetToolTip(this.btnResetCheck, "Alle Häkchen entfernen");
            this.btnResetCheck.UseVisualStyleBackColor = true;
            this.btnResetCheck.Click += new System.EventHandler(this.btnResetCheck_Click);
            // 
            // chkVerknuepfen
            // 
            this.chkVerknuepfen.AutoSize = true;
            this.chkVerknuepfen.Location = new System.Drawing.Point(8, 17);
            this.chkVerknuepfen.Margin = new System.Windows.Forms.Padding(4);
            this.chkVerknuepfen.Name = "chkVerknuepfen";
            this.chkVerknuepfen.Size = new System.Drawing.Size(46, 21);
            this.chkVerknuepfen.TabIndex = 11;
            this.chkVerknuepfen.Text = "oo";
            this.chkVerknuepfen.UseVisualStyleBackColor = true;
            this.chkVerknuepfen.CheckedChanged += new System.EventHandler(this.chkVerknuepfen_CheckedChanged);
            // 
            // chkRechteKontenlisteFirst
            // 
            this.chkRechteKontenlisteFirst.AutoSize = true;
            this.chkRechteKontenlisteFirst.Checked = true;
            this.chkRechteKontenlisteFirst.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRechteKontenlisteFirst.Location = new System.Drawing.Point(101, 44);
            this.chkRechteKontenlisteFirst.Margin = new System.Windows.Forms.Padding(4);
            this.chkRechteKontenlisteFirst.Name = "chkRechteKontenlisteFirst";
            this.chkRechteKontenlisteFirst.Size = new System.Drawing.Size(99, 21);
            this.chkRechteKontenlisteFirst.TabIndex = 3;
            this.chkRechteKontenlisteFirst.Text = "beginnt mit";
            this.chkRechteKontenlisteFirst.UseVisualStyleBackColor = true;
            this.chkRechteKontenlisteFirst.CheckedChanged += new System.EventHandler(this.chkRechteKontenlisteFirst_CheckedChanged);
            // 
            // clbRechteKontenliste
            // 
            this.clbRechteKontenliste.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clbRechteKontenliste.CheckOnClick = true;
            this.clbRechteKontenliste.FormattingEnabled = true;
            this.clbRechteKontenliste.Location = new System.Drawing.Point(59, 80);
            this.clbRechteKontenliste.Margin = new System.Windows.Forms.Padding(4);
            this.clbRechteKontenliste.Name = "clbRechteKontenliste";
            this.clbRechteKontenliste.Size = new System.Drawing.Size(388, 395);
            this.clbRechteKontenliste.TabIndex = 5;
            this.clbRechteKontenliste.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbKontenliste_ItemCheck);
            this.clbRechteKontenliste.KeyDown += new System.Windows.Forms.KeyEventHandler(this.clbKontenliste_KeyDown);
            this.clbRechteKontenliste.KeyUp += new System.Windows.Forms.KeyEventHandler(this.clbKontenliste_KeyUp);
            // 
            // txtRechteKontenlisteSuchen
            // 
            this.txtRechteKontenlisteSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRechteKontenlisteSuchen.Location = new System.Drawing.Point(101, 16);
            this.txtRechteKontenlisteSuchen.Margin = new System.Windows.Forms.Padding(4);
            this.txtRechteKontenlisteSuchen.Name = "txtRechteKontenlisteSuchen";
            this.txtRechteKontenlisteSuchen.Size = new System.Drawing.Size(253, 22);
            this.txtRechteKontenlisteSuchen.TabIndex = 4;
            this.txtRechteKontenlisteSuchen.TextChanged += new System.EventHandler(this.txtRechteKontenlisteSuchen_TextChanged);
            // 
            // chkRechteKontenlisteAlle
            // 
            this.chkRechteKontenlisteAlle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRechteKontenlisteAlle.AutoSize = true;
            this.chkRechteKontenlisteAlle.Location = new System.Drawing.Point(394, 500);
            this.chkRechteKontenlisteAlle.Margin = new System.Windows.Forms.Padding(4);
            this.chkRechteKontenlisteAlle.Name = "chkRechteKontenlisteAlle";
            this.chkRechteKontenlisteAlle.Size = new System.Drawing.Size(52, 21);
            this.chkRechteKontenlisteAlle.TabIndex = 10;
            this.chkRechteKontenlisteAlle.Text = "alle";
            this.chkRechteKontenlisteAlle.ThreeState = true;
            this.chkRechteKontenlisteAlle.UseVisualStyleBackColor = true;
            this.chkRechteKontenlisteAlle.CheckedChanged += new System.EventHandler(this.chkRechteKontenlisteAlle_CheckedChanged);
            this.chkRechteKontenlisteAlle.Click += new System.EventHandler(this.chkRechteKontenlisteAlle_Click);
            // 
            // btnKontenAlleZurVernuepfung
            // 
            this.btnKontenAlleZurVernuepfung.Image = ((System.Drawing.Image)(resources.GetObject("btnKontenAlleZurVernuepfung.Image")));
            this.btnKontenAlleZurVernuepfung.Location = new System.Drawing.Point(8, 271);
            this.btnKontenAlleZurVernuepfung.Margin = new System.Windows.Forms.Padding(4);
            this.btnKontenAlleZurVernuepfung.Name = "btnKontenAlleZurVernuepfung";
            this.btnKontenAlleZurVernuepfung.Size = new System.Drawing.Size(43, 39);
            this.btnKontenAlleZurVernuepfung.TabIndex = 6;
            this.btnKontenAlleZurVernuepfung.UseVisualStyleBackColor = true;
            this.btnKontenAlleZurVernuepfung.Visible = false;
            this.btnKontenAlleZurVernuepfung.Click += new System.EventHandler(this.btnKontenAlleZurVernuepfung_Click);
            // 
            // btnKontenAlleNachLinks
            // 
            this.btnKontenAlleNachLinks.Image = ((System.Drawing.Image)(resources.GetObject("btnKontenAlleNachLinks.Image")));
            this.btnKontenAlleNachLinks.Location = new System.Drawing.Point(8, 80);
            this.btnKontenAlleNachLinks.Margin = new System.Windows.Forms.Padding(4);
            this.btnKontenAlleNachLinks.Name = "btnKontenAlleNachLinks";
            this.btnKontenAlleNachLinks.Size = new System.Drawing.Size(43, 39);
            this.btnKontenAlleNachLinks.TabIndex = 6;
            this.btnKontenAlleNachLinks.UseVisualStyleBackColor = true;
            this.btnKontenAlleNachLinks.Click += new System.EventHandler(this.btnKontenAlleNachLinks_Click);
            // 
            // btnKontenAlleNachRechts
            // 
            this.btnKontenAlleNachRechts.Image = ((System.Drawing.Image)(resources.GetObject("btnKontenAlleNachRechts.Image")));
            this.btnKontenAlleNachRechts.Location = new System.Drawing.Point(8, 127);
            this.btnKontenAlleNachRechts.Margin = new System.Windows.Forms.Padding(4);
            this.btnKontenAlleNachRechts.Name = "btnKontenAlleNachRechts";
            this.btnKontenAlleNachRechts.Size = new System.Drawing.Size(43, 39);
            this.btnKontenAlleNachRechts.TabIndex = 9;
            this.btnKontenAlleNachRechts.UseVisualStyleBackColor = true;
            this.btnKontenAlleNachRechts.Click += new System.EventHandler(this.btnKontenAlleNachRechts_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel4);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage2.Size = new System.Drawing.Size(456, 602);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Konten bearbeiten";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.grpKontoInfo);
            this.panel4.Controls.Add(this.chkAuswahlAufheben);
            this.panel4.Controls.Add(this.grpKontoArt);
            this.panel4.Controls.Add(this.grpKontoNr);
            this.panel4.Controls.Add(this.grpKontoBezeichnung);
            this.panel4.Controls.Add(this.grpKostenstelle);
            this.panel4.Controls.Add(this.grpKonto5);
            this.panel4.Controls.Add(this.grpKonto3);
            this.panel4.Controls.Add(this.grpKonto2);
            this.panel4.Controls.Add(this.grpKonto4);
            this.panel4.Controls.Add(this.btnKontoAbbrechen);
            this.panel4.Controls.Add(this.btnKontoUebernehmen);
            this.panel4.Controls.Add(this.grpKontoSTK);
            this.panel4.Controls.Add(this.grpKonto1);
            this.panel4.Location = new System.Drawing.Point(8, 7);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(423, 626);
            this.panel4.TabIndex = 8;
            // 
            // grpKontoInfo
            // 
            this.grpKontoInfo.Controls.Add(this.lstKontoNr);
            this.grpKontoInfo.Location = new System.Drawing.Point(11, 7);
            this.grpKontoInfo.Margin = new System.Windows.Forms.Padding(4);
            this.grpKontoInfo.Name = "grpKontoInfo";
            this.grpKontoInfo.Padding = new System.Windows.Forms.Padding(4);
            this.grpKontoInfo.Size = new System.Drawing.Size(387, 123);
            this.grpKontoInfo.TabIndex = 27;
            this.grpKontoInfo.TabStop = false;
            this.grpKontoInfo.Text = "Ausgewählte Konten";
            // 
            // lstKontoNr
            // 
            this.lstKontoNr.FormattingEnabled = true;
            this.lstKontoNr.ItemHeight = 16;
            this.lstKontoNr.Location = new System.Drawing.Point(13, 23);
            this.lstKontoNr.Margin = new System.Windows.Forms.Padding(4);
            this.lstKontoNr.Name = "lstKontoNr";
            this.lstKontoNr.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstKontoNr.Size = new System.Drawing.Size(364, 84);
            this.lstKontoNr.TabIndex = 27;
            // 
            // chkAuswahlAufheben
            // 
            this.chkAuswahlAufheben.AutoSize = true;
            this.chkAuswahlAufheben.Checked = true;
            this.chkAuswahlAufheben.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAuswahlAufheben.Location = new System.Drawing.Point(23, 542);
            this.chkAuswahlAufheben.Margin = new System.Windows.Forms.Padding(4);
            this.chkAuswahlAufheben.Name = "chkAuswahlAufheben";
            this.chkAuswahlAufheben.Size = new System.Drawing.Size(201, 26);
            this.chkAuswahlAufheben.TabIndex = 26;
            this.chkAuswahlAufheben.Text = "Häkchen entfernen";
            this.chkAuswahlAufheben.UseVisualStyleBackColor = true;
            // 
            // grpKontoArt
            // 
            this.grpKontoArt.Controls.Add(this.cmbKontoArt);
            this.grpKontoArt.Location = new System.Drawing.Point(11, 198);
            this.grpKontoArt.Margin = new System.Windows.Forms.Padding(4);
            this.grpKontoArt.Name = "grpKontoArt";
            this.grpKontoArt.Padding = new System.Windows.Forms.Padding(4);
            this.grpKontoArt.Size = new System.Drawing.Size(132, 76);
            this.grpKontoArt.TabIndex = 25;
            this.grpKontoArt.TabStop = false;
            this.grpKontoArt.Text = "Konto_Art";
            // 
            // cmbKontoArt
            // 
            this.cmbKontoArt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbKontoArt.Enabled = false;
            this.cmbKontoArt.Location = new System.Drawing.Point(13, 23);
            this.cmbKontoArt.Margin = new System.Windows.Forms.Padding(4);
            this.cmbKontoArt.Name = "cmbKontoArt";
            this.cmbKontoArt.Size = new System.Drawing.Size(109, 25);
            this.cmbKontoArt.TabIndex = 5;
            // 
            // grpKontoNr
            // 
            this.grpKontoNr.Controls.Add(this.cmbKontoNr);
            this.grpKontoNr.Location = new System.Drawing.Point(11, 133);
            this.grpKontoNr.Margin = new System.Windows.Forms.Padding(4);
            this.grpKontoNr.Name = "grpKontoNr";
            this.grpKontoNr.Padding = new System.Windows.Forms.Padding(4);
            this.grpKontoNr.Size = new System.Drawing.Size(132, 58);
            this.grpKontoNr.TabIndex = 24;
            this.grpKontoNr.TabStop = false;
            this.grpKontoNr.Text = "Konto_Nr";
            // 
            // cmbKontoNr
            // 
            this.cmbKontoNr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbKontoNr.Enabled = false;
            this.cmbKontoNr.Location = new System.Drawing.Point(13, 23);
            this.cmbKontoNr.Margin = new System.Windows.Forms.Padding(4);
            this.cmbKontoNr.Name = "cmbKontoNr";
            this.cmbKontoNr.Size = new System.Drawing.Size(109, 25);
            this.cmbKontoNr.TabIndex = 3;
            // 
            // grpKontoBezeichnung
            // 
            this.grpKontoBezeichnung.Controls.Add(this.cmbKontoBezeichnung);
            this.grpKontoBezeichnung.Location = new System.Drawing.Point(151, 133);
            this.grpKontoBezeichnung.Margin = new System.Windows.Forms.Padding(4);
            this.grpKontoBezeichnung.Name = "grpKontoBezeichnung";
            this.grpKontoBezeichnung.Padding = new System.Windows.Forms.Padding(4);
            this.grpKontoBezeichnung.Size = new System.Drawing.Size(247, 58);
            this.grpKontoBezeichnung.TabIndex = 23;
            this.grpKontoBezeichnung.TabStop = false;
            this.grpKontoBezeichnung.Text = "Konto_Bezeichnung";
            // 
            // cmbKontoBezeichnung
            // 
            this.cmbKontoBezeichnung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbKontoBezeichnung.Enabled = false;
            this.cmbKontoBezeichnung.Location = new System.Drawing.Point(13, 23);
            this.cmbKontoBezeichnung.Margin = new System.Windows.Forms.Padding(4);
            this.cmbKontoBezeichnung.Name = "cmbKontoBezeichnung";
            this.cmbKontoBezeichnung.Size = new System.Drawing.Size(224, 25);
            this.cmbKontoBezeichnung.TabIndex = 4;
            // 
            // grpKostenstelle
            // 
            this.grpKostenstelle.Controls.Add(this.cmbKontoKostenstelle);
            this.grpKostenstelle.Location = new System.Drawing.Point(151, 198);
            this.grpKostenstelle.Margin = new System.Windows.Forms.Padding(4);
            this.grpKostenstelle.Name = "grpKostenstelle";
            this.grpKostenstelle.Padding = new System.Windows.Forms.Padding(4);
            this.grpKostenstelle.Size = new System.Drawing.Size(125, 76);
            this.grpKostenstelle.TabIndex = 22;
            this.grpKostenstelle.TabStop = false;
            this.grpKostenstelle.Text = "Kostenstelle";
            // 
            // cmbKontoKostenstelle
            // 
            this.cmbKontoKostenstelle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbKontoKostenstelle.Location = new System.Drawing.Point(13, 21);
            this.cmbKontoKostenstelle.Margin = new System.Windows.Forms.Padding(4);
            this.cmbKontoKostenstelle.Name = "cmbKontoKostenstelle";
            this.cmbKontoKostenstelle.Size = new System.Drawing.Size(103, 25);
            this.cmbKontoKostenstelle.TabIndex = 10;
            // 
            // grpKonto5
            // 
            this.grpKonto5.Controls.Add(this.cmbKonto5);
            this.grpKonto5.Location = new System.Drawing.Point(11, 448);
            this.grpKonto5.Margin = new System.Windows.Forms.Padding(4);
            this.grpKonto5.Name = "grpKonto5";
            this.grpKonto5.Padding = new System.Windows.Forms.Padding(4);
            this.grpKonto5.Size = new System.Drawing.Size(387, 78);
            this.grpKonto5.TabIndex = 21;
            this.grpKonto5.TabStop = false;
            this.grpKonto5.Text = "Konto_5";
            // 
            // cmbKonto5
            // 
            this.cmbKonto5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbKonto5.Location = new System.Drawing.Point(12, 23);
            this.cmbKonto5.Margin = new System.Windows.Forms.Padding(4);
            this.cmbKonto5.Name = "cmbKonto5";
            this.cmbKonto5.Size = new System.Drawing.Size(365, 25);
            this.cmbKonto5.TabIndex = 0;
            // 
            // grpKonto3
            // 
            this.grpKonto3.Controls.Add(this.cmbKonto3);
            this.grpKonto3.Location = new System.Drawing.Point(11, 366);
            this.grpKonto3.Margin = new System.Windows.Forms.Padding(4);
            this.grpKonto3.Name = "grpKonto3";
            this.grpKonto3.Padding = new System.Windows.Forms.Padding(4);
            this.grpKonto3.Size = new System.Drawing.Size(195, 75);
            this.grpKonto3.TabIndex = 21;
            this.grpKonto3.TabStop = false;
            this.grpKonto3.Text = "Konto_3";
            // 
            // cmbKonto3
            // 
            this.cmbKonto3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbKonto3.Location = new System.Drawing.Point(12, 23);
            this.cmbKonto3.Margin = new System.Windows.Forms.Padding(4);
            this.cmbKonto3.Name = "cmbKonto3";
            this.cmbKonto3.Size = new System.Drawing.Size(173, 25);
            this.cmbKonto3.TabIndex = 0;
            // 
            // grpKonto2
            // 
            this.grpKonto2.Controls.Add(this.cmbKonto2);
            this.grpKonto2.Location = new System.Drawing.Point(213, 282);
            this.grpKonto2.Margin = new System.Windows.Forms.Padding(4);
            this.grpKonto2.Name = "grpKonto2";
            this.grpKonto2.Padding = new System.Windows.Forms.Padding(4);
            this.grpKonto2.Size = new System.Drawing.Size(184, 76);
            this.grpKonto2.TabIndex = 21;
            this.grpKonto2.TabStop = false;
            this.grpKonto2.Text = "Konto_2";
            // 
            // cmbKonto2
            // 
            this.cmbKonto2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbKonto2.Location = new System.Drawing.Point(12, 23);
            this.cmbKonto2.Margin = new System.Windows.Forms.Padding(4);
            this.cmbKonto2.Name = "cmbKonto2";
            this.cmbKonto2.Size = new System.Drawing.Size(163, 25);
            this.cmbKonto2.TabIndex = 0;
            // 
            // grpKonto4
            // 
            this.grpKonto4.Controls.Add(this.cmbKonto4);
            this.grpKonto4.Location = new System.Drawing.Point(213, 366);
            this.grpKonto4.Margin = new System.Windows.Forms.Padding(4);
            this.grpKonto4.Name = "grpKonto4";
            this.grpKonto4.Padding = new System.Windows.Forms.Padding(4);
            this.grpKonto4.Size = new System.Drawing.Size(184, 75);
            this.grpKonto4.TabIndex = 20;
            this.grpKonto4.TabStop = false;
            this.grpKonto4.Text = "Konto_4";
            // 
            // cmbKonto4
            // 
            this.cmbKonto4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbKonto4.Location = new System.Drawing.Point(12, 23);
            this.cmbKonto4.Margin = new System.Windows.Forms.Padding(4);
            this.cmbKonto4.Name = "cmbKonto4";
            this.cmbKonto4.Size = new System.Drawing.Size(163, 25);
            this.cmbKonto4.TabIndex = 0;
            // 
            // btnKontoAbbrechen
            // 
            this.btnKontoAbbrechen.Location = new System.Drawing.Point(305, 537);
            this.btnKontoAbbrechen.Margin = new System.Windows.Forms.Padding(4);
            this.btnKontoAbbrechen.Name = "btnKontoAbbrechen";
            this.btnKontoAbbrechen.Size = new System.Drawing.Size(92, 28);
            this.btnKontoAbbrechen.TabIndex = 19;
            this.btnKontoAbbrechen.Text = "Abbrechen";
            this.btnKontoAbbrechen.UseVisualStyleBackColor = true;
            this.btnKontoAbbrechen.Click += new System.EventHandler(this.btnKontoAbbrechen_Click);
            // 
            // btnKontoUebernehmen
            // 
            this.btnKontoUebernehmen.Enabled = false;
            this.btnKontoUebernehmen.Location = new System.Drawing.Point(193, 537);
            this.btnKontoUebernehmen.Margin = new System.Windows.Forms.Padding(4);
            this.btnKontoUebernehmen.Name = "btnKontoUebernehmen";
            this.btnKontoUebernehmen.Size = new System.Drawing.Size(104, 28);
            this.btnKontoUebernehmen.TabIndex = 18;
            this.btnKontoUebernehmen.Text = "Übernehmen";
            this.btnKontoUebernehmen.UseVisualStyleBackColor = true;
            this.btnKontoUebernehmen.Click += new System.EventHandler(this.btnKontenUebernehmen_Click);
            // 
            // grpKontoSTK
            // 
            this.grpKontoSTK.Controls.Add(this.cmbKontoStk);
            this.grpKontoSTK.Location = new System.Drawing.Point(284, 198);
            this.grpKontoSTK.Margin = new System.Windows.Forms.Padding(4);
            this.grpKontoSTK.Name = "grpKontoSTK";
            this.grpKontoSTK.Padding = new System.Windows.Forms.Padding(4);
            this.grpKontoSTK.Size = new System.Drawing.Size(113, 76);
            this.grpKontoSTK.TabIndex = 17;
            this.grpKontoSTK.TabStop = false;
            this.grpKontoSTK.Text = "STK";
            // 
            // cmbKontoStk
            // 
            this.cmbKontoStk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKontoStk.FormattingEnabled = true;
            this.cmbKontoStk.Location = new System.Drawing.Point(8, 21);
            this.cmbKontoStk.Margin = new System.Windows.Forms.Padding(4);
            this.cmbKontoStk.Name = "cmbKontoStk";
            this.cmbKontoStk.Size = new System.Drawing.Size(96, 24);
            this.cmbKontoStk.TabIndex = 0;
            // 
            // grpKonto1
            // 
            this.grpKonto1.Controls.Add(this.cmbKonto1);
            this.grpKonto1.Location = new System.Drawing.Point(11, 282);
            this.grpKonto1.Margin = new System.Windows.Forms.Padding(4);
            this.grpKonto1.Name = "grpKonto1";
            this.grpKonto1.Padding = new System.Windows.Forms.Padding(4);
            this.grpKonto1.Size = new System.Drawing.Size(195, 76);
            this.grpKonto1.TabIndex = 15;
            this.grpKonto1.TabStop = false;
            this.grpKonto1.Text = "Konto_1";
            // 
            // cmbKonto1
            // 
            this.cmbKonto1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmbKonto1.Location = new System.Drawing.Point(12, 23);
            this.cmbKonto1.Margin = new System.Windows.Forms.Padding(4);
            this.cmbKonto1.Name = "cmbKonto1";
            this.cmbKonto1.Size = new System.Drawing.Size(173, 25);
            this.cmbKonto1.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tvwSuchergebnis);
            this.tabPage4.Controls.Add(this.pnlMetaSuche);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(456, 602);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Suche";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tvwSuchergebnis
            // 
            this.tvwSuchergebnis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvwSuchergebnis.Location = new System.Drawing.Point(4, 80);
            this.tvwSuchergebnis.Margin = new System.Windows.Forms.Padding(4);
            this.tvwSuchergebnis.Name = "tvwSuchergebnis";
            this.tvwSuchergebnis.Size = new System.Drawing.Size(441, 515);
            this.tvwSuchergebnis.TabIndex = 31;
            this.tvwSuchergebnis.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwSuchergebnis_AfterSelect);
            this.tvwSuchergebnis.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tvwSuchergebnis_MouseClick);
            // 
            // pnlMetaSuche
            // 
            this.pnlMetaSuche.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMetaSuche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMetaSuche.Controls.Add(this.lblMetaSuche);
            this.pnlMetaSuche.Controls.Add(this.btnMetaSuche);
            this.pnlMetaSuche.Controls.Add(this.txtMetaSuche);
            this.pnlMetaSuche.Controls.Add(this.rdbMetaSucheKonten);
            this.pnlMetaSuche.Controls.Add(this.rdbMetaSucheStruktur);
            this.pnlMetaSuche.Location = new System.Drawing.Point(4, 4);
            this.pnlMetaSuche.Margin = new System.Windows.Forms.Padding(4);
            this.pnlMetaSuche.Name = "pnlMetaSuche";
            this.pnlMetaSuche.Size = new System.Drawing.Size(442, 67);
            this.pnlMetaSuche.TabIndex = 30;
            // 
            // lblMetaSuche
            // 
            this.lblMetaSuche.AutoSize = true;
            this.lblMetaSuche.Location = new System.Drawing.Point(4, 9);
            this.lblMetaSuche.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMetaSuche.Name = "lblMetaSuche";
            this.lblMetaSuche.Size = new System.Drawing.Size(48, 17);
            this.lblMetaSuche.TabIndex = 20;
            this.lblMetaSuche.Text = "Suche";
            // 
            // btnMetaSuche
            // 
            this.btnMetaSuche.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMetaSuche.Image = ((System.Drawing.Image)(resources.GetObject("btnMetaSuche.Image")));
            this.btnMetaSuche.Location = new System.Drawing.Point(393, 22);
            this.btnMetaSuche.Margin = new System.Windows.Forms.Padding(4);
            this.btnMetaSuche.Name = "btnMetaSuche";
            this.btnMetaSuche.Size = new System.Drawing.Size(43, 39);
            this.btnMetaSuche.TabIndex = 18;
            this.btnMetaSuche.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btnMetaSuche, "Konto/Struktur suchen");
            this.btnMetaSuche.UseVisualStyleBackColor = true;
            this.btnMetaSuche.Click += new System.EventHandler(this.btnMetaSuche_Click);
            // 
            // txtMetaSuche
            // 
            this.txtMetaSuche.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMetaSuche.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMetaSuche.Location = new System.Drawing.Point(4, 32);
            this.txtMetaSuche.Margin = new System.Windows.Forms.Padding(4);
            this.txtMetaSuche.Name = "txtMetaSuche";
            this.txtMetaSuche.Size = new System.Drawing.Size(290, 22);
            this.txtMetaSuche.TabIndex = 5;
            this.txtMetaSuche.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMetaSuche_KeyDown);
            this.txtMetaSuche.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtMetaSuche_PreviewKeyDown);
            // 
            // rdbMetaSucheKonten
            // 
            this.rdbMetaSucheKonten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbMetaSucheKonten.AutoSize = true;
            this.rdbMetaSucheKonten.Checked = true;
            this.rdbMetaSucheKonten.Location = new System.Drawing.Point(285, 17);
            this.rdbMetaSucheKonten.Margin = new System.Windows.Forms.Padding(4);
            this.rdbMetaSucheKonten.Name = "rdbMetaSucheKonten";
            this.rdbMetaSucheKonten.Size = new System.Drawing.Size(88, 26);
            this.rdbMetaSucheKonten.TabIndex = 19;
            this.rdbMetaSucheKonten.TabStop = true;
            this.rdbMetaSucheKonten.Text = "Konto";
            this.rdbMetaSucheKonten.UseVisualStyleBackColor = true;
            // 
            // rdbMetaSucheStruktur
            // 
            this.rdbMetaSucheStruktur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbMetaSucheStruktur.AutoSize = true;
            this.rdbMetaSucheStruktur.Location = new System.Drawing.Point(280, 36);
            this.rdbMetaSucheStruktur.Margin = new System.Windows.Forms.Padding(4);
            this.rdbMetaSucheStruktur.Name = "rdbMetaSucheStruktur";
            this.rdbMetaSucheStruktur.Size = new System.Drawing.Size(105, 26);
            this.rdbMetaSucheStruktur.TabIndex = 19;
            this.rdbMetaSucheStruktur.Text = "Struktur";
            this.rdbMetaSucheStruktur.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lblEbeneBetriebStk);
            this.tabPage3.Controls.Add(this.lblEbeneBetrieb);
            this.tabPage3.Controls.Add(this.lblEbeneMarkeStk);
            this.tabPage3.Controls.Add(this.lblEbeneMarke);
            this.tabPage3.Controls.Add(this.txtEbeneBetriebStk);
            this.tabPage3.Controls.Add(this.txtEbeneBetrieb);
            this.tabPage3.Controls.Add(this.txtEbeneMarkeStk);
            this.tabPage3.Controls.Add(this.txtEbeneMarke);
            this.tabPage3.Controls.Add(this.lblCaseStk);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.cmbEbeneCaseStk);
            this.tabPage3.Controls.Add(this.cmbEbeneCase);
            this.tabPage3.Controls.Add(this.lblEbeneTextKopie);
            this.tabPage3.Controls.Add(this.btnEbeneUebernehmen);
            this.tabPage3.Controls.Add(this.txtEbeneSplitStk);
            this.tabPage3.Controls.Add(this.txtEbeneSplit);
            this.tabPage3.Controls.Add(this.txtEbeneLinkOption);
            this.tabPage3.Controls.Add(this.txtEbeneLink);
            this.tabPage3.Controls.Add(this.lblEbeneLinkOption);
            this.tabPage3.Controls.Add(this.lblEbeneLink);
            this.tabPage3.Controls.Add(this.txtEbeneText);
            this.tabPage3.Controls.Add(this.txtEbeneNameStk);
            this.tabPage3.Controls.Add(this.lblEbeneSplitStk);
            this.tabPage3.Controls.Add(this.lblEbeneCase);
            this.tabPage3.Controls.Add(this.lblEbeneText);
            this.tabPage3.Controls.Add(this.lblEbeneNameStk);
            this.tabPage3.Controls.Add(this.txtEbeneFilter);
            this.tabPage3.Controls.Add(this.lblEbeneZulaessigeKonten);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(456, 602);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Ebene";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblEbeneBetriebStk
            // 
            this.lblEbeneBetriebStk.AutoSize = true;
            this.lblEbeneBetriebStk.Location = new System.Drawing.Point(396, 410);
            this.lblEbeneBetriebStk.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEbeneBetriebStk.Name = "lblEbeneBetriebStk";
            this.lblEbeneBetriebStk.Size = new System.Drawing.Size(17, 17);
            this.lblEbeneBetriebStk.TabIndex = 25;
            this.lblEbeneBetriebStk.Text = "B";
            // 
            // lblEbeneBetrieb
            // 
            this.lblEbeneBetrieb.AutoSize = true;
            this.lblEbeneBetrieb.Location = new System.Drawing.Point(395, 219);
            this.lblEbeneBetrieb.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEbeneBetrieb.Name = "lblEbeneBetrieb";
            this.lblEbeneBetrieb.Size = new System.Drawing.Size(17, 17);
            this.lblEbeneBetrieb.TabIndex = 25;
            this.lblEbeneBetrieb.Text = "B";
            // 
            // lblEbeneMarkeStk
            // 
            this.lblEbeneMarkeStk.AutoSize = true;
            this.lblEbeneMarkeStk.Location = new System.Drawing.Point(356, 410);
            this.lblEbeneMarkeStk.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEbeneMarkeStk.Name = "lblEbeneMarkeStk";
            this.lblEbeneMarkeStk.Size = new System.Drawing.Size(19, 17);
            this.lblEbeneMarkeStk.TabIndex = 25;
            this.lblEbeneMarkeStk.Text = "M";
            // 
            // lblEbeneMarke
            // 
            this.lblEbeneMarke.AutoSize = true;
            this.lblEbeneMarke.Location = new System.Drawing.Point(355, 219);
            this.lblEbeneMarke.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEbeneMarke.Name = "lblEbeneMarke";
            this.lblEbeneMarke.Size = new System.Drawing.Size(19, 17);
            this.lblEbeneMarke.TabIndex = 25;
            this.lblEbeneMarke.Text = "M";
            // 
            // txtEbeneBetriebStk
            // 
            this.txtEbeneBetriebStk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEbeneBetriebStk.Location = new System.Drawing.Point(400, 430);
            this.txtEbeneBetriebStk.Margin = new System.Windows.Forms.Padding(4);
            this.txtEbeneBetriebStk.Name = "txtEbeneBetriebStk";
            this.txtEbeneBetriebStk.Size = new System.Drawing.Size(41, 22);
            this.txtEbeneBetriebStk.TabIndex = 24;
            // 
            // txtEbeneBetrieb
            // 
            this.txtEbeneBetrieb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEbeneBetrieb.Location = new System.Drawing.Point(399, 239);
            this.txtEbeneBetrieb.Margin = new System.Windows.Forms.Padding(4);
            this.txtEbeneBetrieb.Name = "txtEbeneBetrieb";
            this.txtEbeneBetrieb.Size = new System.Drawing.Size(41, 22);
            this.txtEbeneBetrieb.TabIndex = 24;
            // 
            // txtEbeneMarkeStk
            // 
            this.txtEbeneMarkeStk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEbeneMarkeStk.Location = new System.Drawing.Point(360, 430);
            this.txtEbeneMarkeStk.Margin = new System.Windows.Forms.Padding(4);
            this.txtEbeneMarkeStk.Name = "txtEbeneMarkeStk";
            this.txtEbeneMarkeStk.Size = new System.Drawing.Size(31, 22);
            this.txtEbeneMarkeStk.TabIndex = 24;
            // 
            // txtEbeneMarke
            // 
            this.txtEbeneMarke.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEbeneMarke.Location = new System.Drawing.Point(359, 239);
            this.txtEbeneMarke.Margin = new System.Windows.Forms.Padding(4);
            this.txtEbeneMarke.Name = "txtEbeneMarke";
            this.txtEbeneMarke.Size = new System.Drawing.Size(31, 22);
            this.txtEbeneMarke.TabIndex = 24;
            // 
            // lblCaseStk
            // 
            this.lblCaseStk.AutoSize = true;
            this.lblCaseStk.Location = new System.Drawing.Point(11, 410);
            this.lblCaseStk.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaseStk.Name = "lblCaseStk";
            this.lblCaseStk.Size = new System.Drawing.Size(64, 17);
            this.lblCaseStk.TabIndex = 23;
            this.lblCaseStk.Text = "Case Stk";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 219);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 17);
            this.label1.TabIndex = 23;
            this.label1.Text = "Case";
            // 
            // cmbEbeneCaseStk
            // 
            this.cmbEbeneCaseStk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEbeneCaseStk.FormattingEnabled = true;
            this.cmbEbeneCaseStk.Items.AddRange(new object[] {
            "keine Verarbeitung",
            "Marke und Betrieb unverändert (2)",
            "Hauptmarke, Hauptbetrieb (1)",
            "Hauptmarke, Betrieb unverändert (3)",
            "Marke setzen, Hauptbetrieb (1x)",
            "Marke setzen, Betrieb unverändert (2x)",
            "Marke und Betrieb setzen (5xyy)",
            "Fremdmarken auf Hauptmarke setzen, Betrieb unverändert (4)",
            "Bilanzkonto (B)",
            "Marke und Bilanz in Kontonummer enthalten (5)"});
            this.cmbEbeneCaseStk.Location = new System.Drawing.Point(13, 430);
            this.cmbEbeneCaseStk.Margin = new System.Windows.Forms.Padding(4);
            this.cmbEbeneCaseStk.Name = "cmbEbeneCaseStk";
            this.cmbEbeneCaseStk.Size = new System.Drawing.Size(336, 24);
            this.cmbEbeneCaseStk.TabIndex = 22;
            this.cmbEbeneCaseStk.SelectedIndexChanged += new System.EventHandler(this.cmbEbeneCaseStk_SelectedIndexChanged);
            // 
            // cmbEbeneCase
            // 
            this.cmbEbeneCase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEbeneCase.FormattingEnabled = true;
            this.cmbEbeneCase.Items.AddRange(new object[] {
            "keine Verarbeitung",
            "Marke und Betrieb unverändert (2)",
            "Hauptmarke, Hauptbetrieb (1)",
            "Hauptmarke, Betrieb unverändert (3)",
            "Marke setzen, Hauptbetrieb (1x)",
            "Marke setzen, Betrieb unverändert (2x)",
            "Marke und Betrieb setzen (5xyy)",
            "Fremdmarken auf Hauptmarke setzen, Betrieb unverändert (4)",
            "Bilanzkonto (B)",
            "Marke und Bilanz in Kontonummer enthalten (5)"});
            this.cmbEbeneCase.Location = new System.Drawing.Point(12, 239);
            this.cmbEbeneCase.Margin = new System.Windows.Forms.Padding(4);
            this.cmbEbeneCase.Name = "cmbEbeneCase";
            this.cmbEbeneCase.Size = new System.Drawing.Size(336, 24);
            this.cmbEbeneCase.TabIndex = 22;
            this.cmbEbeneCase.SelectedIndexChanged += new System.EventHandler(this.cmbEbeneCase_SelectedIndexChanged);
            // 
            // lblEbeneTextKopie
            // 
            this.lblEbeneTextKopie.AutoSize = true;
            this.lblEbeneTextKopie.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEbeneTextKopie.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEbeneTextKopie.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblEbeneTextKopie.Location = new System.Drawing.Point(163, 300);
            this.lblEbeneTextKopie.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEbeneTextKopie.Name = "lblEbeneTextKopie";
            this.lblEbeneTextKopie.Size = new System.Drawing.Size(188, 17);
            this.lblEbeneTextKopie.TabIndex = 21;
            this.lblEbeneTextKopie.Text = "von Struktureintrag kopieren";
            this.lblEbeneTextKopie.Click += new System.EventHandler(this.lblEbeneTextKopie_Click);
            // 
            // btnEbeneUebernehmen
            // 
            this.btnEbeneUebernehmen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEbeneUebernehmen.Enabled = false;
            this.btnEbeneUebernehmen.Location = new System.Drawing.Point(343, 561);
            this.btnEbeneUebernehmen.Margin = new System.Windows.Forms.Padding(4);
            this.btnEbeneUebernehmen.Name = "btnEbeneUebernehmen";
            this.btnEbeneUebernehmen.Size = new System.Drawing.Size(104, 28);
            this.btnEbeneUebernehmen.TabIndex = 20;
            this.btnEbeneUebernehmen.Text = "Übernehmen";
            this.btnEbeneUebernehmen.UseVisualStyleBackColor = true;
            this.btnEbeneUebernehmen.Click += new System.EventHandler(this.btnEbeneUebernehmen_Click);
            // 
            // txtEbeneSplitStk
            // 
            this.txtEbeneSplitStk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEbeneSplitStk.Location = new System.Drawing.Point(13, 377);
            this.txtEbeneSplitStk.Margin = new System.Windows.Forms.Padding(4);
            this.txtEbeneSplitStk.Name = "txtEbeneSplitStk";
            this.txtEbeneSplitStk.Size = new System.Drawing.Size(337, 22);
            this.txtEbeneSplitStk.TabIndex = 5;
            this.txtEbeneSplitStk.TextChanged += new System.EventHandler(this.txtZulaessigeKonten_TextChanged);
            // 
            // txtEbeneSplit
            // 
            this.txtEbeneSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEbeneSplit.Location = new System.Drawing.Point(11, 182);
            this.txtEbeneSplit.Margin = new System.Windows.Forms.Padding(4);
            this.txtEbeneSplit.Name = "txtEbeneSplit";
            this.txtEbeneSplit.Size = new System.Drawing.Size(337, 22);
            this.txtEbeneSplit.TabIndex = 5;
            this.txtEbeneSplit.TextChanged += new System.EventHandler(this.txtZulaessigeKonten_TextChanged);
            // 
            // txtEbeneLinkOption
            // 
            this.txtEbeneLinkOption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEbeneLinkOption.Location = new System.Drawing.Point(264, 518);
            this.txtEbeneLinkOption.Margin = new System.Windows.Forms.Padding(4);
            this.txtEbeneLinkOption.Name = "txtEbeneLinkOption";
            this.txtEbeneLinkOption.Size = new System.Drawing.Size(82, 22);
            this.txtEbeneLinkOption.TabIndex = 5;
            this.txtEbeneLinkOption.TextChanged += new System.EventHandler(this.txtZulaessigeKonten_TextChanged);
            // 
            // txtEbeneLink
            // 
            this.txtEbeneLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEbeneLink.Location = new System.Drawing.Point(9, 518);
            this.txtEbeneLink.Margin = new System.Windows.Forms.Padding(4);
            this.txtEbeneLink.Name = "txtEbeneLink";
            this.txtEbeneLink.Size = new System.Drawing.Size(246, 22);
            this.txtEbeneLink.TabIndex = 5;
            this.txtEbeneLink.TextChanged += new System.EventHandler(this.txtZulaessigeKonten_TextChanged);
            // 
            // lblEbeneLinkOption
            // 
            this.lblEbeneLinkOption.AutoSize = true;
            this.lblEbeneLinkOption.Location = new System.Drawing.Point(260, 498);
            this.lblEbeneLinkOption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEbeneLinkOption.Name = "lblEbeneLinkOption";
            this.lblEbeneLinkOption.Size = new System.Drawing.Size(43, 17);
            this.lblEbeneLinkOption.TabIndex = 4;
            this.lblEbeneLinkOption.Text = "Filter:";
            // 
            // lblEbeneLink
            // 
            this.lblEbeneLink.AutoSize = true;
            this.lblEbeneLink.Location = new System.Drawing.Point(7, 498);
            this.lblEbeneLink.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEbeneLink.Name = "lblEbeneLink";
            this.lblEbeneLink.Size = new System.Drawing.Size(93, 17);
            this.lblEbeneLink.TabIndex = 4;
            this.lblEbeneLink.Text = "Verknüpfung:";
            // 
            // txtEbeneText
            // 
            this.txtEbeneText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEbeneText.Location = new System.Drawing.Point(11, 123);
            this.txtEbeneText.Margin = new System.Windows.Forms.Padding(4);
            this.txtEbeneText.Name = "txtEbeneText";
            this.txtEbeneText.Size = new System.Drawing.Size(337, 22);
            this.txtEbeneText.TabIndex = 5;
            this.txtEbeneText.TextChanged += new System.EventHandler(this.txtZulaessigeKonten_TextChanged);
            // 
            // txtEbeneNameStk
            // 
            this.txtEbeneNameStk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEbeneNameStk.Location = new System.Drawing.Point(13, 320);
            this.txtEbeneNameStk.Margin = new System.Windows.Forms.Padding(4);
            this.txtEbeneNameStk.Name = "txtEbeneNameStk";
            this.txtEbeneNameStk.Size = new System.Drawing.Size(337, 22);
            this.txtEbeneNameStk.TabIndex = 5;
            this.txtEbeneNameStk.TextChanged += new System.EventHandler(this.txtZulaessigeKonten_TextChanged);
            // 
            // lblEbeneSplitStk
            // 
            this.lblEbeneSplitStk.AutoSize = true;
            this.lblEbeneSplitStk.Location = new System.Drawing.Point(8, 357);
            this.lblEbeneSplitStk.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEbeneSplitStk.Name = "lblEbeneSplitStk";
            this.lblEbeneSplitStk.Size = new System.Drawing.Size(59, 17);
            this.lblEbeneSplitStk.TabIndex = 4;
            this.lblEbeneSplitStk.Text = "Split Stk";
            // 
            // lblEbeneCase
            // 
            this.lblEbeneCase.AutoSize = true;
            this.lblEbeneCase.Location = new System.Drawing.Point(8, 162);
            this.lblEbeneCase.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEbeneCase.Name = "lblEbeneCase";
            this.lblEbeneCase.Size = new System.Drawing.Size(77, 17);
            this.lblEbeneCase.TabIndex = 4;
            this.lblEbeneCase.Text = "Split-Konto";
            // 
            // lblEbeneText
            // 
            this.lblEbeneText.AutoSize = true;
            this.lblEbeneText.Location = new System.Drawing.Point(8, 103);
            this.lblEbeneText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEbeneText.Name = "lblEbeneText";
            this.lblEbeneText.Size = new System.Drawing.Size(106, 17);
            this.lblEbeneText.TabIndex = 4;
            this.lblEbeneText.Text = "Struktureintrag:";
            // 
            // lblEbeneNameStk
            // 
            this.lblEbeneNameStk.AutoSize = true;
            this.lblEbeneNameStk.Location = new System.Drawing.Point(9, 300);
            this.lblEbeneNameStk.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEbeneNameStk.Name = "lblEbeneNameStk";
            this.lblEbeneNameStk.Size = new System.Drawing.Size(73, 17);
            this.lblEbeneNameStk.TabIndex = 4;
            this.lblEbeneNameStk.Text = "Name Stk:";
            // 
            // txtEbeneFilter
            // 
            this.txtEbeneFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEbeneFilter.Location = new System.Drawing.Point(9, 43);
            this.txtEbeneFilter.Margin = new System.Windows.Forms.Padding(4);
            this.txtEbeneFilter.Name = "txtEbeneFilter";
            this.txtEbeneFilter.Size = new System.Drawing.Size(107, 22);
            this.txtEbeneFilter.TabIndex = 5;
            this.txtEbeneFilter.TextChanged += new System.EventHandler(this.txtZulaessigeKonten_TextChanged);
            // 
            // lblEbeneZulaessigeKonten
            // 
            this.lblEbeneZulaessigeKonten.AutoSize = true;
            this.lblEbeneZulaessigeKonten.Location = new System.Drawing.Point(5, 23);
            this.lblEbeneZulaessigeKonten.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEbeneZulaessigeKonten.Name = "lblEbeneZulaessigeKonten";
            this.lblEbeneZulaessigeKonten.Size = new System.Drawing.Size(122, 17);
            this.lblEbeneZulaessigeKonten.TabIndex = 4;
            this.lblEbeneZulaessigeKonten.Text = "Zulässige Konten:";
            // 
            // timerSuche
            // 
            this.timerSuche.Interval = 2000;
            this.timerSuche.Tick += new System.EventHandler(this.timerSuche_Tick);
            // 
            // btnEbeneRunter
            // 
            this.btnEbeneRunter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEbeneRunter.Image = ((System.Drawing.Image)(resources.GetObject("btnEbeneRunter.Image")));
            this.btnEbeneRunter.Location = new System.Drawing.Point(335, 4);
            this.btnEbeneRunter.Margin = new System.Windows.Forms.Padding(4);
            this.btnEbeneRunter.Name = "btnEbeneRunter";
            this.btnEbeneRunter.Size = new System.Drawing.Size(43, 39);
            this.btnEbeneRunter.TabIndex = 23;
            this.toolTips.SetToolTip(this.btnEbeneRunter, "Struktureintrag nach unten");
            this.btnEbeneRunter.UseVisualStyleBackColor = true;
            this.btnEbeneRunter.Click += new System.EventHandler(this.btnEbeneRunter_Click);
            // 
            // btnEbeneLoeschen
            // 
            this.btnEbeneLoeschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEbeneLoeschen.Image = ((System.Drawing.Image)(resources.GetObject("btnEbeneLoeschen.Image")));
            this.btnEbeneLoeschen.Location = new System.Drawing.Point(234, 4);
            this.btnEbeneLoeschen.Margin = new System.Windows.Forms.Padding(4);
            this.btnEbeneLoeschen.Name = "btnEbeneLoeschen";
            this.btnEbeneLoeschen.Size = new System.Drawing.Size(43, 39);
            this.btnEbeneLoeschen.TabIndex = 22;
            this.toolTips.SetToolTip(this.btnEbeneLoeschen, "Struktureintrag löschen");
            this.btnEbeneLoeschen.UseVisualStyleBackColor = true;
            this.btnEbeneLoeschen.Click += new System.EventHandler(this.btnEbeneLoeschen_Click);
            // 
            // btnEbeneHoch
            // 
            this.btnEbeneHoch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEbeneHoch.Image = ((System.Drawing.Image)(resources.GetObject("btnEbeneHoch.Image")));
            this.btnEbeneHoch.Location = new System.Drawing.Point(284, 4);
            this.btnEbeneHoch.Margin = new System.Windows.Forms.Padding(4);
            this.btnEbeneHoch.Name = "btnEbeneHoch";
            this.btnEbeneHoch.Size = new System.Drawing.Size(43, 39);
            this.btnEbeneHoch.TabIndex = 21;
            this.toolTips.SetToolTip(this.btnEbeneHoch, "Struktureintrag nach oben");
            this.btnEbeneHoch.UseVisualStyleBackColor = true;
            this.btnEbeneHoch.Click += new System.EventHandler(this.btnEbeneHoch_Click);
            // 
            // btnEbeneUmb
            // 
            this.btnEbeneUmb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEbeneUmb.Image = ((System.Drawing.Image)(resources.GetObject("btnEbeneUmb.Image")));
            this.btnEbeneUmb.Location = new System.Drawing.Point(170, 4);
            this.btnEbeneUmb.Margin = new System.Windows.Forms.Padding(4);
            this.btnEbeneUmb.Name = "btnEbeneUmb";
            this.btnEbeneUmb.Size = new System.Drawing.Size(43, 39);
            this.btnEbeneUmb.TabIndex = 25;
            this.toolTips.SetToolTip(this.btnEbeneUmb, "Struktureintrag umbenennen");
            this.btnEbeneUmb.UseVisualStyleBackColor = true;
            this.btnEbeneUmb.Click += new System.EventHandler(this.btnEbeneUmb_Click);
            // 
            // btnEbeneNeu
            // 
            this.btnEbeneNeu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEbeneNeu.Image = ((System.Drawing.Image)(resources.GetObject("btnEbeneNeu.Image")));
            this.btnEbeneNeu.Location = new System.Drawing.Point(284, 49);
            this.btnEbeneNeu.Margin = new System.Windows.Forms.Padding(4);
            this.btnEbeneNeu.Name = "btnEbeneNeu";
            this.btnEbeneNeu.Size = new System.Drawing.Size(43, 39);
            this.btnEbeneNeu.TabIndex = 24;
            this.toolTips.SetToolTip(this.btnEbeneNeu, "Neue Ebene einfügen");
            this.btnEbeneNeu.UseVisualStyleBackColor = true;
            this.btnEbeneNeu.Click += new System.EventHandler(this.btnNeueEbene_Click);
            // 
            // timerFreischalten
            // 
            this.timerFreischalten.Interval = 3600000;
            this.timerFreischalten.Tick += new System.EventHandler(this.timerFreischalten_Tick);
            // 
            // menuAdmin
            // 
            this.menuAdmin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.strukturToolStripMenuItem,
            this.kontenfilterToolStripMenuItem,
            this.funktionenToolStripMenuItem,
            this.administrationToolStripMenuItem,
            this.einstellungenToolStripMenuItem,
            this.infoToolStripMenuItem});
            this.menuAdmin.Location = new System.Drawing.Point(0, 0);
            this.menuAdmin.Name = "menuAdmin";
            this.menuAdmin.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuAdmin.Size = new System.Drawing.Size(1292, 28);
            this.menuAdmin.TabIndex = 19;
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.speichernToolStripMenuItem,
            this.toolStripSeparator5,
            this.datensicherungToolStripMenuItem,
            this.rücksicherungToolStripMenuItem,
            this.toolStripSeparator4,
            this.beendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(57, 24);
            this.dateiToolStripMenuItem.Text = "Datei";
            // 
            // speichernToolStripMenuItem
            // 
            this.speichernToolStripMenuItem.Name = "speichernToolStripMenuItem";
            this.speichernToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
            this.speichernToolStripMenuItem.Text = "Speichern";
            this.speichernToolStripMenuItem.Click += new System.EventHandler(this.menuItemSpeichern_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(178, 6);
            // 
            // datensicherungToolStripMenuItem
            // 
            this.datensicherungToolStripMenuItem.Name = "datensicherungToolStripMenuItem";
            this.datensicherungToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
            this.datensicherungToolStripMenuItem.Text = "Datensicherung";
            this.datensicherungToolStripMenuItem.Click += new System.EventHandler(this.menuItemDatensicherung_Click);
            // 
            // rücksicherungToolStripMenuItem
            // 
            this.rücksicherungToolStripMenuItem.Name = "rücksicherungToolStripMenuItem";
            this.rücksicherungToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
            this.rücksicherungToolStripMenuItem.Text = "Rücksicherung";
            this.rücksicherungToolStripMenuItem.Click += new System.EventHandler(this.menuItemRuecksicherung_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(178, 6);
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Size = new System.Drawing.Size(181, 24);
            this.beendenToolStripMenuItem.Text = "Beenden";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.menuItemBeenden_Click);
            // 
            // strukturToolStripMenuItem
            // 
            this.strukturToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.strukturToolStripMenuItem.Name = "strukturToolStripMenuItem";
            this.strukturToolStripMenuItem.Size = new System.Drawing.Size(96, 24);
            this.strukturToolStripMenuItem.Text = "Strukturen";
            // 
            // kontenfilterToolStripMenuItem
            // 
            this.kontenfilterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuenSuchfilterErstellenToolStripMenuItem,
            this.toolStripSeparator3});
            this.kontenfilterToolStripMenuItem.Name = "kontenfilterToolStripMenuItem";
            this.kontenfilterToolStripMenuItem.Size = new System.Drawing.Size(183, 24);
            this.kontenfilterToolStripMenuItem.Text = "Kontenfilter: Alle Konten";
            // 
            // neuenSuchfilterErstellenToolStripMenuItem
            // 
            this.neuenSuchfilterErstellenToolStripMenuItem.Name = "neuenSuchfilterErstellenToolStripMenuItem";
            this.neuenSuchfilterErstellenToolStripMenuItem.Size = new System.Drawing.Size(235, 24);
            this.neuenSuchfilterErstellenToolStripMenuItem.Text = "Neuen Filter hinzufügen";
            this.neuenSuchfilterErstellenToolStripMenuItem.Click += new System.EventHandler(this.menuItemNeuenSuchfilterErstellen_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(232, 6);
            // 
            // funktionenToolStripMenuItem
            // 
            this.funktionenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuesKontoToolStripMenuItem});
            this.funktionenToolStripMenuItem.Name = "funktionenToolStripMenuItem";
            this.funktionenToolStripMenuItem.Size = new System.Drawing.Size(93, 24);
            this.funktionenToolStripMenuItem.Text = "Funktionen";
            // 
            // neuesKontoToolStripMenuItem
            // 
            this.neuesKontoToolStripMenuItem.Name = "neuesKontoToolStripMenuItem";
            this.neuesKontoToolStripMenuItem.Size = new System.Drawing.Size(163, 24);
            this.neuesKontoToolStripMenuItem.Text = "Neues Konto";
            this.neuesKontoToolStripMenuItem.Click += new System.EventHandler(this.menuItemNeuesKonto_Click);
            // 
            // administrationToolStripMenuItem
            // 
            this.administrationToolStripMenuItem.Name = "administrationToolStripMenuItem";
            this.administrationToolStripMenuItem.Size = new System.Drawing.Size(119, 24);
            this.administrationToolStripMenuItem.Text = "Administration";
            this.administrationToolStripMenuItem.Click += new System.EventHandler(this.menuItemAdminFreischalten_Click);
            // 
            // einstellungenToolStripMenuItem
            // 
            this.einstellungenToolStripMenuItem.BackColor = System.Drawing.Color.LightGreen;
            this.einstellungenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.einstellungenÄndernToolStripMenuItem,
            this.toolStripSeparator1,
            this.aktuelleStrukturToolStripMenuItem,
            this.hinzufügenToolStripMenuItem,
            this.toolStripSeparator2,
            this.changeLogToolStripMenuItem,
            this.administrationBeendenToolStripMenuItem});
            this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
            this.einstellungenToolStripMenuItem.Size = new System.Drawing.Size(119, 20);
            this.einstellungenToolStripMenuItem.Text = "Administration";
            this.einstellungenToolStripMenuItem.Visible = false;
            // 
            // einstellungenÄndernToolStripMenuItem
            // 
            this.einstellungenÄndernToolStripMenuItem.Name = "einstellungenÄndernToolStripMenuItem";
            this.einstellungenÄndernToolStripMenuItem.Size = new System.Drawing.Size(245, 24);
            this.einstellungenÄndernToolStripMenuItem.Text = "Einstellungen ändern";
            this.einstellungenÄndernToolStripMenuItem.Click += new System.EventHandler(this.menuItemEinstellungen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(242, 6);
            // 
            // aktuelleStrukturToolStripMenuItem
            // 
            this.aktuelleStrukturToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bearbeitenToolStripMenuItem,
            this.strukturLeerenToolStripMenuItem,
            this.neuEinlesenToolStripMenuItem});
            this.aktuelleStrukturToolStripMenuItem.Name = "aktuelleStrukturToolStripMenuItem";
            this.aktuelleStrukturToolStripMenuItem.Size = new System.Drawing.Size(245, 24);
            this.aktuelleStrukturToolStripMenuItem.Text = "Aktuelle Struktur";
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            this.bearbeitenToolStripMenuItem.Size = new System.Drawing.Size(174, 24);
            this.bearbeitenToolStripMenuItem.Text = "Bearbeiten";
            this.bearbeitenToolStripMenuItem.Click += new System.EventHandler(this.menuItemStrukturBearbeiten_Click);
            // 
            // strukturLeerenToolStripMenuItem
            // 
            this.strukturLeerenToolStripMenuItem.Name = "strukturLeerenToolStripMenuItem";
            this.strukturLeerenToolStripMenuItem.Size = new System.Drawing.Size(174, 24);
            this.strukturLeerenToolStripMenuItem.Text = "Struktur leeren";
            this.strukturLeerenToolStripMenuItem.Click += new System.EventHandler(this.menuItemStrukturLeeren_Click);
            // 
            // neuEinlesenToolStripMenuItem
            // 
            this.neuEinlesenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.strukturcsvToolStripMenuItem,
            this.kontenrahmenToolStripMenuItem,
            this.adjazenzcsvToolStripMenuItem});
            this.neuEinlesenToolStripMenuItem.Name = "neuEinlesenToolStripMenuItem";
            this.neuEinlesenToolStripMenuItem.Size = new System.Drawing.Size(174, 24);
            this.neuEinlesenToolStripMenuItem.Text = "Neu einlesen";
            // 
            // strukturcsvToolStripMenuItem
            // 
            this.strukturcsvToolStripMenuItem.Name = "strukturcsvToolStripMenuItem";
            this.strukturcsvToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.strukturcsvToolStripMenuItem.Text = "Struktur.csv";
            this.strukturcsvToolStripMenuItem.Click += new System.EventHandler(this.menuItemStrukturCsv_Click);
            // 
            // kontenrahmenToolStripMenuItem
            // 
            this.kontenrahmenToolStripMenuItem.Name = "kontenrahmenToolStripMenuItem";
            this.kontenrahmenToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.kontenrahmenToolStripMenuItem.Text = "Kontenrahmen";
            this.kontenrahmenToolStripMenuItem.Click += new System.EventHandler(this.menuItemKontenrahmen_Click);
            // 
            // adjazenzcsvToolStripMenuItem
            // 
            this.adjazenzcsvToolStripMenuItem.Name = "adjazenzcsvToolStripMenuItem";
            this.adjazenzcsvToolStripMenuItem.Size = new System.Drawing.Size(175, 24);
            this.adjazenzcsvToolStripMenuItem.Text = "Adjazenz.csv";
            this.adjazenzcsvToolStripMenuItem.Click += new System.EventHandler(this.menuItemAdjazenzCsv_Click);
            // 
            // hinzufügenToolStripMenuItem
            // 
            this.hinzufügenToolStripMenuItem.Name = "hinzufügenToolStripMenuItem";
            this.hinzufügenToolStripMenuItem.Size = new System.Drawing.Size(245, 24);
            this.hinzufügenToolStripMenuItem.Text = "Neue Struktur hinzufügen";
            this.hinzufügenToolStripMenuItem.Click += new System.EventHandler(this.menuItemNeueStruktur_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(242, 6);
            // 
            // changeLogToolStripMenuItem
            // 
            this.changeLogToolStripMenuItem.Name = "changeLogToolStripMenuItem";
            this.changeLogToolStripMenuItem.Size = new System.Drawing.Size(245, 24);
            this.changeLogToolStripMenuItem.Text = "ChangeLog anzeigen";
            this.changeLogToolStripMenuItem.Click += new System.EventHandler(this.menuItemChangeLog_Click);
            // 
            // administrationBeendenToolStripMenuItem
            // 
            this.administrationBeendenToolStripMenuItem.Name = "administrationBeendenToolStripMenuItem";
            this.administrationBeendenToolStripMenuItem.Size = new System.Drawing.Size(245, 24);
            this.administrationBeendenToolStripMenuItem.Text = "Administration beenden";
            this.administrationBeendenToolStripMenuItem.Click += new System.EventHandler(this.menuItemAdminFreischalten_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.übeToolStripMenuItem});
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(47, 24);
            this.infoToolStripMenuItem.Text = "Info";
            // 
            // übeToolStripMenuItem
            // 
            this.übeToolStripMenuItem.Name = "übeToolStripMenuItem";
            this.übeToolStripMenuItem.Size = new System.Drawing.Size(119, 24);
            this.übeToolStripMenuItem.Text = "Über...";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.splitContainer2);
            this.panel1.Controls.Add(this.pbxOrdner);
            this.panel1.Controls.Add(this.lblPfadangabe);
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(805, 631);
            this.panel1.TabIndex = 21;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(4, 26);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pnlEbenenFunktionen);
            this.splitContainer2.Panel1.Controls.Add(this.tvwStrukturbaum);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lblRechteKontenlisteFilter);
            this.splitContainer2.Panel2.Controls.Add(this.clbLinkeKontenliste);
            this.splitContainer2.Panel2.Controls.Add(this.chkLinkeKontenlisteFirst);
            this.splitContainer2.Panel2.Controls.Add(this.chkLinkeKontolisteAlle);
            this.splitContainer2.Panel2.Controls.Add(this.lblLinkeKontenlisteAnzahl);
            this.splitContainer2.Panel2.Controls.Add(this.txtLinkeKontenlisteSuchen);
            this.splitContainer2.Size = new System.Drawing.Size(795, 599);
            this.splitContainer2.SplitterDistance = 392;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 30;
            // 
            // pnlEbenenFunktionen
            // 
            this.pnlEbenenFunktionen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEbenenFunktionen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEbenenFunktionen.Controls.Add(this.txtEbeneNeu);
            this.pnlEbenenFunktionen.Controls.Add(this.btnEbeneNeu);
            this.pnlEbenenFunktionen.Controls.Add(this.btnEbeneUmb);
            this.pnlEbenenFunktionen.Controls.Add(this.btnEbeneHoch);
            this.pnlEbenenFunktionen.Controls.Add(this.btnEbeneLoeschen);
            this.pnlEbenenFunktionen.Controls.Add(this.lblNeueUnterebene);
            this.pnlEbenenFunktionen.Controls.Add(this.btnEbeneRunter);
            this.pnlEbenenFunktionen.Controls.Add(this.txtEbeneUmb);
            this.pnlEbenenFunktionen.Location = new System.Drawing.Point(4, 500);
            this.pnlEbenenFunktionen.Margin = new System.Windows.Forms.Padding(4);
            this.pnlEbenenFunktionen.Name = "pnlEbenenFunktionen";
            this.pnlEbenenFunktionen.Size = new System.Drawing.Size(384, 94);
            this.pnlEbenenFunktionen.TabIndex = 29;
            // 
            // txtEbeneNeu
            // 
            this.txtEbeneNeu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEbeneNeu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEbeneNeu.Location = new System.Drawing.Point(7, 59);
            this.txtEbeneNeu.Margin = new System.Windows.Forms.Padding(4);
            this.txtEbeneNeu.Name = "txtEbeneNeu";
            this.txtEbeneNeu.Size = new System.Drawing.Size(269, 22);
            this.txtEbeneNeu.TabIndex = 27;
            this.txtEbeneNeu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNeueEbene_KeyDown);
            this.txtEbeneNeu.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtNeueEbene_PreviewKeyDown);
            // 
            // lblNeueUnterebene
            // 
            this.lblNeueUnterebene.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNeueUnterebene.AutoSize = true;
            this.lblNeueUnterebene.Location = new System.Drawing.Point(7, 39);
            this.lblNeueUnterebene.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNeueUnterebene.Name = "lblNeueUnterebene";
            this.lblNeueUnterebene.Size = new System.Drawing.Size(125, 17);
            this.lblNeueUnterebene.TabIndex = 28;
            this.lblNeueUnterebene.Text = "Neue Unterebene:";
            // 
            // txtEbeneUmb
            // 
            this.txtEbeneUmb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEbeneUmb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEbeneUmb.Location = new System.Drawing.Point(7, 12);
            this.txtEbeneUmb.Margin = new System.Windows.Forms.Padding(4);
            this.txtEbeneUmb.Name = "txtEbeneUmb";
            this.txtEbeneUmb.Size = new System.Drawing.Size(154, 22);
            this.txtEbeneUmb.TabIndex = 26;
            this.txtEbeneUmb.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtEbeneUmb_KeyDown);
            this.txtEbeneUmb.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtEbeneUmb_PreviewKeyDown);
            // 
            // tvwStrukturbaum
            // 
            this.tvwStrukturbaum.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvwStrukturbaum.Location = new System.Drawing.Point(4, 15);
            this.tvwStrukturbaum.Margin = new System.Windows.Forms.Padding(4);
            this.tvwStrukturbaum.Name = "tvwStrukturbaum";
            this.tvwStrukturbaum.Size = new System.Drawing.Size(383, 475);
            this.tvwStrukturbaum.TabIndex = 1;
            this.tvwStrukturbaum.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvwStrukturbaum_ItemDrag);
            this.tvwStrukturbaum.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvwStrukturbaum_BeforeSelect);
            this.tvwStrukturbaum.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwStrukturbaum_AfterSelect);
            this.tvwStrukturbaum.DragDrop += new System.Windows.Forms.DragEventHandler(this.tvwStrukturbaum_DragDrop);
            this.tvwStrukturbaum.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvwStrukturbaum_DragEnter);
            this.tvwStrukturbaum.DoubleClick += new System.EventHandler(this.tvwStrukturbaum_DoubleClick);
            // 
            // lblRechteKontenlisteFilter
            // 
            this.lblRechteKontenlisteFilter.AutoSize = true;
            this.lblRechteKontenlisteFilter.Location = new System.Drawing.Point(9, 18);
            this.lblRechteKontenlisteFilter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRechteKontenlisteFilter.Name = "lblRechteKontenlisteFilter";
            this.lblRechteKontenlisteFilter.Size = new System.Drawing.Size(39, 17);
            this.lblRechteKontenlisteFilter.TabIndex = 31;
            this.lblRechteKontenlisteFilter.Text = "Filter";
            // 
            // clbLinkeKontenliste
            // 
            this.clbLinkeKontenliste.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clbLinkeKontenliste.CheckOnClick = true;
            this.clbLinkeKontenliste.FormattingEnabled = true;
            this.clbLinkeKontenliste.Location = new System.Drawing.Point(4, 80);
            this.clbLinkeKontenliste.Margin = new System.Windows.Forms.Padding(4);
            this.clbLinkeKontenliste.Name = "clbLinkeKontenliste";
            this.clbLinkeKontenliste.Size = new System.Drawing.Size(389, 395);
            this.clbLinkeKontenliste.TabIndex = 0;
            this.clbLinkeKontenliste.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbKontenliste_ItemCheck);
            this.clbLinkeKontenliste.KeyDown += new System.Windows.Forms.KeyEventHandler(this.clbKontenliste_KeyDown);
            this.clbLinkeKontenliste.KeyUp += new System.Windows.Forms.KeyEventHandler(this.clbKontenliste_KeyUp);
            // 
            // chkLinkeKontenlisteFirst
            // 
            this.chkLinkeKontenlisteFirst.AutoSize = true;
            this.chkLinkeKontenlisteFirst.Checked = true;
            this.chkLinkeKontenlisteFirst.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLinkeKontenlisteFirst.Location = new System.Drawing.Point(56, 44);
            this.chkLinkeKontenlisteFirst.Margin = new System.Windows.Forms.Padding(4);
            this.chkLinkeKontenlisteFirst.Name = "chkLinkeKontenlisteFirst";
            this.chkLinkeKontenlisteFirst.Size = new System.Drawing.Size(99, 21);
            this.chkLinkeKontenlisteFirst.TabIndex = 3;
            this.chkLinkeKontenlisteFirst.Text = "beginnt mit";
            this.chkLinkeKontenlisteFirst.UseVisualStyleBackColor = true;
            this.chkLinkeKontenlisteFirst.CheckedChanged += new System.EventHandler(this.chkLinkeKontenlisteFirst_CheckedChanged);
            // 
            // chkLinkeKontolisteAlle
            // 
            this.chkLinkeKontolisteAlle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkLinkeKontolisteAlle.AutoSize = true;
            this.chkLinkeKontolisteAlle.Location = new System.Drawing.Point(339, 499);
            this.chkLinkeKontolisteAlle.Margin = new System.Windows.Forms.Padding(4);
            this.chkLinkeKontolisteAlle.Name = "chkLinkeKontolisteAlle";
            this.chkLinkeKontolisteAlle.Size = new System.Drawing.Size(52, 21);
            this.chkLinkeKontolisteAlle.TabIndex = 10;
            this.chkLinkeKontolisteAlle.Text = "alle";
            this.chkLinkeKontolisteAlle.ThreeState = true;
            this.chkLinkeKontolisteAlle.UseVisualStyleBackColor = true;
            this.chkLinkeKontolisteAlle.CheckedChanged += new System.EventHandler(this.chkLinkeKontolisteAlle_CheckedChanged);
            this.chkLinkeKontolisteAlle.Click += new System.EventHandler(this.chkLinkeKontolisteAlle_Click);
            // 
            // lblLinkeKontenlisteAnzahl
            // 
            this.lblLinkeKontenlisteAnzahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLinkeKontenlisteAnzahl.AutoSize = true;
            this.lblLinkeKontenlisteAnzahl.Location = new System.Drawing.Point(9, 500);
            this.lblLinkeKontenlisteAnzahl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLinkeKontenlisteAnzahl.Name = "lblLinkeKontenlisteAnzahl";
            this.lblLinkeKontenlisteAnzahl.Size = new System.Drawing.Size(36, 17);
            this.lblLinkeKontenlisteAnzahl.TabIndex = 29;
            this.lblLinkeKontenlisteAnzahl.Text = "0 / 0";
            // 
            // txtLinkeKontenlisteSuchen
            // 
            this.txtLinkeKontenlisteSuchen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLinkeKontenlisteSuchen.Location = new System.Drawing.Point(56, 15);
            this.txtLinkeKontenlisteSuchen.Margin = new System.Windows.Forms.Padding(4);
            this.txtLinkeKontenlisteSuchen.Name = "txtLinkeKontenlisteSuchen";
            this.txtLinkeKontenlisteSuchen.Size = new System.Drawing.Size(253, 22);
            this.txtLinkeKontenlisteSuchen.TabIndex = 4;
            this.txtLinkeKontenlisteSuchen.TextChanged += new System.EventHandler(this.txtLinkeKontenlisteSuchen_TextChanged);
            // 
            // pbxOrdner
            // 
            this.pbxOrdner.Image = ((System.Drawing.Image)(resources.GetObject("pbxOrdner.Image")));
            this.pbxOrdner.Location = new System.Drawing.Point(15, 4);
            this.pbxOrdner.Margin = new System.Windows.Forms.Padding(4);
            this.pbxOrdner.Name = "pbxOrdner";
            this.pbxOrdner.Size = new System.Drawing.Size(21, 20);
            this.pbxOrdner.TabIndex = 20;
            this.pbxOrdner.TabStop = false;
            // 
            // lblPfadangabe
            // 
            this.lblPfadangabe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPfadangabe.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPfadangabe.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPfadangabe.Location = new System.Drawing.Point(40, 4);
            this.lblPfadangabe.Margin = new System.Windows.Forms.Padding(0);
            this.lblPfadangabe.Name = "lblPfadangabe";
            this.lblPfadangabe.Size = new System.Drawing.Size(759, 33);
            this.lblPfadangabe.TabIndex = 6;
            this.lblPfadangabe.Text = "GarnoLin";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 33);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4);
            this.splitContainer1.MinimumSize = new System.Drawing.Size(1133, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabKontoFunktionen);
            this.splitContainer1.Size = new System.Drawing.Size(1292, 639);
            this.splitContainer1.SplitterDistance = 814;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 22;
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1292, 673);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuAdmin);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuAdmin;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1307, 710);
            this.Name = "Form1";
            this.Text = "GarnoLin beta";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.tabKontoFunktionen.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.grpKontoInfo.ResumeLayout(false);
            this.grpKontoArt.ResumeLayout(false);
            this.grpKontoNr.ResumeLayout(false);
            this.grpKontoBezeichnung.ResumeLayout(false);
            this.grpKostenstelle.ResumeLayout(false);
            this.grpKonto5.ResumeLayout(false);
            this.grpKonto3.ResumeLayout(false);
            this.grpKonto2.ResumeLayout(false);
            this.grpKonto4.ResumeLayout(false);
            this.grpKontoSTK.ResumeLayout(false);
            this.grpKonto1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.pnlMetaSuche.ResumeLayout(false);
            this.pnlMetaSuche.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.menuAdmin.ResumeLayout(false);
            this.menuAdmin.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.pnlEbenenFunktionen.ResumeLayout(false);
            this.pnlEbenenFunktionen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxOrdner)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabKontoFunktionen;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox chkRechteKontenlisteFirst;
        private System.Windows.Forms.CheckedListBox clbRechteKontenliste;
        private System.Windows.Forms.TextBox txtRechteKontenlisteSuchen;
        private System.Windows.Forms.CheckBox chkRechteKontenlisteAlle;
        private System.Windows.Forms.Button btnKontenAlleNachLinks;
        private System.Windows.Forms.Button btnKontenAlleNachRechts;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Timer timerSuche;
        private System.Windows.Forms.CheckBox chkVerknuepfen;
        private System.Windows.Forms.TextBox txtEbeneFilter;
        private System.Windows.Forms.Label lblEbeneZulaessigeKonten;
        private System.Windows.Forms.Button btnEbeneUebernehmen;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.Timer timerFreischalten;
        private System.Windows.Forms.Button btnResetCheck;
        private System.Windows.Forms.MenuStrip menuAdmin;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem speichernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem strukturToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktuelleStrukturToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem neuEinlesenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem strukturcsvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kontenrahmenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adjazenzcsvToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem einstellungenÄndernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hinzufügenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem administrationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem administrationBeendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem übeToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNeueUnterebene;
        private System.Windows.Forms.TextBox txtEbeneUmb;
        private System.Windows.Forms.Button btnEbeneRunter;
        private System.Windows.Forms.TextBox txtEbeneNeu;
        private System.Windows.Forms.Button btnEbeneLoeschen;
        private System.Windows.Forms.Button btnEbeneHoch;
        private System.Windows.Forms.Button btnEbeneUmb;
        private System.Windows.Forms.Button btnEbeneNeu;
        private System.Windows.Forms.PictureBox pbxOrdner;
        private System.Windows.Forms.RadioButton rdbMetaSucheStruktur;
        private System.Windows.Forms.CheckBox chkLinkeKontenlisteFirst;
        private System.Windows.Forms.CheckBox chkLinkeKontolisteAlle;
        private System.Windows.Forms.CheckedListBox clbLinkeKontenliste;
        private System.Windows.Forms.TextBox txtLinkeKontenlisteSuchen;
        private System.Windows.Forms.RadioButton rdbMetaSucheKonten;
        private System.Windows.Forms.Button btnMetaSuche;
        private System.Windows.Forms.TextBox txtMetaSuche;
        private System.Windows.Forms.TreeView tvwStrukturbaum;
        private System.Windows.Forms.Label lblPfadangabe;
        private System.Windows.Forms.Label lblRechteKontenlisteAnzahl;
        private System.Windows.Forms.Label lblLinkeKontenlisteAnzahl;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel pnlEbenenFunktionen;
        private System.Windows.Forms.Panel pnlMetaSuche;
        private System.Windows.Forms.Label lblMetaSuche;
        private System.Windows.Forms.Label lblRechteKontenlisteFilter;
        private System.Windows.Forms.Label lblRechterFilter;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.ToolStripMenuItem kontenfilterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem neuenSuchfilterErstellenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.TreeView tvwSuchergebnis;
        private System.Windows.Forms.ToolStripMenuItem strukturLeerenToolStripMenuItem;
        private System.Windows.Forms.TextBox txtEbeneNameStk;
        private System.Windows.Forms.Label lblEbeneNameStk;
        private System.Windows.Forms.TextBox txtEbeneLink;
        private System.Windows.Forms.Label lblEbeneLink;
        private System.Windows.Forms.TextBox txtEbeneLinkOption;
        private System.Windows.Forms.Label lblEbeneLinkOption;
        private System.Windows.Forms.Button btnKontenAlleZurVernuepfung;
        private System.Windows.Forms.TextBox txtEbeneText;
        private System.Windows.Forms.Label lblEbeneText;
        private System.Windows.Forms.Label lblEbeneTextKopie;
        private System.Windows.Forms.TextBox txtEbeneSplitStk;
        private System.Windows.Forms.TextBox txtEbeneSplit;
        private System.Windows.Forms.Label lblEbeneSplitStk;
        private System.Windows.Forms.Label lblEbeneCase;
        private System.Windows.Forms.CheckBox chkVorschlag;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem datensicherungToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rücksicherungToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem funktionenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem neuesKontoToolStripMenuItem;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox grpKontoInfo;
        private System.Windows.Forms.ListBox lstKontoNr;
        private System.Windows.Forms.CheckBox chkAuswahlAufheben;
        private System.Windows.Forms.GroupBox grpKontoArt;
        private System.Windows.Forms.ComboBox cmbKontoArt;
        private System.Windows.Forms.GroupBox grpKontoNr;
        private System.Windows.Forms.ComboBox cmbKontoNr;
        private System.Windows.Forms.GroupBox grpKontoBezeichnung;
        private System.Windows.Forms.ComboBox cmbKontoBezeichnung;
        private System.Windows.Forms.GroupBox grpKostenstelle;
        private System.Windows.Forms.ComboBox cmbKontoKostenstelle;
        private System.Windows.Forms.GroupBox grpKonto5;
        private System.Windows.Forms.ComboBox cmbKonto5;
        private System.Windows.Forms.GroupBox grpKonto3;
        private System.Windows.Forms.ComboBox cmbKonto3;
        private System.Windows.Forms.GroupBox grpKonto2;
        private System.Windows.Forms.ComboBox cmbKonto2;
        private System.Windows.Forms.GroupBox grpKonto4;
        private System.Windows.Forms.ComboBox cmbKonto4;
        private System.Windows.Forms.Button btnKontoAbbrechen;
        private System.Windows.Forms.Button btnKontoUebernehmen;
        private System.Windows.Forms.GroupBox grpKontoSTK;
        private System.Windows.Forms.ComboBox cmbKontoStk;
        private System.Windows.Forms.GroupBox grpKonto1;
        private System.Windows.Forms.ComboBox cmbKonto1;
        private System.Windows.Forms.ComboBox cmbEbeneCase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblEbeneBetrieb;
        private System.Windows.Forms.Label lblEbeneMarke;
        private System.Windows.Forms.TextBox txtEbeneBetrieb;
        private System.Windows.Forms.TextBox txtEbeneMarke;
        private System.Windows.Forms.Label lblEbeneBetriebStk;
        private System.Windows.Forms.Label lblEbeneMarkeStk;
        private System.Windows.Forms.TextBox txtEbeneBetriebStk;
        private System.Windows.Forms.TextBox txtEbeneMarkeStk;
        private System.Windows.Forms.Label lblCaseStk;
        private System.Windows.Forms.ComboBox cmbEbeneCaseStk;
    }
}
