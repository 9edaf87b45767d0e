using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GarnoLin
{
  /// <summary>
  /// Base for every CSV format: loading reads lines and hands each one to the subclass, saving
  /// walks the tree from root depth-first.
  /// </summary>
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
    /// The type string must match one of these names exactly; any other value throws
    /// ArgumentException.
    /// </summary>
    public static DatenIO CreateInstance(string typ, string datei, Struktur struktur, EbeneTreeNode rootNode)
    {
      switch (typ)
      {
        case "AdjazenzCsv":
          return (DatenIO) new AdjazenzCsv(datei, struktur, rootNode);
        case "KontenrahmenStk":
          return (DatenIO) new KontenrahmenStk(datei, struktur, rootNode);
        case "StrukturCsv":
          return (DatenIO) new StrukturCsv(datei, struktur, rootNode);
        case "UebersetzungCsv":
          return (DatenIO) new UebersetzungCsv(datei, struktur, rootNode);
        case "UebersetzungStkCsv":
          return (DatenIO) new UebersetzungStkCsv(datei, struktur, rootNode);
        case "HerstellerKontenrahmenCsv":
          return (DatenIO) new HerstellerKontenrahmenCsv(datei, struktur, rootNode);
        default:
          throw new ArgumentException("Typ " + typ + " existiert nicht.");
      }
    }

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
      List<string> stringList = this.strukturRekursivDurchlaufen(this.root);
      this.csvSchreiben(((IEnumerable<string>) stringList).ToArray<string>());
    }

    protected List<string> csvLaden()
    {
      List<string> stringList = new List<string>();
      if (File.Exists(this.Datei))
      {
        // A missing file yields an empty list, so loading then changes nothing.
        string[] strArray1 = File.ReadAllLines(this.Datei, Constants.CsvEncoding);
        int index1 = 0;
        while (index1 < strArray1.Length)
        {
          string str1 = strArray1[index1];
          // Each line is padded to the column count of Constants.Leerstelle so subclasses can
          // index fixed columns; fields beyond that count are left out.
          string[] strArray2 = Constants.Leerstelle.Split(';');
          int index2 = 0;
          foreach (string str2 in str1.Split(';').Take(strArray2.Length))
            strArray2[index2++] = str2;
          stringList.Add(string.Join(";", strArray2));
          ++index1;
        }
        // Only the first line is checked against the header pattern, and it is dropped only if it
        // matches.
        if (stringList.Count > 0 && Regex.IsMatch(stringList[0], this.KopfzeileRegex()))
          stringList.RemoveAt(0);
      }
      return stringList;
    }

    public void zeilenVerarbeiten(List<string> struktur)
    {
      foreach (string zeile in struktur)
        this.aktuelleZeileVerarbeiten(zeile);
    }

    protected List<string> strukturRekursivDurchlaufen(EbeneTreeNode currentNode)
    {
      List<string> stringList = new List<string>();
      // jedenKnotenVerarbeiten runs for every node before its children; aktuellenKnotenVerarbeiten
      // runs only for leaves.
      stringList.AddRange((IEnumerable<string>) this.jedenKnotenVerarbeiten(currentNode));
      if (currentNode.Nodes.Count > 0)
      {
        foreach (EbeneTreeNode currentNode1 in currentNode.Nodes)
          stringList.AddRange((IEnumerable<string>) this.strukturRekursivDurchlaufen(currentNode1));
      }
      else
        stringList.AddRange((IEnumerable<string>) this.aktuellenKnotenVerarbeiten(currentNode));
      return stringList;
    }

    protected void csvSchreiben(string[] inhalt)
    {
      // FileMode.Create truncates an existing file.
      StreamWriter streamWriter = new StreamWriter((Stream) new FileStream(this.Datei, FileMode.Create), Constants.CsvEncoding);
      // An empty header means no header line is written.
      if (this.Kopfzeile() != "")
        streamWriter.WriteLine(this.Kopfzeile());
      // The lines are joined and written as one block, so the file ends with a single trailing
      // newline.
      streamWriter.WriteLine(string.Join(streamWriter.NewLine, inhalt));
      streamWriter.Close();
    }
  }
}
