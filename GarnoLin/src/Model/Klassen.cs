/*
 * Maps the program configuration to XML through the serializer attributes. GarnoLinConfig is the
 * root and holds structure definitions, search filters, customer data, file paths, account data
 * fields and a nested settings block. The smaller classes map those sections. DateipfadeXml
 * supplies default folder names and derives an export folder and a list of every path from them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace GarnoLin.Model
{
	[XmlRoot("GarnoLin")]
	public class GarnoLinConfig
	{
		/// <summary>
		/// Serialized as an attribute in the XML Schema instance namespace, so the written root
		/// names its schema location.
		/// </summary>
		[XmlAttribute(AttributeName = "noNamespaceSchemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
		public string NoNamespaceSchemaLocation = "http://dev.example/GarnoLin.xsd";

		[XmlArray("Strukturdefinitionen"), XmlArrayItem("Struktur")]
		public List<Struktur> Strukturdefinitionen;

		[XmlAttribute("KontenManuellVerwalten")]
		public bool KontenManuellVerwalten { get; set; }

		[XmlArrayItem("Filter"), XmlArray("Suchfilter")]
		public List<Suchfilter> Suchfilter;


		public KundeXml Kunde = new KundeXml();

		public DateipfadeXml Dateipfade = new DateipfadeXml();

		[XmlArrayItem("Feld"), XmlArray("KontoDatenfelder")]
		public List<KontoDatenfeld> KontoDatenfelder;

		public EinstellungenXml Einstellungen;

		public GarnoLinConfig()
		{
			KontenManuellVerwalten = false;
		}
	}


	/// <summary>
	/// Mirrors the top-level sections of GarnoLinConfig under an Einstellungen element; nothing in
	/// it is initialised, so absent lists stay null.
	/// </summary>
	[XmlRoot("Einstellungen")]
	public class EinstellungenXml
	{
		[XmlElement("Dateipfade")]
		public DateipfadeXml Dateipfade;

		[XmlArrayItem("Struktur"), XmlArray("Strukturdefinitionen")]
		public List<Struktur> Strukturdefinitionen;

		[XmlAttribute("KontenManuellVerwalten")]
		public bool KontenManuellVerwalten { get; set; }

		[XmlArrayItem("Feld"), XmlArray("KontoDatenfelder")]
		public List<KontoDatenfeld> KontoDatenfelder;

		[XmlArrayItem("Filter"), XmlArray("Suchfilter")]
		public List<Suchfilter> Suchfilter;

		public EinstellungenXml()
		{
			KontenManuellVerwalten = false;
		}
	}


	[XmlRoot("Dateipfade")]
	public class DateipfadeXml
	{
		public string KontenrahmenPfad { get; set; }

		public string KontenrahmenCsv { get; set; }

		public string StrukturPfad { get; set; }

		public string XmlPfad { get; set; }

		public string ExportPfad { get; set; }

		public string XmlExportPfad
		{
			// Built from XmlPfad followed by KontenrahmenCsv plus a backslash. With the defaults
			// this gives Xml\Kontenrahmen.csv\, so the CSV file name becomes a folder name.
			get { return string.Format("{0}{1}\\", XmlPfad, KontenrahmenCsv); }
		}

		public string XmlDateiname
		{
			// Returns a format template rather than a finished name. string.Format with 3 turns it
			// into treeview3.xml.
			get { return "treeview{0}.xml"; }
		}

		/// <summary>
		/// Builds a new array on every read, holding the two constant paths and each folder,
		/// including the derived XmlExportPfad. KontenrahmenCsv is not listed on its own.
		/// </summary>
		public string[] AllePfade { get { return new string[] { Constants.ConfigPfad, Constants.LogPfad, KontenrahmenPfad, StrukturPfad, XmlPfad, XmlExportPfad, ExportPfad }; } }

		public DateipfadeXml()
		{
			KontenrahmenPfad = "Kontenrahmen\\";
			KontenrahmenCsv = "Kontenrahmen.csv";
			StrukturPfad = "Strukturen\\";
			XmlPfad = "Xml\\";
			ExportPfad = "Export\\";
		}
	}


	[XmlRoot("Suchfilter")]
	public class Suchfilter
	{
		[XmlAttribute("Bezeichnung")]
		public string Bezeichnung { get; set; }

		[XmlAttribute("Regex")]
		public string Regex { get; set; }

		/// <summary>
		/// XmlSerializer needs a parameterless constructor. Both values start empty rather than
		/// null.
		/// </summary>
		public Suchfilter()
		{
			Bezeichnung = "";
			Regex = "";
		}

		public Suchfilter(string bezeichnung, string regex)
		{
			this.Bezeichnung = bezeichnung;
			this.Regex = regex;
		}

		/// <summary>
		/// Text conversion yields the label, not the regex.
		/// </summary>
		public override string ToString()
		{
			return Bezeichnung;
		}
	}

	/// <summary>
	/// Kundenspezifische Einstellungen
	/// </summary>
	[XmlRoot("Kunde")]
	public class KundeXml
	{
		public string Firma { get; set; }
	}

}
