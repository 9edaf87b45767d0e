/*
 * Opens the main window with structure 0 made inactive and structure 2 marked as start, and checks
 * that the tree shows Struktur_GuV with its placeholder node and that the title holds the
 * configured firm name.
 */
using System.Windows.Forms;
using GarnoLin.View;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsTheFirstActiveStructuresTree()
        {
            using (var ordner = new Arbeitsordner())
            {
                ordner.Konfiguration(config =>
                                     {
                                         config.Strukturdefinitionen[0].Aktiv = false;
                                         config.Strukturdefinitionen[2].Start = true;
                                     });
                var hauptfenster = new Hauptfenster();
                hauptfenster.Show();
                // Processes pending window messages so the form's load work has run before the
                // tree is inspected.
                Application.DoEvents();

                var baum = Arbeitsordner.Feld<TreeView>(hauptfenster, "tvwStrukturbaum");
                Assert.Equal("Struktur_GuV", baum.Nodes[0].Text);
                Assert.Equal("keine Zuordnung", baum.Nodes[0].Nodes[0].Text);
                Assert.Contains("Testfirma", hauptfenster.Text);
            }
        }
    }
}
