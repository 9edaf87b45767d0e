/*
 * Declares a node in a tree of levels. Each node carries filter, text, company, brand, case, split
 * and link fields, most with a plain and an Stk variant. It also exposes its parent, children,
 * depth and two structure paths. A node can build its XML from an account filter, and can search
 * for nodes or check for children by text.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace GarnoLin.Base
{
    /// <summary>
    /// Interface zu GarnoLin.Model.EbeneTreeNode 
    /// </summary>
    public interface IEbeneTreeNode
    {
        string Filter { get; set; }

        string Text { get; set; }

        string NameStk { get; set; }

        int CaseIndex { get; set; }

        string Betrieb { get; set; }

        string Marke { get; set; }

        string BetriebStk { get; set; }

        string MarkeStk { get; set; }

        string Case { get; set; }

        string CaseStk { get; set; }

        string Split { get; set; }

        string SplitStk { get; set; }

        int CaseStkIndex { get; set; }

        string Link { get; set; }

        string LinkOption { get; set; }

        IStrukturPfad Pfad { get; }

        IStrukturPfad PfadStk { get; }

        IList<IEbeneTreeNode> Children { get; }

        IEbeneTreeNode Parent { get; }

        int Level { get; }


        XElement GetXml(IKontenfilter kontenfilter);

        IEbeneTreeNode KnotenSuchen(string suchkriterium);

        IEbeneTreeNode Find(string text);

        bool HasChild(string text);
    }

}
