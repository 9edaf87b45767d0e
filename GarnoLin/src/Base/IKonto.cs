using System.Xml.Linq;

namespace GarnoLin.Base
{
	/// <summary>
	/// Representiert ein einzelnes Knotenelement
	/// </summary>
	public interface IKonto
	{
		/// <summary>
		/// Kontonummer
		/// </summary>
		string KontoNr { get; }

		/// <summary>
		/// STK Ebene
		/// </summary>
		string Stk { get; }

		/// <summary>
		/// Kontoart
		/// </summary>
		string KontoArt { get; }

		/// <summary>
		/// Gibt an, ob das Element in der Oberfläche ausgewählt ist
		/// </summary>
		bool Checked { get; set; }

		/// <summary>
		/// Gibt an, ob das Konto neu ist und keine Einsprung / HWG Nr. hat
		/// </summary>
		bool Neu { get; set; }

		/// <summary>
		/// Gibt an, ob das Konto eingesprungen ist, aber keine HWG Nr. zugewiesen ist
		/// </summary>
		bool Fehlerhaft { get; set; }

		/// <summary>
		/// Gibt den angeforderten Wert zurück
		/// </summary>
		/// <param name="index">0 = Kontonummer, 1 = HWG Kontonummer</param>
		string GetValue(int index);

		/// <summary>
		/// Uses the same index scheme as GetValue.
		/// </summary>
		void SetValue(int index, string wert);

		XElement GetKontoXml();

		/// <summary>
		/// The array selects which structures contribute columns to the CSV line.
		/// </summary>
		string GetKontoCsv(int[] strukturen);

		/// <summary>
		/// The index selects the structure whose path is read or set.
		/// </summary>
		IStrukturPfad GetStrukturPfad(int index);

		/// <summary>
		/// Returns whether the path was accepted.
		/// </summary>
		bool SetPfad(int index, IStrukturPfad pfad);
	}
}
