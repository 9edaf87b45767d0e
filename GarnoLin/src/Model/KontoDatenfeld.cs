/*
 * Describes one XML-serialized data field of an account and maps its display mode to a WinForms
 * combo box style and item list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace GarnoLin.Model {
	[XmlRoot("KontoDatenfeld")]
	public class KontoDatenfeld {
		[XmlAttribute("id")]
		public string ID;
		private string _name;
		private string _beschreibung;
		private string _default;
		private int _darstellung;

		[XmlIgnore]
		public bool AktivJa { get => Aktiv != 0;
			set => Aktiv = value ? 1 : 0; }

		[XmlIgnore]
		public bool AktivNein => Aktiv == 0;

		public string Name { get => _name; set => _name = value; }
		public string Beschreibung { get => _beschreibung; set => _beschreibung = value; }
		public string Default { get => _default; set => _default = value; }
		public int Darstellung { get => _darstellung; set => _darstellung = value;
		}
		public bool OptionenVisible => Darstellung == 3;

		public int Aktiv = 1;

		[XmlArray("Optionen"), XmlArrayItem("Option")]
		public List<Option> Optionen = new List<Option>();

		public KontoDatenfeld()
		{
			Name = "";
			Beschreibung = "";
			Default = "";
			Darstellung = 1;
		}

		/// <summary>
		/// Unlike the parameterless constructor, this leaves Beschreibung and Default null and
		/// Darstellung 0, which ComboBoxStyle treats as Simple.
		/// </summary>
		public KontoDatenfeld(string name)
		{
			ID = name;
			Name = name;
		}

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

		public object[] ComboBoxItems
		{
			get
			{
				// Optionen is a public field that can be set to null, so it is recreated empty
				// before the copy.
				if (Optionen == null) Optionen = new List<Option>();
				return Optionen.ToArray();
			}
		}

		public override string ToString() { return Name; }
	}
}
