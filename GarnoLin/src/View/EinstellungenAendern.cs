/*
 * Shows a settings window where the user picks a part of the given config from a list and edits
 * that part's properties in a property grid. The grid works on the objects themselves, so edits
 * land in the passed config at once, and saving it is left to the caller.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GarnoLin.Model;

namespace GarnoLin.View
{
    /// <summary>
    /// The settings window: the parts of the live config on the left, the values of the chosen
    /// part on the right, changed in place.
    /// </summary>
    public class EinstellungenAendern : Form
    {
        private ListBox lstBereiche;
        private PropertyGrid pgdEinstellungen;

        public EinstellungenAendern(GarnoLinConfig config)
        {
            InitializeComponent();
            // Each item pairs the shown label (DisplayMember is Key) with the object to edit;
            // "Allgemein" is the whole config.
            lstBereiche.Items.Add(new KeyValuePair<string, object>("Allgemein", config));
            lstBereiche.Items.Add(new KeyValuePair<string, object>("Kunde", config.Kunde));
            lstBereiche.Items.Add(new KeyValuePair<string, object>("Dateipfade", config.Dateipfade));
            foreach (var struktur in config.Strukturdefinitionen)
                lstBereiche.Items.Add(new KeyValuePair<string, object>("Struktur " + struktur.Name, struktur));
            foreach (var feld in config.KontoDatenfelder)
                lstBereiche.Items.Add(new KeyValuePair<string, object>("Datenfeld " + feld.Name, feld));
            foreach (var filter in config.Suchfilter)
                lstBereiche.Items.Add(new KeyValuePair<string, object>("Suchfilter " + filter.Bezeichnung, filter));
            // Selecting the first item fires the handler wired in InitializeComponent, so the grid
            // is filled on open.
            lstBereiche.SelectedIndex = 0;
        }

        private void LstBereicheSelectedIndexChanged(object sender, System.EventArgs e)
        {
            pgdEinstellungen.SelectedObject = ((KeyValuePair<string, object>)lstBereiche.SelectedItem).Value;
        }

        private void InitializeComponent()
        {
            lstBereiche = new ListBox();
            pgdEinstellungen = new PropertyGrid();
            SuspendLayout();
            lstBereiche.Dock = DockStyle.Left;
            lstBereiche.DisplayMember = "Key";
            lstBereiche.Name = "lstBereiche";
            lstBereiche.Width = 220;
            lstBereiche.SelectedIndexChanged += LstBereicheSelectedIndexChanged;
            pgdEinstellungen.Dock = DockStyle.Fill;
            pgdEinstellungen.Name = "pgdEinstellungen";
            ClientSize = new System.Drawing.Size(700, 480);
            Controls.Add(pgdEinstellungen);
            Controls.Add(lstBereiche);
            Name = "EinstellungenAendern";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Einstellungen ändern";
            ResumeLayout(false);
        }
    }
}
