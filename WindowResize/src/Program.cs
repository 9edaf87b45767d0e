/*
 * Starts the program named on the command line minimized, waits five seconds, then restores its
 * main window, moves it to the screen's top-left corner at the given width and height, and
 * minimizes it again.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Diagnostics;

namespace WindowResize
{
    class Program
    {
        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter,
        int x, int y, int width, int height, uint uflags);

        [DllImport("User32.Dll")]
        private static extern bool ShowWindow(IntPtr hwnd, int nCmdShow);

        static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Aufruf: resize.exe <Programm> <Breite> <Hoehe>");
                return;
            }
            Process p = Run(args[0]);
            // Width and height go through int.Parse, so non-numeric text throws before any window
            // is touched.
            Resize(p, int.Parse(args[1]), int.Parse(args[2]));
        }

        static Process Run(string p)
        {
            ProcessStartInfo inf = new ProcessStartInfo(p, @"/nologo");
            inf.WindowStyle = ProcessWindowStyle.Minimized;
            return Process.Start(inf);
        }

        static void Resize(Process p, int width, int height)
        {
            // The fixed pause gives the started process time to create its main window before its
            // handle is read.
            Thread.Sleep(5000);
            // Passing 1 (SW_SHOWNORMAL) restores the window from minimized so the new size takes
            // effect.
            ShowWindow(p.MainWindowHandle, 1);
            SetWindowPos(p.MainWindowHandle, IntPtr.Zero, 0, 0, width, height, 0);
            // Passing 6 (SW_MINIMIZE) minimizes the window again.
            ShowWindow(p.MainWindowHandle, 6);
        }
    }
}
