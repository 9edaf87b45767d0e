/*
 * Holds the list of accounts and answers queries on it for one structure id at a time: the
 * accounts on a given path, all paths in use, and the distinct values of a data field. Each
 * account keeps its own path per structure id. Renaming a path, moving accounts and marking
 * filtered-out accounts all work by calling SetPfad on the affected accounts. Adding an account
 * fails when its number is already present. Each path rename is also appended as an XElement to a
 * change log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using GarnoLin.Base;
using GarnoLin.ViewModel;

namespace GarnoLin.Model
{
    public class Kontenrahmen
    {
        /// <summary>
        /// GetKonten() with no arguments hands out this same list object, so callers that change it
        /// change the frame.
        /// </summary>
        private readonly List<IKonto> _konten = new List<IKonto>();
        /// <summary>
        /// Each rename appends one element holding the structure id and the old and new path as
        /// attributes.
        /// </summary>
        private readonly List<XElement> _changeLog = new List<XElement>();

        public List<IKonto> GetKonten(int id, IStrukturPfad strukturPfad)
	    {         
            // Only when no accounts exist at all and the empty path is asked for does this return
            // the single placeholder account; for any other path an empty frame gives an empty
            // list.
            if (_konten.Count == 0 && strukturPfad.Equals(StrukturPfad.Leerstelle)) return new List<IKonto>() { Konto.KontenrahmenNichtVorhanden };
            return _konten.Where(kto => kto.GetStrukturPfad(id).Equals(strukturPfad)).ToList();
        }

	    public List<IKonto> GetKonten()
	    { 
			return _konten;
	    }

        public List<string> AlleKontenpfade(int id)
        {
             // Paths are compared by their text, so accounts sharing a path yield one entry.
             return _konten.Select(kto => kto.GetStrukturPfad(id).ToString()).Distinct().ToList();
        }

        public void KontenpfadUmbenennen(int id, string pfadAlt, string pfadNeu)
        {
            // Matches the path itself and paths under it, that is paths starting with pfadAlt.
            var konten = _konten.Where(kto => kto.GetStrukturPfad(id).ToString().StartsWith(pfadAlt + ";") || kto.GetStrukturPfad(id).ToString().Equals(pfadAlt)).ToList();
            foreach (var konto in konten)
            { 
				// The old prefix is cut off by length and the new path is put in front, so
				// renaming "A;B" to "A;C" turns "A;B;X" into "A;C;X". The ";" check above keeps
				// "A;BC" from being caught by "A;B".
				konto.SetPfad(id, StrukturPfadBuilder.Build(pfadNeu + konto.GetStrukturPfad(id).ToString().Substring(pfadAlt.Length)));
            }
			_changeLog.Add(new XElement("KontenpfadUmbenennen",
							new XAttribute("Struktur", id),
							new XAttribute("param0", pfadAlt),
							new XAttribute("param1", pfadNeu)));
        }

        public void KontenVerschieben(int id, List<IKonto> konten, IStrukturPfad pfad)
        {
            foreach (var konto in konten)
            {
                // Every given account gets the same target path for this structure id.
                konto.SetPfad(id, pfad);
            }
        }

        public string[] GetKontoDatenfeldOptionen(int i)
        {
            string[] datenfeldOptionen = _konten.Select(kto => kto.GetValue(i)).Distinct().ToArray();
            // Sorted with the default string comparison, so callers get the options in a stable
            // order.
            Array.Sort(datenfeldOptionen);
            return datenfeldOptionen;
        }

		public object[] GetKontenXml(int id, IStrukturPfad pfad)
		{
			return GetKonten(id, pfad).Select(kto => kto.GetKontoXml()).ToArray();
		}

        public bool KontoHinzufuegen(IKonto neuesKonto)
        {
            // Any existing account with the same number makes the add fail, which keeps account
            // numbers unique within the list.
            int vorhandeneKonten = _konten.Where(kto => kto.KontoNr.Equals(neuesKonto.KontoNr)).Select(kto => 1).Sum();
            if (vorhandeneKonten > 0) return false;
            _konten.Add(neuesKonto);
            return true;
        }

        public void AusgefilterteKontenMarkieren(int id, IKontenfilter kf)
        {
            // Accounts the filter still shows under Aussortiert go back to the empty path first,
            // so an earlier marking is undone before the new one is applied.
            kf.KontenVerschieben(kf.GetKonten(StrukturPfad.Aussortiert), StrukturPfad.Leerstelle);
            var kontenAuswahl = kf.GetKonten();
            // Every account of the frame that is not in the filter's current selection is moved to
            // Aussortiert.
            foreach (var kto in _konten.Where(kto => !kontenAuswahl.Contains(kto)))
            {
                kto.SetPfad(id, StrukturPfad.Aussortiert);
            }
        }

        public string[] GetKontenrahmenExport(int[] strukturen)
        {
            return _konten.Select(kto => kto.GetKontoCsv(strukturen)).ToArray();
        }

        public void SetStrukturenGespeichert(int[] strukturen)
        {
            // Each entry is cast to Konto here, so an IKonto of any other type throws
            // InvalidCastException.
            foreach (Konto kto in _konten)
            {
                kto.SetPfadBackup(strukturen);
            }
        }

		public IKonto StringToKonto(string konto)
		{ 
			// Prefix match: "12" also hits an account whose text starts with "123", and the first
			// such account in list order wins. If nothing matches, null is returned.
			var treffer = _konten.Where(kto => kto.ToString().StartsWith(konto)).ToList();
			return treffer.Count >= 1 ? treffer.First() : null;
		}

	    public void SetKontenChecked(bool kontoChecked)
	    {
		    foreach (var konto in _konten)
		    {
				konto.Checked = kontoChecked;
		    }
	    }

	    /// <summary>
	    /// A new list is built on every access.
	    /// </summary>
	    public List<IKonto> NeueKonten { get { return _konten.Where(kto => kto.Neu).ToList(); } }
    }
}
