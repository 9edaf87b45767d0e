using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GarnoLin.Base;
using GarnoLin.Model;

namespace GarnoLin.ViewModel.IO
{
    /// <summary>
    /// Klasse zur Lesen und Schreiben von CSV Dateien für "Struktur"
    /// </summary>
    internal class StrukturCsv : DatenIO
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="datei">Dateinamen ohne Endung</param>
        /// <param name="struktur">Zugehörige Struktur</param>
        public StrukturCsv(string datei, IStruktur struktur) : base(datei, struktur)
        {
        }

        /// <summary>
        /// Erwartete normale Kopfzeile der Datei
        /// </summary>
        /// <returns>Kopfzeile als Text</returns>
        protected override string Kopfzeile()
        {
            var result = "";
            // Structure n owns levels n*10+1 to (n+1)*10. For example, ID 2 gives Ebene21 through
            // Ebene30.
            for (int ebene = AktuelleStruktur.ID * StrukturPfad.Ebenen + 1;
                ebene <= (AktuelleStruktur.ID + 1) * StrukturPfad.Ebenen;
                ebene++)
            {
                result += ";Ebene" + ebene;
            }
            // Removes the leading semicolon added before the first level.
            return result.Substring(1);
        }

        /// <summary>
        /// Ermöglich individuelle Kopfzeilenerkennung
        /// </summary>
        /// <returns>Regex-String für erwartete Kopfzeile</returns>
        protected override string KopfzeileRegex()
        {
            // At least one "EbeneN;" with 1 to 3 digits, so any structure's header is recognised,
            // not only the current one.
            return "^(Ebene[0-9]{1,3};)+";
        }

        /// <summary>
        /// Bereite Ausgabedatei oder Datenstruktur vor
        /// </summary>
        public override string[] ZeilenExportieren()
        {
            return _export.ToArray();
        }

        /// <summary>
        /// Importiert aktuelle Regel aus Datei
        /// </summary>
        /// <param name="zeile">Aktuelle Zeile aus Datei</param>
        protected override void AktuelleZeileVerarbeiten(string zeile)
        {
            // One cell per level. An empty cell ends the path.
            var pfad = zeile.Split(Constants.Semikolon).ToList();
            // Walks down through existing nodes and removes the matched names from pfad. Only the
            // unmatched remainder is left for creation.
            var lastExisting = PfadOeffnen(Root, ref pfad);
            // If both nodes are the same, nothing was created and nothing needs expanding.
            var lastNew = PfadAnlegen(lastExisting, pfad);
            if (lastNew == lastExisting)
                return;
            // Expands from the deepest new node up to the root so imported nodes are visible.
            while (lastNew != Root)
            {
                ((EbeneTreeNode) lastNew).Expand();
                lastNew = lastNew.Parent;
            }
        }

        /// <summary>
        /// Only the first child with an exactly equal text is followed.
        /// </summary>
        private static IEbeneTreeNode PfadOeffnen(IEbeneTreeNode currentNode, ref List<string> pfad)
        {
            if (pfad.Count > 0 && pfad[0] != "")
            {
                foreach (var node in currentNode.Children)
                {
                    if (!node.Text.Equals(pfad[0]))
                        continue;
                    pfad.RemoveAt(0);
                    currentNode = PfadOeffnen(node, ref pfad);
                    break;
                }
            }
            return currentNode;
        }

        private static IEbeneTreeNode PfadAnlegen(IEbeneTreeNode currentNode, IList<string> pfad)
        {
            // Stops at the first empty cell or the end of the row. Any cells after it are ignored.
            if (pfad.Count == 0 || pfad[0] == "")
                return currentNode;
            // Yellow marks nodes created by the import.
            var neuerKnoten = new EbeneTreeNode(pfad[0]) {BackColor = Color.Yellow};
            ((EbeneTreeNode) currentNode).Nodes.Add(neuerKnoten);
            pfad.RemoveAt(0);
            currentNode = PfadAnlegen(neuerKnoten, pfad);
            return currentNode;
        }

        /// <summary>
        /// Verarbeitet jedes erkannte Blatt
        /// </summary>
        /// <param name="currentNode">Aktuelles Blatt</param>
        protected override void BlattVerarbeiten(IEbeneTreeNode currentNode)
        {
            // One export line per leaf, holding its full path.
            _export.Add(currentNode.Pfad.ToString());
        }

        /// <summary>
        /// Wird bei jedem Knoten aufgerufen
        /// </summary>
        /// <param name="currentNode">Aktueller Knoten</param>
        protected override void JedenKnotenVerarbeiten(IEbeneTreeNode currentNode)
        {
        }

        private readonly List<string> _export = new List<string>();
    }
}
