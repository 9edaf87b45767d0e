/*
 * Narrows the accounts of a wrapped IKontenfilter to those whose lowercased record matches a
 * case-insensitive regular expression, so filters can be stacked on one another. Both GetKonten
 * overloads ask the wrapped filter first and then test each account, Count reruns that query, and
 * moves pass straight through unfiltered.
 */
using GarnoLin.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace GarnoLin.Model.Kontenfilter {
	abstract class Kfilter : IKontenfilter {
		protected Regex Kontenfilter;
		protected IKontenfilter KontenrahmenFilter;
		protected Kfilter(IKontenfilter kf, string filter) {
			SetKontenfilter(filter);
			this.KontenrahmenFilter = kf;
		}

		protected void SetKontenfilter(string filter) {
			try {
				// The record is lowercased and the pattern ignores case, so the filter ignores case
				// and escapes such as \D keep their meaning.
				this.Kontenfilter = new Regex(filter, RegexOptions.IgnoreCase);
			} catch (Exception) {
				// An invalid pattern becomes the empty pattern, which matches every record, so the
				// filter then lets all accounts through.
				this.Kontenfilter = new Regex("");
			}
		}

		protected virtual string Kontoinfo(Konto kto) {
			return kto.GetKontoDatensatz().ToLower();
		}

		public List<IKonto> GetKonten() {
			return KontenrahmenFilter.GetKonten().Cast<Konto>().Where(kto => Kontenfilter.IsMatch(Kontoinfo(kto))).Select<Konto, IKonto>(kto => kto).ToList();
		}

		public List<IKonto> GetKonten(IStrukturPfad pfad) {
			return KontenrahmenFilter.GetKonten(pfad).Cast<Konto>().Where(kto => Kontenfilter.IsMatch(Kontoinfo(kto))).Select<Konto, IKonto>(kto => kto).ToList();
		}

		public int Count(IStrukturPfad pfad) {
			return GetKonten(pfad).Count;
		}

		public void KontenVerschieben(List<IKonto> konten, IStrukturPfad nach) {
			KontenrahmenFilter.KontenVerschieben(konten, nach);
		}

	}
}
