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
                host.WaitFor(() => searching.Visible != first, 5, "the disconnected tick");
                Assert.False(host.Do(() => host.Control<TextBox>("passwordTextBox").Enabled));
                Assert.Equal(7, host.Do(() => host.Control<TabControl>("tabControl1").TabCount));
            }
            Assert.True(host.Closed);
            Assert.True(File.Exists(Path.Combine(host.Folder, "settings.osl")));
            Assert.True(File.Exists(Path.Combine(host.Folder, "logfile.txt")));
        }
    }
}
