/*
 * Holds the older nested settings layout under an Einstellungen root, mapping file paths,
 * structure definitions, account data fields and search filters to XML elements and the manual
 * accounts flag to an attribute.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GarnoLin
{
  /// <summary>
  /// Only read to migrate older config files; GarnoLinConfig.VersionsUpdate copies these fields to
  /// the top level.
  /// </summary>
  [XmlRoot("Einstellungen")]
  public class EinstellungenXml
  {
    /// <summary>
    /// Stays false when the attribute is absent.
    /// </summary>
    private bool kontenManuellVerwalten = false;
    [XmlElement("Dateipfade")]
    public DateipfadeXml Dateipfade;
    [XmlArrayItem("Struktur")]
    [XmlArray("Strukturdefinitionen")]
    public List<Struktur> Strukturdefinitionen;
    [XmlArrayItem("Feld")]
    [XmlArray("KontoDatenfelder")]
    public List<KontoDatenfeld> KontoDatenfelder;
    [XmlArrayItem("Filter")]
    [XmlArray("Suchfilter")]
    public List<Suchfilter> Suchfilter;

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
  }
}
