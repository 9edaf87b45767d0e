/*
 * Dialog that lets the user enter the number, description and type of a new account and returns it
 * as a Konto. The constructor builds the designer controls, lists their group boxes in a fixed
 * order, labels and fills them from the settings by position, then focuses the number field.
 * Saving reads each group's first control in that same order, creates the Konto and closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using GarnoLin.Base;
using GarnoLin.Model;
using GarnoLin.ViewModel;

namespace GarnoLin.View
{
    /// <summary>
    /// Dialog für das erstellen eines neuen Kontos
    /// </summary>
    public class NeuesKonto : Form
    {
        private readonly Einstellungen _einstellungen = Einstellungen.CreateOrGetInstance();
        private readonly List<GroupBox> _kontoDatenfelderGrp;

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpKontoArt;
        private ComboBox cmbKontoArt;
        private GroupBox grpKontoNr;
        private ComboBox cmbKontoNr;
        private GroupBox grpKontoBezeichnung;
        private ComboBox cmbKontoBezeichnung;
        private Button btnSpeichern;

        /// <summary>
        /// Neues Konto
        /// </summary>
        public IKonto KontoNeu { get; private set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public NeuesKonto()
        {
            InitializeComponent();
            // Position i selects settings field i and is also the value's index in the array
            // passed to Konto.
            _kontoDatenfelderGrp = new List<GroupBox> {grpKontoNr, grpKontoBezeichnung, grpKontoArt};
            KontoDatenfelderLaden();
            cmbKontoNr.Select();
        }

        private void BtnSpeichernClick(object sender, EventArgs e)
        {
            // KontoNeu is set only here, so closing the form any other way leaves it null. Values
            // are trimmed, e.g. " 4711 " becomes "4711".
            KontoNeu =
                new Konto(
                    _kontoDatenfelderGrp.Select((t, i) => t.Controls[0].Text.Trim()).ToArray()
                        );
            Close();
        }

        /// <summary>
        /// Interface freundliche Methode zum Erstellen Dialog
        /// </summary>
        private void KontoDatenfelderLaden()
        {
            for (var i = 0; i < _kontoDatenfelderGrp.Count; i++)
            {
                var kontoAttr = _einstellungen.GetKontoDatenfeld(i);
                var grp = _kontoDatenfelderGrp[i];
                var ctrl = grp.Controls[0];
                grp.Text = kontoAttr.Name;
                // A group whose first child is not a combo box gets only its caption.
                if (!(ctrl is ComboBox))
                {
                    continue;
                }
                var cmb = (ComboBox) ctrl;
                cmb.DropDownStyle = kontoAttr.ComboBoxStyle;
                // Only display mode 3 swaps in the configured item list; other modes leave the
                // combo box empty as built.
                switch (kontoAttr.Darstellung)
                {
                    case 3:
                        cmb.Items.Clear();
                        cmb.Items.AddRange(kontoAttr.ComboBoxItems);
                        break;
                }
            }
        }

        /// <summary>
        /// Verwendete Ressourcen freigeben
        /// </summary>
        /// <param name="disposing">true = verwaltete Ressourcen freigeben</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
            Justification = "Designer")]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (NeuesKonto));
            grpKontoArt = new GroupBox();
            cmbKontoArt = new ComboBox();
            grpKontoNr = new GroupBox();
            cmbKontoNr = new ComboBox();
            grpKontoBezeichnung = new GroupBox();
            cmbKontoBezeichnung = new ComboBox();
            btnSpeichern = new Button();
            grpKontoArt.SuspendLayout();
            grpKontoNr.SuspendLayout();
            grpKontoBezeichnung.SuspendLayout();
            SuspendLayout();

            grpKontoArt.Controls.Add(cmbKontoArt);
            grpKontoArt.Location = new System.Drawing.Point(411, 15);
            grpKontoArt.Margin = new Padding(4);
            grpKontoArt.Name = "grpKontoArt";
            grpKontoArt.Padding = new Padding(4);
            grpKontoArt.Size = new System.Drawing.Size(132, 58);
            grpKontoArt.TabIndex = 5;
            grpKontoArt.TabStop = false;
            grpKontoArt.Text = "Konto_Art";

            cmbKontoArt.DropDownStyle = ComboBoxStyle.Simple;
            cmbKontoArt.Location = new System.Drawing.Point(13, 23);
            cmbKontoArt.Margin = new Padding(4);
            cmbKontoArt.Name = "cmbKontoArt";
            cmbKontoArt.Size = new System.Drawing.Size(109, 25);
            cmbKontoArt.TabIndex = 3;
            
            grpKontoNr.Controls.Add(cmbKontoNr);
            grpKontoNr.Location = new System.Drawing.Point(16, 15);
            grpKontoNr.Margin = new Padding(4);
            grpKontoNr.Name = "grpKontoNr";
            grpKontoNr.Padding = new Padding(4);
            grpKontoNr.Size = new System.Drawing.Size(132, 58);
            grpKontoNr.TabIndex = 6;
            grpKontoNr.TabStop = false;
            grpKontoNr.Text = "Konto_Nr";

            cmbKontoNr.DropDownStyle = ComboBoxStyle.Simple;
            cmbKontoNr.Location = new System.Drawing.Point(13, 23);
            cmbKontoNr.Margin = new Padding(4);
            cmbKontoNr.Name = "cmbKontoNr";
            cmbKontoNr.Size = new System.Drawing.Size(109, 25);
            cmbKontoNr.TabIndex = 1;

            grpKontoBezeichnung.Controls.Add(cmbKontoBezeichnung);
            grpKontoBezeichnung.Location = new System.Drawing.Point(156, 15);
            grpKontoBezeichnung.Margin = new Padding(4);
            grpKontoBezeichnung.Name = "grpKontoBezeichnung";
            grpKontoBezeichnung.Padding = new Padding(4);
            grpKontoBezeichnung.Size = new System.Drawing.Size(247, 58);
            grpKontoBezeichnung.TabIndex = 7;
            grpKontoBezeichnung.TabStop = false;
            grpKontoBezeichnung.Text = "Konto_Bezeichnung";

            cmbKontoBezeichnung.DropDownStyle = ComboBoxStyle.Simple;
            cmbKontoBezeichnung.Location = new System.Drawing.Point(13, 23);
            cmbKontoBezeichnung.Margin = new Padding(4);
            cmbKontoBezeichnung.Name = "cmbKontoBezeichnung";
            cmbKontoBezeichnung.Size = new System.Drawing.Size(224, 25);
            cmbKontoBezeichnung.TabIndex = 2;

            btnSpeichern.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            btnSpeichern.Image = (System.Drawing.Image)resources.GetObject("btnSpeichern.Image");
            btnSpeichern.Location = new System.Drawing.Point(500, 82);
            btnSpeichern.Margin = new Padding(4);
            btnSpeichern.Name = "btnSpeichern";
            btnSpeichern.Size = new System.Drawing.Size(43, 39);
            btnSpeichern.TabIndex = 4;
            btnSpeichern.UseVisualStyleBackColor = true;
            btnSpeichern.Click += BtnSpeichernClick;

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(557, 137);
            Controls.Add(btnSpeichern);
            Controls.Add(grpKontoArt);
            Controls.Add(grpKontoNr);
            Controls.Add(grpKontoBezeichnung);
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NeuesKonto";
            Text = "Neues Konto hinzufügen";

            grpKontoArt.ResumeLayout(false);
            grpKontoNr.ResumeLayout(false);
            grpKontoBezeichnung.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
