/*
 * Loads and saves the folder tree of one structure as an XML file. Laden reads the file if it
 * exists, turning each element whose name contains "Ebene" and that has a usable Name into a node,
 * or else builds a fresh root with a single "keine Zuordnung" child. It then colors folders that
 * hold accounts and moves accounts the structure's filter does not return into the Aussortiert
 * path. Speichern keeps the previous file as .bak and writes the tree back, adding account XML
 * under leaf folders when the structure holds accounts.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;

namespace GarnoLin
{
    class TreeviewXml
    {
        private string Datei;
        private Struktur aktuelleStruktur;
        private KontenrahmenFilter kontenrahmenFilter;
        /// <summary>
        /// Shared settings object; its Kontenrahmen is the account chart that Laden and Speichern
        /// read and change.
        /// </summary>
        private Einstellungen einstellungen = Einstellungen.CreateOrGetInstance();

        public TreeviewXml(string datei, Struktur struktur)
        {
            Datei = datei;
            aktuelleStruktur = struktur;
            // The filter is looked up once by structure ID and reused for coloring and for sorting
            // out accounts.
            kontenrahmenFilter = einstellungen.getKontenrahmen(aktuelleStruktur.ID);
        }

        public EbeneTreeNode Laden()
        {
            EbeneTreeNode root;
            if (File.Exists(Datei))
            {
                root = StrukturLaden();
            }
            else
            {
                root = StrukturNeuErstellen();
            }
            kontenMarkierungSetzen(root);
            // First returns the filter's accounts in Aussortiert to the unassigned path, then sets
            // Aussortiert on every account the filter no longer returns.
            einstellungen.Kontenrahmen.AusgefilterteKontenMarkieren(aktuelleStruktur.ID, kontenrahmenFilter);
            root.Expand();
            return root;
        }

        private EbeneTreeNode StrukturLaden()
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, no external resources are fetched while the file is parsed.
            doc.XmlResolver = null;
            doc.Load(Datei);
            return XmlNode2TreeNode(doc.DocumentElement);
        }

        private void kontenMarkierungSetzen(EbeneTreeNode currentTreeNode)
        {
            if (currentTreeNode.Nodes.Count > 0)
            {
                foreach (TreeNode childNode in currentTreeNode.Nodes)
                {
                    kontenMarkierungSetzen((EbeneTreeNode)childNode);
                }
            }
            // A node is colored whether or not it has children, as soon as the filter counts at
            // least one account under its own path.
            if (kontenrahmenFilter.Count(currentTreeNode.Pfad) > 0)
            {
                currentTreeNode.ForeColor = Constants.ColorKontenebene;
            }
        }

        private EbeneTreeNode StrukturNeuErstellen()
        {
            EbeneTreeNode root = new EbeneTreeNode(aktuelleStruktur.Name);
            // IDs 1 and 2 go to the root and the unassigned node, so the structure's next free ID
            // becomes 3.
            root.StrukturId = 1;
            EbeneTreeNode noAssignment = new EbeneTreeNode("keine Zuordnung");
            noAssignment.StrukturId = 2;
            root.Nodes.Add(noAssignment);
            aktuelleStruktur.NaechsteStrukturId = 3;

            return root;
        }

        private EbeneTreeNode XmlNode2TreeNode(XmlNode currentXmlNode)
        {
            EbeneTreeNode currentTreeNode = new EbeneTreeNode(currentXmlNode);
            // An ID of 0 means none was read; the node takes the next free one and advances the
            // structure's counter, e.g. counter 7 gives 7 and leaves 8.
            if (currentTreeNode.StrukturId == 0)
            {
                currentTreeNode.StrukturId = aktuelleStruktur.NaechsteStrukturId++;
            }

            if (currentXmlNode.HasChildNodes)
            {
                foreach (XmlNode childXmlNode in currentXmlNode.ChildNodes)
                {
                    if (EintragIstEbeneMitText(childXmlNode))
                    {
                        currentTreeNode.Nodes.Add(XmlNode2TreeNode(childXmlNode));
                    }
                }
            }

            return currentTreeNode;
        }

        private bool EintragIstEbeneMitText(XmlNode child)
        {
            // Children that fail this test are not loaded, and neither is anything below them.
            return child.Name.Contains("Ebene") && child.Attributes["Name"] != null && !child.Attributes["Name"].Value.Equals("") && !child.Attributes["Name"].Value.Contains("leerstelle");
        }

        public void Speichern(EbeneTreeNode root)
        {
            if (File.Exists(Datei))
            {
                // The old backup is removed first so the move can take its name; only one earlier
                // version is kept.
                File.Delete(Datei + ".bak");
                File.Move(Datei, Datei + ".bak");
            }
            // The processing instruction links the saved file to the stylesheet treeview.xsl.
            XDocument doc = new XDocument(new XProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"treeview.xsl\""), treeNode2XmlNode(root));
            doc.Save(Datei);
        }

        private XElement treeNode2XmlNode(EbeneTreeNode currentTreeNode)
        {
            XElement currentXmlNode = currentTreeNode.getXml();

            if (currentTreeNode.Nodes.Count > 0)
            {
                foreach (TreeNode childNode in currentTreeNode.Nodes)
                {
                    currentXmlNode.Add(treeNode2XmlNode((EbeneTreeNode)childNode));
                }
            }
            else if (aktuelleStruktur.KontenInStruktur) {
                // Accounts are written only under leaf folders, and only when the structure holds
                // accounts.
                currentXmlNode.Add(einstellungen.Kontenrahmen.getKontenXml(aktuelleStruktur.ID, currentTreeNode.Pfad));
            }

            return currentXmlNode;
        }
    }
}
