using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GarnoLin.Base;

namespace GarnoLin.Model.Kontenfilter
{
    /// <summary>
    /// Wraps a Kontenrahmen so that only the accounts matching the structure's Kontenfilter are
    /// seen, with the paths of that structure.
    /// </summary>
    internal class KfilterStruktur : IKontenfilter
    {
        private readonly Kontenrahmen _kontenrahmen;
        private readonly IStruktur _struktur;

        public KfilterStruktur(Kontenrahmen kontenrahmen, IStruktur struktur)
        {
            _kontenrahmen = kontenrahmen;
            _struktur = struktur;
        }

        /// <summary>
        /// The structure's current pattern, so a changed Kontenfilter applies at once.
        /// </summary>
        private Regex Kontenfilter
        {
            get
            {
                try
                {
                    return new Regex(_struktur.Kontenfilter);
                }
                catch (Exception)
                {
                    // An invalid pattern falls back to an empty regex, which matches every account.
                    return new Regex("");
                }
            }
        }

        public List<IKonto> GetKonten()
        {
            return Filtern(_kontenrahmen.GetKonten());
        }

        public List<IKonto> GetKonten(IStrukturPfad pfad)
        {
            return Filtern(_kontenrahmen.GetKonten(_struktur.ID, pfad));
        }

        public int Count(IStrukturPfad pfad)
        {
            return GetKonten(pfad).Count;
        }

        /// <summary>
        /// Moves the given accounts as passed to it; the filter is not applied here.
        /// </summary>
        public void KontenVerschieben(List<IKonto> konten, IStrukturPfad nach)
        {
            _kontenrahmen.KontenVerschieben(_struktur.ID, konten, nach);
        }

        /// <summary>
        /// The filter is applied to the account record, not only to the account number.
        /// </summary>
        private List<IKonto> Filtern(IEnumerable<IKonto> konten)
        {
            var kontenfilter = Kontenfilter;
            return konten.Where(kto => kontenfilter.IsMatch(((Konto)kto).GetKontoDatensatz())).ToList();
        }
    }
}
