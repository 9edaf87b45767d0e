/*
 * Binds a list of group boxes, each holding one combo box, to the account data fields from the
 * shared settings. The fields are matched by index. FelderLaden sets each group's visibility,
 * caption, tooltip, enabled state, style and choices from the settings. FelderMitWertenFuellen
 * then writes one account's values into the combo boxes. FelderAuslesenUndUebersetzen reads the
 * texts back, in the same order, into a new Konto.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarnoLin.Model;
using GarnoLin.ViewModel;

namespace GarnoLin
{
    internal class KontoDatenfelderGrp
    {
        /// <summary>
        /// Each group box must hold its combo box as Controls[0]. Position i in this list is paired
        /// with settings entry i and with value i in every method here.
        /// </summary>
        private readonly List<GroupBox> _kontoDatenfelderGrp;
        private readonly Einstellungen _einstellungen = Einstellungen.CreateOrGetInstance();

        public KontoDatenfelderGrp(List<GroupBox> liste)
        {
            _kontoDatenfelderGrp = liste;
        }

        public void FelderLaden(ToolTip toolTips)
        {
            for (int i = 0; i < _kontoDatenfelderGrp.Count; i++)
            {
                KontoDatenfeld newkdf = _einstellungen.GetKontoDatenfeld(i);
                GroupBox grp = _kontoDatenfelderGrp[i];
                grp.Visible = newkdf.AktivJa;
                grp.Text = newkdf.Name;
                toolTips.SetToolTip(ComboBox(i), newkdf.Beschreibung);
                // A Darstellung of 0 disables the box; any other value enables it.
                ComboBox(i).Enabled = newkdf.Darstellung != 0;
                ComboBox(i).DropDownStyle = newkdf.ComboBoxStyle;

                // Only fields with OptionenVisible get their item list rebuilt. The other fields
                // keep whatever items they already had.
                if (!newkdf.OptionenVisible)
                    continue;

                ComboBox(i).Items.Clear();
                // "*" is always placed first, ahead of the configured items.
                ComboBox(i).Items.Add("*");
                ComboBox(i).Items.AddRange(newkdf.ComboBoxItems);
            }
        }

        public void FelderMitWertenFuellen(List<string> konteninfo)
        {
            for (int i = 0; i < _kontoDatenfelderGrp.Count; i++)
            {
                // For Darstellung 2 the items come from the Kontenrahmen options. They replace the
                // list built in FelderLaden, including its "*" entry.
                if (_einstellungen.GetKontoDatenfeld(i).Darstellung == 2)
                {
                    ComboBox(i).Items.Clear();
                    ComboBox(i).Items.AddRange(_einstellungen.Kontenrahmen.GetKontoDatenfeldOptionen(i));
                }
                // konteninfo needs at least as many entries as there are group boxes, or the index
                // throws.
                ComboBox(i).Text = konteninfo[i];
            }
        }

        public Konto FelderAuslesenUndUebersetzen()
        {
            // The texts of hidden group boxes are included too, so the array length always equals
            // the number of group boxes.
            return new Konto(_kontoDatenfelderGrp.Select((t, i) => ComboBox(i).Text).ToArray());
        }

        private ComboBox ComboBox(int index)
        {
            return ((ComboBox)_kontoDatenfelderGrp[index].Controls[0]);
        }
    }
}
