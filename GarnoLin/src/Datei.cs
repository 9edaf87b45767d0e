/*
 * Holds a file name and a timestamp, both plain strings, as the two XML attributes of a Datei
 * element.
 */
using System.Xml.Serialization;

namespace GarnoLin
{
    [XmlRoot("Datei")]
    public class Datei
    {
        [XmlAttribute("Dateiname")]
        public string Dateiname { get; set; }
        [XmlAttribute("Timestamp")]
        public string Timestamp { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor; both values start empty instead of
        /// null.
        /// </summary>
        public Datei()
        {
            Dateiname = "";
            Timestamp = "";
        }

        public Datei(string dateiname, string timestamp)
        {
            Dateiname = dateiname;
            Timestamp = timestamp;
        }
    }
}
