using System;
using System.Collections.Generic;
using System.Linq;
using GarnoLin.Base;

// ReSharper disable once CheckNamespace

namespace GarnoLin.Model.Kontenfilter
{
    internal class KontenfilterSpezial
    {
        private readonly IKontenfilter _kontenrahmenFilter;
        private readonly IStrukturPfad _strukturPfad;
        private readonly IStrukturPfad _vergleichsPfad;

        public KontenfilterSpezial(IKontenfilter kf, IStrukturPfad strukturPfad, IStrukturPfad vergleichsPfad)
        {
            _kontenrahmenFilter = kf;
            _strukturPfad = strukturPfad;
            _vergleichsPfad = vergleichsPfad;
        }

        /// <summary>
        /// Returns the accounts of the first path whose number matches the filter from the
        /// character after its last dot to the filter's length, and whose remainder beyond the
        /// filter's length also occurs in an account of the second path. For example, with "12.34"
        /// the positions 3 and 4 must read "34". Account numbers shorter than the filter never match.
        /// </summary>
        public List<IKonto> GetKonten(string suchfilter)
        {
            int pos = 0;
            if (suchfilter.Contains('.'))
                pos = suchfilter.LastIndexOf('.') + 1;

            // Cross join of both account lists, so the cost is the product of their sizes;
            // Distinct removes an account that matched several partners.
            return _kontenrahmenFilter
                .GetKonten(_strukturPfad)
                .SelectMany(kto => _kontenrahmenFilter.GetKonten(_vergleichsPfad), (kto, kto2) => new { kto, kto2 })
                .Where(d => d.kto.KontoNr.Length >= suchfilter.Length && d.kto2.KontoNr.Length >= suchfilter.Length && d.kto.KontoNr.Substring(pos, suchfilter.Length - pos).Equals(suchfilter.Substring(pos)) && d.kto.KontoNr.Substring(suchfilter.Length).Equals(d.kto2.KontoNr.Substring(suchfilter.Length)))
                .Select(c => c.kto)
                .Distinct()
                .ToList();
        }
    }
}
