using System.Drawing;
using System.Windows.Forms;
using Start_Project;
using Xunit;

namespace BRADETO.Tests
{
    /// <summary>The main window's serial jobs against the stand-in unit.</summary>
    [Collection("windows")]
    public class UnitLinkTests
    {
        /// <summary>The window as Main creates it, connected to the stand-in unit.</summary>
        internal static WindowHost<FormBRADETO330i2> Connect()
        {
            WindowHost<FormBRADETO330i2> host = new WindowHost<FormBRADETO330i2>(() => new FormBRADETO330i2());
            TextBox log = host.Control<TextBox>("textBox1");
            host.WaitFor(() => log.Text.Contains("#EXT?"), 30, "the unit's greeting");
            return host;
        }

        /// <summary>Types the PIN as a user does and waits for external mode.</summary>
        internal static void Unlock(WindowHost<FormBRADETO330i2> host)
        {
            TextBox pin = host.Control<TextBox>("passwordTextBox");
            host.Do(() => pin.Text = UnitStandIn.Pin);
            host.WaitFor(() => host.Control<Label>("ExtMode_Label").Visible, 20, "external mode");
        }

        [Fact]
        public void ConnectsUnlocksWithThePinAndDisconnectsWhenUnplugged()
        {
            using (UnitStandIn unit = new UnitStandIn("i2"))
            using (WindowHost<FormBRADETO330i2> host = Connect())
            {
                Assert.Contains("External Mode... Initialization... Please Wait...", host.Do(() => host.Control<TextBox>("textBox1").Text));
                Assert.Equal(200, host.Do(() => host.Control<Timer>("timer1").Interval));
                Unlock(host);
                Assert.Equal(Color.LightGreen, host.Do(() => host.Control<TextBox>("passwordTextBox").BackColor));
                Assert.True(host.Do(() => host.Control<Button>("readButton").Enabled));

                unit.Dispose();
                host.WaitFor(() => host.Control<Timer>("timer1").Interval == 1000, 20, "the disconnected state");
                Assert.False(host.Do(() => host.Control<Label>("ExtMode_Label").Visible));
            }
        }

        [Fact]
        public void WrongPinIsRefused()
        {
            using (new UnitStandIn("i2"))
            using (WindowHost<FormBRADETO330i2> host = Connect())
            {
                host.Do(() => host.Control<TextBox>("passwordTextBox").Text = "9999");
                TextBox log = host.Control<TextBox>("textBox1");
                host.WaitFor(() => log.Text.Contains(">The password that you have entered is wrong!"), 20, "the refusal");
                Assert.False(host.Do(() => host.Control<Label>("ExtMode_Label").Visible));
            }
        }
    }
}
