using System.Collections.Generic;
using System.Linq;
using GarnoLin.Base;
using GarnoLin.ViewModel;

namespace GarnoLin.Model
{
    /// <summary>
    /// One account's record: Constants.Kdf data fields, then one 10-column path per structure,
    /// indexed by structure ID.
    /// </summary>
    public class KontoIO
    {
        /// <summary>
        /// Set from the config before the chart is read and when a structure is added; every record
        /// gets and writes at least this many paths.
        /// </summary>
        public static int AnzahlStrukturen;

        private static readonly string _verschEintraege = "*";

        public List<string> KontoKmf = new List<string>();

        private readonly List<IStrukturPfad> _pfadBackup;

        private readonly List<IStrukturPfad> _pfad = new List<IStrukturPfad>();

        /// <summary>
        /// Up to Constants.Kdf fields are read and the rest filled with empty strings; each
        /// following block of 10 columns becomes one structure path.
        /// </summary>
        public KontoIO(string[] csv)
        {
            KontoKmf.AddRange(csv.Take(Constants.Kdf));
            while (KontoKmf.Count < Constants.Kdf) KontoKmf.Add("");

            for (var i = 0; i < AnzahlStrukturen || Constants.Kdf + i * Constants.AnzahlSpaltenProStruktur + Constants.AnzahlSpaltenProStruktur <= csv.Length; i++)
            {
                _pfad.Add(Constants.Kdf + i * Constants.AnzahlSpaltenProStruktur + Constants.AnzahlSpaltenProStruktur <= csv.Length
                              ? StrukturPfadBuilder.Build(string.Join(";", csv, Constants.Kdf + i * Constants.AnzahlSpaltenProStruktur, Constants.AnzahlSpaltenProStruktur))
                              : StrukturPfad.Leerstelle);
            }
            // The backup holds the last saved paths, so unsaved edits can be left out when
            // exporting.
            _pfadBackup = new List<IStrukturPfad>(_pfad);
        }

        /// <summary>
        /// The data fields as one record, with a trailing ';'.
        /// </summary>
        public override string ToString()
        {
            return string.Join(";", KontoKmf.ToArray()) + ";";
        }

        /// <summary>
        /// Paths of the given structures are written as edited; the others use the saved backup, so
        /// unsaved changes to other structures are never written.
        /// </summary>
        public string GetKontoCsv(int[] strukturen)
        {
            var csv = new List<string>(KontoKmf);
            // One path block per structure, as many as the chart's header has.
            for (var i = 0; i < _pfad.Count || i < AnzahlStrukturen; i++)
            {
                csv.Add((strukturen.Contains(i) || i >= _pfadBackup.Count ? GetStrukturPfad(i) : _pfadBackup[i]).ToString());
            }
            return string.Join(";", csv.ToArray());
        }

        /// <summary>
        /// Run after a save, so the paths just written become the new backup.
        /// </summary>
        public void SetPfadBackup(int[] strukturen)
        {
            for (var i = 0; i < _pfadBackup.Count; i++)
            {
                if (strukturen.Contains(i)) _pfadBackup[i] = _pfad[i];
            }
        }

        public IStrukturPfad GetStrukturPfad(int index)
        {
            return index >= 0 && index < _pfad.Count ? _pfad[index] : StrukturPfad.Leerstelle;
        }

        /// <summary>
        /// Grows the path list as needed; returns true only if the stored path actually changed.
        /// </summary>
        public bool SetPfad(int index, IStrukturPfad pfad)
        {
            if (index < 0) return false;
            while (index >= _pfad.Count) _pfad.Add(StrukturPfad.Leerstelle);
            if (_pfad[index] == pfad) return false;
            _pfad[index] = pfad;
            return true;
        }

        /// <summary>
        /// Merges into the given list: fields that differ across the compared accounts become "*",
        /// so after all accounts are compared it holds only the shared values.
        /// </summary>
        public List<string> Compare(List<string> kto)
        {
            for (var i = 0; i < Constants.Kdf; i++)
            {
                if (kto[i] != _verschEintraege && !kto[i].Equals(KontoKmf[i])) kto[i] = _verschEintraege;
            }
            return kto;
        }

        /// <summary>
        /// The first two fields are kept, and fields marked "*" in the source are skipped, so mixed
        /// values from a multi-selection do not overwrite accounts.
        /// </summary>
        public void SetValues(KontoIO kto)
        {
            for (var i = 2; i < Constants.Kdf; i++)
            {
                if (kto.KontoKmf[i] != _verschEintraege) KontoKmf[i] = kto.KontoKmf[i];
            }
        }
    }
}
