/*
 * Checks the main window's structure tree and its two account lists: moving accounts between
 * levels, searching and filtering, editing levels and account data fields, and writing the results
 * to the chart and the structure XML. FensterMitBaum writes Xml\Struktur_FB.xml with a root
 * Struktur_FB whose first child is "keine Zuordnung", followed by the levels a test passes in.
 * Knoten indexes into that tree, so index 0 is always "keine Zuordnung" and the test's own levels
 * start at 1. Accounts come from Arbeitsordner.Konto or raw semicolon lines. Tests drive controls
 * by name through Arbeitsordner.Feld and read back list texts, labels, tree selection, and files.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarnoLin;
using GarnoLin.Model;
using GarnoLin.View;
using GarnoLin.ViewModel;
using Xunit;

namespace Tests
{
    public class HauptfensterTests
    {
        /// <summary>
        /// The main window on the structure Struktur_FB: keine Zuordnung, A with B, 100 - Umsatz.
        /// </summary>
        private static Hauptfenster Fenster(Arbeitsordner ordner, params string[] konten)
        {
            // With this tree, Knoten(f, 1) is A, Knoten(f, 1, 0) is B and Knoten(f, 2) is "100 -
            // Umsatz".
            return FensterMitBaum(ordner, "<Ebene Name=\"A\"><Ebene Name=\"B\" /></Ebene><Ebene Name=\"100 - Umsatz\" />", konten);
        }

        /// <summary>
        /// The main window on Struktur_FB with keine Zuordnung and the given levels.
        /// </summary>
        private static Hauptfenster FensterMitBaum(Arbeitsordner ordner, string ebenen, params string[] konten)
        {
            // The configuration, chart and structure file must all exist before Hauptfenster is
            // constructed, because the window loads them at start-up. The Xml directory is created
            // first so that WriteAllText does not fail.
            ordner.Konfiguration();
            ordner.Kontenrahmen(5, konten);
            Directory.CreateDirectory(@"Xml\");
            // The given levels are wrapped after "keine Zuordnung" inside the root element named
            // after the structure.
            File.WriteAllText(@"Xml\Struktur_FB.xml", "<Ebene Name=\"Struktur_FB\"><Ebene Name=\"keine Zuordnung\" />" + ebenen + "</Ebene>");
            var fenster = new Hauptfenster();
            fenster.Show();
            Application.DoEvents();
            return fenster;
        }

        private static T Feld<T>(object form, string name)
        {
            return Arbeitsordner.Feld<T>(form, name);
        }

        private static TreeNode Knoten(Hauptfenster fenster, params int[] indizes)
        {
            var knoten = Feld<TreeView>(fenster, "tvwStrukturbaum").Nodes[0];
            // Starts at the root node and descends one child per index. For example, indizes {1,
            // 0} gives root.Nodes[1].Nodes[0]. With no indices the root itself is returned.
            return indizes.Aggregate(knoten, (k, i) => k.Nodes[i]);
        }

        private static void Waehlen(Hauptfenster fenster, TreeNode knoten)
        {
            // Setting SelectedNode raises the tree's selection events. DoEvents lets the window
            // reload the left list and button states for that level.
            Feld<TreeView>(fenster, "tvwStrukturbaum").SelectedNode = knoten;
            Application.DoEvents();
        }

        private static string[] Eintraege(Hauptfenster fenster, string liste)
        {
            // Returns the displayed text of each list entry, in list order, such as "4711 -
            // Kasse".
            return Feld<CheckedListBox>(fenster, liste).Items.Cast<object>().Select(k => k.ToString()).ToArray();
        }

        [Fact]
        public void CheckedAccountsMoveBetweenTheListsAndTheCountFollows()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner, Arbeitsordner.Konto("4711", "Kasse"), Arbeitsordner.Konto("4712", "Bank"), Arbeitsordner.Konto("4713", "Zinsen"));
                // Selecting B makes B's accounts the left list, while all three unassigned
                // accounts start in the right list.
                Waehlen(fenster, Knoten(fenster, 1, 0));
                var rechts = Feld<CheckedListBox>(fenster, "clbRechteKontenliste");

                rechts.SetItemChecked(0, true);
                // The label reads checked / total, so one of three checked gives "1 / 3".
                Assert.Equal("1 / 3", Feld<Label>(fenster, "lblRechteKontenlisteAnzahl").Text);
                // Moves only the checked account to the selected level.
                Feld<Button>(fenster, "btnKontenAlleNachLinks").PerformClick();

                Assert.Equal(new[] {"4711 - Kasse"}, Eintraege(fenster, "clbLinkeKontenliste"));
                Assert.Equal(new[] {"4712 - Bank", "4713 - Zinsen"}, Eintraege(fenster, "clbRechteKontenliste"));
                Assert.Equal("1 / 1", Feld<Label>(fenster, "lblLinkeKontenlisteAnzahl").Text);
                // B is recoloured once it holds an account.
                Assert.Equal(Constants.ColorKontenebene, Knoten(fenster, 1, 0).ForeColor);

                Feld<Button>(fenster, "btnKontenAlleNachRechts").PerformClick();
                Assert.Empty(Eintraege(fenster, "clbLinkeKontenliste"));
                Assert.Equal(new[] {"4711 - Kasse", "4712 - Bank", "4713 - Zinsen"}, Eintraege(fenster, "clbRechteKontenliste"));

                // With Shift held, checking 4713 after 4711 also checks the account between them.
                rechts.SetItemChecked(0, true);
                // The Shift state is private and normally set by key events, so it is set by
                // reflection here.
                typeof(Hauptfenster).GetField("_shiftTasteGedrueckt", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(fenster, true);
                // With Shift held, checking index 2 after index 0 also checks index 1. That makes
                // three checked, which both the label and Auswahl show.
                rechts.SetItemChecked(2, true);
                Assert.Equal("3 / 3", Feld<Label>(fenster, "lblRechteKontenlisteAnzahl").Text);
                Assert.Equal(3, Feld<Kontenliste>(fenster, "_rechteKontenliste").Auswahl.Count);
            }
        }

        [Fact]
        public void SearchBoxBeginsWithAndStructureFilterChooseTheListedAccounts()
        {
            using (var ordner = new Arbeitsordner())
            {
                // Kasse is assigned to A\B, so it is not in the right list; Bank and Bankzinsen
                // are.
                var fenster = Fenster(ordner, Arbeitsordner.Konto("4711", "Kasse", "A;B"), Arbeitsordner.Konto("4712", "Bank"), Arbeitsordner.Konto("4713", "Bankzinsen"));
                var liste = Feld<Kontenliste>(fenster, "_rechteKontenliste");

                liste.Suchen.Text = "bank";
                liste.Aktualisieren();
                // With "begins with" on, "bank" matches nothing, because each entry starts with
                // its number. Turning it off finds both Bank entries without a further
                // Aktualisieren.
                Assert.Empty(Eintraege(fenster, "clbRechteKontenliste"));
                liste.BeginntMit.Checked = false;
                Assert.Equal(new[] {"4712 - Bank", "4713 - Bankzinsen"}, Eintraege(fenster, "clbRechteKontenliste"));

                // "(" cannot be parsed as a pattern; the test expects the two listed accounts to
                // stay.
                liste.Suchen.Text = "(";
                liste.Aktualisieren();
                Assert.Equal(2, Eintraege(fenster, "clbRechteKontenliste").Length);
                // The structure filter checkbox alone refreshes the list, which then also shows
                // the account already assigned to A\B, three in all.
                Feld<CheckBox>(fenster, "chkStrukturfilter").Checked = true;
                Assert.Equal(3, Eintraege(fenster, "clbRechteKontenliste").Length);

                // Alle selects every listed account; Reset clears the selection.
                liste.Alle = true;
                Assert.Equal(3, liste.Auswahl.Count);
                liste.Reset();
                Assert.Empty(liste.Auswahl);
            }
        }

        [Fact]
        public void NewLevelIsAddedUnderTheSelectedLevelWhereTheRulesAllowIt()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner, Arbeitsordner.Konto("4711", "Kasse", "100 - Umsatz"));
                var neu = Feld<Button>(fenster, "btnEbeneNeu");
                var txtNeu = Feld<TextBox>(fenster, "txtEbeneNeu");

                // B holds no accounts yet, so a sublevel C can be added under it, and the change
                // log records the addition.
                Waehlen(fenster, Knoten(fenster, 1, 0));
                txtNeu.Text = "C";
                neu.PerformClick();
                Assert.Equal("C", Knoten(fenster, 1, 0, 0).Text);
                Assert.Contains("EbeneHinzufuegen", Einstellungen.CreateOrGetInstance().GetChangeLog());

                // A level that holds accounts gets no sublevel.
                Waehlen(fenster, Knoten(fenster, 2));
                // "100 - Umsatz" holds account 4711, so the button is disabled. Executing the
                // command directly must not add a node either, which shows that the rule lives in
                // the command and not only in the button state.
                Assert.False(neu.Enabled);
                txtNeu.Text = "D";
                Feld<EbeneCommands>(fenster, "_ebeneCommands").EbeneNeu.Execute(txtNeu);
                Assert.Empty(Knoten(fenster, 2).Nodes);
            }
        }

        [Fact]
        public void LevelsOneAndTwoAndLevelsWithSublevelsNeedAdminMode()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner);
                var commands = Feld<EbeneCommands>(fenster, "_ebeneCommands");

                // Without admin mode, A (a first-level node that also has a sublevel) cannot be
                // renamed or deleted.
                Waehlen(fenster, Knoten(fenster, 1));
                Assert.False(Feld<Button>(fenster, "btnEbeneUmb").Enabled);
                Assert.False(Feld<Button>(fenster, "btnEbeneLoeschen").Enabled);

                commands.Admin = true;
                // Selecting another node and then A again makes the window recompute the button
                // states after Admin changed.
                Waehlen(fenster, Knoten(fenster, 2));
                Waehlen(fenster, Knoten(fenster, 1));
                Assert.True(Feld<Button>(fenster, "btnEbeneUmb").Enabled);

                // Deleting falls back to the previous sibling; up and down keep the level selected.
                Waehlen(fenster, Knoten(fenster, 2));
                // Moving "100 - Umsatz" up places it at index 1 and keeps it selected.
                Feld<Button>(fenster, "btnEbeneHoch").PerformClick();
                Assert.Equal("100 - Umsatz", Knoten(fenster, 1).Text);
                Assert.Equal("100 - Umsatz", Feld<TreeView>(fenster, "tvwStrukturbaum").SelectedNode.Text);
                // After the delete, the previous sibling "keine Zuordnung" becomes the selection,
                // and A is the only user level left.
                Feld<Button>(fenster, "btnEbeneLoeschen").PerformClick();
                Assert.Equal(new[] {"keine Zuordnung", "A"}, Knoten(fenster).Nodes.Cast<TreeNode>().Select(k => k.Text));
                Assert.Equal("keine Zuordnung", Feld<TreeView>(fenster, "tvwStrukturbaum").SelectedNode.Text);
            }
        }

        [Fact]
        public void AccountSearchListsTheFolderAndChoosingTheHitSelectsItsLevel()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner, Arbeitsordner.Konto("4711", "Kasse", "A;B"), Arbeitsordner.Konto("4712", "Bank"));
                var ergebnis = Feld<TreeView>(fenster, "tvwSuchergebnis");
                // Tab index 2 holds the search controls.
                Feld<TabControl>(fenster, "tabKontoFunktionen").SelectedIndex = 2;
                Feld<RadioButton>(fenster, "rdbMetaSucheKonten").Checked = true;
                Feld<TextBox>(fenster, "txtMetaSuche").Text = "kasse";
                Feld<Button>(fenster, "btnMetaSuche").PerformClick();

                // The result root counts folders and accounts. The folder node shows the level
                // path A\B, and the account hit sits under it.
                Assert.Equal("Suchergebnis (1 Ordner, 1 Konten)", ergebnis.Nodes[0].Text);
                Assert.Equal("A\\B", ergebnis.Nodes[0].Nodes[0].Text);
                // Selecting the hit opens its level B in the tree and selects the account in B's
                // list on the left.
                ergebnis.SelectedNode = ergebnis.Nodes[0].Nodes[0].Nodes[0];
                Application.DoEvents();

                Assert.Equal("B", Feld<TreeView>(fenster, "tvwStrukturbaum").SelectedNode.Text);
                Assert.Equal("4711 - Kasse", Feld<CheckedListBox>(fenster, "clbLinkeKontenliste").SelectedItem.ToString());
            }
        }

        [Fact]
        public void LevelSearchSelectsTheHitAndEmptyOrInvalidPatternsFindNothing()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner);
                var baum = Feld<TreeView>(fenster, "tvwStrukturbaum");
                var ergebnis = Feld<TreeView>(fenster, "tvwSuchergebnis");
                Feld<TabControl>(fenster, "tabKontoFunktionen").SelectedIndex = 2;
                Feld<RadioButton>(fenster, "rdbMetaSucheStruktur").Checked = true;
                Feld<TextBox>(fenster, "txtMetaSuche").Text = "Ums";
                // A structure search for "Ums" selects the matching level directly instead of
                // listing results.
                Feld<Button>(fenster, "btnMetaSuche").PerformClick();
                Assert.Equal("100 - Umsatz", baum.SelectedNode.Text);

                Waehlen(fenster, Knoten(fenster));
                // Each pattern is tried in account mode and then structure mode. Both the empty
                // pattern and the unparsable "(" must leave the result tree empty and the root
                // still selected.
                foreach (var suche in new[] {"", "("})
                {
                    Feld<RadioButton>(fenster, "rdbMetaSucheKonten").Checked = true;
                    Feld<TextBox>(fenster, "txtMetaSuche").Text = suche;
                    Feld<Button>(fenster, "btnMetaSuche").PerformClick();
                    Feld<RadioButton>(fenster, "rdbMetaSucheStruktur").Checked = true;
                    Feld<Button>(fenster, "btnMetaSuche").PerformClick();
                    Assert.Empty(ergebnis.Nodes);
                    Assert.Equal("Struktur_FB", baum.SelectedNode.Text);
                }
            }
        }

        [Fact]
        public void TopLevelCanBeAddedAtTheRootWhileAccountsAreUnassigned()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner, Arbeitsordner.Konto("4712", "Bank"));
                // Selecting A and then the root makes the window recompute the button for the
                // root. Because Bank is still unassigned, a new top level is allowed there.
                Waehlen(fenster, Knoten(fenster, 1));
                Waehlen(fenster, Knoten(fenster));
                Assert.True(Feld<Button>(fenster, "btnEbeneNeu").Enabled);

                Feld<TextBox>(fenster, "txtEbeneNeu").Text = "C";
                Feld<Button>(fenster, "btnEbeneNeu").PerformClick();
                // C is appended after "keine Zuordnung", A and "100 - Umsatz", so it lands at
                // index 3.
                Assert.Equal("C", Knoten(fenster, 3).Text);
            }
        }

        [Fact]
        public void RenamingALevelMovesTheAccountsOfThatLevelOnly()
        {
            using (var ordner = new Arbeitsordner())
            {
                // Two levels are named Kasse: one at the top, one under Aktiva. Account 1000
                // belongs to Aktiva\Kasse, and 1200 belongs to the top-level Kasse.
                var fenster = FensterMitBaum(ordner, "<Ebene Name=\"Kasse\" /><Ebene Name=\"Aktiva\"><Ebene Name=\"Kasse\" /></Ebene>",
                                             Arbeitsordner.Konto("1000", "Kasse", "Aktiva;Kasse"), Arbeitsordner.Konto("1200", "Handkasse", "Kasse"));
                Feld<EbeneCommands>(fenster, "_ebeneCommands").Admin = true;
                Waehlen(fenster, Knoten(fenster, 1));
                Feld<TextBox>(fenster, "txtEbeneUmb").Text = "KasseX";
                // Renaming asks for confirmation; the callback answers Yes.
                Arbeitsordner.MeldungenSchliessen(() => Feld<Button>(fenster, "btnEbeneUmb").PerformClick(), f => f.DialogResult = DialogResult.Yes);

                Assert.Equal("KasseX", Knoten(fenster, 1).Text);
                Waehlen(fenster, Knoten(fenster, 2, 0));
                // The account under Aktiva\Kasse stays where it is, while the account of the
                // renamed top level follows it to KasseX.
                Assert.Equal(new[] {"1000 - Kasse"}, Eintraege(fenster, "clbLinkeKontenliste"));
                Waehlen(fenster, Knoten(fenster, 1));
                Assert.Equal(new[] {"1200 - Handkasse"}, Eintraege(fenster, "clbLinkeKontenliste"));
            }
        }

        [Fact]
        public void AccountFilterMenuRestrictsTheRightList()
        {
            using (var ordner = new Arbeitsordner())
            {
                // Adds a search filter "Vierer" whose pattern "^4" matches account numbers
                // starting with 4.
                ordner.Konfiguration(config => config.Suchfilter.Add(new Suchfilter("Vierer", "^4")));
                var fenster = Fenster(ordner, Arbeitsordner.Konto("4400", "Kasse"), Arbeitsordner.Konto("6300", "Miete"),
                                      Arbeitsordner.Konto("4100", "Bank", "A"), Arbeitsordner.Konto("6000", "Lohn", "A"));
                Waehlen(fenster, Knoten(fenster, 1));
                // The test expects the configured filter at drop-down index 3. Choosing it
                // restricts both lists: right to 4400, and on level A left to 4100.
                Feld<ToolStripMenuItem>(fenster, "kontenfilterToolStripMenuItem").DropDownItems[3].PerformClick();

                Assert.Equal(new[] {"4400 - Kasse"}, Eintraege(fenster, "clbRechteKontenliste"));
                Assert.Equal(new[] {"4100 - Bank"}, Eintraege(fenster, "clbLinkeKontenliste"));
            }
        }

        [Fact]
        public void CountLabelKeepsThePathsTotalWhenTheSearchNarrowsTheList()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner, Arbeitsordner.Konto("4711", "Kasse"), Arbeitsordner.Konto("4712", "Bank"));
                var liste = Feld<Kontenliste>(fenster, "_rechteKontenliste");
                // The search narrows the visible list to one entry, but the label keeps counting
                // both accounts of the path: "0 / 2", then "1 / 2" once the shown entry is
                // checked.
                liste.Suchen.Text = "4711";
                liste.Aktualisieren();

                Assert.Equal("0 / 2", Feld<Label>(fenster, "lblRechteKontenlisteAnzahl").Text);
                liste.Liste.SetItemChecked(0, true);
                Assert.Equal("1 / 2", Feld<Label>(fenster, "lblRechteKontenlisteAnzahl").Text);
            }
        }

        [Fact]
        public void SearchHitAmongUnassignedAccountsOpensKeineZuordnung()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner, Arbeitsordner.Konto("4400", "Kasse"));
                var ergebnis = Feld<TreeView>(fenster, "tvwSuchergebnis");
                Feld<TabControl>(fenster, "tabKontoFunktionen").SelectedIndex = 2;
                Feld<RadioButton>(fenster, "rdbMetaSucheKonten").Checked = true;
                // "^4" is a pattern matching the number of the single unassigned account. Its
                // folder in the results is "keine Zuordnung".
                Feld<TextBox>(fenster, "txtMetaSuche").Text = "^4";
                Feld<Button>(fenster, "btnMetaSuche").PerformClick();
                Assert.Equal("keine Zuordnung", ergebnis.Nodes[0].Nodes[0].Text);
                // Choosing the hit selects "keine Zuordnung" in the tree and the account in the
                // left list.
                ergebnis.SelectedNode = ergebnis.Nodes[0].Nodes[0].Nodes[0];
                Application.DoEvents();

                Assert.Equal("keine Zuordnung", Feld<TreeView>(fenster, "tvwStrukturbaum").SelectedNode.Text);
                Assert.Equal("4400 - Kasse", Feld<CheckedListBox>(fenster, "clbLinkeKontenliste").SelectedItem.ToString());
            }
        }

        [Fact]
        public void EditedDataFieldIsSavedAndAMixedFieldKeepsEachAccountsValue()
        {
            using (var ordner = new Arbeitsordner())
            {
                // Raw chart lines carry extra columns. Field 2 is given display mode 1, and its
                // group box is expected to show "*" when the checked accounts hold different
                // values, here 1 and 2.
                ordner.Konfiguration(config => config.KontoDatenfelder[2].Darstellung = 1);
                var fenster = Fenster(ordner, "4711;Kasse;A;;1", "4712;Bank;A;;2");
                var rechts = Feld<CheckedListBox>(fenster, "clbRechteKontenliste");
                rechts.SetItemChecked(0, true);
                rechts.SetItemChecked(1, true);
                Feld<TabControl>(fenster, "tabKontoFunktionen").SelectedIndex = 1;
                Assert.Equal("*", Feld<GroupBox>(fenster, "grpKontoSTK").Controls[0].Text);

                // Only the Art field is changed before applying, so the other fields keep each
                // account's own value.
                Feld<GroupBox>(fenster, "grpKontoArt").Controls[0].Text = "P";
                Feld<Button>(fenster, "btnKontoUebernehmen").PerformClick();
                // Saving with the opened structures writes the chart. Kontenzeile then skips
                // number and name and compares the next three columns.
                Einstellungen.CreateOrGetInstance().Speichern(true, StrukturbaumBuilder.GeoeffneteStrukturen());

                Assert.Equal(new[] {"P", "", "1"}, Arbeitsordner.Kontenzeile("4711").Skip(2).Take(3));
                Assert.Equal(new[] {"P", "", "2"}, Arbeitsordner.Kontenzeile("4712").Skip(2).Take(3));
            }
        }

        [Fact]
        public void LevelSettingsAreSavedIntoTheStructureXml()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner);
                // The admin flag is private, so reflection unlocks the level settings on tab 3
                // without the password box.
                typeof(Hauptfenster).GetField("_admin", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(fenster, true);
                Waehlen(fenster, Knoten(fenster, 1, 0));
                Feld<TabControl>(fenster, "tabKontoFunktionen").SelectedIndex = 3;
                Feld<TextBox>(fenster, "txtEbeneSplit").Text = "S1";
                Feld<TextBox>(fenster, "txtEbeneNameStk").Text = "Stk B";
                Feld<TextBox>(fenster, "txtEbeneLink").Text = "A\\B";
                Feld<Button>(fenster, "btnEbeneUebernehmen").PerformClick();
                Einstellungen.CreateOrGetInstance().Speichern(true, StrukturbaumBuilder.GeoeffneteStrukturen());

                // Finds level B in the saved XML and checks that each text box was stored in its
                // own attribute.
                var b = System.Xml.Linq.XDocument.Parse(File.ReadAllText(@"Xml\Struktur_FB.xml")).Descendants("Ebene").Single(e => (string)e.Attribute("Name") == "B");
                Assert.Equal(new[] {"S1", "Stk B", "A\\B"}, new[] {"Split", "NameStk", "Link"}.Select(a => (string)b.Attribute(a)));
            }
        }

        [Fact]
        public void ChangeLogAndAccountListWindowsListTheirEntries()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner, Arbeitsordner.Konto("4711", "Kasse", "100 - Umsatz"));
                Waehlen(fenster, Knoten(fenster, 1, 0));
                Feld<TextBox>(fenster, "txtEbeneNeu").Text = "C";
                Feld<Button>(fenster, "btnEbeneNeu").PerformClick();
                // The change-log window is found by its title.
                Feld<ToolStripMenuItem>(fenster, "changeLogToolStripMenuItem").PerformClick();
                var changeLog = Application.OpenForms.OfType<Auflistungsfenster>().Single(f => f.Text == "Änderungen");
                Assert.Contains("EbeneHinzufuegen", Feld<RichTextBox>(changeLog, "rtbText").Text);

                Waehlen(fenster, Knoten(fenster, 2));
                // OnDoubleClick is protected, so reflection raises the tree's double-click, which
                // opens the account list of the selected level.
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                               .Invoke(Feld<TreeView>(fenster, "tvwStrukturbaum"), new object[] {System.EventArgs.Empty});
                var kontenliste = Application.OpenForms.OfType<Auflistungsfenster>().Single(f => f.Text == "Kontenliste 100 - Umsatz");
                // The list holds one line per account, each ending in a newline.
                Assert.Equal("4711 - Kasse\n", Feld<RichTextBox>(kontenliste, "rtbText").Text);
            }
        }

        [Fact]
        public void LinkModeListsThePairedAccountsAndFindsTheParallelLevel()
        {
            using (var ordner = new Arbeitsordner())
            {
                // Werk 1 links to Werk 2 down to the tenth level, where Werk 2 also has a longer name.
                var werk1 = string.Concat(Enumerable.Range(2, 9).Select(i => "<Ebene Name=\"W1 a" + i + "\">")) + string.Concat(Enumerable.Repeat("</Ebene>", 9));
                // Werk 2 nests W2 a2 to W2 a9. Under W2 a9 it places "W2 a10 alt" before "W2 a10",
                // so the parallel level must be chosen by exact name rather than by position or
                // prefix.
                var werk2 = string.Concat(Enumerable.Range(2, 8).Select(i => "<Ebene Name=\"W2 a" + i + "\">")) + "<Ebene Name=\"W2 a10 alt\" /><Ebene Name=\"W2 a10\" />" +
                            string.Concat(Enumerable.Repeat("</Ebene>", 8));
                var fenster = FensterMitBaum(ordner, "<Ebene Name=\"Werk 1\" Link=\"Werk 2\" LinkOption=\"W2\">" + werk1 + "</Ebene><Ebene Name=\"Werk 2\">" + werk2 + "</Ebene>",
                                             Arbeitsordner.Konto("1000", "Bank", "Werk 1;" + string.Join(";", Enumerable.Range(2, 9).Select(i => "W1 a" + i))),
                                             Arbeitsordner.Konto("4000", "Bank Werk 2"), Arbeitsordner.Konto("4", "Kurz"));
                // Root index 1 is Werk 1, and nine steps into child 0 reach W1 a10, where account
                // 1000 is assigned.
                Waehlen(fenster, Knoten(fenster, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0));
                Feld<Kontenliste>(fenster, "_rechteKontenliste").Suchen.Text = "40";
                // With linking on, the search "40" lists only 4000, not "4 - Kurz". The button's
                // tooltip shows the parallel path in Werk 2, ending at W2 a10.
                Feld<CheckBox>(fenster, "chkVerknuepfen").Checked = true;

                Assert.Equal(new[] {"4000 - Bank Werk 2"}, Eintraege(fenster, "clbRechteKontenliste"));
                Assert.Equal("Werk 2;" + string.Join(";", Enumerable.Range(2, 9).Select(i => "W2 a" + i)),
                             Feld<ToolTip>(fenster, "toolTips").GetToolTip(Feld<Button>(fenster, "btnKontenAlleZurVernuepfung")));
            }
        }
    }
}
