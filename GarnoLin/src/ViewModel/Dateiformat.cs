namespace GarnoLin.ViewModel
{
	/// <summary>
	/// Aufzählung der einlesbaren Dateiformate
	/// </summary>
	enum Dateiformat
	{
		/// <summary>
		/// Formats the importer can read.
		/// </summary>
		Struktur,
		Kontenrahmen,
		Adjazenz,
		/// <summary>
		/// Translation CSV files as written by the Uebersetzung exporters.
		/// </summary>
		Uebersetzung
	}
}
