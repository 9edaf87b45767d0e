using GarnoLin.Base;
using System;
using System.Xml.Serialization;

namespace GarnoLin.Model
{
    /// <summary>
    /// Enthält die Informationen einer Struktur
    /// </summary>
    [XmlRoot("Struktur")]
    public class Struktur : IStruktur
    {
        /// <summary>
        /// Shared counter across all instances, so IDs are unique only within one process run and
        /// start at 0.
        /// </summary>
        private static int _count;

        private string _kontoFormat = ModelConst.KontoDarstellung;
        /// <summary>
        /// Placeholder {10} requires at least eleven format arguments at the call site, otherwise
        /// string.Format throws.
        /// </summary>
        private string _herstellerkontoFormat = "{10}";
        private string _herstellerBezeichnungFormat = "{10}";

        /// <summary>
        /// Eindeutige Strukturnummer
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Interne Strukturbezeichnung
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Externe Strukturbezeichnung
        /// </summary>
        public string Beschreibung { get; set; }

        /// <summary>
        /// Regulärer Ausdruck zum bestimmen des zutreffenden Kontenbereichs
        /// </summary>
        public string Kontenfilter { get; set; }

        /// <summary>
        /// Dateiname der exportierten CSV Datei
        /// </summary>
        public string ExportStk { get; set; }

        /// <summary>
        /// Strukturen, die in den Export einbezogen werden sollen
        /// </summary>
        public int[] ExportStrukturenStk { get; set; }

        /// <summary>
        /// Dateiname der exportierten CSV Übersetzungsdatei
        /// </summary>
        public string ExportUebersetzung { get; set; }

        /// <summary>
        /// Dateiname der exportierten CSV Übersetzungsdatei
        /// </summary>
        public string ExportUebersetzungStk { get; set; }

        /// <summary>
        /// Dateiname der exportierten CSV Adjazenzdatei
        /// </summary>
        public string ExportAdjazenz { get; set; }

        /// <summary>
        /// Dateiname für die Hersteller-CSV
        /// </summary>
        public string ExportHerstellerKontenrahmen { get; set; }

        /// <summary>
        /// Konten werden als Blätter direkt in die Struktur eingefügt
        /// </summary>
        [XmlAttribute("KontenInStruktur")]
        public bool KontenInStruktur { get; set; }

        /// <summary>
        /// Struktur wird beim Start von GC Struct automatisch geladen
        /// </summary>
        [XmlAttribute("Aktiv")]
        public bool Aktiv { get; set; }

        /// <summary>
        /// Struktur wird beim Start von GC Struct als aktive Struktur geladen
        /// </summary>
        [XmlAttribute("Start")]
        public bool Start { get; set; }

        /// <summary>
        /// Strukturvorgabe
        /// </summary>
        public string StrukturEbenen { get; set; }

        /// <summary>
        /// Formatvorgabe für die Kontotexte
        /// </summary>
        public string KontoFormat
        {
            get { return _kontoFormat; }
            set { _kontoFormat = value; }
        }

        /// <summary>
        /// Formatvorgabe für die Herstellerkontotexte
        /// </summary>
        public string HerstellerkontoFormat
        {
            get { return _herstellerkontoFormat; }
            set { _herstellerkontoFormat = value; }
        }

        /// <summary>
        /// Formatvorgabe für die Herstellerkontobezeichnungen
        /// </summary>
        public string HerstellerBezeichnungFormat
        {
            get { return _herstellerBezeichnungFormat; }
            set { _herstellerBezeichnungFormat = value; }
        }

        /// <summary>
        /// Bestimmt, ob beim Export neue Hersteller angelegt werden.
        /// </summary>
        public bool NeueHerstellerkontenAnlegen { get; set; }

        /// <summary>
        /// XmlSerializer also calls this, so every deserialised structure consumes a counter value
        /// before its stored ID overwrites it.
        /// </summary>
        public Struktur()
        {
            // Post-increment: the first structure gets ID 0, the next 1, and so on.
            ID = _count++;
            Name = "Struktur_" + ID;
            Beschreibung = "";
            Kontenfilter = "";
            ExportStk = "";
            // By default a structure exports only itself; the array keeps the ID from construction
            // even if ID is later reassigned.
            ExportStrukturenStk = new []{ID};
            ExportUebersetzung = "";
            ExportUebersetzungStk = "";
            ExportAdjazenz = "";
            ExportHerstellerKontenrahmen = "";
            KontenInStruktur = false;
            // New structures are loaded at startup unless switched off.
            Aktiv = true;
            Start = false;
        }

        /// <summary>
        /// Runs the default constructor first, so this also takes a new ID and then replaces only
        /// the two names.
        /// </summary>
        public Struktur(string name, string beschreibung)
            : this()
        {
            Name = name;
            Beschreibung = beschreibung;
        }
    }
}
