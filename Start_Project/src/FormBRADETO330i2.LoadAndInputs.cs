/*
 * Event handlers for the main configuration window: they load and save connection and history
 * settings, build device commands from the controls, filter keystrokes in destination and text
 * fields, and print a picture of the window. Every read or write handler follows the same path: it
 * checks that serialPort1 is open and External_Mode_ON is set (writes also need a RecIndex
 * selection), asks for confirmation on writes, builds a command string and adds it to
 * commandCollection instead of writing to the port itself. Read handlers also raise a per-feature
 * pressed flag and set readingParameters to 1. Form1_Load restores what Form1_FormClosing saves,
 * so the two must agree on which settings fields they use and how those are encoded.
 */
using System;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.Globalization;

using System.Windows.Forms;
using System.Threading;
using BRADETO.Com;



using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Start_Project;
using Microsoft.Win32;
using System.Security.Cryptography;


namespace Start_Project
{
    public partial class FormBRADETO330i2 : Form
    {
        /// <summary>
        /// Shutdown sequence. The order matters: the worker threads are stopped before the port is
        /// closed, and the controls are read into settings only after that, ending with a single
        /// Save.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            timer1.Stop();

            // The modem's threads outlive the window: unhook what Form1_Load wired and close the
            // modem's port, so that nothing of the modem reaches the closed window.
            this.modem.Events.BasicInitializingDoneChanged -= new System.Action(this.event_modem_BasicInitializingDoneChanged);
            this.modem.Events.ConnectedChanged -= new System.Action(this.event_modem_ConnectedChanged);
            this.modem.Events.GsmRegStatusChanged -= new System.Action(this.event_modem_GsmRegStatusChanged);
            this.modem.Events.SimPresentStatusChanged -= new System.Action(this.event_modem_SimPresentStatusChanged);
            this.modem.Events.SimInitializingDoneChanged -= new System.Action(this.event_modem_SimInitializinDoneChanged);
            this.modem.Events.ImsiChanged -= new System.Action(this.event_modem_ImsiChanged);
            this.modem.Events.CsqRssiChanged -= new System.Action(this.event_modem_GsmCsqRssiChanged);
            this.modem.Events.SaldoChanged -= new System.Action(this.event_modem_SaldoChanged);
            this.modem.Events.IncomingSmsQueueEmptyChanged -= new System.Action(this.event_modem_IncomingSmsQueueEmptyChanged);
            this.modem.Events.SentSmsQueueEmptyChanged -= new System.Action(this.event_modem_SentSmsQueueEmptyChanged);
            this.modem.Events.SendingFailedSmsQueueEmptyChanged -= new System.Action(this.event_modem_SendingFailedSmsQueueEmptyChanged);
            this.modem.Events.SmsDeliveryInfoQueueEmptyChanged -= new System.Action(this.event_modem_SmsDeliveryInfoQueueEmptyChanged);
            this.modem.Events.OperatorNameChanged -= new System.Action(this.event_modem_OperatorNameChanged);
            if (this.modem.Properties.Connected)
                this.modem.Disconnect();

            mainForm = null;
            // keepRunning is cleared before the wait loop below. The loop polls every 250 ms until
            // neither serialPortReaderThread nor serialPortWriterThread is alive, and it blocks
            // the UI thread for as long as either one keeps running.
            this.keepRunning = false;

            while (this.serialPortReaderThread.IsAlive || this.serialPortWriterThread.IsAlive)
            {
                Thread.Sleep(250);
            }

