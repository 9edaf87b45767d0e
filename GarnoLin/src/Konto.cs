/*
 * Holds one account row: the first Constants.Kdf CSV fields as data, then one path string per
 * structure. Pfad holds the current edited paths and pfadBackup the paths last read or saved.
 * getKontoCsv(strukturen) writes current paths only for the listed structure indexes and backup
 * paths for all others, and setPfadBackup then commits those indexes. Compare and setValues let
 * several accounts be edited together, with "*" marking fields whose values differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace GarnoLin
{
    /// <summary>
    /// One account: Constants.Kdf data fields, then one 10-column path per structure, indexed by
    /// structure ID.
    /// </summary>
    public class Konto
    {

        public string KontoNr { get { return KontoKMF[0]; } }
        /// <summary>
        /// The STK column is found by its name in Constants.KontoDatenfelder; if that name is
        /// missing, IndexOf gives -1 and the lookup throws.
        /// </summary>
        public string STK { get { return KontoKMF[Constants.KontoDatenfelder.IndexOf("STK")]; } }

        private bool isChecked;

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; }
        }

        public List<string> KontoKMF = new List<string>();

        private List<string> pfadBackup = new List<string>();

        private List<string> Pfad = new List<string>();

        public Konto(string csv) : this(csv.Split(';')){}

        /// <summary>
        /// Up to Constants.Kdf fields are read and the rest filled with empty strings; each
        /// following block of 10 columns becomes one structure path, and incomplete blocks at the
        /// end are dropped.
        /// </summary>
        public Konto(string[] csv)
        {
            // Example with N columns per structure: Kdf + 2N + 3 fields give two paths and drop
            // the last 3. Fewer than Kdf fields give zero or a negative count, so no path is read.
            int countPfade = (csv.Count() - Constants.Kdf) / Constants.AnzahlSpaltenProStruktur;
            int sizeKMF = (csv.Count() < Constants.Kdf) ? csv.Count() : Constants.Kdf;
            //Konto-Daten lesen
            for (int i = 0; i < sizeKMF; i++)
            {
                KontoKMF.Add(csv[i]);
            }
            //Konto-Daten mit Nullstrings auffüllen
            for (int i = sizeKMF; i < Constants.Kdf; i++) {
                KontoKMF.Add("");
            }
            //Pfade sind jeweils in 10 Spalten die nachfolgenden Spalten
            for (int i = 0; i < countPfade; i++)
            {
                Pfad.Add(String.Join(";", csv, Constants.Kdf + i*Constants.AnzahlSpaltenProStruktur, Constants.AnzahlSpaltenProStruktur));
            }
            // The copy keeps later setPfad changes out of the backup.
            pfadBackup = new List<string>(Pfad);
            Checked = false;
        }

        /// <summary>
        /// The copy is built from getKontoCsv() with no structures, so it takes the backup paths
        /// and not unsaved path edits.
        /// </summary>
        public Konto(Konto kto) : this(kto.getKontoCsv()){}

        public override string ToString()
        {
            // Only the first two data fields are shown, e.g. "8400 - Erlöse".
            return String.Format("{0} - {1}", KontoKMF.ToArray());
        }

        public String getKontoDatensatz()
        {
            // Data fields only, followed by a trailing semicolon.
            return string.Join(";", KontoKMF.ToArray()) + ";";
        }
        public XElement getKontoXml()
        {
            List<Object> stringlist = new List<object>();
            for (int i = 0; i < Constants.Kdf; i++)
            {
                // The field names become attribute names, so they must be distinct valid XML
                // names.
                stringlist.Add(new XAttribute(Constants.KontoDatenfelder[i], KontoKMF[i]));
            }
            return new XElement("Konto", stringlist.ToArray());
        }

        public String getKontoCsv()
        {
            return getKontoCsv(new int[]{});
        }
        public String getKontoCsv(int[] strukturen)
        {
            StringBuilder sb = new StringBuilder(string.Join(";", KontoKMF.ToArray()));
            for (int i = 0; i < Pfad.Count; i++)
            {
                sb.Append(";");
                if (strukturen.Contains(i))
                {
                    sb.Append(Pfad[i]);
                }
                else if (i < pfadBackup.Count)
                {
                    // Structures not listed keep their backup path; indexes beyond the backup get
                    // Constants.Leerstelle.
                    sb.Append(pfadBackup[i]);
                }
                else
                {
                    sb.Append(Constants.Leerstelle);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Run after a save, so the paths just written become the new backup; the backup grows
        /// with paths added beyond its length.
        /// </summary>
        public void setPfadBackup(int[] strukturen)
        {
            for (int i = 0; i < Pfad.Count; i++)
            {
                if (i >= pfadBackup.Count) pfadBackup.Add(Constants.Leerstelle);
                if (strukturen.Contains(i))
                {
                    pfadBackup[i] = Pfad[i];
                }
            }
        }

        private static String verschEintraege = "*";

        /// <summary>
        /// kto accumulates over several accounts and is changed in place. ["8400","A"] against
        /// ["8400","B"] gives ["8400","*"], and a field that is "*" stays "*".
        /// </summary>
        public List<string> Compare(List<String> kto)
        {
            // Vergleich der Konto-Datensaetze, gleiche Werte im Zwischenkonto uebertragen 
            // ansonsten Wert mit * kenntlich machen
            for (int i = 0; i < Constants.Kdf; i++)
            {
                if (kto[i] != verschEintraege && !kto[i].Equals(KontoKMF[i]))
                {
                    kto[i] = verschEintraege;
                }
            }
            return kto;
        }

        public string getPfad(int index)
        {
            if (index >= 0 && index < Pfad.Count)
                return Pfad[index];
            else
                return Constants.Leerstelle;
        }

        /// <summary>
        /// Negative indexes are rejected. Missing entries up to index are filled with
        /// Constants.Leerstelle, e.g. setPfad(3, p) with one path adds three entries. The result is
        /// true only if the stored path changed.
        /// </summary>
        public bool setPfad(int index, String pfad)
        {
            if (index < 0)
            {
                return false;
            }
            else
            {
                pfad = pfadNormalisieren(pfad);
                while(index >= Pfad.Count){
                    Pfad.Add(Constants.Leerstelle);
                }
                if (index < Pfad.Count && !Pfad[index].Equals(pfad))
                {
                    Pfad[index] = pfad;
                    return true;
                }
                else return false;
            }
        }

        /// <summary>
        /// "a;b" is padded with empty fields to exactly the per-structure column count; extra
        /// fields are cut off.
        /// </summary>
        private static String pfadNormalisieren(String pfad)
        {
            List<String> arrayPfad = pfad.Split(';').ToList();
            while (arrayPfad.Count > Constants.AnzahlSpaltenProStruktur) arrayPfad.RemoveAt(arrayPfad.Count - 1);
            while (arrayPfad.Count < Constants.AnzahlSpaltenProStruktur) arrayPfad.Add("");
            pfad = String.Join(";", arrayPfad.ToArray());
            return pfad;
        }

        public void setValues(Konto kto)
        {
            List<String> ktonew = kto.KontoKMF;
            // Starting at 2 keeps the account number and the second field; fields marked "*" by
            // Compare are left unchanged.
            for (int i = 2; i < Constants.Kdf; i++)
            {
                if(ktonew[i] != verschEintraege) KontoKMF[i] = ktonew[i];
            }
        }
    }
}
