/*
 * Runs resize.exe under mono as a child process and compares its combined output: the calls it
 * makes on the started program's window for a width and height, and the usage line when fewer than
 * three arguments are given.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class WindowResizeTests
    {
        // resize.exe and the user32 stand-in libuser32.so lie in the build folder of WindowResize.
        private static string Resize(params string[] args)
        {
            var bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            // For a base folder such as root/Tests/bin/Release/sub, four parents up is root,
            // giving root/WindowResize/bin/Release/sub/resize.exe.
            var exe = Path.Combine(bin.Parent.Parent.Parent.Parent.FullName, "WindowResize", "bin", bin.Parent.Name, bin.Name, "resize.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
                       {UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true};
            using (var p = Process.Start(info))
            {
                // Standard error is drained asynchronously while standard output is read, so
                // neither pipe can fill and block the child.
                var stderr = p.StandardError.ReadToEndAsync();
                var stdout = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return stdout + stderr.Result;
            }
        }

        [Fact]
        public void ShowsResizesAndMinimizesTheStartedProgramsWindow()
        {
            // Expects one ShowWindow before the resize, then SetWindowPos with 800 by 600, then a
            // second ShowWindow.
            var lines = Resize("/bin/true", "800", "600").Split(new[] {'\n'}, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal(new[]
                         {
                             "ShowWindow hWnd=0 nCmdShow=1",
                             "SetWindowPos hWnd=0 insertAfter=0 x=0 y=0 width=800 height=600 flags=0",
                             "ShowWindow hWnd=0 nCmdShow=6"
                         }, lines);
        }

        [Fact]
        public void FewerThanThreeArgumentsPrintTheUsageLine()
        {
            // Only two arguments are given; Trim removes the trailing newline.
            Assert.Equal("Aufruf: resize.exe <Programm> <Breite> <Hoehe>", Resize("/bin/true", "800").Trim());
        }
    }
}
