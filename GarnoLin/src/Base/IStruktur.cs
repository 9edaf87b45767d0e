namespace GarnoLin.Base
{
	/// <summary>
	/// Interface zu GarnoLin.Model.Struktur 
	/// </summary>
	public interface IStruktur
	{
        /// <summary>
        /// Eindeutige Strukturnummer
        /// </summary>
        int ID { get; }

        /// <summary>
        /// Interne Strukturbezeichnung
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Externe Strukturbezeichnung
        /// </summary>
        string Beschreibung { get; set; }

        /// <summary>
        /// Regulärer Ausdruck zum bestimmen des zutreffenden Kontenbereichs
        /// </summary>
        string Kontenfilter { get; set; }

        /// <summary>
        /// Konten werden als Blätter direkt in die Struktur eingefügt
        /// </summary>
        bool KontenInStruktur { get; set; }

        /// <summary>
        /// Struktur wird beim Start von GC Struct automatisch geladen
        /// </summary>
        bool Aktiv { get; set; }

        /// <summary>
        /// Struktur wird beim Start von GC Struct als aktive Struktur geladen
        /// </summary>
        bool Start { get; set; }

        /// <summary>
        /// Strukturvorgabe
        /// </summary>
        string StrukturEbenen { get; set; }

        /// <summary>
        /// Formatvorgabe für die Kontotexte
        /// </summary>
        string KontoFormat { get; set; }

        /// <summary>
        /// Formatvorgabe für die Herstellerkontotexte
        /// </summary>
        string HerstellerkontoFormat { get; set; }

        /// <summary>
        /// Formatvorgabe für die Herstellerkontobezeichnungen
        /// </summary>
        string HerstellerBezeichnungFormat { get; set; }

        /// <summary>
        /// Bestimmt, ob beim Export neue Hersteller angelegt werden.
        /// </summary>
        bool NeueHerstellerkontenAnlegen { get; set; }

	}
}
