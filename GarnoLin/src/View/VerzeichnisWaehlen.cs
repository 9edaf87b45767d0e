/*
 * Dialog for choosing a start folder from saved entries and for adding or removing entries. The
 * constructor loads the list and fills the list box. A double-click on an entry copies its path to
 * Pfad, sets OK and closes, and closing by any route saves the list.
 */
using System;
using System.Windows.Forms;

using GarnoLin.Properties;

namespace GarnoLin.View
{
    public partial class VerzeichnisWaehlen : Form
    {
        private readonly VerzeichnisAuswahl _auswahl;
        public string Pfad = Application.StartupPath;

        public VerzeichnisWaehlen()
        {
            InitializeComponent();

            _auswahl = VerzeichnisAuswahl.Load();

            AnzeigeAktualisieren();

            // Closing without a double-click therefore reports Cancel and leaves Pfad at the
            // startup folder.
            DialogResult = DialogResult.Cancel;
        }

        private void AnzeigeAktualisieren()
        {
            lstAuswahl.Items.Clear();
            lstAuswahl.Items.AddRange(_auswahl.ToArray());
        }

        private void BtnEintragNeuClick(object sender, EventArgs e)
        {
            if (txtName.Text.Equals(""))
            {
                MessageBox.Show(Resources.VerzeichnisWaehlen_NeuerEintrag_NameLeer);
                txtName.Focus();
                return;
            }

            // The path box is read-only and filled only by the file dialog, which returns an empty
            // string for a cancelled or unmatched pick.
            if (txtPfad.Text.Equals("") || !System.IO.Directory.Exists(txtPfad.Text))
            {
                MessageBox.Show(Resources.VerzeichnisWaehlen_NeuerEintrag_UngueltigesVerzeichnis);
                txtPfad.Focus();
                return;
            }

            var eintrag = new Eintrag {Name = txtName.Text, Pfad = txtPfad.Text};
            _auswahl.Add(eintrag);
            _auswahl.Sort();

            // Appended at the end, so the box can show a different order than the sorted list
            // until it is rebuilt.
            lstAuswahl.Items.Add(eintrag);
        }

        private static string ConfigMitFileDialogSuchen()
        {
            using (var ofd = new OpenFileDialog {Filter = "Konfiguration|*garnolin.xml"})
            {
                ofd.ShowDialog();

                // The path is cut just before "config\garnolin.xml", so the installation folder
                // keeps its trailing backslash. A cancelled dialog or any other file yields an
                // empty string, which the directory check in BtnEintragNeuClick rejects.
                var index = ofd.FileName.IndexOf(Constants.ConfigDatei);
                if (index < 0)
                    return "";

                return ofd.FileName.Substring(0, index);
            }
        }

        private void TxtPfadEnter(object sender, EventArgs e)
        {
            // Runs whenever the box gains focus, including the Focus call after a rejected path,
            // which opens the dialog again.
            txtPfad.Text = ConfigMitFileDialogSuchen();
        }

        private void LstAuswahlDoubleClick(object sender, EventArgs e)
        {
            var eintrag = (Eintrag)lstAuswahl.SelectedItem;
            if (eintrag == null)
                return;

            DialogResult = DialogResult.OK;

            Pfad = eintrag.Pfad;
            Close();
        }

        private void BtnEbeneLoeschenClick(object sender, EventArgs e)
        {
            var eintrag = (Eintrag)lstAuswahl.SelectedItem;

            // With nothing selected the item is null, and Remove finds no match and leaves the
            // list unchanged.
            _auswahl.Remove(eintrag);
            AnzeigeAktualisieren();
        }

        private void VerzeichnisWaehlenFormClosing(object sender, FormClosingEventArgs e)
        {
            _auswahl.Save();
        }
    }
}
