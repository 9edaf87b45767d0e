/*
 * Writes and reads a translation CSV for one structure tree, pairing each Hersteller account node
 * with the accounts assigned to its path. On output, aktuellenKnotenVerarbeiten emits lines for
 * nodes whose text holds an account prefix and whose Case is set. On input,
 * aktuelleZeileVerarbeiten finds or creates the node for each line and assigns the account to it.
 * Text, SplitKonto and CaseGesetzt are virtual so UebersetzungStkCsv can read other node fields.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GarnoLin.Export {
    class UebersetzungCsv : DatenIO {

        private EbeneTreeNode neueHerstellerkonten;
        List<String> leereListe = new List<string>();

        /// <summary>
        /// Node texts look like "&lt;account&gt; - &lt;description&gt;". The part before the first
        /// " - " is the Hersteller account, and reading searches for that same prefix.
        /// </summary>
        protected String suchkriterium = " - ";
        protected bool manuelleKonten = false;
        protected bool nurStk = false;

        public UebersetzungCsv(String datei, Struktur struktur, EbeneTreeNode rootNode) : base(datei, struktur, rootNode){}

        protected override string Kopfzeile()
        {
            return "Konto_Nr_Hersteller;Konto_Nr_Split;Konto_Nr_Haendler;Info";
        }

        protected override List<string> jedenKnotenVerarbeiten(EbeneTreeNode currentNode)
        {
            // This step adds no lines; all output comes from aktuellenKnotenVerarbeiten.
            return leereListe;
        }

        protected override List<string> aktuellenKnotenVerarbeiten(EbeneTreeNode currentNode)
        {
            List<String> zeilen = new List<string>();
            if (Text(currentNode).IndexOf(suchkriterium) > -1)
            {
                // Example: text "4711 - Umsatz" gives "4711"; text without " - " produces no lines
                // at all.
                String herstellerkonto = Text(currentNode).Substring(0, Text(currentNode).IndexOf(suchkriterium));
                List<Konto> kList = einstellungen.Kontenrahmen.getKonten(aktuelleStruktur.ID, currentNode.Pfad);
                // Only nodes with a Case get lines, one per account on the node's path in this
                // structure, e.g. "4711;12;8400;". With manuelleKonten set and no accounts, a
                // placeholder "4711;;;" is written.
                if (CaseGesetzt(currentNode))
                {
                    //Freundkontenübersetzung
                    if (kList.Count > 0)
                    {
                        foreach (Konto konto in kList)
                        {
                            //für die STK-Datei darf der Kontenrahmen keine Banken enthalten
                            if (!nurStk || konto.STK.Equals("1"))
                            {
                                zeilen.Add(herstellerkonto + ";" + SplitKonto(currentNode) + ";" + konto.KontoNr + ";");
                            }
                        }
                    }
                    else if(manuelleKonten)
                    {
                        zeilen.Add(herstellerkonto + ";;;");
                    }
                }
            }
            return zeilen;
        }

        protected virtual bool CaseGesetzt(EbeneTreeNode currentNode) {
            return currentNode.Case != "";
        }

        protected virtual String SplitKonto(EbeneTreeNode currentNode) {
            // Split "12 - Erlöse" gives "12"; a split without " - " is returned unchanged.
            if (currentNode.Split.IndexOf(suchkriterium) < 0) return currentNode.Split;
            else return currentNode.Split.Substring(0, currentNode.Split.IndexOf(suchkriterium));
        }

        protected virtual String Text(EbeneTreeNode currentNode) {
            return currentNode.Text;
        }

        protected virtual bool Kontenfilter(Konto konto)
        {
            return true;
        }

        protected override string KopfzeileRegex()
        {    
            return "^(ACC_NO|Konto_Nr_Hersteller)";
        }

        /// <summary>
        /// Fields are [0] Hersteller account, [1] split account, [2] account; a line with fewer
        /// than three fields throws.
        /// </summary>
        protected override void aktuelleZeileVerarbeiten(string zeile)
        {
            String[] values = zeile.Split(Constants.Semikolon);
            // The account is escaped and anchored so its characters match literally and only at
            // the start of a node text.
            EbeneTreeNode currentNode = aktuelleStruktur.strukturbaum.KnotenSuchen("^" + Regex.Escape(values[0] + suchkriterium));
            if (currentNode == null)
            {
                currentNode = neuesHerstellerkonto(values[0], values[1]); //values: [0]: Herstellerkonto; [1]: Splitkonto
            }
            // Assigning the node's path for this structure ID links the read account to that node.
            Konto konto = einstellungen.Kontenrahmen.StringToKonto(values[2]);
            konto.setPfad(aktuelleStruktur.ID, currentNode.Pfad);
        }

        /// <summary>
        /// The "Neue Herstellerkonten" node is looked up or created under the root only once and
        /// then cached. Each unknown account becomes a child "&lt;account&gt; - " with its split.
        /// </summary>
        private EbeneTreeNode neuesHerstellerkonto(string herstellerkonto, string splitkonto)
        {
            if (neueHerstellerkonten == null)
            {
                neueHerstellerkonten = aktuelleStruktur.strukturbaum.KnotenSuchen("Neue Herstellerkonten");
                if (neueHerstellerkonten == null)
                {
                    neueHerstellerkonten = new EbeneTreeNode("Neue Herstellerkonten");
                    EbeneTreeNode root = aktuelleStruktur.strukturbaum.WurzelknotenAbrufen();
                    root.Nodes.Add(neueHerstellerkonten);
                }
            }
            EbeneTreeNode neueHerstellerkonto = new EbeneTreeNode(herstellerkonto + suchkriterium);
            neueHerstellerkonto.Split = splitkonto;
            neueHerstellerkonten.Nodes.Add(neueHerstellerkonto);
            return neueHerstellerkonto;
        }
    }
}
