using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GarnoLin.Base;
using GarnoLin.Model;
using GarnoLin.View;

namespace GarnoLin.ViewModel.IO
{
    /// <summary>
    /// Klasse zur Lesen und Schreiben von CSV Dateien für "Übersetzung"
    /// </summary>
    internal class UebersetzungCsv : DatenIO
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="datei">Dateinamen ohne Endung</param>
        /// <param name="struktur">Zugehörige Struktur</param>
        public UebersetzungCsv(string datei, IStruktur struktur) : base(datei, struktur)
        {
        }

        /// <summary>
        /// Erwartete Kopfzeile der Datei
        /// </summary>
        /// <returns>Kopfzeile als Text</returns>
        protected override string Kopfzeile()
        {
            return "Konto_Nr_Hersteller;Konto_Nr_Split;Konto_Nr_Haendler;Info";
        }

        /// <summary>
        /// Wird bei jedem Knoten aufgerufen
        /// </summary>
        /// <param name="currentNode">Aktueller Knoten</param>
        protected override void JedenKnotenVerarbeiten(IEbeneTreeNode currentNode)
        {
        }

        /// <summary>
        /// Verarbeitet jedes erkannte Blatt
        /// </summary>
        /// <param name="currentNode">Aktuelles Blatt</param>
        protected override void BlattVerarbeiten(IEbeneTreeNode currentNode)
        {
            // Only leaves whose text contains the separator (" - " by default) produce a row.
            // Leaves without it are skipped before any lookup happens.
            if (Text(currentNode).IndexOf(Suchkriterium, StringComparison.Ordinal) < 0)
                return;

            // By default a leaf with an empty Case is skipped. A null Case is not equal to "", so
            // it passes this check.
            if (!CaseGesetzt(currentNode))
                return;

            // Manufacturer number without its name, e.g. "4711 - Kasse" gives "4711".
            var herstellerkonto = Kontonummer(Text(currentNode));

            var herstellerkonten = Einstellungen.Herstellerkonten(herstellerkonto, "", AktuelleStruktur,
                currentNode.Pfad);

            if (herstellerkonten.Count > 0)
            {
                // With NurStk set, only accounts whose Stk is exactly "1" or "ja" are exported.
                // The comparison is case-sensitive, so "Ja" is dropped.
                foreach (var konto in from konto in herstellerkonten
                                      where !NurStk || konto.Key.Stk.Equals("1") || konto.Key.Stk.Equals("ja")
                                      select konto
                                          )
                {
                    // The row has four fields matching the header: manufacturer text, the same
                    // text with the node text replaced by the split account, dealer number, and an
                    // empty Info. A dealer account number that turns up again replaces the earlier
                    // row.
                    _vorhandeneKonten[konto.Key.KontoNr] =
                        string.Format("{0};{1};{2};", konto.Value[0],
                            konto.Value[0].Replace(Text(currentNode), SplitKonto(currentNode)),
                            konto.Key.KontoNr);
                }
            }
            else
            {
                // The ContainsKey check keeps a manufacturer number from being added twice. A
                // manual row fills only the manufacturer column.
                if (ManuelleKonten && !_vorhandeneKonten.ContainsKey(herstellerkonto))
                {
                    _vorhandeneKonten.Add(herstellerkonto, herstellerkonto + ";;;");
                }
            }
        }

        /// <summary>
        /// Ermittelt die alleinige Kontonummer aus einer Konto Nr + Bezeichnung
        /// </summary>
        /// <param name="konto">Konto mit Bezeichnung</param>
        /// <returns>Kontonummer ohne Bezeichnung</returns>
        protected string Kontonummer(string konto)
        {
            // Text before the first separator, or the whole text if there is none. For example,
            // "4711 - Kasse - alt" gives "4711".
            return konto.IndexOf(Suchkriterium, StringComparison.Ordinal) < 0
                ? konto
                : konto.Substring(0, konto.IndexOf(Suchkriterium, StringComparison.Ordinal));
        }

        /// <summary>
        /// Hooked by Child-Class on special "Übersetzung"
        /// </summary>
        /// <param name="currentNode">Aktueller Knoten</param>
        /// <returns>true = weiter machen</returns>
        protected virtual bool CaseGesetzt(IEbeneTreeNode currentNode)
        {
            // Subclasses can override this to decide which leaves are exported at all.
            return currentNode.Case != "";
        }

