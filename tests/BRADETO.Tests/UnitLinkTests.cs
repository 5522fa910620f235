using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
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
            return host.Ready(() => host.WaitFor(() => log.Text.Contains("#EXT?"), 30, "the unit's greeting"));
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

        // ---- helpers: the window's Devices-tab controls, driven as a user drives them ----

        /// <summary>Clicks a button as a user does; does not wait, since its handler may show a box.</summary>
        static void Click(WindowHost<FormBRADETO330i2> host, string button)
        {
            host.Form.BeginInvoke(new Action(() => host.Control<Button>(button).PerformClick()));
        }

        static void ShowTab(WindowHost<FormBRADETO330i2> host, string page)
        {
            host.Do(() => host.Control<TabControl>("tabControl1").SelectedTab = host.Control<TabPage>(page));
        }

        /// <summary>Waits until no command is outstanding and the tabs take clicks again.</summary>
        static void Idle(WindowHost<FormBRADETO330i2> host)
        {
            host.WaitFor(() => !(bool)host["commandSent"] && ((StringCollection)host["commandCollection"]).Count == 0
                && host.Control<TabControl>("tabControl1").Enabled, 30, "the window to be idle");
        }

        /// <summary>Waits for a line in the window's log (its echo of what the unit sent).</summary>
        static void WaitForLog(WindowHost<FormBRADETO330i2> host, string text, int seconds = 20)
        {
            host.WaitFor(() => host.Control<TextBox>("textBox1").Text.Contains(text), seconds, "\"" + text + "\" in the log");
        }

        /// <summary>The lines the unit received, in order, as it logged them.</summary>
        static string[] Received(UnitStandIn unit, string prefix)
        {
            return unit.Unit.Log.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l.Contains(" unit: <- " + prefix))
                .Select(l => l.Substring(l.IndexOf(" unit: <- ") + 10)).ToArray();
        }

        static void WaitForUnit(WindowHost<FormBRADETO330i2> host, UnitStandIn unit, string line)
        {
            host.WaitFor(() => Received(unit, line).Contains(line), 20, "the unit to receive " + line);
        }

        /// <summary>Picks the record index and presses Enter in the index box.</summary>
        static void EnterIndex(WindowHost<FormBRADETO330i2> host, int index)
        {
            host.Do(() =>
            {
                ComboBox box = host.Control<ComboBox>("RecIndex");
                box.SelectedIndex = index;
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(box, new object[] { new KeyPressEventArgs('\r') });
            });
        }

        /// <summary>Reads a record with the Read button and waits for the unit's reply to be shown.</summary>
        static void ReadRecord(WindowHost<FormBRADETO330i2> host, int index, string reply)
        {
            Idle(host);
            host.Do(() => { host.Control<TextBox>("textBox1").Clear(); host.Control<ComboBox>("RecIndex").SelectedIndex = index; });
            Click(host, "readButton");
            WaitForLog(host, "> " + reply);
            Idle(host);
        }

        /// <summary>
        /// Writes the form with the Write button, answering "Are you sure?" with Yes, and waits until
        /// the unit has taken every chunk.
        /// </summary>
        static void WriteRecord(WindowHost<FormBRADETO330i2> host, UnitStandIn unit, string code)
        {
            Idle(host);
            Click(host, "writeButton");
            Assert.Equal("Are you sure?", host.CloseMessageBox(10, "Yes"));
            host.WaitFor(() => Received(unit, "AT!CFG" + code + "=").Length > 0, 20, "the record to go out");
            Idle(host);
        }

        /// <summary>Clicks Write and returns the refusal shown.</summary>
        static string Refusal(WindowHost<FormBRADETO330i2> host)
        {
            Click(host, "writeButton");
            return host.CloseMessageBox(10);
        }

        static void Row(WindowHost<FormBRADETO330i2> host, int i, string number, int type, string text)
        {
            host.Do(() =>
            {
                host.Control<CheckBox>(string.Format("n{0:00}CheckBox", i)).Checked = true;
                host.Control<TextBox>(string.Format("n{0:00}TextBox", i)).Text = number;
                host.Control<ComboBox>("Msgtype" + i + "Box").SelectedIndex = type;
                host.Control<TextBox>(string.Format("t{0:00}TextBox", i)).Text = text;
            });
        }

        /// <summary>Everything the Devices tab shows of a record, as one string.</summary>
        static string Record(WindowHost<FormBRADETO330i2> host)
        {
            return host.Do(() =>
            {
                StringBuilder b = new StringBuilder();
                foreach (string n in new[] { "RecIndex", "atn_fun_combo", "buzNumericUpDown", "rlyNumericUpDown", "dtcformatType" })
                    b.Append(n + "=" + host.Control<ComboBox>(n).SelectedIndex + " ");
                foreach (string n in new[] { "Broadcast_checkBox_1", "Broadcast_checkBox_2", "buzCheckBox", "rlyCheckBox", "dtcCheckBox", "AlarmsCheck" })
                    b.Append(n + "=" + host.Control<CheckBox>(n).Checked + " ");
                b.Append("atn=" + host.Control<ComboBox>("atnTextBox").Text + " dts=" + host.Control<TextBox>("dtsTextBox").Text);
                for (int i = 1; i <= 10; i++)
                    b.AppendFormat(" | {0} {1} {2} {3}", host.Control<CheckBox>(string.Format("n{0:00}CheckBox", i)).Checked,
                        host.Control<TextBox>(string.Format("n{0:00}TextBox", i)).Text,
                        host.Control<ComboBox>("Msgtype" + i + "Box").SelectedIndex, host.Control<TextBox>(string.Format("t{0:00}TextBox", i)).Text);
                CheckedListBox alarms = host.Control<CheckedListBox>("AlarmsListBox");
                b.Append(" | alarms ");
                for (int i = 0; i < alarms.Items.Count; i++)
                    b.Append(alarms.GetItemChecked(i) ? '1' : '0');
                return b.ToString();
            });
        }

        // ---- jobs 3, 4, 5: alarm records ----

        [Fact]
        public void WritesReadsBackAndClearsAlarmRecords()
        {
            using (UnitStandIn unit = new UnitStandIn("i2"))
            using (WindowHost<FormBRADETO330i2> host = Connect())
            {
                Unlock(host);
                ShowTab(host, "Devices");
                ReadRecord(host, 7, "07:ATN00\r\n");
                string empty = Record(host);
                host.WaitFor(() => host.Control<Button>("writeButton").Enabled, 10, "Write to be enabled by the read");

                // Record 07 as in the worked example A (row 3 a phone number): the checks refuse it
                // while a field is bad, and nothing goes to the unit. (Broadcast is enabled only in
                // device modes 1 and 2; its tick counts either way.)
                host.Do(() =>
                {
                    host.Control<ComboBox>("atnTextBox").Text = "Gate";
                    host.Control<CheckBox>("Broadcast_checkBox_2").Checked = true;
                    host.Control<CheckBox>("buzCheckBox").Checked = true;
                    host.Control<ComboBox>("buzNumericUpDown").SelectedIndex = 5;
                    host.Control<CheckBox>("rlyCheckBox").Checked = true;
                    host.Control<ComboBox>("rlyNumericUpDown").SelectedIndex = 10;
                    host.Control<CheckBox>("dtcCheckBox").Checked = true;
                    host.Control<ComboBox>("dtcformatType").SelectedIndex = 1;
                });
                Row(host, 1, "+46701234567", 2, "");
                Row(host, 3, "+46709876543", 7, "Door");
                Assert.Equal("User defined text cannot be empty!", Refusal(host));
                host.Do(() => host.Control<TextBox>("dtsTextBox").Text = "Alarm");
                Row(host, 3, "+46709876543", 7, "Doo");
                Assert.Equal("User defined text cannot be less than 4 characters!", Refusal(host));
                Row(host, 3, "+46709876543", 6, ":Door");
                Assert.Equal("User defined text cannot be start with ':' ", Refusal(host));
                Row(host, 3, "+46709876543", 8, "");
                Assert.Equal("ISM Devices lost list format can not be used with this Alarm type!", Refusal(host));
                Assert.Empty(Received(unit, "AT!CFG07="));

                Row(host, 3, "+46709876543", 7, "Door open");
                host.Do(() =>
                {
                    host.Control<CheckBox>("AlarmsCheck").Checked = true;
                    foreach (int i in new[] { 0, 2, 31 })
                        host.Control<CheckedListBox>("AlarmsListBox").SetItemChecked(i, true);
                });
                string a = Record(host);
                WriteRecord(host, unit, "07");
                Assert.Equal(new[] { "AT!CFG07=ATN05#GateBUZ05RLY10DTC1DTS05AlarmN0112+46701234567T01012N0312+46709876543T0310:Door open"
                    + "AED40" + "1010000000000000000000000000000" + "000000" + "100" }, Received(unit, "AT!CFG07="));

                // Clear empties the form; reading the record back shows what was written.
                host.Do(() => host.Control<Button>("clearButton").PerformClick());
                Assert.Equal(empty, Record(host));
                ReadRecord(host, 7, "07:ATN05#Gate");
                Assert.Equal(a, Record(host));

                // Record 05: "Network routers" goes out as TAG, buzzer item 61 as 99, date format 2
                // with an empty DTS, a type-6 text; "Check all" from the list's menu sets every AED
                // flag the list maps, "Uncheck all" clears the list.
                host.Do(() =>
                {
                    host.Control<Button>("clearButton").PerformClick();
                    host.Control<ComboBox>("RecIndex").SelectedIndex = 5;
                    host.Control<ComboBox>("atnTextBox").Text = "Network routers";
                    host.Control<CheckBox>("buzCheckBox").Checked = true;
                    host.Control<ComboBox>("buzNumericUpDown").SelectedIndex = 61;
                    host.Control<CheckBox>("dtcCheckBox").Checked = true;
                    host.Control<ComboBox>("dtcformatType").SelectedIndex = 2;
                    host.Control<CheckBox>("AlarmsCheck").Checked = true;
                    host.Control<ToolStripMenuItem>("CheckMenu").PerformClick();
                });
                Row(host, 2, "+4670", 6, "Call me");
                string b = Record(host);
                Assert.Contains("alarms " + new string('1', 34), b);
                WriteRecord(host, unit, "05");
                Assert.Equal(new[] { "AT!CFG05=ATN04_TAGBUZ99DTC2DTS00N0205+4670T0207Call meAED40" + new string('1', 31) + "000000111" },
                    Received(unit, "AT!CFG05="));
                host.Do(() => host.Control<ToolStripMenuItem>("UncheckMenu").PerformClick());
                Assert.Contains("alarms " + new string('0', 34), Record(host));
                ReadRecord(host, 5, "05:ATN04_TAG");
                Assert.Equal(b, Record(host));

                // A long record 42 goes out in chunks (the first replaces the record, the others add
                // to it); Enter in the index box reads it back whole.
                host.Do(() =>
                {
                    host.Control<Button>("clearButton").PerformClick();
                    host.Control<ComboBox>("RecIndex").SelectedIndex = 42;
                    host.Control<ComboBox>("atnTextBox").Text = "Main entrance alarm panel";
                    host.Control<CheckBox>("buzCheckBox").Checked = true;
                    host.Control<ComboBox>("buzNumericUpDown").SelectedIndex = 20;
                    host.Control<CheckBox>("rlyCheckBox").Checked = true;
                    host.Control<ComboBox>("rlyNumericUpDown").SelectedIndex = 3;
                    host.Control<CheckBox>("AlarmsCheck").Checked = true;
                    host.Control<CheckedListBox>("AlarmsListBox").SetItemChecked(33, true);
                });
                for (int i = 1; i <= 10; i++)
                    Row(host, i, "+4670" + new string((char)('0' + i % 10), 7), i <= 3 ? 6 : i % 6, i <= 3 ? "Text number " + i : "");
                string d = Record(host);
                WriteRecord(host, unit, "42");
                string[] chunks = Received(unit, "AT!CFG42=");
                Assert.Equal(3, chunks.Length);
                Assert.StartsWith("AT!CFG42=ATN26_Main entrance alarm panelBUZ20RLY03N0112+46701111111T0113Text number 1", chunks[0]);
                Assert.StartsWith("AT!CFG42=N", chunks[1]);
                Assert.EndsWith("AED40" + new string('0', 39) + "1", chunks[2]);
                Assert.True(chunks.All(c => c.Length <= 3 + 160), "a chunk is too long: " + string.Join(" / ", chunks));
                host.Do(() => { host.Control<TextBox>("textBox1").Clear(); host.Control<Button>("clearButton").PerformClick(); });
                EnterIndex(host, 42);
                WaitForLog(host, "> 42:ATN26_Main entrance alarm panel");
                Idle(host);
                Assert.Equal(d, Record(host));

                // Named record IL as in example B, read back with the Read button.
                host.Do(() =>
                {
                    host.Control<Button>("clearButton").PerformClick();
                    host.Control<ComboBox>("RecIndex").SelectedIndex = 96;
                    host.Control<ComboBox>("atn_fun_combo").SelectedIndex = 1;
                    host.Control<CheckBox>("Broadcast_checkBox_1").Checked = true;
                    host.Control<CheckBox>("rlyCheckBox").Checked = true;
                    host.Control<ComboBox>("rlyNumericUpDown").SelectedIndex = 61;
                });
                Row(host, 1, "+4670000", 8, "");
                string il = Record(host);
                WriteRecord(host, unit, "IL");
                Assert.Equal(new[] { "AT!CFGIL=ATN012RLY99N0108+4670000T01018" }, Received(unit, "AT!CFGIL="));
                host.Do(() => host.Control<Button>("clearButton").PerformClick());
                ReadRecord(host, 96, "IL:ATN012RLY99N0108+4670000T01018");
                Assert.Equal(il, Record(host));

                // Enter in the index box reads record 00 and the other named records by their codes.
                string[] codes = { "00", "PB", "CA", "EA", "LB", "SD" };
                int[] indexes = { 0, 97, 98, 99, 100, 101 };
                for (int k = 0; k < codes.Length; k++)
                {
                    Idle(host);
                    host.Do(() => host.Control<TextBox>("textBox1").Clear());
                    EnterIndex(host, indexes[k]);
                    WaitForLog(host, "> " + codes[k] + (k == 0 ? ":ATN00" : ":ATN010") + "\r\n");
                    Assert.Equal(indexes[k], host.Do(() => host.Control<ComboBox>("RecIndex").SelectedIndex));
                }
                Assert.Equal(codes.Select(c => "AT!CFG" + c + "?"), Received(unit, "AT!CFG").Where(l => !l.Contains("=")).Skip(5));
            }
        }

        // ---- jobs 6, 7, 8: raw commands, factory reset, the unit's clock ----

        /// <summary>Sends with button5 ("Send") or button4 ("Send all"), answering Yes.</summary>
        static void Send(WindowHost<FormBRADETO330i2> host, string button)
        {
            Idle(host);
            Click(host, button);
            Assert.Equal("Are you sure?", host.CloseMessageBox(10, "Yes"));
        }

        [Fact]
        public void SendsRawCommandsResetsToFactorySettingsAndSetsTheClock()
        {
            using (UnitStandIn unit = new UnitStandIn("i2"))
            using (WindowHost<FormBRADETO330i2> host = Connect())
            {
                Unlock(host);
                ShowTab(host, "Devices");

                // One command typed in the command box, then every command of its list.
                host.Do(() => host.Control<ComboBox>("Command_text").Text = "07=ATN05_Gate");
                Send(host, "button5");
                WaitForUnit(host, unit, "AT!CFG07=ATN05_Gate");
                ReadRecord(host, 7, "07:ATN05_Gate");
                Assert.Equal("Gate", host.Do(() => host.Control<ComboBox>("atnTextBox").Text));
                Send(host, "button4");
                WaitForLog(host, "> Stand-in unit software");
                Idle(host);
                Assert.Equal(new[] { "AT!CFGID?", "AT!CFGDN?", "AT!CFGSW?" }, Received(unit, "AT!CFG").Where(l => !l.Contains("=") && !l.Contains("07")));
                Assert.Contains("> ID:00000000\r\n> OK\r\n> DN:\r\n> OK\r\n", host.Log());

                // Factory settings: afterwards the record reads as never written.
                Idle(host);
                Click(host, "deleteButton");
                Assert.Equal("Are you sure?", host.CloseMessageBox(10, "Yes"));
                WaitForUnit(host, unit, "AT!CFGDELALL");
                ReadRecord(host, 7, "07:ATN00\r\n");
                Assert.Equal("", host.Do(() => host.Control<ComboBox>("atnTextBox").Text));

                // The unit's clock is set to the PC's time.
                ShowTab(host, "General");
                Idle(host);
                DateTime before = DateTime.Now.AddSeconds(-1);
                host.Do(() => host.Control<TextBox>("textBox1").Clear());
                Click(host, "timeButton");
                host.WaitFor(() => Received(unit, "AT!CDT").Length == 1, 20, "the clock command");
                DateTime set = DateTime.ParseExact(Received(unit, "AT!CDT")[0].Substring(6), "yyMMddHHmmss", CultureInfo.InvariantCulture);
                Assert.InRange(set, before.AddSeconds(-1), DateTime.Now.AddSeconds(1));
                WaitForLog(host, "> OK");
                Idle(host);
            }
        }

        // ---- the rules the jobs rest on ----

        /// <summary>
        /// A command ends with OK or "+CPIN: READY"; ERROR shows what failed, turns the log red and
        /// drops the rest of the batch; a unit that stays silent gives the time-out (about a minute).
        /// </summary>
        [Fact]
        public void EndsCommandsOnOkOrErrorAndTimesOutWhenTheUnitIsSilent()
        {
            using (UnitStandIn unit = new UnitStandIn("i2"))
            using (WindowHost<FormBRADETO330i2> host = Connect())
            {
                Unlock(host);
                TextBox log = host.Control<TextBox>("textBox1");

                // "+CPIN: READY" alone ends the modem query, and the next query goes out after it.
                ShowTab(host, "GSM");
                host.Do(() => host.Control<ComboBox>("read_command_combo").SelectedIndex = 3);
                Click(host, "CommandButton");
                WaitForLog(host, "> +CPIN: READY\r\n> OK\r\n");
                Idle(host);
                host.Do(() => host.Control<ComboBox>("read_command_combo").SelectedIndex = 8);
                Click(host, "CommandButton");
                WaitForLog(host, "> Stand-in unit software 1.00\r\n> OK\r\n");
                Idle(host);

                // ERROR: the failed command is named, the log turns red, the rest of the batch is
                // dropped (a command list whose first item the unit refuses). A refused ISM command
                // has its own message.
                ShowTab(host, "Devices");
                host.Do(() => host.Control<ComboBox>("Command_text").Items.Insert(0, "XX=1"));
                Send(host, "button4");
                WaitForLog(host, ">Error with: \"CFGXX=1\" (command or parameter(s) not supported by unit or timing ERROR.");
                Idle(host);
                Assert.Equal(Color.Red, host.Do(() => log.BackColor));
                Assert.Equal(new[] { "AT!CFGXX=1" }, Received(unit, "AT!CFGXX"));
                Assert.Empty(Received(unit, "AT!CFGID?"));
                host.Do(() => host.Control<ComboBox>("Command_text").Text = "ISMXX=1");
                Send(host, "button5");
                WaitForLog(host, ">Writing ISM parameters not successful, try again !");
                Idle(host);

                // A unit that never answers: the time-out message, and the window takes commands again.
                unit.Unit.Signal("STOP");
                host.Do(() => host.Control<ComboBox>("Command_text").Text = "DN?");
                Send(host, "button5");
                host.WaitFor(() => (bool)host["commandSent"], 10, "the command to go out");
                host.Do(() => log.Clear());
                WaitForLog(host, ">Command Timeout!", 120);
                Assert.Equal(Color.Red, host.Do(() => log.BackColor));
                Idle(host);
                unit.Unit.Signal("CONT");
            }
        }

        /// <summary>Record lines the Devices tab cannot show are refused with a message.</summary>
        [Fact]
        public void ParserRefusesRecordsItCannotShowAndClearsAnUnwrittenOne()
        {
            using (WindowHost<FormBRADETO330i2> host = new WindowHost<FormBRADETO330i2>(() => new FormBRADETO330i2()))
            {
                MethodInfo parse = typeof(FormBRADETO330i2).GetMethod("ParseCommand", BindingFlags.Instance | BindingFlags.NonPublic);
                Action<string> feed = line => host.Form.BeginInvoke(new Action(() => parse.Invoke(host.Form, new object[] { line, false })));

                // A record that was never written (example C) clears the alarm text and broadcast.
                host.Do(() => parse.Invoke(host.Form, new object[] { "12:ATN05#Gate", false }));
                Assert.Equal("Gate", host.Do(() => host.Control<ComboBox>("atnTextBox").Text));
                host.Do(() => parse.Invoke(host.Form, new object[] { "12:ATN00", false }));
                Assert.Equal("", host.Do(() => host.Control<ComboBox>("atnTextBox").Text));
                Assert.False(host.Do(() => host.Control<CheckBox>("Broadcast_checkBox_2").Checked));
                Assert.Equal(12, host.Do(() => host.Control<ComboBox>("RecIndex").SelectedIndex));

                // Indexes 96 and up exist only under their names; an AED field must hold 40 flags.
                feed("96:ATN00");
                Assert.Equal("String not supported!", host.CloseMessageBox(10));
                feed("12:AED03111");
                Assert.Equal("AED03111\r\nString not supported!", host.CloseMessageBox(10));
            }
        }

        // ---- job 9: print ----

        /// <summary>Where Debian's cups-pdf writes (its Out setting, ~/PDF by default).</summary>
        static string PdfFolder()
        {
            string home = Environment.GetEnvironmentVariable("HOME");
            string folder = "${HOME}/PDF";
            const string conf = "/etc/cups/cups-pdf.conf";
            if (File.Exists(conf))
                foreach (string line in File.ReadAllLines(conf))
                    if (line.StartsWith("Out "))
                        folder = line.Substring(4).Trim();
            return folder.Replace("${HOME}", home);
        }

        [Fact]
        public void PrintsTheWindowToTheDefaultPrinter()
        {
            string folder = PdfFolder();
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0];
            using (WindowHost<FormBRADETO330i2> host = new WindowHost<FormBRADETO330i2>(() => new FormBRADETO330i2()))
            {
                host.Do(() => host.Control<Button>("button3").PerformClick());
                string[] pdfs = null;
                host.WaitFor(() =>
                {
                    pdfs = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Except(before).ToArray() : new string[0];
                    return pdfs.Length > 0 && new FileInfo(pdfs[0]).Length > 0;
                }, 60, "a PDF from the default printer in " + folder);
                byte[] start = new byte[4];
                using (FileStream pdf = File.OpenRead(pdfs[0]))
                    pdf.Read(start, 0, 4);
                Assert.Equal("%PDF", Encoding.ASCII.GetString(start));
            }
        }

        // ---- job 10: open the working folder ----

        [Fact]
        public void FolderPicturesOpenTheWorkingFolder()
        {
            // A recording xdg-open stands first on PATH, for this test only.
            string bin = Path.Combine(Path.GetTempPath(), "bradeto-xdg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(bin);
            string record = Path.Combine(bin, "opened.txt");
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + record + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                using (WindowHost<FormBRADETO330i2> host = new WindowHost<FormBRADETO330i2>(() => new FormBRADETO330i2()))
                {
                    MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                    host.Do(() => click.Invoke(host.Control<PictureBox>("pictureBox7"), new object[] { EventArgs.Empty }));
                    host.Do(() => click.Invoke(host.Control<PictureBox>("pictureBox10"), new object[] { EventArgs.Empty }));
                    host.WaitFor(() => File.Exists(record) && File.ReadAllLines(record).Length == 2, 20, "xdg-open");
                    Assert.All(File.ReadAllLines(record), line => Assert.Equal(host.Folder, line));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }
    }
}