            // stšng porten om den Šr šppen
            if (this.serialPort1.IsOpen)
            {
                // Close may throw if the port has gone away. Both exception types are ignored so
                // that shutdown still goes on to save the settings.
                try
                {
                    this.serialPort1.Close();
                }
                catch (IOException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }

            // spara index fšr com value
            string portNumberText;
            Int32 portNumber;
            // Stores the number after the first three characters of the port name, so "COM12"
            // gives "12", which is saved as PortSelectedIndex 12; Form1_Load later matches "COM" +
            // 12. If the suffix is not numeric, the list index is stored instead. Text of three
            // characters or fewer, or none selected, stores 0 for both port and baud.
            if (this.cbPort.Text.Length > 3)
            {
                portNumberText = this.cbPort.Text.Substring(3, this.cbPort.Text.Length - 3);
                if (Int32.TryParse(portNumberText, out portNumber))
                {
                    this.settings.PortSelectedIndex = portNumber;
                    this.settings.BaudSelectedIndex = this.cbBaud.SelectedIndex;
                }
                else
                {
                    this.settings.PortSelectedIndex = this.cbPort.SelectedIndex;
                    this.settings.BaudSelectedIndex = this.cbBaud.SelectedIndex;
                }
            }
            else
            {
                this.settings.PortSelectedIndex = 0;
                this.settings.BaudSelectedIndex = 0;
            }

            // hŠmta ut textboxvŠrden
            string[] sendTextItems = new string[this.cbSend.Items.Count];
            string[] sendPhoneItems = new string[this.cbPhone.Items.Count];


            this.cbSend.Items.CopyTo(sendTextItems, 0);
            this.cbPhone.Items.CopyTo(sendPhoneItems, 0);
            

            // Entries still marked Pending are dropped so that only settled items reach the saved
            // log. Every lvLog item is expected to be an SmsItem, because the cast here would fail
            // otherwise. A copy of the rows is walked, since rows are removed on the way.
            foreach (ListViewItem item in new System.Collections.ArrayList(this.lvLog.Items))
            {
                if (((SmsItem)item).Pending)
                {
                    this.lvLog.Items.Remove(item);
                }
            }

            {
                // hitta samt spara SmsLog
                SmsItem[] items = new SmsItem[this.lvLog.Items.Count];
                // Copies the remaining rows into an SmsItem array. CopyTo into this typed array
                // also depends on every row being an SmsItem.
                this.lvLog.Items.CopyTo(items, 0);

               

                // spara allt i settings
                this.settings.AutoConnect = this.cbConnectOnStartUp.Checked;
                this.settings.SendPhoneItems = sendPhoneItems;
                this.settings.SendTextItems = sendTextItems;
                this.settings.UdpServer = this.tbServer.Text;
                this.settings.UdpPort = (int)this.nudPort.Value;
                this.settings.UdpRelayEnabled = this.cbRelay.Checked;
                this.settings.SmsLog = new System.Collections.Generic.List<SmsItem>(items);

                // spara formstorlek + position

                this.settings.Location = this.Location;
                this.settings.Width = this.Width;
                this.settings.Height = this.Height;

                // Persists everything assigned above. It must come after the last assignment, or
                // later values would not be saved.
                this.settings.Save();

                // The log writer is closed last, and only if one was created.
                if (this.LogWriter != null)
                {
                    LogWriter.Close();
                }


            }
        }


        /// <summary>
        /// Queues a clock-set command built from the PC's local time. Like the other handlers it
        /// only queues the command; if the link or External_Mode_ON is missing, nothing is sent.
        /// </summary>
        private void timeButton_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Black;

            if (serialPort1.IsOpen&&External_Mode_ON)
            {
                DateTime timeStamp = System.DateTime.Now;

                // Each field is a zero-padded two-digit number in order year, month, day, hour,
                // minute, second. Year % 100 keeps only the last two digits, and an hour of 9 with
                // a minute of 5 becomes "0905". InvariantCulture keeps the digits independent of
                // the user's locale.
                string Command = string.Format(CultureInfo.InvariantCulture,
                "AT!CDT{0:D2}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                timeStamp.Year % 100, timeStamp.Month, timeStamp.Day, timeStamp.Hour, timeStamp.Minute, timeStamp.Second);

                commandCollection.Add(Command);
            }
            else
                MessageBox.Show("Couldn't write since there are no connections!");
        }
       
        /// <summary>
        /// Startup. It fills the port and baud lists, restores saved settings, hooks modem events,
        /// sets tooltips and combo defaults, and optionally connects.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            cbBaud.Items.AddRange(ComPort.BaudRates);
            cbPort.Items.AddRange(ComPort.PortNames);
            // With no serial ports the connection controls are disabled and the method returns
            // early. Settings restore, modem event hookups, tooltips, auto-connect and every combo
            // default below are then skipped.
            if (this.cbPort.Items.Count < 1)
            {
                this.buConnect.Enabled = false;
                this.cbPort.Enabled = false;
                this.cbBaud.Enabled = false;
                return;
            }
            else
            {
                // Index 0 is chosen first so that a port is always selected even if no name
                // matches the saved number. If several names match, the loop keeps the last one.
                this.cbPort.SelectedIndex = 0;
                for (int i = 0; i < cbPort.Items.Count; i++)
                {
                    // sšk efter com-port som har index som anges i settings
                    if (this.cbPort.Items[i].ToString() == "COM" + this.settings.PortSelectedIndex.ToString())
                    {
                        // markera denna i listan
                        this.cbPort.SelectedIndex = i;
                    }
                }

                // index fšr baud
                this.cbBaud.SelectedIndex = this.settings.BaudSelectedIndex;
                
            }

            // settings
            this.cbSend.Items.AddRange(this.settings.SendTextItems);
            this.cbPhone.Items.AddRange(this.settings.SendPhoneItems);

            this.tbServer.Text = this.settings.UdpServer;
            this.nudPort.Value = this.settings.UdpPort;
            this.cbRelay.Checked = this.settings.UdpRelayEnabled;



            this.cbConnectOnStartUp.Checked = this.settings.AutoConnect;

            // setup listview fšr SmsLog
            this.MainFormListView_Load();



