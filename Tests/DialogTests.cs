/*
 * Drives the application's dialogs end to end through its real WinForms windows. Each test sets up
 * a throwaway Arbeitsordner, opens Hauptfenster on it, opens a dialog from a menu, fills its
 * controls, and presses its buttons. It then checks three things: the main window's menus and
 * lists, the Einstellungen singleton, and the files written in the working folder. Controls are
 * reached by field name through Arbeitsordner.Feld. Each simulated click is followed by
 * Application.DoEvents so that queued events and newly shown forms are handled before the next
 * step. Arbeitsordner.MeldungenSchliessen wraps steps that raise message boxes and returns the
 * message texts for the asserts.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GarnoLin;
using GarnoLin.Model;
using GarnoLin.Properties;
using GarnoLin.View;
using GarnoLin.ViewModel;
using Ionic.Zip;
using Xunit;

namespace Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Writes the configuration, with manual account management switched on or off, and a chart
        /// with accounts 4711 Kasse and 8400 Erloese, before the window is built. The window reads
        /// both while it loads, so this order matters. The DoEvents after Show lets its load
        /// handlers finish before a test touches any control.
        /// </summary>
        private static Hauptfenster Fenster(Arbeitsordner ordner, bool kontenManuell = false)
        {
            ordner.Konfiguration(config => config.KontenManuellVerwalten = kontenManuell);
            ordner.Kontenrahmen(5, Arbeitsordner.Konto("4711", "Kasse"), Arbeitsordner.Konto("8400", "Erloese"));
            var fenster = new Hauptfenster();
            fenster.Show();
            Application.DoEvents();
            return fenster;
        }

        /// <summary>
        /// Chooses a menu entry as a click does.
        /// </summary>
        private static void Menue(Hauptfenster fenster, string eintrag)
        {
            // Uses PerformClick rather than invoking the handler, so the item's own click path
            // runs. DoEvents then processes what the handler posted, such as a modeless dialog
            // being shown.
            Arbeitsordner.Feld<ToolStripMenuItem>(fenster, eintrag).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// OpenForms lists forms in the order they were opened, so Last picks the most recently
        /// shown dialog of that type. It throws if none is open, which fails the test at the step
        /// that should have opened it.
        /// </summary>
        private static T Offen<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Reads a named control or field from a form by delegating to the shared helper, so that
        /// all tests look up members the same way.
        /// </summary>
        private static T Feld<T>(object form, string name)
        {
            return Arbeitsordner.Feld<T>(form, name);
        }

        [Fact]
        public void SettingChangedInTheSettingsWindowIsSavedAndReloadsTheMenus()
        {
            // Disposing the working folder at the end of the using block is what isolates each
            // test's files from the next test.
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner);
                var funktionen = Feld<ToolStripMenuItem>(fenster, "funktionenToolStripMenuItem");
                // The working folder was configured with manual account management off, so the
                // Funktionen menu starts hidden. The test later expects the setting change to show
                // it.
                Assert.False(funktionen.Visible);
                Menue(fenster, "einstellungenÄndernToolStripMenuItem");
                var einstellungen = Offen<EinstellungenAendern>();
                var bereiche = Feld<ListBox>(einstellungen, "lstBereiche");
                var grid = Feld<PropertyGrid>(einstellungen, "pgdEinstellungen");

                // Setting the value through TypeDescriptor goes through the same property
                // descriptors the PropertyGrid uses, so any change notification behind the grid
                // fires as if a user had typed.
                TypeDescriptor.GetProperties(grid.SelectedObject)["KontenManuellVerwalten"].SetValue(grid.SelectedObject, true);
                // Selecting the second area replaces the grid's SelectedObject. For that reason
                // the property lookup on the next line is repeated on the new object rather than
                // reused.
                bereiche.SelectedIndex = 1;
                TypeDescriptor.GetProperties(grid.SelectedObject)["Firma"].SetValue(grid.SelectedObject, "Neue Firma");
                einstellungen.Close();
                Application.DoEvents();

                Assert.True(fenster.Visible);
                Assert.True(funktionen.Visible);
                // The explicit save writes whatever the singleton holds. The two Contains checks
                // that follow therefore show that both edits, made in different areas, reached
                // Einstellungen and were serialized.
                Einstellungen.CreateOrGetInstance().Speichern(false, null);
                Assert.Contains("<Firma>Neue Firma</Firma>", File.ReadAllText(Constants.ConfigDatei));
                Assert.Contains("KontenManuellVerwalten=\"true\"", File.ReadAllText(Constants.ConfigDatei));
            }
        }

        [Fact]
        public void BackupHoldsConfigAndChartAndRestoreBringsThemBack()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner);
                // Kept to compare against after the restore, because the file is overwritten
                // below.
                var kontenrahmen = File.ReadAllText(@"Kontenrahmen\Kontenrahmen.csv");
                // The backup reports success in a message box. MeldungenSchliessen closes it and
                // returns its text, so the click does not block the test.
                var meldungen = Arbeitsordner.MeldungenSchliessen(() => Menue(fenster, "datensicherungToolStripMenuItem"));
                Assert.Contains(meldungen, m => m.Contains(Resources.Hauptfenster_Datensicherung_DatenGesichert));
                // Single both finds the archive and requires that exactly one backup was written
                // by the one click.
                var zip = Directory.GetFiles(".", "Datensicherung_*.zip").Single();
                using (var archiv = ZipFile.Read(zip))
                {
                    Assert.Contains("config/garnolin.xml", archiv.EntryFileNames);
                    Assert.Contains("Kontenrahmen/Kontenrahmen.csv", archiv.EntryFileNames);
                    // Every entry, not just some, must be encrypted.
                    Assert.True(archiv.All(e => e.UsesEncryption));
                }

                // Overwrites the chart so that the equality check below can only pass if Entpacken
                // really restores the archived copy.
                File.WriteAllText(@"Kontenrahmen\Kontenrahmen.csv", "geändert");
                Datensicherung.Entpacken(zip);

                Assert.Equal(kontenrahmen, File.ReadAllText(@"Kontenrahmen\Kontenrahmen.csv"));
            }
        }

        [Fact]
        public void EditedAndNewStructuresKeepTheirValues()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner);
                Menue(fenster, "bearbeitenToolStripMenuItem");
                var bearbeiten = Offen<StrukturBearbeiten>();
                // Fields and the export checkbox are set before the save button is clicked,
                // because the save reads the controls at that moment.
                Feld<TextBox>(bearbeiten, "txtStrukturName").Text = "Filialen";
                Feld<TextBox>(bearbeiten, "txtKontenfilter0").Text = "47";
                Feld<CheckBox>(bearbeiten, "chkExportAdjazenz").Checked = true;
                Feld<TextBox>(bearbeiten, "txtExportAdjazenz").Text = "adjazenz.csv";
                Feld<Button>(bearbeiten, "btnStrukturSpeichern").PerformClick();
                Application.DoEvents();

                // Structure 0 is the one opened by the Bearbeiten menu. The cast to Struktur is
                // needed to read ExportAdjazenz, which the accessor's return type does not expose
                // here.
                var struktur = (Struktur)Einstellungen.CreateOrGetInstance().GetStrukturById(0);
                Assert.Equal("Filialen", struktur.Name);
                Assert.Equal("adjazenz.csv", struktur.ExportAdjazenz);
                Assert.Equal("Filialen", Feld<ToolStripMenuItem>(fenster, "strukturToolStripMenuItem").Text);
                // Constructs a fresh dialog for structure 0 without showing it. Its filter box
                // must be filled from the stored structure rather than from the dialog that was
                // just closed.
                Assert.Equal("47", Feld<TextBox>(new StrukturBearbeiten(0), "txtKontenfilter0").Text);

                // Adding a structure through the Hinzufügen menu is expected to give it id 5 and
                // to make it the current structure named in the menu.
                StrukturAendern(fenster, "hinzufügenToolStripMenuItem", "txtStrukturName", "Neu");
                Assert.Equal("Neu", Einstellungen.CreateOrGetInstance().GetStrukturById(5).Name);
                Assert.Equal("Neu", Feld<ToolStripMenuItem>(fenster, "strukturToolStripMenuItem").Text);
            }
        }

        [Fact]
        public void NewAccountWithADuplicateNumberIsRefusedAndTheDialogStaysOpen()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner, true);
                Menue(fenster, "neuesKontoToolStripMenuItem");
                var neuesKonto = Offen<NeuesKonto>();
                // 4711 is already in the chart from Fenster, so this number must be refused.
                Feld<ComboBox>(neuesKonto, "cmbKontoNr").Text = "4711";
                Feld<ComboBox>(neuesKonto, "cmbKontoBezeichnung").Text = "Doppelt";

                // The refusal is shown in a message box. The dialog must stay visible so the user
                // can correct the number.
                var meldungen = Arbeitsordner.MeldungenSchliessen(() => Feld<Button>(neuesKonto, "btnSpeichern").PerformClick());
                Assert.Contains(meldungen, m => m.Contains("Es existiert bereits ein Konto mit der Kontonummer '4711'!"));
                Assert.True(neuesKonto.Visible);

                // Only the number is changed; the description typed before is kept, so the new
                // entry reads "4799 - Doppelt".
                Feld<ComboBox>(neuesKonto, "cmbKontoNr").Text = "4799";
                Feld<Button>(neuesKonto, "btnSpeichern").PerformClick();
                Application.DoEvents();
                Assert.False(neuesKonto.Visible);
                // The accepted account appears in the main window's right list, formatted as
                // "number - description".
                Assert.Contains("4799 - Doppelt", Feld<CheckedListBox>(fenster, "clbRechteKontenliste").Items.Cast<object>().Select(k => k.ToString()));
            }
        }

        [Fact]
        public void NewSearchFilterIsAddedToTheFilterMenu()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner);
                Menue(fenster, "neuenSuchfilterErstellenToolStripMenuItem");
                var suchfilter = Offen<SuchfilterBearbeiten>();
                // The name box becomes the menu text. The first regex box holds the pattern of the
                // new filter.
                Feld<TextBox>(suchfilter, "textBox1").Text = "Kasse";
                Feld<System.Collections.Generic.List<TextBox>>(suchfilter, "_txtRegex")[0].Text = "47";
                Feld<Button>(suchfilter, "btnSuchfeldSpeichern").PerformClick();
                Application.DoEvents();

                var menue = Feld<ToolStripMenuItem>(fenster, "kontenfilterToolStripMenuItem").DropDownItems;
                // The new filter is appended, so it is the last menu entry and the last name in
                // the settings list.
                Assert.Equal("Kasse", menue[menue.Count - 1].Text);
                Assert.Equal("Kasse", Einstellungen.CreateOrGetInstance().GetMetafilterListe().Last());

                // Closed without saving, the dialog adds nothing.
                Menue(fenster, "neuenSuchfilterErstellenToolStripMenuItem");
                Offen<SuchfilterBearbeiten>().Close();
                Application.DoEvents();
                // The menu collection is read live. Four entries means the cancelled dialog added
                // none beyond the one saved above.
                Assert.Equal(4, menue.Count);
            }
        }

        [Fact]
        public void SaveDialogSavesTheOpenedStructuresAndEndingWithoutSavingCloses()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner);
                // The configuration file is deleted first, so the existence check below proves
                // that the save dialog wrote it again.
                File.Delete(Constants.ConfigDatei);
                Speichern(fenster);
                Assert.True(File.Exists(@"Xml\Struktur_FB.xml"));
                Assert.True(File.Exists(Constants.ConfigDatei));
                Assert.True(fenster.Enabled && fenster.Visible);

                // Ending with unsaved state opens SpeichernDialog, which offers a do-not-save
                // button.
                Menue(fenster, "beendenToolStripMenuItem");
                var dialog = Offen<SpeichernDialog>();
                Assert.True(Feld<Button>(dialog, "btnNichtSpeichern").Visible);
                Feld<Button>(dialog, "btnNichtSpeichern").PerformClick();
                Application.DoEvents();
                // Choosing not to save must close and dispose the main window instead of leaving
                // it open.
                Assert.True(fenster.IsDisposed);
            }
        }

        [Fact]
        public void StartFolderChooserRefusesAnEmptyNameAndAnInvalidFolder()
        {
            using (var ordner = new Arbeitsordner())
            {
                // The chooser is shown on its own, without a main window, because it works before
                // any working folder is picked.
                var waehlen = new VerzeichnisWaehlen();
                waehlen.Show();
                // The first click has an empty name. The second has a name but a path that does
                // not exist. Both messages are collected into one list.
                var meldungen = Arbeitsordner.MeldungenSchliessen(() => Feld<Button>(waehlen, "btnEintragNeu").PerformClick());
                Feld<TextBox>(waehlen, "txtName").Text = "Test";
                Feld<TextBox>(waehlen, "txtPfad").Text = Path.Combine(ordner.Pfad, "fehlt");
                meldungen.AddRange(Arbeitsordner.MeldungenSchliessen(() => Feld<Button>(waehlen, "btnEintragNeu").PerformClick()));

                Assert.Contains(meldungen, m => m.Contains(Resources.VerzeichnisWaehlen_NeuerEintrag_NameLeer));
                Assert.Contains(meldungen, m => m.Contains(Resources.VerzeichnisWaehlen_NeuerEintrag_UngueltigesVerzeichnis));
                // Neither refusal closes the chooser or adds an entry.
                Assert.True(waehlen.Visible);
                Assert.Empty(Feld<ListBox>(waehlen, "lstAuswahl").Items);

                // Pointing the path at the existing working folder makes the same name acceptable.
                // The entry is added without a message box, so no wrapper is needed.
                Feld<TextBox>(waehlen, "txtPfad").Text = ordner.Pfad;
                Feld<Button>(waehlen, "btnEintragNeu").PerformClick();
                Assert.Single(Feld<ListBox>(waehlen, "lstAuswahl").Items);
            }
        }

        /// <summary>
        /// Changes the current structure in its dialog and presses OK.
        /// </summary>
        private static void StrukturAendern(Hauptfenster fenster, string menue, string feld, string wert)
        {
            // Opens the structure dialog from the given menu (edit or add), sets one text box, and
            // saves. DoEvents lets the window refresh its menus and lists before the caller checks
            // them.
            Menue(fenster, menue);
            var bearbeiten = Offen<StrukturBearbeiten>();
            Feld<TextBox>(bearbeiten, feld).Text = wert;
            Feld<Button>(bearbeiten, "btnStrukturSpeichern").PerformClick();
            Application.DoEvents();
        }

        private static void Speichern(Hauptfenster fenster)
        {
            // Opens SpeichernDialog through the Speichern menu and confirms it. Tests call this to
            // write the opened structures and the configuration to disk.
            Menue(fenster, "speichernToolStripMenuItem");
            Feld<Button>(Offen<SpeichernDialog>(), "btnSpeichern").PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void ChangedStructureFilterAppliesToTheListsAtOnce()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner);
                // Restricts structure 0 to account numbers matching "47".
                StrukturAendern(fenster, "bearbeitenToolStripMenuItem", "txtKontenfilter0", "47");
                var rechts = Feld<Kontenliste>(fenster, "_rechteKontenliste");
                // The list is refreshed by hand; the assert then shows that the new filter is
                // already in effect without reopening the window.
                rechts.Aktualisieren();

                // 8400 Erloese is filtered out and only 4711 Kasse remains.
                Assert.Equal(new[] {"4711 - Kasse"}, rechts.Liste.Items.Cast<object>().Select(k => k.ToString()));
            }
        }

        [Fact]
        public void RenamedStructureSavesItsTreeUnderTheNewName()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner);
                // Creates a file for another structure name, so renaming Struktur_FB to that name
                // has to collide with it.
                File.WriteAllText(@"Xml\Struktur_TEK.xml", "<Ebene Name=\"Struktur_TEK\" />");
                Menue(fenster, "bearbeitenToolStripMenuItem");
                var bearbeiten = Offen<StrukturBearbeiten>();
                Feld<TextBox>(bearbeiten, "txtStrukturName").Text = "Struktur_TEK";
                // A name whose file exists already is refused, and the dialog stays open: first
                // while Struktur_FB has no file yet, so saving leaves the other file as it is,
                // then once it has one.
                foreach (var gespeichert in new[] {false, true})
                {
                    // Struktur_FB.xml is absent on the first pass and present on the second, after
                    // the Speichern at the end of the first pass. The loop checks the refusal in
                    // both states.
                    Assert.Equal(gespeichert, File.Exists(@"Xml\Struktur_FB.xml"));
                    // The refusal message names the clashing structure, and the stored name stays
                    // Struktur_FB.
                    var meldungen = Arbeitsordner.MeldungenSchliessen(() => Feld<Button>(bearbeiten, "btnStrukturSpeichern").PerformClick());
                    Assert.Contains(meldungen, m => m.Contains("Struktur_TEK"));
                    Assert.True(bearbeiten.Visible);
                    Assert.Equal("Struktur_FB", Einstellungen.CreateOrGetInstance().GetStrukturById(0).Name);
                    Speichern(fenster);
                    // Saving after a refused rename must not overwrite the other structure's file.
                    Assert.Equal("<Ebene Name=\"Struktur_TEK\" />", File.ReadAllText(@"Xml\Struktur_TEK.xml"));
                }

                // A free name is accepted. The level added next gives the tree new content to
                // write, which is then found only under the new file name.
                Feld<TextBox>(bearbeiten, "txtStrukturName").Text = "Struktur_FB2";
                Feld<Button>(bearbeiten, "btnStrukturSpeichern").PerformClick();
                Application.DoEvents();
                Feld<TextBox>(fenster, "txtEbeneNeu").Text = "Neu";
                Feld<Button>(fenster, "btnEbeneNeu").PerformClick();
                Speichern(fenster);

                // The old file is gone after the save, so the tree does not remain under both
                // names.
                Assert.False(File.Exists(@"Xml\Struktur_FB.xml"));
                Assert.Contains("Name=\"Neu\"", File.ReadAllText(@"Xml\Struktur_FB2.xml"));
            }
        }

        [Fact]
        public void AfterANewStructureTheChartRowsAreAsWideAsItsHeader()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner);
                // Adds a structure, then saves, so the chart is rewritten with the extra
                // structure's columns.
                StrukturAendern(fenster, "hinzufügenToolStripMenuItem", "txtStrukturName", "Neu");
                Speichern(fenster);

                var zeilen = File.ReadAllLines(@"Kontenrahmen\Kontenrahmen.csv");
                // The header row and every data row must split into the same number of
                // semicolon-separated fields, 70 here. Data rows are not allowed to lag behind the
                // widened header.
                Assert.Equal(70, zeilen[0].Split(';').Length);
                Assert.All(zeilen, z => Assert.Equal(70, z.Split(';').Length));
            }
        }

        /// <summary>
        /// Chooses Administration and enters the password in the password box.
        /// </summary>
        private static void Freischalten(Hauptfenster fenster, string passwort)
        {
            // The Administration menu opens a password box. The callback receives that form, fills
            // its single TextBox, and sets DialogResult to OK as if the user confirmed. Single
            // fails if the box gains a second text field.
            Arbeitsordner.MeldungenSchliessen(() => Menue(fenster, "administrationToolStripMenuItem"), f =>
                                              {
                                                  f.Controls.OfType<TextBox>().Single().Text = passwort;
                                                  f.DialogResult = DialogResult.OK;
                                              });
        }

        [Fact]
        public void AdminMenusOpenOnlyWithThePasswordAndCloseAgain()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner);
                var administration = Feld<ToolStripMenuItem>(fenster, "administrationToolStripMenuItem");
                var einstellungen = Feld<ToolStripMenuItem>(fenster, "einstellungenToolStripMenuItem");
                // A wrong password leaves the Administration item visible and the Einstellungen
                // item hidden.
                Freischalten(fenster, "falsch");
                Assert.True(administration.Visible);
                Assert.False(einstellungen.Visible);
                // The right password swaps the two items. Ending administration from its own menu
                // swaps them back.
                Freischalten(fenster, "<ADMIN_PASSWORD>");
                Assert.False(administration.Visible);
                Assert.True(einstellungen.Visible);

                Menue(fenster, "administrationBeendenToolStripMenuItem");
                Assert.True(administration.Visible);
                Assert.False(einstellungen.Visible);
            }
        }

        [Fact]
        public void ModeSwitchSwapsTheStructureAndDatenfelderMenus()
        {
            using (var ordner = new Arbeitsordner())
            {
                var fenster = Fenster(ordner);
                var struktur = Feld<ToolStripMenuItem>(fenster, "strukturToolStripMenuItem");
                var datenfelder = Feld<ToolStripMenuItem>(fenster, "datenfelderToolStripMenuItem");

                // Each mode switch raises a message box that is closed automatically. Structure
                // mode and data-field mode each show only their own menu.
                Arbeitsordner.MeldungenSchliessen(() => Menue(fenster, "modusDatenfelderToolStripMenuItem"));
                Assert.False(struktur.Visible);
                Assert.True(datenfelder.Visible);
                Arbeitsordner.MeldungenSchliessen(() => Menue(fenster, "modusStrukturToolStripMenuItem"));
                Assert.True(struktur.Visible);
                Assert.False(datenfelder.Visible);
            }
        }
    }
}
