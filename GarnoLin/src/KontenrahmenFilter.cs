using System.Collections.Generic;

namespace GarnoLin
{
    /// <summary>
    /// Account source that filters can wrap, so filters stack on top of each other.
    /// </summary>
    public interface KontenrahmenFilter
    {
        /// <summary>
        /// Liste aller Konten im Kontenrahmen.
        /// </summary>
        /// <returns>Liste von allen <see cref="Konto"/>-Objekten im aktuell geladenen Kontenrahmen</returns>
        List<Konto> getKonten();

        /// <summary>
        /// Gibt eine Liste von <see cref="Konto"/>-Objekten mit dem angegebenen Kontenpfad zurück.
        /// </summary>
        /// <param name="pfad">Kontenpfad</param>
        /// <returns>Liste von <see cref="Konto"/></returns>
        List<Konto> getKonten(string pfad);

        /// <summary>
        /// Gibt die Anzahl der Konten mit <see cref="KF.getKonten(string)"/> zurück.
        /// </summary>
        /// <param name="pfad">Kontenpfad</param>
        /// <returns>Anzahl <see cref="Konto"/></returns>
        int Count(string pfad);

        /// <summary>
        /// Verschiebt eine Liste von <see cref="Konto"/> aus dem aktuellen Kontenpfad in einen bestimmten Kontenpfad.
        /// </summary>
        /// <param name="konten">Liste der <see cref="Konto"/>, die verschoben werden sollen</param>
        /// <param name="nach">Zielkontenpfad</param>
        void KontenVerschieben(List<Konto> konten, string nach);
    }
}
