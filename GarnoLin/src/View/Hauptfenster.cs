/*
 * Main window of the application: a tree of structure levels on the left with the accounts of the
 * selected level, and a tabbed panel on the right for assigning accounts, editing their fields,
 * searching and editing level settings. The loaded structure lives in a Strukturbaum, which
 * StrukturLaden replaces, rewires to the node-changed handlers and hands to the search function
 * and the level commands. Two Kontenliste wrappers bind the left and right checked lists to their
 * search box, "begins with" box, "all" box and count label. Accounts checked in those lists drive
 * moving, linking and editing. One timer delays list searches, and a second one locks admin mode
 * again after an hour. Closing is routed through a save dialog before the application really ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarnoLin.Base;
using GarnoLin.Model;
using GarnoLin.Properties;
using GarnoLin.ViewModel;

namespace GarnoLin.View
{
    /// <summary>
    /// Both account lists share the key and check handlers below, which tell the lists apart by the
    /// sender.
    /// </summary>
    public class Hauptfenster : Form
    {
        #region EventArgs

        /// <summary>
        /// StrukturLaden forwards each new Strukturbaum's AktuellerKnotenChanged here. The
        /// forwarding copies the delegate this event holds at that moment, so handlers added later
        /// run only after the next structure load.
        /// </summary>
        public event EventHandler AktuellerKnotenUpdated;

        #endregion EventArgs

        /// <summary>
        /// Maps the four arrow keys to SendKeys codes, so ClbKontenlisteKeyDown can replay them in
        /// the structure tree. Keys not in the map stay with the list.
        /// </summary>
        private readonly Dictionary<Keys, string> _pfeiltasten = new Dictionary<Keys, string>
                                                                     {
                                                                         {Keys.Up, "{UP}"},
                                                                         {Keys.Down, "{DOWN}"},
                                                                         {Keys.Left, "{LEFT}"},
                                                                         {Keys.Right, "{RIGHT}"}
                                                                     };

        /// <summary>
        /// Wrapper of the loaded structure, replaced on each load. It is set to null only briefly
        /// while MenuItemStrukturLeerenClick reloads. Most handlers use it without a null check, so
        /// they assume a structure is loaded.
        /// </summary>
        private Strukturbaum _strukturbaum;

        /// <summary>
        /// Settings instance that supplies the structures, account filters, chart of accounts,
        /// customer name and change log.
        /// </summary>
        private Einstellungen _einstellungen;

        /// <summary>
        /// Written by the account list key handlers and read by ClbKontenlisteItemCheck to decide
        /// on a range fill.
        /// </summary>
        private bool _shiftTasteGedrueckt;

        /// <summary>
        /// True only while ClbKontenlisteItemCheck fills a Shift range, so the nested ItemCheck
        /// calls skip the range logic.
        /// </summary>
        private bool _endloseRekursionVermeiden;

        /// <summary>
        /// Admin mode flag, flipped only in AdminmodusUmschalten. It gates tabs 3 and 4, the level
        /// commands and level drag and drop.
        /// </summary>
        private bool _admin;

        /// <summary>
        /// Wraps the ten group boxes of the account edit tab. It fills them from the selected
        /// accounts and reads them back for saving.
        /// </summary>
        private KontoDatenfelderGrp _kontoDatenfelderGrp;

        /// <summary>
        /// Shows the accounts under the current level's path. PfadSetzenUndAktualisieren sets it on
        /// each node change.
        /// </summary>
        private Kontenliste _linkeKontenliste;

        /// <summary>
        /// Starts on the accounts at StrukturPfad.Leerstelle, the path that accounts return to when
        /// they are moved to the right. Only this list gets the structure filter and link check
        /// boxes.
        /// </summary>
        private Kontenliste _rechteKontenliste;

        /// <summary>
        /// Commands behind the five level buttons. They act on the Strukturbaum assigned in
        /// StrukturLaden and respect the admin flag.
        /// </summary>
        private EbeneCommands _ebeneCommands;

        /// <summary>
        /// Set only in ModusWechseln. It decides whether the structure menu or the data field menu
        /// is shown.
        /// </summary>
        private Modus _modus;

        /// <summary>
        /// Runs searches into tvwSuchergebnis and raises EbeneAufrufen to select a level that a
        /// search found.
        /// </summary>
        private Suchfunktion _suchfunktion;

        /// <summary>
        /// The designer controls come first, then the wrappers bound to them, then the helpers that
        /// StrukturLaden hands the tree to.
        /// </summary>
        public Hauptfenster()
        {
            InitializeComponent();
            // Also sets _einstellungen, which StrukturLaden reads below, so this call must come
            // before it.
            FelderInitialisieren();
            EbeneCommandsInitialisieren();
            SuchfunktionInitialisieren();
            // Must run after the search function and level commands exist, because StrukturLaden
            // assigns the tree to both. It must also run before EinstellungenLaden, because
            // StrukturauswahlLaden reads _strukturbaum.
            StrukturLaden(_einstellungen.ErsteStruktur);
            EinstellungenLaden();
            // Runs last. It can show an input box and a listing window before the form itself
            // appears.
            KundeAbfragenUndKopfzeileAktualisieren();
        }

        /// <summary>
        /// Fetches the settings and creates the wrappers that bind groups of designer controls.
        /// </summary>
        private void FelderInitialisieren()
        {
            _einstellungen = Einstellungen.CreateOrGetInstance();
            _linkeKontenliste = new Kontenliste(clbLinkeKontenliste, txtLinkeKontenlisteSuchen,
                                                chkLinkeKontenlisteFirst, chkLinkeKontolisteAlle,
                                                lblLinkeKontenlisteAnzahl);
            // Unlike the left list, the right wrapper also receives the structure filter box and
            // the link box.
            _rechteKontenliste = new Kontenliste(clbRechteKontenliste, txtRechteKontenlisteSuchen,
                                                 chkRechteKontenlisteFirst, chkRechteKontenlisteAlle,
                                                 lblRechteKontenlisteAnzahl, chkStrukturfilter, chkVerknuepfen);

            // The group boxes reach KontoDatenfelderGrp in exactly this order.
            _kontoDatenfelderGrp = new KontoDatenfelderGrp(new List<GroupBox>
                                                               {
                                                                   grpKontoNr, grpKontoBezeichnung,
                                                                   grpKontoArt, grpKostenstelle, grpKontoSTK, grpKonto1,
                                                                   grpKonto2, grpKonto3, grpKonto4, grpKonto5
                                                               });
        }

        /// <summary>
        /// Wires the level buttons to their commands and keeps their enabled state in step with the
        /// current node.
        /// </summary>
        private void EbeneCommandsInitialisieren()
        {
            _ebeneCommands = new EbeneCommands();
            // The new-level and rename commands get their text box as parameter. Delete, up and
            // down get null.
            btnEbeneNeu.Click += (s, e) => _ebeneCommands.EbeneNeu.Execute(txtEbeneNeu);
            btnEbeneUmb.Click += (s, e) => _ebeneCommands.EbeneUmbenennen.Execute(txtEbeneUmb);
            btnEbeneLoeschen.Click += (s, e) => _ebeneCommands.EbeneLoeschen.Execute(null);
            btnEbeneHoch.Click += (s, e) => _ebeneCommands.EbeneHoch.Execute(null);
            btnEbeneRunter.Click += (s, e) => _ebeneCommands.EbeneRunter.Execute(null);
            // Runs on every AktuellerKnotenUpdated, so the enabled states are recomputed whenever
            // the current node changes.
            AktuellerKnotenUpdated += (s, e) =>
                                          {
                                              txtEbeneNeu.Enabled = _ebeneCommands.EbeneNeu.CanExecute(null);
                                              // CanExecute gets the same parameters as the
                                              // matching Execute calls above, so a button is
                                              // enabled exactly when its click can act.
                                              txtEbeneUmb.Enabled = _ebeneCommands.EbeneUmbenennen.CanExecute(txtEbeneUmb);
                                              btnEbeneNeu.Enabled = _ebeneCommands.EbeneNeu.CanExecute(null);
                                              btnEbeneUmb.Enabled = _ebeneCommands.EbeneUmbenennen.CanExecute(txtEbeneUmb);
                                              btnEbeneLoeschen.Enabled = _ebeneCommands.EbeneLoeschen.CanExecute(null);
                                              btnEbeneHoch.Enabled = _ebeneCommands.EbeneHoch.CanExecute(null);
                                              btnEbeneRunter.Enabled = _ebeneCommands.EbeneRunter.CanExecute(null);
                                          };
        }

        private void SuchfunktionInitialisieren()
        {
            // The search works on the same CheckedListBox as the left account list.
            _suchfunktion = new Suchfunktion(tvwSuchergebnis, _linkeKontenliste.Liste);
            // A search hit arrives as a level node and is selected in the structure tree through
            // EbeneAufrufen.
            _suchfunktion.EbeneAufrufen += EbeneAufrufen;
        }

        /// <summary>
        /// Rebuilds labels, menus and account fields from the settings. It runs at start-up and
        /// again after the settings or structure editor closes.
        /// </summary>
        private void EinstellungenLaden()
        {
            BeschriftungenAnpassen(Constants.KontenText);
            StrukturauswahlLaden();
            // The tooltip component of the form is passed to the field loader together with the
            // field setup.
            _kontoDatenfelderGrp.FelderLaden(toolTips);
            KontenfilterLaden();
            // The "Funktionen" menu, for adding accounts by hand, shows only when manual account
            // management is enabled.
            funktionenToolStripMenuItem.Visible = _einstellungen.KontenManuellVerwalten;
        }

        /// <summary>
        /// Relabels the controls with the configured account term. Example: with "Konten" the group
        /// box reads "Ausgewählte Konten" and the filter menu "Kontenfilter".
        /// </summary>
        private void BeschriftungenAnpassen(string kontenText)
        {
            grpKontoInfo.Text = string.Format("Ausgewählte {0}", kontenText);
            rdbMetaSucheKonten.Text = kontenText;
            tabPage2.Text = string.Format("{0} bearbeiten", kontenText);
            kontenfilterToolStripMenuItem.Text = string.Format("{0}filter", kontenText);
            lblEbeneZulaessigeKonten.Text = string.Format("Zulässige {0}", kontenText);
        }

        private void KontenfilterLaden()
        {
            // Rebuilds the menu in a fixed order: "new filter", separator, then the filters.
            // KontenfilterSetzen and BtnResetCheckClick rely on that layout.
            var kontenfilter = _einstellungen.GetMetafilterListe().Select(filter => new ToolStripMenuItem(filter, null, MenuItemKontenfilterClick)).ToArray();
            // Clear also removes the two fixed entries, which are put back on the next line.
            kontenfilterToolStripMenuItem.DropDownItems.Clear();
            kontenfilterToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { neuenSuchfilterErstellenToolStripMenuItem, toolStripSeparator3 });
            // All filter items share MenuItemKontenfilterClick. The position of an item decides
            // the filter number in KontenfilterSetzen.
            kontenfilterToolStripMenuItem.DropDownItems.AddRange(kontenfilter);
        }

        /// <summary>
        /// Fills the structure menu from the settings and marks the loaded structure.
        /// </summary>
        private void StrukturauswahlLaden()
        {
            // Each entry calls MenuItemStrukturClick, which loads the structure by the entry's
            // text.
            var strukturen = _einstellungen.Strukturauswahl().Select(struktur => new ToolStripMenuItem(struktur, null, MenuItemStrukturClick)).ToArray();
            // The parent menu item is bold, and new entries inherit that font. They are reset to
            // regular here.
            foreach (var tsi in strukturen) tsi.Font = new Font(tsi.Font, FontStyle.Regular);
            // The check that follows indexes the menu by the structure's ID, so the entries must
            // sit in ID order starting at position 0.
            strukturToolStripMenuItem.DropDownItems.Clear();
            strukturToolStripMenuItem.DropDownItems.AddRange(strukturen);
            ((ToolStripMenuItem)strukturToolStripMenuItem.DropDownItems[_strukturbaum.AktuelleStruktur.ID]).Checked = true;
            // The menu title shows the name of the loaded structure.
            strukturToolStripMenuItem.Text = _strukturbaum.AktuelleStruktur.Name;
        }

        /// <summary>
        /// Asks for a missing customer name, sets the window title and lists new or incomplete
        /// accounts.
        /// </summary>
        private void KundeAbfragenUndKopfzeileAktualisieren()
        {
            // The customer name is asked for once, while it is stored empty. The header text is
            // built from it.
            if (_einstellungen.Kunde.Equals(""))
            {
                string kunde = "";
                // The false argument sets the input box up differently from the password prompt in
                // AdminmodusUmschalten, which passes true.
                Steuerelemente.InputBox("Firmenname unbekannt", "Bitte geben Sie den Namen der Firma des Kunden ein.", false, ref kunde);
                _einstellungen.Kunde = kunde;
            }
            Text = _einstellungen.ProgrammKopfzeile;
            // Lists new or incomplete accounts from the chart of accounts at start-up.
            new Auflistungsfenster("Neue oder unvollständige Konten", _einstellungen.Kontenrahmen.NeueKonten);
        }

        /// <summary>
        /// Looks up a structure by its menu name and loads it.
        /// </summary>
        private void StrukturLaden(string name)
        {
            StrukturLaden(_einstellungen.GetStrukturByName(name));
        }

        private void StrukturLaden(IStruktur neueStruktur)
        {
            // Reselecting the structure already loaded does nothing. MenuItemStrukturLeerenClick
            // clears _strukturbaum to force a reload of the same structure.
            if (_strukturbaum != null && neueStruktur == _strukturbaum.AktuelleStruktur) return;
            // On the first load the menu is still empty, so nothing is marked here.
            // StrukturauswahlLaden sets the check afterwards.
            StrukturMarkieren(neueStruktur.Name);
            // Each load builds a new wrapper around the structure. The handlers below are attached
            // to that new wrapper.
            _strukturbaum = new Strukturbaum(neueStruktur);
            // Registered before the forwarding below, so the path and rename text are already
            // updated when the button states are computed.
            _strukturbaum.AktuellerKnotenChanged += (s, e) =>
                                                        {
                                                            _strukturbaum.PfadSetzenUndAktualisieren(_linkeKontenliste);
                                                            txtEbeneUmb.Text = _strukturbaum.AktuellerKnoten.Text;
                                                        };
            // Forwards node changes to AktuellerKnotenUpdated, which enables or disables the level
            // buttons. Each load subscribes a new Strukturbaum, and the old one is dropped.
            _strukturbaum.AktuellerKnotenChanged += AktuellerKnotenUpdated;
            // Both helpers must get the new tree, or searches and level commands would still act
            // on the previous structure.
            _suchfunktion.Strukturbaum = _strukturbaum;
            _ebeneCommands.Strukturbaum = _strukturbaum;
            // Selecting the root raises AfterSelect, which sets the current node. That is why the
            // node-changed handlers are attached above, before this call.
            WurzelknotenSetzen((EbeneTreeNode)_strukturbaum.Wurzelknoten);
            // Account number formatting is static, so it switches with the loaded structure.
            Konto.KontoFormat = _strukturbaum.AktuelleStruktur.KontoFormat;
            // The right list restarts on the new chart of accounts at the Leerstelle path.
            _rechteKontenliste.Aktualisieren(_strukturbaum.Kontenrahmen, StrukturPfad.Leerstelle);
        }

        /// <summary>
        /// Checks the menu entry whose text equals the name exactly, with case counting, and
        /// unchecks all others.
        /// </summary>
        private void StrukturMarkieren(string name)
        {
            for (int i = 0; i < strukturToolStripMenuItem.DropDownItems.Count; i++)
            {
                var tsi = (ToolStripMenuItem)strukturToolStripMenuItem.DropDownItems[i];
                tsi.Checked = tsi.Text.Equals(name);
            }
            strukturToolStripMenuItem.Text = name;
        }

        /// <summary>
        /// Replaces the tree content with a single root node, selects it and gives it the default
        /// colour.
        /// </summary>
        private void WurzelknotenSetzen(EbeneTreeNode wurzelknoten)
        {
            tvwStrukturbaum.Nodes.Clear();
            // With no root node the tree stays empty.
            if (wurzelknoten == null) return;
            tvwStrukturbaum.Nodes.Add(wurzelknoten);
            tvwStrukturbaum.SelectedNode = wurzelknoten;
            wurzelknoten.ForeColor = Constants.ColorDefault;
        }

        /// <summary>
        /// Closing is always cancelled here. The window hides and the save dialog runs.
        /// SpeichernDialogFormClosed then decides whether the application really ends.
        /// </summary>
        private void HauptfensterFormClosing(object sender, FormClosingEventArgs e)
        {
            // Hiding first is what lets Speichern tell a close from a menu save.
            Visible = false;
            Speichern();
            e.Cancel = true;
        }

        /// <summary>
        /// Opens the save dialog for the open structures. SpeichernDialogFormClosed handles its
        /// result.
        /// </summary>
        private void Speichern()
        {
            // Stays disabled until SpeichernDialogFormClosed re-enables it, so no data changes
            // while the dialog is open.
            Enabled = false;
            // !Visible is true only when the request comes from closing, because the closing
            // handler hides the window first. A menu save passes false.
            var speichernDialog = new SpeichernDialog(StrukturbaumBuilder.GeoeffneteStrukturen(), !Visible) { TopMost = true };
            speichernDialog.FormClosed += SpeichernDialogFormClosed;
        }

        private void TvwStrukturbaumAfterSelect(object sender, TreeViewEventArgs e)
        {
            _linkeKontenliste.Reset();
            // Clears the left list's checks before the current node changes, so checks never carry
            // over to another level.
            _strukturbaum.AktuellerKnoten = (EbeneTreeNode)tvwStrukturbaum.SelectedNode;
            // The path label follows the newly selected level.
            lblPfadangabe.Text = _strukturbaum.PfadAnzeige;
            // Setting these fields fires their change handlers. The level apply button can
            // therefore become enabled by the load alone whenever a value differs from the
            // previous level.
            EbeneEinstellungenLaden(_strukturbaum.AktuellerKnoten);
        }

        /// <summary>
        /// Double-click lists, in a separate window, all accounts stored under the current level's
        /// path.
        /// </summary>
        private void TvwStrukturbaumDoubleClick(object sender, EventArgs e)
        {
            new Auflistungsfenster(string.Format("{0}liste {1}", Constants.KontenText, _strukturbaum.AktuellerKnoten.Text),
                                   _strukturbaum.Kontenrahmen.GetKonten(_strukturbaum.AktuellerKnoten.Pfad));
        }

        /// <summary>
        /// Selecting the node runs TvwStrukturbaumAfterSelect, as a click would. Senders that are
        /// not level nodes are ignored.
        /// </summary>
        private void EbeneAufrufen(object sender, EventArgs e)
        {
            var knoten = sender as EbeneTreeNode;
            if (knoten == null) return;
            tvwStrukturbaum.SelectedNode = knoten;
        }

        /// <summary>
        /// Return in the rename box acts as a click on the rename button, through TxtKeyDown.
        /// </summary>
        private void TxtEbeneUmbKeyDown(object sender, KeyEventArgs e)
        {
            TxtKeyDown(btnEbeneUmb, e);
        }

        /// <summary>
        /// Return in the new-level box acts as a click on the new-level button.
        /// </summary>
        private void TxtNeueEbeneKeyDown(object sender, KeyEventArgs e)
        {
            TxtKeyDown(btnEbeneNeu, e);
        }

        private void BtnKontenAlleNachLinksClick(object sender, EventArgs e)
        {
            // Accounts may be assigned only to leaf levels.
            if (_strukturbaum.AktuellerKnoten.Children.Count > 0)
            {
                MessageBox.Show(string.Format("{0} dürfen nur in der untersten Ebene zugeordnet werden!", Constants.KontenText));
                return;
            }
            // Moves the checked accounts of the right list into the left list, under the current
            // level's path.
            _strukturbaum.KontenVerschieben(_rechteKontenliste, _linkeKontenliste,
                                            _strukturbaum.AktuellerKnoten.Pfad);
            // Leaves link mode after the accounts move.
            _rechteKontenliste.Verknuepfen = false;
        }

        /// <summary>
        /// Moves the checked accounts of the left list back to the Leerstelle path in the right
        /// list. No leaf check applies in this direction.
        /// </summary>
        private void BtnKontenAlleNachRechtsClick(object sender, EventArgs e)
        {
            _strukturbaum.KontenVerschieben(_linkeKontenliste, _rechteKontenliste, StrukturPfad.Leerstelle);
            // Clears the left list's "all" state after the move.
            _linkeKontenliste.Alle = false;
        }

        /// <summary>
        /// Works like the move to the left, but uses the path of the parallel level. The button is
        /// visible only when ChkVerknuepfenCheckedChanged found such a level.
        /// </summary>
        private void BtnKontenAlleZurVernuepfungClick(object sender, EventArgs e)
        {
            _strukturbaum.KontenVerschieben(_rechteKontenliste, _linkeKontenliste,
                                            EbeneTreeNode.ParalleleEbeneAufrufen(_strukturbaum.AktuellerKnoten).Pfad);
            _rechteKontenliste.Verknuepfen = false;
        }

        private bool KontenBearbeiten()
        {
            // The return value is the tab cancel flag. True means no account is checked in either
            // list, so the edit tab does not open. The left list wins when both have checked
            // accounts.
            if (!_linkeKontenliste.KontenAusgewaehlt && !_rechteKontenliste.KontenAusgewaehlt)
            {
                return true;
            }
            var kontenAuswahl = _linkeKontenliste.KontenAusgewaehlt
                                    ? _linkeKontenliste.Auswahl
                                    : _rechteKontenliste.Auswahl;
            // Fills the read-only list on the edit tab with the accounts about to be edited.
            KontenListboxAktualisieren(kontenAuswahl);

            // Konto.KontenBearbeiten derives field values for the whole selection. These fill the
            // edit group boxes.
            var argumente = Konto.KontenBearbeiten(kontenAuswahl);
            _kontoDatenfelderGrp.FelderMitWertenFuellen(argumente);
            // The tree side stays locked while account fields are being edited.
            // TabKontoFunktionenSelecting re-enables it on the next tab change.
            splitContainer1.Panel1.Enabled = false;
            // The apply button is disabled in the designer and enabled only once a selection has
            // been loaded.
            btnKontoUebernehmen.Enabled = true;
            return false;
        }

        private void KontenListboxAktualisieren(List<IKonto> auswahl)
        {
            // Controls[0] of grpKontoInfo is the read-only account list.
            var lstNrs = (ListBox)grpKontoInfo.Controls[0];
            lstNrs.Items.Clear();
            lstNrs.Items.AddRange(auswahl.ToArray());
        }

        /// <summary>
        /// Switching to tab 0 runs TabKontoFunktionenSelecting, which unlocks the tree side again.
        /// </summary>
        private void BtnKontoAbbrechenClick(object sender, EventArgs e)
        {
            tabKontoFunktionen.SelectedIndex = 0;
        }

        private void ChkVerknuepfenCheckedChanged(object sender, EventArgs e)
        {
            // In link mode the tree side and the right search controls are locked. The link button
            // is shown only when a parallel level exists.
            splitContainer1.Panel1.Enabled = !_rechteKontenliste.Verknuepfen;
            // Hidden first, so it stays hidden unless the checks below find a parallel level.
            btnKontenAlleZurVernuepfung.Visible = false;
            _rechteKontenliste.Suchen.Enabled = !_rechteKontenliste.Verknuepfen;
            _rechteKontenliste.BeginntMit.Enabled = !_rechteKontenliste.Verknuepfen;
            if (!_rechteKontenliste.Verknuepfen) return;
            // Entering link mode clears the "all" state and refreshes the right list.
            _rechteKontenliste.Alle = false;
            _rechteKontenliste.Aktualisieren();
            var knoten = EbeneTreeNode.ParalleleEbeneAufrufen(_strukturbaum.AktuellerKnoten);
            // No parallel level, so the link button stays hidden.
            if (knoten == null) return;
            btnKontenAlleZurVernuepfung.Visible = true;
            // The tooltip shows the path of the parallel level that the accounts would be linked
            // to.
            toolTips.SetToolTip(btnKontenAlleZurVernuepfung, knoten.Pfad.ToString());
        }

        /// <summary>
        /// Clears every check mark in both list wrappers and in the model, and resets the account
        /// filter, then refreshes the right list.
        /// </summary>
        private void BtnResetCheckClick(object sender, EventArgs e)
        {
            _linkeKontenliste.Reset();
            _rechteKontenliste.Reset();
            // Index 2 is the first filter entry after "new filter" and the separator. Clicking it
            // resets the account filter to the first stored filter.
            kontenfilterToolStripMenuItem.DropDownItems[2].PerformClick();
            // The model flags are cleared after the filter reset. The refresh that follows then
            // shows no checks in the right list.
            _einstellungen.Kontenrahmen.SetKontenChecked(false);
            _rechteKontenliste.Aktualisieren();
        }

        private void TxtLinkeKontenlisteSuchenTextChanged(object sender, EventArgs e)
        {
            // Debounce for the left search box. The first keystroke starts the 2000 ms timer. Each
            // further keystroke assigns Interval again, which restarts the countdown, so the list
            // refreshes 2 s after typing stops. A pending search of the right list runs at once.
            if (timerSuche.Enabled && timerSuche.Tag != _linkeKontenliste) TimerSucheTick(timerSuche, e);
            if (!timerSuche.Enabled)
            {
                timerSuche.Tag = _linkeKontenliste;
                timerSuche.Enabled = true;
            }
            else
            {
                timerSuche.Interval = 2000;
            }
        }

        private void TxtRechteKontenlisteSuchenTextChanged(object sender, EventArgs e)
        {
            // The right search box does not restart the countdown. It refreshes 2 s after the
            // first keystroke, whatever is typed meanwhile.
            if (timerSuche.Enabled) return;
            // The search button stays hidden while a right-list search is pending. TimerSucheTick
            // may show it again.
            btnKontoSuchen.Visible = false;
            timerSuche.Tag = _rechteKontenliste;
            timerSuche.Enabled = true;
        }

        private void ChkLinkeKontenlisteFirstCheckedChanged(object sender, EventArgs e)
        {
            // Stops any pending delayed search and refreshes at once with the new "begins with"
            // setting.
            timerSuche.Enabled = false;
            _linkeKontenliste.Aktualisieren();
        }

        /// <summary>
        /// Same as the left box, for the right list.
        /// </summary>
        private void ChkRechteKontenlisteFirstCheckedChanged(object sender, EventArgs e)
        {
            timerSuche.Enabled = false;
            _rechteKontenliste.Aktualisieren();
        }

        /// <summary>
        /// Refreshes the list named in the timer's Tag. Both search handlers set Tag before they
        /// enable the timer.
        /// </summary>
        private void TimerSucheTick(object sender, EventArgs e)
        {
            var kl = timerSuche.Tag as Kontenliste;
            if (kl == null) return;
            kl.Aktualisieren();
            // Disabled after one tick, so the timer acts as a one-shot per search.
            timerSuche.Enabled = false;
            // The search button appears only for a non-empty search in the right list.
            if (kl == _rechteKontenliste && kl.Suchen.Text != "")
                btnKontoSuchen.Visible = true;
        }

        private void TxtMetaSucheKeyDown(object sender, KeyEventArgs e)
        {
            TxtKeyDown(btnMetaSuche, e);
        }

        /// <summary>
        /// Searches accounts when the Konto option is checked, otherwise structures. Blanks around
        /// the search text are trimmed.
        /// </summary>
        private void BtnMetaSucheClick(object sender, EventArgs e)
        {
            _suchfunktion.MetaSuche(rdbMetaSucheKonten.Checked, txtMetaSuche.Text.Trim());
        }

        /// <summary>
        /// A right-click also selects the node under the mouse, which a TreeView does not do by
        /// default.
        /// </summary>
        private void TvwSuchergebnisMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                tvwSuchergebnis.SelectedNode = tvwSuchergebnis.GetNodeAt(e.X, e.Y);
            }
        }

        private void ClbKontenlisteKeyDown(object sender, KeyEventArgs e)
        {
            // Records whether this key press was Shift. Any other key clears it, and KeyUp always
            // clears it, so range-checking only works while Shift is the last key pressed.
            _shiftTasteGedrueckt = e.KeyCode == Keys.ShiftKey;
            if (!_pfeiltasten.ContainsKey(e.KeyCode)) return;
            e.Handled = true;
            // Focus moves before SendKeys, so the queued key reaches the tree and not the list.
            tvwStrukturbaum.Focus();
            // Arrow keys in an account list are redirected to the structure tree. The user can
            // walk the levels without leaving the list. e.Handled stops the list from moving its
            // own selection.
            SendKeys.Send(_pfeiltasten[e.KeyCode]);
        }

        /// <summary>
        /// Releasing any key ends the Shift state.
        /// </summary>
        private void ClbKontenlisteKeyUp(object sender, KeyEventArgs e)
        {
            _shiftTasteGedrueckt = false;
        }

        /// <summary>
        /// Keeps the model's Checked flag and the count label in step with the list, and fills a
        /// range on Shift-click.
        /// </summary>
        private void ClbKontenlisteItemCheck(object sender, ItemCheckEventArgs e)
        {
            var akt = sender as CheckedListBox;
            // Any sender that is not the right list's control is treated as the left list.
            var kl = akt == _rechteKontenliste.Liste ? _rechteKontenliste : _linkeKontenliste;
            // Changes the counter and the model only when the model's state really differs. The
            // +1/-1 is applied to the per-path total.
            if (((IKonto)kl.Liste.Items[e.Index]).Checked != (e.NewValue == CheckState.Checked))
            {
                kl.AnzahlUpdate(_strukturbaum.KontenrahmenFilter.Count(kl.Pfad),
                                e.NewValue == CheckState.Checked ? 1 : -1);
                ((IKonto)kl.Liste.Items[e.Index]).Checked = e.NewValue == CheckState.Checked;
            }

            // Set only during the Shift range fill below.
            if (_endloseRekursionVermeiden) return;
            // Needs the Shift flag from the key handlers, so checks made with the mouse alone skip
            // this block.
            if (_shiftTasteGedrueckt)
            {
                // The fill value comes from the anchor item, the index of the previous check
                // change in this list.
                var wert = kl.Liste.GetItemChecked(kl.AktuellerIndex);
                var schritt = e.Index > kl.AktuellerIndex ? -1 : 1;
                // SetItemChecked raises ItemCheck again for each item. This flag makes those
                // nested calls return after the model and the count, so they do not recurse.
                _endloseRekursionVermeiden = true;
                // Shift-click range fill: every item from the clicked index up to, but not
                // including, the previous index gets the previous item's state. Example: previous
                // index 2, click on 5, so schritt is -1 and items 5, 4 and 3 take item 2's value.
                for (int i = e.Index; i != kl.AktuellerIndex; i += schritt)
                {
                    kl.Liste.SetItemChecked(i, wert);
                }
                // Cleared again so later single checks can start a new range fill.
                _endloseRekursionVermeiden = false;
            }

            // Remembered as the anchor for the next Shift-click.
            kl.AktuellerIndex = e.Index;
        }

        private void BtnKontenUebernehmenClick(object sender, EventArgs e)
        {
            // Writes to the list that had checked accounts when editing started; the left list
            // takes priority.
            var kl = _linkeKontenliste.KontenAusgewaehlt ? _linkeKontenliste : _rechteKontenliste;
            // Reads the edit fields and translates them into the values to store.
            var argumente = _kontoDatenfelderGrp.FelderAuslesenUndUebersetzen();
            // Saves the values to every selected account of that list.
            Konto.Speichern(kl.Auswahl, argumente);
            // Optionally unchecks the edited accounts and refreshes the right list so the check
            // marks match the model.
            if (chkAuswahlAufheben.Checked)
            {
                kl.Reset();
                _rechteKontenliste.Aktualisieren();
            }
            // Returns to the assignment tab. The tab change also unlocks the tree side.
            tabKontoFunktionen.SelectedIndex = 0;
        }

        /// <summary>
        /// Shared change handler for all level setting fields and both case boxes. Any change
        /// enables the level apply button.
        /// </summary>
        private void TxtZulaessigeKontenTextChanged(object sender, EventArgs e)
        {
            btnEbeneUebernehmen.Enabled = true;
        }

        private void BtnEbeneUebernehmenClick(object sender, EventArgs e)
        {
            EbeneEinstellungenSpeichern(_strukturbaum.AktuellerKnoten);
            // Shows the saved text in the rename box, which is kept in step with the current node.
            txtEbeneUmb.Text = _strukturbaum.AktuellerKnoten.Text;
            // Disabled again until the next field change.
            btnEbeneUebernehmen.Enabled = false;
        }

        /// <summary>
        /// Copies all level settings of the node into the level tab.
        /// </summary>
        private void EbeneEinstellungenLaden(IEbeneTreeNode aktuellerKnoten)
        {
            txtEbeneText.Text = aktuellerKnoten.Text;
            txtEbeneSplit.Text = aktuellerKnoten.Split;
            // Setting SelectedIndex also runs the case handler, which shows or hides the Marke and
            // Betrieb fields for that case.
            cmbEbeneCase.SelectedIndex = aktuellerKnoten.CaseIndex;
            txtEbeneMarke.Text = aktuellerKnoten.Marke;
            txtEbeneBetrieb.Text = aktuellerKnoten.Betrieb;
            txtEbeneNameStk.Text = aktuellerKnoten.NameStk;
            txtEbeneSplitStk.Text = aktuellerKnoten.SplitStk;
            // The same applies to the Stk case box and its fields.
            cmbEbeneCaseStk.SelectedIndex = aktuellerKnoten.CaseStkIndex;
            txtEbeneMarkeStk.Text = aktuellerKnoten.MarkeStk;
            txtEbeneBetriebStk.Text = aktuellerKnoten.BetriebStk;
            txtEbeneLink.Text = aktuellerKnoten.Link;
            txtEbeneLinkOption.Text = aktuellerKnoten.LinkOption;
            txtEbeneFilter.Text = aktuellerKnoten.Filter;
        }

        /// <summary>
        /// Writes the tab fields back to the node, the reverse of EbeneEinstellungenLaden.
        /// </summary>
        private void EbeneEinstellungenSpeichern(IEbeneTreeNode aktuellerKnoten)
        {
            aktuellerKnoten.Filter = txtEbeneFilter.Text;
            // txtEbeneText is read-only in the designer, so the node text written here is normally
            // the value that was loaded.
            aktuellerKnoten.Text = txtEbeneText.Text;

            aktuellerKnoten.Split = txtEbeneSplit.Text;
            aktuellerKnoten.Marke = txtEbeneMarke.Text;
            aktuellerKnoten.Betrieb = txtEbeneBetrieb.Text;
            aktuellerKnoten.CaseIndex = cmbEbeneCase.SelectedIndex;
            aktuellerKnoten.NameStk = txtEbeneNameStk.Text;
            aktuellerKnoten.SplitStk = txtEbeneSplitStk.Text;
            aktuellerKnoten.MarkeStk = txtEbeneMarkeStk.Text;
            aktuellerKnoten.BetriebStk = txtEbeneBetriebStk.Text;
            aktuellerKnoten.CaseStkIndex = cmbEbeneCaseStk.SelectedIndex;
            aktuellerKnoten.Link = txtEbeneLink.Text;
            aktuellerKnoten.LinkOption = txtEbeneLinkOption.Text;
        }

        private void LblEbeneTextKopieClick(object sender, EventArgs e)
        {
            // Copies the structure entry settings into the Stk fields. That raises TextChanged,
            // which enables the apply button.
            txtEbeneNameStk.Text = txtEbeneText.Text;
            txtEbeneSplitStk.Text = txtEbeneSplit.Text;
            // Copying the case index also shows or hides the Stk Marke and Betrieb fields.
            cmbEbeneCaseStk.SelectedIndex = cmbEbeneCase.SelectedIndex;
            txtEbeneMarkeStk.Text = txtEbeneMarke.Text;
            txtEbeneBetriebStk.Text = txtEbeneBetrieb.Text;
        }

        private void CmbEbeneCaseSelectedIndexChanged(object sender, EventArgs e)
        {
            // Case indices 4 to 6 set a Marke, so they show the Marke field. Only index 6 also
            // sets a Betrieb. This depends on the order of the combo items built in
            // InitializeComponent.
            txtEbeneMarke.Visible = cmbEbeneCase.SelectedIndex >= 4 && cmbEbeneCase.SelectedIndex <= 6;
            lblEbeneMarke.Visible = txtEbeneMarke.Visible;
            // Example: index 5 shows only Marke, index 6 shows Marke and Betrieb, and index 3
            // hides both.
            txtEbeneBetrieb.Visible = cmbEbeneCase.SelectedIndex == 6;
            lblEbeneBetrieb.Visible = txtEbeneBetrieb.Visible;
        }

        /// <summary>
        /// Same visibility rule for the Stk case box and its fields.
        /// </summary>
        private void CmbEbeneCaseStkSelectedIndexChanged(object sender, EventArgs e)
        {
            txtEbeneMarkeStk.Visible = cmbEbeneCaseStk.SelectedIndex >= 4 && cmbEbeneCaseStk.SelectedIndex <= 6;
            lblEbeneMarkeStk.Visible = txtEbeneMarkeStk.Visible;
            txtEbeneBetriebStk.Visible = cmbEbeneCaseStk.SelectedIndex == 6;
            lblEbeneBetriebStk.Visible = txtEbeneBetriebStk.Visible;
        }

        /// <summary>
        /// Only dragged level nodes are accepted, and only as a move.
        /// </summary>
        private void TvwStrukturbaumDragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(EbeneTreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void TvwStrukturbaumItemDrag(object sender, ItemDragEventArgs e)
        {
            // Selects the dragged node first, so the tree and the current node follow the dragged
            // level.
            tvwStrukturbaum.SelectedNode = (TreeNode)e.Item;
            // The drag carries the node object itself, which the drop handler reads back by type.
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void TvwStrukturbaumDragDrop(object sender, DragEventArgs e)
        {
            var quellKnoten = e.Data.GetData(typeof(EbeneTreeNode)) as EbeneTreeNode;
            // The target is the node under the drop point, or null when the drop lands on empty
            // space.
            var zielKnoten = DragDropZielknoten(new Point(e.X, e.Y));
            // Dropping a level on itself does nothing.
            if (quellKnoten == zielKnoten) return;
            // Bit 8 of KeyState is the Ctrl key. Ctrl inserts the dragged level before the target.
            // Without Ctrl it is moved into the target.
            bool strgGedrueckt = (e.KeyState & 8) != 0;
            // Example: KeyState 9 has bits 1 and 8 set, the left button with Ctrl, so
            // strgGedrueckt is true. A drop outside any node still returns here.
            if (zielKnoten == null) return;
            // A plain move into a level is refused when that level already holds accounts.
            // Ctrl-insertion skips this check.
            if (!strgGedrueckt && _strukturbaum.Kontenrahmen.Count(zielKnoten.Pfad) > 0)
            {
                MessageBox.Show(string.Format("Ebene '{0}' enthält Konten.", zielKnoten.Text),
                                "Aktion abgebrochen");
                return;
            }
            // Asks for confirmation and then moves the level.
            EbeneVerschieben(quellKnoten, zielKnoten, strgGedrueckt);
            // Logged with the structure ID only, whatever the user answers in the dialog that
            // follows.
            _einstellungen.ChangeLog.Add(new System.Xml.Linq.XElement("EbeneVerschieben",
                                                                       new System.Xml.Linq.XAttribute("Struktur", _strukturbaum.AktuelleStruktur.ID)));
        }

        /// <summary>
        /// Asks for confirmation, moves the node, and rewrites account paths from the old level
        /// path to the new one.
        /// </summary>
        private void EbeneVerschieben(IEbeneTreeNode quellKnoten, IEbeneTreeNode zielKnoten, bool strgGedrueckt)
        {
            // Saved before the move, because the move changes the node's path.
            var alterPfad = quellKnoten.Pfad;
            DialogResult rslt;
            if (strgGedrueckt)
            {
                rslt = MessageBox.Show(
                    string.Format("Möchten Sie die Ebene '{0}' vor Ebene '{1}' einfügen?",
                                  quellKnoten.Text, zielKnoten.Text), "Ebene verschieben", MessageBoxButtons.YesNo);
                if (rslt == DialogResult.Yes)
                {
                    // The move returns the node in its new place. That result replaces quellKnoten
                    // for the path rewrite below.
                    quellKnoten = EbeneTreeNode.EbeneVorEbeneVerschieben((EbeneTreeNode)quellKnoten,
                                                                         (EbeneTreeNode)zielKnoten);
                }
            }
            else
            {
                rslt = MessageBox.Show(
                    string.Format("Möchten Sie die Ebene '{0}' in Ebene '{1}' verschieben?",
                                  quellKnoten.Text, zielKnoten.Text), "Ebene verschieben", MessageBoxButtons.YesNo);
                if (rslt == DialogResult.Yes)
                {
                    // Same as above, for a move into the target level.
                    quellKnoten = EbeneTreeNode.EbeneInEbeneVerschieben((EbeneTreeNode)quellKnoten,
                                                                        (EbeneTreeNode)zielKnoten);
                }
            }
            // Rewrites stored account paths from the old to the new level path, with trailing
            // semicolons trimmed. When the user answers No, the node is unchanged and both paths
            // are equal.
            _einstellungen.Kontenrahmen.KontenpfadUmbenennen(_strukturbaum.AktuelleStruktur.ID,
                                                             alterPfad.ToString().TrimEnd(Constants.SemikolonArray),
                                                             quellKnoten.Pfad.ToString().TrimEnd(Constants.SemikolonArray));
            // Selecting the moved node refreshes the current node and the level tab.
            tvwStrukturbaum.SelectedNode = (EbeneTreeNode)quellKnoten;
        }

        private EbeneTreeNode DragDropZielknoten(Point absolutePosition)
        {
            // DragEventArgs gives screen coordinates. GetNodeAt needs tree-client coordinates.
            var clientPosition = tvwStrukturbaum.PointToClient(absolutePosition);
            // Null when no node lies under the point.
            return (EbeneTreeNode)tvwStrukturbaum.GetNodeAt(clientPosition);
        }

        /// <summary>
        /// A menu save leaves the window visible, so the save dialog is not told to close the
        /// application.
        /// </summary>
        private void MenuItemSpeichernClick(object sender, EventArgs e)
        {
            Speichern();
        }

        /// <summary>
        /// Backs up the data held by the settings and confirms with a message.
        /// </summary>
        private void MenuItemDatensicherungClick(object sender, EventArgs e)
        {
            Datensicherung.Sicherung(_einstellungen);
            MessageBox.Show(Resources.Hauptfenster_Datensicherung_DatenGesichert);
        }

        private void MenuItemRuecksicherungClick(object sender, EventArgs e)
        {
            Rücksicherung();
        }

        /// <summary>
        /// Opens the new-account form without blocking. NeuesKontoFormClosing checks the result.
        /// </summary>
        private void MenuItemNeuesKontoClick(object sender, EventArgs e)
        {
            var nk = new NeuesKonto();
            nk.FormClosing += NeuesKontoFormClosing;
            nk.Show();
        }

        /// <summary>
        /// Loads the structure named by the clicked entry's text.
        /// </summary>
        private void MenuItemStrukturClick(object sender, EventArgs e)
        {
            var tsi = sender as ToolStripMenuItem;
            if (tsi == null) return;
            StrukturLaden(tsi.Text);
        }

        private void MenuItemNeueStrukturClick(object sender, EventArgs e)
        {
            var neueStruktur = new Struktur();
            // Stored before loading so that it has a place in the settings, then opened directly
            // for editing.
            _einstellungen.StrukturSpeichern(neueStruktur);
            StrukturLaden(neueStruktur);
            MenuItemStrukturBearbeitenClick(sender, e);
        }

        /// <summary>
        /// Opens the structure editor for the loaded structure's ID. The reload happens in
        /// StrukturBearbeitenFormClosed.
        /// </summary>
        private void MenuItemStrukturBearbeitenClick(object sender, EventArgs e)
        {
            var sb = new StrukturBearbeiten(_strukturbaum.AktuelleStruktur.ID);
            sb.FormClosed += StrukturBearbeitenFormClosed;
        }

        /// <summary>
        /// Lists the change log entries, among them the level moves logged by the drag handler.
        /// </summary>
        private void MenuItemChangeLogClick(object sender, EventArgs e)
        {
            new Auflistungsfenster("Änderungen", _einstellungen.GetChangeLog());
        }

        /// <summary>
        /// Applies the clicked filter entry through KontenfilterSetzen.
        /// </summary>
        private void MenuItemKontenfilterClick(object sender, EventArgs e)
        {
            var tsi = sender as ToolStripMenuItem;
            if (sender == null) return;
            KontenfilterSetzen(tsi);
        }

        private void MenuItemBeendenClick(object sender, EventArgs e)
        {
            // Close goes through HauptfensterFormClosing, so the save dialog runs first.
            Close();
        }

        private void MenuItemNeuenSuchfilterErstellenClick(object sender, EventArgs e)
        {
            // Opens the filter editor. SuchfilterBearbeitenFormClosed adds a newly stored filter
            // to the menu.
            var filterForm = new SuchfilterBearbeiten();
            filterForm.FormClosed += SuchfilterBearbeitenFormClosed;
        }

        private void MenuItemAdminFreischaltenClick(object sender, EventArgs e)
        {
            // Both the unlock entry and the end-admin entry call this same toggle.
            AdminmodusUmschalten();
        }

        private void MenuItemEinstellungenClick(object sender, EventArgs e)
        {
            _einstellungen.EinstellungenAendern(EinstellungenAendernFormClosed);
            // Hidden while the settings form is open. EinstellungenAendernFormClosed shows the
            // window again and reloads the settings.
            Hide();
        }

        /// <summary>
        /// Reimports the loaded structure from a chosen CSV file.
        /// </summary>
        private void MenuItemStrukturCsvClick(object sender, EventArgs e)
        {
            var fName = Steuerelemente.FileDialogAnzeigen(".csv-Dateien|*.csv", _einstellungen.GetStrukturPfad());
            // An empty name means the file dialog was cancelled.
            if (fName != "")
            {
                StrukturbaumBuilder.NeuEinlesen(_strukturbaum.AktuelleStruktur, Dateiformat.Struktur, fName);
            }
        }

        private void MenuItemKontenrahmenClick(object sender, EventArgs e)
        {
            // Reimports the chart of accounts without passing a file name.
            StrukturbaumBuilder.NeuEinlesen(_strukturbaum.AktuelleStruktur, Dateiformat.Kontenrahmen, "");
        }

        private void MenuItemUebersetzungCsvClick(object sender, EventArgs e)
        {
            // Reimports the translation table from a chosen CSV file.
            var fName = Steuerelemente.FileDialogAnzeigen(".csv-Dateien|*.csv", _einstellungen.GetStrukturPfad());
            if (fName != "")
            {
                StrukturbaumBuilder.NeuEinlesen(_strukturbaum.AktuelleStruktur, Dateiformat.Uebersetzung, fName);
            }
        }

        /// <summary>
        /// Empties the loaded structure and loads it again.
        /// </summary>
        private void MenuItemStrukturLeerenClick(object sender, EventArgs e)
        {
            var struktur = _strukturbaum.AktuelleStruktur;
            StrukturbaumBuilder.Loeschen(struktur);
            // Cleared so that StrukturLaden does not skip the unchanged structure and rebuilds the
            // emptied tree.
            _strukturbaum = null;
            StrukturLaden(struktur);
        }

        private void SpeichernDialogFormClosed(object sender, FormClosedEventArgs e)
        {
            var speichernDialog = sender as SpeichernDialog;
            if (speichernDialog == null) return;
            // Passes whether the user chose Yes, together with the dialog's structure list, to the
            // settings.
            _einstellungen.Speichern(speichernDialog.Result == DialogResult.Yes, speichernDialog.Strukturen);
            // Re-enables the window that Speichern disabled.
            Enabled = true;

            // When the window is still visible (a menu save) or the user cancelled, the form stays
            // open. Otherwise the closing handler is detached first, so Close() is not cancelled
            // again.
            if (Visible || speichernDialog.Result == DialogResult.Cancel)
            {
                Visible = true;
            }
            else
            {
                FormClosing -= HauptfensterFormClosing;
                Close();
            }
        }

        private void StrukturBearbeitenFormClosed(object sender, FormClosedEventArgs e)
        {
            var form = sender as StrukturBearbeiten;
            if (form == null) return;
            // Detached so the handler does not stay attached to the closed form.
            form.FormClosed -= StrukturBearbeitenFormClosed;
            // Account markings are recomputed after structure edits, before the menus are
            // reloaded.
            _einstellungen.Kontenrahmen.AusgefilterteKontenMarkieren(
                _strukturbaum.AktuelleStruktur.ID, _strukturbaum.Kontenrahmen);
            // Menus, labels and account fields are rebuilt before the window shows again.
            EinstellungenLaden();
            Show();
        }

        /// <summary>
        /// Adds the new account when its form closes. A form closed without an account is ignored.
        /// </summary>
        private void NeuesKontoFormClosing(object sender, FormClosingEventArgs e)
        {
            var nk = sender as NeuesKonto;
            if (nk == null || nk.KontoNeu == null) return;
            if (!_einstellungen.Kontenrahmen.KontoHinzufuegen(nk.KontoNeu))
            {
                MessageBox.Show(string.Format("Es existiert bereits ein Konto mit der Kontonummer '{0}'!", nk.KontoNeu.KontoNr));
                // A duplicate account number keeps the new-account form open for correction.
                e.Cancel = true;
            }
            else _rechteKontenliste.Aktualisieren();
        }

        private void SuchfilterBearbeitenFormClosed(object sender, FormClosedEventArgs e)
        {
            // Takes the last stored filter as the one just created and appends it to the menu
            // without rebuilding the menu. Closed without saving, the menu already lists every
            // filter after "new filter" and the separator.
            if (kontenfilterToolStripMenuItem.DropDownItems.Count - 2 >= _einstellungen.GetMetafilterListe().Length) return;
            // Example: 2 fixed entries plus 3 filters make 5 items. If the settings now hold 4
            // filters, 5 - 2 = 3 is less than 4, so the fourth filter is appended here.
            var tsi = new ToolStripMenuItem(_einstellungen.GetMetafilterListe().Last(), null, MenuItemKontenfilterClick);
            kontenfilterToolStripMenuItem.DropDownItems.Add(tsi);
        }

        /// <summary>
        /// Unsubscribes, shows the window that MenuItemEinstellungenClick hid, and reloads the
        /// settings.
        /// </summary>
        private void EinstellungenAendernFormClosed(object sender, FormClosedEventArgs e)
        {
            var form = sender as EinstellungenAendern;
            if (form != null) form.FormClosed -= EinstellungenAendernFormClosed;
            Show();
            EinstellungenLaden();
        }

        private void TabKontoFunktionenSelecting(object sender, TabControlCancelEventArgs e)
        {
            // Unlocks the left side on every tab change. Case 1 may lock it again through
            // KontenBearbeiten.
            splitContainer1.Panel1.Enabled = true;
            // Indices follow the order in which the pages are added: 0 assignment, 1 account edit,
            // 2 search, 3 level, 4 structure filter.
            switch (e.TabPageIndex)
            {
                case 1:
                    e.Cancel = KontenBearbeiten();
                    break;

                // The search tab opens without any condition.
                case 2:
                    break;

                case 3:
                    // The level and structure filter tabs open only in admin mode.
                    e.Cancel = !_admin;
                    break;

                case 4:
                    e.Cancel = !_admin;
                    break;
            }
        }

        private void KontenfilterSetzen(ToolStripMenuItem tsi)
        {
            // Starts at 2 to skip the "new filter" entry and the separator, which carry no check
            // mark.
            for (int i = 2; i < kontenfilterToolStripMenuItem.DropDownItems.Count; i++)
            {
                ((ToolStripMenuItem)kontenfilterToolStripMenuItem.DropDownItems[i]).Checked = false;
            }
            kontenfilterToolStripMenuItem.Text = string.Format("{0}filter: {1}", Constants.KontenText, tsi.Text);
            tsi.Checked = true;
            // The first two drop-down entries are "new filter" and the separator, so filter
            // numbers start at 0 from item index 2. Example: item index 4 gives filter 2.
            _strukturbaum.Filter = kontenfilterToolStripMenuItem.DropDownItems.IndexOf(tsi) - 2;
            // The right list keeps its path but now uses the filtered chart of accounts.
            _rechteKontenliste.Aktualisieren(_strukturbaum.KontenrahmenFilter, _rechteKontenliste.Pfad);
            // The left list is refreshed under the new filter as well.
            _strukturbaum.PfadSetzenUndAktualisieren(_linkeKontenliste);
        }

        /// <summary>
        /// Fires once the one-hour admin timer expires and locks admin mode again.
        /// </summary>
        private void TimerFreischaltenTick(object sender, EventArgs e)
        {
            AdminmodusUmschalten();
        }

        /// <summary>
        /// Unlocks admin mode after a password prompt, or locks it again when it is on.
        /// </summary>
        private void AdminmodusUmschalten()
        {
            if (!_admin)
            {
                string pwd = "";
                // Cancelling the password box leaves the mode unchanged.
                if (Steuerelemente.InputBox("Freischalten der Administrationsfunktionen", "Passwort:", true, ref pwd) != DialogResult.OK)
                    return;
                // A non-matching entry returns without any message and leaves admin mode off.
                if (pwd != "<ADMIN_PASSWORD>") return;
                timerFreischalten.Start();
            }
            else
            {
                timerFreischalten.Stop();
            }
            // Toggles the mode after a successful unlock or on relock. The running timer relocks
            // admin mode automatically after its interval of 3,600,000 ms, which is one hour.
            _admin = !_admin;
            // The level commands receive the new mode, so their CanExecute can depend on it.
            _ebeneCommands.Admin = _admin;
            // In admin mode the unlock menu hides and the admin menu shows, and the reverse on
            // relock.
            administrationToolStripMenuItem.Visible = !_admin;
            einstellungenToolStripMenuItem.Visible = _admin;
            // Level drag and drop is possible only in admin mode.
            tvwStrukturbaum.AllowDrop = _admin;
        }

        private static void TxtKeyDown(IButtonControl button, KeyEventArgs e)
        {
            // Only a plain Return triggers the button. SuppressKeyPress stops the character from
            // reaching the text box.
            if (e.KeyCode != Keys.Return || e.Modifiers != Keys.None) return;
            button.PerformClick();
            e.SuppressKeyPress = true;
        }

        private void TxtPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode != Keys.Return || e.Modifiers != Keys.None) return;
            // Marks Return as an input key so that KeyDown receives it in the text box instead of
            // the form handling it.
            e.IsInputKey = true;
        }

        /// <summary>
        /// Restores a backup. On success the application closes without running the save dialog.
        /// </summary>
        private void Rücksicherung()
        {
            if (!Datensicherung.Rücksicherung()) return;
            MessageBox.Show(Resources.Hauptfenster_Datensicherung_ImportErfolgreich);
            // Detached so that closing after a restore skips the save dialog. Without this, the
            // data just restored could be overwritten by the state held in memory.
            FormClosing -= HauptfensterFormClosing;
            Close();
        }

        /// <summary>
        /// Switches between structure mode and data field mode, depending on which menu entry sent
        /// the click.
        /// </summary>
        private void ModusWechseln(object sender, EventArgs e)
        {
            // Any sender other than the structure entry selects Datenfelder.
            _modus = modusStrukturToolStripMenuItem.Equals(sender) ? Modus.Struktur : Modus.Datenfelder;
            modusStrukturToolStripMenuItem.Checked = _modus == Modus.Struktur;
            modusDatenfelderToolStripMenuItem.Checked = _modus == Modus.Datenfelder;
            strukturToolStripMenuItem.Visible = _modus == Modus.Struktur;
            datenfelderToolStripMenuItem.Visible = _modus == Modus.Datenfelder;
            MessageBox.Show("Sensationell!");
        }

        /// <summary>
        /// Copies the right list's search text to the search tab and runs an account search there.
        /// </summary>
        private void BtnKontoSuchenClick(object sender, EventArgs e)
        {
            // Tab 2 is the search tab, which TabKontoFunktionenSelecting opens without a
            // condition.
            tabKontoFunktionen.SelectTab(2);
            txtMetaSuche.Text = _rechteKontenliste.Suchfilter;
            rdbMetaSucheKonten.Checked = true;
            btnMetaSuche.PerformClick();
        }

        #region Designer

        /// <summary>
        /// Owns the two timers and the tooltip component, and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Tab order here fixes the indices checked in TabKontoFunktionenSelecting.
        /// </summary>
        private TabControl tabKontoFunktionen;
        private TabPage tabPage1;
        private CheckBox chkRechteKontenlisteFirst;
        private CheckedListBox clbRechteKontenliste;
        private TextBox txtRechteKontenlisteSuchen;
        private CheckBox chkRechteKontenlisteAlle;
        private Button btnKontenAlleNachLinks;
        private Button btnKontenAlleNachRechts;
        private TabPage tabPage2;
        private TabPage tabPage3;
        /// <summary>
        /// Shared by both account search boxes, with a 2000 ms interval. Its Tag names the list to
        /// refresh.
        /// </summary>
        private Timer timerSuche;
        private CheckBox chkVerknuepfen;
        private TextBox txtEbeneFilter;
        private Label lblEbeneZulaessigeKonten;
        private Button btnEbeneUebernehmen;
        private ToolTip toolTips;
        private Timer timerFreischalten;
        private Button btnResetCheck;
        private MenuStrip menuAdmin;
        private ToolStripMenuItem dateiToolStripMenuItem;
        private ToolStripMenuItem speichernToolStripMenuItem;
        private ToolStripMenuItem beendenToolStripMenuItem;
        /// <summary>
        /// Its drop-down is rebuilt at run time, and its title shows the loaded structure.
        /// </summary>
        private ToolStripMenuItem strukturToolStripMenuItem;
        /// <summary>
        /// Admin menu, also titled "Administration". It is shown only while admin mode is on.
        /// </summary>
        private ToolStripMenuItem einstellungenToolStripMenuItem;
        private ToolStripMenuItem aktuelleStrukturToolStripMenuItem;
        private ToolStripMenuItem bearbeitenToolStripMenuItem;
        private ToolStripMenuItem neuEinlesenToolStripMenuItem;
        private ToolStripMenuItem strukturcsvToolStripMenuItem;
        private ToolStripMenuItem kontenrahmenToolStripMenuItem;
        private ToolStripMenuItem adjazenzcsvToolStripMenuItem;
        private ToolStripMenuItem einstellungenÄndernToolStripMenuItem;
        private ToolStripMenuItem changeLogToolStripMenuItem;
        private ToolStripMenuItem hinzufügenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem infoToolStripMenuItem;
        /// <summary>
        /// Unlock entry. It is shown only while admin mode is off.
        /// </summary>
        private ToolStripMenuItem administrationToolStripMenuItem;
        private ToolStripMenuItem administrationBeendenToolStripMenuItem;
        private ToolStripMenuItem übeToolStripMenuItem;
        private Panel panel1;
        private Label lblNeueUnterebene;
        private TextBox txtEbeneUmb;
        private Button btnEbeneRunter;
        private TextBox txtEbeneNeu;
        private Button btnEbeneLoeschen;
        private Button btnEbeneHoch;
        private Button btnEbeneUmb;
        private Button btnEbeneNeu;
        private PictureBox pbxOrdner;
        private RadioButton rdbMetaSucheStruktur;
        private CheckBox chkLinkeKontenlisteFirst;
        private CheckBox chkLinkeKontolisteAlle;
        private CheckedListBox clbLinkeKontenliste;
        private TextBox txtLinkeKontenlisteSuchen;
        private RadioButton rdbMetaSucheKonten;
        private Button btnMetaSuche;
        private TextBox txtMetaSuche;
        /// <summary>
        /// AllowDrop follows admin mode. The drag handlers move levels within this tree.
        /// </summary>
        private TreeView tvwStrukturbaum;
        private Label lblPfadangabe;
        private Label lblRechteKontenlisteAnzahl;
        private Label lblLinkeKontenlisteAnzahl;
        /// <summary>
        /// Panel1 holds the tree side, which link mode and account editing lock.
        /// </summary>
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private Panel pnlEbenenFunktionen;
        private Panel pnlMetaSuche;
        private Label lblMetaSuche;
        private Label lblRechteKontenlisteFilter;
        private Label lblRechterFilter;
        private TabPage tabPage4;
        /// <summary>
        /// Its first two drop-down items are fixed, and the filters follow from index 2.
        /// </summary>
        private ToolStripMenuItem kontenfilterToolStripMenuItem;
        private ToolStripMenuItem neuenSuchfilterErstellenToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Result tree that the search function fills.
        /// </summary>
        private TreeView tvwSuchergebnis;
        private ToolStripMenuItem strukturLeerenToolStripMenuItem;
        private TextBox txtEbeneNameStk;
        private Label lblEbeneNameStk;
        private TextBox txtEbeneLink;
        private Label lblEbeneLink;
        private TextBox txtEbeneLinkOption;
        private Label lblEbeneLinkOption;
        /// <summary>
        /// Hidden until link mode finds a parallel level.
        /// </summary>
        private Button btnKontenAlleZurVernuepfung;
        private TextBox txtEbeneText;
        private Label lblEbeneText;
        private Label lblEbeneTextKopie;
        private TextBox txtEbeneSplitStk;
        private TextBox txtEbeneSplit;
        private Label lblEbeneSplitStk;
        private Label lblEbeneCase;
        private CheckBox chkStrukturfilter;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem datensicherungToolStripMenuItem;
        private ToolStripMenuItem rücksicherungToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Shown only when the settings allow managing accounts by hand.
        /// </summary>
        private ToolStripMenuItem funktionenToolStripMenuItem;
        private ToolStripMenuItem neuesKontoToolStripMenuItem;
        private Panel panel4;
        /// <summary>
        /// Its only child, lstKontoNr, is the Controls[0] read in KontenListboxAktualisieren.
        /// </summary>
        private GroupBox grpKontoInfo;
        private ListBox lstKontoNr;
        private CheckBox chkAuswahlAufheben;
        private GroupBox grpKontoArt;
        private ComboBox cmbKontoArt;
        private GroupBox grpKontoNr;
        private ComboBox cmbKontoNr;
        private GroupBox grpKontoBezeichnung;
        private ComboBox cmbKontoBezeichnung;
        private GroupBox grpKostenstelle;
        private ComboBox cmbKontoKostenstelle;
        private GroupBox grpKonto5;
        private ComboBox cmbKonto5;
        private GroupBox grpKonto3;
        private ComboBox cmbKonto3;
        private GroupBox grpKonto2;
        private ComboBox cmbKonto2;
        private GroupBox grpKonto4;
        private ComboBox cmbKonto4;
        private Button btnKontoAbbrechen;
        private Button btnKontoUebernehmen;
        private GroupBox grpKontoSTK;
        private ComboBox cmbKontoStk;
        private GroupBox grpKonto1;
        private ComboBox cmbKonto1;
        /// <summary>
        /// Item order fixes the index meanings used by the case handlers and stored in CaseIndex.
        /// </summary>
        private ComboBox cmbEbeneCase;
        private Label label1;
        private Label lblEbeneBetrieb;
        private Label lblEbeneMarke;
        private TextBox txtEbeneBetrieb;
        private TextBox txtEbeneMarke;
        private Label lblEbeneBetriebStk;
        private Label lblEbeneMarkeStk;
        private TextBox txtEbeneBetriebStk;
        private TextBox txtEbeneMarkeStk;
        private Label lblCaseStk;
        /// <summary>
        /// Same items and index meanings as cmbEbeneCase, stored in CaseStkIndex.
        /// </summary>
        private ComboBox cmbEbeneCaseStk;
        private ToolStripMenuItem modusToolStripMenuItem;
        private ToolStripMenuItem modusStrukturToolStripMenuItem;
        private ToolStripMenuItem modusDatenfelderToolStripMenuItem;
        private ToolStripMenuItem datenfelderToolStripMenuItem;
        /// <summary>
        /// Hidden until a right-list search with non-empty text finishes.
        /// </summary>
        private Button btnKontoSuchen;
        /// <summary>
        /// Structure filter tab at index 4. It has no controls of its own and opens only in admin
        /// mode.
        /// </summary>
        private TabPage tabPage5;

        /// <summary>
        /// Disposes the components container, which owns both timers and the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls and wires their events. The handlers above rely on the names, tab
        /// order and menu order set here, and neither timer is started here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(Hauptfenster));
            tabKontoFunktionen = new TabControl();
            tabPage1 = new TabPage();
            btnKontoSuchen = new Button();
            chkStrukturfilter = new CheckBox();
            lblRechterFilter = new Label();
            lblRechteKontenlisteAnzahl = new Label();
            btnResetCheck = new Button();
            chkVerknuepfen = new CheckBox();
            chkRechteKontenlisteFirst = new CheckBox();
            clbRechteKontenliste = new CheckedListBox();
            txtRechteKontenlisteSuchen = new TextBox();
            chkRechteKontenlisteAlle = new CheckBox();
            btnKontenAlleZurVernuepfung = new Button();
            btnKontenAlleNachLinks = new Button();
            btnKontenAlleNachRechts = new Button();
            tabPage2 = new TabPage();
            panel4 = new Panel();
            grpKontoInfo = new GroupBox();
            lstKontoNr = new ListBox();
            chkAuswahlAufheben = new CheckBox();
            grpKontoArt = new GroupBox();
            cmbKontoArt = new ComboBox();
            grpKontoNr = new GroupBox();
            cmbKontoNr = new ComboBox();
            grpKontoBezeichnung = new GroupBox();
            cmbKontoBezeichnung = new ComboBox();
            grpKostenstelle = new GroupBox();
            cmbKontoKostenstelle = new ComboBox();
            grpKonto5 = new GroupBox();
            cmbKonto5 = new ComboBox();
            grpKonto3 = new GroupBox();
            cmbKonto3 = new ComboBox();
            grpKonto2 = new GroupBox();
            cmbKonto2 = new ComboBox();
            grpKonto4 = new GroupBox();
            cmbKonto4 = new ComboBox();
            btnKontoAbbrechen = new Button();
            btnKontoUebernehmen = new Button();
            grpKontoSTK = new GroupBox();
            cmbKontoStk = new ComboBox();
            grpKonto1 = new GroupBox();
            cmbKonto1 = new ComboBox();
            tabPage4 = new TabPage();
            tvwSuchergebnis = new TreeView();
            pnlMetaSuche = new Panel();
            lblMetaSuche = new Label();
            btnMetaSuche = new Button();
            txtMetaSuche = new TextBox();
            rdbMetaSucheKonten = new RadioButton();
            rdbMetaSucheStruktur = new RadioButton();
            tabPage3 = new TabPage();
            lblEbeneBetriebStk = new Label();
            lblEbeneBetrieb = new Label();
            lblEbeneMarkeStk = new Label();
            lblEbeneMarke = new Label();
            txtEbeneBetriebStk = new TextBox();
            txtEbeneBetrieb = new TextBox();
            txtEbeneMarkeStk = new TextBox();
            txtEbeneMarke = new TextBox();
            lblCaseStk = new Label();
            label1 = new Label();
            cmbEbeneCaseStk = new ComboBox();
            cmbEbeneCase = new ComboBox();
            lblEbeneTextKopie = new Label();
            btnEbeneUebernehmen = new Button();
            txtEbeneSplitStk = new TextBox();
            txtEbeneSplit = new TextBox();
            txtEbeneLinkOption = new TextBox();
            txtEbeneLink = new TextBox();
            lblEbeneLinkOption = new Label();
            lblEbeneLink = new Label();
            txtEbeneText = new TextBox();
            txtEbeneNameStk = new TextBox();
            lblEbeneSplitStk = new Label();
            lblEbeneCase = new Label();
            lblEbeneText = new Label();
            lblEbeneNameStk = new Label();
            txtEbeneFilter = new TextBox();
            lblEbeneZulaessigeKonten = new Label();
            tabPage5 = new TabPage();
            timerSuche = new Timer(components);
            toolTips = new ToolTip(components);
            btnEbeneRunter = new Button();
            btnEbeneLoeschen = new Button();
            btnEbeneHoch = new Button();
            btnEbeneUmb = new Button();
            btnEbeneNeu = new Button();
            timerFreischalten = new Timer(components);
            menuAdmin = new MenuStrip();
            dateiToolStripMenuItem = new ToolStripMenuItem();
            speichernToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            datensicherungToolStripMenuItem = new ToolStripMenuItem();
            rücksicherungToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            beendenToolStripMenuItem = new ToolStripMenuItem();
            modusToolStripMenuItem = new ToolStripMenuItem();
            modusStrukturToolStripMenuItem = new ToolStripMenuItem();
            modusDatenfelderToolStripMenuItem = new ToolStripMenuItem();
            strukturToolStripMenuItem = new ToolStripMenuItem();
            datenfelderToolStripMenuItem = new ToolStripMenuItem();
            kontenfilterToolStripMenuItem = new ToolStripMenuItem();
            neuenSuchfilterErstellenToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            funktionenToolStripMenuItem = new ToolStripMenuItem();
            neuesKontoToolStripMenuItem = new ToolStripMenuItem();
            administrationToolStripMenuItem = new ToolStripMenuItem();
            einstellungenToolStripMenuItem = new ToolStripMenuItem();
            einstellungenÄndernToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            aktuelleStrukturToolStripMenuItem = new ToolStripMenuItem();
            bearbeitenToolStripMenuItem = new ToolStripMenuItem();
            strukturLeerenToolStripMenuItem = new ToolStripMenuItem();
            neuEinlesenToolStripMenuItem = new ToolStripMenuItem();
            strukturcsvToolStripMenuItem = new ToolStripMenuItem();
            kontenrahmenToolStripMenuItem = new ToolStripMenuItem();
            adjazenzcsvToolStripMenuItem = new ToolStripMenuItem();
            hinzufügenToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            changeLogToolStripMenuItem = new ToolStripMenuItem();
            administrationBeendenToolStripMenuItem = new ToolStripMenuItem();
            infoToolStripMenuItem = new ToolStripMenuItem();
            übeToolStripMenuItem = new ToolStripMenuItem();
            panel1 = new Panel();
            splitContainer2 = new SplitContainer();
            pnlEbenenFunktionen = new Panel();
            txtEbeneNeu = new TextBox();
            lblNeueUnterebene = new Label();
            txtEbeneUmb = new TextBox();
            tvwStrukturbaum = new TreeView();
            lblRechteKontenlisteFilter = new Label();
            clbLinkeKontenliste = new CheckedListBox();
            chkLinkeKontenlisteFirst = new CheckBox();
            chkLinkeKontolisteAlle = new CheckBox();
            lblLinkeKontenlisteAnzahl = new Label();
            txtLinkeKontenlisteSuchen = new TextBox();
            pbxOrdner = new PictureBox();
            lblPfadangabe = new Label();
            splitContainer1 = new SplitContainer();
            tabKontoFunktionen.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            panel4.SuspendLayout();
            grpKontoInfo.SuspendLayout();
            grpKontoArt.SuspendLayout();
            grpKontoNr.SuspendLayout();
            grpKontoBezeichnung.SuspendLayout();
            grpKostenstelle.SuspendLayout();
            grpKonto5.SuspendLayout();
            grpKonto3.SuspendLayout();
            grpKonto2.SuspendLayout();
            grpKonto4.SuspendLayout();
            grpKontoSTK.SuspendLayout();
            grpKonto1.SuspendLayout();
            tabPage4.SuspendLayout();
            pnlMetaSuche.SuspendLayout();
            tabPage3.SuspendLayout();
            menuAdmin.SuspendLayout();
            panel1.SuspendLayout();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            pnlEbenenFunktionen.SuspendLayout();
            ((ISupportInitialize)pbxOrdner).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // tabKontoFunktionen
            // 
            tabKontoFunktionen.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabKontoFunktionen.Controls.Add(tabPage1);
            tabKontoFunktionen.Controls.Add(tabPage2);
            tabKontoFunktionen.Controls.Add(tabPage4);
            tabKontoFunktionen.Controls.Add(tabPage3);
            tabKontoFunktionen.Controls.Add(tabPage5);
            tabKontoFunktionen.Location = new Point(3, 3);
            tabKontoFunktionen.Name = "tabKontoFunktionen";
            tabKontoFunktionen.SelectedIndex = 0;
            tabKontoFunktionen.Size = new Size(348, 513);
            tabKontoFunktionen.TabIndex = 12;
            tabKontoFunktionen.Selecting += TabKontoFunktionenSelecting;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(btnKontoSuchen);
            tabPage1.Controls.Add(chkStrukturfilter);
            tabPage1.Controls.Add(lblRechterFilter);
            tabPage1.Controls.Add(lblRechteKontenlisteAnzahl);
            tabPage1.Controls.Add(btnResetCheck);
            tabPage1.Controls.Add(chkVerknuepfen);
            tabPage1.Controls.Add(chkRechteKontenlisteFirst);
            tabPage1.Controls.Add(clbRechteKontenliste);
            tabPage1.Controls.Add(txtRechteKontenlisteSuchen);
            tabPage1.Controls.Add(chkRechteKontenlisteAlle);
            tabPage1.Controls.Add(btnKontenAlleZurVernuepfung);
            tabPage1.Controls.Add(btnKontenAlleNachLinks);
            tabPage1.Controls.Add(btnKontenAlleNachRechts);
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(340, 487);
            tabPage1.TabIndex = 0;
            tabPage1.Tag = "";
            tabPage1.Text = "Zuordnung";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnKontoSuchen
            // 
            btnKontoSuchen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnKontoSuchen.Image = (Image)resources.GetObject("btnKontoSuchen.Image");
            btnKontoSuchen.Location = new Point(302, 6);
            btnKontoSuchen.Name = "btnKontoSuchen";
            btnKontoSuchen.Size = new Size(32, 32);
            btnKontoSuchen.TabIndex = 23;
            btnKontoSuchen.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTips.SetToolTip(btnKontoSuchen, "Konto in Kontenrahmen suchen");
            btnKontoSuchen.UseVisualStyleBackColor = true;
            btnKontoSuchen.Visible = false;
            btnKontoSuchen.Click += BtnKontoSuchenClick;
            // 
            // chkStrukturfilter
            // 
            chkStrukturfilter.AutoSize = true;
            chkStrukturfilter.Location = new Point(193, 36);
            chkStrukturfilter.Name = "chkStrukturfilter";
            chkStrukturfilter.Size = new Size(82, 17);
            chkStrukturfilter.TabIndex = 32;
            chkStrukturfilter.Text = "Strukturfilter";
            chkStrukturfilter.UseVisualStyleBackColor = true;
            // 
            // lblRechterFilter
            // 
            lblRechterFilter.AutoSize = true;
            lblRechterFilter.Location = new Point(41, 15);
            lblRechterFilter.Name = "lblRechterFilter";
            lblRechterFilter.Size = new Size(29, 13);
            lblRechterFilter.TabIndex = 31;
            lblRechterFilter.Text = "Filter";
            // 
            // lblRechteKontenlisteAnzahl
            // 
            lblRechteKontenlisteAnzahl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblRechteKontenlisteAnzahl.AutoSize = true;
            lblRechteKontenlisteAnzahl.Location = new Point(44, 406);
            lblRechteKontenlisteAnzahl.Name = "lblRechteKontenlisteAnzahl";
            lblRechteKontenlisteAnzahl.Size = new Size(30, 13);
            lblRechteKontenlisteAnzahl.TabIndex = 13;
            lblRechteKontenlisteAnzahl.Text = "0 / 0";
            // 
            // btnResetCheck
            // 
            btnResetCheck.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnResetCheck.Image = (Image)resources.GetObject("btnResetCheck.Image");
            btnResetCheck.Location = new Point(6, 447);
            btnResetCheck.Name = "btnResetCheck";
            btnResetCheck.Size = new Size(32, 32);
            btnResetCheck.TabIndex = 5;
            toolTips.SetToolTip(btnResetCheck, "Alle Häkchen entfernen");
            btnResetCheck.UseVisualStyleBackColor = true;
            btnResetCheck.Click += BtnResetCheckClick;
            // 
            // chkVerknuepfen
            // 
            chkVerknuepfen.AutoSize = true;
            chkVerknuepfen.Location = new Point(6, 14);
            chkVerknuepfen.Name = "chkVerknuepfen";
            chkVerknuepfen.Size = new Size(38, 17);
            chkVerknuepfen.TabIndex = 11;
            chkVerknuepfen.Text = "oo";
            chkVerknuepfen.UseVisualStyleBackColor = true;
            chkVerknuepfen.CheckedChanged += ChkVerknuepfenCheckedChanged;
            // 
            // chkRechteKontenlisteFirst
            // 
            chkRechteKontenlisteFirst.AutoSize = true;
            chkRechteKontenlisteFirst.Checked = true;
            chkRechteKontenlisteFirst.CheckState = CheckState.Checked;
            chkRechteKontenlisteFirst.Location = new Point(76, 36);
            chkRechteKontenlisteFirst.Name = "chkRechteKontenlisteFirst";
            chkRechteKontenlisteFirst.Size = new Size(77, 17);
            chkRechteKontenlisteFirst.TabIndex = 3;
            chkRechteKontenlisteFirst.Text = "beginnt mit";
            chkRechteKontenlisteFirst.UseVisualStyleBackColor = true;
            chkRechteKontenlisteFirst.CheckedChanged += ChkRechteKontenlisteFirstCheckedChanged;
            // 
            // clbRechteKontenliste
            // 
            clbRechteKontenliste.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            clbRechteKontenliste.CheckOnClick = true;
            clbRechteKontenliste.FormattingEnabled = true;
            clbRechteKontenliste.Location = new Point(44, 65);
            clbRechteKontenliste.Name = "clbRechteKontenliste";
            clbRechteKontenliste.Size = new Size(291, 334);
            clbRechteKontenliste.TabIndex = 5;
            clbRechteKontenliste.ItemCheck += ClbKontenlisteItemCheck;
            clbRechteKontenliste.KeyDown += ClbKontenlisteKeyDown;
            clbRechteKontenliste.KeyUp += ClbKontenlisteKeyUp;
            // 
            // txtRechteKontenlisteSuchen
            // 
            txtRechteKontenlisteSuchen.BorderStyle = BorderStyle.FixedSingle;
            txtRechteKontenlisteSuchen.Location = new Point(76, 13);
            txtRechteKontenlisteSuchen.Name = "txtRechteKontenlisteSuchen";
            txtRechteKontenlisteSuchen.Size = new Size(220, 20);
            txtRechteKontenlisteSuchen.TabIndex = 4;
            txtRechteKontenlisteSuchen.TextChanged += TxtRechteKontenlisteSuchenTextChanged;
            // 
            // chkRechteKontenlisteAlle
            // 
            chkRechteKontenlisteAlle.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            chkRechteKontenlisteAlle.AutoSize = true;
            chkRechteKontenlisteAlle.Location = new Point(292, 406);
            chkRechteKontenlisteAlle.Name = "chkRechteKontenlisteAlle";
            chkRechteKontenlisteAlle.Size = new Size(42, 17);
            chkRechteKontenlisteAlle.TabIndex = 10;
            chkRechteKontenlisteAlle.Text = "alle";
            chkRechteKontenlisteAlle.ThreeState = true;
            chkRechteKontenlisteAlle.UseVisualStyleBackColor = true;
            // 
            // btnKontenAlleZurVernuepfung
            // 
            btnKontenAlleZurVernuepfung.Image = (Image)resources.GetObject("btnKontenAlleZurVernuepfung.Image");
            btnKontenAlleZurVernuepfung.Location = new Point(6, 220);
            btnKontenAlleZurVernuepfung.Name = "btnKontenAlleZurVernuepfung";
            btnKontenAlleZurVernuepfung.Size = new Size(32, 32);
            btnKontenAlleZurVernuepfung.TabIndex = 6;
            btnKontenAlleZurVernuepfung.UseVisualStyleBackColor = true;
            btnKontenAlleZurVernuepfung.Visible = false;
            btnKontenAlleZurVernuepfung.Click += BtnKontenAlleZurVernuepfungClick;
            // 
            // btnKontenAlleNachLinks
            // 
            btnKontenAlleNachLinks.Image = (Image)resources.GetObject("btnKontenAlleNachLinks.Image");
            btnKontenAlleNachLinks.Location = new Point(6, 65);
            btnKontenAlleNachLinks.Name = "btnKontenAlleNachLinks";
            btnKontenAlleNachLinks.Size = new Size(32, 32);
            btnKontenAlleNachLinks.TabIndex = 6;
            btnKontenAlleNachLinks.UseVisualStyleBackColor = true;
            btnKontenAlleNachLinks.Click += BtnKontenAlleNachLinksClick;
            // 
            // btnKontenAlleNachRechts
            // 
            btnKontenAlleNachRechts.Image = (Image)resources.GetObject("btnKontenAlleNachRechts.Image");
            btnKontenAlleNachRechts.Location = new Point(6, 103);
            btnKontenAlleNachRechts.Name = "btnKontenAlleNachRechts";
            btnKontenAlleNachRechts.Size = new Size(32, 32);
            btnKontenAlleNachRechts.TabIndex = 9;
            btnKontenAlleNachRechts.UseVisualStyleBackColor = true;
            btnKontenAlleNachRechts.Click += BtnKontenAlleNachRechtsClick;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(panel4);
            tabPage2.Location = new Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(340, 487);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Konten bearbeiten";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            panel4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel4.Controls.Add(grpKontoInfo);
            panel4.Controls.Add(chkAuswahlAufheben);
            panel4.Controls.Add(grpKontoArt);
            panel4.Controls.Add(grpKontoNr);
            panel4.Controls.Add(grpKontoBezeichnung);
            panel4.Controls.Add(grpKostenstelle);
            panel4.Controls.Add(grpKonto5);
            panel4.Controls.Add(grpKonto3);
            panel4.Controls.Add(grpKonto2);
            panel4.Controls.Add(grpKonto4);
            panel4.Controls.Add(btnKontoAbbrechen);
            panel4.Controls.Add(btnKontoUebernehmen);
            panel4.Controls.Add(grpKontoSTK);
            panel4.Controls.Add(grpKonto1);
            panel4.Location = new Point(6, 6);
            panel4.Name = "panel4";
            panel4.Size = new Size(331, 477);
            panel4.TabIndex = 8;
            // 
            // grpKontoInfo
            // 
            grpKontoInfo.Controls.Add(lstKontoNr);
            grpKontoInfo.Location = new Point(8, 6);
            grpKontoInfo.Name = "grpKontoInfo";
            grpKontoInfo.Size = new Size(320, 100);
            grpKontoInfo.TabIndex = 27;
            grpKontoInfo.TabStop = false;
            grpKontoInfo.Text = "Ausgewählte Konten";
            // 
            // lstKontoNr
            // 
            lstKontoNr.FormattingEnabled = true;
            lstKontoNr.Location = new Point(10, 19);
            lstKontoNr.Name = "lstKontoNr";
            lstKontoNr.SelectionMode = SelectionMode.None;
            lstKontoNr.Size = new Size(304, 69);
            lstKontoNr.TabIndex = 27;
            // 
            // chkAuswahlAufheben
            // 
            chkAuswahlAufheben.AutoSize = true;
            chkAuswahlAufheben.Checked = true;
            chkAuswahlAufheben.CheckState = CheckState.Checked;
            chkAuswahlAufheben.Location = new Point(17, 440);
            chkAuswahlAufheben.Name = "chkAuswahlAufheben";
            chkAuswahlAufheben.Size = new Size(118, 17);
            chkAuswahlAufheben.TabIndex = 26;
            chkAuswahlAufheben.Text = "Häkchen entfernen";
            chkAuswahlAufheben.UseVisualStyleBackColor = true;
            // 
            // grpKontoArt
            // 
            grpKontoArt.Controls.Add(cmbKontoArt);
            grpKontoArt.Location = new Point(8, 161);
            grpKontoArt.Name = "grpKontoArt";
            grpKontoArt.Size = new Size(99, 62);
            grpKontoArt.TabIndex = 25;
            grpKontoArt.TabStop = false;
            grpKontoArt.Text = "Konto_Art";
            // 
            // cmbKontoArt
            // 
            cmbKontoArt.DropDownStyle = ComboBoxStyle.Simple;
            cmbKontoArt.Enabled = false;
            cmbKontoArt.Location = new Point(10, 19);
            cmbKontoArt.Name = "cmbKontoArt";
            cmbKontoArt.Size = new Size(83, 21);
            cmbKontoArt.TabIndex = 5;
            // 
            // grpKontoNr
            // 
            grpKontoNr.Controls.Add(cmbKontoNr);
            grpKontoNr.Location = new Point(8, 108);
            grpKontoNr.Name = "grpKontoNr";
            grpKontoNr.Size = new Size(99, 47);
            grpKontoNr.TabIndex = 24;
            grpKontoNr.TabStop = false;
            grpKontoNr.Text = "Konto_Nr";
            // 
            // cmbKontoNr
            // 
            cmbKontoNr.DropDownStyle = ComboBoxStyle.Simple;
            cmbKontoNr.Enabled = false;
            cmbKontoNr.Location = new Point(10, 19);
            cmbKontoNr.Name = "cmbKontoNr";
            cmbKontoNr.Size = new Size(83, 21);
            cmbKontoNr.TabIndex = 3;
            // 
            // grpKontoBezeichnung
            // 
            grpKontoBezeichnung.Controls.Add(cmbKontoBezeichnung);
            grpKontoBezeichnung.Location = new Point(113, 108);
            grpKontoBezeichnung.Name = "grpKontoBezeichnung";
            grpKontoBezeichnung.Size = new Size(215, 47);
            grpKontoBezeichnung.TabIndex = 23;
            grpKontoBezeichnung.TabStop = false;
            grpKontoBezeichnung.Text = "Konto_Bezeichnung";
            // 
            // cmbKontoBezeichnung
            // 
            cmbKontoBezeichnung.DropDownStyle = ComboBoxStyle.Simple;
            cmbKontoBezeichnung.Enabled = false;
            cmbKontoBezeichnung.Location = new Point(10, 19);
            cmbKontoBezeichnung.Name = "cmbKontoBezeichnung";
            cmbKontoBezeichnung.Size = new Size(199, 21);
            cmbKontoBezeichnung.TabIndex = 4;
            // 
            // grpKostenstelle
            // 
            grpKostenstelle.Controls.Add(cmbKontoKostenstelle);
            grpKostenstelle.Location = new Point(113, 161);
            grpKostenstelle.Name = "grpKostenstelle";
            grpKostenstelle.Size = new Size(125, 62);
            grpKostenstelle.TabIndex = 22;
            grpKostenstelle.TabStop = false;
            grpKostenstelle.Text = "Kostenstelle";
            // 
            // cmbKontoKostenstelle
            // 
            cmbKontoKostenstelle.DropDownStyle = ComboBoxStyle.Simple;
            cmbKontoKostenstelle.Location = new Point(10, 17);
            cmbKontoKostenstelle.Name = "cmbKontoKostenstelle";
            cmbKontoKostenstelle.Size = new Size(109, 21);
            cmbKontoKostenstelle.TabIndex = 10;
            // 
            // grpKonto5
            // 
            grpKonto5.Controls.Add(cmbKonto5);
            grpKonto5.Location = new Point(8, 364);
            grpKonto5.Name = "grpKonto5";
            grpKonto5.Size = new Size(320, 63);
            grpKonto5.TabIndex = 21;
            grpKonto5.TabStop = false;
            grpKonto5.Text = "Konto_5";
            // 
            // cmbKonto5
            // 
            cmbKonto5.DropDownStyle = ComboBoxStyle.Simple;
            cmbKonto5.Location = new Point(9, 19);
            cmbKonto5.Name = "cmbKonto5";
            cmbKonto5.Size = new Size(275, 21);
            cmbKonto5.TabIndex = 0;
            // 
            // grpKonto3
            // 
            grpKonto3.Controls.Add(cmbKonto3);
            grpKonto3.Location = new Point(8, 297);
            grpKonto3.Name = "grpKonto3";
            grpKonto3.Size = new Size(146, 61);
            grpKonto3.TabIndex = 21;
            grpKonto3.TabStop = false;
            grpKonto3.Text = "Konto_3";
            // 
            // cmbKonto3
            // 
            cmbKonto3.DropDownStyle = ComboBoxStyle.Simple;
            cmbKonto3.Location = new Point(9, 19);
            cmbKonto3.Name = "cmbKonto3";
            cmbKonto3.Size = new Size(131, 21);
            cmbKonto3.TabIndex = 0;
            // 
            // grpKonto2
            // 
            grpKonto2.Controls.Add(cmbKonto2);
            grpKonto2.Location = new Point(160, 229);
            grpKonto2.Name = "grpKonto2";
            grpKonto2.Size = new Size(168, 62);
            grpKonto2.TabIndex = 21;
            grpKonto2.TabStop = false;
            grpKonto2.Text = "Konto_2";
            // 
            // cmbKonto2
            // 
            cmbKonto2.DropDownStyle = ComboBoxStyle.Simple;
            cmbKonto2.Location = new Point(9, 19);
            cmbKonto2.Name = "cmbKonto2";
            cmbKonto2.Size = new Size(153, 21);
            cmbKonto2.TabIndex = 0;
            // 
            // grpKonto4
            // 
            grpKonto4.Controls.Add(cmbKonto4);
            grpKonto4.Location = new Point(160, 297);
            grpKonto4.Name = "grpKonto4";
            grpKonto4.Size = new Size(168, 61);
            grpKonto4.TabIndex = 20;
            grpKonto4.TabStop = false;
            grpKonto4.Text = "Konto_4";
            // 
            // cmbKonto4
            // 
            cmbKonto4.DropDownStyle = ComboBoxStyle.Simple;
            cmbKonto4.Location = new Point(9, 19);
            cmbKonto4.Name = "cmbKonto4";
            cmbKonto4.Size = new Size(123, 21);
            cmbKonto4.TabIndex = 0;
            // 
            // btnKontoAbbrechen
            // 
            btnKontoAbbrechen.Location = new Point(229, 436);
            btnKontoAbbrechen.Name = "btnKontoAbbrechen";
            btnKontoAbbrechen.Size = new Size(69, 23);
            btnKontoAbbrechen.TabIndex = 19;
            btnKontoAbbrechen.Text = "Abbrechen";
            btnKontoAbbrechen.UseVisualStyleBackColor = true;
            btnKontoAbbrechen.Click += BtnKontoAbbrechenClick;
            // 
            // btnKontoUebernehmen
            // 
            btnKontoUebernehmen.Enabled = false;
            btnKontoUebernehmen.Location = new Point(145, 436);
            btnKontoUebernehmen.Name = "btnKontoUebernehmen";
            btnKontoUebernehmen.Size = new Size(78, 23);
            btnKontoUebernehmen.TabIndex = 18;
            btnKontoUebernehmen.Text = "Übernehmen";
            btnKontoUebernehmen.UseVisualStyleBackColor = true;
            btnKontoUebernehmen.Click += BtnKontenUebernehmenClick;
            // 
            // grpKontoSTK
            // 
            grpKontoSTK.Controls.Add(cmbKontoStk);
            grpKontoSTK.Location = new Point(244, 161);
            grpKontoSTK.Name = "grpKontoSTK";
            grpKontoSTK.Size = new Size(84, 62);
            grpKontoSTK.TabIndex = 17;
            grpKontoSTK.TabStop = false;
            grpKontoSTK.Text = "STK";
            // 
            // cmbKontoStk
            // 
            cmbKontoStk.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbKontoStk.FormattingEnabled = true;
            cmbKontoStk.Location = new Point(6, 17);
            cmbKontoStk.Name = "cmbKontoStk";
            cmbKontoStk.Size = new Size(72, 21);
            cmbKontoStk.TabIndex = 0;
            // 
            // grpKonto1
            // 
            grpKonto1.Controls.Add(cmbKonto1);
            grpKonto1.Location = new Point(8, 229);
            grpKonto1.Name = "grpKonto1";
            grpKonto1.Size = new Size(146, 62);
            grpKonto1.TabIndex = 15;
            grpKonto1.TabStop = false;
            grpKonto1.Text = "Konto_1";
            // 
            // cmbKonto1
            // 
            cmbKonto1.DropDownStyle = ComboBoxStyle.Simple;
            cmbKonto1.Location = new Point(9, 19);
            cmbKonto1.Name = "cmbKonto1";
            cmbKonto1.Size = new Size(131, 21);
            cmbKonto1.TabIndex = 0;
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(tvwSuchergebnis);
            tabPage4.Controls.Add(pnlMetaSuche);
            tabPage4.Location = new Point(4, 22);
            tabPage4.Name = "tabPage4";
            tabPage4.Size = new Size(340, 487);
            tabPage4.TabIndex = 3;
            tabPage4.Text = "Suche";
            tabPage4.UseVisualStyleBackColor = true;
            // 
            // tvwSuchergebnis
            // 
            tvwSuchergebnis.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tvwSuchergebnis.Location = new Point(3, 65);
            tvwSuchergebnis.Name = "tvwSuchergebnis";
            tvwSuchergebnis.Size = new Size(332, 419);
            tvwSuchergebnis.TabIndex = 31;
            tvwSuchergebnis.MouseClick += TvwSuchergebnisMouseClick;
            // 
            // pnlMetaSuche
            // 
            pnlMetaSuche.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlMetaSuche.BorderStyle = BorderStyle.FixedSingle;
            pnlMetaSuche.Controls.Add(lblMetaSuche);
            pnlMetaSuche.Controls.Add(btnMetaSuche);
            pnlMetaSuche.Controls.Add(txtMetaSuche);
            pnlMetaSuche.Controls.Add(rdbMetaSucheKonten);
            pnlMetaSuche.Controls.Add(rdbMetaSucheStruktur);
            pnlMetaSuche.Location = new Point(3, 3);
            pnlMetaSuche.Name = "pnlMetaSuche";
            pnlMetaSuche.Size = new Size(332, 55);
            pnlMetaSuche.TabIndex = 30;
            // 
            // lblMetaSuche
            // 
            lblMetaSuche.AutoSize = true;
            lblMetaSuche.Location = new Point(3, 7);
            lblMetaSuche.Name = "lblMetaSuche";
            lblMetaSuche.Size = new Size(38, 13);
            lblMetaSuche.TabIndex = 20;
            lblMetaSuche.Text = "Suche";
            // 
            // btnMetaSuche
            // 
            btnMetaSuche.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnMetaSuche.Image = (Image)resources.GetObject("btnMetaSuche.Image");
            btnMetaSuche.Location = new Point(295, 18);
            btnMetaSuche.Name = "btnMetaSuche";
            btnMetaSuche.Size = new Size(32, 32);
            btnMetaSuche.TabIndex = 18;
            btnMetaSuche.TextImageRelation = TextImageRelation.ImageBeforeText;
            toolTips.SetToolTip(btnMetaSuche, "Konto/Struktur suchen");
            btnMetaSuche.UseVisualStyleBackColor = true;
            btnMetaSuche.Click += BtnMetaSucheClick;
            // 
            // txtMetaSuche
            // 
            txtMetaSuche.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtMetaSuche.BorderStyle = BorderStyle.FixedSingle;
            txtMetaSuche.Location = new Point(3, 26);
            txtMetaSuche.Name = "txtMetaSuche";
            txtMetaSuche.Size = new Size(218, 20);
            txtMetaSuche.TabIndex = 5;
            txtMetaSuche.KeyDown += TxtMetaSucheKeyDown;
            txtMetaSuche.PreviewKeyDown += TxtPreviewKeyDown;
            // 
            // rdbMetaSucheKonten
            // 
            rdbMetaSucheKonten.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            rdbMetaSucheKonten.AutoSize = true;
            rdbMetaSucheKonten.Checked = true;
            rdbMetaSucheKonten.Location = new Point(227, 18);
            rdbMetaSucheKonten.Name = "rdbMetaSucheKonten";
            rdbMetaSucheKonten.Size = new Size(53, 17);
            rdbMetaSucheKonten.TabIndex = 19;
            rdbMetaSucheKonten.TabStop = true;
            rdbMetaSucheKonten.Text = "Konto";
            rdbMetaSucheKonten.UseVisualStyleBackColor = true;
            // 
            // rdbMetaSucheStruktur
            // 
            rdbMetaSucheStruktur.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            rdbMetaSucheStruktur.AutoSize = true;
            rdbMetaSucheStruktur.Location = new Point(227, 33);
            rdbMetaSucheStruktur.Name = "rdbMetaSucheStruktur";
            rdbMetaSucheStruktur.Size = new Size(62, 17);
            rdbMetaSucheStruktur.TabIndex = 19;
            rdbMetaSucheStruktur.Text = "Struktur";
            rdbMetaSucheStruktur.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(lblEbeneBetriebStk);
            tabPage3.Controls.Add(lblEbeneBetrieb);
            tabPage3.Controls.Add(lblEbeneMarkeStk);
            tabPage3.Controls.Add(lblEbeneMarke);
            tabPage3.Controls.Add(txtEbeneBetriebStk);
            tabPage3.Controls.Add(txtEbeneBetrieb);
            tabPage3.Controls.Add(txtEbeneMarkeStk);
            tabPage3.Controls.Add(txtEbeneMarke);
            tabPage3.Controls.Add(lblCaseStk);
            tabPage3.Controls.Add(label1);
            tabPage3.Controls.Add(cmbEbeneCaseStk);
            tabPage3.Controls.Add(cmbEbeneCase);
            tabPage3.Controls.Add(lblEbeneTextKopie);
            tabPage3.Controls.Add(btnEbeneUebernehmen);
            tabPage3.Controls.Add(txtEbeneSplitStk);
            tabPage3.Controls.Add(txtEbeneSplit);
            tabPage3.Controls.Add(txtEbeneLinkOption);
            tabPage3.Controls.Add(txtEbeneLink);
            tabPage3.Controls.Add(lblEbeneLinkOption);
            tabPage3.Controls.Add(lblEbeneLink);
            tabPage3.Controls.Add(txtEbeneText);
            tabPage3.Controls.Add(txtEbeneNameStk);
            tabPage3.Controls.Add(lblEbeneSplitStk);
            tabPage3.Controls.Add(lblEbeneCase);
            tabPage3.Controls.Add(lblEbeneText);
            tabPage3.Controls.Add(lblEbeneNameStk);
            tabPage3.Controls.Add(txtEbeneFilter);
            tabPage3.Controls.Add(lblEbeneZulaessigeKonten);
            tabPage3.Location = new Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(340, 487);
            tabPage3.TabIndex = 2;
            tabPage3.Text = "Ebene";
            tabPage3.UseVisualStyleBackColor = true;
            // 
            // lblEbeneBetriebStk
            // 
            lblEbeneBetriebStk.AutoSize = true;
            lblEbeneBetriebStk.Location = new Point(297, 333);
            lblEbeneBetriebStk.Name = "lblEbeneBetriebStk";
            lblEbeneBetriebStk.Size = new Size(14, 13);
            lblEbeneBetriebStk.TabIndex = 25;
            lblEbeneBetriebStk.Text = "B";
            // 
            // lblEbeneBetrieb
            // 
            lblEbeneBetrieb.AutoSize = true;
            lblEbeneBetrieb.Location = new Point(296, 178);
            lblEbeneBetrieb.Name = "lblEbeneBetrieb";
            lblEbeneBetrieb.Size = new Size(14, 13);
            lblEbeneBetrieb.TabIndex = 25;
            lblEbeneBetrieb.Text = "B";
            // 
            // lblEbeneMarkeStk
            // 
            lblEbeneMarkeStk.AutoSize = true;
            lblEbeneMarkeStk.Location = new Point(267, 333);
            lblEbeneMarkeStk.Name = "lblEbeneMarkeStk";
            lblEbeneMarkeStk.Size = new Size(16, 13);
            lblEbeneMarkeStk.TabIndex = 25;
            lblEbeneMarkeStk.Text = "M";
            // 
            // lblEbeneMarke
            // 
            lblEbeneMarke.AutoSize = true;
            lblEbeneMarke.Location = new Point(266, 178);
            lblEbeneMarke.Name = "lblEbeneMarke";
            lblEbeneMarke.Size = new Size(16, 13);
            lblEbeneMarke.TabIndex = 25;
            lblEbeneMarke.Text = "M";
            // 
            // txtEbeneBetriebStk
            // 
            txtEbeneBetriebStk.BorderStyle = BorderStyle.FixedSingle;
            txtEbeneBetriebStk.Location = new Point(300, 349);
            txtEbeneBetriebStk.Name = "txtEbeneBetriebStk";
            txtEbeneBetriebStk.Size = new Size(30, 20);
            txtEbeneBetriebStk.TabIndex = 24;
            txtEbeneBetriebStk.TextChanged += TxtZulaessigeKontenTextChanged;
            // 
            // txtEbeneBetrieb
            // 
            txtEbeneBetrieb.BorderStyle = BorderStyle.FixedSingle;
            txtEbeneBetrieb.Location = new Point(299, 194);
            txtEbeneBetrieb.Name = "txtEbeneBetrieb";
            txtEbeneBetrieb.Size = new Size(31, 20);
            txtEbeneBetrieb.TabIndex = 24;
            txtEbeneBetrieb.TextChanged += TxtZulaessigeKontenTextChanged;
            // 
            // txtEbeneMarkeStk
            // 
            txtEbeneMarkeStk.BorderStyle = BorderStyle.FixedSingle;
            txtEbeneMarkeStk.Location = new Point(270, 349);
            txtEbeneMarkeStk.Name = "txtEbeneMarkeStk";
            txtEbeneMarkeStk.Size = new Size(24, 20);
            txtEbeneMarkeStk.TabIndex = 24;
            txtEbeneMarkeStk.TextChanged += TxtZulaessigeKontenTextChanged;
            // 
            // txtEbeneMarke
            // 
            txtEbeneMarke.BorderStyle = BorderStyle.FixedSingle;
            txtEbeneMarke.Location = new Point(269, 194);
            txtEbeneMarke.Name = "txtEbeneMarke";
            txtEbeneMarke.Size = new Size(24, 20);
            txtEbeneMarke.TabIndex = 24;
            txtEbeneMarke.TextChanged += TxtZulaessigeKontenTextChanged;
            // 
            // lblCaseStk
            // 
            lblCaseStk.AutoSize = true;
            lblCaseStk.Location = new Point(8, 333);
            lblCaseStk.Name = "lblCaseStk";
            lblCaseStk.Size = new Size(50, 13);
            lblCaseStk.TabIndex = 23;
            lblCaseStk.Text = "Case Stk";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(7, 178);
            label1.Name = "label1";
            label1.Size = new Size(31, 13);
            label1.TabIndex = 23;
            label1.Text = "Case";
            // 
            // cmbEbeneCaseStk
            // 
            cmbEbeneCaseStk.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEbeneCaseStk.FormattingEnabled = true;
            cmbEbeneCaseStk.Items.AddRange(new object[]
                                               {
                                                   "keine Verarbeitung",
                                                   "Marke und Betrieb unverändert (2)",
                                                   "Hauptmarke, Hauptbetrieb (1)",
                                                   "Hauptmarke, Betrieb unverändert (3)",
                                                   "Marke setzen, Hauptbetrieb (1x)",
                                                   "Marke setzen, Betrieb unverändert (2x)",
                                                   "Marke und Betrieb setzen (5xyy)",
                                                   "Fremdmarken auf Hauptmarke setzen, Betrieb unverändert (4)",
                                                   "Bilanzkonto (B)",
                                                   "Marke und Bilanz in Kontonummer enthalten (5)"
                                               });
            cmbEbeneCaseStk.Location = new Point(10, 349);
            cmbEbeneCaseStk.Name = "cmbEbeneCaseStk";
            cmbEbeneCaseStk.Size = new Size(253, 21);
            cmbEbeneCaseStk.TabIndex = 22;
            cmbEbeneCaseStk.SelectedIndexChanged += CmbEbeneCaseStkSelectedIndexChanged;
            cmbEbeneCaseStk.SelectedIndexChanged += TxtZulaessigeKontenTextChanged;
            // 
            // cmbEbeneCase
            // 
            cmbEbeneCase.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbEbeneCase.FormattingEnabled = true;
            cmbEbeneCase.Items.AddRange(new object[]
                                            {
                                                "keine Verarbeitung",
                                                "Marke und Betrieb unverändert (2)",
                                                "Hauptmarke, Hauptbetrieb (1)",
                                                "Hauptmarke, Betrieb unverändert (3)",
                                                "Marke setzen, Hauptbetrieb (1x)",
                                                "Marke setzen, Betrieb unverändert (2x)",
                                                "Marke und Betrieb setzen (5xyy)",
                                                "Fremdmarken auf Hauptmarke setzen, Betrieb unverändert (4)",
                                                "Bilanzkonto (B)",
                                                "Marke und Bilanz in Kontonummer enthalten (5)"
                                            });
            cmbEbeneCase.Location = new Point(9, 194);
            cmbEbeneCase.Name = "cmbEbeneCase";
            cmbEbeneCase.Size = new Size(253, 21);
            cmbEbeneCase.TabIndex = 22;
            cmbEbeneCase.SelectedIndexChanged += CmbEbeneCaseSelectedIndexChanged;
            cmbEbeneCase.SelectedIndexChanged += TxtZulaessigeKontenTextChanged;
            // 
            // lblEbeneTextKopie
            // 
            lblEbeneTextKopie.AutoSize = true;
            lblEbeneTextKopie.Cursor = Cursors.Hand;
            lblEbeneTextKopie.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            lblEbeneTextKopie.ForeColor = SystemColors.HotTrack;
            lblEbeneTextKopie.Location = new Point(122, 244);
            lblEbeneTextKopie.Name = "lblEbeneTextKopie";
            lblEbeneTextKopie.Size = new Size(141, 13);
            lblEbeneTextKopie.TabIndex = 21;
            lblEbeneTextKopie.Text = "von Struktureintrag kopieren";
            lblEbeneTextKopie.Click += LblEbeneTextKopieClick;
            // 
            // btnEbeneUebernehmen
            // 
            btnEbeneUebernehmen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnEbeneUebernehmen.Enabled = false;
            btnEbeneUebernehmen.Location = new Point(257, 456);
            btnEbeneUebernehmen.Name = "btnEbeneUebernehmen";
            btnEbeneUebernehmen.Size = new Size(78, 23);
            btnEbeneUebernehmen.TabIndex = 20;
            btnEbeneUebernehmen.Text = "Übernehmen";
            btnEbeneUebernehmen.UseVisualStyleBackColor = true;
            btnEbeneUebernehmen.Click += BtnEbeneUebernehmenClick;
            // 
            // txtEbeneSplitStk
            // 
            txtEbeneSplitStk.BorderStyle = BorderStyle.FixedSingle;
            txtEbeneSplitStk.Location = new Point(10, 306);
            txtEbeneSplitStk.Name = "txtEbeneSplitStk";
            txtEbeneSplitStk.Size = new Size(320, 20);
            txtEbeneSplitStk.TabIndex = 5;
            txtEbeneSplitStk.TextChanged += TxtZulaessigeKontenTextChanged;
            // 
            // txtEbeneSplit
            // 
            txtEbeneSplit.BorderStyle = BorderStyle.FixedSingle;
            txtEbeneSplit.Location = new Point(8, 148);
            txtEbeneSplit.Name = "txtEbeneSplit";
            txtEbeneSplit.Size = new Size(322, 20);
            txtEbeneSplit.TabIndex = 5;
            txtEbeneSplit.TextChanged += TxtZulaessigeKontenTextChanged;
            // 
            // txtEbeneLinkOption
            // 
            txtEbeneLinkOption.BorderStyle = BorderStyle.FixedSingle;
            txtEbeneLinkOption.Location = new Point(198, 421);
            txtEbeneLinkOption.Name = "txtEbeneLinkOption";
            txtEbeneLinkOption.Size = new Size(62, 20);
            txtEbeneLinkOption.TabIndex = 5;
            txtEbeneLinkOption.TextChanged += TxtZulaessigeKontenTextChanged;
            // 
            // txtEbeneLink
            // 
            txtEbeneLink.BorderStyle = BorderStyle.FixedSingle;
            txtEbeneLink.Location = new Point(7, 421);
            txtEbeneLink.Name = "txtEbeneLink";
            txtEbeneLink.Size = new Size(185, 20);
            txtEbeneLink.TabIndex = 5;
            txtEbeneLink.TextChanged += TxtZulaessigeKontenTextChanged;
            // 
            // lblEbeneLinkOption
            // 
            lblEbeneLinkOption.AutoSize = true;
            lblEbeneLinkOption.Location = new Point(195, 405);
            lblEbeneLinkOption.Name = "lblEbeneLinkOption";
            lblEbeneLinkOption.Size = new Size(32, 13);
            lblEbeneLinkOption.TabIndex = 4;
            lblEbeneLinkOption.Text = "Filter:";
            // 
            // lblEbeneLink
            // 
            lblEbeneLink.AutoSize = true;
            lblEbeneLink.Location = new Point(5, 405);
            lblEbeneLink.Name = "lblEbeneLink";
            lblEbeneLink.Size = new Size(71, 13);
            lblEbeneLink.TabIndex = 4;
            lblEbeneLink.Text = "Verknüpfung:";
            // 
            // txtEbeneText
            // 
            txtEbeneText.BorderStyle = BorderStyle.FixedSingle;
            txtEbeneText.Location = new Point(8, 100);
            txtEbeneText.Name = "txtEbeneText";
            txtEbeneText.ReadOnly = true;
            txtEbeneText.Size = new Size(322, 20);
            txtEbeneText.TabIndex = 5;
            txtEbeneText.TextChanged += TxtZulaessigeKontenTextChanged;
            // 
            // txtEbeneNameStk
            // 
            txtEbeneNameStk.BorderStyle = BorderStyle.FixedSingle;
            txtEbeneNameStk.Location = new Point(10, 260);
            txtEbeneNameStk.Name = "txtEbeneNameStk";
            txtEbeneNameStk.Size = new Size(320, 20);
            txtEbeneNameStk.TabIndex = 5;
            txtEbeneNameStk.TextChanged += TxtZulaessigeKontenTextChanged;
            // 
            // lblEbeneSplitStk
            // 
            lblEbeneSplitStk.AutoSize = true;
            lblEbeneSplitStk.Location = new Point(6, 290);
            lblEbeneSplitStk.Name = "lblEbeneSplitStk";
            lblEbeneSplitStk.Size = new Size(46, 13);
            lblEbeneSplitStk.TabIndex = 4;
            lblEbeneSplitStk.Text = "Split Stk";
            // 
            // lblEbeneCase
            // 
            lblEbeneCase.AutoSize = true;
            lblEbeneCase.Location = new Point(6, 132);
            lblEbeneCase.Name = "lblEbeneCase";
            lblEbeneCase.Size = new Size(58, 13);
            lblEbeneCase.TabIndex = 4;
            lblEbeneCase.Text = "Split-Konto";
            // 
            // lblEbeneText
            // 
            lblEbeneText.AutoSize = true;
            lblEbeneText.Location = new Point(6, 84);
            lblEbeneText.Name = "lblEbeneText";
            lblEbeneText.Size = new Size(79, 13);
            lblEbeneText.TabIndex = 4;
            lblEbeneText.Text = "Struktureintrag:";
            // 
            // lblEbeneNameStk
            // 
            lblEbeneNameStk.AutoSize = true;
            lblEbeneNameStk.Location = new Point(7, 244);
            lblEbeneNameStk.Name = "lblEbeneNameStk";
            lblEbeneNameStk.Size = new Size(57, 13);
            lblEbeneNameStk.TabIndex = 4;
            lblEbeneNameStk.Text = "Name Stk:";
            // 
            // txtEbeneFilter
            // 
            txtEbeneFilter.BorderStyle = BorderStyle.FixedSingle;
            txtEbeneFilter.Location = new Point(7, 35);
            txtEbeneFilter.Name = "txtEbeneFilter";
            txtEbeneFilter.Size = new Size(81, 20);
            txtEbeneFilter.TabIndex = 5;
            txtEbeneFilter.Visible = false;
            txtEbeneFilter.TextChanged += TxtZulaessigeKontenTextChanged;
            // 
            // lblEbeneZulaessigeKonten
            // 
            lblEbeneZulaessigeKonten.AutoSize = true;
            lblEbeneZulaessigeKonten.Location = new Point(4, 19);
            lblEbeneZulaessigeKonten.Name = "lblEbeneZulaessigeKonten";
            lblEbeneZulaessigeKonten.Size = new Size(92, 13);
            lblEbeneZulaessigeKonten.TabIndex = 4;
            lblEbeneZulaessigeKonten.Text = "Zulässige Konten:";
            lblEbeneZulaessigeKonten.Visible = false;
            // 
            // tabPage5
            // 
            tabPage5.Location = new Point(4, 22);
            tabPage5.Name = "tabPage5";
            tabPage5.Padding = new Padding(3);
            tabPage5.Size = new Size(340, 487);
            tabPage5.TabIndex = 4;
            tabPage5.Text = "Strukturfilter";
            tabPage5.UseVisualStyleBackColor = true;
            // 
            // timerSuche
            // 
            timerSuche.Interval = 2000;
            timerSuche.Tick += TimerSucheTick;
            // 
            // btnEbeneRunter
            // 
            btnEbeneRunter.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnEbeneRunter.Image = (Image)resources.GetObject("btnEbeneRunter.Image");
            btnEbeneRunter.Location = new Point(252, 3);
            btnEbeneRunter.Name = "btnEbeneRunter";
            btnEbeneRunter.Size = new Size(32, 32);
            btnEbeneRunter.TabIndex = 23;
            toolTips.SetToolTip(btnEbeneRunter, "Struktureintrag nach unten");
            btnEbeneRunter.UseVisualStyleBackColor = true;
            // 
            // btnEbeneLoeschen
            // 
            btnEbeneLoeschen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnEbeneLoeschen.Image = (Image)resources.GetObject("btnEbeneLoeschen.Image");
            btnEbeneLoeschen.Location = new Point(176, 3);
            btnEbeneLoeschen.Name = "btnEbeneLoeschen";
            btnEbeneLoeschen.Size = new Size(32, 32);
            btnEbeneLoeschen.TabIndex = 22;
            toolTips.SetToolTip(btnEbeneLoeschen, "Struktureintrag löschen");
            btnEbeneLoeschen.UseVisualStyleBackColor = true;
            // 
            // btnEbeneHoch
            // 
            btnEbeneHoch.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnEbeneHoch.Image = (Image)resources.GetObject("btnEbeneHoch.Image");
            btnEbeneHoch.Location = new Point(214, 3);
            btnEbeneHoch.Name = "btnEbeneHoch";
            btnEbeneHoch.Size = new Size(32, 32);
            btnEbeneHoch.TabIndex = 21;
            toolTips.SetToolTip(btnEbeneHoch, "Struktureintrag nach oben");
            btnEbeneHoch.UseVisualStyleBackColor = true;
            // 
            // btnEbeneUmb
            // 
            btnEbeneUmb.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnEbeneUmb.Image = (Image)resources.GetObject("btnEbeneUmb.Image");
            btnEbeneUmb.Location = new Point(128, 3);
            btnEbeneUmb.Name = "btnEbeneUmb";
            btnEbeneUmb.Size = new Size(32, 32);
            btnEbeneUmb.TabIndex = 25;
            toolTips.SetToolTip(btnEbeneUmb, "Struktureintrag umbenennen");
            btnEbeneUmb.UseVisualStyleBackColor = true;
            // 
            // btnEbeneNeu
            // 
            btnEbeneNeu.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnEbeneNeu.Image = (Image)resources.GetObject("btnEbeneNeu.Image");
            btnEbeneNeu.Location = new Point(214, 40);
            btnEbeneNeu.Name = "btnEbeneNeu";
            btnEbeneNeu.Size = new Size(32, 32);
            btnEbeneNeu.TabIndex = 24;
            toolTips.SetToolTip(btnEbeneNeu, "Neue Ebene einfügen");
            btnEbeneNeu.UseVisualStyleBackColor = true;
            // 
            // timerFreischalten
            // 
            timerFreischalten.Interval = 3600000;
            timerFreischalten.Tick += TimerFreischaltenTick;
            // 
            // menuAdmin
            // 
            menuAdmin.Items.AddRange(new ToolStripItem[]
                                         {
                                             dateiToolStripMenuItem,
                                             modusToolStripMenuItem,
                                             strukturToolStripMenuItem,
                                             datenfelderToolStripMenuItem,
                                             kontenfilterToolStripMenuItem,
                                             funktionenToolStripMenuItem,
                                             administrationToolStripMenuItem,
                                             einstellungenToolStripMenuItem,
                                             infoToolStripMenuItem
                                         });
            menuAdmin.Location = new Point(0, 0);
            menuAdmin.Name = "menuAdmin";
            menuAdmin.Size = new Size(969, 24);
            menuAdmin.TabIndex = 19;
            // 
            // dateiToolStripMenuItem
            // 
            dateiToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                                                              {
                                                                  speichernToolStripMenuItem,
                                                                  toolStripSeparator5,
                                                                  datensicherungToolStripMenuItem,
                                                                  rücksicherungToolStripMenuItem,
                                                                  toolStripSeparator4,
                                                                  beendenToolStripMenuItem
                                                              });
            dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            dateiToolStripMenuItem.Size = new Size(46, 20);
            dateiToolStripMenuItem.Text = "Datei";
            // 
            // speichernToolStripMenuItem
            // 
            speichernToolStripMenuItem.Name = "speichernToolStripMenuItem";
            speichernToolStripMenuItem.Size = new Size(157, 22);
            speichernToolStripMenuItem.Text = "Speichern";
            speichernToolStripMenuItem.Click += MenuItemSpeichernClick;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(154, 6);
            // 
            // datensicherungToolStripMenuItem
            // 
            datensicherungToolStripMenuItem.Name = "datensicherungToolStripMenuItem";
            datensicherungToolStripMenuItem.Size = new Size(157, 22);
            datensicherungToolStripMenuItem.Text = "Datensicherung";
            datensicherungToolStripMenuItem.Click += MenuItemDatensicherungClick;
            // 
            // rücksicherungToolStripMenuItem
            // 
            rücksicherungToolStripMenuItem.Name = "rücksicherungToolStripMenuItem";
            rücksicherungToolStripMenuItem.Size = new Size(157, 22);
            rücksicherungToolStripMenuItem.Text = "Rücksicherung";
            rücksicherungToolStripMenuItem.Click += MenuItemRuecksicherungClick;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(154, 6);
            // 
            // beendenToolStripMenuItem
            // 
            beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            beendenToolStripMenuItem.Size = new Size(157, 22);
            beendenToolStripMenuItem.Text = "Beenden";
            beendenToolStripMenuItem.Click += MenuItemBeendenClick;
            // 
            // modusToolStripMenuItem
            // 
            modusToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                                                              {
                                                                  modusStrukturToolStripMenuItem,
                                                                  modusDatenfelderToolStripMenuItem
                                                              });
            modusToolStripMenuItem.Name = "modusToolStripMenuItem";
            modusToolStripMenuItem.Size = new Size(56, 20);
            modusToolStripMenuItem.Text = "Modus";
            // 
            // modusStrukturToolStripMenuItem
            // 
            modusStrukturToolStripMenuItem.Checked = true;
            modusStrukturToolStripMenuItem.CheckState = CheckState.Checked;
            modusStrukturToolStripMenuItem.Name = "modusStrukturToolStripMenuItem";
            modusStrukturToolStripMenuItem.Size = new Size(135, 22);
            modusStrukturToolStripMenuItem.Text = "Strukturen";
            modusStrukturToolStripMenuItem.Click += ModusWechseln;
            // 
            // modusDatenfelderToolStripMenuItem
            // 
            modusDatenfelderToolStripMenuItem.Name = "modusDatenfelderToolStripMenuItem";
            modusDatenfelderToolStripMenuItem.Size = new Size(135, 22);
            modusDatenfelderToolStripMenuItem.Text = "Datenfelder";
            modusDatenfelderToolStripMenuItem.Click += ModusWechseln;
            // 
            // strukturToolStripMenuItem
            // 
            strukturToolStripMenuItem.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            strukturToolStripMenuItem.Name = "strukturToolStripMenuItem";
            strukturToolStripMenuItem.Size = new Size(81, 20);
            strukturToolStripMenuItem.Text = "Strukturen";
            // 
            // datenfelderToolStripMenuItem
            // 
            datenfelderToolStripMenuItem.Name = "datenfelderToolStripMenuItem";
            datenfelderToolStripMenuItem.Size = new Size(80, 20);
            datenfelderToolStripMenuItem.Text = "Datenfelder";
            datenfelderToolStripMenuItem.Visible = false;
            // 
            // kontenfilterToolStripMenuItem
            // 
            kontenfilterToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                                                                     {
                                                                         neuenSuchfilterErstellenToolStripMenuItem,
                                                                         toolStripSeparator3
                                                                     });
            kontenfilterToolStripMenuItem.Name = "kontenfilterToolStripMenuItem";
            kontenfilterToolStripMenuItem.Size = new Size(148, 20);
            kontenfilterToolStripMenuItem.Text = "Kontenfilter: Alle Konten";
            // 
            // neuenSuchfilterErstellenToolStripMenuItem
            // 
            neuenSuchfilterErstellenToolStripMenuItem.Name = "neuenSuchfilterErstellenToolStripMenuItem";
            neuenSuchfilterErstellenToolStripMenuItem.Size = new Size(201, 22);
            neuenSuchfilterErstellenToolStripMenuItem.Text = "Neuen Filter hinzufügen";
            neuenSuchfilterErstellenToolStripMenuItem.Click += MenuItemNeuenSuchfilterErstellenClick;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(198, 6);
            // 
            // funktionenToolStripMenuItem
            // 
            funktionenToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { neuesKontoToolStripMenuItem });
            funktionenToolStripMenuItem.Name = "funktionenToolStripMenuItem";
            funktionenToolStripMenuItem.Size = new Size(79, 20);
            funktionenToolStripMenuItem.Text = "Funktionen";
            // 
            // neuesKontoToolStripMenuItem
            // 
            neuesKontoToolStripMenuItem.Name = "neuesKontoToolStripMenuItem";
            neuesKontoToolStripMenuItem.Size = new Size(142, 22);
            neuesKontoToolStripMenuItem.Text = "Neues Konto";
            neuesKontoToolStripMenuItem.Click += MenuItemNeuesKontoClick;
            // 
            // administrationToolStripMenuItem
            // 
            administrationToolStripMenuItem.Name = "administrationToolStripMenuItem";
            administrationToolStripMenuItem.Size = new Size(98, 20);
            administrationToolStripMenuItem.Text = "Administration";
            administrationToolStripMenuItem.Click += MenuItemAdminFreischaltenClick;
            // 
            // einstellungenToolStripMenuItem
            // 
            einstellungenToolStripMenuItem.BackColor = Color.LightGreen;
            einstellungenToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                                                                      {
                                                                          einstellungenÄndernToolStripMenuItem,
                                                                          toolStripSeparator1,
                                                                          aktuelleStrukturToolStripMenuItem,
                                                                          hinzufügenToolStripMenuItem,
                                                                          toolStripSeparator2,
                                                                          changeLogToolStripMenuItem,
                                                                          administrationBeendenToolStripMenuItem
                                                                      });
            einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
            einstellungenToolStripMenuItem.Size = new Size(98, 20);
            einstellungenToolStripMenuItem.Text = "Administration";
            einstellungenToolStripMenuItem.Visible = false;
            // 
            // einstellungenÄndernToolStripMenuItem
            // 
            einstellungenÄndernToolStripMenuItem.Name = "einstellungenÄndernToolStripMenuItem";
            einstellungenÄndernToolStripMenuItem.Size = new Size(210, 22);
            einstellungenÄndernToolStripMenuItem.Text = "Einstellungen ändern";
            einstellungenÄndernToolStripMenuItem.Click += MenuItemEinstellungenClick;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(207, 6);
            // 
            // aktuelleStrukturToolStripMenuItem
            // 
            aktuelleStrukturToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                                                                         {
                                                                             bearbeitenToolStripMenuItem,
                                                                             strukturLeerenToolStripMenuItem,
                                                                             neuEinlesenToolStripMenuItem
                                                                         });
            aktuelleStrukturToolStripMenuItem.Name = "aktuelleStrukturToolStripMenuItem";
            aktuelleStrukturToolStripMenuItem.Size = new Size(210, 22);
            aktuelleStrukturToolStripMenuItem.Text = "Aktuelle Struktur";
            // 
            // bearbeitenToolStripMenuItem
            // 
            bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            bearbeitenToolStripMenuItem.Size = new Size(152, 22);
            bearbeitenToolStripMenuItem.Text = "Bearbeiten";
            bearbeitenToolStripMenuItem.Click += MenuItemStrukturBearbeitenClick;
            // 
            // strukturLeerenToolStripMenuItem
            // 
            strukturLeerenToolStripMenuItem.Name = "strukturLeerenToolStripMenuItem";
            strukturLeerenToolStripMenuItem.Size = new Size(152, 22);
            strukturLeerenToolStripMenuItem.Text = "Struktur leeren";
            strukturLeerenToolStripMenuItem.Click += MenuItemStrukturLeerenClick;
            // 
            // neuEinlesenToolStripMenuItem
            // 
            neuEinlesenToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
                                                                    {
                                                                        strukturcsvToolStripMenuItem,
                                                                        kontenrahmenToolStripMenuItem,
                                                                        adjazenzcsvToolStripMenuItem
                                                                    });
            neuEinlesenToolStripMenuItem.Name = "neuEinlesenToolStripMenuItem";
            neuEinlesenToolStripMenuItem.Size = new Size(152, 22);
            neuEinlesenToolStripMenuItem.Text = "Neu einlesen";
            // 
            // strukturcsvToolStripMenuItem
            // 
            strukturcsvToolStripMenuItem.Name = "strukturcsvToolStripMenuItem";
            strukturcsvToolStripMenuItem.Size = new Size(160, 22);
            strukturcsvToolStripMenuItem.Text = "Struktur.csv";
            strukturcsvToolStripMenuItem.Click += MenuItemStrukturCsvClick;
            // 
            // kontenrahmenToolStripMenuItem
            // 
            kontenrahmenToolStripMenuItem.Name = "kontenrahmenToolStripMenuItem";
            kontenrahmenToolStripMenuItem.Size = new Size(160, 22);
            kontenrahmenToolStripMenuItem.Text = "Kontenrahmen";
            kontenrahmenToolStripMenuItem.Click += MenuItemKontenrahmenClick;
            // 
            // adjazenzcsvToolStripMenuItem
            // 
            adjazenzcsvToolStripMenuItem.Name = "adjazenzcsvToolStripMenuItem";
            adjazenzcsvToolStripMenuItem.Size = new Size(160, 22);
            adjazenzcsvToolStripMenuItem.Text = "Übersetzung.csv";
            adjazenzcsvToolStripMenuItem.Click += MenuItemUebersetzungCsvClick;
            // 
            // hinzufügenToolStripMenuItem
            // 
            hinzufügenToolStripMenuItem.Name = "hinzufügenToolStripMenuItem";
            hinzufügenToolStripMenuItem.Size = new Size(210, 22);
            hinzufügenToolStripMenuItem.Text = "Neue Struktur hinzufügen";
            hinzufügenToolStripMenuItem.Click += MenuItemNeueStrukturClick;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(207, 6);
            // 
            // changeLogToolStripMenuItem
            // 
            changeLogToolStripMenuItem.Name = "changeLogToolStripMenuItem";
            changeLogToolStripMenuItem.Size = new Size(210, 22);
            changeLogToolStripMenuItem.Text = "ChangeLog anzeigen";
            changeLogToolStripMenuItem.Click += MenuItemChangeLogClick;
            // 
            // administrationBeendenToolStripMenuItem
            // 
            administrationBeendenToolStripMenuItem.Name = "administrationBeendenToolStripMenuItem";
            administrationBeendenToolStripMenuItem.Size = new Size(210, 22);
            administrationBeendenToolStripMenuItem.Text = "Administration beenden";
            administrationBeendenToolStripMenuItem.Click += MenuItemAdminFreischaltenClick;
            // 
            // infoToolStripMenuItem
            // 
            infoToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { übeToolStripMenuItem });
            infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            infoToolStripMenuItem.Size = new Size(40, 20);
            infoToolStripMenuItem.Text = "Info";
            // 
            // übeToolStripMenuItem
            // 
            übeToolStripMenuItem.Name = "übeToolStripMenuItem";
            übeToolStripMenuItem.Size = new Size(108, 22);
            übeToolStripMenuItem.Text = "Über...";
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.BackColor = Color.Transparent;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(splitContainer2);
            panel1.Controls.Add(pbxOrdner);
            panel1.Controls.Add(lblPfadangabe);
            panel1.Location = new Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(605, 513);
            panel1.TabIndex = 21;
            // 
            // splitContainer2
            // 
            splitContainer2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer2.Location = new Point(3, 21);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Panel1.Controls.Add(pnlEbenenFunktionen);
            splitContainer2.Panel1.Controls.Add(tvwStrukturbaum);
            splitContainer2.Panel2.Controls.Add(lblRechteKontenlisteFilter);
            splitContainer2.Panel2.Controls.Add(clbLinkeKontenliste);
            splitContainer2.Panel2.Controls.Add(chkLinkeKontenlisteFirst);
            splitContainer2.Panel2.Controls.Add(chkLinkeKontolisteAlle);
            splitContainer2.Panel2.Controls.Add(lblLinkeKontenlisteAnzahl);
            splitContainer2.Panel2.Controls.Add(txtLinkeKontenlisteSuchen);
            splitContainer2.Size = new Size(597, 487);
            splitContainer2.SplitterDistance = 295;
            splitContainer2.TabIndex = 30;
            // 
            // pnlEbenenFunktionen
            // 
            pnlEbenenFunktionen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlEbenenFunktionen.BorderStyle = BorderStyle.FixedSingle;
            pnlEbenenFunktionen.Controls.Add(txtEbeneNeu);
            pnlEbenenFunktionen.Controls.Add(btnEbeneNeu);
            pnlEbenenFunktionen.Controls.Add(btnEbeneUmb);
            pnlEbenenFunktionen.Controls.Add(btnEbeneHoch);
            pnlEbenenFunktionen.Controls.Add(btnEbeneLoeschen);
            pnlEbenenFunktionen.Controls.Add(lblNeueUnterebene);
            pnlEbenenFunktionen.Controls.Add(btnEbeneRunter);
            pnlEbenenFunktionen.Controls.Add(txtEbeneUmb);
            pnlEbenenFunktionen.Location = new Point(3, 406);
            pnlEbenenFunktionen.Name = "pnlEbenenFunktionen";
            pnlEbenenFunktionen.Size = new Size(289, 77);
            pnlEbenenFunktionen.TabIndex = 29;
            // 
            // txtEbeneNeu
            // 
            txtEbeneNeu.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtEbeneNeu.BorderStyle = BorderStyle.FixedSingle;
            txtEbeneNeu.Location = new Point(5, 48);
            txtEbeneNeu.Name = "txtEbeneNeu";
            txtEbeneNeu.Size = new Size(203, 20);
            txtEbeneNeu.TabIndex = 27;
            txtEbeneNeu.KeyDown += TxtNeueEbeneKeyDown;
            txtEbeneNeu.PreviewKeyDown += TxtPreviewKeyDown;
            // 
            // lblNeueUnterebene
            // 
            lblNeueUnterebene.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblNeueUnterebene.AutoSize = true;
            lblNeueUnterebene.Location = new Point(5, 33);
            lblNeueUnterebene.Name = "lblNeueUnterebene";
            lblNeueUnterebene.Size = new Size(95, 13);
            lblNeueUnterebene.TabIndex = 28;
            lblNeueUnterebene.Text = "Neue Unterebene:";
            // 
            // txtEbeneUmb
            // 
            txtEbeneUmb.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtEbeneUmb.BorderStyle = BorderStyle.FixedSingle;
            txtEbeneUmb.Location = new Point(5, 10);
            txtEbeneUmb.Name = "txtEbeneUmb";
            txtEbeneUmb.Size = new Size(117, 20);
            txtEbeneUmb.TabIndex = 26;
            txtEbeneUmb.KeyDown += TxtEbeneUmbKeyDown;
            txtEbeneUmb.PreviewKeyDown += TxtPreviewKeyDown;
            // 
            // tvwStrukturbaum
            // 
            tvwStrukturbaum.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tvwStrukturbaum.Location = new Point(3, 12);
            tvwStrukturbaum.Name = "tvwStrukturbaum";
            tvwStrukturbaum.Size = new Size(289, 387);
            tvwStrukturbaum.TabIndex = 1;
            tvwStrukturbaum.ItemDrag += TvwStrukturbaumItemDrag;
            tvwStrukturbaum.AfterSelect += TvwStrukturbaumAfterSelect;
            tvwStrukturbaum.DragDrop += TvwStrukturbaumDragDrop;
            tvwStrukturbaum.DragEnter += TvwStrukturbaumDragEnter;
            tvwStrukturbaum.DoubleClick += TvwStrukturbaumDoubleClick;
            // 
            // lblRechteKontenlisteFilter
            // 
            lblRechteKontenlisteFilter.AutoSize = true;
            lblRechteKontenlisteFilter.Location = new Point(7, 15);
            lblRechteKontenlisteFilter.Name = "lblRechteKontenlisteFilter";
            lblRechteKontenlisteFilter.Size = new Size(29, 13);
            lblRechteKontenlisteFilter.TabIndex = 31;
            lblRechteKontenlisteFilter.Text = "Filter";
            // 
            // clbLinkeKontenliste
            // 
            clbLinkeKontenliste.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            clbLinkeKontenliste.CheckOnClick = true;
            clbLinkeKontenliste.FormattingEnabled = true;
            clbLinkeKontenliste.Location = new Point(3, 65);
            clbLinkeKontenliste.Name = "clbLinkeKontenliste";
            clbLinkeKontenliste.Size = new Size(292, 334);
            clbLinkeKontenliste.TabIndex = 0;
            clbLinkeKontenliste.ItemCheck += ClbKontenlisteItemCheck;
            clbLinkeKontenliste.KeyDown += ClbKontenlisteKeyDown;
            clbLinkeKontenliste.KeyUp += ClbKontenlisteKeyUp;
            // 
            // chkLinkeKontenlisteFirst
            // 
            chkLinkeKontenlisteFirst.AutoSize = true;
            chkLinkeKontenlisteFirst.Checked = true;
            chkLinkeKontenlisteFirst.CheckState = CheckState.Checked;
            chkLinkeKontenlisteFirst.Location = new Point(42, 36);
            chkLinkeKontenlisteFirst.Name = "chkLinkeKontenlisteFirst";
            chkLinkeKontenlisteFirst.Size = new Size(77, 17);
            chkLinkeKontenlisteFirst.TabIndex = 3;
            chkLinkeKontenlisteFirst.Text = "beginnt mit";
            chkLinkeKontenlisteFirst.UseVisualStyleBackColor = true;
            chkLinkeKontenlisteFirst.CheckedChanged += ChkLinkeKontenlisteFirstCheckedChanged;
            // 
            // chkLinkeKontolisteAlle
            // 
            chkLinkeKontolisteAlle.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            chkLinkeKontolisteAlle.AutoSize = true;
            chkLinkeKontolisteAlle.Location = new Point(251, 405);
            chkLinkeKontolisteAlle.Name = "chkLinkeKontolisteAlle";
            chkLinkeKontolisteAlle.Size = new Size(42, 17);
            chkLinkeKontolisteAlle.TabIndex = 10;
            chkLinkeKontolisteAlle.Text = "alle";
            chkLinkeKontolisteAlle.ThreeState = true;
            chkLinkeKontolisteAlle.UseVisualStyleBackColor = true;
            // 
            // lblLinkeKontenlisteAnzahl
            // 
            lblLinkeKontenlisteAnzahl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblLinkeKontenlisteAnzahl.AutoSize = true;
            lblLinkeKontenlisteAnzahl.Location = new Point(7, 406);
            lblLinkeKontenlisteAnzahl.Name = "lblLinkeKontenlisteAnzahl";
            lblLinkeKontenlisteAnzahl.Size = new Size(30, 13);
            lblLinkeKontenlisteAnzahl.TabIndex = 29;
            lblLinkeKontenlisteAnzahl.Text = "0 / 0";
            // 
            // txtLinkeKontenlisteSuchen
            // 
            txtLinkeKontenlisteSuchen.BorderStyle = BorderStyle.FixedSingle;
            txtLinkeKontenlisteSuchen.Location = new Point(42, 12);
            txtLinkeKontenlisteSuchen.Name = "txtLinkeKontenlisteSuchen";
            txtLinkeKontenlisteSuchen.Size = new Size(190, 20);
            txtLinkeKontenlisteSuchen.TabIndex = 4;
            txtLinkeKontenlisteSuchen.TextChanged += TxtLinkeKontenlisteSuchenTextChanged;
            // 
            // pbxOrdner
            // 
            pbxOrdner.Image = (Image)resources.GetObject("pbxOrdner.Image");
            pbxOrdner.Location = new Point(11, 3);
            pbxOrdner.Name = "pbxOrdner";
            pbxOrdner.Size = new Size(16, 16);
            pbxOrdner.TabIndex = 20;
            pbxOrdner.TabStop = false;
            // 
            // lblPfadangabe
            // 
            lblPfadangabe.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblPfadangabe.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblPfadangabe.ImageAlign = ContentAlignment.MiddleLeft;
            lblPfadangabe.Location = new Point(30, 3);
            lblPfadangabe.Margin = new Padding(0);
            lblPfadangabe.Name = "lblPfadangabe";
            lblPfadangabe.Size = new Size(570, 27);
            lblPfadangabe.TabIndex = 6;
            lblPfadangabe.Text = "GarnoLin";
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer1.Location = new Point(0, 27);
            splitContainer1.MinimumSize = new Size(850, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(panel1);
            splitContainer1.Panel2.Controls.Add(tabKontoFunktionen);
            splitContainer1.Size = new Size(969, 519);
            splitContainer1.SplitterDistance = 611;
            splitContainer1.TabIndex = 22;
            // 
            // Hauptfenster
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(969, 547);
            Controls.Add(splitContainer1);
            Controls.Add(menuAdmin);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MainMenuStrip = menuAdmin;
            MinimumSize = new Size(985, 585);
            Name = "Hauptfenster";
            Text = "GarnoLin beta";
            FormClosing += HauptfensterFormClosing;
            tabKontoFunktionen.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tabPage2.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            grpKontoInfo.ResumeLayout(false);
            grpKontoArt.ResumeLayout(false);
            grpKontoNr.ResumeLayout(false);
            grpKontoBezeichnung.ResumeLayout(false);
            grpKostenstelle.ResumeLayout(false);
            grpKonto5.ResumeLayout(false);
            grpKonto3.ResumeLayout(false);
            grpKonto2.ResumeLayout(false);
            grpKonto4.ResumeLayout(false);
            grpKontoSTK.ResumeLayout(false);
            grpKonto1.ResumeLayout(false);
            tabPage4.ResumeLayout(false);
            pnlMetaSuche.ResumeLayout(false);
            pnlMetaSuche.PerformLayout();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            menuAdmin.ResumeLayout(false);
            menuAdmin.PerformLayout();
            panel1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            splitContainer2.Panel2.PerformLayout();
            splitContainer2.ResumeLayout(false);
            pnlEbenenFunktionen.ResumeLayout(false);
            pnlEbenenFunktionen.PerformLayout();
            ((ISupportInitialize)pbxOrdner).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion Designer
    }
}
