namespace GarnoLin.View
{
    /// <summary>
    /// Enumeration zur Anzeige der Basis-Strukturansicht oder des Datenfeldimports
    /// </summary>
    public enum Modus
    {
        /// <summary>
        /// Base structure view.
        /// </summary>
        Struktur,
        /// <summary>
        /// Data field import view.
        /// </summary>
        Datenfelder
    }
}
