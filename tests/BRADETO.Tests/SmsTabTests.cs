/*
 * Drives the main window's SMS tab end to end against a scripted GSM modem process, going through
 * the window's own controls on its UI thread. Helpers start the modem on a randomly named serial
 * link and open the window with its unit search off. They then connect, type, click or
 * right-click, read the SMS log, and look into the modem's inbox and outbox folders. Each test
 * connects first when it needs the modem, and waits on visible state rather than fixed delays. The
 * last test checks the splitting rule that composing long configuration records depends on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Start_Project;
using Xunit;

namespace BRADETO.Tests
{
    /// <summary>
    /// The SMS tab of the main window, as Main creates it, against the stand-in GSM modem
    /// (stubs/modem/modem.py): connecting, the balance, configuration SMS composed from the settings
    /// tabs, sending, receiving and parsing, the SMS log and the UDP relay.
    /// </summary>
    [Collection("windows")]
    public class SmsTabTests
    {
        /// <summary>
        /// Three phone numbers; only Refused is handed to the modem as one whose sends fail.
        /// </summary>
        const string Unit = "+358401000001", Other = "+358401000002", Refused = "+358401000009";

        /// <summary>The stand-in modem, linked where SerialPort.GetPortNames() lists it.</summary>
        static StandIn Modem(string options = "")
        {
            // The suffix is 100 to 999, e.g. "/dev/ttyUSB9417", so links from different tests are
            // unlikely to clash.
            string link = "/dev/ttyUSB9" + new Random().Next(100, 1000);
            // The braces are literal text here, not C# interpolation, since the string has no $
            // prefix.
            return new StandIn("modem/modem.py", link, "--link {link} --inbox {folder}/in --outbox {folder}/out --quiet --delivery-delay 1 " + options);
        }

        /// <summary>
        /// The main window with "Search for unit" unchecked, as with no unit at hand: its scan
        /// answers on a pool thread, which the window does not expect to outlive it.
        /// </summary>
        static WindowHost<FormBRADETO330i2> Window(Func<FormBRADETO330i2> create = null)
        {
            WindowHost<FormBRADETO330i2> host = new WindowHost<FormBRADETO330i2>(create ?? (() => new FormBRADETO330i2()));
            // The checkbox is cleared inside Ready, once the window exists and before any test
            // step runs.
            return host.Ready(() => host.Do(() => host.Control<CheckBox>("checkBox1").Checked = false));
        }

        /// <summary>On the SMS tab: choose the modem's port and press Connect.</summary>
        static void Connect(WindowHost<FormBRADETO330i2> host, StandIn modem)
        {
            host.Do(() =>
            {
                host.Control<TabControl>("tabControl1").SelectedTab = host.Control<TabPage>("SMS");
                ComboBox port = host.Control<ComboBox>("cbPort");
                // First throws if the modem's link is not among the listed ports, so a missing
                // modem fails here rather than later.
                port.SelectedItem = port.Items.Cast<object>().First(p => p.ToString() == modem.Link);
                host.Control<Button>("buConnect").PerformClick();
            });
            WaitReady(host);
        }

        static void WaitReady(WindowHost<FormBRADETO330i2> host)
        {
            // All three must hold together: the SIM is ready, a signal in dBm is shown and the
            // button has flipped to Disconnect. Up to 90 seconds are allowed.
            host.WaitFor(() => Shown(host, "bradetoSimCardStatus").Contains("SIM: Ready")
                && Shown(host, "bradetoNetworkStatus").Contains("dBm")
                && host.Control<Button>("buConnect").Text == "Disconnect", 90, "the modem to be ready");
        }

        /// <summary>The texts a status control shows.</summary>
        static string Shown(WindowHost<FormBRADETO330i2> host, string name)
        {
            // Child texts are joined with " | ", e.g. "SIM: Ready | IMSI: 244051234567890 | ...",
            // which is the form the assertions match.
            return string.Join(" | ", host.Control<Control>(name).Controls.Cast<Control>().Select(c => c.Text));
        }

        /// <summary>The SMS log's rows, each as its column texts.</summary>
        static List<string[]> Rows(WindowHost<FormBRADETO330i2> host)
        {
            // Reads on the UI thread and copies the texts out, so callers get a snapshot they can
            // inspect from the test thread.
            return host.Do(() => host.Control<ListView>("lvLog").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList());
        }

        static void WaitRows(WindowHost<FormBRADETO330i2> host, Func<List<string[]>, bool> condition, int seconds, string what)
        {
            host.WaitFor(() => condition(Rows(host)), seconds, what);
        }

        static void Type(WindowHost<FormBRADETO330i2> host, string control, string text)
        {
            host.Do(() => host.Control<Control>(control).Text = text);
        }

        static void Click(WindowHost<FormBRADETO330i2> host, string item)
        {
            host.Do(() => ((ToolStripItem)host[item]).PerformClick());
        }

        /// <summary>
        /// Right-click on a settings control, then an item of its menu: Mono's right-click sets
        /// the menu's source control through SetSourceControl.
        /// </summary>
        static void RightClick(WindowHost<FormBRADETO330i2> host, string source, string item)
        {
            ContextMenuStrip menu = host.Control<ContextMenuStrip>("SMSMenuStrip");
            // SetSourceControl is non-public, so it is reached by reflection; without it the menu
            // item could not tell which settings control it was opened on.
            typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(menu, new object[] { host.Control<Control>(source) });
            host.Control<ToolStripMenuItem>(item).PerformClick();
        }

        /// <summary>Starts the action on the UI thread; returns the message box it shows, and closes it.</summary>
        static string Message(WindowHost<FormBRADETO330i2> host, Action action)
        {
            // BeginInvoke returns at once, so the test thread stays free to poll while the modal
            // box runs its own message loop on the UI thread.
            host.Form.BeginInvoke(action);
            string text = null;
            host.WaitFor(() =>
            {
                // Matched by type name, since the message box form's type is internal to the
                // Windows Forms runtime.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null)
                    return false;
                // The shown text is read from the non-public field msgbox_text.
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                // Setting DialogResult on a modal form closes it, which lets the action that
                // showed the box return.
                box.DialogResult = DialogResult.OK;
                return true;
            }, 30, "a message box");
            return text;
        }

        /// <summary>An SMS arrives at the modem (its inbox: first line the sender, then the text).</summary>
        static void Receive(StandIn modem, string sender, string text)
        {
            string name = Path.Combine(modem.Folder, "in", Guid.NewGuid().ToString("N"));
            // The text is written under a .part name first and then renamed, so the .txt name only
            // appears once the whole message is on disk.
            File.WriteAllText(name + ".part", sender + "\n" + text + "\n");
            File.Move(name + ".part", name + ".txt");
        }

        /// <summary>What the modem has sent: number and text of each SMS.</summary>
        static List<string> Sent(StandIn modem)
        {
            string dir = Path.Combine(modem.Folder, "out");
            // Sorted by file name, then each file becomes one line, e.g. "+358401000001\nCFGDN?\n"
            // becomes "+358401000001 CFGDN?".
            return Directory.GetFiles(dir, "*.txt").OrderBy(f => f)
                .Select(f => File.ReadAllText(f).TrimEnd('\n').Replace("\n", " ")).ToList();
        }

        /// <summary>On the Devices tab: record 05 with an alarm text, some numbers and the alarm filter.</summary>
        static void FillRecord(WindowHost<FormBRADETO330i2> host, int numbers)
        {
            host.Do(() =>
            {
                host.Control<TabControl>("tabControl1").SelectedTab = host.Control<TabPage>("Devices");
                // Index 5 is the record that composes as "CFG05=".
                host.Control<ComboBox>("RecIndex").SelectedIndex = 5;
                host.Control<CheckBox>("atnCheckBox").Checked = true;
                host.Control<Control>("atnTextBox").Text = "Door alarm";
                for (int i = 1; i <= numbers; i++)
                {
                    host.Control<CheckBox>("n" + i.ToString("00") + "CheckBox").Checked = true;
                    // For i = 1 this gives "+358401234501", 13 characters, which composes as the
                    // field "N0113+358401234501".
                    host.Control<TextBox>("n" + i.ToString("00") + "TextBox").Text = "+3584012345" + i.ToString("00");
                }
                host.Control<CheckBox>("AlarmsCheck").Checked = true;
            });
        }

        // ---- the jobs, through the window against the stand-in modem ----

        [Fact]
        public void ConnectShowsTheModemsStateAndDisconnectResetsIt()
        {
            using (StandIn modem = Modem("--operator \"TEST NET\" --imsi 244051234567890 --rssi 25 --roaming"))
            using (WindowHost<FormBRADETO330i2> host = Window())
            {
                Connect(host, modem);
                host.WaitFor(() => Shown(host, "bradetoNetworkStatus").Contains("TEST NET"), 30, "the operator's name");
                // The signal follows the usual rssi-to-dBm scale, -113 + 2 × 25 = -63 dBm.
                Assert.Equal("Network: Roaming | Operator: TEST NET | Signal: -63 dBm  BER: 0", Shown(host, "bradetoNetworkStatus"));
                Assert.StartsWith("SIM: Ready | IMSI: 244051234567890 |", Shown(host, "bradetoSimCardStatus"));

                // A second press of the same button disconnects; every status field then returns
                // to its empty or unknown text.
                host.Do(() => host.Control<Button>("buConnect").PerformClick());
                host.WaitFor(() => host.Control<Button>("buConnect").Text == "Connect", 30, "the disconnection");
                Assert.Equal("Network: Unregistered | Operator:  | Signal: -  BER: -", Shown(host, "bradetoNetworkStatus"));
                Assert.StartsWith("SIM: Unknown | IMSI:  |", Shown(host, "bradetoSimCardStatus"));
            }
        }

        [Fact]
        public void CheckBalanceShowsTheOperatorsAnswer()
        {
            using (StandIn modem = Modem("--balance 7.5"))
            using (WindowHost<FormBRADETO330i2> host = Window())
            {
                Connect(host, modem);
                // Single throws unless the SIM status control holds exactly one button, the one
                // that asks for the balance.
                host.Do(() => host.Control<Control>("bradetoSimCardStatus").Controls.OfType<Button>().Single().PerformClick());
                // The modem's 7.5 is expected back with two decimals, as "7.50 EUR".
                host.WaitFor(() => Shown(host, "bradetoSimCardStatus").Contains("Balance: Balance 7.50 EUR"), 60, "the balance");
            }
        }

        [Fact]
        public void RightClickComposesCommandsInPartsOrSaysTheyCannotBeSent()
        {
            using (WindowHost<FormBRADETO330i2> host = Window())
            {
                // A one-part query and a one-part write.
                host.Do(() => RightClick(host, "label30", "ReadCfg_SMS"));
                Assert.Equal("CFGDN?", host.Do(() => host.Control<TextBox>("SMS_textBox").Text));
                // The DN write composes from the current text of textBox_DN, so the name is typed
                // before the right-click.
                Type(host, "textBox_DN", "Hall");
                host.Do(() => RightClick(host, "label30", "WriteCfg_SMS"));
                Assert.Equal("CFGDN=Hall", host.Do(() => host.Control<TextBox>("SMS_textBox").Text));
                Assert.Equal("SMS 1/1", host.Do(() => host.Control<Label>("SMS_label1").Text));

                // An alarm record too long for one SMS: two parts, the selector shows each.
                FillRecord(host, 6);
                host.Do(() => RightClick(host, "label3", "WriteCfg_SMS"));
                // Composing a record switches the window to the SMS tab.
                Assert.Equal("SMS", host.Do(() => host.Control<TabControl>("tabControl1").SelectedTab.Name));
                Assert.Equal("SMS 1/2", host.Do(() => host.Control<Label>("SMS_label1").Text));
                // The selector's Maximum equals the number of parts.
                Assert.Equal(2, host.Do(() => host.Control<NumericUpDown>("SMS_TotalSMSnumber").Maximum));
                // Fields carry a two-digit length, e.g. ATN11 then the 11 characters "_Door
                // alarm", and N0113 then the 13-character number.
                Assert.StartsWith("CFG05=ATN11_Door alarmN0113+358401234501T01010N02", host.Do(() => host.Control<TextBox>("SMS_textBox").Text));
                host.Do(() => host.Control<NumericUpDown>("SMS_TotalSMSnumber").Value = 2);
                Assert.Equal("SMS 2/2", host.Do(() => host.Control<Label>("SMS_label1").Text));
                // The second part starts again with "CFG05=" and carries on from number 06.
                Assert.Equal("CFG05=N0613+358401234506T06010AED40" + new string('0', 40), host.Do(() => host.Control<TextBox>("SMS_textBox").Text));

                // Read-only and write-only commands say so and leave the composed SMS alone.
                Assert.Equal("The command 'Activated Alarms' is Read only!", Message(host, () => RightClick(host, "readListButton", "WriteCfg_SMS")));
                Assert.Equal("The command 'Delete ISM list' is Write only!", Message(host, () => RightClick(host, "label78", "ReadCfg_SMS")));
                Assert.Equal("SMS 2/2", host.Do(() => host.Control<Label>("SMS_label1").Text));
            }
        }

        [Fact]
        public void SendAllPartsGoesToEveryNumberAndEachIsDelivered()
        {
            using (StandIn modem = Modem())
            using (WindowHost<FormBRADETO330i2> host = Window())
            {
                Connect(host, modem);
                FillRecord(host, 6);
                host.Do(() => RightClick(host, "label3", "WriteCfg_SMS"));
                // The parts are taken from index 1 onwards, two of them here.
                string[] parts = host.Do(() => host.Form.SMSstringArray.Skip(1).Take(2).ToArray());
                Type(host, "cbPhone", Unit + "; " + Other);
                // The click and the read happen in one UI-thread call, so no status update can run
                // between them and every row is still Pending.
                List<string[]> rows = host.Do(() =>
                {
                    host.Control<Button>("Send_All_SMS_CMD").PerformClick();
                    return Rows(host);
                });
                // Two numbers times two parts gives four rows.
                Assert.Equal(4, rows.Count);
                Assert.All(rows, r => Assert.Equal("Pending", r[1]));
                WaitRows(host, r => r.Count(x => x[1].StartsWith("Delivered: ")) == 4, 90, "four deliveries");
                // Expected order is part 1 to both numbers, then part 2 to both.
                Assert.Equal(new[] { Unit + " " + parts[0], Other + " " + parts[0], Unit + " " + parts[1], Other + " " + parts[1] }, Sent(modem));
                Assert.Equal(4, Rows(host).Count);
            }
        }

        [Fact]
        public void SendGoesToEveryListedNumberAndARefusedOneShowsFailed()
        {
            using (StandIn modem = Modem("--refuse-send " + Refused))
            using (WindowHost<FormBRADETO330i2> host = Window())
            {
                Connect(host, modem);
                Type(host, "SMS_textBox", "CFGDN?");
                // Comma, space and semicolon all separate numbers, and the empty entry between
                // them adds no row, so exactly two SMS result.
                Type(host, "cbPhone", Refused + ", ;" + Unit);
                host.Do(() => host.Control<Button>("buSend").PerformClick());
                WaitRows(host, r => r.Count == 2 && r.All(x => x[1] != "Pending"), 120, "both SMS to be settled");
                // Waits separately for the delivery report, which can come after the row stops
                // being Pending.
                WaitRows(host, r => r.Any(x => x[1].StartsWith("Delivered: ") && x[3] == Unit), 60, "the delivery");
                Assert.Equal("Failed", Rows(host).Single(x => x[3] == Refused)[1]);
                // The refused number never reaches the outbox.
                Assert.Equal(new[] { Unit + " CFGDN?" }, Sent(modem));
            }
        }

        [Fact]
        public void IncomingSmsIsLoggedAndParseLoadsItIntoTheSettings()
        {
            using (StandIn modem = Modem())
            using (WindowHost<FormBRADETO330i2> host = Window())
            {
                Connect(host, modem);
                // The "07:" prefix selects record 7 when parsed.
                Receive(modem, Unit, "07:ATN05_GateBUZ10N0113+358401234501T01011");
                WaitRows(host, r => r.Count == 1, 60, "the incoming SMS");
                string[] row = Rows(host)[0];
                Assert.Equal(new[] { "Incoming", Unit, "07:ATN05_GateBUZ10N0113+358401234501T01011" }, new[] { row[0], row[3], row[4] });
                Assert.StartsWith("GSM Timestamp: ", row[1]);

                host.Do(() => host.Control<ListView>("lvLog").Items[0].Selected = true);
                Click(host, "ParseString");
                // "07:" sets RecIndex 7, "BUZ10" sets index 10 and "T01011" (length 01, value "1")
                // sets message type index 1.
                Assert.Equal(7, host.Do(() => host.Control<ComboBox>("RecIndex").SelectedIndex));
                Assert.Equal("Gate", host.Do(() => host.Control<Control>("atnTextBox").Text));
                Assert.Equal(10, host.Do(() => host.Control<ComboBox>("buzNumericUpDown").SelectedIndex));
                Assert.True(host.Do(() => host.Control<CheckBox>("n01CheckBox").Checked));
                Assert.Equal("+358401234501", host.Do(() => host.Control<TextBox>("n01TextBox").Text));
                Assert.Equal(1, host.Do(() => host.Control<ComboBox>("Msgtype1Box").SelectedIndex));
            }
        }

        [Fact]
        public void LogSortsCopiesClearsAndUndoes()
        {
            using (WindowHost<FormBRADETO330i2> host = Window())
            {
                // Three SMS waiting for a modem: one row each.
                host.Do(() => host.Control<TabControl>("tabControl1").SelectedTab = host.Control<TabPage>("SMS"));
                Type(host, "SMS_textBox", "CFGDL?");
                // Three numbers with mixed separators and an empty entry give three rows.
                Type(host, "cbPhone", "+3584022, +3584011;;+3584033");
                host.Do(() => host.Control<Button>("buSend").PerformClick());
                ListView log = host.Control<ListView>("lvLog");
                // Invoking the non-public OnColumnClick acts as a click on that column header;
                // column 3 holds the number.
                Action<int> header = c => host.Do(() => typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(log, new object[] { new ColumnClickEventArgs(c) }));
                Func<string> numbers = () => string.Join(",", Rows(host).Select(r => r[3]));

                // The first click sorts ascending, the second descending.
                header(3);
                Assert.Equal("+3584011,+3584022,+3584033", numbers());
                header(3);
                Assert.Equal("+3584033,+3584022,+3584011", numbers());

                // Selecting a row fills the number and text boxes; copy the row, its number, its text.
                Type(host, "cbPhone", "");
                // After the descending sort, row 1 is +3584022.
                host.Do(() => log.Items[1].Selected = true);
                Assert.Equal("+3584022", host.Do(() => host.Control<ComboBox>("cbPhone").Text));
                Assert.Equal("CFGDL?", host.Do(() => host.Control<ComboBox>("cbSend").Text));
                Click(host, "cmitCopyNumber");
                Assert.Equal("+3584022", host.Do(() => Clipboard.GetText()));
                Click(host, "cmitCopyText");
                Assert.Equal("CFGDL?", host.Do(() => Clipboard.GetText()));
                // This adds row 2 to the already selected row 1, so two lines are copied,
                // tab-separated and ending in "\t\r\n".
                host.Do(() => log.Items[2].Selected = true);
                Click(host, "cmitCopySelected");
                string copied = host.Do(() => Clipboard.GetText());
                Assert.Equal(2, copied.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Length);
                Assert.Contains("\t+3584022\tCFGDL?\t\r\n", copied);
                Assert.Contains("\t+3584011\tCFGDL?\t\r\n", copied);

                // Clear the selection, undo; clear all, undo.
                Click(host, "cmitClearSelected");
                Assert.Equal("+3584033", numbers());
                Click(host, "cmitUndoClear");
                Assert.Equal("+3584033,+3584022,+3584011", numbers());
                Click(host, "cmitClearAll");
                Assert.Empty(Rows(host));
                Click(host, "cmitUndoClear");
                Assert.Equal("+3584033,+3584022,+3584011", numbers());
            }
        }

        [Fact]
        public void LogNumbersAndTextsSurviveARestartThatConnectsAtStart()
        {
            // Collects exceptions raised on any thread during the test, including the modem's own
            // threads after the windows close; the test ends by asserting there were none.
            List<object> raised = new List<object>();
            UnhandledExceptionEventHandler record = (s, e) => { lock (raised) raised.Add(e.ExceptionObject); };
            AppDomain.CurrentDomain.UnhandledException += record;
            using (StandIn modem = Modem())
            {
                // Kept outside the using so its Folder can still be read when the second window is
                // created.
                WindowHost<FormBRADETO330i2> first = Window();
                using (WindowHost<FormBRADETO330i2> host = first)
                {
                    Connect(host, modem);
                    host.Do(() =>
                    {
                        host.Control<CheckBox>("cbConnectOnStartUp").Checked = true;
                        foreach (string number in new[] { Unit, Other })
                        {
                            host.Control<ComboBox>("cbPhone").Text = number;
                            host.Control<Button>("buAddPhone").PerformClick();
                        }
                        // After these removals only Unit and "CFGDN?" are expected to remain in
                        // the two lists after the restart.
                        host.Control<Button>("buRemovePhone").PerformClick();
                        host.Control<ComboBox>("cbSend").Text = "CFGDN?";
                        host.Control<Button>("buAdd").PerformClick();
                        host.Control<ComboBox>("cbSend").Text = "CFGDL?";
                        host.Control<Button>("buAdd").PerformClick();
                        host.Control<Button>("buRemove").PerformClick();
                        host.Control<ComboBox>("cbPhone").Text = Unit;
                        host.Control<TextBox>("SMS_textBox").Text = "CFGDN?";
                        host.Control<Button>("buSend").PerformClick();
                    });
                    // The delivered SMS is the one row expected to survive the restart.
                    WaitRows(host, r => r.Count == 1 && r[0][1].StartsWith("Delivered: "), 60, "the delivery");

                    // SMS still waiting when the window closes are not kept.
                    host.Do(() => host.Control<Button>("buConnect").PerformClick());
                    host.WaitFor(() => host.Control<Button>("buConnect").Text == "Connect", 30, "the disconnection");
                    // Sent while disconnected, these two stay Pending: three rows now, but only
                    // one after the restart.
                    Type(host, "cbPhone", Other + ";" + Unit);
                    host.Do(() => host.Control<Button>("buSend").PerformClick());
                    Assert.Equal(3, Rows(host).Count);
                }

                using (WindowHost<FormBRADETO330i2> host = Window(() =>
                {
                    // The first window's settings file is copied into the working directory before
                    // the form is constructed, so it is there when the form starts.
                    File.Copy(Path.Combine(first.Folder, "settings.osl"), "settings.osl");
                    return new FormBRADETO330i2();
                }))
                {
                    List<string[]> before = Rows(host);
                    Assert.Single(before);
                    Assert.Equal(new[] { "Outgoing", Unit, "CFGDN?" }, new[] { before[0][0], before[0][3], before[0][4] });
                    Assert.StartsWith("Delivered: ", before[0][1]);
                    Assert.Equal(new object[] { Unit }, host.Do(() => host.Control<ComboBox>("cbPhone").Items.Cast<object>().ToArray()));
                    Assert.Equal(new object[] { "CFGDN?" }, host.Do(() => host.Control<ComboBox>("cbSend").Items.Cast<object>().ToArray()));
                    Assert.True(host.Do(() => host.Control<CheckBox>("cbConnectOnStartUp").Checked));
                    // The saved port and the connect-at-start box together make the new window
                    // connect by itself, which WaitReady then confirms.
                    Assert.Equal(modem.Link, host.Do(() => host.Control<ComboBox>("cbPort").Text));
                    WaitReady(host);
                }

                // Closed while connected: the modem's threads, which go on, call the window no more.
                System.Threading.Thread.Sleep(1000);
            }
            AppDomain.CurrentDomain.UnhandledException -= record;
            lock (raised)
                Assert.Empty(raised);
        }

        [Fact]
        public void RelaySendsEachSmsEventToTheServerAndTheLogFileKeepsIt()
        {
            // Port 0 lets the system pick a free port; it is read back from LocalEndPoint for
            // nudPort.
            using (UdpClient server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (StandIn modem = Modem())
            {
                WindowHost<FormBRADETO330i2> host = Window();
                List<string> datagrams = new List<string>();
                using (host)
                {
                    Connect(host, modem);
                    host.Do(() =>
                    {
                        host.Control<TextBox>("tbServer").Text = "127.0.0.1";
                        host.Control<NumericUpDown>("nudPort").Value = ((IPEndPoint)server.Client.LocalEndPoint).Port;
                        host.Control<CheckBox>("cbRelay").Checked = true;
                        host.Control<ComboBox>("cbPhone").Text = Unit;
                        host.Control<TextBox>("SMS_textBox").Text = "CFGDN?";
                        host.Control<Button>("buSend").PerformClick();
                    });
                    WaitRows(host, r => r.Count == 1 && r[0][1].StartsWith("Delivered: "), 60, "the delivery");
                    Receive(modem, Other, "DN:Hall");
                    WaitRows(host, r => r.Count == 2, 60, "the incoming SMS");

                    // After 30 seconds Receive throws instead of blocking forever.
                    server.Client.ReceiveTimeout = 30000;
                    IPEndPoint from = null;
                    // Three datagrams are expected in order: the outgoing SMS, its delivery
                    // report, and the incoming SMS.
                    for (int i = 0; i < 3; i++)
                        datagrams.Add(Encoding.ASCII.GetString(server.Receive(ref from)));

                    // A server that cannot be found loses only the relay's copy.
                    host.Do(() => host.Control<TextBox>("tbServer").Text = "no-such-host.invalid");
                    Receive(modem, Other, "DN:Lost");
                    WaitRows(host, r => r.Count == 3, 60, "the SMS while the server is not found");
                }
                // Each datagram is tab-separated, starting with the event kind; Regex escapes the
                // "+" in the number.
                Assert.Matches("^Outgoing\tRef = 1,999010123456789\t.*\t" + Regex(Unit) + "\tCFGDN\\?$", datagrams[0]);
                Assert.Matches("^SMS delivery\t1,999010123456789\t", datagrams[1]);
                Assert.Matches("^Incoming\t.*\t" + Regex(Other) + "\tDN:Hall$", datagrams[2]);
                // The log file's first three lines match the datagrams exactly, and the fourth
                // holds the SMS the relay could not deliver.
                string[] log = File.ReadAllLines(Path.Combine(host.Folder, "logfile.txt"));
                Assert.Equal(datagrams, log.Take(3));
                Assert.Matches("^Incoming\t.*\tDN:Lost$", log[3]);
            }
        }

        static string Regex(string text)
        {
            // Escapes the text so characters such as "+" match literally in Assert.Matches.
            return System.Text.RegularExpressions.Regex.Escape(text);
        }

        // ---- the rule the composing rests on ----

        [Fact]
        public void ALongRecordSplitsIntoWholeFieldsThatEachFitOneSms()
        {
            using (WindowHost<FormBRADETO330i2> host = Window())
            {
                // Ten filled numbers with long texts push the record well past one SMS.
                FillRecord(host, 10);
                host.Do(() =>
                {
                    host.Control<CheckBox>("buzCheckBox").Checked = true;
                    // Index 12 composes as "BUZ12" and dtcformatType index 1 as "DTC1".
                    host.Control<ComboBox>("buzNumericUpDown").SelectedIndex = 12;
                    host.Control<CheckBox>("dtcCheckBox").Checked = true;
                    host.Control<ComboBox>("dtcformatType").SelectedIndex = 1;
                    host.Control<TextBox>("dtsTextBox").Text = "Stamp";
                    for (int i = 1; i <= 10; i++)
                    {
                        host.Control<TextBox>("n" + i.ToString("00") + "TextBox").Text = "+35840123456789" + i.ToString("00");
                        host.Control<ComboBox>("Msgtype" + i + "Box").SelectedIndex = 7;
                        host.Control<TextBox>("t" + i.ToString("00") + "TextBox").Text = "Text of row " + i;
                    }
                    RightClick(host, "label3", "WriteCfg_SMS");
                });
                // Maximum is a decimal; it gives the number of parts.
                int count = (int)host.Do(() => host.Control<NumericUpDown>("SMS_TotalSMSnumber").Maximum);
                string[] parts = host.Do(() => host.Form.SMSstringArray.Skip(1).Take(count).ToArray());

                // Most fields are a tag, a two-digit length and that many characters, e.g.
                // "DTS05Stamp"; ":Text of row 10" has 15 characters, so T10 takes "15" where the
                // others take "14".
                List<string> fields = new List<string> { "ATN11_Door alarm", "BUZ12", "DTC1", "DTS05Stamp" };
                for (int i = 1; i <= 10; i++)
                {
                    fields.Add("N" + i.ToString("00") + "17+35840123456789" + i.ToString("00"));
                    fields.Add("T" + i.ToString("00") + (i < 10 ? "14" : "15") + ":Text of row " + i);
                }
                fields.Add("AED40" + new string('0', 40));

                Assert.Equal(4, count);
                Assert.Equal("SMS 1/4", host.Do(() => host.Control<Label>("SMS_label1").Text));
                // Each part is the record's prefix and whole fields, in order, and fits one SMS.
                int field = 0;
                // Each part must be at most 160 characters, the length of one plain-text SMS.
                foreach (string part in parts)
                {
                    Assert.True(part.Length <= 160, part);
                    string rest = part;
                    Assert.StartsWith("CFG05=", rest);
                    // Removes the 6-character "CFG05=" prefix that every part repeats.
                    rest = rest.Substring(6);
                    while (rest.Length > 0)
                    {
                        // field runs on across parts, so a field split between two parts fails
                        // here.
                        Assert.StartsWith(fields[field], rest);
                        rest = rest.Substring(fields[field++].Length);
                    }
                }
                // Every expected field was consumed, none missing at the end.
                Assert.Equal(fields.Count, field);
            }
        }
    }
}
