/*
 * Loads a structure's node tree from its XML file when constructed and keeps that root for all
 * later work. Speichern writes the tree back to the XML and then to every export file configured
 * for the structure, each through the DatenIO subclass named by its type. NeuEinlesen rebuilds
 * tree content from a structure or translation CSV, or from the paths the accounts already use.
 * KontenUmhaengen writes a variant of the XML in which each leaf's accounts become extra levels
 * below it.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using GarnoLin.Base;
using GarnoLin.Model;

namespace GarnoLin.ViewModel.IO
{
	public class StrukturbaumIO
	{
		private readonly IStruktur _aktuelleStruktur;
		public IEbeneTreeNode AktuellerKnoten { get; set; }
		private readonly IEbeneTreeNode _root;
		private readonly IKontenfilter _kontenrahmenFilter;
		private readonly Einstellungen _einstellungen = Einstellungen.CreateOrGetInstance();

		public StrukturbaumIO(IStruktur struktur)
		{
			_aktuelleStruktur = struktur;
			// Fetched once for this structure id and used only by KontenUmhaengen.
			_kontenrahmenFilter = _einstellungen.GetKontenrahmen(_aktuelleStruktur.ID);
			_root = new TreeviewXml(Datei, _aktuelleStruktur).Laden();
		}

		/// <summary>
		/// The XML file that the structure's name gives now, so a renamed structure saves under
		/// its new name.
		/// </summary>
		private string Datei
		{
			get { return _einstellungen.GetXmlDatei(_aktuelleStruktur); }
		}

		public IEbeneTreeNode Wurzelknoten
		{
			get { return _root; }
		}

        private void NeuEinlesenStrukturCsv(string datei)
        {
            DatenIO.CreateInstance("StrukturCsv", datei, _aktuelleStruktur, _root).Laden();
        }

	    private void NeuEinlesenKontenrahmen()
	    {
	        var pfade = _einstellungen.Kontenrahmen.AlleKontenpfade(_aktuelleStruktur.ID);
            // The Aussortiert path is dropped so that filtered-out accounts do not produce a tree
            // node.
            pfade.Remove(Constants.Aussortiert);

            // The path strings are fed in as rows from memory, so no file is read and the empty
            // file name is never opened.
            DatenIO.CreateInstance("StrukturCsv", string.Empty, _aktuelleStruktur, _root).ZeilenVerarbeiten(pfade);
	    }

        private static void NeuEinlesenAdjazenzCsv(string datei)
        { 
        }

		public void Speichern()
		{
			// The XML goes first; then each configured export is written as a type and file name
			// pair.
			StrukturXmlSpeichern();
			foreach (var exportdatei in _einstellungen.ExportDateien(_aktuelleStruktur.ID))
			{
				DateiSpeichern(exportdatei.Key, exportdatei.Value);	
			}
		}

        private void DateiSpeichern(string typ, string datei)
        {            
			DatenIO.CreateInstance(typ, datei, _aktuelleStruktur, _root).Speichern();
        }

        private void StrukturXmlSpeichern()
        {
            new TreeviewXml(Datei, _aktuelleStruktur).Speichern(_root);
        }

		public void KontenUmhaengen()
		{
			// Written to the same XML file that Speichern uses, replacing its content.
			KontenUmhaengenRecursive(_root, 0, -1).Save(Datei);
		}

		/// <summary>
		/// level is the XML depth being built; entry is -1 while a leaf's accounts have not been
		/// expanded, and otherwise the index of the account being padded. A node with children
		/// recurses into each child at level+1. A leaf with a non-empty path and accounts emits one
		/// Ebene(level+1) element per account, each padded with the same node at level+2. Without
		/// accounts it, like the padding calls, adds one nested level per step until
		/// StrukturPfad.Ebenen. At that depth the single null child is dropped by XElement, so the
		/// innermost element is empty.
		/// </summary>
		private XElement KontenUmhaengenRecursive(IEbeneTreeNode currentTreeNode, int level, int entry)
		{
			string nameStartEbene = "";
			object[] children;
			if (currentTreeNode.Children.Count > 0)
			{
				children = currentTreeNode.Children.Select(tn => KontenUmhaengenRecursive(tn, level + 1, entry)).Cast<object>().ToArray();
				nameStartEbene = currentTreeNode.Text;
			}
			else if (entry == -1 && currentTreeNode.Pfad != StrukturPfad.Leerstelle)
			{
				var konten = _kontenrahmenFilter.GetKonten(currentTreeNode.Pfad);
				children = new object[konten.Count];
				if (konten.Count > 0)
				{
					nameStartEbene = currentTreeNode.Text;
					for (int k = 0; k < konten.Count; k++)
					{
						var konto = konten[k].ToString();
						// An account whose text equals the leaf's own name gets a blank Name, so
						// the name is not repeated on the account level.
						if (konto == nameStartEbene) konto = "";
						children[k] = new XElement("Ebene" + (level + 1), new XAttribute("Name", konto), KontenUmhaengenRecursive(currentTreeNode, level + 2, k));
					}
				}
				else if (level < StrukturPfad.Ebenen)
				{
					// The padding levels are given the node's text only at the depth equal to the
					// node's own Level; the other levels stay nameless.
					if (currentTreeNode.Level == level) nameStartEbene = currentTreeNode.Text;
					children = new object[1];
					children[0] = KontenUmhaengenRecursive(currentTreeNode, level + 1, entry);
				}
			}
			else if (level < StrukturPfad.Ebenen)
			{
				if (currentTreeNode.Level == level) nameStartEbene = currentTreeNode.Text;
				children = new object[1];
				children[0] = KontenUmhaengenRecursive(currentTreeNode, level + 1, entry);
			}
			else children = new object[1];

			return new XElement("Ebene" + level, new XAttribute("Name", nameStartEbene), children);
		}

		internal void Loeschen()
		{
			// Only the structure XML is deleted; export files stay.
			File.Delete(Datei);
		}

		internal void NeuEinlesen(Dateiformat dateiformat, string dateiname)
		{
			// Formats not listed here are ignored.
			switch (dateiformat)
			{
				case Dateiformat.Adjazenz:
					NeuEinlesenAdjazenzCsv(dateiname);
					break;
				case Dateiformat.Kontenrahmen:
					NeuEinlesenKontenrahmen();
					break;
				case Dateiformat.Struktur:
					NeuEinlesenStrukturCsv(dateiname);
					break;
				case Dateiformat.Uebersetzung:
					NeuEinlesenUebersetzungCsv(dateiname);
					break;
			}
		}

        private void NeuEinlesenUebersetzungCsv(string dateiname)
        {
            DatenIO.CreateInstance("UebersetzungCsv", dateiname, _aktuelleStruktur, _root).Laden();
        }
	}
}
