/*
 * Loads and saves the program settings as XML under a GarnoLin root. Load deserializes the config
 * file when it exists and then lifts any nested Einstellungen block into the top-level fields, or
 * builds defaults when the file is missing. Save serializes the current object back over the same
 * file. Filename and CurrentType supply the path and the serialized type for both directions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace GarnoLin
{
  [XmlRoot("GarnoLin")]
  public class GarnoLinConfig
  {
    private bool kontenManuellVerwalten = false;
    /// <summary>
    /// Written as an attribute in the XML Schema instance namespace, so XML tools can locate the
    /// schema for the file.
    /// </summary>
    [XmlAttribute(AttributeName = "noNamespaceSchemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
    public string NoNamespaceSchemaLocation = "http://dev.example/GarnoLin.xsd";
    public KundeXml Kunde = new KundeXml();
    public DateipfadeXml Dateipfade;
    [XmlArrayItem("Struktur")]
    [XmlArray("Strukturdefinitionen")]
    public List<Struktur> Strukturdefinitionen;
    [XmlArray("Suchfilter")]
    [XmlArrayItem("Filter")]
    public List<Suchfilter> Suchfilter;
    [XmlArrayItem("Feld")]
    [XmlArray("KontoDatenfelder")]
    public List<KontoDatenfeld> KontoDatenfelder;
    public EinstellungenXml Einstellungen;

    [XmlAttribute("KontenManuellVerwalten")]
    public bool KontenManuellVerwalten
    {
      get
      {
        return this.kontenManuellVerwalten;
      }
      set
      {
        this.kontenManuellVerwalten = value;
      }
    }

    public static GarnoLinConfig Load()
    {
      GarnoLinConfig gcsConfig;
      // A missing file is not an error: the defaults from NewInstance are returned and nothing is
      // written until Save is called.
      if (File.Exists(GarnoLinConfig.Filename()))
      {
        using (StreamReader streamReader = File.OpenText(GarnoLinConfig.Filename()))
        {
          gcsConfig = (GarnoLinConfig) new XmlSerializer(GarnoLinConfig.CurrentType()).Deserialize(streamReader);
          streamReader.Close();
        }
        GarnoLinConfig.VersionsUpdate(gcsConfig);
      }
      else
        gcsConfig = GarnoLinConfig.NewInstance();
      return gcsConfig;
    }

    /// <summary>
    /// Runs only after loading from a file. When the old nested block is present, its values
    /// overwrite the top-level ones and the block is set to null, so XmlSerializer leaves it out
    /// and the next Save writes only the flat layout.
    /// </summary>
    private static void VersionsUpdate(GarnoLinConfig gcsConfig)
    {
      if (gcsConfig.Einstellungen == null)
        return;
      gcsConfig.Dateipfade = gcsConfig.Einstellungen.Dateipfade;
      gcsConfig.KontoDatenfelder = gcsConfig.Einstellungen.KontoDatenfelder;
      gcsConfig.Strukturdefinitionen = gcsConfig.Einstellungen.Strukturdefinitionen;
      gcsConfig.Suchfilter = gcsConfig.Einstellungen.Suchfilter;
      gcsConfig.KontenManuellVerwalten = gcsConfig.Einstellungen.KontenManuellVerwalten;
      gcsConfig.Einstellungen = null;
    }

    protected static GarnoLinConfig NewInstance()
    {
      // Defaults are five named structure definitions, one data field per entry of
      // Constants.KontoDatenfelder and a single filter with an empty pattern; Dateipfade stays
      // null.
      return new GarnoLinConfig()
      {
        Strukturdefinitionen = new List<Struktur>() { new Struktur("Struktur_FB", ""), new Struktur("Struktur_TEK", "Tägliche Erfolgskontrolle"), new Struktur("Struktur_GuV", "Gewinn- und Verlustrechnung"), new Struktur("Struktur_Bilanz", "Bilanzkonten"), new Struktur("Struktur_BPI", "Herstellerreporting") },
        KontoDatenfelder = Constants.KontoDatenfelder.Select(feld => new KontoDatenfeld(feld)).ToList(),
        Suchfilter = new List<Suchfilter>() { new Suchfilter("Alle Konten", "") }
      };
    }

    protected static string Filename()
    {
      return Constants.ConfigDateiAlt;
    }

    protected static System.Type CurrentType()
    {
      return typeof (GarnoLinConfig);
    }

    public void Save()
    {
      XmlSerializer xmlSerializer = new XmlSerializer(GarnoLinConfig.CurrentType());
      using (StreamWriter streamWriter = File.CreateText(GarnoLinConfig.Filename()))
      {
        xmlSerializer.Serialize(streamWriter, this);
        streamWriter.Close();
      }
    }
  }
}
