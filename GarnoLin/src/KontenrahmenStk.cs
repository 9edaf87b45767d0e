/*
 * Writes account chart records as semicolon-separated lines, one line per account attached to a
 * tree node of the current structure. The header joins the account data field names with numbered
 * level columns, and a regex recognises a header of that shape. For each node, accounts are looked
 * up by structure ID and node path, the first field gets an "_STK" suffix, and one column per
 * structure is appended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GarnoLin
{
    class KontenrahmenStk : DatenIO
    {
        public KontenrahmenStk(string datei, Struktur struktur, EbeneTreeNode rootNode) : base(datei, struktur, rootNode) { }

        protected override string Kopfzeile()
        {
            StringBuilder sb = new StringBuilder(string.Join(";", Constants.KontoDatenfelder.ToArray()));
            // Two structures with three columns each would give Ebene1 through Ebene6.
            for (int i = 1; i <= einstellungen.AnzahlStrukturen * Constants.AnzahlSpaltenProStruktur; i++)
            {
                sb.Append(";Ebene" + i);
            }
            return sb.ToString();
        }

        protected override string KopfzeileRegex()
        {
            // Matches exactly Kdf non-empty fields followed by one or more EbeneN columns, where N
            // has one to three digits.
            return "^([^;]+;){" + Constants.Kdf + "}(Ebene[0-9]{1,3};)+";
        }

        protected override void aktuelleZeileVerarbeiten(string zeile)
        {
        }

        protected override List<string> jedenKnotenVerarbeiten(EbeneTreeNode currentNode)
        {
            var zeilen = new List<string>();
            return zeilen;
        }

        protected override List<string> aktuellenKnotenVerarbeiten(EbeneTreeNode currentNode)
        {
            var zeilen = new List<string>();
            var konten = einstellungen.Kontenrahmen.getKonten(aktuelleStruktur.ID, currentNode.Pfad);
            if (konten.Count > 0)
            {
                foreach (var konto in konten)
                {
                    // The limit of 2 keeps the rest of the record, semicolons included, in
                    // token[1].
                    var token = konto.getKontoDatensatz().Split(new char[]{';'}, 2);
                    var sb = new StringBuilder(token[0] + "_STK" + ";");
                    sb.Append(token[1]);
                    for (int i = 0; i < einstellungen.AnzahlStrukturen; i++)
                    {
                        // Only the current structure's column gets the node's PfadStk, and only
                        // for accounts whose STK is "1"; every other column is filled with
                        // Aussortiert.
                        if (i == aktuelleStruktur.ID && konto.STK.Equals("1"))
                        {
                            sb.Append(currentNode.PfadStk);
                        }
                        else
                        {
                            sb.Append(Constants.Aussortiert);
                        }
                        // Leaves out the separator after the last structure column, so the line
                        // has no trailing semicolon.
                        if (i + 1 != einstellungen.AnzahlStrukturen) sb.Append(";");
                    }
                    zeilen.Add(sb.ToString());
                }
            }
            return zeilen;
        }
    }
}
