using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Start_Project;
using Xunit;

namespace BRADETO.Tests
{
    /// <summary>
    /// The main window's settings tabs (General, GSM, ISM) and its Save/Load tabs against the
    /// stand-in unit, pressed and typed as a user does; then the reply and list rules they rest on.
    /// </summary>
    [Collection("windows")]
    public class SettingsTabTests
    {
        const DialogResult Yes = DialogResult.Yes, OK = DialogResult.OK;

        /// <summary>The window as Main creates it, connected and unlocked with the unit's PIN.</summary>
        static WindowHost<FormBRADETO330i2> Open()
        {
            WindowHost<FormBRADETO330i2> host = UnitLinkTests.Connect();
            return host.Ready(() => UnitLinkTests.Unlock(host));
        }

        static void Tab(WindowHost<FormBRADETO330i2> host, string page)
        {
            host.Do(() => host.Control<TabControl>("tabControl1").SelectedTab = host.Control<TabPage>(page));
        }

        /// <summary>
        /// Runs the action on the window's thread as a click or key does, answers in turn each
        /// message box it shows and returns their texts.
        /// </summary>
        static List<string> Run(WindowHost<FormBRADETO330i2> host, Action action, params DialogResult[] answers)
        {
            ManualResetEventSlim done = new ManualResetEventSlim();
            host.Form.BeginInvoke(new Action(() => { action(); done.Set(); }));
            List<Form> seen = new List<Form>();
            List<string> texts = new List<string>();
            foreach (DialogResult answer in answers)
                Until(host, () =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !seen.Contains(f));
                    if (box == null)
                        return false;
                    seen.Add(box);
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                    box.DialogResult = answer;
                    return true;
                }, 30, "a message box");
            Assert.True(done.Wait(30000), "the handler did not return (a message box left open?)");
            return texts;
        }

        /// <summary>Clicks a button the user can reach (shown and enabled), answering its message boxes.</summary>
        static List<string> Click(WindowHost<FormBRADETO330i2> host, string button, params DialogResult[] answers)
        {
            Button b = host.Control<Button>(button);
            Assert.True(host.Do(() => b.Visible && b.Enabled), button + " cannot be clicked");
            return Run(host, () => b.PerformClick(), answers);
        }

        /// <summary>Clicks, answers, then waits until the unit has answered everything queued.</summary>
        static List<string> Press(WindowHost<FormBRADETO330i2> host, string button, params DialogResult[] answers)
        {
            List<string> texts = Click(host, button, answers);
            Idle(host);
            return texts;
        }

        /// <summary>What the click queued for the unit (taken on the window's thread as the click returns).</summary>
        static List<string> Queued(WindowHost<FormBRADETO330i2> host, string button, params DialogResult[] answers)
        {
            List<string> queued = new List<string>();
            Button b = host.Control<Button>(button);
            Run(host, () => { b.PerformClick(); queued.AddRange(Commands(host)); }, answers);
            Idle(host);
            return queued;
        }

        static IEnumerable<string> Commands(WindowHost<FormBRADETO330i2> host)
        {
            return ((StringCollection)host["commandCollection"]).Cast<string>().ToList();
        }

        static void Idle(WindowHost<FormBRADETO330i2> host)
        {
            Until(host, () => ((StringCollection)host["commandCollection"]).Count == 0 && !(bool)host["commandSent"]
                && host.Control<TabControl>("tabControl1").Enabled, 60, "the unit's answers");
        }

        /// <summary>As host.WaitFor, looking more often: the window answers in steps of 100-200 ms.</summary>
        static void Until(WindowHost<FormBRADETO330i2> host, Func<bool> condition, int seconds, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!host.Do(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(20);
            }
        }

        /// <summary>Presses a key in a box (its KeyPress handler, as the keyboard does).</summary>
        static void Key(WindowHost<FormBRADETO330i2> host, string box, char key)
        {
            Control c = host.Control<Control>(box);
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new KeyPressEventArgs(key) });
        }

        static void Set(WindowHost<FormBRADETO330i2> host, string control, object value)
        {
            host.Do(() =>
            {
                object c = host[control];
                if (c is NumericUpDown) ((NumericUpDown)c).Value = Convert.ToDecimal(value);
                else if (c is ComboBox && value is int) ((ComboBox)c).SelectedIndex = (int)value;
                else if (c is ComboBox) { ((ComboBox)c).SelectedIndex = -1; ((ComboBox)c).Text = (string)value; }   // typed
                else if (c is CheckBox) ((CheckBox)c).Checked = (bool)value;
                else if (c is RadioButton) ((RadioButton)c).Checked = (bool)value;
                else ((Control)c).Text = (string)value;
            });
        }

        static decimal Number(WindowHost<FormBRADETO330i2> host, string control)
        {
            return host.Do(() => host.Control<NumericUpDown>(control).Value);
        }

        static int Index(WindowHost<FormBRADETO330i2> host, string combo)
        {
            return host.Do(() => host.Control<ComboBox>(combo).SelectedIndex);
        }

        static List<string> Ids(WindowHost<FormBRADETO330i2> host)
        {
            return host.Do(() => host.Control<ListView>("UID_List").Items.Cast<ListViewItem>()
                .Select(i => i.SubItems[0].Text + i.SubItems[1].Text).ToList());
        }

        /// <summary>Types an ID into the Network Guard box and presses Enter; returns the message shown, if any.</summary>
        static string AddId(WindowHost<FormBRADETO330i2> host, string id, bool refused = false)
        {
            Set(host, "NetworkGuard_ID_Text", id);
            List<string> texts = Run(host, () => Key(host, "NetworkGuard_ID_Text", '\r'), refused ? new[] { OK } : new DialogResult[0]);
            return texts.FirstOrDefault();
        }

        [Fact]
        public void GeneralTabWritesAndReadsBackItsSettings()
        {
            using (new UnitStandIn("i2"))
            using (WindowHost<FormBRADETO330i2> host = Open())
            {
                Tab(host, "General");
                // The user-ID and system-ID boxes belong to the OnlyUTV level, which this user lacks.
                Assert.False(host.Shown("S_UID_Text"));
                Assert.False(host.Shown("SysIDRange_textBox"));

                // Batch: a read first (it enables the write), the values typed, written, cleared, read back.
                Press(host, "buttonDN_Read");
                Set(host, "textBox_DN", "Storage 12");
                Set(host, "textBox_DL", "Building A");
                Set(host, "MaxResetTimeCombo", 30);
                Set(host, "textBox_PC", "4321");
                Set(host, "mnTextBox", "+46701112233");
                Assert.Equal(new[] { "CFGID=00000000", "CFGDN=Storage 12", "CFGDL=Building A", "CFGAT=30", "CFGPC=4321", "CFGMN=+46701112233" },
                    Queued(host, "buttonDN_Write", Yes));
                Click(host, "button_G_Clear");
                Assert.Equal(new[] { "", "", "", "", "00000000" }, new[] { "textBox_DN", "textBox_DL", "textBox_PC", "mnTextBox", "UID_Label" }.Select(c => host.Text(c)));
                Assert.Equal(0, Number(host, "MaxResetTimeCombo"));
                Press(host, "buttonDN_Read");
                Assert.Equal("Storage 12", host.Text("textBox_DN"));
                Assert.Equal("Storage 12", host.Text("DN_Label"));
                Assert.Equal("Building A", host.Text("textBox_DL"));
                Assert.Equal(30, Number(host, "MaxResetTimeCombo"));
                Assert.Equal("4321", host.Text("textBox_PC"));
                Assert.Equal("+46701112233", host.Text("mnTextBox"));
                Assert.True(host.Checked("mnCheckBox"));

                // PIN code: 4 characters or empty; 2 are refused and nothing goes to the unit.
                Press(host, "buttonPC_Read");
                Set(host, "textBox_PC", "12");
                Assert.Equal(new[] { "The PIN code text can be 4 digits or empty!" }, Click(host, "buttonPC_Write", OK));
                Assert.Empty(Commands(host));
                Set(host, "textBox_PC", "");
                Press(host, "buttonPC_Write", Yes);
                Set(host, "textBox_PC", "9999");
                Press(host, "buttonPC_Read");
                Assert.Equal("", host.Text("textBox_PC"));

                // Location, max reset time and master number one by one.
                Press(host, "buttonDL_Read");
                Set(host, "textBox_DL", "Hall B");
                Press(host, "buttonDL_Write", Yes);
                Set(host, "textBox_DL", "");
                Press(host, "buttonDL_Read");
                Assert.Equal("Hall B", host.Text("textBox_DL"));

                Press(host, "ResetTimeRead");
                Set(host, "MaxResetTimeCombo", 45);
                Press(host, "ResetTimeWrite", Yes);
                Set(host, "MaxResetTimeCombo", 0);
                Press(host, "ResetTimeRead");
                Assert.Equal(45, Number(host, "MaxResetTimeCombo"));

                Press(host, "readSpcButton");
                Set(host, "mnTextBox", "+46709998877");
                Press(host, "writeSpcButton", Yes);
                Set(host, "mnTextBox", "");
                Press(host, "readSpcButton");
                Assert.Equal("+46709998877", host.Text("mnTextBox"));
                Assert.Contains("> DL:Hall B", host.Log());
            }
        }

        [Fact]
        public void GsmTabWritesAndReadsApnLoginHeartbeatBandAndFunction()
        {
            using (new UnitStandIn("i2"))
            using (WindowHost<FormBRADETO330i2> host = Open())
            {
                Tab(host, "GSM");
                // The raw unit command belongs to the OnlyUTV level: hidden for this user.
                Assert.False(host.Shown("Send_to_PIC"));
                Assert.False(host.Shown("button6"));
                Assert.False(host.Shown("Command_to_pic"));

                // Batch: an enabled heartbeat with no destination is refused (APN and login still go).
                Press(host, "APN_buttonRead");
                Set(host, "APN_textBox", "internet.example");
                Set(host, "UserName_textBox", "alice");
                Set(host, "Password_textBox", "secret");
                Set(host, "HeartbeatInterval", 5);
                Set(host, "HeartbeatFormat", 1);
                Assert.Equal("If Heartbeat is enabled, the IP Address and IP Port text cannot be empty!", Click(host, "APN_buttonWrite", Yes, OK)[1]);
                Idle(host);
                Press(host, "HeartbeatReadBotton");
                Assert.Equal(0, Index(host, "HeartbeatInterval"));
                Set(host, "HeartbeatInterval", 5);
                Set(host, "HeartbeatFormat", 1);
                Set(host, "HeartbeatIP", "Thb.example.net:9000");
                Press(host, "APN_buttonWrite", Yes);
                Press(host, "APN_buttonRead");
                Assert.Equal("internet.example", host.Text("APN_textBox"));
                Assert.Equal("alice", host.Text("UserName_textBox"));
                Assert.Equal("secret", host.Text("Password_textBox"));
                Assert.Equal("05", host.Text("HeartbeatInterval"));
                Assert.Equal(1, Index(host, "HeartbeatFormat"));
                Assert.Equal("Thb.example.net:9000", host.Text("HeartbeatIP"));

                // Login and heartbeat one by one.
                Press(host, "UP_buttonRead");
                Set(host, "UserName_textBox", "bob");
                Set(host, "Password_textBox", "");
                Press(host, "UP_buttonWrite", Yes);
                Press(host, "UP_buttonRead");
                Assert.Equal("bob", host.Text("UserName_textBox"));
                Assert.Equal("", host.Text("Password_textBox"));

                Press(host, "HeartbeatReadBotton");
                Set(host, "HeartbeatIP", "");
                Assert.Equal("If Heartbeat is enabled, the IP Address and IP Port text cannot be empty!", Click(host, "HeartbeatWriteBotton", Yes, OK)[1]);
                Assert.Empty(Commands(host));
                Set(host, "HeartbeatInterval", 0);
                Set(host, "HeartbeatFormat", 0);
                Press(host, "HeartbeatWriteBotton", Yes);
                Press(host, "HeartbeatReadBotton");
                Assert.Equal("00", host.Text("HeartbeatInterval"));
                Assert.Contains("> HB:000", host.Log());

                // Band: automatic, then GSM 900.
                Press(host, "ReadBand");
                Assert.True(host.Checked("Band_Auto"));
                Set(host, "Band_900", true);
                Press(host, "WriteBand", Yes);
                Set(host, "Band_Auto", true);
                Press(host, "ReadBand");
                Assert.True(host.Checked("Band_900"));

                // GSM function: off, then on.
                Press(host, "readButtonIsmGsmEnDis");
                Assert.False(host.Checked("GSM_EN_DIS"));
                Set(host, "GSM_EN_DIS", true);
                Press(host, "writeButtonIsmGsmEnDis", Yes);
                Set(host, "GSM_EN_DIS", false);
                Press(host, "readButtonIsmGsmEnDis");
                Assert.True(host.Checked("GSM_EN_DIS"));

                // Modem queries through the unit (their items): the reply shows in the log.
                Set(host, "read_command_combo", 0);
                Press(host, "CommandButton");
                Assert.Contains("> +WIMEI: 350000000000018", host.Log());
                Set(host, "read_command_combo", 6);
                Press(host, "CommandButton");
                Assert.Contains("> +CSQ: 20,0", host.Log());
                // A typed query goes as it stands: here a band the window does not know, which its
                // band read then refuses in red.
                Set(host, "read_command_combo", "AT+WMBS=3,1");
                Press(host, "CommandButton");
                Press(host, "ReadBand");
                Assert.Contains("> GSM band value is wrong!", host.Log());
                Assert.Equal(Color.Red, host.Do(() => host.Control<TextBox>("textBox1").BackColor));
            }
        }

        [Fact]
        public void IsmTabFollowsTheDeviceModeAndWritesAndReadsItsSettings()
        {
            using (UnitStandIn unit = new UnitStandIn("i2"))
            using (WindowHost<FormBRADETO330i2> host = Open())
            {
                Tab(host, "ISM");
                Press(host, "ReadDeviceModebutton");
                Assert.Equal(0, Index(host, "Device_Mode_combo"));
                Assert.True(host.Shown("ISM_NO_label"));
                Assert.False(host.Shown("groupBox15"));

                // Mode 2: the ISM heartbeat sender, switched by a checkbox; an interval of 000 is refused.
                Set(host, "Device_Mode_combo", 2);
                Press(host, "WriteDeviceModebutton", Yes);
                Press(host, "ReadDeviceModebutton");
                Assert.Equal("ISM Heartbeat sender", host.Text("label23"));
                Assert.True(host.Shown("NG_En_Dis_checkBox"));
                Assert.False(host.Shown("UID_List"));
                Assert.False(host.Shown("groupBox18"));   // the radio channel: OnlyUTV level only
                Press(host, "buttonNG_Read");
                Set(host, "NG_En_Dis_checkBox", true);
                Assert.Equal("The time interval can't be 000 if the function is enabled!", Click(host, "buttonNG_Write", Yes, OK)[1]);
                Set(host, "ISM_HB_Intervall_Box", 12);
                Assert.Equal(new[] { "ISMNF=1012" }, Queued(host, "buttonNG_Write", Yes));
                Press(host, "buttonNG_Read");
                Assert.True(host.Checked("NG_En_Dis_checkBox"));
                Assert.Equal(12, Index(host, "ISM_HB_Intervall_Box"));

                // Mode 1: Network Guard, with its ID list.
                Set(host, "Device_Mode_combo", 1);
                Press(host, "WriteDeviceModebutton", Yes);
                Press(host, "buttonNG_Read");
                Assert.Equal("Network Guard", host.Text("label23"));
                Assert.True(host.Shown("UID_List"));
                Assert.False(host.Shown("NG_En_Dis_checkBox"));
                Assert.False(host.Shown("groupBox18"));
                Assert.Equal(1, Index(host, "NG_En_Dis_Auto_Combo"));
                Set(host, "ISM_HB_Intervall_Box", 24);
                Assert.Equal("The list can't be empty if the function is enabled!", Click(host, "buttonNG_Write", Yes, OK)[1]);

                // Editing the list: Enter adds a 6-digit ID; others and repeats are refused.
                foreach (string id in new[] { "123456", "111111", "222222", "654321", "333333" })
                    Assert.Null(AddId(host, id));
                Assert.Equal("The Unit ID must be 6 digits!", AddId(host, "1234", true));
                Assert.Equal("The Unit ID: 123456 is already in the list.", AddId(host, "123456", true));
                host.Do(() => { foreach (int i in new[] { 1, 2 }) host.Control<ListView>("UID_List").Items[i].Selected = true; });
                Run(host, () => host.Control<ToolStripMenuItem>("Del_sel_MenuItem").PerformClick(), Yes);
                Assert.Equal(new[] { "0123456", "0654321", "0333333" }, Ids(host));
                Run(host, () => host.Control<ToolStripMenuItem>("Del_all_MenuItem").PerformClick(), Yes);
                Assert.Empty(Ids(host));
                Assert.Equal("0", host.Text("label_item_count"));

                // 70 IDs go as chunks of at most 33 (ISMWL, then ISMAL) and come back whole.
                List<string> ids = Enumerable.Range(1, 70).Select(i => (100000 + i * 1111).ToString()).ToList();
                foreach (string id in ids)
                    AddId(host, id);
                List<string> queued = Queued(host, "buttonNG_Write", Yes);
                Assert.Equal(new[] { "ISMNF=1024", "ISMWL=33", "ISMAL=33", "ISMAL=04" }, queued.Select(q => q.StartsWith("ISMNF") ? q : q.Substring(0, 8)));
                Assert.Equal(string.Concat(ids.Select(i => "0" + i)), string.Concat(queued.Skip(1).Select(q => q.Substring(8))));
                host.Do(() => host.Control<ListView>("UID_List").Items[1].Selected = true);   // a row clicked: the read still replaces the list
                Press(host, "buttonNG_Read");
                Assert.Equal(ids.Select(i => "0" + i), Ids(host));
                Assert.Equal("70", host.Text("label_item_count"));
                Assert.Equal(24, Index(host, "ISM_HB_Intervall_Box"));

                // Request heartbeat, then reset the list: the unit's list is empty on the next read.
                Press(host, "Request_HB");
                Assert.Contains("<- AT!ISMRH", unit.Unit.Log);
                Press(host, "Reset_List");
                Press(host, "buttonNG_Read");
                Assert.Empty(Ids(host));
                Assert.Equal(Color.Black, host.Do(() => host.Control<TextBox>("textBox1").BackColor));
                Assert.Contains("> ISMLC:000", host.Log());

                // Disabled: a fixed ISMNF=0000, and the list shown is emptied.
                AddId(host, "123456");
                AddId(host, "654321");
                Set(host, "NG_En_Dis_Auto_Combo", 0);
                Assert.Equal(new[] { "ISMNF=0000" }, Queued(host, "buttonNG_Write", Yes));
                Assert.Empty(Ids(host));

                // System ID: written only after the ownership notice is accepted.
                Press(host, "readButtonIsm");
                Assert.Equal(new decimal[] { 0x31, 0, 0, 0 }, Enumerable.Range(1, 4).Select(i => Number(host, "Sid" + i + "numericUpDown")));
                Set(host, "Sid1numericUpDown", 0x4A);
                Set(host, "Sid2numericUpDown", 0x12);
                List<string> refused = new List<string>();
                Assert.StartsWith("NOTE! SID is a kind of unique code", Run(host, () => { host.Control<Button>("writeButtonIsm").PerformClick(); refused.AddRange(Commands(host)); }, DialogResult.Cancel)[0]);
                Assert.Empty(refused);
                Assert.Equal(new[] { "ISMSI=4A120000" }, Queued(host, "writeButtonIsm", OK));
                Click(host, "Def_1");
                Assert.Equal(0x31, Number(host, "Sid1numericUpDown"));
                Press(host, "readButtonIsm");
                Assert.Equal(new decimal[] { 0x4A, 0x12, 0, 0 }, Enumerable.Range(1, 4).Select(i => Number(host, "Sid" + i + "numericUpDown")));

                // ISM module: off, then on.
                Press(host, "readButtonIsm_Status");
                Assert.False(host.Checked("ISM1_EN_DIS"));
                Assert.False(host.Shown("ISM1_Not_detected_label"));
                Set(host, "ISM1_EN_DIS", true);
                Press(host, "writeButtonIsm_Status", Yes);
                Set(host, "ISM1_EN_DIS", false);
                Press(host, "readButtonIsm_Status");
                Assert.True(host.Checked("ISM1_EN_DIS"));

                // Alarm deactivation: 0, then 7.
                Press(host, "ReadAlarmdeactivationbutton");
                Assert.Equal(0, Index(host, "AlarmdeactivationComboBox"));
                Set(host, "AlarmdeactivationComboBox", 7);
                Press(host, "WriteAlarmdeactivationbutton", Yes);
                Set(host, "AlarmdeactivationComboBox", 0);
                Press(host, "ReadAlarmdeactivationbutton");
                Assert.Equal(7, Index(host, "AlarmdeactivationComboBox"));

                // The activated-alarm list (Devices tab): the unit's answer shows in the log.
                Tab(host, "Devices");
                Press(host, "readListButton");
                Assert.Contains("> No activated alarms", host.Log());
            }
        }

        /// <summary>A configuration file from another unit, in the order the unit dumps it.</summary>
        static readonly string[] Site1 =
        {
            "CFGDM=1", "CFGID=00123456", "CFGSR=1A2F", "CFGDN=Storage 12", "CFGDL=Building A", "CFGAT=30",
            "CFGPC=4321", "CFGMN=+46701112233", "CFGAP=internet.example", "CFGUP=SUN05aliceSPW06secret",
            "CFGHB=051Thb.example.net:9000", "CFGGS=1", "AT!GSM=AT+WMBS=1,1", "ISMSI=4A120000", "ISMCH=2A",
            "ISMAD=2", "ISMNF=1024", "ISMIS=1", "ISMWL=0201234560654321",
            "CFG07=ATN05#GateBUZ05RLY10DTC1DTS05AlarmN0112+46701234567T01012N0320Tgate.example.org:80T0310:Door open",
            "CFGIL=ATN012RLY99N0108+4670000T01018",
        };

        /// <summary>Picks a file on the Load tab and loads it into the unit.</summary>
        static void Load(WindowHost<FormBRADETO330i2> host, string file)
        {
            Tab(host, "Tabload");
            Assert.Contains(file, host.Do(() => host.Control<ListBox>("File_list").Items.Cast<object>().Select(o => o.ToString()).ToList()));
            host.Do(() => host.Control<ListBox>("File_list").SelectedItem = file);
            Assert.Equal(Path.GetFileNameWithoutExtension(file), host.Text("FileName_Text"));
            Assert.Equal(new[] { "All the configuration in the unit will be overwritten...\r\r\rContinue?" }, Press(host, "load_config_file", Yes));
        }

        /// <summary>Reads the unit ID on the Save tab: it names the file (less its first two digits).</summary>
        static void ReadId(WindowHost<FormBRADETO330i2> host)
        {
            Tab(host, "TabSave");
            Assert.False(host.Do(() => host.Control<Button>("readAllButton").Enabled));
            Press(host, "button_read_ID1");
            Assert.Equal("00123456", host.Text("UID_Label"));
            Assert.Equal("123456", host.Text("FileName_Text_Save"));
        }

        [Fact]
        public void SavesAllToAFileAndLoadsAFileIntoTheUnit()
        {
            UnitStandIn unit = new UnitStandIn("i2");
            using (unit)
            using (WindowHost<FormBRADETO330i2> host = Open())
            {
                // A file from another unit, loaded (each line sent, each OK awaited), then saved: the
                // reply lines become CFG…=/ISM…= lines again, the band line as it stands, and records
                // never written (nn:ATN00) are left out.
                File.WriteAllLines(Path.Combine(host.Folder, "site1.txt"), Site1);
                File.WriteAllLines(Path.Combine(host.Folder, "short.txt"), new[] { "AT", "CFGDN?" });
                Load(host, "site1.txt");
                // A line too short for a command prefix goes out as it stands (the unit refuses it).
                Load(host, "short.txt");
                Assert.Contains(">Error with: \"AT\"", host.Log());
                ReadId(host);
                Press(host, "readAllButton");
                string saved = Path.Combine(host.Folder, "123456.txt");
                Assert.Equal(Site1.Concat(new[] { "PB", "CA", "EA", "LB", "SD" }.Select(r => "CFG" + r + "=ATN010")), File.ReadAllLines(saved));

                // Back to factory settings, then the saved file loaded: reads show its configuration.
                Tab(host, "Devices");
                Press(host, "deleteButton", Yes);
                Load(host, "123456.txt");
                Press(host, "button_read_ID2");
                Assert.Equal("123456", host.Text("FileName_Text"));
                Tab(host, "General");
                Press(host, "SysIDRange_Read");
                Assert.Equal("1A2F", host.Text("SID_Range_Label"));
                Press(host, "buttonDN_Read");
                Assert.Equal(new[] { "Storage 12", "Building A", "4321", "+46701112233" }, new[] { "textBox_DN", "textBox_DL", "textBox_PC", "mnTextBox" }.Select(c => host.Text(c)));
                Assert.Equal(30, Number(host, "MaxResetTimeCombo"));
                Tab(host, "GSM");
                Press(host, "APN_buttonRead");
                Assert.Equal(new[] { "internet.example", "alice", "secret", "05", "Thb.example.net:9000" }, new[] { "APN_textBox", "UserName_textBox", "Password_textBox", "HeartbeatInterval", "HeartbeatIP" }.Select(c => host.Text(c)));
                Press(host, "ReadBand");
                Assert.True(host.Checked("Band_900"));
                Tab(host, "ISM");
                Press(host, "ReadDeviceModebutton");
                Assert.Equal(1, Index(host, "Device_Mode_combo"));
                Press(host, "buttonNG_Read");
                Assert.Equal(new[] { "0123456", "0654321" }, Ids(host));
                Press(host, "readButtonIsm");
                Assert.Equal(0x4A, Number(host, "Sid1numericUpDown"));

                // An ERROR in the dump (here a device name the window takes for one) deletes the partial file.
                File.WriteAllLines(Path.Combine(host.Folder, "name.txt"), new[] { "CFGDN=ERROR 5" });
                Load(host, "name.txt");
                ReadId(host);
                Assert.Equal(new[] { "The file already exists.\r\r\r Do you want to overwrite it?" }, Click(host, "readAllButton", Yes));
                Until(host, () => host.Log().Contains(">Error with: \"CFGREQALL\""), 30, "the ERROR");
                Assert.Contains("> DN:ERROR 5", host.Log());
                Assert.False(File.Exists(saved));
                Assert.False((bool)host.Do(() => host["Save_All_CFG"]));

                // Plugged in again, not yet in external mode: a confirmed overwrite keeps the file,
                // as nothing new can be requested.
                File.WriteAllLines(saved, Site1);
                unit.Dispose();
                Until(host, () => !(bool)host["serialPortIsOpen"], 30, "the unit unplugged");
                using (UnitStandIn silent = new UnitStandIn("i2"))
                {
                    silent.Unit.Signal("STOP");
                    Until(host, () => (bool)host["serialPortIsOpen"], 30, "the unit plugged in");
                    Tab(host, "General");
                    Tab(host, "TabSave");
                    host.Do(() => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(host.Control<PictureBox>("pictureBox8"), new object[] { EventArgs.Empty }));
                    Set(host, "FileName_Text_Save", "123456");
                    Assert.Equal(new[] { "The file already exists.\r\r\r Do you want to overwrite it?", "Couldn't read since there are no connections!" }, Click(host, "readAllButton", Yes, OK));
                    Assert.True(File.Exists(saved));
                }
            }
        }

        /// <summary>
        /// Hands one reply line to the window's parser; returns the message it shows, if any (a
        /// line marked with a leading "!" is expected to show one).
        /// </summary>
        static string Parse(WindowHost<FormBRADETO330i2> host, string line)
        {
            MethodInfo parse = typeof(FormBRADETO330i2).GetMethod("ParseCommand", BindingFlags.Instance | BindingFlags.NonPublic);
            bool box = line.StartsWith("!");
            line = line.TrimStart('!');
            return Run(host, () => parse.Invoke(host.Form, new object[] { line, false }), box ? new[] { OK } : new DialogResult[0]).FirstOrDefault();
        }

        [Fact]
        public void SettingsRepliesAreDecoded()
        {
            // The window as Main creates it, with no unit: the replies are handed to its parser.
            using (WindowHost<FormBRADETO330i2> host = new WindowHost<FormBRADETO330i2>(() => new FormBRADETO330i2()))
            {
                // Login: SUN<nn><user>SPW<mm><password>.
                Parse(host, "UP:SUN05aliceSPW06secret");
                Assert.Equal("alice/secret", host.Text("UserName_textBox") + "/" + host.Text("Password_textBox"));
                Parse(host, "UP:SUN03bobSPW00");
                Assert.Equal("bob/", host.Text("UserName_textBox") + "/" + host.Text("Password_textBox"));

                // Heartbeat: <interval><format>[destination], the destination only with an interval.
                Parse(host, "HB:121Thb.example.net:9000");
                Assert.Equal("12/1/Thb.example.net:9000", Index(host, "HeartbeatInterval") + "/" + Index(host, "HeartbeatFormat") + "/" + host.Text("HeartbeatIP"));
                Parse(host, "HB:000Tleft.example");
                Assert.Equal("0/0/", Index(host, "HeartbeatInterval") + "/" + Index(host, "HeartbeatFormat") + "/" + host.Text("HeartbeatIP"));
                Assert.Equal("String not supported!", Parse(host, "!HB:052"));

                // Band: the digit after "+WMBS: ".
                Parse(host, "+WMBS: 1,1");
                Assert.True(host.Checked("Band_900"));
                Parse(host, "+WMBS: 7,1");
                Assert.True(host.Checked("Band_Auto"));

                // ISM module: detection flag, then enable flag.
                Parse(host, "ISM1_Enable:11");
                Assert.True(host.Checked("ISM1_EN_DIS"));
                Assert.False(host.Do(() => host.Control<Label>("ISM1_Not_detected_label").Visible));
                Parse(host, "ISM1_Enable:00");
                Assert.False(host.Checked("ISM1_EN_DIS"));
                Tab(host, "ISM");
                Assert.True(host.Shown("ISM1_Not_detected_label"));

                // ISMNF: <mode><interval>; the mode drives the Network Guard combo or the sender's checkbox.
                Parse(host, "DM:1");
                Parse(host, "ISMNF:2024");
                Assert.Equal("2/24", Index(host, "NG_En_Dis_Auto_Combo") + "/" + Index(host, "ISM_HB_Intervall_Box"));
                Parse(host, "DM:2");
                Parse(host, "ISMNF:1255");
                Assert.Equal("True/255", host.Checked("NG_En_Dis_checkBox") + "/" + Index(host, "ISM_HB_Intervall_Box"));
                Parse(host, "ISMNF:0006");
                Assert.False(host.Checked("NG_En_Dis_checkBox"));

                // The ID list: ISMWL replaces, ISMAL appends; type 1 green, 2 red; ISMLC checks the count.
                Parse(host, "ISMWL:0211234562654321");
                Parse(host, "ISMWL:0211111112222222");
                Parse(host, "ISMAL:010333333");
                Assert.Equal(new[] { "1111111", "2222222", "0333333" }, Ids(host));
                Assert.Equal(new[] { Color.Green, Color.Red, Color.Black }, host.Do(() => host.Control<ListView>("UID_List").Items.Cast<ListViewItem>().Select(i => i.ForeColor).ToList()));
                Assert.Null(Parse(host, "ISMLC:003"));
                Assert.Equal("ERROR: List count is incorrect !!! ", Parse(host, "!ISMLC:004"));
                Assert.Equal("ERROR: Anser is incorrect !!! ", Parse(host, "!ISMWL:021234567"));
                Assert.Equal(3, Ids(host).Count);
            }
        }
    }
}
