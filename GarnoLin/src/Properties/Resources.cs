/*
 * Gives the program's user-facing strings by name from the embedded resource table; each property
 * asks one shared ResourceManager for its key at every read, so the text follows the current UI
 * culture of the caller and a key missing from the table yields null.
 */
using System.Resources;

namespace GarnoLin.Properties
{
    /// <summary>
    /// The strings of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource's full name, or every lookup throws
        /// MissingManifestResourceException.
        /// </summary>
        private static readonly ResourceManager ResourceManager = new ResourceManager("GarnoLin.Properties.Resources", typeof(Resources).Assembly);

        internal static string Hauptfenster_Datensicherung_DatenGesichert { get { return ResourceManager.GetString("Hauptfenster_Datensicherung_DatenGesichert"); } }

        internal static string Hauptfenster_Datensicherung_ImportErfolgreich { get { return ResourceManager.GetString("Hauptfenster_Datensicherung_ImportErfolgreich"); } }

        internal static string Hauptfenster_MetaSuche_KeinWeitererEintrag { get { return ResourceManager.GetString("Hauptfenster_MetaSuche_KeinWeitererEintrag"); } }

        internal static string VerzeichnisWaehlen_NeuerEintrag_NameLeer { get { return ResourceManager.GetString("VerzeichnisWaehlen_NeuerEintrag_NameLeer"); } }

        internal static string VerzeichnisWaehlen_NeuerEintrag_UngueltigesVerzeichnis { get { return ResourceManager.GetString("VerzeichnisWaehlen_NeuerEintrag_UngueltigesVerzeichnis"); } }
    }
}
