/*
 * Drives FormBRADETO330 end to end through WindowHost, mostly with a UnitStandIn in its "330" mode
 * answering on the serial port. Each test opens the window and waits for the port. For most work
 * it first unlocks external mode with UnitStandIn.Pin through Unlocked. Actions run on the UI
 * thread through host.Do or BeginInvoke. Modal message boxes and the SMS form are found in
 * Application.OpenForms and closed by setting DialogResult. Results are read from the controls,
 * the log text, the sent-lines box textBox2 and the queued command strings. Idle waits for the
 * queue to drain between steps, and the Collection attribute keeps these tests from running in
 * parallel with the rest of the "windows" collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Start_Project;
using Xunit;

namespace BRADETO.Tests
{
    /// <summary>The BRADETO 330 unit's window (BRADETO330.exe) against the stand-in unit in its 330 mode.</summary>
    [Collection("windows")]
    public class Form330Tests
    {
        static WindowHost<FormBRADETO330> Open()
        {
            // The form is built by the factory handed to WindowHost rather than here, so
            // WindowHost controls when and on which thread it is created.
            return new WindowHost<FormBRADETO330>(() => new FormBRADETO330());
        }

        /// <summary>The window connected to the stand-in unit and in external mode (the PIN typed, External Mode pressed).</summary>
        static WindowHost<FormBRADETO330> Unlocked()
        {
            WindowHost<FormBRADETO330> host = Open();
            return host.Ready(() =>
            {
                // The order matters. The port must be open before the PIN and the External Mode
                // press can reach the unit. The read button turning enabled is the sign that the
                // unit's init line came back.
                host.WaitFor(() => (bool)host["serialPortIsOpen"], 30, "the unit's port");
                host.Do(() => host.Control<TextBox>("passwordTextBox").Text = UnitStandIn.Pin);
                Click(host, "extModeButton");
                host.WaitFor(() => host.Control<Button>("readButton").Enabled, 20, "the GSM init line");
            });
        }

        static void Click(WindowHost<FormBRADETO330> host, string button)
        {
            // PerformClick runs on the UI thread through host.Do, so the click handler runs as it
            // would for a user. A handler that shows a modal box would block here; Answers is used
            // for those.
            host.Do(() => host.Control<Button>(button).PerformClick());
        }

        /// <summary>Waits until every queued command has had its answer.</summary>
        static void Idle(WindowHost<FormBRADETO330> host)
        {
            // Both conditions are needed. In ConnectsAndEntersExternalModeWithThePassword,
            // commandSent is true while a read awaits its reply, so an empty queue alone can still
            // leave the last answer outstanding.
            host.WaitFor(() => ((StringCollection)host["commandCollection"]).Count == 0 && !(bool)host["commandSent"], 30, "the unit's answers");
        }

        /// <summary>
        /// Runs the action on the UI thread, answers the message boxes it shows in turn, and
        /// returns their texts once the action is done.
        /// </summary>
        static string[] Answers(WindowHost<FormBRADETO330> host, Action action, params DialogResult[] answers)
        {
            bool done = false;
            // BeginInvoke posts the action instead of waiting for it. The modal boxes it opens
            // would otherwise block this thread, and the loop below could never answer them. done
            // turns true only after the action has returned, and so after every box has been
            // closed.
            host.Form.BeginInvoke(new Action(() => { action(); done = true; }));
            List<Form> seen = new List<Form>();
            List<string> texts = new List<string>();
            foreach (DialogResult answer in answers)
                host.WaitFor(() =>
                {
                    // Boxes already answered are skipped by reference. If the handler opens a
                    // second box, the next pass picks the new one and not one that is still
                    // closing.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !seen.Contains(f));
                    if (box == null)
                        return false;
                    seen.Add(box);
                    // The text is read by reflection from the box form's private msgbox_text
                    // field, because the box shows no public property for it.
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    // Setting DialogResult on a modal form closes it and hands that result back to
                    // the waiting MessageBox.Show.
                    box.DialogResult = answer;
                    return true;
                }, 30, "a message box");
            // Waiting for done makes sure the handler's work after its last box, such as queuing
            // commands, has finished before the texts are returned.
            host.WaitFor(() => done, 30, "the handler to return");
            return texts.ToArray();
        }

        /// <summary>Presses the button and answers its message box; queued gets what the press queued.</summary>
        static string Answer(WindowHost<FormBRADETO330> host, string button, DialogResult answer, List<string> queued = null)
        {
            // Only the first box's text is returned. Presses that show more than one box use
            // Answers directly.
            return Answers(host, () =>
            {
                host.Control<Button>(button).PerformClick();
                if (queued != null)
                    queued.AddRange(((StringCollection)host["commandCollection"]).Cast<string>());
            }, answer)[0];
        }

        /// <summary>Types into a box and moves the focus on (to the Clear button), as a user does.</summary>
        static Action Type(WindowHost<FormBRADETO330> host, string box, string text)
        {
            return () =>
            {
                // Focus goes to the box and then moves to the Clear button. Moving ActiveControl
                // off the box raises its leave and validation handling, which is where the window
                // checks typed input; the four-character password check in
                // ConnectsAndEntersExternalModeWithThePassword relies on it. Set, by contrast,
                // only writes Text.
                host.Form.ActiveControl = host.Control<Control>(box);
                host.Control<Control>(box).Text = text;
                host.Form.ActiveControl = host.Control<Control>("clearButton");
            };
        }

        static void TypeIndex(WindowHost<FormBRADETO330> host, string code)
        {
            // The index is typed into the combo box's text, as a code such as "05", rather than
            // picked from its list.
            host.Do(Type(host, "indexComboBox", code));
        }

        static void Check(WindowHost<FormBRADETO330> host, params string[] boxes)
        {
            host.Do(() =>
            {
                // host[b] yields the control itself; it is checked as a CheckBox if it is one and
                // otherwise cast to a RadioButton.
                foreach (string b in boxes)
                    if (host[b] is CheckBox)
                        ((CheckBox)host[b]).Checked = true;
                    else
                        ((RadioButton)host[b]).Checked = true;
            });
        }

        static void Set(WindowHost<FormBRADETO330> host, string box, string text)
        {
            // Only Text is written and the focus is left where it is, so no leave handler of the
            // box runs.
            host.Do(() => host.Control<TextBox>(box).Text = text);
        }

        [Fact]
        public void ConnectsAndEntersExternalModeWithThePassword()
        {
            // The unit is kept in a variable so that it can be disposed in the middle of the test,
            // which unplugs it.
            UnitStandIn unit = new UnitStandIn("330");
            using (unit)
            using (WindowHost<FormBRADETO330> host = Open())
            {
                host.WaitFor(() => (bool)host["serialPortIsOpen"], 30, "the unit's port");
                // Before external mode is entered, the status LED is red and the External Mode
                // button is shown.
                Assert.Equal(Color.Red, host.Do(() => host.Control<Button>("devStatusLed").BackColor));
                Assert.True(host.Shown("extModeButton"));

                // A password that is not 4 characters is refused when the box is left.
                host.Form.BeginInvoke(Type(host, "passwordTextBox", "12"));
                Assert.Equal("It has to be consist of 4 characters!", host.CloseMessageBox(20));
                // After refusing the two-character password, the window clears the box.
                host.WaitFor(() => host.Control<TextBox>("passwordTextBox").Text == "", 20, "the password box cleared");

                host.Do(() => host.Control<TextBox>("passwordTextBox").Text = "9999");
                Click(host, "extModeButton");
                // A four-character but wrong password reaches the unit. The refusal shows in
                // textBox1, quoting the password typed, while the LED stays red and reading stays
                // off.
                host.WaitFor(() => host.Control<TextBox>("textBox1").Text.Contains(">The password that you have entered \"9999\" is wrong!\r\n"), 20, "the refusal");
                Assert.Equal(Color.Red, host.Do(() => host.Control<Button>("devStatusLed").BackColor));
                Assert.False(host.Do(() => host.Control<Button>("readButton").Enabled));

                host.Do(() => host.Control<TextBox>("passwordTextBox").Text = UnitStandIn.Pin);
                Click(host, "extModeButton");
                host.WaitFor(() => host.Control<Button>("readButton").Enabled, 20, "the GSM init line");
                Assert.Equal(Color.Green, host.Do(() => host.Control<Button>("devStatusLed").BackColor));
                // Once external mode is in, the button is hidden, the LED turns green and every
                // command button is enabled.
                Assert.False(host.Shown("extModeButton"));
                foreach (string b in new[] { "readAllButton", "writeButton", "writeSpcButton", "readSpcButton", "deleteButton", "timeButton" })
                    Assert.True(host.Do(() => host.Control<Button>(b).Enabled), b);
                Assert.Contains("> External Mode... Initialization... Please Wait...\r\n> GSM Init Ok! Waiting for commands!", host.Log());

                // Unplugged while a command awaits its reply, then plugged back in: the password goes out again.
                unit.Unit.Signal("STOP");
                TypeIndex(host, "01");
                Click(host, "readButton");
                // The read is known to be sent and unanswered once commandSent is true, and the
                // unit is disposed at exactly that point.
                host.WaitFor(() => (bool)host["commandSent"], 20, "the read sent");
                unit.Dispose();
                host.WaitFor(() => !(bool)host["serialPortIsOpen"], 30, "the unit unplugged");
                // A fresh unit on the port has to be unlocked again with the PIN. Reaching the
                // enabled read button shows that the window recovered from losing the unit in
                // mid-command.
                using (new UnitStandIn("330"))
                {
                    host.WaitFor(() => (bool)host["serialPortIsOpen"], 30, "the unit's port again");
                    host.Do(() => host.Control<TextBox>("passwordTextBox").Text = UnitStandIn.Pin);
                    Click(host, "extModeButton");
                    host.WaitFor(() => host.Control<Button>("readButton").Enabled, 20, "the GSM init line after replugging");
                }
            }
        }

        [Fact]
        public void WritesAndReadsNamedIndexesEachWithItsLayout()
        {
            using (new UnitStandIn("330"))
            using (WindowHost<FormBRADETO330> host = Unlocked())
            {
                // UN, chosen when the window opens: no SMS texts, the ATN on/off pair.
                Assert.Equal("UN", host.Text("indexComboBox"));
                Assert.False(host.Shown("groupBox_Text"));
                Assert.True(host.Shown("pictureBox1") && host.Shown("groupBox_ATN_Active") && host.Shown("groupBox_BUZ_RELAY"));
                Assert.False(host.Shown("groupBox_ATN_Tel"));
                // Several boxes are checked at once: the ATN on/off pair, buzzer and relay, DTC, a
                // DTS text and the first number.
                Check(host, "atnCheckBox2", "atnRadioButton2", "buzCheckBox", "rlyCheckBox", "dtcCheckBox", "dtsCheckBox", "n01CheckBox");
                host.Do(() => { host.Control<NumericUpDown>("buzNumericUpDown").Value = 5; host.Control<NumericUpDown>("rlyNumericUpDown").Value = 12; });
                Set(host, "dtsTextBox", "Hello");
                Set(host, "n01TextBox", "+46701234567");
                Assert.Equal("Are you sure?", Answer(host, "writeButton", DialogResult.Yes));
                Idle(host);
                // Worked example of the written record. ATN01 with flag 0 comes from
                // atnRadioButton2, BUZ05 and RLY12 from the spinners, DTC1 from the default
                // choice, DTS05Hello gives the text with its length 5, and N0112 prefixes the
                // 12-character number.
                Assert.Contains("New Line!CFG00=ATN010BUZ05RLY12DTC1DTS05HelloN0112+46701234567", host.Text("textBox2"));
                Click(host, "clearButton");
                Click(host, "readButton");
                // The first number is the last field of the record, so its box turning checked
                // shows the read-back parse has got through the whole record.
                host.WaitFor(() => host.Control<CheckBox>("n01CheckBox").Checked, 20, "the record read back");
                Assert.True(host.Checked("atnCheckBox2") && host.Checked("atnRadioButton2") && host.Checked("dtcRadioButton1") && host.Checked("dtsCheckBox"));
                Assert.Equal(5, host.Do(() => host.Control<NumericUpDown>("buzNumericUpDown").Value));
                Assert.Equal(12, host.Do(() => host.Control<NumericUpDown>("rlyNumericUpDown").Value));
                Assert.Equal("Hello", host.Text("dtsTextBox"));
                Assert.Equal("+46701234567", host.Text("n01TextBox"));

                // LB, picked from the alarm list: SMS texts and info flags.
                Click(host, "clearButton");
                // Picking the third alarm entry in RecIndex sets the index box to LB and switches
                // the layout to the one with SMS texts.
                host.Do(() => host.Control<ComboBox>("RecIndex").SelectedIndex = 2);
                Assert.Equal("LB", host.Text("indexComboBox"));
                Assert.True(host.Shown("groupBox_Text") && host.Shown("groupBox_BUZ_RELAY"));
                Assert.False(host.Shown("pictureBox1"));
                Check(host, "t01CheckBox", "info02CheckBox");
                Set(host, "t01TextBox", "Fire");
                Answer(host, "writeButton", DialogResult.Yes);
                Idle(host);
                Click(host, "readButton");
                host.WaitFor(() => host.Control<CheckBox>("info02CheckBox").Checked, 20, "LB read back");
                Assert.Equal("Fire", host.Text("t01TextBox"));
                Assert.True(host.Checked("t01CheckBox"));
                // Each index keeps its own record, so LB read back does not carry UN's first
                // number.
                Assert.False(host.Checked("n01CheckBox"));

                // PB is record 01, not UN's 00; SD has no buzzer or relay.
                host.Do(() => host.Control<ComboBox>("indexComboBox").SelectedIndex = 1);
                Click(host, "readButton");
                Idle(host);
                Assert.Contains("> 01:ATN00\r\n", host.Log());
                // Position 3 is SD, whose layout hides the buzzer and relay group.
                host.Do(() => host.Control<ComboBox>("indexComboBox").SelectedIndex = 3);
                Assert.False(host.Shown("groupBox_BUZ_RELAY"));
                Assert.True(host.Shown("groupBox_Text") && host.Shown("groupBox_ATN_Active"));
                Click(host, "readButton");
                Idle(host);
                Assert.Contains("> SD:ATN00\r\n", host.Log());
                Assert.DoesNotContain("Error with", host.Log());
            }
        }

        [Fact]
        public void WritesANumberedIndexInPartsReadsItBackAndComposesItsSms()
        {
            using (new UnitStandIn("330"))
            using (WindowHost<FormBRADETO330> host = Unlocked())
            {
                // A numbered index shows the ATN telephone group instead of the on/off pair, and
                // hides the DTS text.
                TypeIndex(host, "05");
                Assert.True(host.Shown("groupBox_ATN_Tel"));
                Assert.False(host.Shown("groupBox_ATN_Active"));
                Check(host, "atnCheckBox", "dtcCheckBox", "dtcRadioButton3", "n01CheckBox", "t01CheckBox", "info02CheckBox");
                Set(host, "atnTextBox", "1234567");
                Set(host, "n01TextBox", "+46701234567");
                Set(host, "t01TextBox", "Fire");
                Assert.False(host.Shown("dtsTextBox"));

                // The configuration SMS: the set text and the query.
                host.Form.BeginInvoke(new Action(() => host.Control<Button>("button1").PerformClick()));
                string[] sms = null;
                host.WaitFor(() =>
                {
                    SMS_Form form = Application.OpenForms.OfType<SMS_Form>().FirstOrDefault();
                    if (form == null)
                        return false;
                    sms = new[] { form.textBox1.Text, form.textBox2.Text };
                    form.DialogResult = DialogResult.OK;
                    return true;
                }, 30, "the SMS form");
                // Worked example of the configuration SMS. ATN07 holds 7 digits, DTC2 comes from
                // dtcRadioButton3, N0112 holds the number and T0104Fire holds the text. The info02
                // flag is written as t0200. The second box holds the matching query, CFG05?.
                Assert.Equal(new[] { "CFG05=ATN071234567DTC2N0112+46701234567T0104Firet0200", "CFG05?" }, sms);

                // Too long for one command: written as two, read back as one record.
                Check(host, "dtcRadioButton1", "dtsCheckBox", "n02CheckBox");
                Set(host, "dtsTextBox", new string('D', 99));
                Set(host, "n02TextBox", "12345678901234567890");
                List<string> queued = new List<string>();
                Answer(host, "writeButton", DialogResult.Yes, queued);
                // Before the second number the first command is 157 characters long: prefix 6, ATN
                // 12, DTC 4, DTS 104, N01 17, T01 9 and t02 5. Adding 20 more digits is past the
                // fit limit, so N02 opens a second command with the same CFG05= prefix.
                Assert.Equal(new[] { "CFG05=ATN071234567DTC1DTS99" + new string('D', 99) + "N0112+46701234567T0104Firet0200", "CFG05=N0220" + "12345678901234567890" }, queued);
                Idle(host);
                Click(host, "readButton");
                // The second number is the last field, so its box turning checked shows the two
                // commands were merged into one record on read-back.
                host.WaitFor(() => host.Control<CheckBox>("n02CheckBox").Checked, 20, "the record read back");
                Assert.Equal("1234567", host.Text("atnTextBox"));
                Assert.Equal(new string('D', 99), host.Text("dtsTextBox"));
                Assert.Equal("Fire", host.Text("t01TextBox"));
                Assert.True(host.Checked("info02CheckBox") && host.Checked("dtcRadioButton1"));
                Assert.Equal("12345678901234567890", host.Text("n02TextBox"));
            }
        }

        [Fact]
        public void SpecialSettingsReadAllFactoryResetAndClock()
        {
            using (new UnitStandIn("330"))
            using (WindowHost<FormBRADETO330> host = Unlocked())
            {
                // With nothing selected, the special write still asks for confirmation first, and
                // then refuses with a second box.
                Assert.Equal(new[] { "Are you sure?", "Nothing is selected to be written!" },
                    Answers(host, () => host.Control<Button>("writeSpcButton").PerformClick(), DialogResult.Yes, DialogResult.OK));
                Check(host, "mnCheckBox");
                Set(host, "mnTextBox", "+46701112223");
                Answer(host, "writeSpcButton", DialogResult.Yes);
                Idle(host);
                Click(host, "clearButton");
                Click(host, "readSpcButton");
                host.WaitFor(() => host.Control<CheckBox>("mnCheckBox").Checked, 20, "MN read back");
                Assert.Equal("+46701112223", host.Text("mnTextBox"));

                Click(host, "readAllButton");
                Idle(host);
                string log = host.Log();
                Assert.Contains("> MN:+46701112223\r\n", log);
                // The read-all output has 95's reply followed directly by IL's, so IL is read
                // right after index 95.
                Assert.Contains("> 95:ATN00\r\n> IL:ATN00\r\n", log);

                Answer(host, "deleteButton", DialogResult.Yes);
                Idle(host);
                // The factory reset ends with its own log line, and afterwards the special read
                // returns an empty MN.
                Assert.EndsWith("> All parameters have been reset!\r\n", host.Log());
                Click(host, "readSpcButton");
                Idle(host);
                Assert.Equal("", host.Text("mnTextBox"));

                Click(host, "timeButton");
                Idle(host);
                // The special read leaves "MN:" and OK, and the clock press adds one more OK after
                // them.
                Assert.EndsWith("> MN:\r\n> OK\r\n> OK\r\n", host.Log());
                Assert.DoesNotContain("Error with", host.Log());
            }
        }

        [Fact]
        public void CommandListSendsOneOrAllItemsAndTheCustomCommandStaysBehindTheLevel()
        {
            using (new UnitStandIn("330"))
            using (WindowHost<FormBRADETO330> host = Unlocked())
            {
                // The custom command is typed without its prefix, and the window adds CFG before
                // sending, as textBox2 shows.
                host.Do(() => host.Control<ComboBox>("Command_text").Text = "05=BUZ09");
                Answer(host, "button5", DialogResult.Yes);
                Idle(host);
                Assert.EndsWith("New Line!CFG05=BUZ09", host.Text("textBox2"));

                host.Do(() => host.Control<ComboBox>("Command_text").Text = "05?");
                Answer(host, "button5", DialogResult.Yes);
                Idle(host);
                // Querying 05 shows the BUZ09 just written, kept in the record next to ATN00.
                Assert.EndsWith("> 05:ATN00BUZ09\r\n> OK\r\n", host.Log());
                host.Do(() => host.Control<ComboBox>("Command_text").Text = "05=Z");
                Answer(host, "button5", DialogResult.Yes);
                Idle(host);
                // A parameter the unit rejects gives ERROR from the unit, followed by the window's
                // own "Error with" line quoting the full command.
                Assert.EndsWith("> ERROR\r\n>Error with: \"CFG05=Z\" (command or parameter(s) not supported by unit.)\r\n", host.Log());

                // Send All: every item of the list (the designer's: MN? 00? 01? LB? SD?).
                List<string> queued = new List<string>();
                Answer(host, "button4", DialogResult.Yes, queued);
                // Every list item is queued at once, in list order, each with the CFG prefix
                // added.
                Assert.Equal(new[] { "CFGMN?", "CFG00?", "CFG01?", "CFGLB?", "CFGSD?" }, queued);
                Idle(host);
                Assert.EndsWith("> MN:\r\n> OK\r\n> 00:ATN00\r\n> OK\r\n> 01:ATN00\r\n> OK\r\n> LB:ATN00\r\n> OK\r\n> SD:ATN00\r\n> OK\r\n", host.Log());

                // The custom command shows only with the registry level (read here, never written).
                string level = (string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\BRADETOAuthority", "Level", null);
                bool allowed = level == "OnlyBRADETO" || level == "OnlyUTV";
                Assert.Equal(allowed, host.Shown("Send_Custom_Command_groupBox1"));
                Assert.Equal(!allowed, host.Shown("timeButton"));
                Assert.Equal(!allowed, host.Do(() => host.Control<TextBox>("passwordTextBox").Enabled));
            }
        }

        /// <summary>
        /// With no command outstanding, "External Mode..." turns the LED green and any of the three
        /// init lines enables the command buttons.
        /// </summary>
        [Fact]
        public void StatusLinesTurnTheLedGreenThenEnableTheButtons()
        {
            using (new UnitStandIn("330"))
            using (WindowHost<FormBRADETO330> host = Open())
            {
                host.WaitFor(() => (bool)host["serialPortIsOpen"], 30, "the unit's port");
                // Lines are put straight into the window's inputQueue under a lock on that queue,
                // bypassing the port, so the window handles them as if they had been received.
                Action<string> line = text => host.Do(() => { lock (host["inputQueue"]) ((Queue<string>)host["inputQueue"]).Enqueue(text); });
                line("External Mode... Initialization... Please Wait...");
                host.WaitFor(() => host.Control<Button>("devStatusLed").BackColor == Color.Green, 20, "the green LED");
                // The External Mode line alone turns the LED green but does not enable the command
                // buttons.
                Assert.False(host.Do(() => host.Control<Button>("readButton").Enabled));
                // The SIM card error line counts as an init line too, and still enables the
                // buttons, clock included.
                line("SIM CARD Init Error! Waiting for commands!");
                host.WaitFor(() => host.Control<Button>("readButton").Enabled, 20, "the buttons enabled");
                Assert.True(host.Do(() => host.Control<Button>("timeButton").Enabled));
            }
        }

        /// <summary>Print sends the window to the default printer (.ci/run sets up cups with a PDF printer).</summary>
        [Fact]
        public void PrintsTheWindowToTheDefaultPrinter()
        {
            using (WindowHost<FormBRADETO330> host = Open())
            {
                // Jobs are counted before and after, and the test passes once the count rises
                // above the baseline. Polling every 200 ms gives up after 30 seconds.
                int before = PrintJobs();
                Click(host, "button3");
                DateTime end = DateTime.Now.AddSeconds(30);
                while (PrintJobs() <= before)
                {
                    Assert.True(DateTime.Now < end, "no print job reached the printer");
                    System.Threading.Thread.Sleep(200);
                }
            }
        }

        /// <summary>The printer's jobs, done ones included.</summary>
        static int PrintJobs()
        {
            // With "-W all", lpstat lists finished jobs as well as pending ones, so a job that
            // prints at once still raises the count.
            ProcessStartInfo info = new ProcessStartInfo("lpstat", "-W all -o");
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            // LD_PRELOAD is removed so that the lpstat child does not inherit any library
            // preloaded into the test process.
            info.EnvironmentVariables.Remove("LD_PRELOAD");
            using (Process lpstat = Process.Start(info))
            {
                string jobs = lpstat.StandardOutput.ReadToEnd();
                lpstat.WaitForExit();
                // lpstat prints one line per job, so the count is the number of non-empty output
                // lines.
                return jobs.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
            }
        }

        /// <summary>The parser fills the form from reply lines; each group starts from a cleared form.</summary>
        [Fact]
        public void ParseCommandFillsTheFormFromReplyLines()
        {
            using (WindowHost<FormBRADETO330> host = Open())
            {
                // ParseCommand is private, so it is fetched by reflection and invoked on the UI
                // thread. Each feed clears the form first, so every group is checked from a blank
                // form.
                MethodInfo parse = typeof(FormBRADETO330).GetMethod("ParseCommand", BindingFlags.Instance | BindingFlags.NonPublic);
                Action<string[]> feed = lines => host.Do(() =>
                {
                    host.Control<Button>("clearButton").PerformClick();
                    foreach (string line in lines)
                        parse.Invoke(host.Form, new object[] { line });
                });

                // ATN: length 01 is the on/off flag, any other length the number; 00 leaves both.
                feed(new[] { "00:ATN010" });
                Assert.True(host.Checked("atnCheckBox2") && host.Checked("atnRadioButton2"));
                Assert.False(host.Checked("atnCheckBox"));
                // Worked example: ATN07 takes 7 characters, so "1234567" is the number. ATN011 has
                // length 01, so "1" is the on/off flag and selects atnRadioButton1.
                feed(new[] { "05:ATN071234567ATN011" });
                Assert.Equal("1234567", host.Text("atnTextBox"));
                Assert.True(host.Checked("atnCheckBox") && host.Checked("atnRadioButton1") && host.Checked("atnCheckBox2"));
                // Length 00 for ATN, DTS, N01 and T01 leaves each of their boxes unchecked.
                feed(new[] { "05:ATN00DTS00N0100T0100" });
                Assert.False(host.Checked("atnCheckBox") || host.Checked("atnCheckBox2") || host.Checked("dtsCheckBox") || host.Checked("n01CheckBox") || host.Checked("t01CheckBox"));

                // Fixed-size fields, DTC's three choices, an unknown tag skipped by its three characters.
                feed(new[] { "05:XYZBUZ07RLY99DTC2" });
                Assert.Equal(7, host.Do(() => host.Control<NumericUpDown>("buzNumericUpDown").Value));
                Assert.Equal(99, host.Do(() => host.Control<NumericUpDown>("rlyNumericUpDown").Value));
                Assert.True(host.Checked("buzCheckBox") && host.Checked("rlyCheckBox") && host.Checked("dtcCheckBox") && host.Checked("dtcRadioButton3"));
                // DTC0 selects the second radio button, so the digits 0, 1 and 2 map to buttons 2,
                // 1 and 3.
                feed(new[] { "05:DTC0" });
                Assert.True(host.Checked("dtcRadioButton2"));

                // Numbers and texts by their number; a t flag takes its two characters and unchecks its T.
                feed(new[] { "05:N1003999T1003Gast1000t0300" });
                Assert.Equal("999", host.Text("n10TextBox"));
                Assert.True(host.Checked("n10CheckBox") && host.Checked("info10CheckBox") && host.Checked("info03CheckBox"));
                Assert.False(host.Checked("t10CheckBox"));
                Assert.Equal("Gas", host.Text("t10TextBox"));

                // The special settings; a line without ':' at index 2 changes nothing.
                feed(new[] { "OO:0", "MN:+4670" });
                Assert.True(host.Checked("onoffCheckBox") && host.Checked("onoffRadioButton2") && host.Checked("mnCheckBox"));
                Assert.Equal("+4670", host.Text("mnTextBox"));
                Assert.False((bool)host.Do(() => host["readingSpecialParameters"]));
                feed(new[] { "OO:1" });
                Assert.True(host.Checked("onoffRadioButton1") && (bool)host.Do(() => host["readingSpecialParameters"]));
                // "Version 1.00" has a space at index 2 and "MN=+4670" has '=', so neither line is
                // parsed.
                feed(new[] { "Version 1.00", "MN=+4670" });
                Assert.False(host.Checked("mnCheckBox") || host.Checked("onoffCheckBox"));
            }
        }

        /// <summary>
        /// The record builder's fit test: a text field goes into the command while the command's
        /// length plus the text's stays under 155, else it opens the next command; the last
        /// command is always queued. The configuration SMS is refused from 155 characters.
        /// </summary>
        [Fact]
        public void RecordBuilderSplitsAtTheFitLimit()
        {
            using (new UnitStandIn("330"))
            using (WindowHost<FormBRADETO330> host = Unlocked())
            {
                // Each write answers the confirmation, collects what was queued and waits until
                // the unit has answered everything.
                Func<List<string>> write = () =>
                {
                    List<string> queued = new List<string>();
                    Answer(host, "writeButton", DialogResult.Yes, queued);
                    Idle(host);
                    return queued;
                };
                // Nothing checked: the bare prefix; PB is written as 01.
                host.Do(() => host.Control<ComboBox>("indexComboBox").SelectedIndex = 1);
                // Even with nothing checked, the bare prefix is queued as a command, and PB's
                // record is addressed as 01.
                Assert.Equal(new[] { "CFG01=" }, write());

                // CFG07=DTS99<99 characters>N0120<20 digits> is 135 long: 19 more digits fit (154), 20 do not (155).
                TypeIndex(host, "07");
                Check(host, "dtsCheckBox", "n01CheckBox", "n02CheckBox");
                Set(host, "dtsTextBox", new string('D', 99));
                Set(host, "n01TextBox", new string('1', 20));
                Set(host, "n02TextBox", new string('2', 19));
                string first = "CFG07=DTS99" + new string('D', 99) + "N0120" + new string('1', 20);
                Assert.Equal(new[] { first + "N0219" + new string('2', 19) }, write());
                Set(host, "n02TextBox", new string('2', 20));
                // Worked example: 135 plus 20 digits is 155, which is not under the limit, so N02
                // starts a second CFG07= command.
                Assert.Equal(new[] { first, "CFG07=N0220" + new string('2', 20) }, write());

                // The SMS: 154 characters are shown, 155 refused.
                host.Do(() => host.Control<CheckBox>("n02CheckBox").Checked = false);
                Set(host, "n01TextBox", new string('1', 19));
                Set(host, "dtsTextBox", new string('D', 99));
                Check(host, "t01CheckBox");
                Set(host, "t01TextBox", new string('T', 15));
                // CFG07= (6) + DTS99+99 (104) + N0119+19 (24) + T0115+15 (20) = 154
                host.Form.BeginInvoke(new Action(() => host.Control<Button>("button1").PerformClick()));
                string shown = null;
                host.WaitFor(() =>
                {
                    SMS_Form form = Application.OpenForms.OfType<SMS_Form>().FirstOrDefault();
                    if (form == null)
                        return false;
                    shown = form.textBox1.Text;
                    form.DialogResult = DialogResult.OK;
                    return true;
                }, 30, "the SMS form");
                Assert.Equal(154, shown.Length);
                // One more character makes 155, which is refused with a box giving the length
                // instead of the SMS form.
                Set(host, "t01TextBox", new string('T', 16));
                Assert.Equal("The SMS is too long : 155", Answer(host, "button1", DialogResult.OK));
            }
        }
    }
}
