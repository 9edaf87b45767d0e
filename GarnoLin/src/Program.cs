using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GarnoLin.View;

namespace GarnoLin
{
    internal static class Program
    {
        /// <summary>
        /// Asks for the start folder and makes it the working directory, then runs the main window;
        /// the splash shows while the main window is created, unless /nologo is given.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var verzeichnisWaehlen = new VerzeichnisWaehlen();
            verzeichnisWaehlen.ShowDialog();
            Environment.CurrentDirectory = verzeichnisWaehlen.Pfad;

            Thread splash = null;
            if (!args.Contains("/nologo"))
            {
                // Welcome shows itself modally from its constructor, so it runs on its own thread.
                splash = new Thread(() => new Welcome());
                splash.SetApartmentState(ApartmentState.STA);
                splash.Start();
            }

            var hauptfenster = new Hauptfenster();
            hauptfenster.Shown += (s, e) =>
                                  {
                                      while (splash != null && splash.IsAlive)
                                      {
                                          foreach (var welcome in Application.OpenForms.OfType<Welcome>().ToList())
                                              welcome.BeginInvoke(new Action(welcome.Close));
                                          Thread.Sleep(50);
                                      }
                                  };
            Application.Run(hauptfenster);
        }

        /// <summary>
        /// Appends one time-stamped line to the log file.
        /// </summary>
        public static void Log(string nachricht)
        {
            File.AppendAllText(Constants.LogDatei, string.Format("{0};{1}{2}", DateTime.Now, nachricht, Environment.NewLine), Constants.CsvEncoding);
        }
    }
}
