/*
 * Drives both main windows through WindowHost inside the shared "windows" collection. The first
 * test checks the disconnected state (one-second timer, blinking search picture, locked password
 * box, seven tabs) and then that closing leaves the settings and log files in the host's folder.
 * The second points the port table at a named pipe so that each window's port scan blocks, closes
 * the window while the scan waits, releases the scan afterwards and checks that no unhandled
 * exception reached the AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Start_Project;
using Xunit;

namespace BRADETO.Tests
{
    [Collection("windows")]
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensScansWhileDisconnectedAndCloses()
        {
            WindowHost<FormBRADETO330i2> host = new WindowHost<FormBRADETO330i2>(() => new FormBRADETO330i2());
            using (host)
            {
                // The disconnected tick runs once a second and makes the search picture blink.
                Timer timer = host.Control<Timer>("timer1");
                PictureBox searching = host.Control<PictureBox>("pictureBox2");
                Assert.Equal(1000, host.Do(() => timer.Interval));
                bool first = host.Do(() => searching.Visible);
                // The picture's visibility must flip from its first reading within 5 seconds,
                // which shows the 1000 ms tick is running.
                host.WaitFor(() => searching.Visible != first, 5, "the disconnected tick");
                Assert.False(host.Do(() => host.Control<TextBox>("passwordTextBox").Enabled));
                Assert.Equal(7, host.Do(() => host.Control<TabControl>("tabControl1").TabCount));
            }
            // These files are checked only after the using block ends, since closing the window is
            // what leaves them.
            Assert.True(host.Closed);
            Assert.True(File.Exists(Path.Combine(host.Folder, "settings.osl")));
            Assert.True(File.Exists(Path.Combine(host.Folder, "logfile.txt")));
        }

        /// <summary>A port scan that ends after its window has closed is dropped, in both windows.</summary>
        [Fact]
        public void AScanEndingAfterTheWindowClosedIsDropped()
        {
            // The scans read the port table, here a pipe: each waits until the test writes to it.
            string table = Path.Combine(Path.GetTempPath(), "bradeto-ports-" + Guid.NewGuid().ToString("N"));
            Process.Start("mkfifo", table).WaitForExit();
            Environment.SetEnvironmentVariable("BRADETO_WMI_SERIALPORTS", table);
            List<object> raised = new List<object>();
            // Exceptions can be raised on the scan's thread, so the list is locked on each use.
            UnhandledExceptionEventHandler record = (s, e) => { lock (raised) raised.Add(e.ExceptionObject); };
            AppDomain.CurrentDomain.UnhandledException += record;
            foreach (Func<Form> create in new Func<Form>[] { () => new FormBRADETO330(), () => new FormBRADETO330i2() })
            {
                using (new WindowHost<Form>(create))
                    System.Threading.Thread.Sleep(2500);
                // The shell opens the pipe for both reading and writing, so the open does not wait
                // for a reader. The newline releases the blocked scan after its window is gone,
                // and the sleep keeps the pipe open for a moment.
                Process.Start("sh", "-c \"exec 3<>'" + table + "'; echo >&3; sleep 1\"").WaitForExit();
                System.Threading.Thread.Sleep(1000);
            }
            // The handler is removed before the assertion, so it does not stay attached whether or
            // not the test passes.
            AppDomain.CurrentDomain.UnhandledException -= record;
            File.Delete(table);
            lock (raised)
                Assert.Empty(raised);
        }
    }
}
