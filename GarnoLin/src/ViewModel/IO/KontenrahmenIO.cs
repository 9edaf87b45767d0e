/*
 * Reads an account CSV into a Kontenrahmen in the constructor. It skips the header and unusable
 * lines, trims every field and fits each row to the target width before adding it as a Konto. Rows
 * that had to be padded are flagged Neu. The flag travels through _breiteAngepasst from
 * FehlendeSpaltenErgaenzen back to the constructor. KontenrahmenSpeichern overwrites the same file
 * with a generated header and the given lines.
 */
using System;
using System.IO;
using GarnoLin.Base;
using GarnoLin.Model;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace GarnoLin.ViewModel.IO
{
    internal class KontenrahmenIO
    {
        private readonly string _datei;
        private readonly int _sollBreite;
        private bool _breiteAngepasst;

        private readonly Kontenrahmen _kontenrahmen = new Kontenrahmen();

        public KontenrahmenIO(string datei, int breite)
        {
            _datei = datei;
            _sollBreite = breite;

            // A missing file leaves the Kontenrahmen empty.
            if (!File.Exists(_datei)) return;

            using (var sr = new StreamReader(_datei, Constants.CsvEncoding))
            {
                sr.ReadLine(); //die Kopfzeile überspringen

                while (!sr.EndOfStream)
                {
                    #region aktuelle Zeile einlesen

                    string kto = sr.ReadLine();

                    // The regex matches any line that starts with a semicolon, i.e. has an empty
                    // first field, and also a line of semicolons only; such lines are skipped.
                    if (string.IsNullOrEmpty(kto) || !KontoVorhandenUndZeileNichtLeer(kto)) continue;

                    _kontenrahmen.KontoHinzufuegen(new Konto(new KontoIO(ZeileAnpassen(kto.Split(Constants.Semikolon))))
                    {Neu = _breiteAngepasst});
                    // Reset after each row so that the Neu flag does not carry over to the next
                    // account.
                    _breiteAngepasst = false;

                    #endregion
                }

                sr.Close();
            }
        }

        private static bool KontoVorhandenUndZeileNichtLeer(string kto)
        {
            return !Regex.IsMatch(kto, "^([;]+|[;]*$)"); //entspricht ;;;;;; oder ;;;;; oder ;;;;; etc.
        }

        private string[] ZeileAnpassen(string[] kto)
        {
            for (var i = 0; i < kto.Count(); i++)
            {
                kto[i] = kto[i].Trim();
            }

            var breite = kto.Count();

            // Example with _sollBreite 5: "1;a;b" becomes 5 fields with two "" and Neu set; a
            // 7-field row is cut to 5 only if fields 5 and 6 are empty.
            if (breite == _sollBreite) return kto;

            return breite < _sollBreite ? FehlendeSpaltenErgaenzen(kto, breite) : SpaltenLoeschen(kto, breite);
        }

        private string[] SpaltenLoeschen(string[] kto, int istBreite)
        {
            var nurLeereSpaltenZuLoeschen = true;

            for (var i = _sollBreite; i < istBreite; i++)
            {
                if (!kto[i].Equals("")) nurLeereSpaltenZuLoeschen = false;
            }

            // If any extra field holds text, the row is returned with all its fields, wider than
            // _sollBreite.
            if (nurLeereSpaltenZuLoeschen) Array.Resize(ref kto, _sollBreite);

            return kto;
        }

        private string[] FehlendeSpaltenErgaenzen(string[] kto, int istBreite)
        {
            Array.Resize(ref kto, _sollBreite);

            for (var i = istBreite; i < _sollBreite; i++)
            {
                kto[i] = "";
            }

            _breiteAngepasst = true;

            return kto;
        }

        /*•••••••••••••••••••••••••••••••••••••••••• Kontenrahmen Speichern ••••••••••••••••••••••••••••••••••••••••••*/

        private static string GetKopfzeile(int spalten)
        {
            var kopfzeile = new StringBuilder(string.Join(";", Constants.KontoDatenfelder.ToArray()));

            // Adds one "EbeneN" column per field beyond Kdf. With spalten = Kdf + 3 this appends
            // ";Ebene1;Ebene2;Ebene3".
            for (var i = 1; i <= spalten - Constants.Kdf; i++)
            {
                kopfzeile.Append(";Ebene");
                kopfzeile.Append(i);
            }

            return kopfzeile.ToString();
        }

        public void KontenrahmenSpeichern(string[] struktur)
        {
            // An empty array leaves the file untouched.
            if (struktur.Count() <= 0) return;

            // The false argument makes the writer replace the existing file rather than append to
            // it.
            using (var sw = new StreamWriter(_datei, false, Constants.CsvEncoding))
            {
                sw.WriteLine(GetKopfzeile(_sollBreite));

                foreach (var zeile in struktur)
                {
                    sw.WriteLine(zeile);
                }

                sw.Close();
            }
        }

        /*•••••••••••••••••••••••••••••••••••••••••• Properties ••••••••••••••••••••••••••••••••••••••••••*/

        public Kontenrahmen Kontenrahmen
        {
            get {
                return this._kontenrahmen;
            }
        }
    }
}