        /// <summary>
        /// Ermittelt die Kontonummer des Splits (kann bei besonderen Sätzen überschrieben werden)
        /// </summary>
        /// <param name="currentNode">Aktueller Knoten</param>
        /// <returns>Kontonummer aus Sicht des Splits</returns>
        protected virtual string SplitKonto(IEbeneTreeNode currentNode)
        {
            return Kontonummer(currentNode.Split);
        }

        /// <summary>
        /// Darstellung/Vorbereitung des Textes bei Umstellung einer Bezeichnung (Einsprungpunkt)
        /// </summary>
        /// <param name="currentNode">Knoten</param>
        /// <returns>Aufbereiteter Text</returns>
        protected virtual string Text(IEbeneTreeNode currentNode)
        {
            return currentNode.Text;
        }

        /// <summary>
        /// Kann in Unterklasse überschrieben werden, damit überhaupt nach Herstellerkonten gesucht wird
        /// </summary>
        /// <param name="konto">Konto</param>
        /// <returns>true = weiter suchen</returns>
        protected virtual bool Kontenfilter(IKonto konto)
        {
            return true;
        }


        /// <summary>
        /// Ermöglich individuelle Kopfzeilenerkennung
        /// </summary>
        /// <returns>Regex-String für erwartete Kopfzeile</returns>
        protected override string KopfzeileRegex()
        {
            // Both header spellings are accepted at the start of the first line.
            return "^(ACC_NO|Konto_Nr_Hersteller)";
        }

        /// <summary>
        /// Bereite Ausgabedatei oder Datenstruktur vor
        /// </summary>
        public override string[] ZeilenExportieren()
        {
            // Rows come out ordered by key, using the default string comparer of the
            // SortedDictionary.
            return _vorhandeneKonten.Values.ToArray();
        }

        /// <summary>
        /// Importiert aktuelle Regel aus Datei
        /// </summary>
        /// <param name="zeile">Aktuelle Zeile aus Datei</param>
        protected override void AktuelleZeileVerarbeiten(string zeile)
        {
            // Each line needs at least three fields (manufacturer, split, dealer account). A
            // shorter line throws on the index.
            var items = zeile.Split(Constants.SemikolonArray);
            var newKonto = Einstellungen.Kontenrahmen.StringToKonto(items[2]);
            if (newKonto == null) return;
            // The pattern is the manufacturer number and the separator, taken literally, at the
            // start of the node text.
            var existingNode =
                Root.KnotenSuchen("^" + Regex.Escape(items[0] + Suchkriterium));
            if (existingNode == null)
            {
                // If the structure does not allow new manufacturer accounts, a row with an unknown
                // manufacturer number is dropped.
                if (!AktuelleStruktur.NeueHerstellerkontenAnlegen)
                    return;
                // The new node text follows the "number - name" form, so Kontonummer can split it
                // again on a later export.
                existingNode = NeuesHerstellerkonto(items[0] + Suchkriterium + newKonto.GetValue(1), items[1]);
            }
            newKonto.SetPfad(AktuelleStruktur.ID, existingNode.Pfad);
        }

        /// <summary>
        /// All created nodes go under one "Neue Herstellerkonten" node below the root. That node is
        /// looked up or created once and then reused.
        /// </summary>
        private IEbeneTreeNode NeuesHerstellerkonto(string herstellerkonto, string splitkonto)
        {
            if (_neueHerstellerkonten == null)
            {
                // An existing container is searched for first, so repeated imports do not add a
                // second one.
                _neueHerstellerkonten = (EbeneTreeNode) Root.KnotenSuchen(
                    "Neue Herstellerkonten");
                if (_neueHerstellerkonten == null)
                {
                    _neueHerstellerkonten = new EbeneTreeNode("Neue Herstellerkonten");
                    ((EbeneTreeNode) Root).Nodes.Add(_neueHerstellerkonten);
                }
            }
            var neueskonto = new EbeneTreeNode(herstellerkonto) { Split = splitkonto };
            _neueHerstellerkonten.Nodes.Add(neueskonto);
            return neueskonto;
        }

        private EbeneTreeNode _neueHerstellerkonten;
        protected bool ManuelleKonten;
        protected bool NurStk;
        /// <summary>
        /// Must match the separator in ModelConst.KontoDarstellung, or numbers are not cut from
        /// names.
        /// </summary>
        protected string Suchkriterium = " - ";
        /// <summary>
        /// Keyed by account number, so each number appears at most once in the export.
        /// </summary>
        private readonly SortedDictionary<string, string> _vorhandeneKonten = new SortedDictionary<string, string>();
    }
}
