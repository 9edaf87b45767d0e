/*
 * Non-modal dialog that lists the open structures, all checked at first. Each button sets Result
 * and closes the form. Speichern removes the unchecked entries from Strukturen by list index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GarnoLin.Base;
using GarnoLin.ViewModel;

namespace GarnoLin.View
{
    public partial class SpeichernDialog : Form
    {
        public List<IStruktur> Strukturen { get; private set; }

        public DialogResult Result { get; private set; }

        public SpeichernDialog(IEnumerable<IStruktur> strukturen, bool btnNichtSpeichernSichtbar)
        {
            Strukturen = new List<IStruktur>(strukturen);
            // Cancel is the default, so closing the window without a button counts as cancelling.
            Result = DialogResult.Cancel;

            InitializeComponent();

            btnNichtSpeichern.Visible = btnNichtSpeichernSichtbar;

            // The list items come from GeoeffneteStrukturen(), not from the structures passed in.
            // The removal in BtnSpeichernClick uses the same index for both, so it assumes they
            // match in order and count.
            foreach (var struktur in StrukturbaumBuilder.GeoeffneteStrukturen())
            {
                chklstStrukturen.Items.Add(struktur.Name, true);
            }

            Show();
        }

        private void BtnSpeichernClick(object sender, EventArgs e)
        {
            // Iterates backwards so that removing an entry does not shift the indices still to be
            // checked.
            for (var i = chklstStrukturen.Items.Count - 1; i >= 0; i--)
            {
                if (!chklstStrukturen.GetItemChecked(i)) Strukturen.RemoveAt(i);
            }

            Result = DialogResult.Yes;
            Close();
        }

        private void BtnNichtSpeichernClick(object sender, EventArgs e)
        {
            Result = DialogResult.No;
            Close();
        }

        private void BtnAbbrechenClick(object sender, EventArgs e)
        {
            Result = DialogResult.Cancel;
            Close();
        }
    }
}
