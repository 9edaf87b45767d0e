/*
 * Holds a structure path of exactly Ebenen (10) levels, parsed from a semicolon-separated string
 * that is padded with empty levels or cut down to that length. An empty level ends the path: Ebene
 * and LetzteEbene find the deepest filled level, Anzeige joins the levels before the first empty
 * one with backslashes, and Oeffnen follows the levels down a tree of IEbeneTreeNode.
 */
using System;
using System.Linq;
using GarnoLin.Base;
using System.Collections.Generic;
using System.Windows.Forms;
using GarnoLin.ViewModel;
using GarnoLin.ViewModel.IO;

namespace GarnoLin.Model
{
    public class StrukturPfad : IStrukturPfad
    {
        public static readonly int Ebenen = 10;

        public static readonly StrukturPfad Leerstelle = StrukturPfadBuilder.Build(Constants.Leerstelle);
        public static readonly StrukturPfad NichtZugeordnet = StrukturPfadBuilder.Build("keine Zuordnung" + Constants.Leerstelle);
        public static readonly StrukturPfad Aussortiert = StrukturPfadBuilder.Build(Constants.Aussortiert);

        private readonly string[] _pfad;

        public StrukturPfad(string csv)
        {
            var ebenen = csv.Split(Constants.SemikolonArray);
            // Example: "A;B" splits into 2 entries and gets eight "" appended; a 12-entry string
            // loses its last two entries, text included.
            this._pfad = ebenen.Count() != Ebenen ? Normalisieren(ebenen) : ebenen; //normalisieren, falls die Anzahl der Ebenen abweicht
        }

        public override string ToString()
        {
            return String.Join(";", this._pfad);
        }

        public override int GetHashCode()
        {
            // The hash comes from the array instance, not from its contents.
            return this._pfad.GetHashCode();
        }

        private static string[] Normalisieren(IEnumerable<string> pfad)
        {
            var ebenen = pfad.ToList();

            while (ebenen.Count > Ebenen) ebenen.RemoveAt(ebenen.Count - 1);
            while (ebenen.Count < Ebenen) ebenen.Add("");

            return ebenen.ToArray();
        }

        public string GetEbene(int ebene)
        {
            // An index outside 0..Ebenen-1 yields "" instead of throwing.
            if (ebene >= Ebenen || ebene < 0) return "";
            return this._pfad[ebene];
        }

        public int Ebene
        {
            get
            {
                // Scans from the last level down. "A;B;;..." gives 1; a path with every level
                // empty gives 0, the same as a path with only level 0 filled.
                for (var i = Ebenen - 1; i >= 0; i--)
                {
                    if (!this._pfad[i].Equals("")) return i;
                }

                return 0;
            }
        }
        public string LetzteEbene { get { return GetEbene(this.Ebene); } }

        public string Anzeige
        {
            get
            {
                var pfad = "";
                foreach (var ebene in this._pfad) {
                    // Stops at the first empty level, so levels after a gap are not shown.
                    // "A;B;;..." gives "A\B".
                    if (ebene == "") break;
                    pfad += "\\" + ebene;
                }
                return pfad == "" ? "" : pfad.Substring(1);
            }
        }

        public IEbeneTreeNode Oeffnen(IEbeneTreeNode aktuellerKnoten)
        {
            foreach (var ebene in this._pfad) {
                // Stops at the first empty level or the first level that has no matching child,
                // and returns the deepest node reached so far.
                if (ebene == "" || !aktuellerKnoten.HasChild(ebene)) return aktuellerKnoten;
                aktuellerKnoten = aktuellerKnoten.Find(ebene);
            }

            return aktuellerKnoten;
        }
    }
}
