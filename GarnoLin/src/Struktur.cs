/*
 * Serializable definition of one account structure: name, description, account filter pattern,
 * export settings, the next node id to hand out and whether accounts belong in the structure. Its
 * tree is built lazily: Wurzelknoten creates a Strukturbaum for the structure's id on the first
 * call and returns its root, and Speichern saves that tree only if it was created.
 */
using System.Xml.Serialization;

namespace GarnoLin
{
  [XmlRoot("Struktur")]
  public class Struktur
  {
    /// <summary>
    /// Every instance gets the next number from a static counter, deserialized ones included;
    /// loading the settings then sets ID to the list position, which also sets the CSV column block.
    /// </summary>
    private static int Count = 0;
    private int id = 0;
    private string name;
    private string beschreibung;
    private string kontenfilter;
    private string exportStk;
    private string exportUebersetzung;
    private string exportUebersetzungStk;
    private string exportAdjazenz;
    private string exportHerstellerKontenrahmen;
    private int naechsteStrukturId;
    private bool kontenInStruktur;
    /// <summary>
    /// Internal, so XmlSerializer leaves it out; it stays null until Wurzelknoten first runs.
    /// </summary>
    internal Strukturbaum strukturbaum = null;

    public int ID
    {
      get
      {
        return this.id;
      }
      set
      {
        this.id = value;
      }
    }

    public string Name
    {
      get
      {
        return this.name;
      }
      set
      {
        this.name = value;
      }
    }

    public string Beschreibung
    {
      get
      {
        return this.beschreibung;
      }
      set
      {
        this.beschreibung = value;
      }
    }

    public string Kontenfilter
    {
      get
      {
        return this.kontenfilter;
      }
      set
      {
        this.kontenfilter = value;
      }
    }

    public string ExportStk
    {
      get
      {
        return this.exportStk;
      }
      set
      {
        this.exportStk = value;
      }
    }

    public string ExportUebersetzung
    {
      get
      {
        return this.exportUebersetzung;
      }
      set
      {
        this.exportUebersetzung = value;
      }
    }

    public string ExportUebersetzungStk
    {
      get
      {
        return this.exportUebersetzungStk;
      }
      set
      {
        this.exportUebersetzungStk = value;
      }
    }

    public string ExportAdjazenz
    {
      get
      {
        return this.exportAdjazenz;
      }
      set
      {
        this.exportAdjazenz = value;
      }
    }

    public string ExportHerstellerKontenrahmen
    {
      get
      {
        return this.exportHerstellerKontenrahmen;
      }
      set
      {
        this.exportHerstellerKontenrahmen = value;
      }
    }

    /// <summary>
    /// Starts at 1. StrukturCsv takes its current value for each node it creates while loading and
    /// then increments it.
    /// </summary>
    public int NaechsteStrukturId
    {
      get
      {
        return this.naechsteStrukturId;
      }
      set
      {
        this.naechsteStrukturId = value;
      }
    }

    /// <summary>
    /// Mapped as an attribute, while the other public properties become child elements by
    /// XmlSerializer default.
    /// </summary>
    [XmlAttribute("KontenInStruktur")]
    public bool KontenInStruktur
    {
      get
      {
        return this.kontenInStruktur;
      }
      set
      {
        this.kontenInStruktur = value;
      }
    }

    /// <summary>
    /// Parameterless so XmlSerializer can create instances, and the counter advances for those too.
    /// Example: the first instance in a run gets id 0 and name Struktur_0, and the next gets id 1.
    /// </summary>
    public Struktur()
    {
      this.id = Struktur.Count++;
      this.Name = "Struktur_" + this.ID;
      this.Beschreibung = "";
      this.Kontenfilter = "";
      this.ExportStk = "";
      this.ExportUebersetzung = "";
      this.ExportUebersetzungStk = "";
      this.ExportAdjazenz = "";
      this.ExportHerstellerKontenrahmen = "";
      this.NaechsteStrukturId = 1;
      this.KontenInStruktur = false;
    }

    /// <summary>
    /// The generated name is replaced, but the counter has already advanced.
    /// </summary>
    public Struktur(string name, string beschreibung)
      : this()
    {
      this.Name = name;
      this.Beschreibung = beschreibung;
    }

    /// <summary>
    /// The id is read only when the tree is first created, so a later change to ID does not reach
    /// an existing tree.
    /// </summary>
    internal EbeneTreeNode Wurzelknoten()
    {
      if (this.strukturbaum == null)
        this.strukturbaum = new Strukturbaum(this.id);
      return this.strukturbaum.WurzelknotenAbrufen();
    }

    /// <summary>
    /// Returns false without saving when the tree was never built, and true after saving it.
    /// </summary>
    internal bool Speichern()
    {
      if (this.strukturbaum == null)
        return false;
      this.strukturbaum.Speichern();
      return true;
    }
  }
}
