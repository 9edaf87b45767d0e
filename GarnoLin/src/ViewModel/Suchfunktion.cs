using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GarnoLin.Base;
using GarnoLin.Model;

namespace GarnoLin.ViewModel
{
    /// <summary>
    /// The search tab of the main window: finds accounts, shown by folder in the result tree, or
    /// levels of the structure. Choosing a hit raises EbeneAufrufen with the level to select.
    /// </summary>
    internal class Suchfunktion
    {
        private readonly TreeView _ergebnis;
        private readonly CheckedListBox _linkeKontenliste;
        private List<IStrukturPfad> _pfade = new List<IStrukturPfad>();

        public event EventHandler EbeneAufrufen = (s, e) => { };

        public Suchfunktion(TreeView ergebnis, CheckedListBox linkeKontenliste)
        {
            _ergebnis = ergebnis;
            _linkeKontenliste = linkeKontenliste;
            _ergebnis.AfterSelect += ErgebnisAfterSelect;
        }

        public Strukturbaum Strukturbaum { get; set; }

        /// <summary>
        /// An empty or invalid pattern finds nothing.
        /// </summary>
        public void MetaSuche(bool konten, string suchtext)
        {
            Regex filter;
            try
            {
                filter = new Regex(suchtext.ToLower());
            }
            catch (ArgumentException)
            {
                return;
            }
            if (suchtext == "") return;

            if (!konten)
            {
                var knoten = Strukturbaum.StrukturSuche(suchtext);
                if (knoten != null) EbeneAufrufen(knoten, EventArgs.Empty);
                return;
            }

            var id = Strukturbaum.AktuelleStruktur.ID;
            var auswahl = Strukturbaum.KontenrahmenFilter.GetKonten().Where(kto => filter.IsMatch(kto.ToString().ToLower())).ToList();
            // One folder per path of the found accounts; the list index matches the folder's index
            // under the result root.
            _pfade = auswahl.Select(kto => kto.GetStrukturPfad(id)).Distinct().ToList();
            _ergebnis.Nodes.Clear();
            var wurzel = _ergebnis.Nodes.Add(string.Format("Suchergebnis ({0} Ordner, {1} Konten)", _pfade.Count, auswahl.Count));
            foreach (var pfad in _pfade)
            {
                var ordner = wurzel.Nodes.Add(pfad == StrukturPfad.Leerstelle ? StrukturPfad.NichtZugeordnet.Anzeige : pfad.Anzeige);
                ordner.ForeColor = Constants.ColorKontenebene;
                ordner.Nodes.AddRange(auswahl.Where(kto => kto.GetStrukturPfad(id) == pfad).Select(kto => new TreeNode(kto.ToString())).ToArray());
            }
            _ergebnis.ExpandAll();
        }

        /// <summary>
        /// Level 1 is a folder, level 2 an account: the folder's level is opened, and for an
        /// account its entry in the left list is selected.
        /// </summary>
        private void ErgebnisAfterSelect(object sender, TreeViewEventArgs e)
        {
            var auswahl = e.Node;
            if (auswahl == null || auswahl.Level == 0) return;
            var ordner = auswahl.Level == 1 ? auswahl : auswahl.Parent;
            // The folder of unassigned accounts opens the "keine Zuordnung" level.
            var pfad = _pfade[ordner.Index] == StrukturPfad.Leerstelle ? StrukturPfad.NichtZugeordnet : _pfade[ordner.Index];
            EbeneAufrufen(pfad.Oeffnen(Strukturbaum.Wurzelknoten), EventArgs.Empty);
            if (auswahl.Level != 2) return;
            _linkeKontenliste.SelectedItem = _linkeKontenliste.Items.Cast<object>().FirstOrDefault(kto => kto.ToString().Equals(auswahl.Text));
        }
    }
}
