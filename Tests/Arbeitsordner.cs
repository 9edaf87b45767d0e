using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarnoLin;
using GarnoLin.Model;
using GarnoLin.ViewModel;
using GarnoLin.ViewModel.IO;
using Xunit;

// The tests change the process's working directory and GarnoLin's singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A fresh temporary working folder for one test, with GarnoLin's settings and opened trees
    /// reset. GarnoLin deletes every folder under its working directory that it does not use.
    /// </summary>
    internal sealed class Arbeitsordner : IDisposable
    {
        private readonly string _alterOrdner = Environment.CurrentDirectory;

        public string Pfad { get; private set; }

        public Arbeitsordner()
        {
            Pfad = Path.Combine(Path.GetTempPath(), "GarnoLinTest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Pfad);
            Environment.CurrentDirectory = Pfad;
            typeof(Einstellungen).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            ((IDictionary)typeof(StrukturbaumBuilder).GetField("_archiv", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        }

        /// <summary>
        /// Writes the default config with a customer, changed by the given action, so that no
        /// prompt opens at start.
        /// </summary>
        public void Konfiguration(Action<GarnoLinConfig> aendern = null)
        {
            var config = (GarnoLinConfig)new GarnoLinConfigIO(Constants.ConfigDatei).Laden();
            config.Kunde.Firma = "Testfirma";
            if (aendern != null) aendern(config);
            new GarnoLinConfigIO(Constants.ConfigDatei).Speichern(config);
        }

        /// <summary>
        /// The chart of accounts: header, then each account's ten fields and its paths, padded to
        /// the width of the given number of structures.
        /// </summary>
        public void Kontenrahmen(int strukturen, params string[] konten)
        {
            var breite = Constants.Kdf + strukturen * Constants.AnzahlSpaltenProStruktur;
            var kopf = Constants.KontoDatenfelder.Concat(Enumerable.Range(1, strukturen * Constants.AnzahlSpaltenProStruktur).Select(i => "Ebene" + i));
            var zeilen = new[] {string.Join(";", kopf)}.Concat(konten.Select(k => k + new string(';', breite - 1 - k.Count(c => c == ';'))));
            Directory.CreateDirectory(@"Kontenrahmen\");
            File.WriteAllLines(@"Kontenrahmen\Kontenrahmen.csv", zeilen, Constants.CsvEncoding);
        }

        public static string[] Kontenzeile(string nummer)
        {
            return File.ReadAllLines(@"Kontenrahmen\Kontenrahmen.csv", Constants.CsvEncoding).First(z => z.StartsWith(nummer + ";")).Split(';');
        }

        public static string Konto(string nummer, string name, string pfad = "")
        {
            return nummer + ";" + name + ";A;;1;;;;;;" + pfad;
        }

        /// <summary>
        /// Runs the action while every modal window that it opens is closed, or answered by the
        /// given action; returns the texts of the message boxes among them.
        /// </summary>
        public static List<string> MeldungenSchliessen(Action aktion, Action<Form> antworten = null)
        {
            var meldungen = new List<string>();
            var timer = new Timer {Interval = 200};
            timer.Tick += (s, e) =>
                          {
                              foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                              {
                                  if (form.GetType().Name.Contains("MessageBox")) meldungen.Add(Texte(form));
                                  if (antworten != null) antworten(form);
                                  else form.Close();
                              }
                          };
            timer.Start();
            try
            {
                aktion();
            }
            finally
            {
                timer.Stop();
            }
            return meldungen;
        }

        private static string Texte(Control control)
        {
            // A message box may draw its text itself and hold it in a field.
            var felder = control.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string));
            return control.Text + string.Concat(felder.Select(f => f.GetValue(control))) + string.Concat(control.Controls.Cast<Control>().Select(Texte));
        }

        public static T Feld<T>(object objekt, string name)
        {
            return (T)objekt.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objekt);
        }

        public void Dispose()
        {
            foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            Environment.CurrentDirectory = _alterOrdner;
            try
            {
                Directory.Delete(Pfad, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
