/*
 * Base for the CSV-style readers and writers of one structure's tree: CreateInstance picks the
 * subclass by type name, and Laden and Speichern drive fixed steps whose header, header pattern
 * and per-row and per-node work come from the subclasses. Laden reads the file, pads every row to
 * a fixed column count, drops a matching header row and passes each remaining row to
 * aktuelleZeileVerarbeiten. Speichern walks the tree depth first, collecting lines for each node
 * and extra lines for leaves, then overwrites the file with the optional header followed by those
 * lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GarnoLin
{
  public abstract class DatenIO
  {
    protected string Datei;
    protected Struktur aktuelleStruktur;
    protected EbeneTreeNode root;

    protected abstract string Kopfzeile();

    protected abstract string KopfzeileRegex();

    protected abstract void aktuelleZeileVerarbeiten(string zeile);

    protected abstract List<string> jedenKnotenVerarbeiten(EbeneTreeNode currentNode);

    protected abstract List<string> aktuellenKnotenVerarbeiten(EbeneTreeNode currentNode);

    /// <summary>
    /// The accepted names are exactly the subclass names; any other string throws
    /// ArgumentException.
    /// </summary>
    public static DatenIO CreateInstance(string typ, string datei, Struktur struktur, EbeneTreeNode rootNode)
    {
      switch (typ)
      {
        case "AdjazenzCsv":
          return new AdjazenzCsv(datei, struktur, rootNode);
        case "KontenrahmenStk":
          return new KontenrahmenStk(datei, struktur, rootNode);
        case "StrukturCsv":
          return new StrukturCsv(datei, struktur, rootNode);
        case "UebersetzungCsv":
          return new UebersetzungCsv(datei, struktur, rootNode);
        case "UebersetzungStkCsv":
          return new UebersetzungStkCsv(datei, struktur, rootNode);
        case "HerstellerKontenrahmenCsv":
          return new HerstellerKontenrahmenCsv(datei, struktur, rootNode);
        default:
          throw new ArgumentException("Typ " + typ + " existiert nicht.");
      }
    }

    /// <summary>
    /// The field initializer runs before any constructor body, so subclasses can use the shared
    /// settings instance from their constructors on.
    /// </summary>
    protected Einstellungen einstellungen = Einstellungen.CreateOrGetInstance();

    protected DatenIO(string datei, Struktur struktur, EbeneTreeNode rootNode)
    {
      this.Datei = datei;
      this.aktuelleStruktur = struktur;
      this.root = rootNode;
    }

    public void Laden()
    {
      List<string> struktur = this.csvLaden();
      this.zeilenVerarbeiten(struktur);
    }

    public void Speichern()
    {
      List<string> zeilen = this.strukturRekursivDurchlaufen(this.root);
      this.csvSchreiben(zeilen.ToArray());
    }

    /// <summary>
    /// A missing file gives an empty list, so Laden then does nothing. Only the first row is
    /// checked against KopfzeileRegex and removed if it matches.
    /// </summary>
    protected List<string> csvLaden()
    {
      List<string> zeilen = new List<string>();
      if (File.Exists(this.Datei))
      {
        foreach (string zeile in File.ReadAllLines(this.Datei, Constants.CsvEncoding))
        {
          // Each line is padded to the column count of Constants.Leerstelle so subclasses can
          // index fixed columns; fields beyond that count are left out.
          string[] felder = Constants.Leerstelle.Split(';');
          int index = 0;
          foreach (string feld in zeile.Split(';').Take(felder.Length))
            felder[index++] = feld;
          zeilen.Add(string.Join(";", felder));
        }
        if (zeilen.Count > 0 && Regex.IsMatch(zeilen[0], this.KopfzeileRegex()))
          zeilen.RemoveAt(0);
      }
      return zeilen;
    }

    public void zeilenVerarbeiten(List<string> struktur)
    {
      foreach (string zeile in struktur)
        this.aktuelleZeileVerarbeiten(zeile);
    }

    /// <summary>
    /// Preorder: a node's own lines come first, then each child's subtree in order, and
    /// aktuellenKnotenVerarbeiten runs only on nodes without children. Example: root with leaf A
    /// and child B holding leaf C gives root, A, A-leaf, B, C, C-leaf.
    /// </summary>
    protected List<string> strukturRekursivDurchlaufen(EbeneTreeNode currentNode)
    {
      List<string> zeilen = new List<string>();
      zeilen.AddRange(this.jedenKnotenVerarbeiten(currentNode));
      if (currentNode.Nodes.Count > 0)
      {
        foreach (EbeneTreeNode childNode in currentNode.Nodes)
          zeilen.AddRange(this.strukturRekursivDurchlaufen(childNode));
      }
      else
        zeilen.AddRange(this.aktuellenKnotenVerarbeiten(currentNode));
      return zeilen;
    }

    protected void csvSchreiben(string[] inhalt)
    {
      // FileMode.Create truncates an existing file. The lines are joined with NewLine and written
      // with one more WriteLine, so the file ends in a line break, and an empty inhalt still
      // writes one empty line.
      StreamWriter streamWriter = new StreamWriter(new FileStream(this.Datei, FileMode.Create), Constants.CsvEncoding);
      if (this.Kopfzeile() != "")
        streamWriter.WriteLine(this.Kopfzeile());
      streamWriter.WriteLine(string.Join(streamWriter.NewLine, inhalt));
      streamWriter.Close();
    }
  }
}