            // Each modem event is an Action with no arguments. The handlers are wired here, so
            // modem changes are only reported after this point of startup.
            this.modem.Events.BasicInitializingDoneChanged += new System.Action(this.event_modem_BasicInitializingDoneChanged);
            this.modem.Events.ConnectedChanged += new System.Action(this.event_modem_ConnectedChanged);
            this.modem.Events.GsmRegStatusChanged += new System.Action(this.event_modem_GsmRegStatusChanged);
            this.modem.Events.SimPresentStatusChanged += new System.Action(this.event_modem_SimPresentStatusChanged);
            this.modem.Events.SimInitializingDoneChanged += new System.Action(this.event_modem_SimInitializinDoneChanged);
            this.modem.Events.ImsiChanged += new System.Action(this.event_modem_ImsiChanged);
            this.modem.Events.CsqRssiChanged += new System.Action(this.event_modem_GsmCsqRssiChanged);
            this.modem.Events.SaldoChanged += new System.Action(this.event_modem_SaldoChanged);
            this.modem.Events.IncomingSmsQueueEmptyChanged += new System.Action(this.event_modem_IncomingSmsQueueEmptyChanged);
            this.modem.Events.SentSmsQueueEmptyChanged += new System.Action(this.event_modem_SentSmsQueueEmptyChanged);
            this.modem.Events.SendingFailedSmsQueueEmptyChanged += new System.Action(this.event_modem_SendingFailedSmsQueueEmptyChanged);
            this.modem.Events.SmsDeliveryInfoQueueEmptyChanged += new System.Action(this.event_modem_SmsDeliveryInfoQueueEmptyChanged);
            this.modem.Events.OperatorNameChanged += new System.Action(this.event_modem_OperatorNameChanged);


            // One ToolTip instance serves all the fields below. AutoPopDelay of 8000 ms keeps the
            // long multi-line hints visible, and the 200 ms delays make them appear almost at
            // once.
            ToolTip tt = new ToolTip();
            tt.AutoPopDelay = 8000;
            tt.InitialDelay = 200;
            tt.ReshowDelay = 200;
            tt.ShowAlways = true;

            // Set up the ToolTip text for the controls.
            tt.SetToolTip(this.n01TextBox, "SMS: (#F)+<country code><Tel. Nr> \r\nExample:+4670123456789\r\n"
                                         + "GPRS: <T/C/U><IP address>:<Port number>\r\n"
                                         + "T=TCP, C=Channel-TCP, S=TCP-Securitas, U=UDP\r\n"
                                         + "Example:T111.222.333.444:1234");
            tt.SetToolTip(this.n02TextBox, "SMS: (#F)+<country code><Tel. Nr> \r\nExample:+4670123456789\r\n"
                                         + "GPRS: <T/C/U><IP address>:<Port number>\r\n"
                                         + "T=TCP, C=Channel-TCP, S=TCP-Securitas, U=UDP\r\n"
                                         + "Example:T111.222.333.444:1234");
            tt.SetToolTip(this.n03TextBox, "SMS: (#F)+<country code><Tel. Nr> \r\nExample:+4670123456789\r\n"
                                         + "GPRS: <T/C/U><IP address>:<Port number>\r\n"
                                         + "T=TCP, C=Channel-TCP, S=TCP-Securitas, U=UDP\r\n"
                                         + "Example:T111.222.333.444:1234");
            tt.SetToolTip(this.n04TextBox, "SMS: (#F)+<country code><Tel. Nr> \r\nExample:+4670123456789\r\n"
                                         + "GPRS: <T/C/U><IP address>:<Port number>\r\n"
                                         + "T=TCP, C=Channel-TCP, S=TCP-Securitas, U=UDP\r\n"
                                         + "Example:T111.222.333.444:1234");
            tt.SetToolTip(this.n05TextBox, "SMS: (#F)+<country code><Tel. Nr> \r\nExample:+4670123456789\r\n"
                                         + "GPRS: <T/C/U><IP address>:<Port number>\r\n"
                                         + "T=TCP, C=Channel-TCP, S=TCP-Securitas, U=UDP\r\n"
                                         + "Example:T111.222.333.444:1234");
            tt.SetToolTip(this.n06TextBox, "SMS: (#F)+<country code><Tel. Nr> \r\nExample:+4670123456789\r\n"
                                         + "GPRS: <T/C/U><IP address>:<Port number>\r\n"
                                         + "T=TCP, C=Channel-TCP, S=TCP-Securitas, U=UDP\r\n"
                                         + "Example:T111.222.333.444:1234");
            tt.SetToolTip(this.n07TextBox, "SMS: (#F)+<country code><Tel. Nr> \r\nExample:+4670123456789\r\n"
                                         + "GPRS: <T/C/U><IP address>:<Port number>\r\n"
                                         + "T=TCP, C=Channel-TCP, S=TCP-Securitas, U=UDP\r\n"
                                         + "Example:T111.222.333.444:1234");
            tt.SetToolTip(this.n08TextBox, "SMS: (#F)+<country code><Tel. Nr> \r\nExample:+4670123456789\r\n"
                                         + "GPRS: <T/C/U><IP address>:<Port number>\r\n"
                                         + "T=TCP, C=Channel-TCP, S=TCP-Securitas, U=UDP\r\n"
                                         + "Example:T111.222.333.444:1234");
            tt.SetToolTip(this.n09TextBox, "SMS: (#F)+<country code><Tel. Nr> \r\nExample:+4670123456789\r\n"
                                         + "GPRS: <T/C/U><IP address>:<Port number>\r\n"
                                         + "T=TCP, C=Channel-TCP, S=TCP-Securitas, U=UDP\r\n"
                                         + "Example:T111.222.333.444:1234");
            tt.SetToolTip(this.n10TextBox, "SMS: (#F)+<country code><Tel. Nr> \r\nExample:+4670123456789\r\n"
                                         + "GPRS: <T/C/U><IP address>:<Port number>\r\n"
                                         + "T=TCP, C=Channel-TCP, S=TCP-Securitas, U=UDP\r\n"
                                         + "Example:T111.222.333.444:1234");

