/*
 * Narrows the accounts of a Kontenrahmen to those whose data record matches the current
 * structure's Kontenfilter regex, either under one structure path or across all accounts, and
 * forwards moves to the Kontenrahmen under the structure's ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace GarnoLin
{
  internal class KFStruktur : KontenrahmenFilter
  {
    private Kontenrahmen kontenrahmen;
    private Struktur aktuelleStruktur;
    private Regex kontenfilter;

    public KFStruktur(Kontenrahmen k, Struktur s)
    {
      this.kontenrahmen = k;
      this.aktuelleStruktur = s;
      this.setKontenfilter(this.aktuelleStruktur.Kontenfilter);
    }

    /// <summary>
    /// An invalid pattern falls back to an empty regex, which matches every record, so filtering is
    /// then effectively off.
    /// </summary>
    private void setKontenfilter(string filter)
    {
      try
      {
        this.kontenfilter = new Regex(filter);
      }
      catch (Exception)
      {
        this.kontenfilter = new Regex("");
      }
    }

    public List<Konto> getKonten(string pfad)
    {
      return this.kontenrahmen.getKonten(this.aktuelleStruktur.ID, pfad).Cast<Konto>().Where(kto => this.kontenfilter.IsMatch(kto.getKontoDatensatz())).ToList();
    }

    /// <summary>
    /// Builds the whole filtered list just to count it.
    /// </summary>
    public int Count(string pfad)
    {
      return this.getKonten(pfad).Count;
    }

    public void KontenVerschieben(List<Konto> konten, string nach)
    {
      this.kontenrahmen.KontenVerschieben(this.aktuelleStruktur.ID, konten, nach);
    }

    public List<Konto> getKonten()
    {
      return this.kontenrahmen.getKonten().Cast<Konto>().Where(kto => this.kontenfilter.IsMatch(kto.getKontoDatensatz())).ToList();
    }
  }
}
