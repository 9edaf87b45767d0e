using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;
using GarnoLin.Base;
using GarnoLin.ViewModel;

namespace GarnoLin.Model
{
    /// <summary>
    /// Tree node whose data lives in a string dictionary. Every attribute is written back to XML as
    /// an attribute of an "Ebene" element.
    /// </summary>
    public class EbeneTreeNode : TreeNode, IEbeneTreeNode
    {
        /// <summary>
        /// Maps a case index to the value stored in Case or CaseStk. Index 4 reuses "1" and index 5
        /// reuses "2", and their getters tell them apart by Marke.
        /// </summary>
        private static List<string> indexToCase = new List<string>() { "", "2", "1", "3", "1", "2", "5", "4", "B", "5" };


        private Dictionary<string, string> attribute = new Dictionary<string, string>();

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="text">Name des Knotens</param>
        public EbeneTreeNode(string text)
        {
            this.Text = text;
        }

        /// <summary>
        /// Konstruktor mit Erstellung der Attribute anhand eines XmlNode
        /// </summary>
        /// <param name="xmlNode">Xml-Knoten mit den Attributen</param>
        public EbeneTreeNode(XmlNode xmlNode) { setAttributDict(xmlNode.Attributes); }
        
        #region Eigenschaften

        /// <summary>
        /// Hides TreeNode.Text. setAttribut keeps base.Text in step, but a write through a TreeNode
        /// reference bypasses the dictionary.
        /// </summary>
        public string Text
        {
            get { return getAttribut("Name"); }
            set { setAttribut("Name", value); }
        }

        public string Filter
        {
            get { return getAttribut("Filter"); }
            set { setAttribut("Filter", value);}
        }

        public int StrukturId
        {
            // A missing attribute reads as 0. A non-numeric value makes int.Parse throw.
            get { return getAttribut("StrukturId").Equals("") ? 0 : int.Parse(getAttribut("StrukturId")); }
            set { setAttribut("StrukturId", value.ToString()); }
        }
        
        public string NameStk
        {
            get { return getAttribut("NameStk"); }
            set { setAttribut("NameStk", value); }
        }
        
        public string Betrieb
        {
            get { return getAttribut("Betrieb"); }
            set { setAttribut("Betrieb", value); }
        }
        
        public string Marke
        {
            get { return getAttribut("Marke"); }
            set { setAttribut("Marke", value); }
        }

        public string BetriebStk
        {
            get { return getAttribut("BetriebStk"); }
            set { setAttribut("BetriebStk", value); }
        }
        
        public string MarkeStk
        {
            get { return getAttribut("MarkeStk"); }
            set { setAttribut("MarkeStk", value); }
        }

        public string Case
        {
            get { return getAttribut("Case"); }
            set { setAttribut("Case", value); }
        }

        public string CaseStk
        {
            get { return getAttribut("CaseStk"); }
            set { setAttribut("CaseStk", value); }
        }

        public string Split
        {
            get { return getAttribut("Split"); }
            set { setAttribut("Split", value); }
        }

        public string SplitStk
        {
            get { return getAttribut("SplitStk"); }
            set { setAttribut("SplitStk", value); }
        }

        public int CaseIndex
        {
            get
            {
                // With a Marke set, the index is 6 if Betrieb is set, 4 if Case is "1", and 5
                // otherwise.
                if (Marke != "")
                {
                    if (Betrieb != "")
                        return 6;
                    else if (Case == "1")
                        return 4;
                    else
                        return 5;
                }
                else
                {
                    // When no Marke is set, only indices 0 to 3 and 7 to 9 are checked. The jump
                    // to i = 6 skips 4 to 6, so a bare "1" maps to 2 and not 4. An unknown value
                    // gives 0.
                    for (int i = 0; i < indexToCase.Count; i++)
                    {
                        if (Case == indexToCase[i])
                            return i;

                        if (i == 3)
                        {
                            i = 6; // Sonderfall 3->5->6
                        }
                    }
                    return 0; // normale Soli
                }
            }
            set
            {
                // The setter clears Marke outside 4 to 6 and Betrieb outside 6, so the getter
                // reads the same index back. A value outside 0 to 9 throws.
                Case = indexToCase[value];
                if (value < 4 || value > 6)
                    Marke = "";
                if (value != 6)
                    Betrieb = "";
            }
        }

        public int CaseStkIndex
        {
            get
            {
                if (MarkeStk != "")
                {
                    if (BetriebStk != "")
                        return 6;
                    else if (CaseStk == "1")
                        return 4;
                    else
                        return 5;
                }
                else
                {
                    // Same lookup as CaseIndex, applied to the Stk attributes.
                    for (int i = 0; i < indexToCase.Count; i++)
                    {
                        if (CaseStk == indexToCase[i])
                            return i;

                        if(i == 3){
                            i = 6; // Sonderfall 3->5->6
                        }
                    }
                    return 0; // normale Soli
                }
            }
            set
            {
                // Same clearing rule as the CaseIndex setter.
                CaseStk = indexToCase[value];
                if (value < 4 || value > 6)
                    MarkeStk = "";
                if (value != 6)
                    BetriebStk = "";
            }
        }

