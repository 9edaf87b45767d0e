/*
 * Base type for reading and writing one file format for a structure. CreateInstance picks the
 * subclass by type name. Laden reads the file line by line, pads each row to the field template
 * and drops a matching header. It then hands the rows in order to AktuelleZeileVerarbeiten.
 * Speichern walks the structure tree from the root, calling JedenKnotenVerarbeiten on every node
 * and BlattVerarbeiten on leaves, before it asks ZeilenExportieren for the lines and overwrites
 * the file with them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GarnoLin.Base;

namespace GarnoLin.ViewModel.IO
{
	public abstract class DatenIO
	{
		protected string Datei;
		protected IStruktur AktuelleStruktur;

		protected Einstellungen Einstellungen = Einstellungen.CreateOrGetInstance();

		protected abstract string Kopfzeile();
		protected abstract string KopfzeileRegex();
		public abstract string[] ZeilenExportieren();

		/// <summary>
		/// An unknown type name throws ArgumentException rather than returning null.
		/// </summary>
		public static DatenIO CreateInstance(string typ, string datei, IStruktur struktur, IEbeneTreeNode rootNode)
		{
			switch (typ)
			{
				case "AdjazenzCsv":
					return new AdjazenzCsv(datei, struktur);
				case "KontenrahmenStk":
					return new KontenrahmenStk(datei, struktur);
				case "StrukturCsv":
					return new StrukturCsv(datei, struktur);
				case "UebersetzungCsv":
					return new UebersetzungCsv(datei, struktur);
				case "UebersetzungStkCsv":
					return new UebersetzungStkCsv(datei, struktur);
				case "HerstellerKontenrahmenCsv":
					return new HerstellerKontenrahmenCsv(datei, struktur);
				default:
					throw new ArgumentException(string.Format("Typ {0} existiert nicht.", typ));
			}
		}

		/// <summary>
		/// Each access calls StrukturbaumBuilder.Laden for the current structure.
		/// </summary>
		protected IEbeneTreeNode Root { get { return StrukturbaumBuilder.Laden(AktuelleStruktur); } }
	
		protected DatenIO(string datei, IStruktur struktur) 
		{ 
			Datei = datei;
			AktuelleStruktur = struktur;
		}

		public void Laden()
		{
			ZeilenVerarbeiten(CsvLesen());
		}

		public void Speichern()
		{
			// The walk must come first, because the subclass hooks see the nodes only there and
			// ZeilenExportieren is asked for lines afterwards.
			StrukturRekursivDurchlaufen(Root);
			CsvSchreiben(ZeilenExportieren());
		}

		protected List<string> CsvLesen()
		{
            List<string> struktur = new List<string>();

            // A missing file gives an empty list, so Laden then processes nothing.
            if (File.Exists(Datei))
            {
                using (StreamReader sr = new StreamReader(Datei, Constants.CsvEncoding))
                {
                    while (!sr.EndOfStream)
                    {
                        // Each row starts from the field template in Constants.Leerstelle, so
                        // short lines are padded to its field count; fields beyond it are left out.
                        string[] felder = Constants.Leerstelle.Split(Constants.Semikolon);
                        string zeileLesen = sr.ReadLine();
                        // With a four-field template, the line "a;b" fills fields 1 and 2 and
                        // keeps the template's text in fields 3 and 4; a line with six fields
                        // loses fields 5 and 6.
                        if (zeileLesen != null) zeileLesen.Split(Constants.Semikolon).Take(felder.Length).ToArray().CopyTo(felder, 0);
                        struktur.Add(string.Join(Constants.Semikolon.ToString(), felder));
                    }
                    sr.Close();
                }

                // Only the first row is tested, and it is dropped only when it matches the
                // subclass's header pattern.
                if (struktur.Count > 0 && Regex.IsMatch(struktur[0], KopfzeileRegex()))
                {
                    struktur.RemoveAt(0);
                }
            }

            return struktur;
		}

        public void ZeilenVerarbeiten(List<string> struktur)
        {
	        foreach (var zeile in struktur)
	        {
				AktuelleZeileVerarbeiten(zeile);
	        }
        }

		protected abstract void AktuelleZeileVerarbeiten(string zeile);

		protected void StrukturRekursivDurchlaufen(IEbeneTreeNode currentNode)
		{
			JedenKnotenVerarbeiten(currentNode);
			// A leaf gets both calls, JedenKnotenVerarbeiten first and then BlattVerarbeiten.
			if (currentNode.Children.Count > 0)
			{
				foreach (IEbeneTreeNode currentTreeNode in currentNode.Children)
				{
					StrukturRekursivDurchlaufen(currentTreeNode);
				}
			}
			else
			{
				BlattVerarbeiten(currentNode);
			}
		}

		protected abstract void JedenKnotenVerarbeiten(IEbeneTreeNode currentNode);
		protected abstract void BlattVerarbeiten(IEbeneTreeNode currentNode);

		protected void CsvSchreiben(string[] inhalt)
        {
            // false means an existing file is overwritten, not appended to.
            using (StreamWriter sw = new StreamWriter(Datei, false, Constants.CsvEncoding))
            {
                // Formats whose header is empty are written without a header row.
                if (Kopfzeile() != "")
                {
                    sw.WriteLine(Kopfzeile());
                }
                foreach (string zeile in inhalt)
                {
                    sw.WriteLine(zeile);
                }
                sw.Close();
            }
        }
	}
}
