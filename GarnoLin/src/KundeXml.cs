/*
 * Holds a company name, serialized as a Firma element under a Kunde root.
 */
using System.Xml.Serialization;

namespace GarnoLin
{
    [XmlRoot("Kunde")]
    public class KundeXml
    {
        public string Firma { get; set; }

        public KundeXml()
        {
        }
    }
}
