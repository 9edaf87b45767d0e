using System;
using System.IO;
using System.Linq;
using GarnoLin.View;
using Ionic.Zip;

namespace GarnoLin.ViewModel
{
    /// <summary>
    /// Backs the program's data files up into a password-protected zip and restores them from one.
    /// </summary>
    internal static class Datensicherung
    {
        /// <summary>
        /// Writes the config, the chart of accounts and each structure's XML and CSV, as far as they
        /// exist, into a zip in the working folder.
        /// </summary>
        public static string Sicherung(Einstellungen einstellungen)
        {
            var dateien = new[] {Constants.ConfigDatei, einstellungen.GetKontenrahmenDatei()}
                .Concat(einstellungen.GetXmlDateien())
                .Concat(einstellungen.Strukturauswahl().Select(einstellungen.GetExportCsvDatei))
                .Where(File.Exists).Distinct();
            var zipDatei = string.Format("Datensicherung_{0:yyyyMMdd_HHmmss}.zip", DateTime.Now);
            using (var zip = new ZipFile {Password = Constants.Passwort})
            {
                foreach (var datei in dateien) zip.AddEntry(datei, File.ReadAllBytes(datei));
                zip.Save(zipDatei);
            }
            return zipDatei;
        }

        /// <summary>
        /// Lets the user choose a backup and restores it; false when none was chosen.
        /// </summary>
        public static bool Rücksicherung()
        {
            var zipDatei = Steuerelemente.FileDialogAnzeigen(".zip-Archive|*.zip", "");
            if (zipDatei == "") return false;
            Entpacken(zipDatei);
            return true;
        }

        /// <summary>
        /// The zip stores "config\garnolin.xml" as "config/garnolin.xml"; each file is written back
        /// under the name the program reads.
        /// </summary>
        internal static void Entpacken(string zipDatei)
        {
            using (var zip = ZipFile.Read(zipDatei))
            {
                foreach (var eintrag in zip.Where(e => !e.IsDirectory))
                {
                    using (var datei = File.Create(eintrag.FileName.Replace('/', '\\')))
                    {
                        eintrag.ExtractWithPassword(datei, Constants.Passwort);
                    }
                }
            }
        }
    }
}
