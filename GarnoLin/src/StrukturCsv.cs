/*
 * Reads and writes one structure's tree as CSV rows of level names, one row per leaf path. Loading
 * follows each row as far as matching child nodes exist, adds the rest as new yellow nodes with
 * fresh ids and expands the chain up to the root. Saving writes each leaf's Pfad and nothing for
 * inner nodes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GarnoLin
{
  internal class StrukturCsv : DatenIO
  {
    public StrukturCsv(string datei, Struktur struktur, EbeneTreeNode rootNode)
      : base(datei, struktur, rootNode)
    {
    }

    /// <summary>
    /// Column names are numbered by the structure's ID block. Example: with
    /// AnzahlSpaltenProStruktur of 3 and ID 1, the loop runs from 4 to 6, giving
    /// Ebene4;Ebene5;Ebene6 once Substring(1) drops the leading separator.
    /// </summary>
    protected override string Kopfzeile()
    {
      string kopfzeile = "";
      for (int index = this.aktuelleStruktur.ID * Constants.AnzahlSpaltenProStruktur + 1; index <= (this.aktuelleStruktur.ID + 1) * Constants.AnzahlSpaltenProStruktur; ++index)
        kopfzeile = kopfzeile + ";Ebene" + index;
      return kopfzeile.Substring(1);
    }

    /// <summary>
    /// Matches a row that starts with one or more Ebene-number fields, each followed by a
    /// semicolon.
    /// </summary>
    protected override string KopfzeileRegex()
    {
      return "^(Ebene[0-9]{1,3};)+";
    }

    protected override void aktuelleZeileVerarbeiten(string zeile)
    {
      List<string> pfad = zeile.Split(';').ToList();
      EbeneTreeNode startNode = this.pfadOeffnen(this.root, ref pfad);
      EbeneTreeNode targetNode = this.pfadAnlegen(startNode, pfad);
      // Nothing new was created, so the tree's expansion is left unchanged.
      if (targetNode == startNode)
        return;
      while (targetNode != this.root)
      {
        targetNode.Expand();
        targetNode = (EbeneTreeNode) targetNode.Parent;
      }
    }

    private EbeneTreeNode pfadOeffnen(EbeneTreeNode currentNode, ref List<string> pfad)
    {
      // An empty field or the end of the row marks the end of the path, so descending stops there.
      if (pfad.Count > 0 && pfad[0] != "")
      {
        foreach (EbeneTreeNode node in currentNode.Nodes)
        {
          if (node.Text.Equals(pfad[0]))
          {
            pfad.RemoveAt(0);
            currentNode = this.pfadOeffnen(node, ref pfad);
            break;
          }
        }
      }
      return currentNode;
    }

    private EbeneTreeNode pfadAnlegen(EbeneTreeNode currentNode, List<string> pfad)
    {
      if (pfad.Count > 0 && pfad[0] != "")
      {
        EbeneTreeNode node = new EbeneTreeNode(pfad[0]);
        node.StrukturId = this.aktuelleStruktur.NaechsteStrukturId++;
        node.BackColor = Color.Yellow;
        currentNode.Nodes.Add(node);
        pfad.RemoveAt(0);
        currentNode = this.pfadAnlegen(node, pfad);
      }
      return currentNode;
    }

    protected override List<string> aktuellenKnotenVerarbeiten(EbeneTreeNode currentNode)
    {
      return new List<string>() { currentNode.Pfad };
    }

    protected override List<string> jedenKnotenVerarbeiten(EbeneTreeNode currentNode)
    {
      return new List<string>();
    }
  }
}
