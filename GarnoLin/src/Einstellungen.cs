/*
 * Holds the program's single settings object. On first access it starts a numbered run log, loads
 * the configuration, creates every configured directory and reads the chart of accounts. It then
 * hands out paths, structure definitions, search filters and account data fields to the rest of
 * the program. Structure saves and changes are tracked as XML elements in changeLog. Speichern
 * saves the structures first, then writes the account file for only the structures that saved,
 * then saves the configuration.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Text;
using Ionic.Zip;
using GarnoLin.Export;
using System.Xml.Linq;
using System.Reflection;

namespace GarnoLin
{
    public sealed class Einstellungen
    {
        private static Einstellungen instance = null;

        /// <summary>
        /// The first call runs the whole constructor chain, so every later caller shares the same
        /// loaded configuration and chart of accounts.
        /// </summary>
        public static Einstellungen CreateOrGetInstance()
        {
            if (instance == null)
            {
                instance = new Einstellungen();
            }
            return instance;
        }

        private GarnoLinConfig config;

        /// <summary>
        /// Run number of this program start; every Logging call writes to
        /// garnolin.&lt;StartID&gt;.log, so this must be set before the first log line.
        /// </summary>
        private String StartID = "0";

        /// <summary>
        /// Each entry carries a "Struktur" attribute with a structure ID; geaenderteStrukturen
        /// counts every element not named "StrukturSpeichern" as a change.
        /// </summary>
        public List<XElement> changeLog = new List<XElement>();

        public Kontenrahmen Kontenrahmen = null;

        /// <summary>
        /// One ToString line per account that KontenrahmenIO reported as new when the account file
        /// was read in KontenrahmenLaden.
        /// </summary>
        public String NeueKontenInfo
        {
            get
            {
                StringBuilder outputSb = new StringBuilder();
                foreach (Konto konto in neueKonten)
                {
                    outputSb.AppendLine(konto.ToString());
                }
                return outputSb.ToString();
            }
        }

        private List<Konto> neueKonten;

        public String Kunde {
            // A null company name is returned as an empty string.
            get{return config.Kunde.Firma != null ? config.Kunde.Firma : ""; }
            set { config.Kunde.Firma = value; }
        }

        public int AnzahlKontoDatenfelder { get { return config.KontoDatenfelder.Count; } }

        public bool KontenManuellVerwalten { get { return config.KontenManuellVerwalten; } }

        public string ProgrammKopfzeile { get { return String.Format("[{1}] GarnoLin {0}", Assembly.GetExecutingAssembly().GetName().Version.ToString(), Kunde); } }

        /// <summary>
        /// If any step throws, instance stays null in CreateOrGetInstance, so the next call runs
        /// the whole sequence again.
        /// </summary>
        private Einstellungen()
        {
            LogdateiInitialisieren();
            KonfigurationsdateiLaden();
            VerzeichnissePruefen();
            KontenrahmenLaden();
        }

        /// <summary>
        /// Reads the previous run number from the first line of config\starter.id and increments
        /// it; a file containing "4" gives StartID "5" and log garnolin.5.log. A missing file gives
        /// "0", while an empty file or a non-numeric first line throws.
        /// </summary>
        private void StartIdAbfragen()
        {
            // Creating config\logs\ also creates config\, which starter.id is written into.
            verzeichnisErstellen("config\\logs\\");
            if (File.Exists("config\\starter.id"))
            {
                String[] lines = File.ReadAllLines("config\\starter.id");
                StartID = (int.Parse(lines[0]) + 1).ToString();
            }
            else
            {
                StartID = "0";
            }
            // The run number is also exposed to the rest of the process as the environment
            // variable StartID.
            Environment.SetEnvironmentVariable("StartID", StartID);
            File.WriteAllLines("config\\starter.id", new String[] { StartID });
        }

        private void LogdateiInitialisieren()
        {
            //Verzeichnis für Logdateien erstellen
            verzeichnisErstellen("config\\logs\\");
            // The log file name contains StartID, so StartIdAbfragen must run before the first
            // Logging call below.
            StartIdAbfragen();
            Logging("GarnoLin - Start", "info");
        }

        private void KonfigurationsdateiLaden()
        {
            config = GarnoLinConfig.Load();
            // IDs are overwritten with list positions, so a structure's ID, its index in
            // Strukturdefinitionen and its path index in each Konto all match.
            for (int i = 0; i < config.Strukturdefinitionen.Count; i++) config.Strukturdefinitionen[i].ID = i;
        }

        private void VerzeichnissePruefen()
        {
            foreach (String pfad in config.Dateipfade.AllePfade)
            {
                verzeichnisErstellen(pfad);
            }
        }

        /// <summary>
        /// Only missing directories are created, and each creation is logged to the current run's
        /// log.
        /// </summary>
        private void verzeichnisErstellen(String pfad)
        {
            if (!Directory.Exists(pfad))
            {
                Directory.CreateDirectory(pfad);
                if(StartID != null) Logging("Pfad '" + pfad + "' angelegt.", "INFO");
            }
        }

        private void KontenrahmenLaden()
        {
            // The column count includes one block per configured structure, so the configuration
            // must already be loaded.
            KontenrahmenIO kIO = new KontenrahmenIO(getKontenrahmenDatei(), AnzahlSpaltenGesamt);
            Kontenrahmen = kIO.getKontenrahmen();
            neueKonten = kIO.getNeueKonten();
        }

        private void KontenrahmenSpeichern(int[] strukturen)
        {
            KontenrahmenIO kIO = new KontenrahmenIO(getKontenrahmenDatei(), AnzahlSpaltenGesamt);
            // setStrukturenGespeichert runs only after the file has been written, so a failed
            // write leaves the saved state unchanged.
            kIO.KontenrahmenSpeichern(Kontenrahmen.getKontenrahmenExport(strukturen));
            Kontenrahmen.setStrukturenGespeichert(strukturen);
        }

        /// <summary>
        /// Ein Array von den Strukturnummern, die gespeichert wurden, wird zurückgegeben.
        /// </summary>
        public int[] StrukturenSpeichern(List<Struktur> strukturen)
        {
            // Structures whose Speichern fails are logged and left out of the result, so Speichern
            // does not write their account paths.
            List<int> strukturenGespeichert = new List<int>();
            foreach (Struktur struktur in strukturen)
            {
                if (struktur.Speichern() == true)
                {
                    //Strings für ChangeLog speichern
                    changeLog.Add(new XElement("StrukturSpeichern", new XAttribute("Struktur", struktur.ID)));

                    strukturenGespeichert.Add(struktur.ID);
                }
                else
                {
                    Logging(struktur.Name + " konnte nicht gespeichert werden.", "info");
                }
            }
            return strukturenGespeichert.ToArray();
        }

        /// <summary>
        /// Example: elements A(Struktur=3), B(Struktur=1), A(Struktur=3) and
        /// StrukturSpeichern(Struktur=2) give [1, 3]. A non-numeric Struktur value makes int.Parse
        /// throw.
        /// </summary>
        public int[] geaenderteStrukturen()
        {
            //Die XML-Einträge betreffen nur geänderte Strukturen, außer die Einträge mit dem Namen "StrukturSpeichern"
            int[] changedStrukturen = changeLog.Where(element => !element.Name.ToString().Equals("StrukturSpeichern") && element.Attribute("Struktur") != null)
                .Select(element => int.Parse(element.Attribute("Struktur").Value)).Distinct().ToArray();
            Array.Sort(changedStrukturen);
            return changedStrukturen;
        }

        /// <summary>
        /// Moves a file named in the old scheme into the new one. With XmlDateiname
        /// "struktur{0}.xml", index 2 and structure name "Vertrieb", XmlExportPfad+"struktur2.xml"
        /// becomes XmlPfad+"Vertrieb.xml". The move happens only if the old file exists and the new
        /// one does not. The new path is returned whether or not that file exists.
        /// </summary>
        public String getXmlDatei(int index)
        {
            String xmlAlt = config.Dateipfade.XmlExportPfad;
            String xmlDateiAlt = String.Format(config.Dateipfade.XmlDateiname, index);
            String xmlDateiNeu = config.Strukturdefinitionen[index].Name + ".xml";
            if (File.Exists(xmlAlt + xmlDateiAlt) && !File.Exists(getXmlPfad() + xmlDateiNeu))
            {
                File.Move(xmlAlt + xmlDateiAlt, getXmlPfad() + xmlDateiNeu);
                Logging("Datei '" + xmlAlt + xmlDateiAlt + "' nach '" + getXmlPfad() + xmlDateiNeu + "' verschoben.", "INFO");
            }
            return getXmlPfad() + xmlDateiNeu;
        }

        public String getXmlPfad()
        {
            return config.Dateipfade.XmlPfad;
        }

        public String getKontenrahmenDatei()
        {
            // Directory and file name are simply joined, so the configured directory must end with
            // a separator.
            return config.Dateipfade.KontenrahmenPfad + config.Dateipfade.KontenrahmenCsv;
        }

        public String getStrukturPfad()
        {
            return config.Dateipfade.StrukturPfad;
        }

        public String getStrukturExportPfad()
        {
            return config.Dateipfade.StrukturExportPfad;
        }

        public void Logging(String message, String level)
        {
            // The file is opened in append mode for every message, and each line has the form
            // LEVEL;local time;message, e.g. Logging("x", "info") writes "INFO;<time>;x".
            using (StreamWriter sw = new StreamWriter(String.Format("config\\logs\\garnolin.{0}.log",StartID), true, Constants.CsvEncoding))
            {
                sw.WriteLine(level.ToUpper() + ";" + DateTime.Now + ";" + message);
                sw.Close();
            }
        }

        public String[] Strukturauswahl()
        {
            // The names come in ID order, so a selection index can be passed straight to
            // getStrukturById or getKontenrahmen.
            return config.Strukturdefinitionen.Select(s => s.Name).ToArray();
        }

        public Struktur getStrukturById(int id)
        {
            return config.Strukturdefinitionen[id];
        }

        public KontenrahmenFilter getKontenrahmen(int id)
        {
            // Each call builds a new KFStruktur over the shared Kontenrahmen for one structure.
            return new KFStruktur(Kontenrahmen, getStrukturById(id));
        }

        /// <summary>
        /// Each structure takes 10 columns after the Constants.Kdf account columns, e.g. 3
        /// structures give Constants.Kdf + 30.
        /// </summary>
        public int AnzahlSpaltenGesamt
        {
            get
            {
                return Constants.Kdf + AnzahlStrukturen * Constants.AnzahlSpaltenProStruktur;
            }
        }

        public int AnzahlStrukturen
        {
            get
            {
                return config.Strukturdefinitionen.Count;
            }
        }

        /// <summary>
        /// If config is null nothing is saved; otherwise the configuration is saved even when
        /// strukturenSpeichern is false.
        /// </summary>
        public void Speichern(bool strukturenSpeichern, List<Struktur> strukturen)
        {
            if (config != null)
            {
                //Alle Strukturen speichern, which have been changed
                if (strukturenSpeichern)
                {
                    int[] strukturenGespeichert = StrukturenSpeichern(strukturen);
                    KontenrahmenSpeichern(strukturenGespeichert);
                }

                config.Save();
            }
        }

        public String getMetafilter(int index)
        {
            // The index is the position in Suchfilter, matching the order of getMetafilterListe.
            return config.Suchfilter[index].Regex;
        }

        public void MetafilterHinzufuegen(String bezeichnung, String regex)
        {
            config.Suchfilter.Add(new Suchfilter(bezeichnung, regex));
        }

        public String[] getMetafilterListe()
        {
            return config.Suchfilter.Select(eintrag => eintrag.Bezeichnung).ToArray();
        }

        public KontoDatenfeld getKontoDatenfeld(int index)
        {
            return config.KontoDatenfelder[index];
        }

        public String getChangeLog()
        {
            // Each element's XML text is followed by "\n"; an empty log gives "".
            String result = "";
            foreach (XElement ele in changeLog)
            {
                result += ele.ToString() + "\n";
            }
            return result;
        }

        /// <summary>
        /// The export copy is preferred over the import copy; if neither exists, the exception
        /// names only "&lt;strukturname&gt;.csv".
        /// </summary>
        public string getCsvDatei(string strukturname)
        {
            if (File.Exists(getExportCsvDatei(strukturname)))
            {
                return getExportCsvDatei(strukturname);
            }
            else if (File.Exists(getImportCsvDatei(strukturname)))
            {
                return getImportCsvDatei(strukturname);
            }
            else
            {
                throw new FileNotFoundException(strukturname + ".csv");
            }
        }

        public string getExportCsvDatei(string strukturname)
        {
            return getStrukturExportPfad() + strukturname + ".csv";
        }

        public string getImportCsvDatei(string strukturname)
        {
            return getStrukturPfad() + strukturname + ".csv";
        }

        /// <summary>
        /// StrukturCsv is always present, and each other key is added only when its file name is
        /// set, prefixed with ExportPfad.
        /// </summary>
        public Dictionary<String, String> exportDateien(int id)
        {
            Struktur struktur = config.Strukturdefinitionen[id];
            Dictionary<String, String> exportPfade = new Dictionary<string, string>();
            exportPfade.Add("StrukturCsv", this.getExportCsvDatei(struktur.Name));
            if(struktur.ExportAdjazenz != null && !struktur.ExportAdjazenz.Equals("")) exportPfade.Add("AdjazenzCsv", config.Dateipfade.ExportPfad + struktur.ExportAdjazenz);
            if(struktur.ExportUebersetzung != null && !struktur.ExportUebersetzung.Equals("")) exportPfade.Add("UebersetzungCsv", config.Dateipfade.ExportPfad + struktur.ExportUebersetzung);
            if(struktur.ExportUebersetzungStk != null && !struktur.ExportUebersetzungStk.Equals("")) exportPfade.Add("UebersetzungStkCsv", config.Dateipfade.ExportPfad + struktur.ExportUebersetzungStk);
            if (struktur.ExportStk != null && !struktur.ExportStk.Equals("")) exportPfade.Add("KontenrahmenStk", config.Dateipfade.ExportPfad + struktur.ExportStk);
            if (struktur.ExportHerstellerKontenrahmen != null && !struktur.ExportHerstellerKontenrahmen.Equals("")) exportPfade.Add("HerstellerKontenrahmenCsv", config.Dateipfade.ExportPfad + struktur.ExportHerstellerKontenrahmen);
            return exportPfade;
        }

        internal void SuchfilterSpeichern(Suchfilter suchfilter)
        {
            if(!config.Suchfilter.Contains(suchfilter)){
                config.Suchfilter.Add(suchfilter);
            }
        }

        internal KontoDatenfeld KontoDatenfeld(int i)
        {
            return config.KontoDatenfelder[i];
        }

        internal List<Struktur> getStrukturdefinitionen()
        {
            return config.Strukturdefinitionen;
        }

        internal void StrukturSpeichern(Struktur struktur)
        {
            // The added structure keeps the ID it carries; IDs are assigned from list positions
            // only when the configuration is loaded.
            if (!config.Strukturdefinitionen.Contains(struktur))
            {
                config.Strukturdefinitionen.Add(struktur);
            }
        }

        public void EinstellungenAendern(System.Windows.Forms.FormClosedEventHandler formClosedEventHandler)
        {

            // The form works on the live config object, and the caller's handler is attached
            // before the non-modal Show, so it runs when the form closes.
            EinstellungenAendern settingsForm = new EinstellungenAendern(config);
            
            settingsForm.FormClosed += formClosedEventHandler;
            settingsForm.Show();
        }
    }

    
}
