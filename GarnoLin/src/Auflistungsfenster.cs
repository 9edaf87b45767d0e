/*
 * Shows either a list of accounts, one ToString result per line, or a given text in a resizable,
 * always-on-top tool window that stays out of the taskbar. Both public constructors first run the
 * private one, which builds the controls and sets the caption. They then fill the text box and
 * show the window, or call Close when there is nothing to show.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GarnoLin.Base;

namespace GarnoLin
{
  public class Auflistungsfenster : Form
  {
    private IContainer components = null;
    private RichTextBox rtbText;

    public Auflistungsfenster(string kopfzeile, List<IKonto> konten)
      : this(kopfzeile)
    {
      // An empty list leaves the window unshown, because Close is called instead of Show.
      if (konten.Count == 0)
      {
        this.Close();
      }
      else
      {
        StringBuilder stringBuilder = new StringBuilder();
        foreach (IKonto konto in konten)
        {
          stringBuilder.Append(konto.ToString());
          stringBuilder.Append("\n");
        }
        this.rtbText.Text = stringBuilder.ToString();
        this.Show();
      }
    }

    public Auflistungsfenster(string kopfzeile, string text)
      : this(kopfzeile)
    {
      if (text.Length <= 0)
        this.Close();
      else
      {
        this.rtbText.Text = text;
        this.Show();
      }
    }

    private Auflistungsfenster(string kopfzeile)
    {
      this.InitializeComponent();
      this.Text = kopfzeile;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.rtbText = new RichTextBox();
      this.SuspendLayout();
      this.rtbText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.rtbText.Location = new Point(16, 15);
      this.rtbText.Margin = new Padding(4, 4, 4, 4);
      this.rtbText.Name = "rtbText";
      this.rtbText.Size = new Size(439, 493);
      this.rtbText.TabIndex = 0;
      this.rtbText.Text = "";
      this.AutoScaleMode = AutoScaleMode.None;
      this.ClientSize = new Size(472, 523);
      this.Controls.Add(this.rtbText);
      this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
      this.Margin = new Padding(4, 4, 4, 4);
      this.Name = "Auflistungsfenster";
      this.ShowInTaskbar = false;
      this.Text = "Kontenliste";
      this.TopMost = true;
      this.ResumeLayout(false);
    }
  }
}
