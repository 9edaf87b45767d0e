/*
 * Static cache of one tree reader per structure. Laden creates the reader on first request and
 * returns its root node. Speichern, Loeschen and NeuEinlesen act only on structures already in the
 * cache and return false otherwise, so a structure must be loaded before it can be saved.
 * GeoeffneteStrukturen lists the structures loaded so far.
 */
using System.Collections.Generic;
using System.Linq;

// ReSharper disable once CheckNamespace

namespace GarnoLin.ViewModel
{
    internal class StrukturbaumBuilder
    {
        /// <summary>
        /// Cache of one tree reader per structure; Loeschen removes the entry, so the next Laden
        /// builds the emptied tree.
        /// </summary>
        private static readonly Dictionary<Base.IStruktur, IO.StrukturbaumIO> _archiv = new Dictionary<Base.IStruktur, IO.StrukturbaumIO>();

        public static Base.IEbeneTreeNode Laden(Base.IStruktur struktur)
        {
            // The key is the structure object itself, so lookups depend on IStruktur equality.
            if (!_archiv.ContainsKey(struktur))
            {
                _archiv.Add(struktur, new IO.StrukturbaumIO(struktur));
            }

            return _archiv[struktur].Wurzelknoten;
        }

        public static bool Speichern(Base.IStruktur struktur)
        {
            if (!_archiv.ContainsKey(struktur))
                return false;

            _archiv[struktur].Speichern();
            return true;
        }

        public static bool Loeschen(Base.IStruktur struktur)
        {
            if (!_archiv.ContainsKey(struktur))
                return false;

            _archiv[struktur].Loeschen();
            // The entry is removed after its tree is deleted, so the next Laden creates a fresh
            // reader.
            _archiv.Remove(struktur);
            return true;
        }

        public static bool NeuEinlesen(Base.IStruktur struktur, Dateiformat dateiformat, string dateiname)
        {
            if (!_archiv.ContainsKey(struktur))
                return false;

            _archiv[struktur].NeuEinlesen(dateiformat, dateiname);
            return true;
        }

        public static List<Base.IStruktur> GeoeffneteStrukturen()
        {
            // Copies the keys so that callers can iterate while the cache changes.
            return _archiv.Keys.ToList();
        }
    }
}
