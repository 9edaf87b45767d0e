/*
 * Collects a manufacturer account list from the leaves of a structure tree and exports it as
 * semicolon-separated lines. Leaf entries of the form "number - label" are looked up through
 * Einstellungen.Herstellerkonten, and each hit is stored once per account number. Stk entries with
 * no hit are added from their own number and label. The sorted dictionary carries the state
 * between leaf calls, so ZeilenExportieren returns the accounts ordered by number in the header's
 * four columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarnoLin.Base;

namespace GarnoLin.ViewModel.IO
{
	internal class HerstellerKontenrahmenCsv : DatenIO
	{
		/// <summary>
		/// Separator between account number and label, e.g. "4711 - Cash" splits into "4711" and
		/// "Cash".
		/// </summary>
		protected string Suchkriterium = " - ";
		private readonly SortedDictionary<string, string> _vorhandeneKonten = new SortedDictionary<string, string>();

		public HerstellerKontenrahmenCsv(string datei, IStruktur struktur)
			: base(datei, struktur)
		{
		}

		protected override string Kopfzeile()
		{
			return "Konto_Nr;Konto_Bezeichnung;Case;Info";
		}

		public override string[] ZeilenExportieren()
		{
			return _vorhandeneKonten.Values.ToArray();
		}

		protected override void JedenKnotenVerarbeiten(IEbeneTreeNode currentNode)
		{
		}

		protected override void BlattVerarbeiten(IEbeneTreeNode currentNode)
		{
			// The regular and the Stk case are checked independently, so one leaf can contribute
			// accounts under both.
			if (!currentNode.Case.Equals(""))
			{
				KontenHinzufuegen(currentNode, currentNode.Text, currentNode.Case + currentNode.Marke + currentNode.Betrieb);
				KontenHinzufuegen(currentNode, currentNode.Split, currentNode.Case + currentNode.Marke + currentNode.Betrieb);
			}
			if (currentNode.CaseStk.Equals("")) return;

			KontenHinzufuegen(currentNode, currentNode.NameStk, currentNode.CaseStk + currentNode.MarkeStk + currentNode.BetriebStk);
			KontenHinzufuegen(currentNode, currentNode.SplitStk, currentNode.CaseStk + currentNode.MarkeStk + currentNode.BetriebStk);
			//Es sind nicht alle Konten im Herstellerkontenrahmen aufgeführt.
			//Einträge mit Feldtrenner (" - "), die dort nicht gefunden werden, werden manuell mit Kontonummer und Bezeichnung hinzugefügt.
			ManuelleKontenHinzufuegen(currentNode, currentNode.NameStk, currentNode.CaseStk + currentNode.MarkeStk + currentNode.BetriebStk);
		}

		private void KontenHinzufuegen(IEbeneTreeNode currentNode, string eintrag, string kontoCase)
		{
			if (eintrag.IndexOf(Suchkriterium, StringComparison.Ordinal) < 0) return;

			// The key filter runs lazily inside the loop, so a number repeated in the lookup
			// result is skipped after its first Add instead of making Add throw.
			var knoten = Herstellerkonten(eintrag, currentNode.Pfad).Where(konto => !_vorhandeneKonten.ContainsKey(konto[0]));

			foreach (var konto in knoten)
			{
				// Columns: number, label, case string, and the parent node's text as Info.
				_vorhandeneKonten.Add(konto[0], $"{konto[0]};{konto[1]};{kontoCase};{currentNode.Parent.Text}");
			}
		}

		private void ManuelleKontenHinzufuegen(IEbeneTreeNode currentNode, string eintrag, string kontoCase)
		{
			if (eintrag.IndexOf(Suchkriterium, StringComparison.Ordinal) < 0) return;

			// Only when the number is not yet stored and the lookup finds nothing; with several
			// separators only the first two parts are used.
			if (!_vorhandeneKonten.ContainsKey(Kontonummer(eintrag)) &&
				!Herstellerkonten(eintrag, currentNode.Pfad).Any())
			{
				_vorhandeneKonten.Add(Kontonummer(eintrag), $"{Kontonummer(eintrag)};{Kontobezeichnung(eintrag)};{kontoCase};{currentNode.Parent.Text}");
			}
		}

		protected List<string[]> Herstellerkonten(string struktureintrag, IStrukturPfad pfad)
		{
			return Einstellungen.Herstellerkonten(EintragSplit(struktureintrag)[0],
								EintragSplit(struktureintrag)[1], 
								AktuelleStruktur, pfad).Values.Distinct().ToList();
		}

		protected string Kontobezeichnung(string struktureintrag)
		{
			return EintragSplit(struktureintrag)[1];
		}

		protected string Kontonummer(string struktureintrag)
		{
			return EintragSplit(struktureintrag)[0];
		}

		private string[] EintragSplit(string struktureintrag)
		{
			return struktureintrag.Split(new[] {Suchkriterium}, StringSplitOptions.None);
		}

		/// <summary>
		/// Reading is not supported; this class only exports.
		/// </summary>
		protected override string KopfzeileRegex()
		{
			throw new NotSupportedException();
		}

		protected override void AktuelleZeileVerarbeiten(string zeile)
		{
			throw new NotSupportedException();
		}
	}
}
