using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace GarnoLin
{
    /// <summary>
    /// The chart of accounts, plus a change log of renames and bulk saves.
    /// </summary>
    public class Kontenrahmen
    {
        /// <summary>
        /// Liste mit allen <see cref="Konto"/> des Kontenrahmens
        /// </summary>
        private List<Konto> konten = new List<Konto>();
        /// <summary>
        /// Liste aller Änderungen
        /// </summary>
        private List<XElement> changeLog = new List<XElement>();

        /// <summary>
        /// Konstruktor. Erstellt den Kontenrahmen aus einer Liste von <see cref="Konto"/>
        /// </summary>
        /// <param name="kontenrahmen">Die Liste aller Objekte des Kontenrahmens</param>
        public Kontenrahmen(List<Konto> kontenrahmen)
        {
            // Keeps the caller's list itself, so later changes on either side affect both.
            konten = kontenrahmen;
        }

        /// <summary>
        /// Gibt den Kontenrahmen zurück.
        /// </summary>
        /// <returns><see cref="List"/> mit allen Kontenrahmen-Einträgen.</returns>
        public List<Konto> getKonten()
        {
            // Returns the internal list; callers that change it change the chart.
            return konten;
        }

        /// <summary>
        /// Gibt alle in der Struktur vorhandenen Kontenpfade zurück
        /// </summary>
        /// <param name="id">Struktur-ID</param>
        /// <returns>Alle Pfade einer Struktur</returns>
        public List<string> AlleKontenpfade(int id)
        {
            // Each distinct path appears once.
            return konten.Select(kto => kto.getPfad(id)).Distinct().ToList();
        }

        /// <summary>
        /// Eine Liste von <see cref="Konto"/>-Objekten, die sich in einem bestimmten Kontenpfad einer Struktur befinden.
        /// </summary>
        /// <param name="id">Die ID der aktuell ausgewählten Struktur</param>
        /// <param name="pfad">Der aktuell ausgewählte Kontenpfad</param>
        /// <returns>Die gefilterte Liste von <see cref="Konto"/></returns>
        public List<Konto> getKonten(int id, string pfad)
        {
            List<Konto> kontenInStruktur;
            // An empty chart queried for the Leerstelle path yields one placeholder account
            // carrying a message, so the view is not left blank.
            if (konten.Count == 0 && pfad.Equals(Constants.Leerstelle))
                return new List<Konto>() { new Konto("00000;Kontorahmen ist nicht vorhanden oder leer.") };
            else
            {
                
                kontenInStruktur = konten.Where(kto => kto.getPfad(id).Equals(pfad)).ToList();
                return kontenInStruktur;
            }
        }

        /// <summary>
        /// Ändert bei allen Buchungen mit Kontenpfad der Struktur {pfadAlt} die Buchungsstruktur auf {pfadNeu}.
        /// </summary>
        /// <param name="id">Struktur-ID</param>
        /// <param name="pfadAlt">Aktueller (alter) Pfad</param>
        /// <param name="pfadNeu">Neuer (neuer) Pfad</param>
        public void KontenpfadUmbenennen(int id, string pfadAlt, string pfadNeu)
        {
            // Renames a folder and every subfolder, the paths that start with it: the first
            // pfadAlt.Length characters are replaced, e.g. renaming "A;B" to "X" turns "A;B;C" into "X;C".
            var kontenInStruktur = konten.Where(kto => (kto.getPfad(id).StartsWith(pfadAlt + ";") || kto.getPfad(id).Equals(pfadAlt))).ToList();
            foreach (var kto in kontenInStruktur)
            {
                kto.setPfad(id, pfadNeu + kto.getPfad(id).Substring(pfadAlt.Length));
            }

            // Logged with structure id and both paths.
            changeLog.Add(new XElement("KontenpfadUmbenennen", new XAttribute("Struktur", id), new XAttribute("param0", pfadAlt), new XAttribute("param1", pfadNeu)));
        }

        /// <summary>
        /// Verschiebt eine Liste von <see cref="Konto"/>-Objekten von ihrem jetzigen Kontenpfad aus dem Struktur {id} in den Kontenpfad {pfad}
        /// </summary>
        /// <param name="id">Die ID der aktuellen Struktur</param>
        /// <param name="konten">Die zu verschiebenden Buchungssätze.</param>
        /// <param name="pfad">Die Zielstruktur.</param>
        public void KontenVerschieben(int id, List<Konto> konten, string pfad)
        {
            // This parameter hides the field of the same name; only the given accounts move, and
            // nothing is written to the change log.
            foreach (var konto in konten)
            {
                konto.setPfad(id, pfad);
            }
        }

        /// <summary>
        /// Eine Liste von <see cref="Konto"/>-Objekten aus dem Kontenpfad {pfad}, deren Kontonummer dem Suchbegriff {suchbegriff} entspricht und zu denen es im Kontenpfad {vergleichsPfad} ein Konto mit gleicher Nummernendung gibt.
        /// </summary>
        /// <param name="id">Die ID der aktuell ausgewählten Struktur</param>
        /// <param name="pfad">Der aktuell ausgewählte Kontenpfad</param>
        /// <param name="vergleichsPfad">Der Kontenpfad, gegen den die Übereinstimmung von Konten geprüft werden soll</param>
        /// <param name="suchbegriff">Das Suchkriterium, nach dem Konten identifiziert werden sollen.</param>
        /// <returns>Die gefilterte Liste von <see cref="Konto"/></returns>
        public List<Konto> getKontenSpezial(int id, string pfad, string vergleichsPfad, string suchbegriff)
        {
            // pos is the index just after the last '.' in the search term, or 0 when it has none.
            var pos = 0;
            if (suchbegriff.Contains('.')) pos = suchbegriff.LastIndexOf('.') + 1;
            // Pairs every account in pfad with every account in vergleichsPfad. For term "1.23",
            // pos is 2: characters 2–3 of KontoNr must equal "23", and KontoNr from index 4 on must
            // equal the other account's KontoNr from index 4. Distinct removes an account that
            // matched several partners. Account numbers shorter than the term never match.
            return getKonten(id, pfad).SelectMany(kto => getKonten(id, vergleichsPfad), (kto, kto2) => new { kto, kto2 })
                .Where(c => c.kto.KontoNr.Length >= suchbegriff.Length && c.kto2.KontoNr.Length >= suchbegriff.Length && c.kto.KontoNr.Substring(pos, suchbegriff.Length - pos).Equals(suchbegriff.Substring(pos)) && c.kto.KontoNr.Substring(suchbegriff.Length).Equals(c.kto2.KontoNr.Substring(suchbegriff.Length)))
                .Select(c => c.kto)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Gibt alle vorkommenden Werte eines Datenfeldes über alle Konten sortiert zurück.
        /// </summary>
        /// <param name="i">Index des Datenfeldes</param>
        /// <returns>Sortiertes Array der unterschiedlichen Werte</returns>
        public string[] getKontoDatenfeldOptionen(int i)
        {
            // i must be a valid field index for every account.
            string[] optionen = konten.Select(kto => kto.KontoKMF[i]).Distinct().ToArray();
            Array.Sort(optionen);
            return optionen;
        }

        /// <summary>
        /// Aussortierte Konten (die nicht im Kontorahmen-Filter sind) in die Struktur "Aussortiert" einsortieren
        /// </summary>
        /// <param name="id">Struktur-ID der aktuellen Auswahl</param>
        /// <param name="kf">Ausgewählten Kontorahmenfilter</param>
        public void AusgefilterteKontenMarkieren(int id, KontenrahmenFilter kf)
        {
            // Accounts the filter had marked as sorted out go back to the Leerstelle path first;
            // the loop then marks every account not in the filter again.
            kf.KontenVerschieben(kf.getKonten(Constants.Aussortiert), Constants.Leerstelle);
            var aktuelleKonten = kf.getKonten();
            foreach (Konto konto in konten)
            {
                if (!aktuelleKonten.Contains(konto))
                {
                    konto.setPfad(id, Constants.Aussortiert);
                }
            }
        }

        /// <summary>
        /// Gibt alle Inhalte eines Konten(ranges) als <see cref="object"/> zur Weitergabe an das Frontend zurück.
        /// </summary>
        /// <param name="id">Struktur-ID</param>
        /// <param name="pfad">Der aktuell ausgewählte Pfad in der jeweiligen Struktur</param>
        /// <returns></returns>
        public object[] getKontenXml(int id, string pfad)
        {
            return getKonten(id, pfad).Select(kto => kto.getKontoXml()).ToArray();
        }

        /// <summary>
        /// Gibt die gemeinsamen Werte aller Konten einer Kontenliste zurück.
        /// </summary>
        /// <param name="auswahl"></param>
        /// <returns>Liste von Datenfeld-Texten.</returns>
        public List<string> KontenBearbeiten(List<Konto> auswahl)
        {
            // null, not an empty list, for no selection.
            if (auswahl == null || auswahl.Count == 0) return null;
            // Starts from a copy of the first account's fields, so that account's own list is not
            // changed by Compare.
            var bearbeitung = new List<string>(auswahl[0].KontoKMF);
            foreach (Konto kto in auswahl)
            {
                kto.Compare(bearbeitung);
            }

             return bearbeitung;
        }

        /// <summary>
        /// Speichert alle geänderten Werte von Datenfeldern für eine Liste von Konten.
        /// </summary>
        /// <param name="auswahl">Liste von Konten.</param>
        /// <param name="updateKonto">Konto, aus dem Datenfelder übernommen werden sollen</param>
        public void KontenSpeichern(List<Konto> auswahl, Konto updateKonto)
        {
            foreach (Konto kto in auswahl)
            {
                kto.setValues(updateKonto);
            }
            // The entry records only that a bulk save happened, not which accounts or values.
            changeLog.Add(new XElement("KontenSpeichern"));
        }

        /// <summary>
        /// Fügt ein Konto in den Kontenrahmen ein, falls es nicht bereits existiert
        /// </summary>
        /// <param name="neuesKonto">Konto, das eingefügt werden soll.</param>
        /// <returns><see langword="true" />, wenn Konto eingefügt wurde.</returns>
        public bool KontoHinzufuegen(Konto neuesKonto)
        {
            // An account number already in the chart is rejected and the chart stays unchanged.
            if (konten.Cast<Konto>().Where(kto => kto.KontoNr.Equals(neuesKonto.KontoNr)).Sum(kto => 1) > 0) return false;
            konten.Add(neuesKonto);
            return true;
        }

        /// <summary>
        /// Gibt einen Kontenrahmen im .wkkz-Format als String-Array aus.
        /// </summary>
        /// <param name="strukturen">Liste der belegt und unbelegt zu exportierenden Struktur-IDs</param>
        /// <returns></returns>
        public string[] getKontenrahmenExport(int[] strukturen)
        {
            // One export line per account, in chart order.
            List<string> csv = new List<string>();
            foreach (var kto in konten)
            {
                csv.Add(kto.getKontoCsv(strukturen));
            }
            return csv.ToArray();
        }

        /// <summary>
        /// Speichert die aktuell in den Kontenrahmen geschriebenen Struktureinordnungen, um sie als erledigt zu markieren.
        /// </summary>
        /// <param name="strukturen"></param>
        public void setStrukturenGespeichert(int[] strukturen)
        {
            foreach (Konto kto in konten)
            {
                kto.setPfadBackup(strukturen);
            }
        }

        /// <summary>
        /// Wandelt eine Kontonummer in ein Konto um, falls vorhanden.
        /// </summary>
        /// <param name="konto">Kontonummer (entweder SKR03 oder SKR04), Beispiel: 03 00070</param>
        /// <returns>Konto, das der Nummer entspricht, wenn vorhanden (ansonsten null)</returns>
        public Konto StringToKonto(string konto)
        {
            // Prefix match on the account's text; with several hits the first in chart order wins,
            // and null is returned when none match.
            var konten = getKonten().Cast<Konto>().Where(kto => kto.ToString().StartsWith(konto)).ToList();
            if (konten.Count >= 1)
            {
                return konten.First();
            }
            return null;
        }

        /// <summary>
        /// Setzt alle Konten im Kontenrahmen auf den angegebenen Checkboxstatus.
        /// </summary>
        /// <param name="kontoChecked">Checkboxstatus, der gesetzt werden soll</param>
        public void SetKontenChecked(bool kontoChecked)
        {
            foreach (Konto konto in konten)
            {
                konto.Checked = kontoChecked;
            }
        }
    }
}
