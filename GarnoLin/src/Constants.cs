/*
 * Shared settings for the whole program: relative paths for config and log files, the CSV
 * separator and encoding, the ten account data fields that lead each account record, the column
 * count per structure, and the colours used to mark account levels and faulty accounts. The paths
 * are relative, so they resolve against the process working directory.
 */
using System.Collections.Generic;
using System.Text;

// ReSharper disable once CheckNamespace
using System.Drawing;

namespace GarnoLin
{
    // Variablenköpfe für Kontendatenfelder. Beim Einlesen werden sie wie folgt erkannt:
    // Konto_Nr, Konto_Bezeichnung, Konto_Art, Kostenstelle, STK, Konto_1, Konto_2, Konto_3, Konto_4, Konto_5

    internal static class Constants
    {
        public const string KontenText = "Konten";
        /// <summary>
        /// Each structure adds this many CSV columns after the Kdf account fields.
        /// Einstellungen.AnzahlSpaltenGesamt computes Kdf + structures × 10, for example 10 + 3 ×
        /// 10 = 40 columns for three structures.
        /// </summary>
        public const int AnzahlSpaltenProStruktur = 10;

        public const string ConfigPfad = @"config\";
        public const string ConfigDatei = ConfigPfad + "garnolin.xml";
        public const string ConfigDateiAlt = ConfigPfad + "config.xml";
        public const string ConfigDateiKdf = ConfigPfad + "datenfelder.xml";
        public const string LogPfad = @"logs\";
        public const string LogDatei = LogPfad + "garnolin.log";

        public const string Passwort = "PASSWORT_PLATZHALTER";

        public static List<string> KontoDatenfelder = new List<string>{"Konto_Nr", "Konto_Bezeichnung", "Konto_Art", "Kostenstelle", "STK", "Konto_1", "Konto_2", "Konto_3", "Konto_4", "Konto_5"};
        /// <summary>
        /// Static initializers run in textual order, so the list exists when its count is taken.
        /// Kdf is fixed at 10 at type initialization and does not follow later changes to the list.
        /// </summary>
        public static int Kdf = KontoDatenfelder.Count; 
        public static char Semikolon = ';';
        public static char[] SemikolonArray = { Semikolon };
        /// <summary>
        /// Nine separators delimit ten empty fields, one for each account data field.
        /// </summary>
        public static string Leerstelle = new string(Semikolon, 9);
        /// <summary>
        /// With the "XX" prefix this is a ten-field record whose first field reads XX and whose
        /// other fields are empty.
        /// </summary>
        public static string Aussortiert = "XX" + Leerstelle;
        public static Encoding CsvEncoding = Encoding.Default;
        public static Color ColorKontenebene = Color.SlateBlue;
        public static Color ColorKontoFehlerhaft = Color.DarkRed;
        public static Color ColorDefault = Color.Black;
    }
}
