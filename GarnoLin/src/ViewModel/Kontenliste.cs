using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GarnoLin.Base;
using GarnoLin.Model;
using GarnoLin.Model.Kontenfilter;

namespace GarnoLin.ViewModel
{
    /// <summary>
    /// One account list of the main window with its search box, "begins with" and "all" check
    /// boxes and count label; the right list adds the structure filter and link check boxes.
    /// </summary>
    internal class Kontenliste
    {
        /// <summary>
        /// The level last shown in a list; the link mode pairs the accounts of the list with those
        /// of this level.
        /// </summary>
        private static IStrukturPfad _ebenePfad = StrukturPfad.Leerstelle;

        private readonly CheckBox _alle;
        private readonly Label _anzahl;
        private readonly CheckBox _strukturfilter;
        private readonly CheckBox _verknuepfen;
        private IKontenfilter _kontenfilter;
        private int _ausgewaehlt;

        public Kontenliste(CheckedListBox liste, TextBox suchen, CheckBox beginntMit, CheckBox alle, Label anzahl)
        {
            Liste = liste;
            Suchen = suchen;
            BeginntMit = beginntMit;
            _alle = alle;
            _anzahl = anzahl;
            Pfad = StrukturPfad.Leerstelle;
            _alle.CheckedChanged += (s, e) => AlleMarkieren();
        }

        public Kontenliste(CheckedListBox liste, TextBox suchen, CheckBox beginntMit, CheckBox alle, Label anzahl,
                           CheckBox strukturfilter, CheckBox verknuepfen)
            : this(liste, suchen, beginntMit, alle, anzahl)
        {
            _strukturfilter = strukturfilter;
            _verknuepfen = verknuepfen;
            _strukturfilter.CheckedChanged += (s, e) => Aktualisieren();
        }

        public CheckedListBox Liste { get; private set; }

        public TextBox Suchen { get; private set; }

        public CheckBox BeginntMit { get; private set; }

        public IStrukturPfad Pfad { get; private set; }

        public int AktuellerIndex { get; set; }

        public bool Alle
        {
            get { return _alle.Checked; }
            set { _alle.Checked = value; }
        }

        public bool Verknuepfen
        {
            get { return _verknuepfen != null && _verknuepfen.Checked; }
            set { if (_verknuepfen != null) _verknuepfen.Checked = value; }
        }

        /// <summary>
        /// The search text as a pattern; "begins with" anchors it at the start.
        /// </summary>
        public string Suchfilter
        {
            get { return BeginntMit.Checked ? "^" + Suchen.Text : Suchen.Text; }
        }

        public List<IKonto> Auswahl
        {
            get { return Liste.Items.Cast<IKonto>().Where(kto => kto.Checked).ToList(); }
        }

        public bool KontenAusgewaehlt
        {
            get { return Auswahl.Count > 0; }
        }

        public void Aktualisieren(IKontenfilter kontenfilter, IStrukturPfad pfad)
        {
            _kontenfilter = kontenfilter;
            Pfad = pfad;
            if (pfad != StrukturPfad.Leerstelle) _ebenePfad = pfad;
            Aktualisieren();
        }

        /// <summary>
        /// Lists the accounts of the path that match the search text (the whole structure with the
        /// structure filter, the accounts paired with the current level in link mode) and takes
        /// over their check marks.
        /// </summary>
        public void Aktualisieren()
        {
            Liste.Items.Clear();
            _ausgewaehlt = 0;
            if (_kontenfilter == null) return;

            List<IKonto> konten;
            if (Verknuepfen)
                konten = new KontenfilterSpezial(_kontenfilter, Pfad, _ebenePfad).GetKonten(Suchen.Text);
            else
            {
                Regex suche;
                try
                {
                    suche = new Regex(Suchfilter.ToLower());
                }
                catch (System.ArgumentException)
                {
                    // An invalid pattern matches every account, as an empty one does.
                    suche = new Regex("");
                }
                var alleKonten = _strukturfilter != null && _strukturfilter.Checked ? _kontenfilter.GetKonten() : _kontenfilter.GetKonten(Pfad);
                konten = alleKonten.Where(kto => suche.IsMatch(kto.ToString().ToLower())).ToList();
            }

            Liste.Items.AddRange(konten.Cast<object>().ToArray());
            for (var i = 0; i < konten.Count; i++)
            {
                if (konten[i].Checked) Liste.SetItemChecked(i, true);
            }
            AnzahlUpdate(_kontenfilter.Count(Pfad), konten.Count(kto => kto.Checked));
        }

        /// <summary>
        /// Adds the change to the number of checked accounts and shows it with the total.
        /// </summary>
        public void AnzahlUpdate(int gesamt, int aenderung)
        {
            _ausgewaehlt += aenderung;
            _anzahl.Text = string.Format("{0} / {1}", _ausgewaehlt, gesamt);
        }

        /// <summary>
        /// Removes every check mark of the list.
        /// </summary>
        public void Reset()
        {
            Alle = false;
            for (var i = 0; i < Liste.Items.Count; i++)
            {
                Liste.SetItemChecked(i, false);
            }
        }

        private void AlleMarkieren()
        {
            for (var i = 0; i < Liste.Items.Count; i++)
            {
                Liste.SetItemChecked(i, Alle);
            }
        }
    }
}
