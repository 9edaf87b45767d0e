/*
 * A form for editing one Suchfilter, with one row per account data field: the field's name, an
 * alignment choice and a pattern box. The constructor builds the rows from the settings. It then
 * splits the stored regex back into per-field text and alignment, and shows the form modelessly.
 * On save, each row is turned into a segment ending in ";" and all segments are joined behind "^".
 * The result is compiled as a check, written into the filter and passed to the settings for
 * storage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GarnoLin.Model;
using GarnoLin.ViewModel;

namespace GarnoLin.View
{
    public class SuchfilterBearbeiten : Form
    {
        private readonly Einstellungen _einstellungen = Einstellungen.CreateOrGetInstance();
        /// <summary>
        /// A marker that stands in for AllesAusserSemikolon while a stored regex is parsed, so the
        /// alignment can be read from where the marker sits.
        /// </summary>
        private const string Platzhalter = "[^]";
        private const string AllesAusserSemikolon = "[^;]*";

        private IContainer components = null;
        private readonly List<ComboBox> _cmbAusrichtung;
        private readonly Suchfilter _suchfilter;
        private readonly List<TextBox> _txtRegex;
        private readonly List<Label> _lblFilter;
        private Label label1;
        private TextBox textBox1;
        private GroupBox groupBox1;
        private Button btnSuchfeldSpeichern;

        public SuchfilterBearbeiten() : this(new Suchfilter())
        {
        }

        /// <summary>
        /// These values equal the item positions in the alignment combo box, so SelectedIndex can
        /// be compared to them directly.
        /// </summary>
        private const int BeginntMit = 0;
        private const int Enthaelt = 1;
        private const int EndetMit = 2;
        private const int Exakt = 3;

        public SuchfilterBearbeiten(Suchfilter sf)
        {
            InitializeComponent();

            _suchfilter = sf;
            int anz = _einstellungen.AnzahlKontoDatenfelder;

            _lblFilter = new List<Label>();
            _txtRegex = new List<TextBox>();
            _cmbAusrichtung = new List<ComboBox>();

            for (int i = 0; i < anz; ++i)
            {
                // Row i sits 28 pixels below row i-1 and uses tab indexes 3i, 3i+1 and 3i+2 for
                // label, combo box and text box.
                CreateFilterLabelAndLink(i);
                CreateRegexTextBoxAndLink(i);
                CreateAusrichtungComboBoxAndLink(i);
            }

            textBox1.Text = _suchfilter.Bezeichnung;
            // Example: "^ab[^;]*;[^;]*cd[^;]*;" becomes "^ab[^];[^]cd[^];". Split at the ';' that
            // the save appends after each field, this gives "^ab[^]", "[^]cd[^]" and a trailing
            // empty part.
            string[] filterArray = _suchfilter.Regex.Replace(AllesAusserSemikolon, Platzhalter).Split(Constants.Semikolon);
            // Math.Min skips the empty part after the last ';', and also any parts beyond the
            // number of fields configured now.
            for (int i = 0; i < Math.Min(filterArray.Count(), _txtRegex.Count); ++i)
            {
                // Removes the marker and the leading "^" so only the text the user entered is
                // left, for example "ab".
                _txtRegex[i].Text = filterArray[i].Replace(Platzhalter, "").Replace("^", "");
                _cmbAusrichtung[i].SelectedIndex = AusrichtungFeststellen(filterArray[i]);
            }
            // The form displays itself as soon as it is constructed, so callers need not call
            // Show.
            Show();
        }

        private void CreateAusrichtungComboBoxAndLink(int i)
        {
            var cmb = new ComboBox
                          {
                              FormattingEnabled = true,
                              Location = new Point(118, (i*28) + 22),
                              Name = "cmbAusrichtung" + i,
                              Size = new Size(80, 21),
                              TabIndex = (i*3) + 1,
                              DropDownStyle = ComboBoxStyle.DropDownList
                          };
            cmb.Items.AddRange(new object[] {"beginnt mit", "enthält", "endet mit", "exakt"});
            // Starts each row at "beginnt mit" for rows that the stored regex does not cover.
            cmb.SelectedIndex = 0;
            _cmbAusrichtung.Add(cmb);
            groupBox1.Controls.Add(cmb);
        }

        private void CreateFilterLabelAndLink(int i)
        {
            var lblFilter = new Label
                                {
                                    AutoSize = true,
                                    Location = new Point(6, (i*28) + 25),
                                    Name = "lblFilter" + i,
                                    Size = new Size(35, 13),
                                    TabIndex = (i*3),
                                    Text = _einstellungen.GetKontoDatenfeld(i).Name
                                };
            _lblFilter.Add(lblFilter);
            groupBox1.Controls.Add(lblFilter);
        }

        private void CreateRegexTextBoxAndLink(int i)
        {
            var txtRegEx = new TextBox
                               {
                                   Location = new Point(204, (i*28) + 22),
                                   Name = "txtRegex" + i,
                                   Size = new Size(121, 20),
                                   TabIndex = (i*3) + 2
                               };
            // Each field is checked on its own when focus leaves it, before the combined
            // expression is built on save.
            txtRegEx.Validating += TxtRegexValidating;
            _txtRegex.Add(txtRegEx);
            groupBox1.Controls.Add(txtRegEx);
        }

        private static void TxtRegexValidating(object sender, CancelEventArgs e)
        {
            try
            {
                new Regex(((TextBox)sender).Text);
            }
            catch (Exception)
            {
                // Cancelling keeps focus in the text box until its text compiles as a regex.
                e.Cancel = true;
                MessageBox.Show("Bitte geben Sie ein Kriterium im RegEx-Format ein.");
            }
        }

        private static int AusrichtungFeststellen(string txt)
        {
            // With no marker the segment had no wildcard at all, for example "^ab", so it is read
            // as exact.
            if (!txt.Contains(Platzhalter))
                return Exakt;

            // Only the first segment carries the leading "^". Dropping it lets the marker test
            // below work for every row.
            if (txt.StartsWith("^"))
                txt = txt.Substring(1);

            // Example: "[^]cd[^]" has the marker at both ends and is read as Enthaelt; "[^]cd" is
            // read as EndetMit; "ab[^]" falls through to BeginntMit.
            if (txt.StartsWith(Platzhalter))
                return txt.EndsWith(Platzhalter) ? Enthaelt : EndetMit;

            return BeginntMit;
        }

        private void BtnSuchfeldSpeichernClick(object sender, EventArgs e)
        {
            // The "^" anchors the first field at the start of the line. Every case below ends with
            // ";" so each field's pattern stays within one segment.
            string newregex = "^";
            for (int i = 0; i < _txtRegex.Count; ++i)
            {
                string t = _txtRegex[i].Text;
                switch (_cmbAusrichtung[i].SelectedIndex)
                {
                    case BeginntMit:
                        // Example: "ab" with "beginnt mit" adds "ab[^;]*;", so any text up to the
                        // next ';' may follow.
                        newregex = newregex + t + AllesAusserSemikolon + ";";
                        break;

                    case Enthaelt:
                        newregex = newregex + AllesAusserSemikolon + t + AllesAusserSemikolon + ";";
                        break;

                    case EndetMit:
                        newregex = newregex + AllesAusserSemikolon + t + ";";
                        break;

                    case Exakt:
                        newregex = newregex + t + ";";
                        break;

                }
            }

            try
            {
                // Compiling first means the filter is changed and stored only when the whole
                // expression is valid. On failure the form stays open with the inputs unchanged.
                new Regex(newregex);
                _suchfilter.Bezeichnung = textBox1.Text;
                _suchfilter.Regex = newregex;
                _einstellungen.SuchfilterSpeichern(_suchfilter);
                Close();
            }
            catch (Exception)
            {
                MessageBox.Show("RegEx-Ausdruck ist nicht korrekt. Bitte überprüfen Sie Ihre Eingaben.");
            }
            
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only created when the designer adds components that need it, so it can
            // be null here.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuchfilterBearbeiten));
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSuchfeldSpeichern = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bezeichnung";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(173, 7);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(283, 22);
            this.textBox1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(16, 54);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(441, 551);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filterkriterien";
            // 
            // btnSuchfeldSpeichern
            // 
            this.btnSuchfeldSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("btnSuchfeldSpeichern.Image")));
            this.btnSuchfeldSpeichern.Location = new System.Drawing.Point(415, 646);
            this.btnSuchfeldSpeichern.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSuchfeldSpeichern.Name = "btnSuchfeldSpeichern";
            this.btnSuchfeldSpeichern.Size = new System.Drawing.Size(43, 39);
            this.btnSuchfeldSpeichern.TabIndex = 15;
            this.btnSuchfeldSpeichern.UseVisualStyleBackColor = true;
            this.btnSuchfeldSpeichern.Click += new System.EventHandler(this.BtnSuchfeldSpeichernClick);
            // 
            // SuchfilterBearbeiten
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(473, 697);
            this.Controls.Add(this.btnSuchfeldSpeichern);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "SuchfilterBearbeiten";
            this.Text = "Suchfilter bearbeiten";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
