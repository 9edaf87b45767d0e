/*
 * DatenIO variant that collects export rows for leaf nodes only; the per-row and per-node hooks do
 * nothing. For each account that the Kontenrahmen holds under a leaf's path in the current
 * structure, it builds a row from the account's record. "_STK" is appended to the first field,
 * followed by one path block per configured structure. ZeilenExportieren returns the collected
 * rows.
 */
using GarnoLin.Base;
using GarnoLin.Model;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;

namespace GarnoLin.ViewModel.IO
{
    internal class KontenrahmenStk : DatenIO
    {
        private readonly List<string> _export = new List<string>();

        public KontenrahmenStk(String datei, IStruktur struktur) : base(datei, struktur) { }

        protected override string Kopfzeile()
        {
            var kopfzeile = new StringBuilder(string.Join(";", Constants.KontoDatenfelder.ToArray()));

            // With 3 structures this gives Ebene1 through Ebene30, ten columns per structure.
            for (var i = 1; i <= this.Einstellungen.AnzahlStrukturen * StrukturPfad.Ebenen; i++)
            {
                kopfzeile.Append(";Ebene" + i);
            }

            return kopfzeile.ToString();
        }

        protected override string KopfzeileRegex()
        {
            // The header must start with Kdf non-empty fields, followed by at least one "Ebene"
            // column numbered with one to three digits.
            return "^([^;]+;){" + Constants.Kdf + "}(Ebene[0-9]{1,3};)+";
        }

        public override string[] ZeilenExportieren()
        {
            return this._export.ToArray();
        }

        protected override void AktuelleZeileVerarbeiten(string zeile) { }
        protected override void JedenKnotenVerarbeiten(IEbeneTreeNode currentNode) { }

        protected override void BlattVerarbeiten(IEbeneTreeNode currentNode)
        {
            var konten = this.Einstellungen.Kontenrahmen.GetKonten(this.AktuelleStruktur.ID, currentNode.Pfad);

            if (konten.Count() == 0) return;

            foreach (Konto k in konten)
            {
                // Splits only at the first semicolon into the first field and the rest.
                // "4711;Kasse;1" becomes "4711_STK;Kasse;1".
                var datensatz = k.GetKontoDatensatz().Split(Constants.SemikolonArray, 2);//neue Zeile zusammensetzen
                var eintrag = new StringBuilder(datensatz[0] + "_STK;");

                eintrag.Append(datensatz[1]);

                /* •••••••••••••••••••••••••••••••••• anzuhängende Kontenebenen generieren ••••••••••••••••••••••••••••••••••••••••• */
                for (var i = 0; i < this.Einstellungen.AnzahlStrukturen; i++)
                {
                    // Structure index i gets the node's PfadStk only if it is listed in
                    // ExportStrukturenStk and the account's Stk is "1"; every other index gets
                    // Aussortiert.
                    if (((Struktur)AktuelleStruktur).ExportStrukturenStk.Contains(i) && k.Stk.Equals("1"))
                    { eintrag.Append(currentNode.PfadStk); }
                    else { eintrag.Append(Constants.Aussortiert); } //wenn bei der aktuellen Zeile der STK-Wert 0 ergibt, wird der Datensatz in einer "Aussortiert"-Zeile gespeichert

                    // Puts a separator between blocks, with none after the last one.
                    if (i + 1 != this.Einstellungen.AnzahlStrukturen) eintrag.Append(";");
                }

                this._export.Add(eintrag.ToString());
                /* ••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••••• */
            }
        }
    }
}
