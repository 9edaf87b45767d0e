/*
 * Modal helper dialogs built in code. InputBox asks for one line of text, optionally masked, and
 * hands it back through a ref parameter. FileDialogAnzeigen returns the chosen file path, or an
 * empty string when the user cancels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarnoLin.View
{
    internal class Steuerelemente
    {
        /// <summary>
        /// The ref value is both the initial text and the result. It is overwritten with the box's
        /// text however the dialog closes, including Cancel, so callers must check the returned
        /// DialogResult.
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, bool passwordField, ref string value)
        {
            var label = new Label { Text = promptText, AutoSize = true };
            var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            var cancelButton = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

            var textBox = new TextBox { Text = value };
            textBox.Anchor |= AnchorStyles.Right;
            if (passwordField)
            {
                textBox.PasswordChar = '*';
            }

            // Fixed pixel layout: label at y 20, text box at y 36, buttons at y 72. The Cancel
            // button ends at x 384 (309 + 75), leaving a 12 px right margin in the 396 px client
            // area.
            textBox.SetBounds(12, 36, 372, 20);

            okButton.SetBounds(228, 72, 75, 23);
            cancelButton.SetBounds(309, 72, 75, 23);

            label.SetBounds(9, 20, 372, 13);

            var form = new Form
            {
                Text = title,
                ClientSize = new Size(396, 107),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                MinimizeBox = false,
                MaximizeBox = false,
                AcceptButton = okButton,
                CancelButton = cancelButton
            };
            // The width becomes the larger of 300 and the label's right edge plus 10 px, so it can
            // end up narrower or wider than the 396 set just above.
            form.ClientSize = new Size(System.Math.Max(300, label.Right + 10), form.ClientSize.Height);
            form.Controls.AddRange(new System.Windows.Forms.Control[] { label, textBox, okButton, cancelButton });

            var dialogResult = form.ShowDialog();
            value = textBox.Text;
            // A form shown with ShowDialog is only hidden when it closes, so it is disposed here
            // after its text has been read.
            form.Dispose();
            return dialogResult;
        }

        public static string FileDialogAnzeigen(string filter, string pfad)
        {
            // RestoreDirectory puts the working directory back after browsing. This matters
            // because all paths in Constants are relative to that directory.
            var fileDialog = new OpenFileDialog
            {
                Filter = filter, 
                InitialDirectory = pfad,
                RestoreDirectory = true
            };

            var dialogResult = fileDialog.ShowDialog();
            return dialogResult != DialogResult.OK ? "" : fileDialog.FileName;
        }
    }
}
