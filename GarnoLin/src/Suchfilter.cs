/*
 * Pairs a display label with a regular expression pattern, both stored as XML attributes of a
 * Suchfilter element. The pattern is kept as plain text.
 */
using System.Xml.Serialization;

namespace GarnoLin
{
    /// <summary>
    /// Stellt ein Suchfilter zur Verwendung in MIMEREX 2 bereit
    /// </summary>
    [XmlRoot("Suchfilter")]
    public class Suchfilter
    {
        [XmlAttribute("Bezeichnung")]
        public string Bezeichnung { get; set; }
        [XmlAttribute("Regex")]
        public string Regex { get; set; }

        /// <summary>
        /// Both values start empty instead of null.
        /// </summary>
        public Suchfilter()
        {
            Bezeichnung = "";
            Regex = "";
        }

        public Suchfilter(string bezeichnung, string regex)
        {
            Bezeichnung = bezeichnung;
            Regex = regex;
        }

        /// <summary>
        /// Returns only the label, so a list bound to these objects shows Bezeichnung and not the
        /// pattern.
        /// </summary>
        public override string ToString()
        {
            return Bezeichnung;
        }
    }
}