            // The heartbeat hint is the same as the destination hints but without the optional
            // "(#F)" prefix.
            tt.SetToolTip(this.HeartbeatIP, "SMS: +<country code><Tel. Nr> \r\nExample:+4670123456789\r\n"
                                         + "GPRS: <T/C/U><IP address>:<Port number>\r\n"
                                         + "T=TCP, C=Channel-TCP, S=TCP-Securitas, U=UDP\r\n"
                                         + "Example:T111.222.333.444:1234");
            // Adds 256 entries, "000" through "255". Because they are in order, SelectedIndex
            // equals the numeric interval value.
            for (int i = 0; i < 256; i++)
            {
                this.ISM_HB_Intervall_Box.Items.Add(i.ToString("000"));

            }

            ISM_HB_Intervall_Box.SelectedIndex = 0;

           

            
            // Auto-connect calls the connect handler directly with null event args. It runs before
            // the combo defaults below are set.
            if (this.cbConnectOnStartUp.Checked)
            {
                this.buConnect_Click(this, null);
                
            }
            // Each combo starts on its first entry. Each one needs at least one item, or setting
            // SelectedIndex to 0 throws.
            read_command_combo.SelectedIndex = 0;
            atn_fun_combo.SelectedIndex = 0;
            RecIndex.SelectedIndex = 0;
            dtcformatType.SelectedIndex = 0;
            Msgtype1Box.SelectedIndex = 0;
            Msgtype2Box.SelectedIndex = 0;
            Msgtype3Box.SelectedIndex = 0;
            Msgtype4Box.SelectedIndex = 0;
            Msgtype5Box.SelectedIndex = 0;
            Msgtype6Box.SelectedIndex = 0;
            Msgtype7Box.SelectedIndex = 0;
            Msgtype8Box.SelectedIndex = 0;
            Msgtype9Box.SelectedIndex = 0;
            Msgtype10Box.SelectedIndex = 0;
            buzNumericUpDown.SelectedIndex = 0;
            rlyNumericUpDown.SelectedIndex = 0;
            AlarmdeactivationComboBox.SelectedIndex = 0;
            NG_En_Dis_Auto_Combo.SelectedIndex = 0;
            HeartbeatInterval.SelectedIndex = 0;
            HeartbeatFormat.SelectedIndex = 0;
            Device_Mode_combo.SelectedIndex = 0;
        }

      
       

     

       
        private void dtsTextBox_TextChanged_1(object sender, EventArgs e)
        {

        }

        
        /// <summary>
        /// Switches the layout by record range. Indices 0–95 show the alarm list and telephone
        /// group and use narrow text fields; indices above 95 show the activation group and widen
        /// the fields.
        /// </summary>
        private void RecIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // messageTextBoxes[0] is dtsTextBox. Both loops start at 1, so only t01–t10 are resized and
            // dtsTextBox keeps its size.
            TextBox[] messageTextBoxes = { this.dtsTextBox, this.t01TextBox, this.t02TextBox, this.t03TextBox, this.t04TextBox, this.t05TextBox, this.t06TextBox, this.t07TextBox, this.t08TextBox, this.t09TextBox, this.t10TextBox };
            
            
            
            // For example, index 96 hides the alarm controls and widens t01–t10 to 658 pixels,
            // while index 95 shows them and sets the width back to 431.
            if (RecIndex.SelectedIndex > 95)
            {
                this.AlarmsCheck.Visible = false;
                this.AlarmsListBox.Visible = false;
                this.groupBox_ATN_Tel.Visible = false;
                this.groupBox_ATN_Active.Visible = true;
                
                    for (int i = 1; i < messageTextBoxes.Length; i++)
                {
                    messageTextBoxes[i].Size = new Size(658, 20);
                }

            }


