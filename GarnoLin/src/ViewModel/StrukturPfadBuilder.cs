using System.Collections.Generic;
using GarnoLin.Model;

namespace GarnoLin.ViewModel
{
    /// <summary>
    /// Builds structure paths from their semicolon form. Each path text is built once, so equal
    /// paths are the same object and compare equal with Equals and ==.
    /// </summary>
    internal static class StrukturPfadBuilder
    {
        private static readonly Dictionary<string, StrukturPfad> _pfade = new Dictionary<string, StrukturPfad>();

        public static StrukturPfad Build(string csv)
        {
            var pfad = new StrukturPfad(csv);
            StrukturPfad vorhanden;
            if (_pfade.TryGetValue(pfad.ToString(), out vorhanden)) return vorhanden;
            _pfade.Add(pfad.ToString(), pfad);
            return pfad;
        }
    }
}