        public string Link
        {
            get { return getAttribut("Link"); }
            set { setAttribut("Link", value); }
        }

        public string LinkOption
        {
            get { return getAttribut("LinkOption"); }
            set { setAttribut("LinkOption", value); }
        }

        #endregion

        #region Hilfsmethoden
        public string getAttribut(string key)
        {
            // A missing key reads as an empty string, never null.
            return attribute.ContainsKey(key) ? attribute[key] : "";
        }
        public void setAttribut(string key, string value)
        {
            if (attribute.ContainsKey(key))
                attribute[key] = value;
            else
                attribute.Add(key, value);

            // Keeps the text shown by the TreeView in step with the "Name" attribute.
            if (key == "Name")
                base.Text = value;
        }

        public void setAttributDict(XmlAttributeCollection attrCollection)
        {
            foreach (XmlAttribute attr in attrCollection)
                setAttribut(attr.Name, attr.Value);
        }

        /// <summary>
        /// The node with its children; a leaf also holds the accounts of its path when a filter is
        /// given.
        /// </summary>
        public XElement GetXml(IKontenfilter kontenfilter)
        {
            XElement xmlNode = new XElement("Ebene");
            // Attribute order in the XML follows the dictionary's enumeration order.
            foreach (string attribute in this.attribute.Keys)
            {
                xmlNode.Add(new XAttribute(attribute, this.attribute[attribute]));
            }
            foreach (EbeneTreeNode child in Nodes)
            {
                xmlNode.Add(child.GetXml(kontenfilter));
            }
            if (Nodes.Count == 0 && kontenfilter != null)
            {
                xmlNode.Add(kontenfilter.GetKonten(Pfad).Select(kto => kto.GetKontoXml()).ToArray());
            }
            return xmlNode;
        }

        public IList<IEbeneTreeNode> Children { get { return Nodes.Cast<IEbeneTreeNode>().ToList(); } }

        IEbeneTreeNode IEbeneTreeNode.Parent { get { return (IEbeneTreeNode)Parent; } }

        public IEbeneTreeNode Find(string text) { return childNodeSuchen(this, text); }

        public bool HasChild(string text) { return childNodeVorhanden(this, text); }

        /// <summary>
        /// Builds a path of exactly ten fields from the top down, not counting the root. Unused
        /// depth adds trailing ";". For example, A under the root gives "A;;;;;;;;;". Names are
        /// trimmed.
        /// </summary>
        public IStrukturPfad Pfad
        {
            get
            {
                string pfad = "";
                TreeNode node = this;
                // Ten steps cap the depth, so deeper ancestors are dropped from the start of the
                // path.
                for (int i = 0; i < StrukturPfad.Ebenen; i++)
                {
                    if (node.Parent != null)
                    {
                        pfad = ";" + node.Text.Trim() + pfad;
                        node = node.Parent;
                    }
                    else
                        pfad = pfad + ";";
                }
                // With no levels at all, pfad is ten semicolons, and removing the first one leaves
                // nine.
                pfad = pfad.Substring(1); // führendes ; entfernen

                // A path equal to StrukturPfad.NichtZugeordnet is reported as StrukturPfad.Leerstelle.
                var strukturPfad = StrukturPfadBuilder.Build(pfad);
                return strukturPfad == StrukturPfad.NichtZugeordnet ? StrukturPfad.Leerstelle : strukturPfad;
            }
        }
        /// <summary>
        /// Same as Pfad, but uses NameStk where it is set and Text otherwise. Every ancestor must
        /// be an EbeneTreeNode or the cast throws.
        /// </summary>
        public IStrukturPfad PfadStk
        {
            get
            {
                string pfad = "";
                EbeneTreeNode tnCurrent = this;
                for (int i = 0; i < StrukturPfad.Ebenen; i++)
                {
                    if (tnCurrent.Parent != null)
                    {
                        string name = tnCurrent.NameStk.Trim().Equals("") ? tnCurrent.Text.Trim() : tnCurrent.NameStk.Trim();
                        pfad = ";" + name + pfad;
                        tnCurrent = (EbeneTreeNode)tnCurrent.Parent;
                    }
                    else
                        pfad = pfad + ";";
                }
                pfad = pfad.Substring(1); // führendes ; entfernen                
            
                var strukturPfad = StrukturPfadBuilder.Build(pfad);
                return strukturPfad == StrukturPfad.NichtZugeordnet ? StrukturPfad.Leerstelle : strukturPfad;
            }
        }

