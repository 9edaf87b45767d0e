/*
 * Loads and saves the program config as XML at one path with XmlSerializer. Laden returns built-in
 * defaults when no file exists; otherwise it deserializes the file and moves fields from the older
 * nested Einstellungen layout up to the top level before handing the config out. Speichern
 * serializes the whole object back, so a file loaded in the old layout is rewritten in the new one
 * on the next save.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GarnoLin.Model;

namespace GarnoLin.ViewModel.IO
{
    /// <summary>
    /// Reads and writes the config file (GarnoLinConfig).
    /// </summary>
    internal class GarnoLinConfigIO
    {
        private readonly string _datei;

        public GarnoLinConfigIO(string datei)
        {
            // Only the path is stored; the file is first touched by Laden or Speichern.
            _datei = datei;
        }

        /// <summary>
        /// A missing file gives the defaults; nothing is written until Speichern.
        /// </summary>
        public object Laden()
        {
            if (!File.Exists(_datei)) return NeueKonfiguration();

            GarnoLinConfig config;
            using (var streamReader = File.OpenText(_datei))
            {
                // Malformed XML makes Deserialize throw InvalidOperationException, which is not
                // caught here.
                config = (GarnoLinConfig)new XmlSerializer(typeof(GarnoLinConfig)).Deserialize(streamReader);
            }
            VersionsUpdate(config);
            return config;
        }

        /// <summary>
        /// Old files kept everything under an Einstellungen element; it is moved to the top level,
        /// and clearing it means Speichern writes only the new layout.
        /// </summary>
        private static void VersionsUpdate(GarnoLinConfig config)
        {
            if (config.Einstellungen == null) return;
            // These copies replace any top-level values the file also held.
            config.Dateipfade = config.Einstellungen.Dateipfade;
            config.KontoDatenfelder = config.Einstellungen.KontoDatenfelder;
            config.Strukturdefinitionen = config.Einstellungen.Strukturdefinitionen;
            config.Suchfilter = config.Einstellungen.Suchfilter;
            config.KontenManuellVerwalten = config.Einstellungen.KontenManuellVerwalten;
            config.Einstellungen = null;
        }

        private static GarnoLinConfig NeueKonfiguration()
        {
            // Five structures in fixed order, one data field per entry of
            // Constants.KontoDatenfelder and one search filter with an empty pattern.
            return new GarnoLinConfig
                   {
                       Strukturdefinitionen = new List<Struktur>
                                              {
                                                  new Struktur("Struktur_FB", ""),
                                                  new Struktur("Struktur_TEK", "Tägliche Erfolgskontrolle"),
                                                  new Struktur("Struktur_GuV", "Gewinn- und Verlustrechnung"),
                                                  new Struktur("Struktur_Bilanz", "Bilanzkonten"),
                                                  new Struktur("Struktur_BPI", "Herstellerreporting")
                                              },
                       KontoDatenfelder = Constants.KontoDatenfelder.Select(feld => new KontoDatenfeld(feld)).ToList(),
                       Suchfilter = new List<Suchfilter> {new Suchfilter("Alle Konten", "")}
                   };
        }

        public void Speichern(GarnoLinConfig config)
        {
            // CreateText truncates an existing file, so the file holds only the config written
            // last.
            using (var streamWriter = File.CreateText(_datei))
            {
                new XmlSerializer(typeof(GarnoLinConfig)).Serialize(streamWriter, config);
            }
        }
    }
}
