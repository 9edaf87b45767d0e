using System.Collections.Generic;
using GarnoLin.Base;
using System.Linq;

namespace GarnoLin.Model
{
    /// <summary>
    /// Verwaltet die Einstellungen der "echten" Kontodatenfelder
    /// </summary>
    internal class KontoDatenfelder
    {
        internal KontoDatenfelder(List<KontoDatenfeld> kontoDatenfelder)
        {
            // The list is stored as passed, not copied.
            _kontoDatenfelder = kontoDatenfelder;
        }

        /// <summary>
        /// Liefer den Namen einer Option für den Index des Konto-Datenfeldes
        /// </summary>
        /// <param name="index">Index "echtes" Konto Datenfeld</param>
        /// <param name="wert">Werteinhalt der Option</param>
        /// <returns>Name der Option</returns>
        public string GetOptionName(int index, string wert)
        {
            // A field without options, or a value without a matching option, returns the value
            // unchanged.
            if (_kontoDatenfelder[index].Optionen.Count > 0)
            {
                var optionen =
                    _kontoDatenfelder[index].Optionen.Where(option => option.Wert.Equals(wert)).Select(
                        option => option.ToString());
                if (optionen.Count() > 0)
                {
                    // If several options share the value, the first one wins.
                    return optionen.First();
                }
            }
            return wert;
        }

        /// <summary>
        /// Liefer den Optionswert für den Namen einer Option
        /// </summary>
        /// <param name="index">Index "echtes" Konto Datenfeld</param>
        /// <param name="name">Name der Option</param>
        /// <returns>Text Inhalt der Option</returns>
        public string GetOptionWert(int index, string name)
        {
            // Inverse of GetOptionName, matched on the option's ToString text. An unknown name is
            // returned as is.
            if (_kontoDatenfelder[index].Optionen.Count > 0)
            {
                var optionen =
                    _kontoDatenfelder[index].Optionen.Where(option => option.ToString().Equals(name)).Select(
                        option => option.Wert);
                if (optionen.Count() > 0)
                {
                    return optionen.First();
                }
            }
            return name;
        }

        private readonly List<KontoDatenfeld> _kontoDatenfelder;
    }
}
