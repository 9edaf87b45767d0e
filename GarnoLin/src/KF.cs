/*
 * Search filters built on KF: KFSuche supplies each account's lowercased text as the value to
 * filter and can chain one filter per search term, while KFMetafilter passes its arguments to KF
 * unchanged.
 */
using System;
using System.Collections.Generic;

namespace GarnoLin
{
    internal class KFSuche : KF
    {
        public KFSuche(KontenrahmenFilter kf, string filter, bool first) : base(kf, filter)
        {
            if (first) setKontenfilter("^" + filter.ToLower());
        }

        public KFSuche(KontenrahmenFilter kf, List<string> filter) : base(kf, filter[0])
        {
            // Consumes the caller's list: each level takes the first term and removes it, so the
            // list is empty afterwards and the last level wraps kf.
            filter.RemoveAt(0);
            if (filter.Count > 0) kontenrahmenFilter = new KFSuche(kf, filter);
            else kontenrahmenFilter = kf;
        }

        protected override string kontoinfo(Konto kto)
        {
            return kto.ToString().ToLower();
        }
    }

    internal class KFMetafilter : KF
    {
        public KFMetafilter(KontenrahmenFilter kf, string filter) : base(kf, filter)
        {
        }
    }
}
