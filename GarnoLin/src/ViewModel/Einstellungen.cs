/*
 * Holds the single program-wide settings object. Its constructor initializes the log, loads the
 * XML configuration, creates the configured directories and deletes unlisted ones, and then reads
 * the chart of accounts; later steps depend on the loaded configuration. Structure IDs are
 * positions in the configured structure list, and lookups by ID index that list. Saving runs in
 * this order: tree files through StrukturbaumBuilder, then the chart-of-accounts columns of the
 * structures actually saved, then the configuration file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using GarnoLin.Base;
using GarnoLin.Model;
using Ionic.Zip;

// ReSharper disable once CheckNamespace
namespace GarnoLin.ViewModel
{
    public sealed class Einstellungen
    {
        private static Einstellungen _instance;
        private GarnoLinConfig _config;

        public Kontenrahmen Kontenrahmen;
        internal KontoDatenfelder KontoDatenfelder;

        /// <summary>
        /// Change records as XML elements. GeaenderteStrukturen reads their Struktur attributes,
        /// and GetChangeLog prints them one per line.
        /// </summary>
        public List<XElement> ChangeLog = new List<XElement>();

        private Einstellungen()
        {
            // Order matters: the configuration must be loaded before directories are checked and
            // before the chart is read, because both read _config and the structure count.
            LogdateiInitialisieren();
            KonfigurationsdateiLaden();

            VerzeichnissePruefen();
            KontenrahmenLaden();
        }

        /// <summary>
        /// Singleton-Klasse, die genau einmal instanziert wird um Redundanzen zu vermeiden.
        /// </summary>
        /// <returns>Gibt die Instanz der Einstellungen zurück.</returns>
        public static Einstellungen CreateOrGetInstance()
        {
            // The instance is created on the first call and reused afterwards, so the
            // constructor's file work runs once per process.
            return _instance ?? (_instance = new Einstellungen());
        }

        public string NeueKontenInfo
        {
            get
            {
                var neueKontenInfo = new StringBuilder();
                // One line per new account, using its ToString. The result is an empty string when
                // there are no new accounts.
                foreach (var konto in Kontenrahmen.NeueKonten)
                {
                    neueKontenInfo.AppendLine(konto.ToString());
                }

                return neueKontenInfo.ToString();
            }
        }

        public string Kunde
        {
            get
            {
                return _config.Kunde.Firma ?? "";
            }

            set
            {
                _config.Kunde.Firma = value;
            }
        }

        public int AnzahlKontoDatenfelder
        {
            get
            {
                // Counts the data fields from the configuration, which is independent of the fixed
                // Constants.Kdf.
                return _config.KontoDatenfelder.Count;
            }
        }

        public bool KontenManuellVerwalten
        {
            get
            {
                return _config.KontenManuellVerwalten;
            }
        }

        #region Init

        private static void LogdateiInitialisieren()
        {
            //Verzeichnis für Log anlegen
            VerzeichnisErstellen(Constants.LogPfad);

            //Logdatei überprüfen (bei Bedarf archivieren)
            if (System.IO.File.Exists(Constants.LogDatei) && System.IO.File.GetLastAccessTime(Constants.LogDatei).AddDays(5) < DateTime.Now)
            {
                System.IO.File.Move(Constants.LogDatei, string.Format("{0}garnolin.{1}.log", Constants.LogPfad, DateTime.Now.ToShortDateString()));
            }

            Program.Log("GarnoLin - Start");
        }

        private void KonfigurationsdateiLaden()
        {
            // Renames the old configuration file only when the new name is absent and the old one
            // exists.
            if (!System.IO.File.Exists(Constants.ConfigDatei) && System.IO.File.Exists(Constants.ConfigDateiAlt))
            {
                System.IO.File.Move(Constants.ConfigDateiAlt, Constants.ConfigDatei);
            }

            _config = (GarnoLinConfig)new IO.GarnoLinConfigIO(Constants.ConfigDatei).Laden();

            KontoDatenfelder = new KontoDatenfelder(_config.KontoDatenfelder);
            // Shared through a static field, so every account reads the data-field definitions
            // loaded here.
            Konto.KontoDatenfelder = KontoDatenfelder;

            // KontoIO's static structure count must match the configured list. StrukturSpeichern
            // updates it again when a structure is added.
            KontoIO.AnzahlStrukturen = AnzahlStrukturen;

            // IDs are reassigned to list positions on every load, which is what GetStrukturById
            // and ExportDateien rely on.
            for (int i = 0; i < _config.Strukturdefinitionen.Count; i++)
            {
                _config.Strukturdefinitionen[i].ID = i;
            }
        }

        private void VerzeichnissePruefen()
        {
            // Keep list: the full path of each configured directory plus one export subfolder per
            // structure name, each created if missing.
            List<string> verzeichnisse = _config.Dateipfade.AllePfade.Select(VerzeichnisErstellen).ToList();
            verzeichnisse.AddRange(Strukturauswahl().Select(struktur => VerzeichnisErstellen(_config.Dateipfade.ExportPfad + struktur + @"\")).ToList());
            // Every subdirectory of the working directory not in the keep list is deleted.
            // Deletion is recursive, so a nested kept folder survives only if each ancestor below
            // the working directory is also kept.
            VerzeichnisLoeschen(new System.IO.DirectoryInfo("."), verzeichnisse);
        }

        private static string VerzeichnisErstellen(string pfad)
        {
            if (!System.IO.Directory.Exists(pfad))
            {
                System.IO.Directory.CreateDirectory(pfad);
                Program.Log(string.Format("Pfad '{0}' angelegt.", pfad));
            }

            return new System.IO.DirectoryInfo(pfad).FullName;
        }

        private static void VerzeichnisLoeschen(System.IO.DirectoryInfo dir, ICollection<string> verzeichnisse)
        {
            foreach (var subdir in dir.GetDirectories())
            {
                VerzeichnisLoeschen(subdir, verzeichnisse);

                // FullName from a configured path such as "logs\" keeps its trailing backslash,
                // while a subdirectory's FullName has none, so both forms are tested.
                if(verzeichnisse.Contains(subdir.FullName) || verzeichnisse.Contains(subdir.FullName + @"\"))
                    continue;

                System.IO.Directory.Delete(subdir.FullName, true);
                Program.Log(string.Format("Verzeichnis '{0}' wurde gelöscht!", subdir.FullName));
            }
        }

        #endregion

        private void KontenrahmenLaden()
        {
            // The column count passed is Kdf plus ten per configured structure.
            Kontenrahmen = new IO.KontenrahmenIO(GetKontenrahmenDatei(), AnzahlSpaltenGesamt).Kontenrahmen;
        }

        private void KontenrahmenSpeichern(int[] strukturen)
        {
            // Only the columns of the given structure IDs are exported, and only those are then
            // marked as saved.
            new IO.KontenrahmenIO(GetKontenrahmenDatei(), AnzahlSpaltenGesamt).KontenrahmenSpeichern(Kontenrahmen.GetKontenrahmenExport(strukturen));
            Kontenrahmen.SetStrukturenGespeichert(strukturen);
        }

        public int[] StrukturenSpeichern(List<IStruktur> strukturen)
        {
            List<int> gespeicherteStrukturen = new List<int>();
            foreach (var struktur in strukturen)
            {
                // This returns false for a structure whose tree was never opened through
                // StrukturbaumBuilder; such a structure is logged and left out of the result.
                if (StrukturbaumBuilder.Speichern(struktur))
                {
                    // Save records are named StrukturSpeichern, which GeaenderteStrukturen skips.
                    ChangeLog.Add(new XElement("StrukturSpeichern", new XAttribute("Struktur", struktur.ID)));
                    gespeicherteStrukturen.Add(struktur.ID);
                }
                else
                {
                    Program.Log(string.Format("Datei '{0}' konnte nicht gespeichert werden.", struktur.Name));
                }
            }

            return gespeicherteStrukturen.ToArray();
        }

        public int[] GeaenderteStrukturen()
        {
            // Example: records with Struktur 2, 0 and 2 from other changes, plus a
            // StrukturSpeichern record for 1, yield [0, 2]. A non-numeric attribute makes
            // Int32.Parse throw.
            int[] strukturIds = ChangeLog.Where(element => !element.Name.ToString().Equals("StrukturSpeichern") &&
                                                         element.Attribute("Struktur") != null)
                                        .Select(element => Int32.Parse(element.Attribute("Struktur").Value))
                                        .Distinct()
                                        .ToArray();
            
            Array.Sort(strukturIds);

            return strukturIds;
        }

        public string GetXmlDatei(IStruktur s)
        {
            string xmlExportPfad = _config.Dateipfade.XmlExportPfad;
            // XmlDateiname is a format string with the structure ID as {0}. An export file of that
            // name is moved once to XmlPfad plus Name.xml if that target does not exist yet. The
            // target path is returned whether or not it exists.
            string exportDatei = xmlExportPfad + string.Format(_config.Dateipfade.XmlDateiname, s.ID);
            string datei = GetXmlPfad() + string.Format("{0}.xml", s.Name);

            if (System.IO.File.Exists(exportDatei) && !System.IO.File.Exists(datei))
            {
                System.IO.File.Move(exportDatei, datei);
                Program.Log(string.Format("Datei '{0}' nach '{1}' verschoben.", exportDatei, datei));
            }

            return datei;
        }

        public string[] GetXmlDateien()
        {
            // Performs the move in GetXmlDatei for every structure as a side effect.
            return _config.Strukturdefinitionen.Select(s => GetXmlDatei(s)).ToArray();
        }

        public string GetXmlPfad()
        {
            return _config.Dateipfade.XmlPfad;
        }

        public string GetKontenrahmenDatei()
        {
            return _config.Dateipfade.KontenrahmenPfad + _config.Dateipfade.KontenrahmenCsv;
        }

        public string GetStrukturPfad()
        {
            return _config.Dateipfade.StrukturPfad;
        }

        public string[] Strukturauswahl()
        {
            return _config.Strukturdefinitionen.Select(s => s.Name).ToArray();
        }

        public IStruktur GetStrukturById(int id)
        {
            // Indexing by ID works because IDs equal list positions; an unknown ID throws
            // ArgumentOutOfRangeException.
            return _config.Strukturdefinitionen[id];
        }

        public IStruktur GetStrukturByName(string name)
        {
            // First throws InvalidOperationException when no structure has this name.
            return _config.Strukturdefinitionen.Where(s => s.Name.Equals(name)).First();
        }

        public IKontenfilter GetKontenrahmen(int id)
        {
            return new Model.Kontenfilter.KfilterStruktur(Kontenrahmen, GetStrukturById(id));
        }

        public int AnzahlSpaltenGesamt
        {
            get
            {
                // For example, 10 account fields plus 4 structures × 10 gives 50 columns.
                return Constants.Kdf + AnzahlStrukturen * Constants.AnzahlSpaltenProStruktur;
            }
        }

        public int AnzahlStrukturen
        {
            get
            {
                return _config.Strukturdefinitionen.Count;
            }
        }

        public void Speichern(bool strukturenSpeichern, List<IStruktur> strukturen)
        {
            // Nothing is written if the configuration was never loaded.
            if (_config == null)
                return;

            if (strukturenSpeichern)
            {
                // Trees are saved first so that the chart export covers only structures whose tree
                // was actually saved. The configuration itself is written in every case.
                int[] gespeicherteStrukturen = StrukturenSpeichern(strukturen);
                KontenrahmenSpeichern(gespeicherteStrukturen);
            }

            new IO.GarnoLinConfigIO(Constants.ConfigDatei).Speichern(_config);
        }

        public string GetMetafilter(int index)
        {
            // The index follows the list order that GetMetafilterListe returns.
            return _config.Suchfilter[index].Regex;
        }

        public void MetafilterHinzufuegen(string bezeichnung, string regex)
        {
            _config.Suchfilter.Add(new Suchfilter(bezeichnung, regex));
        }

        public string[] GetMetafilterListe()
        {
            return _config.Suchfilter.Select(eintrag => eintrag.Bezeichnung).ToArray();
        }

        public string ProgrammKopfzeile
        {
            get
            {
                return string.Format(ModelConst.ProgrammKopfzeile, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version, Kunde);
            }
        }

        public IStruktur ErsteStruktur
        {
            get
            {
                var startStrukturen = _config.Strukturdefinitionen.Where(s => s.Aktiv && s.Start).ToList();
                // Prefers the first structure that is active and flagged Start, otherwise the
                // first active one; First throws when none is active.
                return startStrukturen.Count > 0 ? startStrukturen.First() : _config.Strukturdefinitionen.Where(s => s.Aktiv).First();
            }
        }

        public KontoDatenfeld GetKontoDatenfeld(int index)
        {
            return _config.KontoDatenfelder[index];
        }

        public string GetChangeLog()
        {
            return string.Join("\n", ChangeLog.Select(x => x.ToString()).ToArray());
        }

        public string GetCsvDatei(string strukturname)
        {
            // Throws FileNotFoundException naming the structure's CSV when neither file exists.
            if (System.IO.File.Exists(GetExportCsvDatei(strukturname)))
            {
                return GetExportCsvDatei(strukturname);
            }
            else if (System.IO.File.Exists(GetImportCsvDatei(strukturname)))
            {
                return GetImportCsvDatei(strukturname);
            }
            else
                throw new System.IO.FileNotFoundException(strukturname + ".csv");
        }

        public string GetExportCsvDatei(string strukturname)
        {
            return GetStrukturPfad() + strukturname + ".csv";
        }

        public string GetImportCsvDatei(string strukturname)
        {
            return GetStrukturPfad() + strukturname + ".csv";
        }

        public Dictionary<string, string> ExportDateien(int id)
        {
            Model.Struktur struktur = _config.Strukturdefinitionen[id];

            // StrukturCsv is always present. The other keys are added only when their file name is
            // configured, and each is prefixed with the export path.
            var exportDateien = new Dictionary<string, string>
                {
                    {"StrukturCsv", GetExportCsvDatei(struktur.Name)}
                };

            if (!string.IsNullOrEmpty(struktur.ExportAdjazenz)) exportDateien.Add("AdjazenzCsv", ExportPfadErgaenzen(struktur.ExportAdjazenz));
            if (!string.IsNullOrEmpty(struktur.ExportUebersetzung)) exportDateien.Add("UebersetzungCsv", ExportPfadErgaenzen(struktur.ExportUebersetzung));
            if (!string.IsNullOrEmpty(struktur.ExportUebersetzungStk)) exportDateien.Add("UebersetzungStkCsv", ExportPfadErgaenzen(struktur.ExportUebersetzungStk));
            if (!string.IsNullOrEmpty(struktur.ExportStk)) exportDateien.Add("KontenrahmenStk", ExportPfadErgaenzen(struktur.ExportStk));
            if (!string.IsNullOrEmpty(struktur.ExportHerstellerKontenrahmen)) exportDateien.Add("HerstellerKontenrahmenCsv", ExportPfadErgaenzen(struktur.ExportHerstellerKontenrahmen));

            return exportDateien;
        }

        private string ExportPfadErgaenzen(string datei)
        {
            return _config.Dateipfade.ExportPfad + datei;
        }

        internal void SuchfilterSpeichern(Suchfilter suchfilter)
        {
            // Entries already in the list, as judged by Contains, are not added twice.
            if (!_config.Suchfilter.Contains(suchfilter))
            {
                _config.Suchfilter.Add(suchfilter);
            }
        }

        internal List<IStruktur> GetStrukturdefinitionen()
        {
            return _config.Strukturdefinitionen.Cast<IStruktur>().ToList();
        }

        internal void StrukturSpeichern(Model.Struktur struktur)
        {
            // A new structure gets the next list position as its ID, and KontoIO's column count
            // follows it.
            if (!_config.Strukturdefinitionen.Contains(struktur))
            {
                // The ID is the list position, as every load assigns it.
                struktur.ID = _config.Strukturdefinitionen.Count;
                _config.Strukturdefinitionen.Add(struktur);
                KontoIO.AnzahlStrukturen = AnzahlStrukturen;
            }
        }

        public Dictionary<IKonto, string[]> Herstellerkonten(string kontonummer, string bezeichnung, IStruktur struktur, IStrukturPfad pfad)
        {
            var herstellerkonten = new Dictionary<IKonto, string[]>();

            // Konten identifizieren und in Liste laden
            var konten = Kontenrahmen.GetKonten(struktur.ID, pfad);

            foreach (Model.Konto konto in konten)
            {
                // Neuen Datensatz mit Herstellerkontonummer erstellen
                string[] datenfelder = konto.GetKontoDatensatz().Split(';');
                datenfelder[Constants.Kdf] = kontonummer;
                string herstellerkonto = string.Format(struktur.HerstellerkontoFormat, datenfelder);

                // Neue Bezeichnung erstellen
                var kontoFormat = new object[Constants.Kdf + 1];
                for (int i = 0; i < Constants.Kdf; i++)
                {
                    kontoFormat[i] = konto.GetValue(i);
                }
                kontoFormat[Constants.Kdf] = bezeichnung;
                string herstellerBezeichnung = string.Format(struktur.HerstellerBezeichnungFormat, kontoFormat);

                // Dictionary.Add throws if the same account appears twice in the list.
                herstellerkonten.Add(konto, new [] {herstellerkonto, herstellerBezeichnung});
            }

            return herstellerkonten;
        }

        internal string KontoArt(IStruktur struktur, IStrukturPfad pfad)
        {
            var konten = Kontenrahmen.GetKonten(struktur.ID, pfad);
            // Uses the account type of the first account found for the path, or an empty string
            // when the path has no accounts.
            return konten.Count > 0 ? konten.First().KontoArt : "";
        }

        public void EinstellungenAendern(FormClosedEventHandler formClosedEventHandler)
        {
            // Opened non-modally on the live configuration object; the caller's handler runs when
            // the form closes.
            var einstellungenForm = new View.EinstellungenAendern(_config);
            einstellungenForm.FormClosed += formClosedEventHandler;
            einstellungenForm.Show();
        }
    }
}