        #endregion

        /// <summary>
        /// Prüft, ob für einen Knoten eine Parallele Findung aufgerufen werden soll
        /// </summary>
        /// <param name="originalKnoten">Knoten für den geprüft werden soll</param>
        /// <returns>Sollte eine parallele Findung aufgerufen werden, wird der Knoten zurückgegeben bzw. null, sollte keine parallele Findung aufgerufen werden.</returns>
        public static EbeneTreeNode ParalleleEbeneAufrufen(IEbeneTreeNode originalKnoten)
        {
            // Goes upward to the nearest node with a Link. Without one there is no parallel
            // branch.
            EbeneTreeNode currentNode = verknuepfungSuchen((EbeneTreeNode)originalKnoten);
            if (currentNode == null)
                return null;

            // The link target must be a sibling named exactly as in Link. First() throws if there
            // is none.
            EbeneTreeNode linkNode = (EbeneTreeNode)(currentNode.Parent.Nodes.Cast<TreeNode>().Where(node => node.Text.Equals(currentNode.Link)).First());

            string[] pfad = originalKnoten.Pfad.ToString().Split(';');
            string filter = currentNode.LinkOption;

            while(true)
            {
                // Walks down one level at a time until the original path runs out with an empty
                // field or ends at the tenth level.
                if (linkNode.Level >= pfad.Length || pfad[linkNode.Level].Equals(""))
                    break;

                List<TreeNode> childList;

                // Each step keeps the child whose whole name is LinkOption followed by the rest of
                // the original level name after its first LinkOption.Length characters, taken
                // literally. A level name shorter than LinkOption throws.
                childList = linkNode.Nodes.Cast<TreeNode>().Where(node => Regex.IsMatch(node.Text, "^(?:" + filter + ")" + Regex.Escape(pfad[linkNode.Level].Substring(filter.Length)) + "$")).ToList();

                // A missing level ends the search with null and not a partial result.
                if (childList.Count == 0)
                    return null;
                else
                    linkNode = (EbeneTreeNode)childList.First();
            }

            return linkNode;
        }

        /// <summary>
        /// Prüft, ob der aktuelle Knoten einen Link auf einen anderen Knoten besitzt bzw. rekursiv ob ein Parent Knoten dies besitzt
        /// </summary>
        /// <param name="currentNode">Aktueller Knoten, der geprüft werden soll</param>
        /// <returns>Knoten, der mit dem übergebenen Knoten verknüpft ist, kann auch der übergebene Knoten sein</returns>
        private static EbeneTreeNode verknuepfungSuchen(EbeneTreeNode currentNode)
        {
            // The root itself is never returned as a link source.
            if (currentNode.Parent == null)
            {
                return null;
            }
            else if (currentNode.Link.Equals(""))
            {
                return verknuepfungSuchen((EbeneTreeNode)currentNode.Parent);
            }
            else
            {
                return currentNode;
            }
        }

        /// <summary>
        /// Sucht nach einem Pfad, beginnend mit dem übergebenden Knoten oder dem Wurzelknoten rekursiv den übergebenen Pfad.
        /// </summary>
        /// <param name="currentNode">Knoten, der gecheckt werden soll</param>
        /// <param name="pfad">Pfad, auf den geprüft werden soll</param>
        /// <returns>Knoten, von dem aus der Pfad gebildet werden kann.</returns>
        public static EbeneTreeNode PfadOeffnen(EbeneTreeNode currentNode, List<string> pfad)
        {
            // Consumes pfad while matching, until an empty field or the end of the list. The
            // caller's list is changed.
            if (pfad.Count > 0 && pfad[0] != "")
            {
                foreach (TreeNode node in currentNode.Nodes)
                {
                    // Only the first child with an exact name match is followed. Without a match,
                    // the deepest matched node is returned.
                    if (node.Text.Equals(pfad[0]))
                    {
                        pfad.RemoveAt(0);
                        currentNode = EbeneTreeNode.PfadOeffnen((EbeneTreeNode)node, pfad);
                        break;
                    }
                }
            }

            return currentNode;
        }

        /// <summary>
        /// Verschiebt einen Ebene zu einem anderen Platz
        /// </summary>
        /// <param name="quellKnoten">Knoten, der verschoben werden soll</param>
        /// <param name="zielKnoten">Knoten, hinter den der Knoten verschoen werden soll</param>
        /// <returns>Knoten, der verschoben wird</returns>
        public static EbeneTreeNode EbeneVorEbeneVerschieben(EbeneTreeNode quellKnoten, EbeneTreeNode zielKnoten)
        {
            // Removed first so the source is not counted among the target's siblings and the index
            // is read after removal.
            quellKnoten.Remove();

            int insertIndex = zielKnoten.Index;

            // If a sibling with the same name already exists, that node is returned and the source
            // stays detached, not merged.
            if (childNodeVorhanden(zielKnoten.Parent, quellKnoten.Text))
            {
                quellKnoten = childNodeSuchen(zielKnoten.Parent, quellKnoten.Text);
            }
            else
            {
                // Inserts at the target's position, so the source ends up before the target.
                zielKnoten.Parent.Nodes.Insert(insertIndex, quellKnoten);
            }

            return quellKnoten;
        }

