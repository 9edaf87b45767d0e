/*
 * Holds relative folder paths serialized under a Dateipfade root. It derives export folders from
 * them by appending the CSV name as a subfolder.
 */
using System.Xml.Serialization;

namespace GarnoLin
{
    [XmlRoot("Dateipfade")]
    public class DateipfadeXml
    {
        public string KontenrahmenPfad { get; set; }
        public string KontenrahmenCsv { get; set; }
        public string StrukturPfad { get; set; }
        public string XmlPfad { get; set; }
        public string ExportPfad { get; set; }

        /// <summary>
        /// Recomputed on each read; with the defaults, Xml\ plus Kontenrahmen.csv plus a backslash
        /// gives Xml\Kontenrahmen.csv\.
        /// </summary>
        public string XmlExportPfad { get { return XmlPfad + KontenrahmenCsv + "\\"; } }
        /// <summary>
        /// Returns a pattern with a {0} placeholder, not a finished file name.
        /// </summary>
        public string XmlDateiname { get { return "treeview{0}.xml"; } }
        public string StrukturExportPfad { get { return StrukturPfad + KontenrahmenCsv + "\\"; } }

        public string[] AllePfade
        {
            get
            {
                // Includes both derived export folders, so the six entries reflect the current
                // values.
                return new string[] { KontenrahmenPfad, StrukturPfad, StrukturExportPfad, XmlPfad, XmlExportPfad, ExportPfad };
            }
        }

        public DateipfadeXml()
        {
            KontenrahmenPfad = "Kontenrahmen\\";
            KontenrahmenCsv = "Kontenrahmen.csv";
            StrukturPfad = "Strukturen\\";
            XmlPfad = "Xml\\";
            ExportPfad = "Export\\";
        }
    }
}
