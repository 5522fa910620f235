/*
 * Holds the state and serial-port plumbing of the main configuration window for the alarm
 * communicator. The constructor builds the settings, port and modem objects, opens the log,
 * creates the designer controls, and then starts a reader thread, a writer thread and timer1. The
 * writer thread polls commandCollection and sends only its first entry, and only while the port is
 * open and no earlier command is still outstanding. Each write sets commandSent, so only one
 * command is on the wire at a time. If the SerialPort component is disposed while timer1 is
 * running, it is rebuilt with fixed line settings. clearAllTabs puts every configuration control
 * back to blank or default values.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using BRADETO.Com;
using System.Management;
using Microsoft.Win32;
using System.Runtime.Remoting;
using BRADETO.Common;
using System.IO;
using BRADETO.Modem;

using System.Collections;


namespace Start_Project
{
    public partial class FormBRADETO330i2 : Form
    {
        /// <summary>
        /// Outgoing command list shared with the writer thread, which locks on the collection
        /// itself. The writer reads element 0 but never removes it, so the head stays the next
        /// command to send until something else takes it off.
        /// </summary>
        StringCollection commandCollection = new StringCollection();
        /// <summary>
        /// Queue of lines taken from the device, kept separate from inputQueue.
        /// </summary>
        Queue<string> responseQueue = new Queue<string>();
        Queue<string> inputQueue = new Queue<string>();
        /// <summary>
        /// Starts at 1 rather than 0.
        /// </summary>
        private int readingParameters = 1;
        /// <summary>
        /// Set true right after a write succeeds. While it is true the writer sends nothing, so one
        /// command waits for its reply before the next goes out. The writer never clears it.
        /// </summary>
        private bool commandSent = false;
        /// <summary>
        /// Mode flags for whole-configuration save and load runs, kept apart from the
        /// single-setting write flags below.
        /// </summary>
        private bool Save_All_CFG = false;
        private bool Load_All_CFG = false;
        private bool passSent = false;
        private bool readingSpecialParameters = false;
        /// <summary>
        /// The writer sends only while this is true. The writer clears it itself when a write fails
        /// with an IOException.
        /// </summary>
        private bool serialPortIsOpen = false;
        /// <summary>
        /// Set to the instance in the constructor, so it always refers to the most recently created
        /// form.
        /// </summary>
        private static FormBRADETO330i2 mainForm;
        private Thread serialPortReaderThread;
        private Thread serialPortWriterThread;
        /// <summary>
        /// Loop condition of the writer thread. It is volatile so the thread sees a change made on
        /// another thread. Once it turns false, the loop ends after at most one more 100 ms sleep.
        /// </summary>
        private volatile bool keepRunning = true;
        private string Level_String;

        /// <summary>
        /// Windows device-change message and event codes, written in decimal (537 is 0x0219, 32768
        /// is 0x8000, 32772 is 0x8004).
        /// </summary>
        const int WM_DEVICECHANGE = 537;
        const int DBT_DEVICEARRIVAL = 32768;
        const int DBT_DEVICEREMOVECOMPLETE = 32772;
        const int DBT_DEVNODES_CHANGED = 7;
        /// <summary>
        /// Counters and flags for the first connection pass and command timing, all starting from
        /// zero or true.
        /// </summary>
        private int FirstTime_counter = 0;
        private int progress_value = 0;
        private int Command_Timeout = 0;
        private bool FirstTime = true;
        private bool External_Mode_ON = false;
        private bool Pass_Ready = false;

        /// <summary>
        /// comPort is passed to BradetoModem in the constructor, so modem and form share one port
        /// object.
        /// </summary>
        private BRADETO.Com.ComPort comPort;
        private Settings settings;
        private BradetoModem modem;
        /// <summary>
        /// Fixed array of 20 SMS text slots, allocated up front and never resized here.
        /// </summary>
        public string[] SMSstringArray=new string[20];

        /// <summary>
        /// Opened in append mode in the constructor. It stays null if the file cannot be created.
        /// </summary>
        System.IO.TextWriter LogWriter;
        /// <summary>
        /// One flag per write button. Each records which setting a pending write belongs to, so a
        /// reply can be matched to the button that caused it.
        /// </summary>
        private bool writeButtonIsmPressed = false;
        private bool writeButtonIsmCHPressed = false;
        private bool writeButtonIsm2Pressed = false;
        private bool writeButtonIsmGsmEnDisPressed = false;
        private bool writeButtonPressed = false;
        private bool writeSpcButtonPressed = false;
        private bool extModestatus = false; 
      
        private bool WriteBandButtonPressed = false;
        private bool ResetTimeWritePressed = false;
        private bool buttonDN_WritePressed = false;
        private bool buttonNG_WritePressed = false;
        private bool buttonAPN_WritePressed = false;
        private bool buttonUP_WritePressed = false;
        private bool buttonDL_WritePressed = false;
        private bool buttonPC_WritePressed = false;
        private bool buttonDA_WritePressed = false;
        private bool buttonDM_WritePressed = false;
        private bool HeartbeatIP_WritePressed = false;


        /// <summary>
        /// Sorter and pending-deletion list for the list views.
        /// </summary>
        private ListViewColumnSorter lvwColumnSorter;
        private List<ListViewItem> deletionList;

        /// <summary>
        /// Private lock object, separate from the lock taken on commandCollection.
        /// </summary>
        object lock_object = new object();

        /***********************/
        //Fields for Authority.
        const string userRoot = "HKEY_CURRENT_USER\\Software";
        /// <summary>
        /// Registry location under the current user's Software key. keyName joins it to the root,
        /// which gives HKEY_CURRENT_USER\Software\BRADETOAuthority.
        /// </summary>
        const string subkey = "BRADETOAuthority";
        const string keyName = userRoot + "\\" + subkey;
        /**********************/

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controls created by InitializeComponent. Before that call every one of these is null,
        /// which is why the constructor touches serialPort1 and timer1 only after it.
        /// </summary>
        private TextBox textBox1;
        private Button readButton;
        private Button writeButton;
        private Label label1;
        private Label label2;
        private CheckBox onoffCheckBox;
        private Label label3;
        private Button deleteButton;
        private TextBox passwordTextBox;
        private Label label4;
        private Button extModeButton;
        private TextBox mnTextBox;
        private CheckBox mnCheckBox;
        private GroupBox confGroupBox;
        private Button readSpcButton;
        private Button writeSpcButton;
        /// <summary>
        /// This field can be swapped for a new SerialPort by serialPort1_Disposed. Code that keeps
        /// an old reference may end up holding a disposed port.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private Button clearButton;
        private Button timeButton;
        private Panel panel2;
        private RadioButton onoffRadioButton2;
        private RadioButton onoffRadioButton1;
        private TextBox dtsTextBox;
        private CheckBox dtcCheckBox;
        private CheckBox rlyCheckBox;
        private CheckBox buzCheckBox;
        private TextBox textBox2;
        private TextBox t10TextBox;
        private TextBox t01TextBox;
        private TextBox t09TextBox;
        private TextBox t02TextBox;
        private TextBox t08TextBox;
        private TextBox t03TextBox;
        private TextBox t07TextBox;
        private TextBox t04TextBox;
        private TextBox t06TextBox;
        private TextBox t05TextBox;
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
        private Label label7;
        private Label label6;
        private Button button3;
        private ProgressBar progressBar1;
        private Button button4;
        private Panel panel1;
        public ComboBox RecIndex;
        private GroupBox groupBox1;
        private NumericUpDown Sid1numericUpDown;
        private Label label10;
        private Label label11;
        private Button readButtonIsm;
        private Button writeButtonIsm;
        private NumericUpDown Sid2numericUpDown;
        private NumericUpDown Sid3numericUpDown;
        private NumericUpDown Sid4numericUpDown;
        private Label label15;
        private Label label14;
        private Label label12;
        private Label label13;
        private Label label16;
        private Label label17;
        private NumericUpDown Uid2numericUpDown;
        private NumericUpDown Uid3numericUpDown;
        private NumericUpDown Uid4numericUpDown;
        private NumericUpDown Uid1numericUpDown;
        private GroupBox groupBox3;
        private Button writeButtonIsmGeneralSpec;
        private Button readButtonIsmGeneralSpec;
        private NumericUpDown OutputPowernumericUpDown;
        private Label label19;
        private Label label20;
        private NumericUpDown RFChannelnumericUpDown;
        private NumericUpDown ProtocolModenumericUpDown;
        private Label label21;
        private Label label22;
        private NumericUpDown numericUpDown1;
        private Button readButtonIsmGsmEnDis;
        private Button writeButtonIsmGsmEnDis;
        private GroupBox groupBox4;
        private CheckBox GSM_EN_DIS;
        private Button Def_1;
        private TextBox barCodetext;
        private Label label28;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private Button button2;
        public PictureBox pictureBox3;
        public PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private Label ExtMode_Label;
        public PictureBox pictureBox2;
        private Button WriteBand;
        private Button ReadBand;
        private RadioButton Band_900;
        private RadioButton Band_Auto;
        private TabControl tabControl1;
        private TabPage General;
        private TabPage Devices;
        private TabPage ISM;
        private TabPage TabSave;
        private Label label31;
        private Label label42;
        private NumericUpDown MaxResetTimeCombo;
        private Button ResetTimeWrite;
        private Button ResetTimeRead;
        private TabPage Tabload;
        private PictureBox pictureBox6;
        private Button button_read_ID2;
        private Label label45;
        private Label label46;
        private ProgressBar progressBar2;
        private Button button_read_ID1;
        private TextBox FileName_Text_Save;
        private Label label47;
        private Label label48;
        private ProgressBar progressBar3;
        private PictureBox pictureBox9;
        private Button readAllButton;
        private ListBox File_list;
        private Button load_config_file;
        private TextBox FileName_Text;
        private Label Stop_operation;
        private Label label29;
        private Label label30;
        private TextBox textBox_DN;
        private Button buttonDN_Write;
        private Button buttonDN_Read;
        private Label DN_Label;
        private Label label44;
        private Label label43;
        private Label label49;
        private Label label51;
        private TextBox textBox_DL;
        private Button buttonDL_Write;
        private Button buttonDL_Read;
        private Button button_G_All;
        private Button button_G_Clear;
        private Button buttonPC_Write;
        private Button buttonPC_Read;
        private Label label52;
        private TextBox textBox_PC;
        public ComboBox atn_fun_combo;
        private GroupBox groupBox_ATN_Active;
        public ComboBox dtcformatType;
        public ComboBox Msgtype10Box;
        public ComboBox Msgtype9Box;
        public ComboBox Msgtype8Box;
        public ComboBox Msgtype7Box;
        public ComboBox Msgtype6Box;
        public ComboBox Msgtype5Box;
        public ComboBox Msgtype4Box;
        public ComboBox Msgtype3Box;
        public ComboBox Msgtype2Box;
        public ComboBox Msgtype1Box;
        private GroupBox groupBox_ATN_Tel;
        private CheckBox atnCheckBox;
        private Button button5;
        private ComboBox Command_text;
        private Label label53;
        private PictureBox pictureBox1;
        private PictureBox pictureBox7;
        private PictureBox pictureBox8;
        private PictureBox pictureBox10;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        private GroupBox groupBox2;
        private Button APN_buttonWrite;
        private Button APN_buttonRead;
        private Label label50;
        private Label label9;
        private TextBox APN_textBox;
        private ComboBox read_command_combo;
        private Button CommandButton;
        private Label label54;
        public ComboBox buzNumericUpDown;
        public ComboBox rlyNumericUpDown;
        private TabPage SMS;
        public NumericUpDown SMS_TotalSMSnumber;
        public Label SMS_label1;
        public TextBox SMS_textBox;
        private BradetoNetworkStatus bradetoNetworkStatus;
        private BradetoSimCardStatus bradetoSimCardStatus;
        private GroupBox groupBox9;
        private CheckBox cbConnectOnStartUp;
        private Label label55;
        private Label label56;
        private ComboBox cbBaud;
        private ComboBox cbPort;
        private Label lbSaldo;
        private GroupBox groupBox10;
        private ListView lvLog;
        private ColumnHeader chDirection;
        private ColumnHeader chTimeStamp;
        private ColumnHeader chTimeStampLoc;
        private ColumnHeader chPhNumber;
        private ColumnHeader chText;
        private GroupBox groupBox11;
        private CheckBox cbRelay;
        private NumericUpDown nudPort;
        private TextBox tbServer;
        private Label label57;
        private Label label58;
        private GroupBox groupBox12;
        private Button buRemovePhone;
        private Button buAddPhone;
        public ComboBox cbPhone;
        private Label label59;
        private Label label60;
        private Button buRemove;
        private Button buAdd;
        public ComboBox cbSend;
        private Button buSend;
        private ContextMenuStrip cMLog;
        private ToolStripMenuItem cmitCopySelected;
        private ToolStripMenuItem cmitCopyNumber;
        private ToolStripMenuItem cmitCopyText;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem cmitClearSelected;
        private ToolStripMenuItem cmitClearAll;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem cmitUndoClear;
        private ContextMenuStrip SMSMenuStrip;
        private ToolStripMenuItem ReadCfg_SMS;
        private ToolStripMenuItem WriteCfg_SMS;
        private GroupBox groupBox8;
        private ToolStripMenuItem ParseString;
        private ToolStripSeparator toolStripSeparator3;
        private GroupBox groupBox13;
        private Panel panel3;
        private Label label61;
        private Label label62;
        private TextBox Password_textBox;
        private TextBox UserName_textBox;
        private Button UP_buttonWrite;
        private Button UP_buttonRead;
        private Button Send_to_PIC;
        private TextBox Command_to_pic;
        private Button button6;
        public ComboBox AlarmdeactivationComboBox;
        private Label label63;
        private Button ReadAlarmdeactivationbutton;
        private Button WriteAlarmdeactivationbutton;
        private Panel panel10;
        private ColorCodedCheckedListBox AlarmsListBox;
        private Panel panel11;
        private Label label68;
        private Label label67;
        private Label label66;
        private CheckBox AlarmsCheck;
        private ContextMenuStrip CheckmenuStrip;
        private ToolStripMenuItem UncheckMenu;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem CheckMenu;
        private ContextMenuStrip CopyMenuStrip;
        private ToolStripMenuItem Copystrip;
        private System.Windows.Forms.Timer ConnectionTimeout;
        public Button buConnect;
        private Label label64;
        private Label label65;
        private Button Send_All_SMS_CMD;
        private CheckBox checkBox1;
        public ComboBox HeartbeatInterval;
        private TextBox HeartbeatIP;
        private Panel panel12;
        private Label label73;
        private Label label72;
        private Label label71;
        private Label label69;
        private Button HeartbeatWriteBotton;
        private Button HeartbeatReadBotton;
        public ComboBox HeartbeatFormat;
        private Label label70;
        public ComboBox Device_Mode_combo;
        private GroupBox ISM_groupBox_1;
        private Label DeviceModeLabel;
        private Button ReadDeviceModebutton;
        private Button WriteDeviceModebutton;
        private Button writeButtonIsm_Status;
        private Button readButtonIsm_Status;
        private Button readListButton;
        private GroupBox groupBox5;
        private Label ISM1_Not_detected_label;
        private CheckBox ISM1_EN_DIS;
        private TabPage GSM;
        private Label ISM_NO_label;
        private GroupBox groupBox14;
        private ComboBox atnTextBox;
        private GroupBox groupBox15;
        public ComboBox ISM_HB_Intervall_Box;
        private Label label18;
        private Label label8;
        private Button buttonNG_Read;
        private Button buttonNG_Write;
        private TextBox NetworkGuard_ID_Text;
        private ListView UID_List;
        private ColumnHeader UID_Col;
        private Button Test_button8;
        private Label label5;
        private ContextMenuStrip UIDListMenuStrip;
        private ToolStripMenuItem Del_sel_MenuItem;
        private ToolStripMenuItem Del_all_MenuItem;
        private Label label_item_count;
        private CheckBox NG_En_Dis_checkBox;
        private Label label23;
        private Label label75;
        private Label label24;
        private Panel panel8;
        private Label label25;
        private TextBox S_UID_Text;
        private Label label_00;
        private Label UID_Label;
        private Label label26;
        private CheckBox Broadcast_checkBox_1;
        private Label label27;
        private CheckBox Broadcast_checkBox_2;
        private Label label74;
        private Label label76;
        private Label label77;
        private TextBox SysIDRange_textBox;
        private Button SysIDRange_Read;
        private Button SysIDRange_Write;
        private Label SID_Range_Label;
        public ComboBox NG_En_Dis_Auto_Combo;
        private Label label78;
        private GroupBox groupBox_SMS_Only;
        private GroupBox groupBox16;
        private Label label80;
        private Label label81;
        private GroupBox groupBox17;
        private Label label82;
        private Label label87;
        private Label label83;
        private Label label86;
        private Label label84;
        private Label label85;
        private Label label88;
        private Label label89;
        private ColumnHeader Status_Col;
        private GroupBox groupBox18;
        private Button Def_Channel;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown3;
        private NumericUpDown numericUpDown4;
        private NumericUpDown numericUpDown5;
        private Label label90;
        private TextBox textBox3;
        private Button writeButtonChannel;
        private Button readButtonChannel;
        private NumericUpDown ChannelnumericUpDown;
        private Label label91;
        private Label label92;
        private Label label94;
        private Label label95;
        private Label label96;
        private Label label98;
        private Label label93;
        private Button Request_HB;
        private Button Reset_List;

        /// <summary>
        /// Setup order matters here. The threads are created before InitializeComponent but started
        /// only after it, because the writer uses serialPort1 and timer1, which are null until the
        /// designer code runs.
        /// </summary>
        public FormBRADETO330i2()
        {
            settings = Settings.Create("settings.osl");
            comPort = new BRADETO.Com.ComPort();

            // A failure to open the log is only printed to the console. The form still opens, with
            // LogWriter left null.
            try
            {
                // The second argument opens the file for appending, so earlier log entries are
                // kept across runs.
                LogWriter = new StreamWriter(DataPath.Path + "logfile.txt", true);
            }
            catch (Exception e)
            {
                Console.WriteLine(
                    "Creating/opening logfile.txt in data folder failed (" + e.Message + ")");
            }
            // The modem wrapper gets the same comPort instance created above.
            modem = new BradetoModem(comPort);
            mainForm = this;

            // Threads created this way are foreground threads. They keep the process alive until
            // keepRunning becomes false.
            serialPortReaderThread = new Thread(new ThreadStart(SerialPortReader));
            serialPortWriterThread = new Thread(new ThreadStart(SerialPortWriter));
            InitializeComponent();

            // WriteLine ends each command with a lone carriage return and no line feed.
            serialPort1.NewLine = "\r";
            serialPortReaderThread.Start();
            serialPortWriterThread.Start();
            timer1.Start();

            // Subscribes the recreate handler. The handler subscribes itself again on every new
            // port, so repeated disposals keep rebuilding the port for as long as timer1 runs.
            serialPort1.Disposed += new EventHandler(serialPort1_Disposed);
        }

        /// <summary>
        /// Runs when the current SerialPort component is disposed. If timer1 is still enabled, it
        /// builds a replacement at 115200 baud with DTR and RTS on, RTS/CTS handshaking, a 500 ms
        /// read timeout, the same DataReceived handler and a CR line ending. If timer1 is stopped,
        /// the field is left null.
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
            // Dropped first so that, when timer1 is off, no reference to the disposed port remains
            // in the field.
            serialPort1 = null;

            if (timer1.Enabled)
            {
                try
                {
                    // Creating the port with this.components means the form's container disposes
                    // it along with the form.
                    serialPort1 = new SerialPort(this.components);
                    serialPort1.BaudRate = 115200;
                    serialPort1.DtrEnable = true;
                    serialPort1.Handshake = Handshake.RequestToSend;
                    serialPort1.ReadTimeout = 500;
                    serialPort1.RtsEnable = true;
                    serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);
                    serialPort1.NewLine = "\r";
                    // Hooking Disposed again makes the next disposal of this new port recreate it
                    // too.
                    serialPort1.Disposed += new EventHandler(serialPort1_Disposed);
                }
                finally
                {
                    // This runs in finally, so the message is written even when building the new
                    // port throws. Any such exception still propagates to the caller.
                    textBox1.AppendText("> Serial port disposed, recreating!\r\n");
                }
            }
        }

        /// <summary>
        /// Returns every configuration control on all tabs to empty text, unchecked boxes and first
        /// list entries, so values from one unit do not carry over to the next. Every combo box set
        /// to index 0 must hold at least one item, or the assignment throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void clearAllTabs()
        {
            // The ID labels reset to all-zero digit strings rather than empty text, which keeps
            // their fixed width.
            UID_Label.Text = "00000000";
            SID_Range_Label.Text = "0000";
            S_UID_Text.Clear();
            textBox_DN.Clear();
            textBox_DL.Clear();
            mnTextBox.Clear();
            textBox_PC.Clear();
            MaxResetTimeCombo.Value = 0;
            buzCheckBox.Checked = false;
            rlyCheckBox.Checked = false;
            dtcCheckBox.Checked = false;
            n01CheckBox.Checked = false;
            n02CheckBox.Checked = false;
            n03CheckBox.Checked = false;
            n04CheckBox.Checked = false;
            n05CheckBox.Checked = false;
            n06CheckBox.Checked = false;
            n07CheckBox.Checked = false;
            n08CheckBox.Checked = false;
            n09CheckBox.Checked = false;
            n10CheckBox.Checked = false;
            onoffCheckBox.Checked = false;
            mnCheckBox.Checked = false;
            Broadcast_checkBox_1.Checked = false;
            Broadcast_checkBox_2.Checked = false;
            atnTextBox.Text = "";

            buzNumericUpDown.SelectedIndex = 0;
            rlyNumericUpDown.SelectedIndex = 0;
            dtcformatType.SelectedIndex = 0;

            dtsTextBox.Text = "";
            n01TextBox.Text = "";
            t01TextBox.Text = "";
            n02TextBox.Text = "";
            t02TextBox.Text = "";
            n03TextBox.Text = "";
            t03TextBox.Text = "";
            n04TextBox.Text = "";

            t04TextBox.Text = "";
            n05TextBox.Text = "";
            t05TextBox.Text = "";
            n06TextBox.Text = "";
            t06TextBox.Text = "";
            n07TextBox.Text = "";
            t07TextBox.Text = "";
            n08TextBox.Text = "";

            t08TextBox.Text = "";
            n09TextBox.Text = "";
            t09TextBox.Text = "";
            n10TextBox.Text = "";
            t10TextBox.Text = "";
            // Selects the first on/off option explicitly. Clearing the second button alone would
            // leave neither option selected.
            onoffRadioButton1.Checked = true;
            atn_fun_combo.SelectedIndex = 0;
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
            AlarmsCheck.Checked = false;
            // Unchecks each alarm entry by index. The list itself stays populated.
            for (int i = 0; i < AlarmsListBox.Items.Count; i++)
            {
                AlarmsListBox.SetItemChecked(i, false);
            }


            GSM_EN_DIS.Checked = false;

            // Checking Band_Auto clears the other radio button in its group, so auto band becomes
            // the default.
            Band_Auto.Checked=true;
            APN_textBox.Text = "";
            UserName_textBox.Text = "";
            Password_textBox.Text = "";
            HeartbeatIP.Text = "";
            HeartbeatInterval.SelectedIndex=0;
            HeartbeatFormat.SelectedIndex = 0;

             // The first system ID part resets to 49 while the other three parts reset to 0.
             Sid1numericUpDown.Value=49;
             Sid2numericUpDown.Value=0;
             Sid3numericUpDown.Value=0;
             Sid4numericUpDown.Value=0;

            AlarmdeactivationComboBox.SelectedIndex = 0;
            NG_En_Dis_Auto_Combo.SelectedIndex = 0;
            ISM_HB_Intervall_Box.SelectedIndex = 0;
            NetworkGuard_ID_Text.Text = "";

            // Removes every row from the UID list. The item count label below is refreshed
            // afterwards to show the result.
            foreach (ListViewItem i in this.UID_List.Items)
            {
                if (i!=null)
                {
                this.UID_List.Items.Remove(i);
                }
            }
            // Displays the remaining row count, which is 0 once every row has been removed.
            label_item_count.Text = this.UID_List.Items.Count.ToString();

        }



        /// <summary>
        /// Writer thread body. Every 100 ms it checks whether the port is open, a command is queued
        /// and nothing is outstanding. If so, it sends the first command under the collection lock.
        /// The command is left in the list either way, and only commandSent records that it went
        /// out.
        /// </summary>
        private void SerialPortWriter()
        {
            while (keepRunning)
            {
                // All three conditions are read before the lock is taken. The lock guards only the
                // read of element 0 and the write.
                if (serialPortIsOpen && commandCollection.Count > 0 && !commandSent)
                {
                    lock (commandCollection)
                    {
                        try
                        {
                        
                          // Takes the head command without removing it.
                          string _command=commandCollection[0];
                          // Commands starting with GSM, ISM or CFG, or with MG, get an "AT!"
                          // prefix. Anything else goes out unchanged. For example, a queued
                          // "CFGREAD" is sent as "AT!CFGREAD" followed by a carriage return.
                          if (_command.StartsWith("GSM") || _command.StartsWith("ISM") || _command.StartsWith("CFG") || _command.StartsWith("MG"))
                            {
                                 serialPort1.WriteLine("AT!" +_command);
                            }
                          else
                            {
                                serialPort1.WriteLine(_command);
                            }
                            
                            // Reached only when WriteLine returns normally. After any caught
                            // exception commandSent stays false, so the same head command is tried
                            // again on the next 100 ms pass.
                            commandSent = true;

                        }
                        catch (IOException)
                        {
                            // On an IOException the port is treated as lost and closed, but only
                            // if it was still marked open. A second failure therefore does not try
                            // to close it again. The other caught exceptions are ignored and
                            // simply lead to a retry.
                            if (serialPortIsOpen)
                            {
                                try
                                {
                                    // Cleared before Close so the polling check stops sending even
                                    // if Close throws.
                                    serialPortIsOpen = false;
                                    serialPort1.Close();
                                }
                                catch (Exception)
                                {
                                }
                                finally
                                {
                                    // Set again in finally, so the port stays marked closed
                                    // whether or not Close succeeded.
                                    serialPortIsOpen = false;

                                    // Slows timer1 to a 5-second period after the port is lost,
                                    // on the window's thread, which timer1 belongs to.
                                    BeginInvoke(new MethodInvoker(delegate { timer1.Interval = 5000; }));
                                }
                            }
                        }
                        catch (InvalidOperationException)
                        {
                        }
                        catch (TimeoutException)
                        {
                        }
                        catch (ArgumentNullException)
                        {
                        }
                    }                    
                }
                // Paces the polling, including right after a send, so the loop never runs faster
                // than about ten checks per second.
                Thread.Sleep(100);
            }
        }
    }
}
