/*
 * Loads and saves one structure's tree as XML. Laden reads the file, or builds a root with a
 * "keine Zuordnung" child when there is none. It then colours the nodes whose path has accounts in
 * the structure's filter, marks the filtered accounts in the shared Kontenrahmen and expands the
 * root. Speichern keeps one .bak copy of the previous file and writes a new document with a
 * stylesheet processing instruction. The filter is fetched once in the constructor and used by
 * both loading and saving.
 */
using System;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using GarnoLin.Base;
using GarnoLin.Model;
using System.Windows.Forms;


namespace GarnoLin.ViewModel.IO
{
    internal class TreeviewXml
    {
        private readonly string _datei;
        private readonly IStruktur _aktuelleStruktur;
        private readonly IKontenfilter _kontenrahmenFilter;

        private readonly Einstellungen _einstellungen = Einstellungen.CreateOrGetInstance();

        public TreeviewXml(string datei, IStruktur struktur)
        {
            this._datei = datei;
            this._aktuelleStruktur = struktur;
            this._kontenrahmenFilter = this._einstellungen.GetKontenrahmen(this._aktuelleStruktur.ID);
        }

        /** Konto-Ebenen einer Struktur laden
         *  1. Ladevorgang
         *  2. Kontenebenen markieren
         *  3. Ausgeschlossene Konten markieren
         */
        public IEbeneTreeNode Laden()
        {
            IEbeneTreeNode struktur = File.Exists(this._datei) ? StrukturLaden() : StrukturNeuErstellen();
            KontenMarkierungSetzen(struktur);
            // These marks go to the global Kontenrahmen for this structure's ID, not to the tree
            // nodes.
            this._einstellungen.Kontenrahmen.AusgefilterteKontenMarkieren(this._aktuelleStruktur.ID, this._kontenrahmenFilter);

            ((EbeneTreeNode) struktur).Expand();
            return struktur;
        }

        private IEbeneTreeNode StrukturLaden()
        {
            var xmlDocument = new XmlDocument();
            // With no resolver, external DTDs and entities are not fetched while loading.
            xmlDocument.XmlResolver = null;
            // Read through a stream: a file name given as text is taken as a URI, in which a
            // backslash is a folder separator.
            using (var stream = File.OpenRead(this._datei))
            {
                xmlDocument.Load(stream);
            }

            return XmlNode2TreeNode(xmlDocument.DocumentElement);
        }

        private void KontenMarkierungSetzen(IEbeneTreeNode currentTreeNode)
        {
            // Children are handled before their parent.
            if (currentTreeNode.Children.Count > 0)
            {
                /** setzt die Textfarbe für alle Kind-Knoten rekursiv */
                foreach (var node in currentTreeNode.Children)
                {
                    KontenMarkierungSetzen(node);
                }
            }

            // Any node, inner or leaf, is coloured if its path has at least one account in the
            // filter.
            if (this._kontenrahmenFilter.Count(currentTreeNode.Pfad) > 0)
            {
                ((EbeneTreeNode) currentTreeNode).ForeColor = Constants.ColorKontenebene;
            }
        }

        private IEbeneTreeNode StrukturNeuErstellen()
        {
            var wurzel = new EbeneTreeNode(this._aktuelleStruktur.Name);
            var keineZuordnung = new EbeneTreeNode("keine Zuordnung");
            wurzel.Nodes.Add(keineZuordnung);

            return wurzel;
        }

        /// <summary>
        /// Only child elements that pass EintragIstEbeneMitText become tree nodes; a rejected
        /// element drops its whole subtree.
        /// </summary>
        private static EbeneTreeNode XmlNode2TreeNode(XmlNode currentXmlNode)
        {
            var parentTreeNode = new EbeneTreeNode(currentXmlNode);

            if (currentXmlNode.HasChildNodes)
            {
                foreach (XmlNode childXmlNode in currentXmlNode.ChildNodes)
                {
                    if (EintragIstEbeneMitText(childXmlNode)) {
                        parentTreeNode.Nodes.Add(XmlNode2TreeNode(childXmlNode));
                    }
                }
            }

            return parentTreeNode;
        }

        private static bool EintragIstEbeneMitText(XmlNode child)
        {
            // Text and comment nodes have no Attributes and fail here. The "leerstelle" check is
            // case-sensitive.
            return  (child.Name.Contains("Ebene") &&
                    child.Attributes       != null &&
                    child.Attributes["Name"]   != null &&
                    !child.Attributes["Name"].Value.Equals("") &&
                    !child.Attributes["Name"].Value.Contains("leerstelle")); //zur Abwärtskompatibilität
        }

        /******************************************************************************************\
         *                                   Speichern der Struktur                               *
        \******************************************************************************************/
        public void Speichern(IEbeneTreeNode root)
        {
            if (File.Exists(this._datei))
            {
                // File.Delete does not fail when no backup exists. The old backup is removed first
                // because File.Move fails on an existing target.
                File.Delete(string.Format("{0}.bak", this._datei));
                File.Move(this._datei, string.Format("{0}.bak", this._datei));
            }

            var xmlDokument = new XDocument
            (
                new XProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"treeview.xsl\""),
                root.GetXml(this._aktuelleStruktur.KontenInStruktur ? this._kontenrahmenFilter : null)
            );

            xmlDokument.Save(this._datei);
        }
    }
}
