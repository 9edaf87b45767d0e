/*
 * Stores a name and value pair as XML attributes of an Option element.
 */
using System.Xml.Serialization;

namespace GarnoLin
{
    [XmlRoot("Option")]
    public class Option
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }
        [XmlAttribute("Wert")]
        public string Wert { get; set; }

        public Option() { }

        /// <summary>
        /// With only a name given, the value defaults to that same name.
        /// </summary>
        public Option(string name)
        {
            Name = name;
            Wert = name;
        }

        public Option(string name,string wert) : this (name)
        {
            Wert = wert;
        }

        /// <summary>
        /// With name A and value B, the result is A (B).
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0} ({1})", Name, Wert);
        }
    }
}