            else
            {
                this.AlarmsCheck.Visible = true;
                this.AlarmsListBox.Visible = true;
                this.groupBox_ATN_Tel.Visible = true;
                this.groupBox_ATN_Active.Visible = false;
                               
                for (int i = 1; i < messageTextBoxes.Length; i++)
                {
                    messageTextBoxes[i].Size = new Size(431, 20);
                }
                
            }
        }

        /// <summary>
        /// Prints one page showing the window, with left and right margins set to zero. Print goes
        /// straight to the default printer without showing a dialog.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            PrintDocument p = new PrintDocument();
            p.PrintPage += new PrintPageEventHandler(this.PrintImage);
            p.DefaultPageSettings.Margins.Left = 0;
            p.DefaultPageSettings.Margins.Right = 0;
            p.Print();
        }
        /// <summary>
        /// Renders the form into a bitmap and draws it offset by 100,100 from the page origin.
        /// HasMorePages is never set, so printing ends after this page.
        /// </summary>
        private void PrintImage(object o, PrintPageEventArgs e)
        {

            // The capture rectangle takes its origin from the screen working area and its size
            // from the form's current Width and Height.
            System.Drawing.Rectangle workingRectangle = SystemInformation.WorkingArea;
            int x = workingRectangle.X;
            int y = SystemInformation.WorkingArea.Y;
            int width = this.Width;
            int height = this.Height;
            Rectangle bounds = new Rectangle(x, y, width, height);

            Bitmap img = new Bitmap(width, height);
            this.DrawToBitmap(img, bounds);
            Point p = new Point(100, 100);
            e.Graphics.DrawImage(img, p);
            img.Dispose();
        }

       
        /// <summary>
        /// Sends the current Command_text entry as one "CFG"-prefixed command; text "ABC" queues
        /// "CFGABC". Each queued command is also echoed to textBox2 after a "New Line!" marker.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            string Command = "CFG";
            if (serialPort1.IsOpen&&External_Mode_ON&&RecIndex.Text!="")
            {
                if (MessageBox.Show("Are you sure?", "Writing Parameters",
        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Command += Command_text.Text;
                    this.textBox2.Text += "\r\nNew Line!" + Command;
                    commandCollection.Add(Command);
                }
            }
            else
                MessageBox.Show("Couldn't write since there are no connections!");
        }

        /// <summary>
        /// Sends every entry in Command_text, one command each, in list order. With an empty list
        /// nothing is queued even after the user confirms.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            string Command = "CFG";
            if (serialPort1.IsOpen&&External_Mode_ON&&RecIndex.Text!="")
            {
                if (MessageBox.Show("Are you sure?", "Writing Parameters",
        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    for (int i = 0; i < Command_text.Items.Count; i++)
                    {
                        // Selecting each index in turn makes Command_text.Text return that item.
                        // The loop therefore changes the visible selection, leaves the last item
                        // selected, and raises any selection-change handlers once per item.
                        Command_text.SelectedIndex = i;
                        // Command is reset on every pass so that the prefix and earlier items
                        // don't pile up in one string.
                        Command = "CFG";
                        Command += Command_text.Text;
                        this.textBox2.Text += "\r\nNew Line!" + Command;
                        commandCollection.Add(Command);
                    }
                }
            }
            else
                MessageBox.Show("Couldn't write since there are no connections!");
        }
        /// <summary>
        /// Requests the radio system code. writeButtonIsmPressed is set before the connection
        /// check, so it is raised even when the read is not queued.
        /// </summary>
        private void readButtonIsm_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Black;
            writeButtonIsmPressed = true;
            if (serialPort1.IsOpen&&External_Mode_ON)
            {
                #region Skicka Read
                string Command = "ISMSI?";
                commandCollection.Add(Command);
                readingParameters = 1;
                #endregion
            }
            else
                MessageBox.Show("Couldn't read since there are no connections!");
        }


        /// <summary>
        /// Writes the radio system code after the user accepts the notice. Cancel returns without
        /// queuing anything.
        /// </summary>
        private void writeButtonIsm_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Black;
            if (serialPort1.IsOpen&&External_Mode_ON&&RecIndex.Text!="")
            {
                {

                    if (MessageBox.Show("NOTE! SID is a kind of unique code that allows all alarm devices in the same radio network to communicate with each other while external alarms are excluded from the system as they are not programmed with the same SID. To connect more alarm devices to the same radio system, the same SID is also required to be programmed on these devices.\r\nThrough this programming of SID, I certify that I own this device and / or have the right to perform the programming on this device and agree to the responsibility of the programming for the alarm carriers.",
                    "Writing Parameters", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        String Command = "ISMSI=";
                        // Each of the four boxes becomes two uppercase hex digits, so values 10,
                        // 255, 0 and 1 give "ISMSI=0AFF0001". The result is exactly eight digits
                        // only when every value is within 0–255.
                        Command += ((int)Sid1numericUpDown.Value).ToString("X2") +
                            ((int)Sid2numericUpDown.Value).ToString("X2") +
                            ((int)Sid3numericUpDown.Value).ToString("X2") +
                            ((int)Sid4numericUpDown.Value).ToString("X2");
                        commandCollection.Add(Command);
                    }
                    else
                        return;
                }
            }
            else
            {
                // When both conditions fail, the missing index is reported rather than the missing
                // connection.
                if (RecIndex.Text=="")
                    MessageBox.Show("Please choose an index to write!");
                else
                    MessageBox.Show("Couldn't write since there are no connections!");
            }
        }

        /// <summary>
        /// Requests the mobile network enable state, raising writeButtonIsmGsmEnDisPressed first.
        /// </summary>
        private void readButtonIsmGsmEnDis_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Black;
            writeButtonIsmGsmEnDisPressed = true;
            if (serialPort1.IsOpen&&External_Mode_ON)
            {
                #region Skicka Read
                string Command = "CFGGS?";
                commandCollection.Add(Command);
                readingParameters = 1;
                #endregion
            }
            else
                MessageBox.Show("Couldn't read since there are no connections!");
        }

        /// <summary>
        /// Writes the enable state taken from the GSM_EN_DIS checkbox: checked queues "CFGGS=1" and
        /// unchecked queues "CFGGS=0".
        /// </summary>
        private void writeButtonIsmGsmEnDis_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Black;
            if (serialPort1.IsOpen&&External_Mode_ON&&RecIndex.Text!="")
            {
                if (MessageBox.Show("Are you sure?", "Writing Parameters",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    string Command = "CFGGS=";
                    if (GSM_EN_DIS.Checked)
                        Command += "1";
                    else
                        Command += "0";
                    commandCollection.Add(Command);
                }
            }
            else
            {
                if (RecIndex.Text=="")
                    MessageBox.Show("Please choose an index to write!");
                else
                    MessageBox.Show("Couldn't write since there are no connections!");
            }
        }


        private void textBox_CB_TextChanged(object sender, EventArgs e)
        {

        }

       

        

        /// <summary>
        /// Loads preset values into the four code boxes only. Nothing is sent until the write
        /// handler runs.
        /// </summary>
        private void Def_1_Click(object sender, EventArgs e)
        {
            Sid1numericUpDown.Value= 49;
            Sid2numericUpDown.Value= 0;
            Sid3numericUpDown.Value= 0;
            Sid4numericUpDown.Value= 0;
        }

        /// <summary>
        /// Accepts a six-digit barcode. Enter with exactly six characters splits the text into
        /// three two-digit numbers, so "123456" sets the boxes to 0, 12, 34 and 56, and then clears
        /// the field.
        /// </summary>
        private void barCodetext_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r' && barCodetext.TextLength == 6) //b=barcode enter
            {
                Uid1numericUpDown.Value= 0;
                Uid2numericUpDown.Value = Int32.Parse(barCodetext.Text.Substring(0, 2));
                Uid3numericUpDown.Value = Int32.Parse(barCodetext.Text.Substring(2, 2));
                Uid4numericUpDown.Value = Int32.Parse(barCodetext.Text.Substring(4, 2));
                this.barCodetext.Clear();
            }
            else if ((e.KeyChar != (char)Keys.Back)  && !(Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

       



        private void button2_Click_1(object sender, EventArgs e)
        {

        }

       /// <summary>
       /// Allows only letters, digits and control keys, so dots, spaces and path separators cannot
       /// be typed into the file name.
       /// </summary>
       private void FileName_Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            {
                if (!Char.IsControl(e.KeyChar) && !Char.IsLetterOrDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Clears the console text box and restores its black background.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.textBox1.Clear();
            this.textBox1.BackColor = Color.Black;
        }

        private void pictureBox4_Click(object sender, EventArgs e)
        {

        }

        private void devStatusLed_Click(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Queues a readiness query. Unlike the other senders it only checks that the port is open,
        /// not External_Mode_ON.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                this.textBox1.BackColor = Color.Black;
                string Command = "AT!Ready?";
                commandCollection.Add(Command);
                readingParameters = 1;
            }
            else
                MessageBox.Show("Couldn't send since there are no connections!");
        }

 

        /// <summary>
        /// Allows only digits and Backspace.
        /// </summary>
        private void passwordTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar != (char)Keys.Back) && !Char.IsDigit(e.KeyChar))
            {
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// At exactly four characters this sets Pass_Ready and highlights the box. Pass_Ready is
        /// only ever set to true here.
        /// </summary>
        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            if (passwordTextBox.TextLength == 4)
            {
                Pass_Ready = true;
                this.passwordTextBox.BackColor = Color.LightYellow;
            }
            else
                this.passwordTextBox.BackColor = Color.White;
        }

        

        /// <summary>
        /// Rejects six specific character codes and lets every other key through.
        /// </summary>
        private void dtsTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar) == 228 || (e.KeyChar) == 229 ||
                (e.KeyChar) == 246 || (e.KeyChar) == 214 ||
                (e.KeyChar) == 197 || (e.KeyChar) == 196)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Filters keystrokes for a destination in either of two forms: "#F", then "+" and digits,
        /// or a transport letter T, U, C or S followed by a dotted address, a colon and a port. The
        /// checks below only ever set Handled to true, so any one rejection stands regardless of
        /// later checks.
        /// </summary>
        private void n01TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((!char.IsControl(e.KeyChar)) && (!char.IsDigit(e.KeyChar)) && e.KeyChar != '#' && e.KeyChar != 'F' && e.KeyChar != '.' && e.KeyChar != '+'
                && e.KeyChar != 'C' && e.KeyChar != 'S' && e.KeyChar != 'T' && e.KeyChar != 'U' && e.KeyChar != ':')
            {
                e.Handled = true;
            }
            // The rules look at the text before the key is added.
            string s = (sender as TextBox).Text;
            //Check if character is '.' and if there is already '.' in string then set Handled = true;
            
            if (s.Split('.').Length - 1 == 3)
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }

            }
            // A "#", "F" or "+" already in the text marks the phone form, and dots are refused
            // from then on.
            if ((sender as TextBox).Text.IndexOf('#') > -1)
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
                
            }
            if ((sender as TextBox).Text.IndexOf('F') > -1)
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
                
            }
            if ((sender as TextBox).Text.IndexOf('+') > -1)
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
                
            }
            // Only one colon is allowed.
            if ((sender as TextBox).Text.IndexOf(':') > -1)
            {
                if (e.KeyChar == ':')
                {
                    e.Handled = true;
                }
                
            }

            // här kollas bara om man skriver in # eller telelenummer
            if (e.KeyChar == ':' && ((sender as TextBox).Text.IndexOf('+') > -1 || (sender as TextBox).Text.IndexOf('#') > -1 || (sender as TextBox).Text.IndexOf('F') > -1))
            {
                e.Handled = true;
            }

            // "+" is allowed only as the first character or at position 2, after "#F"; "#F+46…" is
            // accepted.
            if (e.KeyChar == '+' && (sender as TextBox).Text.Length != 0 && (sender as TextBox).Text.Length != 2)            
                    {
                        e.Handled = true;
                    }
            // "#" is allowed only as the first character, and "F" only when exactly one character
            // precedes it.
            if (e.KeyChar == '#' && (sender as TextBox).Text != "")
            {
                e.Handled = true;
            }
            if (e.KeyChar == 'F' && (sender as TextBox).Text.Length != 1)
            {
                e.Handled = true;
            }
            if (e.KeyChar == 'T' && (sender as TextBox).Text != "")
            {
                e.Handled = true;
            }
            if (e.KeyChar == 'U' && (sender as TextBox).Text != "")
            {
                e.Handled = true;
            }
            if (e.KeyChar == 'C' && (sender as TextBox).Text != "")
            {
                e.Handled = true;
            }
            if (e.KeyChar == 'S' && (sender as TextBox).Text != "")
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same character filter as dtsTextBox_KeyPress, and also refuses ":" as the first
        /// character.
        /// </summary>
        private void t01TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar) == 228 || (e.KeyChar) == 229 ||
                            (e.KeyChar) == 246 || (e.KeyChar) == 214 ||
                            (e.KeyChar) == 197 || (e.KeyChar) == 196)
            {
                e.Handled = true;
            }

            string text = (sender as TextBox).Text;
            
             if (e.KeyChar == ':' && text.Length < 1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter as dtsTextBox_KeyPress. t02–t10 each repeat it, so a change to the rejected
        /// set has to be made in every handler.
        /// </summary>
        private void t02TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar) == 228 || (e.KeyChar) == 229 ||
                            (e.KeyChar) == 246 || (e.KeyChar) == 214 ||
                            (e.KeyChar) == 197 || (e.KeyChar) == 196)
            {
                e.Handled = true;
            }
        }

        private void t03TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar) == 228 || (e.KeyChar) == 229 ||
                            (e.KeyChar) == 246 || (e.KeyChar) == 214 ||
                            (e.KeyChar) == 197 || (e.KeyChar) == 196)
            {
                e.Handled = true;
            }
        }

        private void t04TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar) == 228 || (e.KeyChar) == 229 ||
                            (e.KeyChar) == 246 || (e.KeyChar) == 214 ||
                            (e.KeyChar) == 197 || (e.KeyChar) == 196)
            {
                e.Handled = true;
            }
        }

        private void t05TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar) == 228 || (e.KeyChar) == 229 ||
                            (e.KeyChar) == 246 || (e.KeyChar) == 214 ||
                            (e.KeyChar) == 197 || (e.KeyChar) == 196)
            {
                e.Handled = true;
            }
        }

        private void t06TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar) == 228 || (e.KeyChar) == 229 ||
                            (e.KeyChar) == 246 || (e.KeyChar) == 214 ||
                            (e.KeyChar) == 197 || (e.KeyChar) == 196)
            {
                e.Handled = true;
            }
        }

        private void t07TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar) == 228 || (e.KeyChar) == 229 ||
                            (e.KeyChar) == 246 || (e.KeyChar) == 214 ||
                            (e.KeyChar) == 197 || (e.KeyChar) == 196)
            {
                e.Handled = true;
            }
        }

        private void t08TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar) == 228 || (e.KeyChar) == 229 ||
                            (e.KeyChar) == 246 || (e.KeyChar) == 214 ||
                            (e.KeyChar) == 197 || (e.KeyChar) == 196)
            {
                e.Handled = true;
            }
        }

        private void t09TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar) == 228 || (e.KeyChar) == 229 ||
                (e.KeyChar) == 246 || (e.KeyChar) == 214 ||
                (e.KeyChar) == 197 || (e.KeyChar) == 196)
            {
                e.Handled = true;
            }
        }

        private void t10TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar) == 228 || (e.KeyChar) == 229 ||
                            (e.KeyChar) == 246 || (e.KeyChar) == 214 ||
                            (e.KeyChar) == 197 || (e.KeyChar) == 196)
            {
                e.Handled = true;
            }
        }

        private void pictureBox3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disables the control and its whole subtree depth-first, handling children before their
        /// parent.
        /// </summary>
        private void DisableControls(Control con)
        {
            foreach (Control c in con.Controls)
                DisableControls(c);

            con.Enabled = false;
        }

        /// <summary>
        /// Enables the control and then each ancestor up to the top-level form, where Parent is
        /// null. Siblings and children are left as they are.
        /// </summary>
        private void EnableControls(Control con)
        {
            if (con != null)
            {
                con.Enabled = true;
                EnableControls(con.Parent);
            }
        }

       

        /// <summary>
        /// Requests the mobile network band setting, raising WriteBandButtonPressed first.
        /// </summary>
        private void ReadBand_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Black;
            WriteBandButtonPressed = true;
            if (serialPort1.IsOpen&&External_Mode_ON)
            {
                #region Skicka Read
                string Command = "GSM=AT+WMBS?";
                commandCollection.Add(Command);
                readingParameters = 1;
                #endregion

            }
            else
                MessageBox.Show("Couldn't read since there are no connections!");

        }

        /// <summary>
        /// Writes the band from the Band_Auto checkbox: checked sends "7,1" and unchecked sends
        /// "1,1".
        /// </summary>
        private void WriteBand_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Black;
            if (serialPort1.IsOpen&&External_Mode_ON&&RecIndex.Text!="")
            {
                if (MessageBox.Show("Are you sure?", "Writing Parameters",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    string Command = "GSM=AT+WMBS=";
                    if (this.Band_Auto.Checked)
                    {
                        Command += "7,1";
                        // The echo goes to textBox1 when the command is queued, not when the
                        // device replies.
                        this.textBox1.AppendText("> AT!GSM=AT+WMBS=7,1\r\n");
                    }
                    else
                    {
                        Command += "1,1";
                        this.textBox1.AppendText("> AT!GSM=AT+WMBS=1,1\r\n");
                    }

                    commandCollection.Add(Command);
                }
            }
            else
            {
                if (RecIndex.Text=="")
                    MessageBox.Show("Please choose an index to write!");
                else
                    MessageBox.Show("Couldn't write since there are no connections!");
            }
        }

        /// <summary>
        /// Requests the reset time setting, raising ResetTimeWritePressed first.
        /// </summary>
        private void ResetTimeRead_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Black;
            ResetTimeWritePressed = true;
            if (serialPort1.IsOpen&&External_Mode_ON)
            {
                #region Skicka Read
                string Command = "CFGAT?";
                commandCollection.Add(Command);
                readingParameters = 1;
                #endregion

            }
            else
                MessageBox.Show("Couldn't read since there are no connections!");

        }
        /// <summary>
        /// Writes the reset time from MaxResetTimeCombo's decimal Value using its default string
        /// form; a value of 30 queues "CFGAT=30".
        /// </summary>
        private void ResetTimeWrite_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Black;
            if (serialPort1.IsOpen && External_Mode_ON && RecIndex.Text != "")
            {
                if (MessageBox.Show("Are you sure?", "Writing Parameters",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    {
                        string Command = "CFGAT=";
                        Command += MaxResetTimeCombo.Value.ToString();
                        commandCollection.Add(Command);
                    }
                }
            }
            else
            {
                if (RecIndex.Text=="")
                    MessageBox.Show("Please choose an index to write!");
                else
                    MessageBox.Show("Couldn't write since there are no connections!");
            }
        }


        /// <summary>
        /// Requests "CFGID?". It raises the same writeButtonIsmPressed flag as the radio system
        /// code read.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Black;
            writeButtonIsmPressed = true;
            if (serialPort1.IsOpen&&External_Mode_ON)
            {
                #region Skicka Read
                string Command = "CFGID?";
                commandCollection.Add(Command);
                readingParameters = 1;
                #endregion
            }
            else
                MessageBox.Show("Couldn't read since there are no connections!");
        }


        /// <summary>
        /// The load button is enabled only while a file name is present.
        /// </summary>
        private void FileName_Text_TextChanged(object sender, EventArgs e)
        {
            if (FileName_Text.Text != "")
            {
                load_config_file.Enabled = true;
            }
            else
            {
                load_config_file.Enabled = false;
            }
        }

        /// <summary>
        /// readAllButton is enabled only while a save file name is present.
        /// </summary>
        private void FileName_Text_Save_TextChanged(object sender, EventArgs e)
        {
            if (FileName_Text_Save.Text != "")
            {
                readAllButton.Enabled = true;
            }
            else
            {
                readAllButton.Enabled = false;
            }
        }

        private void Tabload_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Strips the last four characters from the selected item, so "site1.cfg" fills
        /// FileName_Text with "site1". Setting that text also enables the load button through
        /// FileName_Text_TextChanged.
        /// </summary>
        private void File_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((File_list.SelectedItem != null) && File_list.SelectedItem.ToString().Length > 4)
            FileName_Text.Text = File_list.Text.Substring(0, File_list.SelectedItem.ToString().Length - 4);
        }

        /// <summary>
        /// Opens the process's current working directory in the shell's file browser. This
        /// directory can differ from the folder the program was started from.
        /// </summary>
        private void pictureBox10_Click(object sender, EventArgs e)
        {
            Process.Start(Environment.CurrentDirectory);
        }         

       


    }
}
