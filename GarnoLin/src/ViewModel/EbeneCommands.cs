/*
 * Five level commands edit the current structure tree; each one's CanExecute predicate reads the
 * current level through Knoten. Every action checks its own predicate again, changes the tree and
 * then adds an entry named after the action to the shared change log. Until Strukturbaum is set,
 * Knoten is null, so every predicate is false and the actions do nothing.
 */
using System.Windows.Forms;
using System.Xml.Linq;
using GarnoLin.Model;

namespace GarnoLin.ViewModel
{
    /// <summary>
    /// The level buttons of the main window: new level, rename, delete, up and down. CanExecute
    /// tells whether a command may act on the current level.
    /// </summary>
    internal class EbeneCommands
    {
        /// <summary>
        /// The shared singleton, whose ChangeLog entries GeaenderteStrukturen later reads to list
        /// changed structure IDs.
        /// </summary>
        private readonly Einstellungen _einstellungen = Einstellungen.CreateOrGetInstance();

        public EbeneCommands()
        {
            // The root always accepts a new level; any other level accepts one only while it holds
            // no accounts.
            EbeneNeu = new ActionCommand(p => EbeneHinzufuegen((TextBox)p), p => Knoten != null && (Knoten.Level == 0 || !Strukturbaum.KontenInAktuellemKnotenVorhanden()));
            // The root and the Leerstelle path are never renamed. Levels 1 and 2 need Admin.
            EbeneUmbenennen = new ActionCommand(p => Umbenennen((TextBox)p),
                                                p => Knoten != null && Knoten.Level != 0 && Knoten.Pfad != StrukturPfad.Leerstelle && (Knoten.Level > 2 || Admin));
            // The root has no parent, so it can never be deleted. A level that has accounts cannot
            // be deleted either.
            EbeneLoeschen = new ActionCommand(p => Loeschen(),
                                              p => Knoten != null && Knoten.Parent != null && !Strukturbaum.KontenInAktuellemKnotenVorhanden() &&
                                                   (Knoten.Level > 2 || Admin) && (Knoten.Nodes.Count == 0 || Admin));
            EbeneHoch = new ActionCommand(p => Verschieben(-1), p => Knoten != null && Knoten.Parent != null && Knoten.Index > 0);
            // With siblings A, B, C, C at index 2 cannot move down, since 2 is not below 3 - 1.
            EbeneRunter = new ActionCommand(p => Verschieben(1), p => Knoten != null && Knoten.Parent != null && Knoten.Index < Knoten.Parent.Nodes.Count - 1);
        }

        public ActionCommand EbeneNeu { get; private set; }

        public ActionCommand EbeneUmbenennen { get; private set; }

        public ActionCommand EbeneLoeschen { get; private set; }

        public ActionCommand EbeneHoch { get; private set; }

        public ActionCommand EbeneRunter { get; private set; }

        public Strukturbaum Strukturbaum { get; set; }

        /// <summary>
        /// In admin mode levels 1 and 2 may be renamed and deleted, and levels with sublevels too.
        /// </summary>
        public bool Admin { get; set; }

        private EbeneTreeNode Knoten
        {
            // Null whenever no tree is set, which makes every predicate false.
            get { return Strukturbaum == null ? null : (EbeneTreeNode)Strukturbaum.AktuellerKnoten; }
        }

        private void ChangeLog(string aktion)
        {
            // Each entry is an element named after the action, with the structure ID as its
            // Struktur attribute.
            _einstellungen.ChangeLog.Add(new XElement(aktion, new XAttribute("Struktur", Strukturbaum.AktuelleStruktur.ID)));
        }

        /// <summary>
        /// Selects the level in its tree, which makes it the current level.
        /// </summary>
        private void Auswaehlen(EbeneTreeNode knoten)
        {
            if (knoten.TreeView != null) knoten.TreeView.SelectedNode = knoten;
            else Strukturbaum.AktuellerKnoten = knoten;
        }

        private void EbeneHinzufuegen(TextBox txtEbeneNeu)
        {
            // The predicate is checked again, so a call that CanExecute would refuse changes
            // nothing.
            if (!EbeneNeu.CanExecute(txtEbeneNeu)) return;
            var knoten = Knoten;
            knoten.Nodes.Add(new EbeneTreeNode(txtEbeneNeu.Text));
            txtEbeneNeu.Text = "";
            txtEbeneNeu.Focus();
            knoten.Expand();
            ChangeLog("EbeneHinzufuegen");
        }

        private void Umbenennen(TextBox txtEbeneUmb)
        {
            if (!EbeneUmbenennen.CanExecute(txtEbeneUmb)) return;
            // The name is trimmed first, so blank input is rejected and a sibling with the same
            // trimmed name counts as a duplicate.
            var text = txtEbeneUmb.Text.Trim();
            if (text.Length == 0)
                MessageBox.Show("Eintrag muss aus mindestens einem Zeichen bestehen!");
            else if (((EbeneTreeNode)Knoten.Parent).HasChild(text))
                MessageBox.Show("Eintrag '" + text + "' ist bereits vorhanden.");
            else if (MessageBox.Show("Wollen Sie die Ebene '" + Knoten.Text + "' in '" + text + "' umbenennen?", "Frage", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The accounts of the level and of its sublevels move to the new path.
                Strukturbaum.KontenpfadUmbenennen(text);
                Knoten.Text = text;
                ChangeLog("EbeneUmbenennen");
            }
        }

        private void Loeschen()
        {
            if (!EbeneLoeschen.CanExecute(null)) return;
            var knoten = Knoten;
            if (knoten.Nodes.Count > 0 &&
                MessageBox.Show("Die zu löschende Ebene enthält Unterebenen. Wollen Sie trotzdem fortfahren?", "Warnung", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            // A neighbouring level is selected first: the first child falls back to its parent, any
            // other to its previous sibling.
            Auswaehlen((EbeneTreeNode)(knoten.Index == 0 ? knoten.Parent : knoten.PrevNode));
            // Removal comes after the new selection, so the removed level does not stay selected.
            knoten.Remove();
            ChangeLog("EbeneLoeschen");
        }

        private void Verschieben(int richtung)
        {
            if (!(richtung < 0 ? EbeneHoch : EbeneRunter).CanExecute(null)) return;
            var knoten = Knoten;
            var parent = knoten.Parent;
            // Removing first shifts later siblings down by one. For A, B, C, moving B down gives
            // index 2: removing B leaves A, C, and inserting at 2 gives A, C, B.
            var neuerIndex = knoten.Index + richtung;
            knoten.Remove();
            parent.Nodes.Insert(neuerIndex, knoten);
            // Selecting the level again keeps the moved level as the current one.
            Auswaehlen(knoten);
            ChangeLog("EbeneVerschieben");
        }
    }
}
