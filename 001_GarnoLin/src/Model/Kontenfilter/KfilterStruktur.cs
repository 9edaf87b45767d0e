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
        private readonly Regex _kontenfilter;

        public KfilterStruktur(Kontenrahmen kontenrahmen, IStruktur struktur)
        {
            _kontenrahmen = kontenrahmen;
            _struktur = struktur;
            try
            {
                _kontenfilter = new Regex(struktur.Kontenfilter);
            }
            catch (Exception)
            {
                // An invalid pattern falls back to an empty regex, which matches every account.
                _kontenfilter = new Regex("");
            }
        }

        public List<IKonto> GetKonten()
        {
            return _kontenrahmen.GetKonten().Where(Passt).ToList();
        }

        public List<IKonto> GetKonten(IStrukturPfad pfad)
        {
            return _kontenrahmen.GetKonten(_struktur.ID, pfad).Where(Passt).ToList();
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
        private bool Passt(IKonto kto)
        {
            return _kontenfilter.IsMatch(((Konto)kto).GetKontoDatensatz());
        }
    }
}
