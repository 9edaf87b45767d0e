/*
 * Edits one structure taken from the shared Einstellungen instance in a fixed-size dialog. The
 * constructor fills the controls with the name, description, three account filter values and five
 * export file names, then shows the form. Saving goes the other way: it renames the structure's
 * XML file first when the name changed, then assigns every field back onto struktur and closes.
 * Five checkbox handlers feed into checkedChanged, which keeps each export text box enabled only
 * while its box is checked. Each checkbox is set after its text box, since its state is read from
 * that text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using GarnoLin.Model;
using GarnoLin.ViewModel;

namespace GarnoLin
{
    public class StrukturBearbeiten : Form
    {
        private GroupBox grpAktuelleStruktur;
        private Label label12;
        private Label label11;
        private Label label10;
        private Button btnStrukturSpeichern;
        private Label label6;
        private Label label7;
        private TextBox txtStrukturName;
        private Label label8;
        private TextBox txtKontenfilter3;
        private TextBox txtKontenfilter1;
        private TextBox txtKontenfilter0;
        private TextBox txtBeschreibung;
        private CheckBox chkExportStk;
        private TextBox txtExportStk;
        private Label lblExportStk;
        private CheckBox chkExportAdjazenz;
        private CheckBox chkExportUebersetzung;
        private TextBox txtExportAdjazenz;
        private TextBox txtExportUebersetzung;
        private Label lblExportAdjazenz;
        private Label lblExportUebersetzung;
        private Label lblExport;
        private CheckBox chkExportUebersetzungStk;
        private TextBox txtExportUebersetzungStk;
        private Label lblExportUebersetzungStk;
        private CheckBox chkExportHerstellerKontenrahmen;
        private TextBox txtExportHerstellerKontenrahmen;
        private Label lblExportHerstellerKontenrahmen;
        /// <summary>
        /// The structure being edited; the constructor reads it and the save handler assigns its
        /// properties.
        /// </summary>
        private Struktur struktur;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every export text box starts disabled, matching its unchecked box, so an export without
        /// a stored file name stays locked without any event firing. Minimum and maximum size are
        /// equal, which keeps the dialog from being resized.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(StrukturBearbeiten));
            this.grpAktuelleStruktur = new System.Windows.Forms.GroupBox();
            this.chkExportHerstellerKontenrahmen = new System.Windows.Forms.CheckBox();
            this.chkExportUebersetzungStk = new System.Windows.Forms.CheckBox();
            this.chkExportAdjazenz = new System.Windows.Forms.CheckBox();
            this.chkExportUebersetzung = new System.Windows.Forms.CheckBox();
            this.chkExportStk = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnStrukturSpeichern = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtExportHerstellerKontenrahmen = new System.Windows.Forms.TextBox();
            this.txtExportUebersetzungStk = new System.Windows.Forms.TextBox();
            this.lblExportHerstellerKontenrahmen = new System.Windows.Forms.Label();
            this.txtExportAdjazenz = new System.Windows.Forms.TextBox();
            this.lblExportUebersetzungStk = new System.Windows.Forms.Label();
            this.txtExportUebersetzung = new System.Windows.Forms.TextBox();
            this.lblExportAdjazenz = new System.Windows.Forms.Label();
            this.txtExportStk = new System.Windows.Forms.TextBox();
            this.lblExportUebersetzung = new System.Windows.Forms.Label();
            this.txtStrukturName = new System.Windows.Forms.TextBox();
            this.lblExport = new System.Windows.Forms.Label();
            this.lblExportStk = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtKontenfilter3 = new System.Windows.Forms.TextBox();
            this.txtKontenfilter1 = new System.Windows.Forms.TextBox();
            this.txtKontenfilter0 = new System.Windows.Forms.TextBox();
            this.txtBeschreibung = new System.Windows.Forms.TextBox();
            this.grpAktuelleStruktur.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAktuelleStruktur
            // 
            this.grpAktuelleStruktur.Controls.Add(this.chkExportHerstellerKontenrahmen);
            this.grpAktuelleStruktur.Controls.Add(this.chkExportUebersetzungStk);
            this.grpAktuelleStruktur.Controls.Add(this.chkExportAdjazenz);
            this.grpAktuelleStruktur.Controls.Add(this.chkExportUebersetzung);
            this.grpAktuelleStruktur.Controls.Add(this.chkExportStk);
            this.grpAktuelleStruktur.Controls.Add(this.label12);
            this.grpAktuelleStruktur.Controls.Add(this.label11);
            this.grpAktuelleStruktur.Controls.Add(this.label10);
            this.grpAktuelleStruktur.Controls.Add(this.btnStrukturSpeichern);
            this.grpAktuelleStruktur.Controls.Add(this.label6);
            this.grpAktuelleStruktur.Controls.Add(this.label7);
            this.grpAktuelleStruktur.Controls.Add(this.txtExportHerstellerKontenrahmen);
            this.grpAktuelleStruktur.Controls.Add(this.txtExportUebersetzungStk);
            this.grpAktuelleStruktur.Controls.Add(this.lblExportHerstellerKontenrahmen);
            this.grpAktuelleStruktur.Controls.Add(this.txtExportAdjazenz);
            this.grpAktuelleStruktur.Controls.Add(this.lblExportUebersetzungStk);
            this.grpAktuelleStruktur.Controls.Add(this.txtExportUebersetzung);
            this.grpAktuelleStruktur.Controls.Add(this.lblExportAdjazenz);
            this.grpAktuelleStruktur.Controls.Add(this.txtExportStk);
            this.grpAktuelleStruktur.Controls.Add(this.lblExportUebersetzung);
            this.grpAktuelleStruktur.Controls.Add(this.txtStrukturName);
            this.grpAktuelleStruktur.Controls.Add(this.lblExport);
            this.grpAktuelleStruktur.Controls.Add(this.lblExportStk);
            this.grpAktuelleStruktur.Controls.Add(this.label8);
            this.grpAktuelleStruktur.Controls.Add(this.txtKontenfilter3);
            this.grpAktuelleStruktur.Controls.Add(this.txtKontenfilter1);
            this.grpAktuelleStruktur.Controls.Add(this.txtKontenfilter0);
            this.grpAktuelleStruktur.Controls.Add(this.txtBeschreibung);
            this.grpAktuelleStruktur.Location = new System.Drawing.Point(16, 15);
            this.grpAktuelleStruktur.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpAktuelleStruktur.Name = "grpAktuelleStruktur";
            this.grpAktuelleStruktur.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpAktuelleStruktur.Size = new System.Drawing.Size(433, 538);
            this.grpAktuelleStruktur.TabIndex = 4;
            this.grpAktuelleStruktur.TabStop = false;
            this.grpAktuelleStruktur.Text = "Aktuelle Struktur";
            // 
            // chkExportHerstellerKontenrahmen
            // 
            this.chkExportHerstellerKontenrahmen.AutoSize = true;
            this.chkExportHerstellerKontenrahmen.Location = new System.Drawing.Point(164, 335);
            this.chkExportHerstellerKontenrahmen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkExportHerstellerKontenrahmen.Name = "chkExportHerstellerKontenrahmen";
            this.chkExportHerstellerKontenrahmen.Size = new System.Drawing.Size(24, 21);
            this.chkExportHerstellerKontenrahmen.TabIndex = 15;
            this.chkExportHerstellerKontenrahmen.UseVisualStyleBackColor = true;
            this.chkExportHerstellerKontenrahmen.CheckedChanged += new System.EventHandler(this.chkExportHerstellerKontenrahmen_CheckedChanged);
            // 
            // chkExportUebersetzungStk
            // 
            this.chkExportUebersetzungStk.AutoSize = true;
            this.chkExportUebersetzungStk.Location = new System.Drawing.Point(164, 303);
            this.chkExportUebersetzungStk.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkExportUebersetzungStk.Name = "chkExportUebersetzungStk";
            this.chkExportUebersetzungStk.Size = new System.Drawing.Size(24, 21);
            this.chkExportUebersetzungStk.TabIndex = 15;
            this.chkExportUebersetzungStk.UseVisualStyleBackColor = true;
            this.chkExportUebersetzungStk.CheckedChanged += new System.EventHandler(this.ckhExportUebersetzungStk_CheckedChanged);
            // 
            // chkExportAdjazenz
            // 
            this.chkExportAdjazenz.AutoSize = true;
            this.chkExportAdjazenz.Location = new System.Drawing.Point(164, 373);
            this.chkExportAdjazenz.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkExportAdjazenz.Name = "chkExportAdjazenz";
            this.chkExportAdjazenz.Size = new System.Drawing.Size(24, 21);
            this.chkExportAdjazenz.TabIndex = 15;
            this.chkExportAdjazenz.UseVisualStyleBackColor = true;
            this.chkExportAdjazenz.CheckedChanged += new System.EventHandler(this.chkExportAdjazenz_CheckedChanged);
            // 
            // chkExportUebersetzung
            // 
            this.chkExportUebersetzung.AutoSize = true;
            this.chkExportUebersetzung.Location = new System.Drawing.Point(164, 271);
            this.chkExportUebersetzung.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkExportUebersetzung.Name = "chkExportUebersetzung";
            this.chkExportUebersetzung.Size = new System.Drawing.Size(24, 21);
            this.chkExportUebersetzung.TabIndex = 15;
            this.chkExportUebersetzung.UseVisualStyleBackColor = true;
            this.chkExportUebersetzung.CheckedChanged += new System.EventHandler(this.chkExportUebersetzung_CheckedChanged);
            // 
            // chkExportStk
            // 
            this.chkExportStk.AutoSize = true;
            this.chkExportStk.Location = new System.Drawing.Point(164, 239);
            this.chkExportStk.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkExportStk.Name = "chkExportStk";
            this.chkExportStk.Size = new System.Drawing.Size(24, 21);
            this.chkExportStk.TabIndex = 15;
            this.chkExportStk.UseVisualStyleBackColor = true;
            this.chkExportStk.CheckedChanged += new System.EventHandler(this.chkExportStk_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(348, 123);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 17);
            this.label12.TabIndex = 6;
            this.label12.Text = "STK";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(255, 123);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 17);
            this.label11.TabIndex = 6;
            this.label11.Text = "Konto_Art";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(160, 123);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 17);
            this.label10.TabIndex = 6;
            this.label10.Text = "Konto_Nr";
            // 
            // btnStrukturSpeichern
            // 
            this.btnStrukturSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("btnStrukturSpeichern.Image")));
            this.btnStrukturSpeichern.Location = new System.Drawing.Point(381, 491);
            this.btnStrukturSpeichern.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnStrukturSpeichern.Name = "btnStrukturSpeichern";
            this.btnStrukturSpeichern.Size = new System.Drawing.Size(43, 39);
            this.btnStrukturSpeichern.TabIndex = 14;
            this.btnStrukturSpeichern.UseVisualStyleBackColor = true;
            this.btnStrukturSpeichern.Click += new System.EventHandler(this.btnStrukturSpeichern_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 146);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 17);
            this.label6.TabIndex = 10;
            this.label6.Text = "Kontofilter";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 55);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 17);
            this.label7.TabIndex = 11;
            this.label7.Text = "Beschreibung";
            // 
            // txtExportHerstellerKontenrahmen
            // 
            this.txtExportHerstellerKontenrahmen.Enabled = false;
            this.txtExportHerstellerKontenrahmen.Location = new System.Drawing.Point(192, 331);
            this.txtExportHerstellerKontenrahmen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtExportHerstellerKontenrahmen.Name = "txtExportHerstellerKontenrahmen";
            this.txtExportHerstellerKontenrahmen.Size = new System.Drawing.Size(231, 22);
            this.txtExportHerstellerKontenrahmen.TabIndex = 7;
            // 
            // txtExportUebersetzungStk
            // 
            this.txtExportUebersetzungStk.Enabled = false;
            this.txtExportUebersetzungStk.Location = new System.Drawing.Point(192, 299);
            this.txtExportUebersetzungStk.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtExportUebersetzungStk.Name = "txtExportUebersetzungStk";
            this.txtExportUebersetzungStk.Size = new System.Drawing.Size(231, 22);
            this.txtExportUebersetzungStk.TabIndex = 7;
            // 
            // lblExportHerstellerKontenrahmen
            // 
            this.lblExportHerstellerKontenrahmen.AutoSize = true;
            this.lblExportHerstellerKontenrahmen.Location = new System.Drawing.Point(8, 335);
            this.lblExportHerstellerKontenrahmen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExportHerstellerKontenrahmen.Name = "lblExportHerstellerKontenrahmen";
            this.lblExportHerstellerKontenrahmen.Size = new System.Drawing.Size(112, 17);
            this.lblExportHerstellerKontenrahmen.TabIndex = 9;
            this.lblExportHerstellerKontenrahmen.Text = "Herstellerkonten";
            // 
            // txtExportAdjazenz
            // 
            this.txtExportAdjazenz.Enabled = false;
            this.txtExportAdjazenz.Location = new System.Drawing.Point(192, 369);
            this.txtExportAdjazenz.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtExportAdjazenz.Name = "txtExportAdjazenz";
            this.txtExportAdjazenz.Size = new System.Drawing.Size(231, 22);
            this.txtExportAdjazenz.TabIndex = 7;
            // 
            // lblExportUebersetzungStk
            // 
            this.lblExportUebersetzungStk.AutoSize = true;
            this.lblExportUebersetzungStk.Location = new System.Drawing.Point(8, 303);
            this.lblExportUebersetzungStk.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExportUebersetzungStk.Name = "lblExportUebersetzungStk";
            this.lblExportUebersetzungStk.Size = new System.Drawing.Size(120, 17);
            this.lblExportUebersetzungStk.TabIndex = 9;
            this.lblExportUebersetzungStk.Text = "Übersetzung STK";
            // 
            // txtExportUebersetzung
            // 
            this.txtExportUebersetzung.Enabled = false;
            this.txtExportUebersetzung.Location = new System.Drawing.Point(192, 267);
            this.txtExportUebersetzung.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtExportUebersetzung.Name = "txtExportUebersetzung";
            this.txtExportUebersetzung.Size = new System.Drawing.Size(231, 22);
            this.txtExportUebersetzung.TabIndex = 7;
            // 
            // lblExportAdjazenz
            // 
            this.lblExportAdjazenz.AutoSize = true;
            this.lblExportAdjazenz.Location = new System.Drawing.Point(8, 373);
            this.lblExportAdjazenz.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExportAdjazenz.Name = "lblExportAdjazenz";
            this.lblExportAdjazenz.Size = new System.Drawing.Size(91, 17);
            this.lblExportAdjazenz.TabIndex = 9;
            this.lblExportAdjazenz.Text = "Adjazenzliste";
            // 
            // txtExportStk
            // 
            this.txtExportStk.Enabled = false;
            this.txtExportStk.Location = new System.Drawing.Point(192, 235);
            this.txtExportStk.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtExportStk.Name = "txtExportStk";
            this.txtExportStk.Size = new System.Drawing.Size(231, 22);
            this.txtExportStk.TabIndex = 7;
            // 
            // lblExportUebersetzung
            // 
            this.lblExportUebersetzung.AutoSize = true;
            this.lblExportUebersetzung.Location = new System.Drawing.Point(8, 271);
            this.lblExportUebersetzung.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExportUebersetzung.Name = "lblExportUebersetzung";
            this.lblExportUebersetzung.Size = new System.Drawing.Size(138, 17);
            this.lblExportUebersetzung.TabIndex = 9;
            this.lblExportUebersetzung.Text = "Übersetzungstabelle";
            // 
            // txtStrukturName
            // 
            this.txtStrukturName.Location = new System.Drawing.Point(164, 20);
            this.txtStrukturName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtStrukturName.Name = "txtStrukturName";
            this.txtStrukturName.Size = new System.Drawing.Size(259, 22);
            this.txtStrukturName.TabIndex = 7;
            // 
            // lblExport
            // 
            this.lblExport.AutoSize = true;
            this.lblExport.Location = new System.Drawing.Point(148, 203);
            this.lblExport.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new System.Drawing.Size(116, 17);
            this.lblExport.TabIndex = 9;
            this.lblExport.Text = "aktiv | Dateiname";
            // 
            // lblExportStk
            // 
            this.lblExportStk.AutoSize = true;
            this.lblExportStk.Location = new System.Drawing.Point(8, 239);
            this.lblExportStk.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExportStk.Name = "lblExportStk";
            this.lblExportStk.Size = new System.Drawing.Size(79, 17);
            this.lblExportStk.TabIndex = 9;
            this.lblExportStk.Text = "Export STK";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 23);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(124, 17);
            this.label8.TabIndex = 9;
            this.label8.Text = "Name der Struktur";
            // 
            // txtKontenfilter3
            // 
            this.txtKontenfilter3.Location = new System.Drawing.Point(352, 143);
            this.txtKontenfilter3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtKontenfilter3.Name = "txtKontenfilter3";
            this.txtKontenfilter3.Size = new System.Drawing.Size(71, 22);
            this.txtKontenfilter3.TabIndex = 6;
            // 
            // txtKontenfilter1
            // 
            this.txtKontenfilter1.Location = new System.Drawing.Point(259, 143);
            this.txtKontenfilter1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtKontenfilter1.Name = "txtKontenfilter1";
            this.txtKontenfilter1.Size = new System.Drawing.Size(84, 22);
            this.txtKontenfilter1.TabIndex = 6;
            // 
            // txtKontenfilter0
            // 
            this.txtKontenfilter0.Location = new System.Drawing.Point(164, 143);
            this.txtKontenfilter0.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtKontenfilter0.Name = "txtKontenfilter0";
            this.txtKontenfilter0.Size = new System.Drawing.Size(85, 22);
            this.txtKontenfilter0.TabIndex = 6;
            // 
            // txtBeschreibung
            // 
            this.txtBeschreibung.Location = new System.Drawing.Point(164, 52);
            this.txtBeschreibung.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtBeschreibung.Multiline = true;
            this.txtBeschreibung.Name = "txtBeschreibung";
            this.txtBeschreibung.Size = new System.Drawing.Size(259, 56);
            this.txtBeschreibung.TabIndex = 8;
            // 
            // StrukturBearbeiten
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(464, 560);
            this.Controls.Add(this.grpAktuelleStruktur);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(482, 605);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(482, 605);
            this.Name = "StrukturBearbeiten";
            this.Text = "Struktur bearbeiten";
            this.grpAktuelleStruktur.ResumeLayout(false);
            this.grpAktuelleStruktur.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shared settings instance; it supplies the structure by ID and the folder for its XML
        /// file.
        /// </summary>
        private Einstellungen einstellungen = Einstellungen.CreateOrGetInstance();

        /// <summary>
        /// The index is passed unchanged to GetStrukturById, so it acts as a structure ID.
        /// </summary>
        public StrukturBearbeiten(int index)
        {
            InitializeComponent();
            struktur = (Struktur)einstellungen.GetStrukturById(index);
            txtStrukturName.Text = struktur.Name;
            txtBeschreibung.Text = struktur.Beschreibung;
            // The saved filter has the shape "^[^;]*A[^;]*;[^;]*;B[^;]*;[^;]*;C"; removing every
            // "[^;]" and splitting on ';' yields A*, *, B*, *, C, so the user's three values sit
            // at indices 0, 2 and 4.
            var filter = struktur.Kontenfilter.Replace("[^;]", "").Split(';').ToList();
            // Example: "^[^;]*40[^;]*;[^;]*;A[^;]*;[^;]*;1" becomes "^*40*;*;A*;*;1" and splits
            // into "^*40*", "*", "A*", "*", "1", so the boxes show 40, A and 1. An empty filter
            // splits into one empty part, so box 0 gets "" and reading index 2 throws, leaving the
            // other two boxes empty.
            try
            {
                // Index 0 still carries the leading "^*" left over from "^[^;]*", which has to go
                // before the plain "*".
                txtKontenfilter0.Text = filter[0].Replace("^*", "").Replace("*", "");
                // Each part is read in its own step, so parts filled before a missing index stay
                // in their boxes.
                txtKontenfilter1.Text = filter[2].Replace("*", "");
                txtKontenfilter3.Text = filter[4].Replace("*", "");
            }
            catch (ArgumentOutOfRangeException)
            {
               
            }


            // A null file name shows as an empty box, which then leaves its checkbox unchecked.
            txtExportStk.Text = struktur.ExportStk == null ? "" : struktur.ExportStk;
            // Each checkbox state is derived from whether a file name is stored; setting it fires
            // checkedChanged, which enables the matching box or clears it.
            chkExportStk.Checked = !txtExportStk.Text.Equals("");
            txtExportUebersetzung.Text = struktur.ExportUebersetzung == null ? "" : struktur.ExportUebersetzung;
            chkExportUebersetzung.Checked = !txtExportUebersetzung.Text.Equals("");
            txtExportUebersetzungStk.Text = struktur.ExportUebersetzungStk == null ? "" : struktur.ExportUebersetzungStk;
            chkExportUebersetzungStk.Checked = !txtExportUebersetzungStk.Text.Equals("");
            txtExportHerstellerKontenrahmen.Text = struktur.ExportHerstellerKontenrahmen == null ? "" : struktur.ExportHerstellerKontenrahmen;
            chkExportHerstellerKontenrahmen.Checked = !txtExportHerstellerKontenrahmen.Text.Equals("");
            txtExportAdjazenz.Text = struktur.ExportAdjazenz == null ? "" : struktur.ExportAdjazenz;
            chkExportAdjazenz.Checked = !txtExportAdjazenz.Text.Equals("");
            // The form shows itself as soon as it is built, so callers only construct it.
            Show();
        }

        /// <summary>
        /// The name check runs first, so a refused rename returns before any other field is
        /// changed.
        /// </summary>
        private void btnStrukturSpeichern_Click(object sender, EventArgs e)
        {
            // A renamed structure moves its XML file first, if it was saved yet, so the file keeps
            // matching struktur.Name. A name that cannot be a file name or already has one is
            // refused and the dialog stays open.
            if (!struktur.Name.Equals(txtStrukturName.Text))
            {
                // Both paths are GetXmlPfad() joined directly with the name and ".xml"; renaming A
                // to B moves A.xml to B.xml.
                var alteDatei = einstellungen.GetXmlPfad() + struktur.Name + ".xml";
                var neueDatei = einstellungen.GetXmlPfad() + txtStrukturName.Text + ".xml";
                try
                {
                    // If neither file exists, nothing moves and only the name changes. If only the
                    // target exists, the thrown IOException takes the same refusal path as a
                    // failed Move.
                    if (System.IO.File.Exists(alteDatei))
                        System.IO.File.Move(alteDatei, neueDatei);
                    else if (System.IO.File.Exists(neueDatei))
                        throw new System.IO.IOException(string.Format("Die Datei '{0}' existiert bereits.", neueDatei));
                }
                catch (Exception ex) when (ex is System.IO.IOException || ex is ArgumentException || ex is NotSupportedException)
                {
                    MessageBox.Show(string.Format("Die Struktur kann nicht in '{0}' umbenannt werden: {1}", txtStrukturName.Text, ex.Message));
                    return;
                }
                // Assigned only after the file step succeeded, so the name and the file name stay
                // in step.
                struktur.Name = txtStrukturName.Text;
            }
            struktur.Beschreibung = txtBeschreibung.Text;
            // Rebuilds the pattern the constructor splits apart: the first value matches inside
            // field 0, the second at the start of field 2, the third at the start of field 4.
            struktur.Kontenfilter = "^[^;]*" + txtKontenfilter0.Text + "[^;]*;[^;]*;" + txtKontenfilter1.Text + "[^;]*;[^;]*;" + txtKontenfilter3.Text;
            // An empty file name is stored as null, the same state the constructor reads as an
            // unchecked export.
            struktur.ExportStk = txtExportStk.Text.Equals("") ? null : txtExportStk.Text;

            struktur.ExportUebersetzung = txtExportUebersetzung.Text.Equals("") ? null : txtExportUebersetzung.Text;
            struktur.ExportUebersetzungStk = txtExportUebersetzungStk.Text.Equals("") ? null : txtExportUebersetzungStk.Text;
            struktur.ExportHerstellerKontenrahmen = txtExportHerstellerKontenrahmen.Text.Equals("") ? null : txtExportHerstellerKontenrahmen.Text;
            struktur.ExportAdjazenz = txtExportAdjazenz.Text.Equals("") ? null : txtExportAdjazenz.Text;
            // The edits now live on struktur only; this handler writes no XML file itself.
            Close();
        }

        /// <summary>
        /// Each of the five checkbox handlers passes its own text box and checkbox to
        /// checkedChanged.
        /// </summary>
        private void chkExportStk_CheckedChanged(object sender, EventArgs e)
        {
            checkedChanged(txtExportStk, chkExportStk);
        }

        private void chkExportUebersetzung_CheckedChanged(object sender, EventArgs e)
        {
            checkedChanged(txtExportUebersetzung, chkExportUebersetzung);
        }

        private void chkExportAdjazenz_CheckedChanged(object sender, EventArgs e)
        {
            checkedChanged(txtExportAdjazenz, chkExportAdjazenz);
        }

        private void ckhExportUebersetzungStk_CheckedChanged(object sender, EventArgs e)
        {
            checkedChanged(txtExportUebersetzungStk, chkExportUebersetzungStk);
        }

        /// <summary>
        /// Unchecking clears the file name, so saving turns that export off.
        /// </summary>
        private void checkedChanged(TextBox textBox, CheckBox checkBox)
        {
            // Enabled follows Checked, so only checked exports can be typed into.
            textBox.Enabled = checkBox.Checked;
            if(!checkBox.Checked)
            {
                // Checking the box again brings back an empty box, not the earlier name.
                textBox.Text = "";
            }
        }

        private void chkExportHerstellerKontenrahmen_CheckedChanged(object sender, EventArgs e)
        {
            checkedChanged(txtExportHerstellerKontenrahmen, chkExportHerstellerKontenrahmen);
        }
    }

}
