/*
 * Drives a serial-attached device from a Windows Forms window, using two background polling
 * threads and a UI-thread timer. Windows device-change messages and the timer trigger a WMI port
 * scan on a thread pool thread. Its result is marshalled back to the UI thread, which opens or
 * closes the port. The writer thread sends the head of the command list and then waits. The reader
 * thread queues every received line, and the timer drains that queue, echoing each line and
 * completing, failing or buffering the head command according to the reply. The flags commandSent,
 * serialPortIsOpen and readingParameters are shared by all three paths, and the queues are guarded
 * by Monitor locks taken on the collections themselves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.IO;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Linq;

using System.Management;
using Microsoft.Win32;


namespace Start_Project
{
    public partial class FormBRADETO330 : Form
    {
        ///////////////////Used For Registry/////////////////////
        const string userRoot = "HKEY_CURRENT_USER\\Software"; //Registry key ==> HKEY_CURRENT_USER\Software
        const string subkey = "BRADETOAuthority"; //Sub key name
        const string keyName = userRoot + "\\" + subkey; //Registry key ==> HKEY_CURRENT_USER\Software\BRADETOAuthority

        /// <summary>
        /// Standard Windows device-change message values; only the node-changed notification is
        /// acted on in WndProc.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVNODES_CHANGED = 0x0007;

        /// <summary>
        /// Both threads poll every 100 ms while keepRunning is true. As foreground threads, they
        /// keep the process alive until that flag is cleared.
        /// </summary>
        private Thread serialPortReaderThread;
        private Thread serialPortWriterThread;
        /// <summary>
        /// Pending commands in send order. Index 0 is always the command in flight, and it stays
        /// there until the timer sees its OK or ERROR reply. The writer thread and the UI thread
        /// share it.
        /// </summary>
        private StringCollection commandCollection = new StringCollection();
        /// <summary>
        /// Reply lines to the current command that are neither OK nor ERROR and are not being
        /// parsed as parameters; it is emptied when the command completes.
        /// </summary>
        private Queue<string> responseQueue = new Queue<string>();
        /// <summary>
        /// Hand-off from the reader thread to the UI timer: trimmed, non-empty lines in arrival
        /// order, drained under a lock on the queue.
        /// </summary>
        private Queue<string> inputQueue = new Queue<string>();
        /// <summary>
        /// True from a successful WriteLine until a matching OK or ERROR is processed. While it is
        /// true, the writer sends nothing, which keeps at most one command outstanding.
        /// </summary>
        private bool commandSent;
        /// <summary>
        /// If set when an ERROR arrives, the failure is reported as a wrong password instead of an
        /// unsupported command.
        /// </summary>
        private bool passSent;
        /// <summary>
        /// While true, reply lines for the current command go to ParseCommand instead of
        /// responseQueue.
        /// </summary>
        private bool readingParameters;
        /// <summary>
        /// Keeps readingParameters set across OK replies, so a multi-command special read keeps
        /// parsing until an ERROR clears it.
        /// </summary>
        private bool readingSpecialParameters;
        private bool serialPortIsOpen;
        /// <summary>
        /// Volatile so both worker loops see a change made from another thread without a stale
        /// cached value.
        /// </summary>
        private volatile bool keepRunning = true;

        private static FormBRADETO330 mainForm;

        private IContainer components;
        private TextBox textBox1;
        private Button readButton;
        private Button writeButton;
        private Button readAllButton;
        private Label label1;
        private Label label2;
        private CheckBox onoffCheckBox;
        private Label label3;
        private Button deleteButton;
        private TextBox passwordTextBox;
        private Label label4;
        private Button extModeButton;
        private PictureBox pictureBox1;
        private TextBox mnTextBox;
        private CheckBox mnCheckBox;
        private GroupBox confGroupBox;
        private GroupBox specialConfGroupBox;
        private Button readSpcButton;
        private Button writeSpcButton;
        private Label label30;
        private Button devStatusLed;
        private SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private Button clearButton;
        private Button timeButton;
        private Panel panel2;
        private RadioButton onoffRadioButton2;
        private RadioButton onoffRadioButton1;
        private CheckBox atnCheckBox2;
        private Panel panel4;
        private RadioButton atnRadioButton2;
        private RadioButton atnRadioButton1;
        private Panel panel3;
        private RadioButton dtcRadioButton2;
        private RadioButton dtcRadioButton1;
        private CheckBox dtsCheckBox;
        private TextBox dtsTextBox;
        private CheckBox dtcCheckBox;
        private CheckBox rlyCheckBox;
        private NumericUpDown rlyNumericUpDown;
        private CheckBox buzCheckBox;
        private NumericUpDown buzNumericUpDown;
        private CheckBox atnCheckBox;
        private TextBox atnTextBox;
        private TextBox textBox2;
        private GroupBox groupBox_Text;
        private CheckBox t10CheckBox;
        private TextBox t10TextBox;
        private TextBox t01TextBox;
        private CheckBox t09CheckBox;
        private CheckBox t01CheckBox;
        private TextBox t09TextBox;
        private TextBox t02TextBox;
        private CheckBox t02CheckBox;
        private CheckBox t08CheckBox;
        private TextBox t08TextBox;
        private TextBox t03TextBox;
        private CheckBox t03CheckBox;
        private CheckBox t07CheckBox;
        private TextBox t07TextBox;
        private TextBox t04TextBox;
        private CheckBox t04CheckBox;
        private CheckBox t06CheckBox;
        private TextBox t06TextBox;
        private TextBox t05TextBox;
        private CheckBox t05CheckBox;
        private GroupBox groupBox_TEL_Number;
        private Label label41;
        private Label label40;
        private Label label39;
        private Label label38;
        private Label label37;
        private Label label36;
        private Label label35;
        private Label label34;
        private Label label33;
        private Label label32;
        private CheckBox n10CheckBox;
        private TextBox n01TextBox;
        private TextBox n10TextBox;
        private CheckBox n01CheckBox;
        private TextBox n02TextBox;
        private CheckBox n02CheckBox;
        private CheckBox n09CheckBox;
        private TextBox n09TextBox;
        private TextBox n03TextBox;
        private CheckBox n03CheckBox;
        private CheckBox n08CheckBox;
        private TextBox n08TextBox;
        private TextBox n04TextBox;
        private CheckBox n04CheckBox;
        private CheckBox n07CheckBox;
        private TextBox n07TextBox;
        private TextBox n05TextBox;
        private CheckBox n05CheckBox;
        private CheckBox n06CheckBox;
        private TextBox n06TextBox;
        private GroupBox groupBox_LCD_Text;
        private GroupBox groupBox_BUZ_RELAY;
        private GroupBox groupBox_ATN_Tel;
        private GroupBox groupBox_ATN_Active;
        private Label label7;
        private Label label6;
        private Label label28;
        private Label label_t10;
        private Label label_t9;
        private Label label_t8;
        private Label label_t7;
        private Label label_t6;
        private Label label_t5;
        private Label label_t4;
        private Label label_t3;
        private Label label_t2;
        private Label label_t1;
        private Label label5;
        private Button button1;
        private Button button3;
        private ProgressBar progressBar1;
        private GroupBox groupBox2;
        private Button button5;
        private Label label9;
        private ComboBox Command_text;
        private Button button4;
        private Panel panel1;
        private RadioButton dtcRadioButton3;
        private CheckBox info01CheckBox;
        private CheckBox info10CheckBox;
        private CheckBox info09CheckBox;
        private CheckBox info08CheckBox;
        private CheckBox info07CheckBox;
        private CheckBox info06CheckBox;
        private CheckBox info05CheckBox;
        private CheckBox info04CheckBox;
        private CheckBox info03CheckBox;
        private CheckBox info02CheckBox;
        private Label label8;
        private GroupBox Send_Custom_Command_groupBox1;
        private Button Send_Custom_Command_button2;
        public ComboBox Custom_Command_comboBox1;

        /// <summary>
        /// Only the node-changed notification starts a rescan, and only if a port object exists or
        /// the port is open. All messages, including that one, still reach base.WndProc so the form
        /// keeps its normal processing.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_DEVICECHANGE:
                    switch ((int)m.WParam)
                    {
                        case DBT_DEVNODES_CHANGED:
                            if (serialPortIsOpen || serialPort1 != null)
                                FindDevice();
                            break;
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// The threads are created before InitializeComponent but started after it, because their
        /// loops use serialPort1, which the designer code creates. They stay idle until
        /// UsePortNames opens the port and sets serialPortIsOpen.
        /// </summary>
        public FormBRADETO330()
        {
            mainForm = this;

            serialPortReaderThread = new Thread(new ThreadStart(SerialPortReader));
            serialPortWriterThread = new Thread(new ThreadStart(SerialPortWriter));

            InitializeComponent();

            // Carriage return is the line terminator for both ReadLine in the reader and WriteLine
            // in the writer.
            serialPort1.NewLine = "\r";

            serialPortReaderThread.Start();
            serialPortWriterThread.Start();

            timer1.Start();

            // Hooking Disposed makes the form rebuild a fresh port object whenever the current one
            // is disposed.
            serialPort1.Disposed += new EventHandler(serialPort1_Disposed);
        }

        /// <summary>
        /// Rebuilds the port with fixed settings whenever the old object is disposed, but only
        /// while the timer is enabled. serialPort1 is set to null first, so if construction throws,
        /// the timer reports that no port object exists.
        /// </summary>
        void serialPort1_Disposed(object sender, EventArgs e)
        {
            // A port closed by the reader or writer thread after an I/O error is disposed on that
            // thread: the handler goes on on the window's thread.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(serialPort1_Disposed), sender, e);
                return;
            }
            serialPort1 = null;
            if (timer1.Enabled)
            {
                try
                {
                    // Passing components registers the new port with the form's container, so it
                    // is disposed along with the form.
                    serialPort1 = new SerialPort(components);

                    serialPort1.BaudRate = 115200;
                    serialPort1.DtrEnable = true;
                    serialPort1.Handshake = System.IO.Ports.Handshake.RequestToSend;
                    serialPort1.ReadTimeout = 500;
                    serialPort1.RtsEnable = true;

                    // The new port gets both event subscriptions again, including Disposed, so
                    // later disposals also recreate it.
                    serialPort1.DataReceived +=
                        new SerialDataReceivedEventHandler(serialPort1_DataReceived);

                    serialPort1.NewLine = "\r";

                    serialPort1.Disposed += new EventHandler(serialPort1_Disposed);
                }
                finally
                {
                    // Runs even if construction threw, so every recreation attempt is logged.
                    textBox1.AppendText("> Serial port disposed, recreating!\r\n");
                }
            }
        }

        /// <summary>
        /// Every 100 ms, sends the head command only if the port is open, the list is not empty and
        /// no earlier command is awaiting a reply. The command is not removed here; the timer
        /// removes it when it sees the reply.
        /// </summary>
        private void SerialPortWriter()
        {
            string message;

            while (keepRunning)
            {
                if (serialPortIsOpen && commandCollection.Count > 0 && !commandSent)
                {
                    lock (commandCollection)
                    {
                        try
                        {
                            message = commandCollection[0];
                            // Commands containing "CFG" are sent with an "AT!" prefix; for example
                            // "CFG1" goes out as "AT!CFG1". Everything else is sent unchanged.
                            if (message.Contains("CFG"))
                            {
                                serialPort1.WriteLine("AT!" + message);
                            }
                            else
                            {
                                serialPort1.WriteLine(message);
                            }
                            // Set only after WriteLine returns, so a write that throws leaves the
                            // command eligible to be sent again.
                            commandSent = true;
                        }
                        catch (IOException)
                        {
                            // A lost connection marks the port closed. The timer then sees it
                            // closed on its next tick, disables the controls, clears the queues
                            // and rescans.
                            if (serialPortIsOpen)
                            {
                                try
                                {
                                    serialPortIsOpen = false;
                                    serialPort1.Close();
                                }
                                catch (Exception) { /* Ignore */ }
                                finally
                                {
                                    serialPortIsOpen = false;
                                    // The timer's own disconnected branch later resets this
                                    // interval to 1000 ms. timer1 belongs to the window's thread.
                                    BeginInvoke(new MethodInvoker(delegate { timer1.Interval = 5000; }));
                                }
                            }
                        }
                        catch (InvalidOperationException)
                        {
                            /* The port isn't open, ignore the error; already handled */
                        }
                        catch (TimeoutException)
                        {
                            // Abandon our efforts to send this command to the modem.
                            commandSent = false;
                            /* One possibility is that we're sending to fast;
                             * Existing commands will be retried afterwards
                             */
                        }
                        catch (ArgumentNullException)
                        {
                            /* Ignore; a nonblocking issue */
                        }
                    }
                }

                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Blocks in ReadLine for up to the port's read timeout, trims the line and queues it only
        /// when non-empty, so blank lines and bare terminators never reach the UI.
        /// </summary>
        private void SerialPortReader()
        {
            string message = String.Empty;

            while (keepRunning)
            {
                if (serialPortIsOpen)
                {
                    try
                    {
                        message = serialPort1.ReadLine();
                        message = message.Trim();

                        if (message.Length > 0)
                        {
                            lock (inputQueue)
                            {
                                // The lock keeps Enqueue from racing the timer's Dequeue loop on
                                // the UI thread.
                                inputQueue.Enqueue(message);
                            }
                        }
                    }
                    catch (TimeoutException)
                    {
                        /* We expect a lot of these during normal operation */
                    }
                    catch (InvalidOperationException)
                    {
                        /* The port isn't open, so keep trying to open it */
                    }
                    catch (IOException)
                    {
                        /* We've had a connection error, so make sure it kept closed
                         * and keep trying to reopen it in our timer.
                         */
                        if (serialPortIsOpen)
                        {
                            // Closing the port here makes the timer's disconnected branch take
                            // over the reconnect.
                            try
                            {
                                serialPortIsOpen = false;
                                serialPort1.Close();
                            }
                            catch (Exception) { /* Ignore */ }
                            finally
                            {
                                serialPortIsOpen = false;
                            }
                        }
                    }
                }

                Thread.Sleep(100);
            }
        }

        private delegate HashSet<string> GetPortNamesDelegate();

        /// <summary>
        /// Runs GetPortNames asynchronously through delegate BeginInvoke so the WMI query does not
        /// block the UI thread. The delegate is passed as the async state so the callback can call
        /// EndInvoke on it.
        /// </summary>
        private void FindDevice()
        {
            GetPortNamesDelegate getPortNamesDelegate = new GetPortNamesDelegate(GetPortNames);

            AsyncCallback callback =
                new AsyncCallback(GetPortNamesResults);

            getPortNamesDelegate.BeginInvoke(callback, getPortNamesDelegate);
        }

        /// <summary>
        /// Asks WMI for serial ports whose PNP device ID matches the pattern and keeps each
        /// DeviceID containing "COM". The set removes duplicates; if nothing matches, the set is
        /// empty rather than null.
        /// </summary>
        HashSet<string> GetPortNames()
        {
            HashSet<string> hs = new HashSet<string>();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select DeviceID from Win32_SerialPort where PNPDeviceID like '%VID_04D8%'");

            string PortName;
            if (searcher != null)
            {
                foreach (ManagementObject device in searcher.Get())
                {
                    PortName = device.GetPropertyValue("DeviceID").ToString();
                    if (PortName.Contains("COM"))
                    {
                        hs.Add(PortName);
                    }
                }
            }
            searcher.Dispose();

            return hs;
        }

        /// <summary>
        /// Runs on a thread pool thread. EndInvoke returns the set, or rethrows any exception from
        /// the query. Control.BeginInvoke then queues UsePortNames onto the UI thread.
        /// </summary>
        private void GetPortNamesResults(IAsyncResult ar)
        {
            // Get the delegate from the AsyncResult.
            GetPortNamesDelegate getPortNames = ar.AsyncState as GetPortNamesDelegate;

            // Call EndInvoke to get the method results
            HashSet<string> hs = getPortNames.EndInvoke(ar);

            UsePortNameDelegate usePortDelegate =
                new UsePortNameDelegate(UsePortNames);

            try
            {
                this.BeginInvoke(usePortDelegate, new object[] { hs });
            }
            catch (InvalidOperationException)
            {
                // The window has closed while the scan ran: the result has nowhere to go.
            }
        }

        /// <summary>
        /// Serializes UsePortNames runs, so two overlapping scan results cannot both try to open or
        /// close the port.
        /// </summary>
        readonly object lock_object = new object();

        private delegate void UsePortNameDelegate(HashSet<string> hs);

        /// <summary>
        /// Brings the port state in line with the latest scan. An open port whose name is no longer
        /// listed is closed. A closed port is opened on the first listed name; with one matching
        /// device, that is the only entry.
        /// </summary>
        private void UsePortNames(HashSet<string> hs)
        {
            if (hs != null)
            {
                lock (lock_object)
                {

                    if (serialPortIsOpen)
                    {
                        // The current port's name is missing from the scan, so the device is
                        // treated as removed.
                        if (!hs.Contains(serialPort1.PortName))
                        {
                            try
                            {
                                serialPortIsOpen = false;
                                serialPort1.Close();
                            }
                            catch (IOException) { /* Don't care */}
                            catch (InvalidOperationException) { /* Don't care */}
                            catch (Exception) { /* Don't care */}
                        }
                    }
                    else
                    {
                        if (hs.Count > 0)
                        {
                            try
                            {
                                serialPort1.PortName = hs.First();
                                serialPort1.Open();

                                // A 200 ms tick drains incoming lines quickly while connected.
                                timer1.Interval = 200;
                            }
                            catch (InvalidOperationException)
                            {
                                /* Don't care, the device (delayed) disconnected before we could open the port */

                            }
                            catch (ArgumentOutOfRangeException)
                            {
                                /* Don't care this should never happen */
                            }
                            catch (ArgumentException)
                            {
                                /* Don't care this should never happen */
                            }
                            catch (UnauthorizedAccessException)
                            {
                                /* Don't care; we'll retry later */
                            }
                            catch (IOException)
                            {
                                /* Ditto */
                            }
                            finally
                            {
                                // serialPortIsOpen follows the real port state whatever happened.
                                // After any caught failure it stays false, and the next timer tick
                                // rescans.
                                serialPortIsOpen = serialPort1.IsOpen;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Has two roles. While disconnected, it resets the UI and queues, animates the progress
        /// bar and rescans every second. While connected, it drains the input queue, echoes each
        /// line and uses it to complete or fail the head command, or to react to a status message
        /// from the device.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (serialPort1 == null)
                textBox1.AppendText("> No serial port object could be created!\r\n");

            if (!serialPortIsOpen && serialPort1 != null)
            {
                readAllButton.Enabled = false;
                readButton.Enabled = false;
                writeButton.Enabled = false;
                writeSpcButton.Enabled = false;
                readSpcButton.Enabled = false;
                deleteButton.Enabled = false;
                timeButton.Enabled = false;
                extModeButton.Visible = true;
                devStatusLed.BackColor = Color.Red;

                // Pending commands and buffered replies are discarded, and no command awaits its
                // reply any more, so nothing queued for a lost device is sent after reconnecting.
                commandSent = false;
                if (commandCollection.Count > 0)
                {
                    lock (commandCollection)
                    {

                        commandCollection.Clear();
                    }
                }

                if (responseQueue.Count > 0)
                {
                    lock (responseQueue)
                    {

                        responseQueue.Clear();
                    }
                }
                timer1.Interval = 1000;

                // Makes the bar cycle from 1 to 30. At 30 it drops to 0 and the increment below
                // makes it 1.
                if (progressBar1.Value > 29)
                    progressBar1.Value = 0;

                progressBar1.Value += 1;

                FindDevice();


            }

            if (serialPortIsOpen && inputQueue.Count > 0)
            {
                lock (inputQueue)
                {

                    while (inputQueue.Count > 0)
                    {
                        string message = inputQueue.Dequeue();

                        textBox1.AppendText("> " + message + "\r\n");

                        if (commandSent)
                        {
                            // Each compare checks only the given number of leading characters,
                            // ignoring case. For example, "ok" or "OK done" both complete the
                            // command.
                            if (String.Compare(message, 0, "OK", 0, 2, StringComparison.OrdinalIgnoreCase) == 0 ||
                                String.Compare(message, 0, "All parameters have been reset!", 0, 31, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                // Completion removes the head command, drops its buffered replies
                                // and clears the flags, so the writer moves on to the next
                                // command.
                                commandCollection.RemoveAt(0);
                                while (responseQueue.Count > 0)
                                    responseQueue.Dequeue();
                                commandSent = false;
                                passSent = false;
                                // A special read keeps parameter parsing on between its commands.
                                if (!readingSpecialParameters)
                                {
                                    readingParameters = false;
                                }
                            }
                            else
                            {
                                // This guard keeps offset 3 within the string, since
                                // String.Compare throws when the start index is past the end. A
                                // 3-character line gives offset 3 equal to the length, which is
                                // allowed.
                                if (message.Length > 2)
                                {
                                    // ERROR is accepted at the start of the line or after three
                                    // leading characters, for example "XYZERROR".
                                    if (String.Compare(message, 0, "ERROR", 0, 5, StringComparison.OrdinalIgnoreCase) == 0 ||
                                        String.Compare(message, 3, "ERROR", 0, 5, StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        // In either case the head command is dropped without a
                                        // retry, and commandSent is cleared so the writer sends
                                        // the next one.
                                        if (passSent)
                                        {
                                            textBox1.AppendText(">The password that you have entered \"" + commandCollection[0] + "\" is wrong!\r\n");
                                            commandCollection.RemoveAt(0);
                                            commandSent = false;
                                            passSent = false;
                                        }
                                        else
                                        {
                                            textBox1.AppendText(">Error with: \"" + commandCollection[0] + "\" (command or parameter(s) not supported by unit.)\r\n");
                                            commandCollection.RemoveAt(0);
                                            commandSent = false;
                                            readingParameters = false;
                                        }

                                    }
                                    else if (readingParameters)
                                    {
                                        // Lines arriving during a parameter read, other than OK or
                                        // ERROR, are handed to ParseCommand.
                                        ParseCommand(message);
                                    }
                                    else
                                    {
                                        responseQueue.Enqueue(message);
                                    }
                                }
                                else
                                {
                                    responseQueue.Enqueue(message);
                                }
                            }
                        }
                        else
                        {
                            // With no command outstanding, lines are unsolicited status messages.
                            // The external-mode message marks the device as connected in the UI.
                            if (String.Compare(message, 0, "External Mode... Initialization... Please Wait...",
                                0, 49, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                devStatusLed.BackColor = Color.Green;
                                extModeButton.Visible = false;
                                progressBar1.Value = 0;
                            }
                            else if (String.Compare(message, 0, "GSM Init Error! Waiting for commands!",
                            0, 37, StringComparison.OrdinalIgnoreCase) == 0 ||
                                String.Compare(message, 0, "GSM Init Ok! Waiting for commands!", 0, 34,
                            StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(message, 0, "SIM CARD Init Error! Waiting for commands!",
                            0, 34, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                readAllButton.Enabled = true;
                                readButton.Enabled = true;
                                writeButton.Enabled = true;
                                writeSpcButton.Enabled = true;
                                readSpcButton.Enabled = true;
                                deleteButton.Enabled = true;
                                timeButton.Enabled = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Left empty; lines are read by the reader thread instead.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

        public ComboBox RecIndex;
        public ComboBox indexComboBox; 

        /// <summary>
        /// Returns the input unchanged if valid and an empty string if rejected, showing one
        /// message box for the first failure. Clearing s ends the digit loop, because its condition
        /// reads the new zero length. With a leading "+", that character is skipped and at least 4
        /// characters are needed: "+12" fails, "+123" passes. Without it, at least 3 digits are
        /// needed: "12" fails, "123" passes. A length of exactly 21 is rejected as too many digits.
        /// Empty input is returned as is.
        /// </summary>
        private string numTextBox_Leave(string s)
        {
            if (s != "")
            {
                if (s[0].ToString() == "+")    //start of number is +, do not count first char
                {
                    for (int i = 1; i < s.Length; i++)
                    {
                        if (s[i] < '0' || s[i] > '9')
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid Number Entered");
                            s = "";
                        }
                    }
                    // The length includes the "+", so at least three digits must follow it.
                    if (s.Length != 0 && s.Length < 4)
                    {
                        System.Windows.Forms.MessageBox.Show("Not enough Digits");
                        s = "";
                    }
                }
                else
                {
                    for (int i = 0; i < s.Length; i++)
                    {
                        if (s[i] < '0' || s[i] > '9')
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid Number Entered");
                            s = "";
                        }
                    }
                    if (s.Length != 0 && s.Length < 3)
                    {
                        System.Windows.Forms.MessageBox.Show("Not enough Digits");
                        s = "";
                    }
                    else if (s.Length == 21)
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid Number Entered: Too many Digits");
                        s = "";
                    }
                }
            }
            return s;
        }

        /// <summary>
        /// Validation is skipped when indexComboBox shows UN, PB, LB or SD; for any other selection
        /// the box must hold a phone number.
        /// </summary>
        private void atnTextBox_Leave(object sender, EventArgs e)
        {
            if (indexComboBox.Text != "UN" && indexComboBox.Text != "PB" && indexComboBox.Text != "LB" && indexComboBox.Text != "SD")
            {
                atnTextBox.Text = numTextBox_Leave(atnTextBox.Text);
            }
        }

        /// <summary>
        /// Each number box is run through numTextBox_Leave when focus leaves it, and a rejected
        /// entry is cleared in place.
        /// </summary>
        private void n01TextBox_Leave(object sender, EventArgs e)
        {
            n01TextBox.Text = numTextBox_Leave(n01TextBox.Text);
        }
        private void n02TextBox_Leave(object sender, EventArgs e)
        {
            n02TextBox.Text = numTextBox_Leave(n02TextBox.Text);
        }
        private void n03TextBox_Leave(object sender, EventArgs e)
        {
            n03TextBox.Text = numTextBox_Leave(n03TextBox.Text);
        }
        private void n04TextBox_Leave(object sender, EventArgs e)
        {
            n04TextBox.Text = numTextBox_Leave(n04TextBox.Text);
        }
        private void n05TextBox_Leave(object sender, EventArgs e)
        {
            n05TextBox.Text = numTextBox_Leave(n05TextBox.Text);
        }
        private void n06TextBox_Leave(object sender, EventArgs e)
        {
            n06TextBox.Text = numTextBox_Leave(n06TextBox.Text);
        }
        private void n07TextBox_Leave(object sender, EventArgs e)
        {
            n07TextBox.Text = numTextBox_Leave(n07TextBox.Text);
        }
        private void n08TextBox_Leave(object sender, EventArgs e)
        {
            n08TextBox.Text = numTextBox_Leave(n08TextBox.Text);
        }
        private void n09TextBox_Leave(object sender, EventArgs e)
        {
            n09TextBox.Text = numTextBox_Leave(n09TextBox.Text);
        }
        private void n10TextBox_Leave(object sender, EventArgs e)
        {
            n10TextBox.Text = numTextBox_Leave(n10TextBox.Text);
        }

        private void mnTextBox_Leave(object sender, EventArgs e)
        {
            mnTextBox.Text = numTextBox_Leave(mnTextBox.Text);
        }

        /// <summary>
        /// Accepts exactly four digits; any other non-empty entry is cleared after one message. For
        /// example, "12a4" fails the digit check, and "123" fails the length check. Clearing inside
        /// the loop ends it, because the text length becomes zero. An empty box is left alone.
        /// </summary>
        private void passwordTextBox_Leave(object sender, EventArgs e)
        {
            if ((passwordTextBox.Text != "") && (passwordTextBox.Text.Length == 4))
            {

                for (int i = 0; i < passwordTextBox.Text.Length; i++)
                {
                    if (passwordTextBox.Text[i] < '0' || passwordTextBox.Text[i] > '9')
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid Password. Please enter a valid code.");
                        passwordTextBox.Text = "";
                    }
                }
            }

            else if ((passwordTextBox.Text != "") && (passwordTextBox.Text.Length != 4))
            {
                System.Windows.Forms.MessageBox.Show("It has to be consist of 4 characters!");
                passwordTextBox.Text = "";
            }
        }
    }
}
