/*
 * Main window for arranging accounts in a tree of levels. Selecting a node in tvwStrukturbaum
 * drives almost everything: tvwStrukturbaum_AfterSelect updates the path label, copies the node's
 * settings into the Ebene tab and reloads both account lists through kontenLaden. kontenLaden
 * searches the current kontenrahmen, which is replaced whenever a structure or account filter is
 * chosen. Moves between the lists go through kontenrahmen.KontenVerschieben, followed by
 * KontenlistenAktualisieren. The Admin flag gates renaming, deleting, drag and drop and the Ebene
 * tab. Closing the window first runs a save dialog, and only that dialog's handler really closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.IO;
using System.Xml.Linq;

namespace GarnoLin
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set by StrukturLaden only after the new tree is built, and compared by reference there
        /// to skip reloading the same structure.
        /// </summary>
        private Struktur aktuelleStruktur = null;
        /// <summary>
        /// Never yields null while the tree has a root: with no selection the getter selects the
        /// root node, which raises the tree's BeforeSelect and AfterSelect events as a side effect
        /// of a read.
        /// </summary>
        private EbeneTreeNode aktuellerKnoten { 
            get {
                if (this.tvwStrukturbaum.SelectedNode == null)
                    this.tvwStrukturbaum.SelectedNode = this.wurzelKnoten;

                // Every node in the tree must be an EbeneTreeNode, otherwise this cast throws.
                return (EbeneTreeNode)this.tvwStrukturbaum.SelectedNode; 
            }
            set {
                tvwStrukturbaum.SelectedNode = value;
            }
        }
        /// <summary>
        /// Assumes the tree holds exactly one top-level node at index 0; an empty tree makes the
        /// getter throw.
        /// </summary>
        private EbeneTreeNode wurzelKnoten
        {
            get
            {
                return (EbeneTreeNode)this.tvwStrukturbaum.Nodes[0]; 
            }
            set
            {
                this.tvwStrukturbaum.Nodes[0] = value;
            }
        }

        # region Felder
        /// <summary>
        /// Shared instance from Einstellungen.CreateOrGetInstance, holding structures, account
        /// filters, the change log and the full account frame.
        /// </summary>
        private Einstellungen einstellungen;
        /// <summary>
        /// Wraps the ten group boxes of the edit tab; it fills them from account details and reads
        /// them back into a Konto.
        /// </summary>
        private KontoDatenfelderGrp kontoDatenfelderGrp;
        /// <summary>
        /// Accounts assigned to the selected level; its Pfad follows the selected node.
        /// </summary>
        private Kontenliste linkeKontenliste;
        /// <summary>
        /// Keeps Pfad = Constants.Leerstelle, so it lists accounts not assigned to any level,
        /// unless link mode fills it from getKontenSpezial.
        /// </summary>
        private Kontenliste rechteKontenliste;
        /// <summary>
        /// Currently active view of the accounts: the structure's frame, or a KFMetafilter around
        /// it after a filter menu entry is chosen. Counts and lists read from here.
        /// </summary>
        private KontenrahmenFilter kontenrahmen;
        /// <summary>
        /// True only while the last key pressed in a checked list box was Shift;
        /// clbKontenliste_ItemCheck uses it to check a range.
        /// </summary>
        private bool shiftTasteGedrueckt = false;
        /// <summary>
        /// Guard for clbKontenliste_ItemCheck while it fills a Shift range.
        /// </summary>
        private bool endloseRekursionVermeiden = false;
        /// <summary>
        /// Toggled only by menuItemAdminFreischalten_Click, which the hourly timerFreischalten also
        /// calls.
        /// </summary>
        private bool Admin = false;
        /// <summary>
        /// Folder paths of the last account search, in the same order as the level-1 nodes of
        /// tvwSuchergebnis, so a node's Index selects its path.
        /// </summary>
        private List<string> PfadeFuerKontensuche = null;
        /// <summary>
        /// Maps arrow keys to SendKeys codes so clbKontenliste_KeyDown can forward them to the
        /// tree.
        /// </summary>
        private Dictionary<Keys, string> pfeiltasten = new Dictionary<Keys, string>();
        #endregion

        /// <summary>
        /// Order matters: controls must exist before FelderInitialisieren wraps them, and
        /// kontoDatenfelderGrp must exist before EinstellungenLaden calls FelderLaden on it.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            FelderInitialisieren();
            PfeiltastenInit();

            EinstellungenLaden();
            KundeAbfragenUndKopfzeileAktualisieren();
        }

        # region Initialisierung

        /// <summary>
        /// Both Kontenliste objects bundle their list, search box, "beginnt mit" box, "alle" box
        /// and count label. The left one has no Vorschlag box on the form, so it gets a detached
        /// CheckBox that stays unchecked.
        /// </summary>
        private void FelderInitialisieren()
        {
            this.einstellungen = Einstellungen.CreateOrGetInstance();

            this.linkeKontenliste = new Kontenliste
            {
                Liste = this.clbLinkeKontenliste,
                Pfad = Constants.Leerstelle,
                Suchen = this.txtLinkeKontenlisteSuchen,
                BeginntMit = this.chkLinkeKontenlisteFirst,
                Alle = this.chkLinkeKontolisteAlle,
                Anzahl = this.lblLinkeKontenlisteAnzahl,
                Vorschlag = new CheckBox()
            };

            this.rechteKontenliste = new Kontenliste
            {
                Liste = this.clbRechteKontenliste,
                Pfad = Constants.Leerstelle,
                Suchen = this.txtRechteKontenlisteSuchen,
                BeginntMit = this.chkRechteKontenlisteFirst,
                Alle = this.chkRechteKontenlisteAlle,
                Anzahl = this.lblRechteKontenlisteAnzahl,
                Vorschlag = this.chkVorschlag
            };

            this.kontoDatenfelderGrp = new KontoDatenfelderGrp(
                new List<GroupBox> {
                this.grpKontoNr,
                this.grpKontoBezeichnung,
                this.grpKontoArt,
                this.grpKostenstelle,
                this.grpKontoSTK,
                this.grpKonto1,
                this.grpKonto2,
                this.grpKonto3,
                this.grpKonto4,
                this.grpKonto5
            });
        }

        private void PfeiltastenInit()
        {
            this.pfeiltasten.Add(Keys.Up, "{UP}");
            this.pfeiltasten.Add(Keys.Down, "{DOWN}");
            this.pfeiltasten.Add(Keys.Left, "{LEFT}");
            this.pfeiltasten.Add(Keys.Right, "{RIGHT}");
        }

        #endregion

        # region Initialisierung

        /// <summary>
        /// Also used after the settings or structure dialogs close, so it must stay repeatable:
        /// each step clears or overwrites what it builds.
        /// </summary>
        private void EinstellungenLaden()
        {
            this.BeschriftungenAnpassen();
            this.StrukturauswahlLaden();
            this.kontoDatenfelderGrp.FelderLaden(this.toolTips);
            this.KontenfilterLaden();

            this.funktionenToolStripMenuItem.Visible = einstellungen.KontenManuellVerwalten;
        }

        private void BeschriftungenAnpassen()
        {
            this.grpKontoInfo.Text = "Ausgewählte Konten";
            this.rdbMetaSucheKonten.Text = "Konten";
            this.tabPage2.Text = "Konten bearbeiten";
            this.kontenfilterToolStripMenuItem.Text = "Kontenfilter";
            this.lblEbeneZulaessigeKonten.Text = "Zulässige Konten";
        }

        /// <summary>
        /// Removes drop-down items from the end down to index 2, keeping "Neuen Filter hinzufügen"
        /// and its separator. Going backwards keeps the remaining indices valid while removing.
        /// Filter number n therefore sits at drop-down index n + 2, which kontenfilterSetzen and
        /// btnResetCheck_Click rely on.
        /// </summary>
        private void KontenfilterLaden()
        {
            for (int i = this.kontenfilterToolStripMenuItem.DropDownItems.Count - 1; i > 1; i--)
                this.kontenfilterToolStripMenuItem.DropDownItems.RemoveAt(i);

            foreach (string filter in this.einstellungen.getMetafilterListe())
                this.KontenfilterHinzufuegen(filter);
        }

        private void KontenfilterHinzufuegen(string filter)
        {
            ToolStripItem item = new ToolStripMenuItem(filter, null, this.menuItemKontenfilter_Click);
            this.kontenfilterToolStripMenuItem.DropDownItems.Add(item);
        }

        /// <summary>
        /// The menu index of each entry is used as the structure ID. letzteStruktur is 0 at
        /// startup, otherwise the current ID, so the same structure stays selected after a reload.
        /// Because StrukturLaden compares objects, an unchanged structure is not rebuilt.
        /// </summary>
        private void StrukturauswahlLaden()
        {
            int letzteStruktur = this.aktuelleStruktur != null ? this.aktuelleStruktur.ID : 0;

            this.strukturToolStripMenuItem.DropDownItems.Clear();

            foreach (string item in einstellungen.Strukturauswahl())
            {
                ToolStripItem tsi = new ToolStripMenuItem(item, null, this.menuItemStruktur_Click);
                tsi.Font = new Font(tsi.Font, FontStyle.Regular);
                this.strukturToolStripMenuItem.DropDownItems.Add(tsi);
            }
            ((ToolStripMenuItem)this.strukturToolStripMenuItem.DropDownItems[letzteStruktur]).Checked = true;
            this.strukturToolStripMenuItem.Text = einstellungen.Strukturauswahl()[letzteStruktur];
            this.StrukturLaden(letzteStruktur);
        }

        /// <summary>
        /// kontenrahmen is set before the tree is filled because selecting the root raises
        /// AfterSelect, which counts accounts through it. aktuelleStruktur is set last, so
        /// StrukturLaden(sameId) does nothing further.
        /// </summary>
        private void StrukturLaden(int strukturId)
        {
            Struktur struktur = this.einstellungen.getStrukturById(strukturId);

            if (struktur != this.aktuelleStruktur)
            {
                this.kontenrahmen = this.einstellungen.getKontenrahmen(struktur.ID);

                this.tvwStrukturbaum.Nodes.Clear();
                this.tvwStrukturbaum.Nodes.Add(struktur.Wurzelknoten());
                this.wurzelKnoten.ForeColor = Color.Black;
                this.tvwStrukturbaum.SelectedNode = this.wurzelKnoten; // fireTreeview Event

                this.KontenlistenAktualisieren(true);

                this.aktuelleStruktur = struktur;
            }
        }

        /// <summary>
        /// When no customer name is stored, it is asked for once; whatever the box returns, even
        /// after Cancel, is stored. Afterwards an Auflistungsfenster is built with the settings'
        /// list of new or incomplete accounts.
        /// </summary>
        private void KundeAbfragenUndKopfzeileAktualisieren()
        {
            if (einstellungen.Kunde.Equals(""))
            {
                String kunde = "";
                InputBox("Firmenname unbekannt", "Bitte geben Sie den Namen der Firma des Kunden ein.", false, ref kunde);
                einstellungen.Kunde = kunde;
            }
            this.Text = einstellungen.ProgrammKopfzeile;
            new Auflistungsfenster("Neue oder unvollständige Konten", einstellungen.NeueKontenInfo);
        }

        #endregion

        /// <summary>
        /// Closing is always cancelled here; the window is only hidden. Because Visible is false,
        /// Speichern tells the dialog that the program is ending, and SpeichernDialog_FormClosed
        /// later unhooks this handler and closes for real.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Visible = false;
            this.Speichern();
            e.Cancel = true;
        }

        /// <summary>
        /// The main form stays disabled until SpeichernDialog_FormClosed runs. The third argument
        /// is true only on the closing path, where the form was hidden first.
        /// </summary>
        private void Speichern()
        {
            Enabled = false;
            SpeichernDialog speichern = new SpeichernDialog(einstellungen.getStrukturdefinitionen(), einstellungen.geaenderteStrukturen(), !this.Visible);
            speichern.TopMost = true;
            speichern.FormClosed += new FormClosedEventHandler(SpeichernDialog_FormClosed);
        }

        #region Strukturbaum

        /// <summary>
        /// The label drops the root's name from FullPath, e.g. "Root\\A\\B" becomes "A\\B". Filling
        /// the Ebene fields raises their TextChanged events, which enable btnEbeneUebernehmen even
        /// though nothing was edited. Setting the combo indices also updates which Marke and
        /// Betrieb boxes are visible.
        /// </summary>
        private void tvwStrukturbaum_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Pfade
            this.lblPfadangabe.Text = this.aktuellerKnoten == this.wurzelKnoten ? this.wurzelKnoten.Text :
                                        this.aktuellerKnoten.FullPath.Substring(this.aktuellerKnoten.FullPath.IndexOf("\\") + 1);
            this.txtEbeneUmb.Text = this.aktuellerKnoten.Text;
            
            //ColorMarkierung
            aktuellerKnoten.BackColor = Color.LightGray;
            // Black marks the root or a level without accounts in the current filter view; other
            // levels get the account-level colour.
            aktuellerKnoten.ForeColor = (this.aktuellerKnoten == this.wurzelKnoten || kontenrahmen.Count(aktuellerKnoten.Pfad) <= 0)
                ? Color.Black : Constants.ColorKontenebene;
            
            this.linkeKontenliste.Reset();

            // Ebene
            this.txtEbeneText.Text = this.aktuellerKnoten.Text;
            this.txtEbeneSplit.Text = this.aktuellerKnoten.Split;
            this.cmbEbeneCase.SelectedIndex = this.aktuellerKnoten.CaseIndex;
            this.txtEbeneMarke.Text = this.aktuellerKnoten.Marke;
            this.txtEbeneBetrieb.Text = this.aktuellerKnoten.Betrieb;

            this.txtEbeneNameStk.Text = this.aktuellerKnoten.NameStk;
            this.txtEbeneSplitStk.Text = this.aktuellerKnoten.SplitStk;
            this.cmbEbeneCaseStk.SelectedIndex = this.aktuellerKnoten.CaseStkIndex;
            this.txtEbeneMarkeStk.Text = this.aktuellerKnoten.MarkeStk;
            this.txtEbeneBetriebStk.Text = this.aktuellerKnoten.BetriebStk;

            this.txtEbeneLink.Text = this.aktuellerKnoten.Link;
            this.txtEbeneLinkOption.Text = this.aktuellerKnoten.LinkOption;
            this.txtEbeneFilter.Text = this.aktuellerKnoten.Filter;

            // Kontenlisten
            this.KontenlistenAktualisieren(false);
        }

        /// <summary>
        /// With nichtZugeordnet false, as after a plain selection, the right list is refreshed only
        /// when "Vorschlag" is checked. In link mode the right list is never reloaded here, because
        /// its content comes from getKontenSpezial instead.
        /// </summary>
        private void KontenlistenAktualisieren(bool nichtZugeordnet) {

            if (this.aktuellerKnoten == this.wurzelKnoten)
                this.linkeKontenliste.Liste.Items.Clear(); // Liste leeren
            else
            {
                // linke Kontenliste laden
                this.linkeKontenliste.Pfad = this.aktuellerKnoten.Pfad;
                this.linkeKontenliste.Aktualisieren(this.kontenLaden(this.linkeKontenliste));
            }
            if ((nichtZugeordnet || chkVorschlag.Checked) && !this.chkVerknuepfen.Checked)
                this.rechteKontenliste.Aktualisieren(this.kontenLaden(this.rechteKontenliste));
        }

        /// <summary>
        /// Combines the list's search box with the selected node's text into a KFSuche over the
        /// active kontenrahmen, then returns the accounts stored under the list's path.
        /// </summary>
        private List<Konto> kontenLaden(Kontenliste kontenliste)
        {
            KontenrahmenFilter suche = new KFSuche(this.kontenrahmen, kontenliste.Suchfilter(aktuellerKnoten.Text), false);
            return suche.getKonten(kontenliste.Pfad);
        }

        /// <summary>
        /// Debounced search: the first change arms the 2-second timerSuche and tags it for the left
        /// list. Later changes while it runs only set Interval again. Since the Tag is set only
        /// when the timer is idle, a change in the other list's box during that window refreshes
        /// whichever list armed the timer.
        /// </summary>
        private void txtLinkeKontenlisteSuchen_TextChanged(object sender, EventArgs e)
        {
            if (!this.timerSuche.Enabled)
            {
                this.timerSuche.Tag = "Kontenliste";
                this.timerSuche.Enabled = true;
            }
            else
                this.timerSuche.Interval = 2000;
        }

        #endregion

        # region Kontenliste

        /// <summary>
        /// Removes only when present and adds only when absent, so repeated calls never create
        /// duplicates in Auswahl.
        /// </summary>
        private void changeAuswahl(List<string> Auswahl, string Konto, bool check)
        {
            if (!check && Auswahl.Contains(Konto))
                Auswahl.Remove(Konto);
            else if (check && !Auswahl.Contains(Konto))
                Auswahl.Add(Konto);
        }

        /// <summary>
        /// The new node's text is taken from txtEbeneNeu as typed, without trimming. Its StrukturId
        /// takes the counter's current value before incrementing: with NaechsteStrukturId at 17 the
        /// node gets 17 and the counter becomes 18.
        /// </summary>
        private void btnNeueEbene_Click(object sender, EventArgs e)
        {
            if (this.linkeKontenliste.KontenAusgewaehlt)
                MessageBox.Show("An der ausgewählten Ebene hängen Konten, daher kann keine Unterebene angelegt werden.");
            else
            {
                EbeneTreeNode neueEbene = new EbeneTreeNode(txtEbeneNeu.Text) { StrukturId = aktuelleStruktur.NaechsteStrukturId++ };
                this.aktuellerKnoten.Nodes.Add(neueEbene);

                this.txtEbeneNeu.Text = "";
                this.txtEbeneNeu.Focus();
                aktuellerKnoten.Expand();

                einstellungen.changeLog.Add(new XElement("EbeneHinzufuegen", new XAttribute("Struktur", this.aktuelleStruktur.ID)));
            }
        }

        private void btnEbeneUmb_Click(object sender, EventArgs e)
        {
            if (aktuellerKnoten != null)
            {
                // The root, a node on the unassigned path, and levels 1 and 2 for non-admins
                // cannot be renamed.
                if (aktuellerKnoten.Level == 0 || aktuellerKnoten.Pfad.Equals(Constants.Leerstelle) || (aktuellerKnoten.Level <= 2 && !Admin))
                {
                    MessageBox.Show("Aktion abgebrochen! Sie besitzen nicht die notwenige Berechtigung.");
                    return;
                }
                string text = txtEbeneUmb.Text.Trim();
                if (text.Length == 0)
                    MessageBox.Show("Eintrag muss aus mindestens einem Zeichen bestehen!");
                else if (aktuellerKnoten.Parent.Nodes.IndexOfKey(text) != -1)
                    MessageBox.Show("Eintrag '" + text + "' ist bereits vorhanden.");
                else {
                    DialogResult result = MessageBox.Show("Wollen Sie die Ebene '" + aktuellerKnoten.Text + "' in '" + text + "' umbenennen?", "Frage", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        // Account paths are renamed with ';' in place of '\\'; the replacement
                        // keeps string length, so the index of the last backslash still marks the
                        // parent prefix. Example: label "A\\B\\C", new text "D": old path "A;B;C",
                        // prefix "A;B;", new path "A;B;D". For a level-1 node the prefix is empty
                        // and the new path is just the text.
                        einstellungen.Kontenrahmen.KontenpfadUmbenennen(this.aktuelleStruktur.ID, this.lblPfadangabe.Text.Replace('\\', ';'), this.lblPfadangabe.Text.Replace('\\', ';').Substring(0, this.lblPfadangabe.Text.LastIndexOf('\\') + 1) + text);
                        aktuellerKnoten.Text = text;
                        einstellungen.changeLog.Add(new XElement("EbeneUmbenennen", new XAttribute("Struktur", this.aktuelleStruktur.ID)));
                    }
                }
            }
        }

        /// <summary>
        /// Deleting needs the left list to have no selected accounts; levels 1 and 2 need Admin.
        /// Nodes with children can only be deleted by an admin after confirming.
        /// </summary>
        private void btnEbeneLoeschen_Click(object sender, EventArgs e)
        {
            if (aktuellerKnoten == null)
                MessageBox.Show("Sie haben keine Ebene ausgewählt!");
            else if (this.linkeKontenliste.KontenAusgewaehlt)
                MessageBox.Show("Die zu löschende Ebene darf keine Konten enthalten!");
            else if (aktuellerKnoten.Level <= 2 && !Admin)
                MessageBox.Show("Sie benötigen Administrationsrechte, um diese Ebene zu löschen!");
            else
            {
                if (aktuellerKnoten.Nodes.Count > 0)
                {
                    if (!Admin)
                    {
                        MessageBox.Show("Die zu löschende Ebene darf keine Unterebenen enthalten!"); 
                        return;
                    }
                    else
                    {
                        DialogResult loeschenErlaubt = MessageBox.Show("Die zu löschende Ebene enthält Unterebenen. Wollen Sie trotzdem fortfahren?", "Warnung", MessageBoxButtons.YesNo);
                        if (loeschenErlaubt == DialogResult.No) return;
                    }
                }
                EbeneTreeNode zuLoeschenderKnoten = aktuellerKnoten;
                // The selection is moved before Remove so it lands on a node that still exists and
                // AfterSelect fills the views from it: the parent for a first child, otherwise the
                // previous sibling.
                if (zuLoeschenderKnoten.Index == 0)
                    this.aktuellerKnoten = (EbeneTreeNode)zuLoeschenderKnoten.Parent; // Vorgänger aktivieren
                else 
                    this.aktuellerKnoten = (EbeneTreeNode)zuLoeschenderKnoten.PrevNode; // Vorgänger aktivieren
                zuLoeschenderKnoten.Remove(); // Knoten löschen
                einstellungen.changeLog.Add(new XElement("EbeneLoeschen", new XAttribute("Struktur", this.aktuelleStruktur.ID)));
            }
        }

        /// <summary>
        /// Moves the node one place up among its siblings by removing and reinserting it: at index
        /// 3 the previous sibling has index 2, and after Remove the node is inserted at 2, pushing
        /// that sibling to 3. Reselecting afterwards raises AfterSelect again. Any exception is
        /// swallowed, so a failed move leaves no message.
        /// </summary>
        private void btnEbeneHoch_Click(object sender, EventArgs e)
        {
            try 
            {
                if (aktuellerKnoten.Index > 0)
                {
                    TreeNode parentNode = aktuellerKnoten.Parent;
                    int neuerIndex = aktuellerKnoten.PrevNode.Index;
                    EbeneTreeNode currentNode = this.aktuellerKnoten;
                    aktuellerKnoten.Remove(); // löschen
                    parentNode.Nodes.Insert(neuerIndex, currentNode); // und an der richtigen Position einfügen
                    this.aktuellerKnoten = (EbeneTreeNode)parentNode.Nodes[neuerIndex];

                    einstellungen.changeLog.Add(new XElement("EbeneVerschieben", new XAttribute("Struktur", this.aktuelleStruktur.ID)));
                }
            }
            catch (Exception) {}
        }

        /// <summary>
        /// After Remove the next sibling slides into the node's old index, so inserting at the next
        /// sibling's old index places the node right after it: a node at 1 with next sibling at 2
        /// ends up at 2. For the root, Parent is null, the check throws, and the empty catch turns
        /// the click into a no-op.
        /// </summary>
        private void btnEbeneRunter_Click(object sender, EventArgs e)
        {
            try 
            {
                if (aktuellerKnoten.Index < aktuellerKnoten.Parent.Nodes.Count - 1)
                {
                    TreeNode parentNode = aktuellerKnoten.Parent;
                    int neuerIndex = aktuellerKnoten.NextNode.Index;
                    EbeneTreeNode currentNode = this.aktuellerKnoten;
                    aktuellerKnoten.Remove(); // löschen
                    parentNode.Nodes.Insert(neuerIndex, currentNode); // und an der richtigen Position einfügen
                    this.aktuellerKnoten = (EbeneTreeNode)parentNode.Nodes[neuerIndex];

                    einstellungen.changeLog.Add(new XElement("EbeneVerschieben", new XAttribute("Struktur", this.aktuelleStruktur.ID)));
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Enter with no modifier renames like the button click; suppressing the key press keeps
        /// the Enter out of the text box.
        /// </summary>
        private void txtEbeneUmb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None)
            {
                this.btnEbeneUmb_Click(sender, e);
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Marks Enter as an input key so it reaches KeyDown of this text box instead of being
        /// taken by dialog-key processing.
        /// </summary>
        private void txtEbeneUmb_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None)
                e.IsInputKey = true;
        }

        private void txtNeueEbene_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None)
                e.IsInputKey = true;
        }

        private void txtNeueEbene_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None)
            {
                this.btnNeueEbene_Click(sender, e);
                e.SuppressKeyPress = true;
            }
        }

        # region Checklisten
        /// <summary>
        /// Runs for both checked lists; the sender decides which Kontenliste is meant. The count
        /// label and the Konto.Checked flag change only when the check state really changes, with
        /// the total taken from kontenrahmen.Count of the list's path. With Shift held, every item
        /// from the clicked one up to, but not including, the previous anchor gets the anchor's
        /// state: anchor 2, Shift-click 6 sets 6, 5, 4, 3.
        /// </summary>
        private void clbKontenliste_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            CheckedListBox clb = sender as CheckedListBox;
            Kontenliste kontenliste = (clb == this.rechteKontenliste.Liste) ? this.rechteKontenliste : this.linkeKontenliste;
            if (((Konto)clb.Items[e.Index]).Checked != (e.NewValue == CheckState.Checked)) // Anzahl ändern
            {
                kontenliste.AnzahlUpdate(this.kontenrahmen.Count(kontenliste.Pfad), e.NewValue == CheckState.Checked ? 1 : -1);
                ((Konto)clb.Items[e.Index]).Checked = e.NewValue == CheckState.Checked;
            }
            if (this.endloseRekursionVermeiden) return;
            if (this.shiftTasteGedrueckt)
            {
                bool value = kontenliste.Liste.GetItemChecked(kontenliste.AktuellerIndex);
                int increment = (e.Index > kontenliste.AktuellerIndex) ? -1 : 1;

                // While the flag is set, the ItemCheck events raised by SetItemChecked only
                // update the counter. Without it the range fill would recurse and move the anchor
                // on every step.
                this.endloseRekursionVermeiden = true;
                for (int i = e.Index; i != kontenliste.AktuellerIndex; i += increment)
                {
                    kontenliste.Liste.SetItemChecked(i, value);
                }
                this.endloseRekursionVermeiden = false;
            }
            // Every click, Shift or not, makes the clicked item the anchor for the next Shift
            // range.
            kontenliste.AktuellerIndex = e.Index;
        }

        /// <summary>
        /// Accounts may only go to a leaf level. After KontenVerschieben the lists are reloaded,
        /// with the right list included.
        /// </summary>
        private void btnKontenAlleNachLinks_Click(object sender, EventArgs e)
        {
            if (this.aktuellerKnoten.Nodes.Count > 0)
                MessageBox.Show("Konten dürfen nur in der untersten Ebene zugeordnet werden!");
            else
            {
                this.kontenNachLinksVerschieben(this.aktuellerKnoten, this.rechteKontenliste.Auswahl);
                this.KontenlistenAktualisieren(true);
            }
        }

        /// <summary>
        /// Unchecking chkVerknuepfen raises its CheckedChanged, which leaves link mode and
        /// re-enables the tree side and the right list's search controls.
        /// </summary>
        private void kontenNachLinksVerschieben(EbeneTreeNode treeNode, List<Konto> konten)
        {
            this.kontenrahmen.KontenVerschieben(konten, treeNode.Pfad);
            treeNode.ForeColor = Constants.ColorKontenebene;
            this.chkVerknuepfen.Checked = false;
        }

        /// <summary>
        /// Moving to Constants.Leerstelle removes the level assignment. The level turns black again
        /// only if the left list no longer reports selected accounts.
        /// </summary>
        private void btnKontenAlleNachRechts_Click(object sender, EventArgs e)
        {
            this.kontenrahmen.KontenVerschieben(this.linkeKontenliste.Auswahl, Constants.Leerstelle);
            this.linkeKontenliste.Alle.Checked = false;
            if (!this.linkeKontenliste.KontenAusgewaehlt)
                this.aktuellerKnoten.ForeColor = Color.Black;
            this.KontenlistenAktualisieren(true);
        }

        /// <summary>
        /// Same debounce as the left search box, tagged for the right list; unlike the left handler
        /// it does not set Interval again while the timer runs.
        /// </summary>
        private void txtRechteKontenlisteSuchen_TextChanged(object sender, EventArgs e)
        {
            if (!this.timerSuche.Enabled)
            {
                this.timerSuche.Tag = "NichtZugeordnet";
                this.timerSuche.Enabled = true;
            }
        }

        private void chkRechteKontenlisteAlle_CheckedChanged(object sender, EventArgs e)
        {
            this.rechteKontenliste.AlleMarkieren();
        }

        private void chkLinkeKontolisteAlle_CheckedChanged(object sender, EventArgs e)
        {
            this.linkeKontenliste.AlleMarkieren();
        }
        #endregion

        #region Tab-Control

        /// <summary>
        /// Unhooks itself so the handler cannot pile up across repeated openings, shows the main
        /// form hidden by menuItemEinstellungen_Click, and reloads menus and field definitions.
        /// </summary>
        private void EinstellungenAendern_FormClosed(object sender, FormClosedEventArgs e)
        {
            EinstellungenAendern dialogEinstellungen = sender as EinstellungenAendern;
            dialogEinstellungen.FormClosed -= this.EinstellungenAendern_FormClosed;
            this.Show();
            // aktuelle Einstellungen anpassen
            this.EinstellungenLaden();
        }

        /// <summary>
        /// Tab order in the control is Zuordnung, Konten bearbeiten, Suche, Ebene, so index 1 is
        /// the edit tab and index 3 the Ebene tab. Editing needs a selection in either list, and
        /// the left list wins when both have one. The tree side is disabled while editing so the
        /// selection cannot change underneath; leaving the edit tab enables it again. Non-admins
        /// cannot open the Ebene tab.
        /// </summary>
        private void tabKontoFunktionen_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPageIndex == 1) // Tabpage Konten bearbeiten
            {
                if (!this.linkeKontenliste.KontenAusgewaehlt && !this.rechteKontenliste.KontenAusgewaehlt)
                    e.Cancel = true; // es wurden keine Konten für die Editierung ausgewählt
                else
                {
                    List<Konto> ausgewaehlteKonten  = (this.linkeKontenliste.KontenAusgewaehlt) ? this.linkeKontenliste.Auswahl : this.rechteKontenliste.Auswahl;
                    this.KontenListboxAktualisieren(ausgewaehlteKonten);
                    List<string> details = this.kontenDetailsLaden(ausgewaehlteKonten);
                    this.kontoDatenfelderGrp.FelderMitWertenFuellen(details);
                    this.splitContainer1.Panel1.Enabled = false;
                    this.btnKontoUebernehmen.Enabled = true;
                }
            }
            else
            {
                this.splitContainer1.Panel1.Enabled = true;

                if (e.TabPageIndex == 3) // Ebene Einstellungen
                {
                    if (Admin)
                        this.txtEbeneFilter.Text = this.aktuellerKnoten.Filter;
                    else
                        e.Cancel = true;
                }
            }
        }

        private List<string> kontenDetailsLaden(List<Konto> auswahl)
        {
            return this.einstellungen.Kontenrahmen.KontenBearbeiten(auswahl);
        }

        private void KontenListboxAktualisieren(List<Konto> auswahl)
        {
            // Controls[0] of grpKontoInfo is lstKontoNr, the only control the designer adds to
            // that group.
            ListBox lstNr = (ListBox)this.grpKontoInfo.Controls[0];
            lstNr.Items.Clear();
            lstNr.Items.AddRange(auswahl.ToArray());
        }

        #endregion

        #endregion

        /// <summary>
        /// Clears the grey highlight of the node being left; AfterSelect paints the new one.
        /// </summary>
        private void tvwStrukturbaum_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (this.tvwStrukturbaum.SelectedNode != null)
                this.aktuellerKnoten.BackColor = Color.White;
        }

        /// <summary>
        /// Single-shot: the timer disables itself after one refresh. Tag chooses the list, and in
        /// link mode the right list is filled from getKontenSpezial with the unassigned path, the
        /// selected node's path and the search text.
        /// </summary>
        private void timerSuche_Tick(object sender, EventArgs e)
        {
            if (this.timerSuche.Tag.Equals("Kontenliste")) // linke Kontenliste
            {
                this.linkeKontenliste.Pfad = this.aktuellerKnoten.Pfad;
                this.linkeKontenliste.Aktualisieren(this.kontenLaden(this.linkeKontenliste));
            }
            else // rechte Kontenliste (suche)
            {
                if (this.chkVerknuepfen.Checked)
                    this.rechteKontenliste.Aktualisieren(einstellungen.Kontenrahmen.getKontenSpezial(this.aktuelleStruktur.ID, Constants.Leerstelle, this.aktuellerKnoten.Pfad, this.rechteKontenliste.Suchen.Text));
                else
                    this.rechteKontenliste.Aktualisieren(this.kontenLaden(this.rechteKontenliste));
            }
            this.timerSuche.Enabled = false;
        }

        /// <summary>
        /// Switching to tab 0 goes through tabKontoFunktionen_Selecting, which enables the tree
        /// side again; nothing is saved.
        /// </summary>
        private void btnKontoAbbrechen_Click(object sender, EventArgs e)
        {
            this.tabKontoFunktionen.SelectedIndex = 0;
        }

        /// <summary>
        /// Link mode replaces the right list with getKontenSpezial results and locks its search,
        /// its "beginnt mit" box and the whole tree side. The transfer button appears only when
        /// ParalleleEbeneAufrufen finds a node, with that node's path as tooltip. Leaving link mode
        /// only unlocks; the right list keeps its content until the next refresh.
        /// </summary>
        private void chkVerknuepfen_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkVerknuepfen.Checked)
            {
                this.chkRechteKontenlisteAlle.CheckState = CheckState.Unchecked;
                this.rechteKontenliste.Aktualisieren(einstellungen.Kontenrahmen.getKontenSpezial(this.aktuelleStruktur.ID, Constants.Leerstelle, this.aktuellerKnoten.Pfad, this.rechteKontenliste.Suchen.Text));
                this.rechteKontenliste.Suchen.Enabled = false;
                this.rechteKontenliste.BeginntMit.Enabled = false;
                this.splitContainer1.Panel1.Enabled = false;
                EbeneTreeNode parallelerKnoten = EbeneTreeNode.ParalleleEbeneAufrufen(this.aktuellerKnoten);
                if (parallelerKnoten != null) { 
                    this.btnKontenAlleZurVernuepfung.Visible = true;
                    this.toolTips.SetToolTip(this.btnKontenAlleZurVernuepfung, parallelerKnoten.Pfad);
                }
            }
            else {
                this.rechteKontenliste.Suchen.Enabled = true;
                this.rechteKontenliste.BeginntMit.Enabled = true;
                this.splitContainer1.Panel1.Enabled = true;
                this.btnKontenAlleZurVernuepfung.Visible = false;
            }
        }

        /// <summary>
        /// Changing "beginnt mit" re-runs the search through the same debounce timer.
        /// </summary>
        private void chkLinkeKontenlisteFirst_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.timerSuche.Enabled)
            {
                this.timerSuche.Tag = "Kontenliste";
                this.timerSuche.Enabled = true;
            }
        }

        private void chkRechteKontenlisteFirst_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.timerSuche.Enabled)
            {
                this.timerSuche.Tag = "NichtZugeordnet";
                this.timerSuche.Enabled = true;
            }
        }

        /// <summary>
        /// Lists the accounts of the selected level as seen through the active kontenrahmen filter.
        /// </summary>
        private void tvwStrukturbaum_DoubleClick(object sender, EventArgs e)
        {
            new Auflistungsfenster("Kontenliste " + this.aktuellerKnoten.Text, this.kontenrahmen.getKonten(this.aktuellerKnoten.Pfad));
        }

        private void txtMetaSuche_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None)
            {
                this.btnMetaSuche_Click(sender, e);
                e.SuppressKeyPress = true;
            }
        }

        private void txtMetaSuche_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None)
                e.IsInputKey = true;
        }

        /// <summary>
        /// Public entry point: splits a ';'-separated path into segments, locates the node from the
        /// root through EbeneTreeNode.PfadOeffnen, and selects it, raising AfterSelect.
        /// </summary>
        public void PfadOeffnen(string pfad)
        {
            this.aktuellerKnoten = EbeneTreeNode.PfadOeffnen(this.wurzelKnoten, pfad.Split(';').ToList<string>());
        }
        
        /// <summary>
        /// Account mode searches the whole active kontenrahmen with the trimmed text. Structure
        /// mode treats the text as a regular expression and returns silently on an invalid pattern.
        /// It searches onward from the selected node; when nothing is found and the search did not
        /// start at the root, the user may restart from the beginning with the unassigned path.
        /// </summary>
        private void btnMetaSuche_Click(object sender, EventArgs e)
        {
            if (this.rdbMetaSucheKonten.Checked)
            {
                KontenrahmenFilter suche = new KFSuche(this.kontenrahmen, this.txtMetaSuche.Text.Trim(), false);
                this.ErgebnisAnzeigen(suche.getKonten());
            }
            else if (this.rdbMetaSucheStruktur.Checked)
            {
                Regex filter;
                try { filter = new Regex(this.txtMetaSuche.Text.Trim()); }
                catch { return; }
                bool nochNichtVonVorneSuchen = this.aktuellerKnoten != this.wurzelKnoten;
                bool weitersuchen = false;
                TreeNode treeNode = this.StrukturSucheRekursiv(this.wurzelKnoten, filter, this.aktuellerKnoten.Pfad, ref weitersuchen);
                if (nochNichtVonVorneSuchen && treeNode == null)
                {
                    DialogResult result = MessageBox.Show("Kein weiterer Eintrag gefunden. Suche von vorne beginnen?", "Suchergebnis", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                        treeNode = this.StrukturSucheRekursiv(this.wurzelKnoten, filter, Constants.Leerstelle, ref weitersuchen);
                }
                if (treeNode == null)
                    MessageBox.Show("Kein Eintrag gefunden.");
                else
                    this.aktuellerKnoten = (EbeneTreeNode)treeNode;
            }
        }

        /// <summary>
        /// One level-1 node per distinct folder with its accounts below it, under a root such as
        /// "Suchergebnis (2 Ordner, 5 Konten)". The unassigned path is shown as
        /// Constants.NichtZugeordnet, while the lambda still compares accounts against the original
        /// value held in pfad. Every account node shares one context menu.
        /// </summary>
        public void ErgebnisAnzeigen(List<Konto> auswahl)
        { 
            if (auswahl.Count == 0)
                MessageBox.Show("Es wurde kein Konto gefunden.");
            else
            {
                this.PfadeFuerKontensuche = auswahl.Select(kto => kto.getPfad(this.aktuelleStruktur.ID)).Distinct().ToList();
                this.tvwSuchergebnis.Nodes.Clear();
                this.tvwSuchergebnis.Nodes.Add("Suchergebnis (" + this.PfadeFuerKontensuche.Count + " Ordner, " + auswahl.Count + " Konten)");
                TreeNode rootNode = this.tvwSuchergebnis.Nodes[0];
                ContextMenu cm = new ContextMenu(new MenuItem[] { new MenuItem("Zuordnung aufheben", new EventHandler(this.zuordnungAufheben_Click)) });
                for (int i = 0; i < this.PfadeFuerKontensuche.Count; i++)
                {
                    string pfad = this.PfadeFuerKontensuche[i];
                    this.PfadeFuerKontensuche[i] = pfad.Equals(Constants.Leerstelle) ? Constants.NichtZugeordnet : pfad;
                    TreeNode current = new TreeNode(Form1.PfadUmwandeln(this.PfadeFuerKontensuche[i]));
                    rootNode.Nodes.Add(current);
                    current.ForeColor = Constants.ColorKontenebene;
                    List<string> temp = auswahl.Where(kto => kto.getPfad(this.aktuelleStruktur.ID).Equals(pfad)).Select(kto => kto.ToString()).ToList();
                    foreach (string str in temp)
                    {
                        TreeNode sub = new TreeNode(str);
                        rootNode.Nodes[i].Nodes.Add(sub);
                        sub.ContextMenu = cm;
                    }
                }
                this.tvwSuchergebnis.ExpandAll();
                this.tvwSuchergebnis.SelectedNode = this.tvwSuchergebnis.Nodes[0];
                this.Show();
            }
        }

        /// <summary>
        /// Drops trailing ';' and turns the rest into a '\\' path: "A;B;;" loses indices 4 and 3,
        /// stops at 'B', and yields "A\\B".
        /// </summary>
        static string PfadUmwandeln(string pfad)
        {
            int letzteStelle = pfad.Length - 1;
            while (pfad.Substring(letzteStelle, 1).Equals(";")) letzteStelle--;
            return pfad.Substring(0, letzteStelle + 1).Replace(';', '\\');
        }

        /// <summary>
        /// Rebuilds the Konto from the node text through StringToKonto and moves it to the
        /// unassigned path; tvwSuchergebnis_MouseClick makes sure a right-clicked node is the
        /// selected one.
        /// </summary>
        private void zuordnungAufheben_Click(object sender, EventArgs e)
        {
            this.kontenrahmen.KontenVerschieben(new List<Konto>() { einstellungen.Kontenrahmen.StringToKonto(this.tvwSuchergebnis.SelectedNode.Text) }, Constants.Leerstelle);
        }

        /// <summary>
        /// A level-1 node opens its folder; a level-2 node opens its parent's folder, then selects
        /// and focuses the left-list item whose text matches the node text. The index lookup relies
        /// on PfadeFuerKontensuche having the same order as the folder nodes.
        /// </summary>
        private void tvwSuchergebnis_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.tvwSuchergebnis.SelectedNode != null)
            {
                if (this.tvwSuchergebnis.SelectedNode.Level == 1)
                    this.PfadOeffnen(this.PfadeFuerKontensuche[this.tvwSuchergebnis.SelectedNode.Index]);

                if (this.tvwSuchergebnis.SelectedNode.Level == 2) // Konto ausgewählt
                {
                    this.PfadOeffnen(this.PfadeFuerKontensuche[this.tvwSuchergebnis.SelectedNode.Parent.Index]);

                    foreach (object obj in this.linkeKontenliste.Liste.Items)
                    {
                        if (obj.ToString().Equals(this.tvwSuchergebnis.SelectedNode.Text.ToString()))
                        {
                            this.linkeKontenliste.Liste.SelectedItem = obj;
                            this.linkeKontenliste.Liste.Focus();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first search starting after the node given by pfad. At each level it only descends
        /// into the child whose text equals the leading segment of pfad, dropping one segment per
        /// level. Once a leading segment is empty, weitersuchen becomes true through the ref and
        /// stays true, so every later subtree is visited. Children are searched before the node
        /// itself, and the selected node never counts as a match.
        /// </summary>
        private EbeneTreeNode StrukturSucheRekursiv(EbeneTreeNode currentNode, Regex filter, string pfad, ref bool weitersuchen)
        {
            string ersteEbene = pfad.Substring(0, pfad.IndexOf(";"));
            if (!weitersuchen && ersteEbene == "")
                weitersuchen = true;
            EbeneTreeNode returnNode = null;
            for (int i = 0; i < currentNode.Nodes.Count; i++)
            {
                returnNode = (EbeneTreeNode)currentNode.Nodes[i];
                if (weitersuchen || !weitersuchen && returnNode.Text == ersteEbene)
                {
                    returnNode = this.StrukturSucheRekursiv(returnNode, filter, pfad.Substring(pfad.IndexOf(";") + 1), ref weitersuchen);
                    if (returnNode != null)
                        return returnNode;
                }
            }
            if (filter.IsMatch(currentNode.Text) && currentNode != aktuellerKnoten)
                return currentNode;
            return returnNode;
        }

        /// <summary>
        /// Shift sets the range flag; an arrow key is taken away from the list, focus moves to the
        /// tree and the key is sent again, so arrows walk the levels instead of the list items.
        /// </summary>
        private void clbKontenliste_KeyDown(object sender, KeyEventArgs e)
        {
            this.shiftTasteGedrueckt = e.KeyCode == Keys.ShiftKey;
            if (this.pfeiltasten.ContainsKey(e.KeyCode)) // Pfeiltaste
            {
                e.Handled = true;
                tvwStrukturbaum.Focus();
                SendKeys.Send(this.pfeiltasten[e.KeyCode]);
            }
        }

        private void clbKontenliste_KeyUp(object sender, KeyEventArgs e)
        {
            this.shiftTasteGedrueckt = false;
        }

        /// <summary>
        /// The left selection wins when both lists have one. FelderAuslesenUndUebersetzen builds
        /// one Konto from the edit fields, and KontenSpeichern applies it to every selected
        /// account. Returning to tab 0 re-enables the tree side through
        /// tabKontoFunktionen_Selecting.
        /// </summary>
        private void btnKontenUebernehmen_Click(object sender, EventArgs e)
        {
            Kontenliste auswahl = this.linkeKontenliste.KontenAusgewaehlt ? linkeKontenliste : rechteKontenliste;
            Konto neuesKonto = this.kontoDatenfelderGrp.FelderAuslesenUndUebersetzen();
            this.einstellungen.Kontenrahmen.KontenSpeichern(auswahl.Auswahl, neuesKonto);
            if (this.chkAuswahlAufheben.Checked)
            {
                auswahl.Reset();
                this.KontenlistenAktualisieren(true);
            }
            this.tabKontoFunktionen.SelectedIndex = 0;
        }

        /// <summary>
        /// Shared by every text box of the Ebene tab; any change makes the apply button available.
        /// </summary>
        private void txtZulaessigeKonten_TextChanged(object sender, EventArgs e)
        {
            this.btnEbeneUebernehmen.Enabled = true;
        }

        /// <summary>
        /// Writes all Ebene tab fields back into the selected node. Unlike btnEbeneUmb_Click, a
        /// changed text is set without permission check, duplicate check or renaming of account
        /// paths.
        /// </summary>
        private void btnEbeneUebernehmen_Click(object sender, EventArgs e)
        {
            this.aktuellerKnoten.Filter = this.txtEbeneFilter.Text;

            this.aktuellerKnoten.Text = this.txtEbeneText.Text;
            this.aktuellerKnoten.Split = this.txtEbeneSplit.Text;
            this.aktuellerKnoten.Marke = this.txtEbeneMarke.Text;
            this.aktuellerKnoten.Betrieb = this.txtEbeneBetrieb.Text;
            this.aktuellerKnoten.CaseIndex = this.cmbEbeneCase.SelectedIndex;

            this.aktuellerKnoten.NameStk = this.txtEbeneNameStk.Text;
            this.aktuellerKnoten.SplitStk = this.txtEbeneSplitStk.Text;
            this.aktuellerKnoten.MarkeStk = this.txtEbeneMarkeStk.Text;
            this.aktuellerKnoten.BetriebStk = this.txtEbeneBetriebStk.Text;
            this.aktuellerKnoten.CaseStkIndex = this.cmbEbeneCaseStk.SelectedIndex;

            this.aktuellerKnoten.Link = this.txtEbeneLink.Text;
            this.aktuellerKnoten.LinkOption = this.txtEbeneLinkOption.Text;

            this.txtEbeneUmb.Text = this.aktuellerKnoten.Text;
            this.btnEbeneUebernehmen.Enabled = false;
        }

        /// <summary>
        /// Only armed while Admin is true, so after one hour (Interval 3600000 ms) the toggle ends
        /// admin mode and stops the timer.
        /// </summary>
        private void timerFreischalten_Tick(object sender, EventArgs e)
        {
            this.menuItemAdminFreischalten_Click(sender, e);
        }

        private void chkLinkeKontolisteAlle_Click(object sender, EventArgs e)
        {
            this.linkeKontenliste.AlleClick();
        }

        private void chkRechteKontenlisteAlle_Click(object sender, EventArgs e)
        {
            this.rechteKontenliste.AlleClick();
        }

        /// <summary>
        /// Clears both lists, leaves link mode, and clicks drop-down index 2, the first entry after
        /// "Neuen Filter hinzufügen" and its separator. It then clears every account's checked flag
        /// in the frame and reloads both lists.
        /// </summary>
        private void btnResetCheck_Click(object sender, EventArgs e)
        {
            this.linkeKontenliste.Reset();
            this.rechteKontenliste.Reset();
            this.chkVerknuepfen.Checked = false;
            this.kontenfilterToolStripMenuItem.DropDownItems[2].PerformClick(); // Kontenfilter Alle Konten
            einstellungen.Kontenrahmen.SetKontenChecked(false);
            this.KontenlistenAktualisieren(true);
        }

        /// <summary>
        /// Same transfer as the left-arrow button, but into the parallel level that enabled this
        /// button in link mode.
        /// </summary>
        private void btnKontenAlleZurVernuepfung_Click(object sender, EventArgs e)
        {
            this.kontenNachLinksVerschieben(EbeneTreeNode.ParalleleEbeneAufrufen(this.aktuellerKnoten), this.rechteKontenliste.Auswahl);
        }

        /// <summary>
        /// Copies the main values into the Stk fields; setting cmbEbeneCaseStk also updates which
        /// Stk Marke and Betrieb boxes are visible.
        /// </summary>
        private void lblEbeneTextKopie_Click(object sender, EventArgs e)
        {
            this.txtEbeneNameStk.Text = this.txtEbeneText.Text;
            this.txtEbeneSplitStk.Text = this.txtEbeneSplit.Text;
            this.cmbEbeneCaseStk.SelectedIndex = this.cmbEbeneCase.SelectedIndex;
            this.txtEbeneMarkeStk.Text = this.txtEbeneMarke.Text;
            this.txtEbeneBetriebStk.Text = this.txtEbeneBetrieb.Text;
        }

        /// <summary>
        /// Only dragged EbeneTreeNode objects are accepted; other data shows the no-drop cursor.
        /// </summary>
        private void tvwStrukturbaum_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(EbeneTreeNode)))
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Dragging first selects the node, so AfterSelect updates the views. Drops only arrive
        /// while AllowDrop is true, which admin mode sets.
        /// </summary>
        private void tvwStrukturbaum_ItemDrag(object sender, ItemDragEventArgs e)
        {
            this.tvwStrukturbaum.SelectedNode = (TreeNode)e.Item;
            this.DoDragDrop((EbeneTreeNode)e.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Drop coordinates are in screen space and are converted by dragDropZielknoten. Bit 8 of
        /// KeyState is the Ctrl key. Without Ctrl the dragged level moves into the target, which
        /// must then hold no accounts. With Ctrl it is inserted before the target and that check is
        /// skipped. A drop beside any node does nothing.
        /// </summary>
        private void tvwStrukturbaum_DragDrop(object sender, DragEventArgs e)
        {
            EbeneTreeNode quellKnoten = e.Data.GetData(typeof(EbeneTreeNode)) as EbeneTreeNode;
            EbeneTreeNode zielKnoten = this.dragDropZielknoten(new Point(e.X, e.Y));
            if (quellKnoten == zielKnoten) return; // Drop auf gleichen Knoten
            bool strgGedrueckt = ((e.KeyState & 8) != 0);
            if (zielKnoten != null)
            {
                if (!strgGedrueckt && this.kontenrahmen.Count(zielKnoten.Pfad) > 0)
                {
                    MessageBox.Show("Ebene '" + zielKnoten.Text + "' enthält Konten.", "Aktion abgebrochen");
                }
                else
                {
                    this.EbeneVerschieben(quellKnoten, zielKnoten, strgGedrueckt);
                    einstellungen.changeLog.Add(new XElement("EbeneVerschieben", new XAttribute("Struktur", this.aktuelleStruktur.ID)));
                }
            }
        }

        private void EbeneVerschieben(EbeneTreeNode quellKnoten, EbeneTreeNode zielKnoten, bool strgGedrueckt)
        {
            string pfadAlt = quellKnoten.Pfad;
            if (strgGedrueckt) // vor
            {
                DialogResult result = MessageBox.Show("Möchten Sie die Ebene '" + quellKnoten.Text + "' vor Ebene '" + zielKnoten.Text + "' einfügen?", "Ebene Verschieben", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                    quellKnoten = EbeneTreeNode.EbeneVorEbeneVerschieben(quellKnoten, zielKnoten);
            }
            else
            {
                DialogResult result = MessageBox.Show("Möchten Sie die Ebene '" + quellKnoten.Text + "' in Ebene '" + zielKnoten.Text + "' verschieben?", "Ebene Verschieben", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                    quellKnoten = EbeneTreeNode.EbeneInEbeneVerschieben(quellKnoten, zielKnoten);
            }
            // Accounts follow the moved level by renaming their path prefix, with trailing ';'
            // trimmed on both sides. When the question is answered No, old and new path are equal
            // and the rename still runs.
            einstellungen.Kontenrahmen.KontenpfadUmbenennen(this.aktuelleStruktur.ID, pfadAlt.TrimEnd(';'), quellKnoten.Pfad.TrimEnd(';'));
            this.tvwStrukturbaum.SelectedNode = quellKnoten;
        }

        private EbeneTreeNode dragDropZielknoten(Point absolutePosition)
        {
            Point localPosition = this.tvwStrukturbaum.PointToClient(absolutePosition);
            return (EbeneTreeNode)this.tvwStrukturbaum.GetNodeAt(localPosition);
        }

        /// <summary>
        /// A right click selects the clicked node so the context menu's action works on the node
        /// under the cursor.
        /// </summary>
        private void tvwSuchergebnis_MouseClick(object sender, MouseEventArgs e)
        {
           if (e.Button == MouseButtons.Right) 
                this.tvwSuchergebnis.SelectedNode = this.tvwSuchergebnis.GetNodeAt(e.X, e.Y);
        }

        /// <summary>
        /// Menu positions map to filter numbers by subtracting 2: the entry at drop-down index 4
        /// applies getMetafilter(2). The new KFMetafilter always wraps the structure's unfiltered
        /// frame, so filters replace each other rather than stack.
        /// </summary>
        private void kontenfilterSetzen(ToolStripMenuItem tsi)
        {
            for (int i = 2; i < this.kontenfilterToolStripMenuItem.DropDownItems.Count; i++)
                ((ToolStripMenuItem)this.kontenfilterToolStripMenuItem.DropDownItems[i]).Checked = false;
            this.kontenfilterToolStripMenuItem.Text = "Kontenfilter: " + tsi.Text;
            tsi.Checked = true;
            this.kontenrahmenFilterSetzen(this.kontenfilterToolStripMenuItem.DropDownItems.IndexOf(tsi) - 2);
            this.KontenlistenAktualisieren(true);
        }

        private void kontenrahmenFilterSetzen(int index)
        {
            string kontenfilter = einstellungen.getMetafilter(index);
            this.kontenrahmen = new KFMetafilter(einstellungen.getKontenrahmen(aktuelleStruktur.ID), kontenfilter);
        }

        private void menuItemSpeichern_Click(object sender, EventArgs e)
        {
            this.Speichern();
        }

        private void menuItemDatensicherung_Click(object sender, EventArgs e)
        {
            Datensicherung.Sicherung(einstellungen);
            MessageBox.Show("Daten erfolgreich gesichert.");
        }

        /// <summary>
        /// After a successful restore the program exits; unhooking Form1_FormClosing skips the save
        /// dialog so restored data is not overwritten.
        /// </summary>
        private void menuItemRuecksicherung_Click(object sender, EventArgs e)
        {
            string pfad = fileDialogAnzeigen(".zip-Archive|*.zip", "");
            if (pfad == "") return;
            Form ruecksicherung = new Datensicherung(pfad);
            DialogResult resultat = ruecksicherung.ShowDialog();
            if (resultat != DialogResult.OK) return;
            MessageBox.Show("Sicherungsdaten erfolgreich importiert. Das Programm wird nun beendet.");
            this.FormClosing -= Form1_FormClosing;
            this.Close();
        }

        /// <summary>
        /// The duplicate check runs in neuesKonto_FormClosing, which can keep the dialog open.
        /// </summary>
        private void menuItemNeuesKonto_Click(object sender, EventArgs e)
        {
            NeuesKonto neuesKonto = new NeuesKonto();
            neuesKonto.FormClosing += new FormClosingEventHandler(this.neuesKonto_FormClosing);
            neuesKonto.Show();
        }

        /// <summary>
        /// Relies on menu index equalling structure ID, for unchecking the old entry and for
        /// loading the clicked one.
        /// </summary>
        private void menuItemStruktur_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsi = sender as ToolStripMenuItem;
            ((ToolStripMenuItem)this.strukturToolStripMenuItem.DropDownItems[this.aktuelleStruktur.ID]).Checked = false;
            this.StrukturLaden(this.strukturToolStripMenuItem.DropDownItems.IndexOf(tsi));
            this.strukturToolStripMenuItem.Text = tsi.Text;
            tsi.Checked = true;
        }

        /// <summary>
        /// The new structure is stored first so it has an ID to load by, then the edit dialog is
        /// opened for it.
        /// </summary>
        private void menuItemNeueStruktur_Click(object sender, EventArgs e)
        {
            Struktur neueStruktur = new Struktur();
            this.einstellungen.StrukturSpeichern(neueStruktur);
            this.StrukturLaden(neueStruktur.ID);
            this.menuItemStrukturBearbeiten_Click(sender, e);
        }

        private void menuItemStrukturBearbeiten_Click(object sender, EventArgs e)
        {
            StrukturBearbeiten bearbeiten = new StrukturBearbeiten(this.aktuelleStruktur.ID);
            bearbeiten.FormClosed += new FormClosedEventHandler(this.StrukturBearbeiten_FormClosed);
        }

        private void menuItemChangeLog_Click(object sender, EventArgs e)
        {
            new Auflistungsfenster("Änderungen", einstellungen.getChangeLog());
        }

        private void menuItemKontenfilter_Click(object sender, EventArgs e)
        {
            if (einstellungen.Kontenrahmen != null)
                this.kontenfilterSetzen(sender as ToolStripMenuItem);
        }

        private void menuItemBeenden_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void menuItemNeuenSuchfilterErstellen_Click(object sender, EventArgs e)
        {
            SuchfilterBearbeiten bearbeiten = new SuchfilterBearbeiten();
            bearbeiten.FormClosed += new FormClosedEventHandler(this.SuchfilterBearbeiten_FormClosed);
        }

        /// <summary>
        /// Toggles admin mode. Leaving it hides the admin menu, disables drag and drop and stops
        /// the timer. Entering it asks for a masked password and compares it with a fixed value; a
        /// wrong entry or Cancel changes nothing. Success shows the admin menu, enables drops on
        /// the tree and starts the one-hour timer.
        /// </summary>
        private void menuItemAdminFreischalten_Click(object sender, EventArgs e)
        {
            if (this.Admin)
            {
                this.Admin = false;
                this.administrationToolStripMenuItem.Visible = true;
                this.einstellungenToolStripMenuItem.Visible = false;
                this.tvwStrukturbaum.AllowDrop = false;
                this.timerFreischalten.Stop();
            }
            else {
                string pw = "";
                if (InputBox("Freischalten der Administrationsfunktionen", "Passwort:", true, ref pw) == DialogResult.OK)
                {
                    if (pw == "<ADMIN_PASSWORD>")
                    {
                        this.Admin = true;
                        this.administrationToolStripMenuItem.Visible = false;
                        this.einstellungenToolStripMenuItem.Visible = true;
                        this.tvwStrukturbaum.AllowDrop = true;
                        this.timerFreischalten.Start();
                    }
                }
            }
        }

        /// <summary>
        /// The main form is hidden while the settings dialog is open;
        /// EinstellungenAendern_FormClosed shows it again.
        /// </summary>
        private void menuItemEinstellungen_Click(object sender, EventArgs e)
        {
            this.einstellungen.EinstellungenAendern(new FormClosedEventHandler(this.EinstellungenAendern_FormClosed));
            this.Hide();
        }

        private void menuItemStrukturCsv_Click(object sender, EventArgs e)
        {
            string pfad = fileDialogAnzeigen(".csv-Dateien|*.csv", einstellungen.getStrukturPfad());
            if (pfad != "")
            {
                this.aktuelleStruktur.strukturbaum.NeuEinlesenStrukturCsv(pfad);
            }
        }

        private void menuItemKontenrahmen_Click(object sender, EventArgs e)
        {
            this.aktuelleStruktur.strukturbaum.NeuEinlesenKontenrahmen();
        }

        private void menuItemAdjazenzCsv_Click(object sender, EventArgs e)
        {
            string pfad = fileDialogAnzeigen(".csv-Dateien|*.csv", einstellungen.getStrukturPfad());
            if (pfad != "")
            {
                this.aktuelleStruktur.strukturbaum.NeuEinlesenAdjazenzCsv(pfad);
            }
        }

        /// <summary>
        /// Deletes the structure's XML file and drops both references, so the object comparison in
        /// StrukturLaden sees a change and reloads the structure from the settings.
        /// </summary>
        private void menuItemStrukturLeeren_Click(object sender, EventArgs e)
        {
            int strukturId = this.aktuelleStruktur.ID;
            string pfad = einstellungen.getXmlDatei(strukturId);
            File.Delete(pfad);
            aktuelleStruktur.strukturbaum = null;
            aktuelleStruktur = null;
            this.StrukturLaden(strukturId);
        }

        /// <summary>
        /// Re-enabled first because, per the existing note, closing only works on an enabled form.
        /// A visible form means a save from the menu, and Cancel aborts shutdown; both leave it
        /// open. Otherwise Yes or No was chosen while closing, so the form unhooks its closing
        /// handler and really closes.
        /// </summary>
        private void SpeichernDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            SpeichernDialog speichern = sender as SpeichernDialog;
            einstellungen.Speichern(speichern.Result == DialogResult.Yes, speichern.Strukturen);
            this.Enabled = true; // Form1 muss Enabled sein, damit schließen-Event getriggert wird.
            if (this.Visible || speichern.Result == DialogResult.Cancel)
                this.Visible = true;
            else
            {
                this.FormClosing -= Form1_FormClosing;
                this.Close();
            }
        }

        /// <summary>
        /// After structure edits, the filter view is rebuilt from settings, accounts outside the
        /// structure's filter are marked, menus are reloaded and the form is shown.
        /// </summary>
        private void StrukturBearbeiten_FormClosed(object sender, FormClosedEventArgs e)
        {
            StrukturBearbeiten strukturBearbeiten = sender as StrukturBearbeiten;
            strukturBearbeiten.FormClosed -= this.StrukturBearbeiten_FormClosed;
            this.kontenrahmen = this.einstellungen
                .getKontenrahmen(this.aktuelleStruktur.ID);
            einstellungen.Kontenrahmen
                .AusgefilterteKontenMarkieren(this.aktuelleStruktur.ID, kontenrahmen);
            this.EinstellungenLaden();
            this.Show();
        }

        /// <summary>
        /// A duplicate account number cancels closing, so the user can correct the number in the
        /// still-open dialog.
        /// </summary>
        private void neuesKonto_FormClosing(object sender, FormClosingEventArgs e)
        {
            NeuesKonto neuesKonto = sender as NeuesKonto;
            if (neuesKonto.neuesKonto != null)
            {
                if (!this.einstellungen.Kontenrahmen.KontoHinzufuegen(neuesKonto.neuesKonto))
                {
                    MessageBox.Show("Es existiert bereits ein Konto mit der Kontonummer '" + neuesKonto.neuesKonto.KontoNr + "'!");
                    e.Cancel = true;
                }
                else this.KontenlistenAktualisieren(true);
            }
        }

        private void SuchfilterBearbeiten_FormClosed(object sender, FormClosedEventArgs e)
        {
            // This relies on the new filter being appended at the end of the list, so only that
            // last entry is added to the menu; closed without saving, the menu lists them all.
            if (this.kontenfilterToolStripMenuItem.DropDownItems.Count - 2 >= einstellungen.getMetafilterListe().Length) return;
            this.KontenfilterHinzufuegen(einstellungen.getMetafilterListe().Last());
        }

        /// <summary>
        /// Returns "" for Cancel; callers test for "" to skip their action.
        /// </summary>
        private static string fileDialogAnzeigen(string filter, string pfad)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = filter;
            ofd.InitialDirectory = pfad;
            ofd.RestoreDirectory = true;
            DialogResult resultat = ofd.ShowDialog();
            if (resultat != DialogResult.OK) return "";
            return ofd.FileName;
        }

        /// <summary>
        /// Builds a small modal dialog; Enter triggers OK and Esc triggers Cancel. The text is
        /// written back into value whatever button closed it, and the width is at least 300 or the
        /// label's right edge plus 10. The form is disposed before returning.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, bool passwordField, ref string value)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            textBox.Text = value;
            if (passwordField) textBox.PasswordChar = '*';
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";

            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(9, 20, 372, 13);
            textBox.SetBounds(12, 36, 372, 20);
            buttonOk.SetBounds(228, 72, 75, 23);
            buttonCancel.SetBounds(309, 72, 75, 23);

            label.AutoSize = true;
            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new Size(396, 107);
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            form.ClientSize = new Size(Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult dialogResult = form.ShowDialog();
            value = textBox.Text;
            form.Dispose();
            return dialogResult;
        }

        /// <summary>
        /// Per the designer's item list, indices 4 to 6 are the cases that set a Marke, so the
        /// Marke box is shown for them; the Betrieb box appears only for index 6, which sets both.
        /// </summary>
        private void cmbEbeneCase_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtEbeneMarke.Visible = (this.cmbEbeneCase.SelectedIndex >= 4 && this.cmbEbeneCase.SelectedIndex <= 6);
            this.lblEbeneMarke.Visible = this.txtEbeneMarke.Visible;
            this.txtEbeneBetrieb.Visible = (this.cmbEbeneCase.SelectedIndex == 6);
            this.lblEbeneBetrieb.Visible = this.txtEbeneBetrieb.Visible;
        }

        private void cmbEbeneCaseStk_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtEbeneMarkeStk.Visible = (this.cmbEbeneCaseStk.SelectedIndex >= 4 && this.cmbEbeneCaseStk.SelectedIndex <= 6);
            this.lblEbeneMarkeStk.Visible = this.txtEbeneMarkeStk.Visible;
            this.txtEbeneBetriebStk.Visible = (this.cmbEbeneCaseStk.SelectedIndex == 6);
            this.lblEbeneBetriebStk.Visible = this.txtEbeneBetriebStk.Visible;
        }
    }
}
