/*
 * Keeps the view state of one structure: the selected node, the account frame for that structure
 * and an optional meta filter over it. Setting the selected node resets the old node's background,
 * raises AktuellerKnotenChanged and greys the new node. It also colours the new node by whether
 * accounts sit on its path. The other members turn the current path into display and rename text,
 * refresh account lists, search the tree by regex, move accounts and rename the current path in
 * the shared account frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarnoLin.Base;
using GarnoLin.Model;
using GarnoLin.Model.Kontenfilter;
using GarnoLin.Properties;
using GarnoLin.ViewModel.IO;

namespace GarnoLin.ViewModel
{
	internal class Strukturbaum
	{
		/// <summary>
		/// Starting with an empty handler lets the setter raise the event without a null check.
		/// </summary>
		public event EventHandler AktuellerKnotenChanged = new EventHandler((s, e) => { });

        private readonly IStruktur _struktur;
        private IEbeneTreeNode _aktuellerKnoten;
        private IKontenfilter _filter;    
        private readonly Einstellungen _einstellungen = Einstellungen.CreateOrGetInstance();

		public Strukturbaum(IStruktur struktur)
        { 
            _struktur = struktur;
            AktuellerKnoten = Wurzelknoten;
            Kontenrahmen = _einstellungen.GetKontenrahmen(AktuelleStruktur.ID);
		}

		public IStruktur AktuelleStruktur { get { return _struktur; } }
		/// <summary>
		/// Each access calls StrukturbaumBuilder.Laden; the == checks against it below compare
		/// references, so they hold only when Laden returns the same node object.
		/// </summary>
		public IEbeneTreeNode Wurzelknoten { get { return StrukturbaumBuilder.Laden(_struktur); } }

		public IEbeneTreeNode AktuellerKnoten
		{
			get 
			{
				return _aktuellerKnoten; 
			}
			set 
			{
				// The cast needs an EbeneTreeNode; the previous node loses its highlight before
				// the switch.
				if (_aktuellerKnoten != null) ((EbeneTreeNode)_aktuellerKnoten).BackColor = Color.White;
				_aktuellerKnoten = value;
				// Listeners already see the new node in AktuellerKnoten, before it is coloured.
				AktuellerKnotenChanged(null, new EventArgs());
				((EbeneTreeNode)_aktuellerKnoten).BackColor = Color.LightGray;
				KontenebenePruefen((EbeneTreeNode)_aktuellerKnoten);
			}
		}

		public int Filter 
		{ 
			set 
			{ 
				// Each assignment builds a new meta filter over the full account frame.
				_filter = new KfilterMeta(Kontenrahmen, _einstellungen.GetMetafilter(value));
			}
		}

        /// <summary>
        /// Without a meta filter the unfiltered frame is used.
        /// </summary>
        public IKontenfilter KontenrahmenFilter { get { return _filter ?? Kontenrahmen; } }
        public IKontenfilter Kontenrahmen { get; private set; }

        public string PfadAnzeige
        {
            get
            {
                return (AktuellerKnoten == Wurzelknoten) ? Wurzelknoten.Text : AktuellerKnoten.Pfad.Anzeige;
            }
        }

        public string PfadUmbenennen
        {
            get
            {
                // Swaps every backslash for Constants.Semikolon one character for one, so the
                // length matches PfadAnzeige and the result matches the path strings in the
                // account frame.
                return PfadAnzeige.Replace('\\', Constants.Semikolon);
            }
        }

        internal void PfadSetzenUndAktualisieren(Kontenliste linkeKontenliste)
        { 
            linkeKontenliste.Liste.Items.Clear();
			// The list is cleared in every case, so the root shows an empty list.
			if (AktuellerKnoten == Wurzelknoten) return;
            linkeKontenliste.Aktualisieren(KontenrahmenFilter, AktuellerKnoten.Pfad);
		}

	    internal IEbeneTreeNode StrukturSuche(string suchkriterium)
        {
            System.Text.RegularExpressions.Regex regex;
            // An invalid pattern makes the search return null instead of throwing.
            try
            {
                regex = new System.Text.RegularExpressions.Regex(suchkriterium);
            }
            catch
            {
                return null;
            }

            bool weitersuchen = false;
            var node = EbeneTreeNode.StrukturSucheRekursiv(Wurzelknoten, AktuellerKnoten.Pfad, null, regex, AktuellerKnoten.Pfad.Ebene, ref weitersuchen);
		    // If nothing is found after a non-root node, the user may restart from the top, which
		    // runs the search again from the empty path at level 0.
		    if (AktuellerKnoten != Wurzelknoten && node == null)
		    {
		        var antwort = MessageBox.Show(Resources.Hauptfenster_MetaSuche_KeinWeitererEintrag, "Suchergebnis", MessageBoxButtons.YesNo);
		        if (antwort == DialogResult.Yes)
		        {
                    node = EbeneTreeNode.StrukturSucheRekursiv(Wurzelknoten, StrukturPfad.Leerstelle, null, regex, 0,
                                                               ref weitersuchen);		            
                }
		    }
            return node;
        }

        internal bool KontenInAktuellemKnotenVorhanden()
        { 
            return Kontenrahmen.Count(AktuellerKnoten.Pfad) > 0;
        }

        internal void KontenebenePruefen(EbeneTreeNode knoten)
        { 
            // The root always keeps the default colour, even when accounts are on its path.
            knoten.ForeColor = (knoten != Wurzelknoten && Kontenrahmen.Count(knoten.Pfad) > 0) ? Constants.ColorKontenebene : Constants.ColorDefault;
        }

        internal void KontenVerschieben(Kontenliste kontenlisteVon, Kontenliste kontenlisteNach, IStrukturPfad zielPfad)
        {
            // Only the accounts selected in the source list are moved; the current node is
            // recoloured and both lists reloaded afterwards.
            Kontenrahmen.KontenVerschieben(kontenlisteVon.Auswahl, zielPfad);
            KontenebenePruefen((EbeneTreeNode)AktuellerKnoten);
            kontenlisteVon.Aktualisieren();
            kontenlisteNach.Aktualisieren();
        }

        internal void KontenpfadUmbenennen(string neuerName)
        {
            // Everything up to and including the last backslash position is kept and the new name
            // appended, so A\B\C renamed to D moves A;B;C and the paths below it to A;B;D if
            // Constants.Semikolon is ";". At the root there is no backslash, so the new name
            // stands alone.
            _einstellungen.Kontenrahmen.KontenpfadUmbenennen(AktuelleStruktur.ID, PfadUmbenennen, PfadUmbenennen.Substring(0, PfadAnzeige.LastIndexOf('\\') + 1) + neuerName);
        }
	}
}
