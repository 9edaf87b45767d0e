/*
 * Tool window that lists search results grouped by folder. ErgebnisAnzeigen builds a tree with one
 * node per distinct path in the given structure, lists the matching accounts beneath it and then
 * shows the window. Selecting a folder node asks the parent form to open that path. The Pfade
 * list, filled by ErgebnisAnzeigen, maps folder node positions back to raw paths, so it must run
 * before any selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GarnoLin
{
    public class Kontensuche : Form
    {
        private IContainer components = null;
        private int ID = 0;
        private Form1 parent;
        private List<string> Pfade = null;

        public Kontensuche(Form1 parent, int id)
        {
            InitializeComponent();
            this.parent = parent;
            ID = id;
        }

        public void ErgebnisAnzeigen(List<Konto> auswahl)
        {
            Pfade = auswahl.Select(kto => kto.getPfad(ID)).Distinct().ToList();
            tvwSuchergebnis.Nodes.Add("Suchergebnis (" + Pfade.Count + " Ordner, " + auswahl.Count + " Konten)");
            TreeNode n = tvwSuchergebnis.Nodes[0];
            // Folder node i is added in the same order as Pfade[i], which the selection handler
            // relies on to find the raw path.
            for (int i = 0; i < Pfade.Count; i++)
            {
                n.Nodes.Add(PfadUmwandeln(Pfade[i]));
                n.Nodes[i].ForeColor = SystemColors.MenuHighlight;
                List<string> s = auswahl.Where(kto => kto.getPfad(ID).Equals(Pfade[i])).Select(kto => kto.ToString()).ToList();
                foreach (string element in s)
                {
                    n.Nodes[i].Nodes.Add(element);
                }
            }
            tvwSuchergebnis.ExpandAll();
            Show();
        }

        private string PfadUmwandeln(string pfad)
        {
            // The unassigned path is shown under the NichtZugeordnet label instead.
            pfad = pfad.Equals(Constants.Leerstelle) ? Constants.NichtZugeordnet : pfad;
            int j = pfad.Length - 1;
            while (pfad.Substring(j, 1).Equals(";")) j--;
            return pfad.Substring(0, j + 1).Replace(';', '\\');
        }

        private void tvwSuchergebnis_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Level 1 holds the folder nodes; the root is level 0 and accounts are level 2, so
            // selecting those does nothing.
            if (tvwSuchergebnis.SelectedNode != null && tvwSuchergebnis.SelectedNode.Level == 1)
            {
                parent.PfadOeffnen(Pfade[tvwSuchergebnis.SelectedNode.Index]);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tvwSuchergebnis = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            this.tvwSuchergebnis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvwSuchergebnis.Location = new System.Drawing.Point(16, 15);
            this.tvwSuchergebnis.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tvwSuchergebnis.Name = "tvwSuchergebnis";
            this.tvwSuchergebnis.Size = new System.Drawing.Size(439, 493);
            this.tvwSuchergebnis.TabIndex = 0;
            this.tvwSuchergebnis.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwSuchergebnis_AfterSelect);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(472, 523);
            this.Controls.Add(this.tvwSuchergebnis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "Kontensuche";
            this.ShowInTaskbar = false;
            this.Text = "Kontensuche";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView tvwSuchergebnis;
    }
}