        /// <summary>
        /// Verschiebt Ebene zu einer anderen Ebene
        /// </summary>
        /// <param name="quellKnoten">Knoten, der verschoben werden soll</param>
        /// <param name="zielKnoten">Knoten, hinter den der Knoten verschoen werden soll</param>
        /// <returns>Knoten, der verschoben wird</returns>
        public static EbeneTreeNode EbeneInEbeneVerschieben(EbeneTreeNode quellKnoten, EbeneTreeNode zielKnoten)
        {
            quellKnoten.Remove();

            // The same-name rule as above: the existing child wins and the source stays removed.
            if (childNodeVorhanden(zielKnoten, quellKnoten.Text))
            {
                quellKnoten = childNodeSuchen(zielKnoten, quellKnoten.Text);
            }
            else
            {
                zielKnoten.Nodes.Add(quellKnoten);
            }

            zielKnoten.Expand();
            return quellKnoten;
        }

        /// <summary>
        /// Prüft ob ein Knoten bereits einen bestimmten Child Knoten besitzt
        /// </summary>
        /// <param name="treeNode">Knoten, auf den die Childs geprüft werden sollen</param>
        /// <param name="knotenName">Name des Knotens, der als Child vorhanden sein könnte</param>
        /// <returns>True oder False</returns>
        private static bool childNodeVorhanden(TreeNode treeNode, string knotenName)
        {
            // "Not found" is signalled by returning the parent itself, so this compares against
            // it.
            return (!childNodeSuchen(treeNode, knotenName).Equals(treeNode));
        }

        /// <summary>
        /// Suche nach einem bestimmten Childknoten
        /// </summary>
        /// <param name="treeNode">Knoten, auf den die Childs geprüft werden sollen</param>
        /// <param name="knotenName">Name des Knotens, der gefunden werden soll</param>
        /// <returns>Knoten, falls gefunden bzw. den übergebenen Knoten, falls nicht gefunden</returns>
        private static EbeneTreeNode childNodeSuchen(TreeNode treeNode, string knotenName)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                if (node.Text.Equals(knotenName))
                {
                    // Throws if a child is not an EbeneTreeNode.
                    return (EbeneTreeNode)node;
                }
            }
            
            return (EbeneTreeNode)treeNode;
        }

        /// <summary>
        /// Rekursive Suche nach einem Knoten
        /// </summary>
        /// <param name="suchkriterium">Der Name des Knoten als regex; bei normalem Text, ist das gleiche wie "KnotenSuchen"</param>
        /// <returns>Gefundener Knoten</returns>
        public IEbeneTreeNode KnotenSuchen(string suchkriterium)
        {
            // Depth-first in pre-order: a node is checked before its children and siblings. The
            // first match wins.
            foreach (EbeneTreeNode node in this.Nodes)
            {
                // suchkriterium is a regex, so plain text containing special characters matches
                // differently than expected.
                if (Regex.IsMatch(node.Text, suchkriterium))
                {
                    return node;
                }

                IEbeneTreeNode gefunden = node.KnotenSuchen(suchkriterium);
                if (gefunden != null)
                    return gefunden;
            }

            return null;
        }

        /// <summary>
        /// Depth-first search for the next level whose name matches the filter, after the level at
        /// pfad. Until the path's levels up to ebene are used up, only the child named by the next
        /// level is entered; after that, weitersuchen is set and every later node is a candidate.
        /// Children are checked before their parent, and the level at pfad itself is never a hit.
        /// </summary>
        public static IEbeneTreeNode StrukturSucheRekursiv(IEbeneTreeNode currentNode, IStrukturPfad pfad, IEbeneTreeNode treffer, Regex filter, int ebene, ref bool weitersuchen)
        {
            string naechsteEbene = currentNode.Level <= ebene ? pfad.GetEbene(currentNode.Level) : "";
            if (!weitersuchen && naechsteEbene == "")
                weitersuchen = true;
            foreach (var child in currentNode.Children)
            {
                if (!weitersuchen && child.Text != naechsteEbene)
                    continue;
                treffer = StrukturSucheRekursiv(child, pfad, null, filter, ebene, ref weitersuchen);
                if (treffer != null)
                    return treffer;
            }
            if (filter.IsMatch(currentNode.Text) && currentNode.Pfad != pfad)
                return currentNode;
            return treffer;
        }
    }
}
