/*
 * Manages the account structure tree for one structure id. It loads the tree from the XML file
 * that the settings name for that id, can fill it again from a CSV file or from the chart of
 * accounts, and saves it back. Saving writes the tree XML first and then every export file
 * configured for the structure, each through a DatenIO handler chosen by type name.
 * KontenUmhaengen writes the tree out in another form: it nests elements named Ebene0, Ebene1 and
 * so on, expands leaf paths into their accounts, and pads chains down to the per-structure column
 * count.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using Ionic.Zip;

namespace GarnoLin
{
    public class Strukturbaum
    {
        private string Datei;
        private EbeneTreeNode root;
        /// <summary>
        /// This comes from the settings in the constructor, and KontenUmhaengenRecursive uses it to
        /// look up the accounts for a leaf's path.
        /// </summary>
        private KontenrahmenFilter kontenrahmenFilter;
        private Struktur aktuelleStruktur = null;

        private Einstellungen einstellungen = Einstellungen.CreateOrGetInstance();

        /// <summary>
        /// The structure, its XML file and its account filter are all fetched before the tree is
        /// loaded. The loader needs the structure, and later calls reuse all three.
        /// </summary>
        public Strukturbaum(int id)
        {
            aktuelleStruktur = einstellungen.getStrukturById(id);
            this.Datei = einstellungen.getXmlDatei(id);

            kontenrahmenFilter = einstellungen.getKontenrahmen(id);

            TreeviewXml xml = new TreeviewXml(this.Datei, aktuelleStruktur);
            root = xml.Laden();
        }


        public EbeneTreeNode WurzelknotenAbrufen()
        {
            return root;
        }

        public void NeuEinlesenStrukturCsv(string datei)
        {
            DatenIO csv = DatenIO.CreateInstance("StrukturCsv", datei, aktuelleStruktur, root);
            csv.Laden();
        }

        public void NeuEinlesenKontenrahmen()
        {
            // List.Remove takes out only the first entry equal to Constants.Aussortiert, so that
            // path is not added to the tree as a regular branch.
            List<string> pfade = einstellungen.Kontenrahmen.AlleKontenpfade(aktuelleStruktur.ID);
            pfade.Remove(Constants.Aussortiert);
            
            // Given an empty file name, the CSV handler reads nothing here. It only passes the
            // collected path lines into the existing root.
            DatenIO csv = DatenIO.CreateInstance("StrukturCsv", String.Empty, aktuelleStruktur, root);
            csv.zeilenVerarbeiten(pfade);
        }

        public void NeuEinlesenAdjazenzCsv(string datei)
        {
        }


        /// <summary>
        /// The structure XML is written before the exports, and each export pairs a handler type
        /// (Key) with a target file (Value).
        /// </summary>
        public void Speichern()
        {
            strukturXmlSpeichern();

            foreach (var export in einstellungen.exportDateien(aktuelleStruktur.ID))
            {
                dateiSpeichern(export.Key, export.Value);
            }
        }

        private void dateiSpeichern(string typ, string datei)
        {
            DatenIO csv = DatenIO.CreateInstance(typ, datei, aktuelleStruktur, root);
            csv.Speichern();
        }

        private void strukturXmlSpeichern()
        {
            TreeviewXml xml = new TreeviewXml(this.Datei, aktuelleStruktur);
            xml.Speichern(root);
        }


        /// <summary>
        /// The generated element tree overwrites the structure's own XML file rather than an export
        /// file.
        /// </summary>
        public void KontenUmhaengen()
        {
            XElement xe = KontenUmhaengenRecursive(root, 0, -1);
            xe.Save(this.Datei);
        }

        /// <summary>
        /// Each call returns one element named "Ebene" + level with the Name attribute set to text.
        /// A node with children recurses into each child one level deeper. A leaf with a real path
        /// (entry -1) becomes one Ebene(level+1) element per account, each followed by a padding
        /// chain from level+2. Padding calls the same node again one level down until
        /// Constants.AnzahlSpaltenProStruktur is reached. Text is set there only where the node's
        /// own tree depth equals the level, so deeper padding elements have empty names.
        /// </summary>
        private XElement KontenUmhaengenRecursive(EbeneTreeNode currentTreeNode, int level, int entry)
        {
            object[] subnodes;
            string text = "";

            if (currentTreeNode.Nodes.Count > 0)
            {
                subnodes = new object[currentTreeNode.Nodes.Count];

                for (int i = 0; i < currentTreeNode.Nodes.Count; i++)
                {
                    subnodes[i] = KontenUmhaengenRecursive((EbeneTreeNode)currentTreeNode.Nodes[i], level + 1, entry);
                }
                text = currentTreeNode.Text;
            }
            else if (entry == -1 && currentTreeNode.Pfad != Constants.Leerstelle)
            {
                //Attribute hinzufuegen
                var konten = kontenrahmenFilter.getKonten(currentTreeNode.Pfad);

                subnodes = new object[konten.Count];

                if (konten.Count > 0)
                {
                    text = currentTreeNode.Text;

                    for (int i = 0; i < konten.Count; i++)
                    {
                        // An account number equal to the leaf's own text would repeat the name, so
                        // it gets an empty Name instead.
                        var nr = konten[i].ToString();
                        if (nr == text)
                            nr = "";
                        // Passing index i as entry sends the nested call into the padding branch,
                        // so an account's chain is never expanded into accounts again.
                        subnodes[i] = new XElement("Ebene" + (level + 1), new XAttribute("Name", nr),
                                            new object[] { KontenUmhaengenRecursive(currentTreeNode, level + 2, i) }
                                                );
                    }
                }
                else if (level < Constants.AnzahlSpaltenProStruktur)
                {
                    if (currentTreeNode.Level == level)
                        text = currentTreeNode.Text;
                    subnodes = new object[] { KontenUmhaengenRecursive(currentTreeNode, level + 1, entry) };
                }
            }
            else if (level < Constants.AnzahlSpaltenProStruktur)
            {
                if (currentTreeNode.Level == level)
                    text = currentTreeNode.Text;

                subnodes = new object[] { KontenUmhaengenRecursive(currentTreeNode, level + 1, entry) };
            }
            else
            {
                subnodes = new object[] { };
            }

            return new XElement("Ebene" + level, new XAttribute("Name", text), subnodes);
        }
        
        /// <summary>
        /// Walks from the node up to the root and collects every non-empty Filter, nearest node
        /// first.
        /// </summary>
        public List<string> ZulaessigeKonten(EbeneTreeNode node)
        {
            List<string> liste = new List<string>();

            while (node != null)
            {
                if(!node.Filter.Equals(""))
                   liste.Add(node.Filter);
                node = (EbeneTreeNode)node.Parent;
            }

            return liste;
        }

        public EbeneTreeNode KnotenSuchen(string suchkriterium)
        {
            return root.KnotenSuchen(suchkriterium);
        }
    }
}
