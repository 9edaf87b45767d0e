/*
 * Defines one configurable account data field that is serialized to XML and shown in a Windows
 * Forms combo box. The field carries its options and its display mode. The Aktiv integer is the
 * value that gets stored, and the boolean properties only read or write it. The Darstellung code
 * picks the combo box style. The two lookup methods translate between an option's stored Wert and
 * its display text, and both fall back to the input when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Xml;
using Ionic.Zip;

namespace GarnoLin
{
    [XmlRoot("KontoDatenfeld")]
    public class KontoDatenfeld
    {
        [XmlAttribute("id")]
        public string id;
        /// <summary>
        /// Not serialized itself; setting true stores 1 and false stores 0 in Aktiv. Reading treats
        /// any non-zero Aktiv as active.
        /// </summary>
        [XmlIgnore]
        public bool AktivJa
        {
            get { return Aktiv != 0; }
            set { Aktiv = value ? 1 : 0; }
        }
        [XmlIgnore]
        public bool AktivNein
        {
            get { return Aktiv == 0; }
        }
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string beschreibung;
        public string Beschreibung
        {
            get { return beschreibung; }
            set { beschreibung = value; }
        }
        private string _default;
        public string Default
        {
            get { return _default; }
            set { _default = value; }
        }
        private int darstellung;
        public int Darstellung
        {
            get { return darstellung; }
            set { darstellung = value; }
        }
        /// <summary>
        /// True only for Darstellung 3, the code that ComboBoxStyle turns into a fixed
        /// DropDownList.
        /// </summary>
        public bool OptionenVisible
        {
            get { return Darstellung == 3; }
        }
        /// <summary>
        /// Serialized as an integer and defaults to 1, so a new field is active unless the XML says
        /// otherwise.
        /// </summary>
        public int Aktiv = 1;
        [XmlArray("Optionen"), XmlArrayItem("Option")]
        public List<Option> Optionen = new List<Option>();

        /// <summary>
        /// The XmlSerializer uses this parameterless constructor, so fields absent from the XML
        /// keep these empty strings and display mode 1.
        /// </summary>
        public KontoDatenfeld()
        {
            Name = "";
            Beschreibung = "";
            Default = "";
            Darstellung = 1;
        }

        /// <summary>
        /// Unlike the parameterless constructor, this one leaves Beschreibung and Default null and
        /// Darstellung at 0. ComboBoxStyle then falls into its default case and returns Simple.
        /// </summary>
        public KontoDatenfeld(string name)
        {
            id = name;
            Name = name;
        }

        /// <summary>
        /// Maps the display code 1, 2 or 3 to Simple, DropDown or DropDownList. Any other value
        /// falls back to Simple.
        /// </summary>
        public ComboBoxStyle ComboBoxStyle
        {
            get
            {
                switch (Darstellung)
                {
                    case 1:
                        return ComboBoxStyle.Simple;
                    case 2:
                        return ComboBoxStyle.DropDown;
                    case 3:
                        return ComboBoxStyle.DropDownList;
                    default:
                        return ComboBoxStyle.Simple;
                }
            }
        }

        /// <summary>
        /// A null Optionen list is replaced by an empty one first, so the combo box gets an empty
        /// array.
        /// </summary>
        public object[] ComboBoxItems
        {
            get
            {
                if (Optionen == null)
                {
                    Optionen = new List<Option>();
                }
                return Optionen.ToArray();
            }
        }

        /// <summary>
        /// Returns the display text (Option.ToString) of the first option whose Wert equals wert.
        /// For example, an option with Wert "1" shown as "Ja" turns "1" into "Ja", while an unknown
        /// "9" comes back as "9".
        /// </summary>
        public string getOptionName(string wert)
        {
            if (Optionen.Count > 0)
            {
                IEnumerable<string> names = Optionen.Where(option => option.Wert == wert).Select(option => option.ToString());

                if (names.Count() > 0)
                {
                    return names.First();
                }
            }
            return wert;
        }

        /// <summary>
        /// This is the reverse of getOptionName: it takes the Wert of the first option whose
        /// display text equals name, or returns name unchanged if none matches.
        /// </summary>
        public string getOptionWert(string name)
        {
            if (Optionen.Count > 0)
            {
                IEnumerable<string> wert = Optionen.Where(option => option.ToString() == name).Select(option => option.Wert);

                if (wert.Count() > 0)
                {
                    return wert.First();
                }
            }
            return name;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
