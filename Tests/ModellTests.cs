/*
 * Tests of the model layer: each test works inside an Arbeitsordner scope, writes configuration, a
 * chart of accounts and sometimes a structure XML, then builds Einstellungen and Strukturbaum and
 * checks the tree or the files written back. Order matters: every input file is written before
 * Einstellungen.CreateOrGetInstance is called, and saved results are checked afterwards by reading
 * the CSV and XML files. An account row carries a 10-field path block per structure, starting at
 * field 10 for the first structure and field 20 for the second.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using GarnoLin;
using GarnoLin.Base;
using GarnoLin.Model;
using GarnoLin.ViewModel;
using GarnoLin.ViewModel.IO;
using Xunit;

namespace Tests
{
    public class ModellTests
    {
        /// <summary>
        /// Root Struktur_FB holds "keine Zuordnung", A with child B, and two nodes named "number -
        /// text" marked CaseStk.
        /// </summary>
        private const string Baum = "<Ebene Name=\"Struktur_FB\"><Ebene Name=\"keine Zuordnung\" /><Ebene Name=\"A\"><Ebene Name=\"B\" /></Ebene>" +
                                    "<Ebene Name=\"4713 - Alt\" CaseStk=\"1\" /><Ebene Name=\"100 - Umsatz\" CaseStk=\"1\" /></Ebene>";

        /// <summary>
        /// Must run before Strukturbaum is built, since the tree for Struktur_FB is read from this
        /// file.
        /// </summary>
        private static void BaumSchreiben()
        {
            Directory.CreateDirectory(@"Xml\");
            File.WriteAllText(@"Xml\Struktur_FB.xml", Baum);
        }

        [Fact]
        public void LoadedAccountIsAssignedAndSavedIntoChartTreeAndExports()
        {
            // Relative paths below resolve against the current directory while the scope is open.
            using (var ordner = new Arbeitsordner())
            {
                ordner.Konfiguration(config =>
                                     {
                                         config.Strukturdefinitionen[0].ExportAdjazenz = "adjazenz.csv";
                                         config.Strukturdefinitionen[0].ExportUebersetzungStk = "stk.csv";
                                         // Together with the export names, this lets the save
                                         // write account elements into the XML and produce both
                                         // exports checked below.
                                         config.Strukturdefinitionen[0].KontenInStruktur = true;
                                     });
                // The third argument is the account's path; the first assertion shows "A;B" lands
                // 4711 under node B.
                ordner.Kontenrahmen(5, Arbeitsordner.Konto("4711", "Kasse", "A;B"), Arbeitsordner.Konto("4712", "Bank"),
                                    Arbeitsordner.Konto("4713", "Zinsen", "100 - Umsatz"));
                BaumSchreiben();
                var einstellungen = Einstellungen.CreateOrGetInstance();
                var baum = new Strukturbaum(einstellungen.ErsteStruktur);
                var b = baum.Wurzelknoten.Find("A").Find("B");

                Assert.Equal(new[] {"4711"}, baum.Kontenrahmen.GetKonten(b.Pfad).Select(k => k.KontoNr));
                // Only accounts on the empty path move, so 4712 joins 4711 under B, while 4713
                // keeps its path "100 - Umsatz".
                baum.Kontenrahmen.KontenVerschieben(baum.Kontenrahmen.GetKonten(StrukturPfad.Leerstelle), b.Pfad);
                einstellungen.Speichern(true, StrukturbaumBuilder.GeoeffneteStrukturen());

                // Fields 10 to 12 are the start of the first structure's path block: A, B, then an
                // empty third level.
                Assert.Equal(new[] {"A", "B", ""}, Arbeitsordner.Kontenzeile("4712").Skip(10).Take(3));
                var ebeneB = XDocument.Parse(File.ReadAllText(@"Xml\Struktur_FB.xml")).Descendants("Ebene").Single(e => (string)e.Attribute("Name") == "B");
                Assert.Equal(new[] {"4711", "4712"}, ebeneB.Elements("Konto").Select(k => (string)k.Attribute("Konto_Nr")));
                // One path row is 10 fields: A, B and eight empty levels, so nine separators.
                Assert.Contains("A;B;;;;;;;;", File.ReadAllLines(@"Strukturen\Struktur_FB.csv"));
                var adjazenz = File.ReadAllLines(@"Export\adjazenz.csv");
                Assert.Equal("StrukturId;Name;Filter;Parent", adjazenz[0]);
                // StrukturId and Parent each expand to 10 fields, so this row is id "A;B" plus
                // eight empties, name B, empty filter, parent A plus nine empties.
                Assert.Contains("A;B;;;;;;;;;B;;A;;;;;;;;;", adjazenz);
                // 4713 is the number of an unmapped manufacturer account and a dealer account of 100.
                Assert.Equal(new[] {"Konto_Nr_Hersteller;Konto_Nr_Split;Konto_Nr_Haendler;Info", "100;100;4713;"}, File.ReadAllLines(@"Export\stk.csv"));
            }
        }

        [Fact]
        public void SavingLeavesUnsavedStructuresPathsAsTheyWereSaved()
        {
            using (var ordner = new Arbeitsordner())
            {
                ordner.Konfiguration();
                ordner.Kontenrahmen(5, Arbeitsordner.Konto("4711", "Kasse"));
                var einstellungen = Einstellungen.CreateOrGetInstance();
                // Structures 0 and 1 share the one chart but each tree moves accounts into its own
                // path block.
                var fb = new Strukturbaum(einstellungen.GetStrukturById(0));
                var tek = new Strukturbaum(einstellungen.GetStrukturById(1));
                fb.Kontenrahmen.KontenVerschieben(einstellungen.Kontenrahmen.GetKonten(), StrukturPfadBuilder.Build("F"));
                tek.Kontenrahmen.KontenVerschieben(einstellungen.Kontenrahmen.GetKonten(), StrukturPfadBuilder.Build("T"));

                // Only the first structure is passed, so the "T" path set on the second is not
                // written.
                einstellungen.Speichern(true, new List<IStruktur> {fb.AktuelleStruktur});

                var zeile = Arbeitsordner.Kontenzeile("4711");
                Assert.Equal("F", zeile[10]);
                // Field 20 begins the second structure's block and stays empty as last saved.
                Assert.Equal("", zeile[20]);
            }
        }

        [Fact]
        public void ReadingAgainImportsStructureCsvChartPathsAndTranslations()
        {
            using (var ordner = new Arbeitsordner())
            {
                ordner.Konfiguration();
                ordner.Kontenrahmen(5, Arbeitsordner.Konto("4711", "Kasse", "P;Q"), Arbeitsordner.Konto("4712", "Bank"));
                BaumSchreiben();
                // A full-depth row, then the same row again with one more field.
                var tief = string.Join(";", Enumerable.Range(1, 10).Select(i => "T" + i));
                File.WriteAllLines(@"Strukturen\import.csv", new[] {"Ebene1;Ebene2;Ebene3;Ebene4;Ebene5;Ebene6;Ebene7;Ebene8;Ebene9;Ebene10", "X;Y", tief, tief + ";"});
                File.WriteAllLines(@"Strukturen\uebersetzung.csv", new[] {"Konto_Nr_Hersteller;Konto_Nr_Split;Konto_Nr_Haendler;Info", "100;;4712 - Bank;", "10;;4711 - Kasse;"});
                var einstellungen = Einstellungen.CreateOrGetInstance();
                var baum = new Strukturbaum(einstellungen.ErsteStruktur);

                StrukturbaumBuilder.NeuEinlesen(baum.AktuelleStruktur, Dateiformat.Struktur, @"Strukturen\import.csv");
                // An empty path is passed for the chart, yet the account path P;Q of 4711 still
                // reaches the tree, as checked below.
                StrukturbaumBuilder.NeuEinlesen(baum.AktuelleStruktur, Dateiformat.Kontenrahmen, "");
                StrukturbaumBuilder.NeuEinlesen(baum.AktuelleStruktur, Dateiformat.Uebersetzung, @"Strukturen\uebersetzung.csv");

                Assert.True(baum.Wurzelknoten.Find("X").HasChild("Y"));
                // Starts at T1 and descends through T2 to T10, nine steps, so t10 is the node at
                // full depth.
                var t10 = Enumerable.Range(2, 9).Aggregate(baum.Wurzelknoten.Children.Single(k => k.Text == "T1"), (k, i) => k.Children.Single(c => c.Text == "T" + i));
                Assert.Empty(t10.Children);
                Assert.True(baum.Wurzelknoten.Find("P").HasChild("Q"));
                // Only 4712 ends up under "100 - Umsatz"; the row for manufacturer number 10 does
                // not attach 4711 there although "100" starts with "10".
                Assert.Equal(new[] {"4712"}, baum.Kontenrahmen.GetKonten(baum.Wurzelknoten.Find("100 - Umsatz").Pfad).Select(k => k.KontoNr));
            }
        }

        [Fact]
        public void EmptyingAStructureRebuildsItsTree()
        {
            using (var ordner = new Arbeitsordner())
            {
                ordner.Konfiguration();
                BaumSchreiben();
                var struktur = Einstellungen.CreateOrGetInstance().ErsteStruktur;
                Assert.True(new Strukturbaum(struktur).Wurzelknoten.HasChild("A"));

                // Afterwards only the placeholder node remains and the structure's XML file is
                // gone.
                StrukturbaumBuilder.Loeschen(struktur);

                var wurzel = new Strukturbaum(struktur).Wurzelknoten;
                Assert.Equal(new[] {"keine Zuordnung"}, wurzel.Children.Select(k => k.Text));
                Assert.False(File.Exists(@"Xml\Struktur_FB.xml"));
            }
        }

        [Fact]
        public void MissingChartGivesOnlyThePlaceholderAndShortRowsAreMarkedNew()
        {
            using (var ordner = new Arbeitsordner())
            {
                ordner.Konfiguration();
                var kontenrahmen = Einstellungen.CreateOrGetInstance().Kontenrahmen;
                Assert.Empty(kontenrahmen.GetKonten());
                // With no chart file, GetKonten is empty, but asking for the empty path still
                // yields the single placeholder "00000".
                Assert.Equal("00000", kontenrahmen.GetKonten(0, StrukturPfad.Leerstelle).Single().KontoNr);
            }
            using (var ordner = new Arbeitsordner())
            {
                ordner.Konfiguration();
                ordner.Kontenrahmen(5, Arbeitsordner.Konto("4711", "Kasse"));
                // A row with fewer fields than the header, a row with an empty number and a blank
                // line; only the first becomes an account.
                File.AppendAllLines(@"Kontenrahmen\Kontenrahmen.csv", new[] {"4712;Bank;A", ";;;", ""});
                var einstellungen = Einstellungen.CreateOrGetInstance();

                Assert.Equal(new[] {"4711", "4712"}, einstellungen.Kontenrahmen.GetKonten().Select(k => k.KontoNr));
                Assert.Equal(new[] {"4712"}, einstellungen.Kontenrahmen.NeueKonten.Select(k => k.KontoNr));
                // The short row is read with empty fields and one empty path per structure.
                Assert.Equal("4712;Bank;A" + new string(';', 57), ((Konto)einstellungen.Kontenrahmen.NeueKonten[0]).GetKontoCsv(new int[0]));
            }
        }

        [Fact]
        public void StructureFilterKeepsMatchingAccountsAndAnInvalidPatternKeepsAll()
        {
            using (var ordner = new Arbeitsordner())
            {
                ordner.Konfiguration(config =>
                                     {
                                         config.Strukturdefinitionen[0].Kontenfilter = "^47";
                                         // "[" is not a valid regular expression, so structure 1
                                         // keeps both accounts, while "^47" drops 8400.
                                         config.Strukturdefinitionen[1].Kontenfilter = "[";
                                     });
                ordner.Kontenrahmen(5, Arbeitsordner.Konto("4711", "Kasse"), Arbeitsordner.Konto("8400", "Erloese"));
                var einstellungen = Einstellungen.CreateOrGetInstance();

                Assert.Equal(new[] {"4711"}, einstellungen.GetKontenrahmen(0).GetKonten().Select(k => k.KontoNr));
                Assert.Equal(2, einstellungen.GetKontenrahmen(1).GetKonten().Count);
            }
        }

        [Fact]
        public void ConfigDefaultsWhenMissingAndOldLayoutMovesUp()
        {
            using (new Arbeitsordner())
            {
                // A file that does not exist yields defaults: five structures and the standard
                // account data fields.
                var neu = (GarnoLinConfig)new GarnoLinConfigIO("fehlt.xml").Laden();
                Assert.Equal(5, neu.Strukturdefinitionen.Count);
                Assert.Equal(Constants.KontoDatenfelder, neu.KontoDatenfelder.Select(f => f.Name));

                // Old layout with values nested in an Einstellungen element; after loading they
                // sit on the config itself and Einstellungen is null.
                File.WriteAllText("alt.xml", "<GarnoLin><Einstellungen KontenManuellVerwalten=\"true\"><Strukturdefinitionen><Struktur><Name>Alt</Name></Struktur>" +
                                             "</Strukturdefinitionen><Suchfilter><Filter Bezeichnung=\"Alle\" Regex=\"\" /></Suchfilter></Einstellungen></GarnoLin>");
                var alt = (GarnoLinConfig)new GarnoLinConfigIO("alt.xml").Laden();
                Assert.Equal("Alt", alt.Strukturdefinitionen.Single().Name);
                Assert.Equal("Alle", alt.Suchfilter.Single().Bezeichnung);
                Assert.True(alt.KontenManuellVerwalten);
                Assert.Null(alt.Einstellungen);
            }
        }
    }
}
