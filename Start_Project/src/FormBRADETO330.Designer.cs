/*
 * Designer part of the BRADETO 330 unit's window: InitializeComponent creates every control that
 * FormBRADETO330.cs declares, places it on the form, in the per-index configuration group or in
 * its own group, fills the two index lists and wires the event handlers. The fields and Dispose
 * are in the other parts; the constructor hooks serialPort1.Disposed itself.
 */
namespace Start_Project
{
    partial class FormBRADETO330
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.extModeButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.devStatusLed = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label8 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.specialConfGroupBox = new System.Windows.Forms.GroupBox();
            this.onoffCheckBox = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.onoffRadioButton1 = new System.Windows.Forms.RadioButton();
            this.onoffRadioButton2 = new System.Windows.Forms.RadioButton();
            this.mnCheckBox = new System.Windows.Forms.CheckBox();
            this.mnTextBox = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.readSpcButton = new System.Windows.Forms.Button();
            this.writeSpcButton = new System.Windows.Forms.Button();
            this.timeButton = new System.Windows.Forms.Button();
            this.Send_Custom_Command_groupBox1 = new System.Windows.Forms.GroupBox();
            this.Custom_Command_comboBox1 = new System.Windows.Forms.ComboBox();
            this.Send_Custom_Command_button2 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Command_text = new System.Windows.Forms.ComboBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.confGroupBox = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.indexComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.RecIndex = new System.Windows.Forms.ComboBox();
            this.readButton = new System.Windows.Forms.Button();
            this.writeButton = new System.Windows.Forms.Button();
            this.clearButton = new System.Windows.Forms.Button();
            this.readAllButton = new System.Windows.Forms.Button();
            this.deleteButton = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox_ATN_Active = new System.Windows.Forms.GroupBox();
            this.atnCheckBox2 = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.atnRadioButton1 = new System.Windows.Forms.RadioButton();
            this.atnRadioButton2 = new System.Windows.Forms.RadioButton();
            this.groupBox_ATN_Tel = new System.Windows.Forms.GroupBox();
            this.atnCheckBox = new System.Windows.Forms.CheckBox();
            this.atnTextBox = new System.Windows.Forms.TextBox();
            this.groupBox_BUZ_RELAY = new System.Windows.Forms.GroupBox();
            this.buzCheckBox = new System.Windows.Forms.CheckBox();
            this.buzNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.rlyCheckBox = new System.Windows.Forms.CheckBox();
            this.rlyNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox_LCD_Text = new System.Windows.Forms.GroupBox();
            this.dtcCheckBox = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dtcRadioButton1 = new System.Windows.Forms.RadioButton();
            this.dtcRadioButton2 = new System.Windows.Forms.RadioButton();
            this.dtcRadioButton3 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtsCheckBox = new System.Windows.Forms.CheckBox();
            this.dtsTextBox = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.groupBox_TEL_Number = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.n01CheckBox = new System.Windows.Forms.CheckBox();
            this.n01TextBox = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.n02CheckBox = new System.Windows.Forms.CheckBox();
            this.n02TextBox = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.n03CheckBox = new System.Windows.Forms.CheckBox();
            this.n03TextBox = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.n04CheckBox = new System.Windows.Forms.CheckBox();
            this.n04TextBox = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.n05CheckBox = new System.Windows.Forms.CheckBox();
            this.n05TextBox = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.n06CheckBox = new System.Windows.Forms.CheckBox();
            this.n06TextBox = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.n07CheckBox = new System.Windows.Forms.CheckBox();
            this.n07TextBox = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.n08CheckBox = new System.Windows.Forms.CheckBox();
            this.n08TextBox = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.n09CheckBox = new System.Windows.Forms.CheckBox();
            this.n09TextBox = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.n10CheckBox = new System.Windows.Forms.CheckBox();
            this.n10TextBox = new System.Windows.Forms.TextBox();
            this.groupBox_Text = new System.Windows.Forms.GroupBox();
            this.t01CheckBox = new System.Windows.Forms.CheckBox();
            this.t01TextBox = new System.Windows.Forms.TextBox();
            this.info01CheckBox = new System.Windows.Forms.CheckBox();
            this.label_t1 = new System.Windows.Forms.Label();
            this.t02CheckBox = new System.Windows.Forms.CheckBox();
            this.t02TextBox = new System.Windows.Forms.TextBox();
            this.info02CheckBox = new System.Windows.Forms.CheckBox();
            this.label_t2 = new System.Windows.Forms.Label();
            this.t03CheckBox = new System.Windows.Forms.CheckBox();
            this.t03TextBox = new System.Windows.Forms.TextBox();
            this.info03CheckBox = new System.Windows.Forms.CheckBox();
            this.label_t3 = new System.Windows.Forms.Label();
            this.t04CheckBox = new System.Windows.Forms.CheckBox();
            this.t04TextBox = new System.Windows.Forms.TextBox();
            this.info04CheckBox = new System.Windows.Forms.CheckBox();
            this.label_t4 = new System.Windows.Forms.Label();
            this.t05CheckBox = new System.Windows.Forms.CheckBox();
            this.t05TextBox = new System.Windows.Forms.TextBox();
            this.info05CheckBox = new System.Windows.Forms.CheckBox();
            this.label_t5 = new System.Windows.Forms.Label();
            this.t06CheckBox = new System.Windows.Forms.CheckBox();
            this.t06TextBox = new System.Windows.Forms.TextBox();
            this.info06CheckBox = new System.Windows.Forms.CheckBox();
            this.label_t6 = new System.Windows.Forms.Label();
            this.t07CheckBox = new System.Windows.Forms.CheckBox();
            this.t07TextBox = new System.Windows.Forms.TextBox();
            this.info07CheckBox = new System.Windows.Forms.CheckBox();
            this.label_t7 = new System.Windows.Forms.Label();
            this.t08CheckBox = new System.Windows.Forms.CheckBox();
            this.t08TextBox = new System.Windows.Forms.TextBox();
            this.info08CheckBox = new System.Windows.Forms.CheckBox();
            this.label_t8 = new System.Windows.Forms.Label();
            this.t09CheckBox = new System.Windows.Forms.CheckBox();
            this.t09TextBox = new System.Windows.Forms.TextBox();
            this.info09CheckBox = new System.Windows.Forms.CheckBox();
            this.label_t9 = new System.Windows.Forms.Label();
            this.t10CheckBox = new System.Windows.Forms.CheckBox();
            this.t10TextBox = new System.Windows.Forms.TextBox();
            this.info10CheckBox = new System.Windows.Forms.CheckBox();
            this.label_t10 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.specialConfGroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.Send_Custom_Command_groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.confGroupBox.SuspendLayout();
            this.groupBox_ATN_Active.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox_ATN_Tel.SuspendLayout();
            this.groupBox_BUZ_RELAY.SuspendLayout();
            this.groupBox_LCD_Text.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox_TEL_Number.SuspendLayout();
            this.groupBox_Text.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buzNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlyNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.DtrEnable = true;
            this.serialPort1.Handshake = System.IO.Ports.Handshake.RequestToSend;
            this.serialPort1.ReadTimeout = 500;
            this.serialPort1.RtsEnable = true;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Password:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(72, 12);
            this.passwordTextBox.MaxLength = 4;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(60, 20);
            this.passwordTextBox.TabIndex = 1;
            this.passwordTextBox.Leave += new System.EventHandler(this.passwordTextBox_Leave);
            // 
            // extModeButton
            // 
            this.extModeButton.Location = new System.Drawing.Point(142, 10);
            this.extModeButton.Name = "extModeButton";
            this.extModeButton.Size = new System.Drawing.Size(110, 24);
            this.extModeButton.TabIndex = 2;
            this.extModeButton.Text = "External Mode";
            this.extModeButton.UseVisualStyleBackColor = true;
            this.extModeButton.Click += new System.EventHandler(this.extModeButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(266, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Status:";
            // 
            // devStatusLed
            // 
            this.devStatusLed.BackColor = System.Drawing.Color.Red;
            this.devStatusLed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.devStatusLed.Location = new System.Drawing.Point(310, 10);
            this.devStatusLed.Name = "devStatusLed";
            this.devStatusLed.Size = new System.Drawing.Size(24, 24);
            this.devStatusLed.TabIndex = 4;
            this.devStatusLed.TabStop = false;
            this.devStatusLed.UseVisualStyleBackColor = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(344, 12);
            this.progressBar1.Maximum = 30;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(200, 20);
            this.progressBar1.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(597, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "BRADETO 330";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(902, 10);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(85, 24);
            this.button3.TabIndex = 7;
            this.button3.Text = "Print";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // specialConfGroupBox
            // 
            this.specialConfGroupBox.Controls.Add(this.writeSpcButton);
            this.specialConfGroupBox.Controls.Add(this.readSpcButton);
            this.specialConfGroupBox.Controls.Add(this.label30);
            this.specialConfGroupBox.Controls.Add(this.mnTextBox);
            this.specialConfGroupBox.Controls.Add(this.mnCheckBox);
            this.specialConfGroupBox.Controls.Add(this.panel2);
            this.specialConfGroupBox.Controls.Add(this.onoffCheckBox);
            this.specialConfGroupBox.Location = new System.Drawing.Point(597, 40);
            this.specialConfGroupBox.Name = "specialConfGroupBox";
            this.specialConfGroupBox.Size = new System.Drawing.Size(390, 66);
            this.specialConfGroupBox.TabIndex = 8;
            this.specialConfGroupBox.Text = "Special Configuration";
            // 
            // onoffCheckBox
            // 
            this.onoffCheckBox.AutoSize = true;
            this.onoffCheckBox.Location = new System.Drawing.Point(8, 20);
            this.onoffCheckBox.Name = "onoffCheckBox";
            this.onoffCheckBox.Size = new System.Drawing.Size(57, 17);
            this.onoffCheckBox.TabIndex = 0;
            this.onoffCheckBox.Text = "On/Off";
            this.onoffCheckBox.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.onoffRadioButton2);
            this.panel2.Controls.Add(this.onoffRadioButton1);
            this.panel2.Location = new System.Drawing.Point(75, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(110, 22);
            this.panel2.TabIndex = 1;
            // 
            // onoffRadioButton1
            // 
            this.onoffRadioButton1.AutoSize = true;
            this.onoffRadioButton1.Checked = true;
            this.onoffRadioButton1.Location = new System.Drawing.Point(3, 3);
            this.onoffRadioButton1.Name = "onoffRadioButton1";
            this.onoffRadioButton1.Size = new System.Drawing.Size(32, 17);
            this.onoffRadioButton1.TabIndex = 0;
            this.onoffRadioButton1.TabStop = true;
            this.onoffRadioButton1.Text = "On";
            this.onoffRadioButton1.UseVisualStyleBackColor = true;
            // 
            // onoffRadioButton2
            // 
            this.onoffRadioButton2.AutoSize = true;
            this.onoffRadioButton2.Location = new System.Drawing.Point(55, 3);
            this.onoffRadioButton2.Name = "onoffRadioButton2";
            this.onoffRadioButton2.Size = new System.Drawing.Size(38, 17);
            this.onoffRadioButton2.TabIndex = 1;
            this.onoffRadioButton2.Text = "Off";
            this.onoffRadioButton2.UseVisualStyleBackColor = true;
            // 
            // mnCheckBox
            // 
            this.mnCheckBox.AutoSize = true;
            this.mnCheckBox.Location = new System.Drawing.Point(8, 42);
            this.mnCheckBox.Name = "mnCheckBox";
            this.mnCheckBox.Size = new System.Drawing.Size(32, 17);
            this.mnCheckBox.TabIndex = 2;
            this.mnCheckBox.Text = "MN";
            this.mnCheckBox.UseVisualStyleBackColor = true;
            // 
            // mnTextBox
            // 
            this.mnTextBox.Location = new System.Drawing.Point(75, 40);
            this.mnTextBox.MaxLength = 20;
            this.mnTextBox.Name = "mnTextBox";
            this.mnTextBox.Size = new System.Drawing.Size(130, 20);
            this.mnTextBox.TabIndex = 3;
            this.mnTextBox.Leave += new System.EventHandler(this.mnTextBox_Leave);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(210, 43);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(78, 13);
            this.label30.TabIndex = 4;
            this.label30.Text = "Phone number";
            // 
            // readSpcButton
            // 
            this.readSpcButton.Enabled = false;
            this.readSpcButton.Location = new System.Drawing.Point(300, 12);
            this.readSpcButton.Name = "readSpcButton";
            this.readSpcButton.Size = new System.Drawing.Size(80, 24);
            this.readSpcButton.TabIndex = 5;
            this.readSpcButton.Text = "Read";
            this.readSpcButton.UseVisualStyleBackColor = true;
            this.readSpcButton.Click += new System.EventHandler(this.readSpcButton_Click);
            // 
            // writeSpcButton
            // 
            this.writeSpcButton.Enabled = false;
            this.writeSpcButton.Location = new System.Drawing.Point(300, 38);
            this.writeSpcButton.Name = "writeSpcButton";
            this.writeSpcButton.Size = new System.Drawing.Size(80, 24);
            this.writeSpcButton.TabIndex = 6;
            this.writeSpcButton.Text = "Write";
            this.writeSpcButton.UseVisualStyleBackColor = true;
            this.writeSpcButton.Click += new System.EventHandler(this.writeSpcButton_Click);
            // 
            // timeButton
            // 
            this.timeButton.Enabled = false;
            this.timeButton.Location = new System.Drawing.Point(603, 118);
            this.timeButton.Name = "timeButton";
            this.timeButton.Size = new System.Drawing.Size(120, 24);
            this.timeButton.TabIndex = 9;
            this.timeButton.Text = "Set Date/Time";
            this.timeButton.UseVisualStyleBackColor = true;
            this.timeButton.Click += new System.EventHandler(this.timeButton_Click);
            // 
            // Send_Custom_Command_groupBox1
            // 
            this.Send_Custom_Command_groupBox1.Controls.Add(this.Send_Custom_Command_button2);
            this.Send_Custom_Command_groupBox1.Controls.Add(this.Custom_Command_comboBox1);
            this.Send_Custom_Command_groupBox1.Location = new System.Drawing.Point(597, 108);
            this.Send_Custom_Command_groupBox1.Name = "Send_Custom_Command_groupBox1";
            this.Send_Custom_Command_groupBox1.Size = new System.Drawing.Size(390, 60);
            this.Send_Custom_Command_groupBox1.TabIndex = 10;
            this.Send_Custom_Command_groupBox1.Text = "Send Custom Command";
            this.Send_Custom_Command_groupBox1.Visible = false;
            // 
            // Custom_Command_comboBox1
            // 
            this.Custom_Command_comboBox1.FormattingEnabled = true;
            this.Custom_Command_comboBox1.Location = new System.Drawing.Point(8, 24);
            this.Custom_Command_comboBox1.Name = "Custom_Command_comboBox1";
            this.Custom_Command_comboBox1.Size = new System.Drawing.Size(280, 21);
            this.Custom_Command_comboBox1.TabIndex = 0;
            // 
            // Send_Custom_Command_button2
            // 
            this.Send_Custom_Command_button2.Location = new System.Drawing.Point(298, 22);
            this.Send_Custom_Command_button2.Name = "Send_Custom_Command_button2";
            this.Send_Custom_Command_button2.Size = new System.Drawing.Size(80, 24);
            this.Send_Custom_Command_button2.TabIndex = 1;
            this.Send_Custom_Command_button2.Text = "Send";
            this.Send_Custom_Command_button2.UseVisualStyleBackColor = true;
            this.Send_Custom_Command_button2.Click += new System.EventHandler(this.Send_Custom_Command_button2_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.Controls.Add(this.Command_text);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Location = new System.Drawing.Point(597, 172);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(390, 56);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.Text = "Commands";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(22, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "CFG";
            // 
            // Command_text
            // 
            this.Command_text.FormattingEnabled = true;
            this.Command_text.Items.AddRange(new object[] {
            "MN?",
            "00?",
            "01?",
            "LB?",
            "SD?"});
            this.Command_text.Location = new System.Drawing.Point(40, 22);
            this.Command_text.Name = "Command_text";
            this.Command_text.Size = new System.Drawing.Size(180, 21);
            this.Command_text.TabIndex = 1;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(228, 20);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 24);
            this.button5.TabIndex = 2;
            this.button5.Text = "Send";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(307, 20);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 24);
            this.button4.TabIndex = 3;
            this.button4.Text = "Send All";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(597, 236);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Unit messages:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(597, 252);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(390, 300);
            this.textBox1.TabIndex = 13;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(597, 560);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Sent commands:";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(597, 576);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox2.Size = new System.Drawing.Size(390, 174);
            this.textBox2.TabIndex = 15;
            // 
            // confGroupBox
            // 
            this.confGroupBox.Controls.Add(this.label5);
            this.confGroupBox.Controls.Add(this.pictureBox1);
            this.confGroupBox.Controls.Add(this.groupBox_Text);
            this.confGroupBox.Controls.Add(this.groupBox_TEL_Number);
            this.confGroupBox.Controls.Add(this.groupBox_LCD_Text);
            this.confGroupBox.Controls.Add(this.groupBox_BUZ_RELAY);
            this.confGroupBox.Controls.Add(this.groupBox_ATN_Tel);
            this.confGroupBox.Controls.Add(this.groupBox_ATN_Active);
            this.confGroupBox.Controls.Add(this.button1);
            this.confGroupBox.Controls.Add(this.deleteButton);
            this.confGroupBox.Controls.Add(this.readAllButton);
            this.confGroupBox.Controls.Add(this.clearButton);
            this.confGroupBox.Controls.Add(this.writeButton);
            this.confGroupBox.Controls.Add(this.readButton);
            this.confGroupBox.Controls.Add(this.RecIndex);
            this.confGroupBox.Controls.Add(this.label7);
            this.confGroupBox.Controls.Add(this.indexComboBox);
            this.confGroupBox.Controls.Add(this.label6);
            this.confGroupBox.Location = new System.Drawing.Point(10, 40);
            this.confGroupBox.Name = "confGroupBox";
            this.confGroupBox.Size = new System.Drawing.Size(580, 710);
            this.confGroupBox.TabIndex = 16;
            this.confGroupBox.Text = "Configuration";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Index:";
            // 
            // indexComboBox
            // 
            this.indexComboBox.FormattingEnabled = true;
            this.indexComboBox.Items.AddRange(new object[] {
            "UN",
            "PB",
            "LB",
            "SD"});
            this.indexComboBox.Location = new System.Drawing.Point(50, 19);
            this.indexComboBox.MaxLength = 2;
            this.indexComboBox.Name = "indexComboBox";
            this.indexComboBox.Size = new System.Drawing.Size(60, 21);
            this.indexComboBox.TabIndex = 1;
            this.indexComboBox.SelectedIndexChanged += new System.EventHandler(this.indexComboBox_SelectedIndexChanged);
            this.indexComboBox.Leave += new System.EventHandler(this.indexComboBox_Leave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(122, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Alarm:";
            // 
            // RecIndex
            // 
            this.RecIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RecIndex.FormattingEnabled = true;
            this.RecIndex.Items.AddRange(new object[] {
            "UN (00)",
            "PB (01)",
            "LB",
            "SD"});
            this.RecIndex.Location = new System.Drawing.Point(165, 19);
            this.RecIndex.Name = "RecIndex";
            this.RecIndex.Size = new System.Drawing.Size(200, 21);
            this.RecIndex.TabIndex = 3;
            this.RecIndex.SelectedIndexChanged += new System.EventHandler(this.RecIndex_SelectedIndexChanged);
            // 
            // readButton
            // 
            this.readButton.Enabled = false;
            this.readButton.Location = new System.Drawing.Point(8, 48);
            this.readButton.Name = "readButton";
            this.readButton.Size = new System.Drawing.Size(90, 24);
            this.readButton.TabIndex = 4;
            this.readButton.Text = "Read";
            this.readButton.UseVisualStyleBackColor = true;
            this.readButton.Click += new System.EventHandler(this.readButton_Click);
            // 
            // writeButton
            // 
            this.writeButton.Enabled = false;
            this.writeButton.Location = new System.Drawing.Point(102, 48);
            this.writeButton.Name = "writeButton";
            this.writeButton.Size = new System.Drawing.Size(90, 24);
            this.writeButton.TabIndex = 5;
            this.writeButton.Text = "Write";
            this.writeButton.UseVisualStyleBackColor = true;
            this.writeButton.Click += new System.EventHandler(this.writeButton_Click);
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(196, 48);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(90, 24);
            this.clearButton.TabIndex = 6;
            this.clearButton.Text = "Clear";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // readAllButton
            // 
            this.readAllButton.Enabled = false;
            this.readAllButton.Location = new System.Drawing.Point(290, 48);
            this.readAllButton.Name = "readAllButton";
            this.readAllButton.Size = new System.Drawing.Size(90, 24);
            this.readAllButton.TabIndex = 7;
            this.readAllButton.Text = "Read All";
            this.readAllButton.UseVisualStyleBackColor = true;
            this.readAllButton.Click += new System.EventHandler(this.readAllButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Enabled = false;
            this.deleteButton.Location = new System.Drawing.Point(384, 48);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(90, 24);
            this.deleteButton.TabIndex = 8;
            this.deleteButton.Text = "Factory Settings";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(478, 48);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 24);
            this.button1.TabIndex = 9;
            this.button1.Text = "SMS";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // groupBox_ATN_Active
            // 
            this.groupBox_ATN_Active.Controls.Add(this.panel4);
            this.groupBox_ATN_Active.Controls.Add(this.atnCheckBox2);
            this.groupBox_ATN_Active.Location = new System.Drawing.Point(8, 80);
            this.groupBox_ATN_Active.Name = "groupBox_ATN_Active";
            this.groupBox_ATN_Active.Size = new System.Drawing.Size(280, 48);
            this.groupBox_ATN_Active.TabIndex = 10;
            this.groupBox_ATN_Active.Text = "ATN Active";
            // 
            // atnCheckBox2
            // 
            this.atnCheckBox2.AutoSize = true;
            this.atnCheckBox2.Location = new System.Drawing.Point(8, 21);
            this.atnCheckBox2.Name = "atnCheckBox2";
            this.atnCheckBox2.Size = new System.Drawing.Size(38, 17);
            this.atnCheckBox2.TabIndex = 0;
            this.atnCheckBox2.Text = "ATN";
            this.atnCheckBox2.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.atnRadioButton2);
            this.panel4.Controls.Add(this.atnRadioButton1);
            this.panel4.Location = new System.Drawing.Point(70, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 24);
            this.panel4.TabIndex = 1;
            // 
            // atnRadioButton1
            // 
            this.atnRadioButton1.AutoSize = true;
            this.atnRadioButton1.Checked = true;
            this.atnRadioButton1.Location = new System.Drawing.Point(3, 4);
            this.atnRadioButton1.Name = "atnRadioButton1";
            this.atnRadioButton1.Size = new System.Drawing.Size(57, 17);
            this.atnRadioButton1.TabIndex = 0;
            this.atnRadioButton1.TabStop = true;
            this.atnRadioButton1.Text = "Active";
            this.atnRadioButton1.UseVisualStyleBackColor = true;
            // 
            // atnRadioButton2
            // 
            this.atnRadioButton2.AutoSize = true;
            this.atnRadioButton2.Location = new System.Drawing.Point(100, 4);
            this.atnRadioButton2.Name = "atnRadioButton2";
            this.atnRadioButton2.Size = new System.Drawing.Size(63, 17);
            this.atnRadioButton2.TabIndex = 1;
            this.atnRadioButton2.Text = "Passive";
            this.atnRadioButton2.UseVisualStyleBackColor = true;
            // 
            // groupBox_ATN_Tel
            // 
            this.groupBox_ATN_Tel.Controls.Add(this.atnTextBox);
            this.groupBox_ATN_Tel.Controls.Add(this.atnCheckBox);
            this.groupBox_ATN_Tel.Location = new System.Drawing.Point(8, 80);
            this.groupBox_ATN_Tel.Name = "groupBox_ATN_Tel";
            this.groupBox_ATN_Tel.Size = new System.Drawing.Size(280, 48);
            this.groupBox_ATN_Tel.TabIndex = 11;
            this.groupBox_ATN_Tel.Text = "ATN Tel";
            this.groupBox_ATN_Tel.Visible = false;
            // 
            // atnCheckBox
            // 
            this.atnCheckBox.AutoSize = true;
            this.atnCheckBox.Location = new System.Drawing.Point(8, 21);
            this.atnCheckBox.Name = "atnCheckBox";
            this.atnCheckBox.Size = new System.Drawing.Size(38, 17);
            this.atnCheckBox.TabIndex = 0;
            this.atnCheckBox.Text = "ATN";
            this.atnCheckBox.UseVisualStyleBackColor = true;
            // 
            // atnTextBox
            // 
            this.atnTextBox.Location = new System.Drawing.Point(70, 19);
            this.atnTextBox.MaxLength = 20;
            this.atnTextBox.Name = "atnTextBox";
            this.atnTextBox.Size = new System.Drawing.Size(200, 20);
            this.atnTextBox.TabIndex = 1;
            this.atnTextBox.Leave += new System.EventHandler(this.atnTextBox_Leave);
            // 
            // groupBox_BUZ_RELAY
            // 
            this.groupBox_BUZ_RELAY.Controls.Add(this.rlyNumericUpDown);
            this.groupBox_BUZ_RELAY.Controls.Add(this.rlyCheckBox);
            this.groupBox_BUZ_RELAY.Controls.Add(this.buzNumericUpDown);
            this.groupBox_BUZ_RELAY.Controls.Add(this.buzCheckBox);
            this.groupBox_BUZ_RELAY.Location = new System.Drawing.Point(294, 80);
            this.groupBox_BUZ_RELAY.Name = "groupBox_BUZ_RELAY";
            this.groupBox_BUZ_RELAY.Size = new System.Drawing.Size(278, 48);
            this.groupBox_BUZ_RELAY.TabIndex = 12;
            this.groupBox_BUZ_RELAY.Text = "Buzzer / Relay";
            // 
            // buzCheckBox
            // 
            this.buzCheckBox.AutoSize = true;
            this.buzCheckBox.Location = new System.Drawing.Point(8, 21);
            this.buzCheckBox.Name = "buzCheckBox";
            this.buzCheckBox.Size = new System.Drawing.Size(38, 17);
            this.buzCheckBox.TabIndex = 0;
            this.buzCheckBox.Text = "BUZ";
            this.buzCheckBox.UseVisualStyleBackColor = true;
            // 
            // buzNumericUpDown
            // 
            this.buzNumericUpDown.Location = new System.Drawing.Point(62, 19);
            this.buzNumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.buzNumericUpDown.Name = "buzNumericUpDown";
            this.buzNumericUpDown.Size = new System.Drawing.Size(55, 20);
            this.buzNumericUpDown.TabIndex = 1;
            // 
            // rlyCheckBox
            // 
            this.rlyCheckBox.AutoSize = true;
            this.rlyCheckBox.Location = new System.Drawing.Point(146, 21);
            this.rlyCheckBox.Name = "rlyCheckBox";
            this.rlyCheckBox.Size = new System.Drawing.Size(38, 17);
            this.rlyCheckBox.TabIndex = 2;
            this.rlyCheckBox.Text = "RLY";
            this.rlyCheckBox.UseVisualStyleBackColor = true;
            // 
            // rlyNumericUpDown
            // 
            this.rlyNumericUpDown.Location = new System.Drawing.Point(200, 19);
            this.rlyNumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.rlyNumericUpDown.Name = "rlyNumericUpDown";
            this.rlyNumericUpDown.Size = new System.Drawing.Size(55, 20);
            this.rlyNumericUpDown.TabIndex = 3;
            // 
            // groupBox_LCD_Text
            // 
            this.groupBox_LCD_Text.Controls.Add(this.label28);
            this.groupBox_LCD_Text.Controls.Add(this.dtsTextBox);
            this.groupBox_LCD_Text.Controls.Add(this.dtsCheckBox);
            this.groupBox_LCD_Text.Controls.Add(this.panel1);
            this.groupBox_LCD_Text.Controls.Add(this.panel3);
            this.groupBox_LCD_Text.Controls.Add(this.dtcCheckBox);
            this.groupBox_LCD_Text.Location = new System.Drawing.Point(8, 132);
            this.groupBox_LCD_Text.Name = "groupBox_LCD_Text";
            this.groupBox_LCD_Text.Size = new System.Drawing.Size(564, 72);
            this.groupBox_LCD_Text.TabIndex = 13;
            this.groupBox_LCD_Text.Text = "LCD Text";
            // 
            // dtcCheckBox
            // 
            this.dtcCheckBox.AutoSize = true;
            this.dtcCheckBox.Location = new System.Drawing.Point(8, 21);
            this.dtcCheckBox.Name = "dtcCheckBox";
            this.dtcCheckBox.Size = new System.Drawing.Size(38, 17);
            this.dtcCheckBox.TabIndex = 0;
            this.dtcCheckBox.Text = "DTC";
            this.dtcCheckBox.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dtcRadioButton3);
            this.panel3.Controls.Add(this.dtcRadioButton2);
            this.panel3.Controls.Add(this.dtcRadioButton1);
            this.panel3.Location = new System.Drawing.Point(60, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(380, 24);
            this.panel3.TabIndex = 1;
            // 
            // dtcRadioButton1
            // 
            this.dtcRadioButton1.AutoSize = true;
            this.dtcRadioButton1.Checked = true;
            this.dtcRadioButton1.Location = new System.Drawing.Point(3, 4);
            this.dtcRadioButton1.Name = "dtcRadioButton1";
            this.dtcRadioButton1.Size = new System.Drawing.Size(125, 17);
            this.dtcRadioButton1.TabIndex = 0;
            this.dtcRadioButton1.TabStop = true;
            this.dtcRadioButton1.Text = "User defined text";
            this.dtcRadioButton1.UseVisualStyleBackColor = true;
            this.dtcRadioButton1.CheckedChanged += new System.EventHandler(this.dtcRadioButton1_CheckedChanged);
            // 
            // dtcRadioButton2
            // 
            this.dtcRadioButton2.AutoSize = true;
            this.dtcRadioButton2.Location = new System.Drawing.Point(140, 4);
            this.dtcRadioButton2.Name = "dtcRadioButton2";
            this.dtcRadioButton2.Size = new System.Drawing.Size(100, 17);
            this.dtcRadioButton2.TabIndex = 1;
            this.dtcRadioButton2.Text = "Original text";
            this.dtcRadioButton2.UseVisualStyleBackColor = true;
            this.dtcRadioButton2.CheckedChanged += new System.EventHandler(this.dtcRadioButton2_CheckedChanged_1);
            // 
            // dtcRadioButton3
            // 
            this.dtcRadioButton3.AutoSize = true;
            this.dtcRadioButton3.Location = new System.Drawing.Point(255, 4);
            this.dtcRadioButton3.Name = "dtcRadioButton3";
            this.dtcRadioButton3.Size = new System.Drawing.Size(88, 17);
            this.dtcRadioButton3.TabIndex = 2;
            this.dtcRadioButton3.Text = "Information";
            this.dtcRadioButton3.UseVisualStyleBackColor = true;
            this.dtcRadioButton3.CheckedChanged += new System.EventHandler(this.dtcRadioButton3_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(445, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(20, 24);
            this.panel1.TabIndex = 2;
            // 
            // dtsCheckBox
            // 
            this.dtsCheckBox.AutoSize = true;
            this.dtsCheckBox.Location = new System.Drawing.Point(8, 47);
            this.dtsCheckBox.Name = "dtsCheckBox";
            this.dtsCheckBox.Size = new System.Drawing.Size(38, 17);
            this.dtsCheckBox.TabIndex = 3;
            this.dtsCheckBox.Text = "DTS";
            this.dtsCheckBox.UseVisualStyleBackColor = true;
            this.dtsCheckBox.CheckedChanged += new System.EventHandler(this.dtsCheckBox_CheckedChanged);
            // 
            // dtsTextBox
            // 
            this.dtsTextBox.Location = new System.Drawing.Point(60, 45);
            this.dtsTextBox.MaxLength = 99;
            this.dtsTextBox.Name = "dtsTextBox";
            this.dtsTextBox.Size = new System.Drawing.Size(250, 20);
            this.dtsTextBox.TabIndex = 4;
            this.dtsTextBox.TextChanged += new System.EventHandler(this.dtsTextBox_TextChanged_1);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(318, 48);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(227, 13);
            this.label28.TabIndex = 5;
            this.label28.Text = "User defined text will be displayed.";
            this.label28.Visible = false;
            // 
            // groupBox_TEL_Number
            // 
            this.groupBox_TEL_Number.Controls.Add(this.n10TextBox);
            this.groupBox_TEL_Number.Controls.Add(this.n10CheckBox);
            this.groupBox_TEL_Number.Controls.Add(this.label41);
            this.groupBox_TEL_Number.Controls.Add(this.n09TextBox);
            this.groupBox_TEL_Number.Controls.Add(this.n09CheckBox);
            this.groupBox_TEL_Number.Controls.Add(this.label40);
            this.groupBox_TEL_Number.Controls.Add(this.n08TextBox);
            this.groupBox_TEL_Number.Controls.Add(this.n08CheckBox);
            this.groupBox_TEL_Number.Controls.Add(this.label39);
            this.groupBox_TEL_Number.Controls.Add(this.n07TextBox);
            this.groupBox_TEL_Number.Controls.Add(this.n07CheckBox);
            this.groupBox_TEL_Number.Controls.Add(this.label38);
            this.groupBox_TEL_Number.Controls.Add(this.n06TextBox);
            this.groupBox_TEL_Number.Controls.Add(this.n06CheckBox);
            this.groupBox_TEL_Number.Controls.Add(this.label37);
            this.groupBox_TEL_Number.Controls.Add(this.n05TextBox);
            this.groupBox_TEL_Number.Controls.Add(this.n05CheckBox);
            this.groupBox_TEL_Number.Controls.Add(this.label36);
            this.groupBox_TEL_Number.Controls.Add(this.n04TextBox);
            this.groupBox_TEL_Number.Controls.Add(this.n04CheckBox);
            this.groupBox_TEL_Number.Controls.Add(this.label35);
            this.groupBox_TEL_Number.Controls.Add(this.n03TextBox);
            this.groupBox_TEL_Number.Controls.Add(this.n03CheckBox);
            this.groupBox_TEL_Number.Controls.Add(this.label34);
            this.groupBox_TEL_Number.Controls.Add(this.n02TextBox);
            this.groupBox_TEL_Number.Controls.Add(this.n02CheckBox);
            this.groupBox_TEL_Number.Controls.Add(this.label33);
            this.groupBox_TEL_Number.Controls.Add(this.n01TextBox);
            this.groupBox_TEL_Number.Controls.Add(this.n01CheckBox);
            this.groupBox_TEL_Number.Controls.Add(this.label32);
            this.groupBox_TEL_Number.Location = new System.Drawing.Point(8, 208);
            this.groupBox_TEL_Number.Name = "groupBox_TEL_Number";
            this.groupBox_TEL_Number.Size = new System.Drawing.Size(564, 148);
            this.groupBox_TEL_Number.TabIndex = 14;
            this.groupBox_TEL_Number.Text = "Telephone Numbers";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(8, 21);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(16, 13);
            this.label32.TabIndex = 0;
            this.label32.Text = "1.";
            // 
            // n01CheckBox
            // 
            this.n01CheckBox.AutoSize = true;
            this.n01CheckBox.Location = new System.Drawing.Point(32, 20);
            this.n01CheckBox.Name = "n01CheckBox";
            this.n01CheckBox.Size = new System.Drawing.Size(38, 17);
            this.n01CheckBox.TabIndex = 1;
            this.n01CheckBox.Text = "N01";
            this.n01CheckBox.UseVisualStyleBackColor = true;
            // 
            // n01TextBox
            // 
            this.n01TextBox.Location = new System.Drawing.Point(88, 18);
            this.n01TextBox.MaxLength = 20;
            this.n01TextBox.Name = "n01TextBox";
            this.n01TextBox.Size = new System.Drawing.Size(180, 20);
            this.n01TextBox.TabIndex = 2;
            this.n01TextBox.Leave += new System.EventHandler(this.n01TextBox_Leave);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 46);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(16, 13);
            this.label33.TabIndex = 3;
            this.label33.Text = "2.";
            // 
            // n02CheckBox
            // 
            this.n02CheckBox.AutoSize = true;
            this.n02CheckBox.Location = new System.Drawing.Point(32, 45);
            this.n02CheckBox.Name = "n02CheckBox";
            this.n02CheckBox.Size = new System.Drawing.Size(38, 17);
            this.n02CheckBox.TabIndex = 4;
            this.n02CheckBox.Text = "N02";
            this.n02CheckBox.UseVisualStyleBackColor = true;
            // 
            // n02TextBox
            // 
            this.n02TextBox.Location = new System.Drawing.Point(88, 43);
            this.n02TextBox.MaxLength = 20;
            this.n02TextBox.Name = "n02TextBox";
            this.n02TextBox.Size = new System.Drawing.Size(180, 20);
            this.n02TextBox.TabIndex = 5;
            this.n02TextBox.Leave += new System.EventHandler(this.n02TextBox_Leave);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 71);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(16, 13);
            this.label34.TabIndex = 6;
            this.label34.Text = "3.";
            // 
            // n03CheckBox
            // 
            this.n03CheckBox.AutoSize = true;
            this.n03CheckBox.Location = new System.Drawing.Point(32, 70);
            this.n03CheckBox.Name = "n03CheckBox";
            this.n03CheckBox.Size = new System.Drawing.Size(38, 17);
            this.n03CheckBox.TabIndex = 7;
            this.n03CheckBox.Text = "N03";
            this.n03CheckBox.UseVisualStyleBackColor = true;
            // 
            // n03TextBox
            // 
            this.n03TextBox.Location = new System.Drawing.Point(88, 68);
            this.n03TextBox.MaxLength = 20;
            this.n03TextBox.Name = "n03TextBox";
            this.n03TextBox.Size = new System.Drawing.Size(180, 20);
            this.n03TextBox.TabIndex = 8;
            this.n03TextBox.Leave += new System.EventHandler(this.n03TextBox_Leave);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 96);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(16, 13);
            this.label35.TabIndex = 9;
            this.label35.Text = "4.";
            // 
            // n04CheckBox
            // 
            this.n04CheckBox.AutoSize = true;
            this.n04CheckBox.Location = new System.Drawing.Point(32, 95);
            this.n04CheckBox.Name = "n04CheckBox";
            this.n04CheckBox.Size = new System.Drawing.Size(38, 17);
            this.n04CheckBox.TabIndex = 10;
            this.n04CheckBox.Text = "N04";
            this.n04CheckBox.UseVisualStyleBackColor = true;
            // 
            // n04TextBox
            // 
            this.n04TextBox.Location = new System.Drawing.Point(88, 93);
            this.n04TextBox.MaxLength = 20;
            this.n04TextBox.Name = "n04TextBox";
            this.n04TextBox.Size = new System.Drawing.Size(180, 20);
            this.n04TextBox.TabIndex = 11;
            this.n04TextBox.Leave += new System.EventHandler(this.n04TextBox_Leave);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 121);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(16, 13);
            this.label36.TabIndex = 12;
            this.label36.Text = "5.";
            // 
            // n05CheckBox
            // 
            this.n05CheckBox.AutoSize = true;
            this.n05CheckBox.Location = new System.Drawing.Point(32, 120);
            this.n05CheckBox.Name = "n05CheckBox";
            this.n05CheckBox.Size = new System.Drawing.Size(38, 17);
            this.n05CheckBox.TabIndex = 13;
            this.n05CheckBox.Text = "N05";
            this.n05CheckBox.UseVisualStyleBackColor = true;
            // 
            // n05TextBox
            // 
            this.n05TextBox.Location = new System.Drawing.Point(88, 118);
            this.n05TextBox.MaxLength = 20;
            this.n05TextBox.Name = "n05TextBox";
            this.n05TextBox.Size = new System.Drawing.Size(180, 20);
            this.n05TextBox.TabIndex = 14;
            this.n05TextBox.Leave += new System.EventHandler(this.n05TextBox_Leave);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(290, 21);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(16, 13);
            this.label37.TabIndex = 15;
            this.label37.Text = "6.";
            // 
            // n06CheckBox
            // 
            this.n06CheckBox.AutoSize = true;
            this.n06CheckBox.Location = new System.Drawing.Point(314, 20);
            this.n06CheckBox.Name = "n06CheckBox";
            this.n06CheckBox.Size = new System.Drawing.Size(38, 17);
            this.n06CheckBox.TabIndex = 16;
            this.n06CheckBox.Text = "N06";
            this.n06CheckBox.UseVisualStyleBackColor = true;
            // 
            // n06TextBox
            // 
            this.n06TextBox.Location = new System.Drawing.Point(370, 18);
            this.n06TextBox.MaxLength = 20;
            this.n06TextBox.Name = "n06TextBox";
            this.n06TextBox.Size = new System.Drawing.Size(180, 20);
            this.n06TextBox.TabIndex = 17;
            this.n06TextBox.Leave += new System.EventHandler(this.n06TextBox_Leave);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(290, 46);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(16, 13);
            this.label38.TabIndex = 18;
            this.label38.Text = "7.";
            // 
            // n07CheckBox
            // 
            this.n07CheckBox.AutoSize = true;
            this.n07CheckBox.Location = new System.Drawing.Point(314, 45);
            this.n07CheckBox.Name = "n07CheckBox";
            this.n07CheckBox.Size = new System.Drawing.Size(38, 17);
            this.n07CheckBox.TabIndex = 19;
            this.n07CheckBox.Text = "N07";
            this.n07CheckBox.UseVisualStyleBackColor = true;
            // 
            // n07TextBox
            // 
            this.n07TextBox.Location = new System.Drawing.Point(370, 43);
            this.n07TextBox.MaxLength = 20;
            this.n07TextBox.Name = "n07TextBox";
            this.n07TextBox.Size = new System.Drawing.Size(180, 20);
            this.n07TextBox.TabIndex = 20;
            this.n07TextBox.Leave += new System.EventHandler(this.n07TextBox_Leave);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(290, 71);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(16, 13);
            this.label39.TabIndex = 21;
            this.label39.Text = "8.";
            // 
            // n08CheckBox
            // 
            this.n08CheckBox.AutoSize = true;
            this.n08CheckBox.Location = new System.Drawing.Point(314, 70);
            this.n08CheckBox.Name = "n08CheckBox";
            this.n08CheckBox.Size = new System.Drawing.Size(38, 17);
            this.n08CheckBox.TabIndex = 22;
            this.n08CheckBox.Text = "N08";
            this.n08CheckBox.UseVisualStyleBackColor = true;
            // 
            // n08TextBox
            // 
            this.n08TextBox.Location = new System.Drawing.Point(370, 68);
            this.n08TextBox.MaxLength = 20;
            this.n08TextBox.Name = "n08TextBox";
            this.n08TextBox.Size = new System.Drawing.Size(180, 20);
            this.n08TextBox.TabIndex = 23;
            this.n08TextBox.Leave += new System.EventHandler(this.n08TextBox_Leave);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(290, 96);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(16, 13);
            this.label40.TabIndex = 24;
            this.label40.Text = "9.";
            // 
            // n09CheckBox
            // 
            this.n09CheckBox.AutoSize = true;
            this.n09CheckBox.Location = new System.Drawing.Point(314, 95);
            this.n09CheckBox.Name = "n09CheckBox";
            this.n09CheckBox.Size = new System.Drawing.Size(38, 17);
            this.n09CheckBox.TabIndex = 25;
            this.n09CheckBox.Text = "N09";
            this.n09CheckBox.UseVisualStyleBackColor = true;
            // 
            // n09TextBox
            // 
            this.n09TextBox.Location = new System.Drawing.Point(370, 93);
            this.n09TextBox.MaxLength = 20;
            this.n09TextBox.Name = "n09TextBox";
            this.n09TextBox.Size = new System.Drawing.Size(180, 20);
            this.n09TextBox.TabIndex = 26;
            this.n09TextBox.Leave += new System.EventHandler(this.n09TextBox_Leave);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(290, 121);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(22, 13);
            this.label41.TabIndex = 27;
            this.label41.Text = "10.";
            // 
            // n10CheckBox
            // 
            this.n10CheckBox.AutoSize = true;
            this.n10CheckBox.Location = new System.Drawing.Point(314, 120);
            this.n10CheckBox.Name = "n10CheckBox";
            this.n10CheckBox.Size = new System.Drawing.Size(38, 17);
            this.n10CheckBox.TabIndex = 28;
            this.n10CheckBox.Text = "N10";
            this.n10CheckBox.UseVisualStyleBackColor = true;
            // 
            // n10TextBox
            // 
            this.n10TextBox.Location = new System.Drawing.Point(370, 118);
            this.n10TextBox.MaxLength = 20;
            this.n10TextBox.Name = "n10TextBox";
            this.n10TextBox.Size = new System.Drawing.Size(180, 20);
            this.n10TextBox.TabIndex = 29;
            this.n10TextBox.Leave += new System.EventHandler(this.n10TextBox_Leave);
            // 
            // groupBox_Text
            // 
            this.groupBox_Text.Controls.Add(this.label_t10);
            this.groupBox_Text.Controls.Add(this.info10CheckBox);
            this.groupBox_Text.Controls.Add(this.t10TextBox);
            this.groupBox_Text.Controls.Add(this.t10CheckBox);
            this.groupBox_Text.Controls.Add(this.label_t9);
            this.groupBox_Text.Controls.Add(this.info09CheckBox);
            this.groupBox_Text.Controls.Add(this.t09TextBox);
            this.groupBox_Text.Controls.Add(this.t09CheckBox);
            this.groupBox_Text.Controls.Add(this.label_t8);
            this.groupBox_Text.Controls.Add(this.info08CheckBox);
            this.groupBox_Text.Controls.Add(this.t08TextBox);
            this.groupBox_Text.Controls.Add(this.t08CheckBox);
            this.groupBox_Text.Controls.Add(this.label_t7);
            this.groupBox_Text.Controls.Add(this.info07CheckBox);
            this.groupBox_Text.Controls.Add(this.t07TextBox);
            this.groupBox_Text.Controls.Add(this.t07CheckBox);
            this.groupBox_Text.Controls.Add(this.label_t6);
            this.groupBox_Text.Controls.Add(this.info06CheckBox);
            this.groupBox_Text.Controls.Add(this.t06TextBox);
            this.groupBox_Text.Controls.Add(this.t06CheckBox);
            this.groupBox_Text.Controls.Add(this.label_t5);
            this.groupBox_Text.Controls.Add(this.info05CheckBox);
            this.groupBox_Text.Controls.Add(this.t05TextBox);
            this.groupBox_Text.Controls.Add(this.t05CheckBox);
            this.groupBox_Text.Controls.Add(this.label_t4);
            this.groupBox_Text.Controls.Add(this.info04CheckBox);
            this.groupBox_Text.Controls.Add(this.t04TextBox);
            this.groupBox_Text.Controls.Add(this.t04CheckBox);
            this.groupBox_Text.Controls.Add(this.label_t3);
            this.groupBox_Text.Controls.Add(this.info03CheckBox);
            this.groupBox_Text.Controls.Add(this.t03TextBox);
            this.groupBox_Text.Controls.Add(this.t03CheckBox);
            this.groupBox_Text.Controls.Add(this.label_t2);
            this.groupBox_Text.Controls.Add(this.info02CheckBox);
            this.groupBox_Text.Controls.Add(this.t02TextBox);
            this.groupBox_Text.Controls.Add(this.t02CheckBox);
            this.groupBox_Text.Controls.Add(this.label_t1);
            this.groupBox_Text.Controls.Add(this.info01CheckBox);
            this.groupBox_Text.Controls.Add(this.t01TextBox);
            this.groupBox_Text.Controls.Add(this.t01CheckBox);
            this.groupBox_Text.Location = new System.Drawing.Point(8, 360);
            this.groupBox_Text.Name = "groupBox_Text";
            this.groupBox_Text.Size = new System.Drawing.Size(564, 344);
            this.groupBox_Text.TabIndex = 15;
            this.groupBox_Text.Text = "SMS Texts";
            // 
            // t01CheckBox
            // 
            this.t01CheckBox.AutoSize = true;
            this.t01CheckBox.Location = new System.Drawing.Point(8, 20);
            this.t01CheckBox.Name = "t01CheckBox";
            this.t01CheckBox.Size = new System.Drawing.Size(38, 17);
            this.t01CheckBox.TabIndex = 0;
            this.t01CheckBox.Text = "T01";
            this.t01CheckBox.UseVisualStyleBackColor = true;
            this.t01CheckBox.CheckedChanged += new System.EventHandler(this.t01CheckBox_CheckedChanged);
            // 
            // t01TextBox
            // 
            this.t01TextBox.Location = new System.Drawing.Point(60, 18);
            this.t01TextBox.MaxLength = 99;
            this.t01TextBox.Name = "t01TextBox";
            this.t01TextBox.Size = new System.Drawing.Size(250, 20);
            this.t01TextBox.TabIndex = 1;
            this.t01TextBox.TextChanged += new System.EventHandler(this.t01TextBox_TextChanged);
            // 
            // info01CheckBox
            // 
            this.info01CheckBox.AutoSize = true;
            this.info01CheckBox.Location = new System.Drawing.Point(318, 20);
            this.info01CheckBox.Name = "info01CheckBox";
            this.info01CheckBox.Size = new System.Drawing.Size(44, 17);
            this.info01CheckBox.TabIndex = 2;
            this.info01CheckBox.Text = "Info";
            this.info01CheckBox.UseVisualStyleBackColor = true;
            this.info01CheckBox.CheckedChanged += new System.EventHandler(this.info01CheckBox_CheckedChanged);
            // 
            // label_t1
            // 
            this.label_t1.AutoSize = true;
            this.label_t1.Location = new System.Drawing.Point(368, 21);
            this.label_t1.Name = "label_t1";
            this.label_t1.Size = new System.Drawing.Size(221, 13);
            this.label_t1.TabIndex = 3;
            this.label_t1.Text = "The original text/SMS will be sent.";
            this.label_t1.Visible = false;
            // 
            // t02CheckBox
            // 
            this.t02CheckBox.AutoSize = true;
            this.t02CheckBox.Location = new System.Drawing.Point(8, 52);
            this.t02CheckBox.Name = "t02CheckBox";
            this.t02CheckBox.Size = new System.Drawing.Size(38, 17);
            this.t02CheckBox.TabIndex = 4;
            this.t02CheckBox.Text = "T02";
            this.t02CheckBox.UseVisualStyleBackColor = true;
            this.t02CheckBox.CheckedChanged += new System.EventHandler(this.t02CheckBox_CheckedChanged);
            // 
            // t02TextBox
            // 
            this.t02TextBox.Location = new System.Drawing.Point(60, 50);
            this.t02TextBox.MaxLength = 99;
            this.t02TextBox.Name = "t02TextBox";
            this.t02TextBox.Size = new System.Drawing.Size(250, 20);
            this.t02TextBox.TabIndex = 5;
            this.t02TextBox.TextChanged += new System.EventHandler(this.t02TextBox_TextChanged);
            // 
            // info02CheckBox
            // 
            this.info02CheckBox.AutoSize = true;
            this.info02CheckBox.Location = new System.Drawing.Point(318, 52);
            this.info02CheckBox.Name = "info02CheckBox";
            this.info02CheckBox.Size = new System.Drawing.Size(44, 17);
            this.info02CheckBox.TabIndex = 6;
            this.info02CheckBox.Text = "Info";
            this.info02CheckBox.UseVisualStyleBackColor = true;
            this.info02CheckBox.CheckedChanged += new System.EventHandler(this.info02CheckBox_CheckedChanged);
            // 
            // label_t2
            // 
            this.label_t2.AutoSize = true;
            this.label_t2.Location = new System.Drawing.Point(368, 53);
            this.label_t2.Name = "label_t2";
            this.label_t2.Size = new System.Drawing.Size(221, 13);
            this.label_t2.TabIndex = 7;
            this.label_t2.Text = "The original text/SMS will be sent.";
            this.label_t2.Visible = false;
            // 
            // t03CheckBox
            // 
            this.t03CheckBox.AutoSize = true;
            this.t03CheckBox.Location = new System.Drawing.Point(8, 84);
            this.t03CheckBox.Name = "t03CheckBox";
            this.t03CheckBox.Size = new System.Drawing.Size(38, 17);
            this.t03CheckBox.TabIndex = 8;
            this.t03CheckBox.Text = "T03";
            this.t03CheckBox.UseVisualStyleBackColor = true;
            this.t03CheckBox.CheckedChanged += new System.EventHandler(this.t03CheckBox_CheckedChanged);
            // 
            // t03TextBox
            // 
            this.t03TextBox.Location = new System.Drawing.Point(60, 82);
            this.t03TextBox.MaxLength = 99;
            this.t03TextBox.Name = "t03TextBox";
            this.t03TextBox.Size = new System.Drawing.Size(250, 20);
            this.t03TextBox.TabIndex = 9;
            this.t03TextBox.TextChanged += new System.EventHandler(this.t03TextBox_TextChanged);
            // 
            // info03CheckBox
            // 
            this.info03CheckBox.AutoSize = true;
            this.info03CheckBox.Location = new System.Drawing.Point(318, 84);
            this.info03CheckBox.Name = "info03CheckBox";
            this.info03CheckBox.Size = new System.Drawing.Size(44, 17);
            this.info03CheckBox.TabIndex = 10;
            this.info03CheckBox.Text = "Info";
            this.info03CheckBox.UseVisualStyleBackColor = true;
            this.info03CheckBox.CheckedChanged += new System.EventHandler(this.info03CheckBox_CheckedChanged);
            // 
            // label_t3
            // 
            this.label_t3.AutoSize = true;
            this.label_t3.Location = new System.Drawing.Point(368, 85);
            this.label_t3.Name = "label_t3";
            this.label_t3.Size = new System.Drawing.Size(221, 13);
            this.label_t3.TabIndex = 11;
            this.label_t3.Text = "The original text/SMS will be sent.";
            this.label_t3.Visible = false;
            // 
            // t04CheckBox
            // 
            this.t04CheckBox.AutoSize = true;
            this.t04CheckBox.Location = new System.Drawing.Point(8, 116);
            this.t04CheckBox.Name = "t04CheckBox";
            this.t04CheckBox.Size = new System.Drawing.Size(38, 17);
            this.t04CheckBox.TabIndex = 12;
            this.t04CheckBox.Text = "T04";
            this.t04CheckBox.UseVisualStyleBackColor = true;
            this.t04CheckBox.CheckedChanged += new System.EventHandler(this.t04CheckBox_CheckedChanged);
            // 
            // t04TextBox
            // 
            this.t04TextBox.Location = new System.Drawing.Point(60, 114);
            this.t04TextBox.MaxLength = 99;
            this.t04TextBox.Name = "t04TextBox";
            this.t04TextBox.Size = new System.Drawing.Size(250, 20);
            this.t04TextBox.TabIndex = 13;
            this.t04TextBox.TextChanged += new System.EventHandler(this.t04TextBox_TextChanged);
            // 
            // info04CheckBox
            // 
            this.info04CheckBox.AutoSize = true;
            this.info04CheckBox.Location = new System.Drawing.Point(318, 116);
            this.info04CheckBox.Name = "info04CheckBox";
            this.info04CheckBox.Size = new System.Drawing.Size(44, 17);
            this.info04CheckBox.TabIndex = 14;
            this.info04CheckBox.Text = "Info";
            this.info04CheckBox.UseVisualStyleBackColor = true;
            this.info04CheckBox.CheckedChanged += new System.EventHandler(this.info04CheckBox_CheckedChanged);
            // 
            // label_t4
            // 
            this.label_t4.AutoSize = true;
            this.label_t4.Location = new System.Drawing.Point(368, 117);
            this.label_t4.Name = "label_t4";
            this.label_t4.Size = new System.Drawing.Size(221, 13);
            this.label_t4.TabIndex = 15;
            this.label_t4.Text = "The original text/SMS will be sent.";
            this.label_t4.Visible = false;
            // 
            // t05CheckBox
            // 
            this.t05CheckBox.AutoSize = true;
            this.t05CheckBox.Location = new System.Drawing.Point(8, 148);
            this.t05CheckBox.Name = "t05CheckBox";
            this.t05CheckBox.Size = new System.Drawing.Size(38, 17);
            this.t05CheckBox.TabIndex = 16;
            this.t05CheckBox.Text = "T05";
            this.t05CheckBox.UseVisualStyleBackColor = true;
            this.t05CheckBox.CheckedChanged += new System.EventHandler(this.t05CheckBox_CheckedChanged);
            // 
            // t05TextBox
            // 
            this.t05TextBox.Location = new System.Drawing.Point(60, 146);
            this.t05TextBox.MaxLength = 99;
            this.t05TextBox.Name = "t05TextBox";
            this.t05TextBox.Size = new System.Drawing.Size(250, 20);
            this.t05TextBox.TabIndex = 17;
            this.t05TextBox.TextChanged += new System.EventHandler(this.t05TextBox_TextChanged);
            // 
            // info05CheckBox
            // 
            this.info05CheckBox.AutoSize = true;
            this.info05CheckBox.Location = new System.Drawing.Point(318, 148);
            this.info05CheckBox.Name = "info05CheckBox";
            this.info05CheckBox.Size = new System.Drawing.Size(44, 17);
            this.info05CheckBox.TabIndex = 18;
            this.info05CheckBox.Text = "Info";
            this.info05CheckBox.UseVisualStyleBackColor = true;
            this.info05CheckBox.CheckedChanged += new System.EventHandler(this.info05CheckBox_CheckedChanged);
            // 
            // label_t5
            // 
            this.label_t5.AutoSize = true;
            this.label_t5.Location = new System.Drawing.Point(368, 149);
            this.label_t5.Name = "label_t5";
            this.label_t5.Size = new System.Drawing.Size(221, 13);
            this.label_t5.TabIndex = 19;
            this.label_t5.Text = "The original text/SMS will be sent.";
            this.label_t5.Visible = false;
            // 
            // t06CheckBox
            // 
            this.t06CheckBox.AutoSize = true;
            this.t06CheckBox.Location = new System.Drawing.Point(8, 180);
            this.t06CheckBox.Name = "t06CheckBox";
            this.t06CheckBox.Size = new System.Drawing.Size(38, 17);
            this.t06CheckBox.TabIndex = 20;
            this.t06CheckBox.Text = "T06";
            this.t06CheckBox.UseVisualStyleBackColor = true;
            this.t06CheckBox.CheckedChanged += new System.EventHandler(this.t06CheckBox_CheckedChanged);
            // 
            // t06TextBox
            // 
            this.t06TextBox.Location = new System.Drawing.Point(60, 178);
            this.t06TextBox.MaxLength = 99;
            this.t06TextBox.Name = "t06TextBox";
            this.t06TextBox.Size = new System.Drawing.Size(250, 20);
            this.t06TextBox.TabIndex = 21;
            this.t06TextBox.TextChanged += new System.EventHandler(this.t06TextBox_TextChanged);
            // 
            // info06CheckBox
            // 
            this.info06CheckBox.AutoSize = true;
            this.info06CheckBox.Location = new System.Drawing.Point(318, 180);
            this.info06CheckBox.Name = "info06CheckBox";
            this.info06CheckBox.Size = new System.Drawing.Size(44, 17);
            this.info06CheckBox.TabIndex = 22;
            this.info06CheckBox.Text = "Info";
            this.info06CheckBox.UseVisualStyleBackColor = true;
            this.info06CheckBox.CheckedChanged += new System.EventHandler(this.info06CheckBox_CheckedChanged);
            // 
            // label_t6
            // 
            this.label_t6.AutoSize = true;
            this.label_t6.Location = new System.Drawing.Point(368, 181);
            this.label_t6.Name = "label_t6";
            this.label_t6.Size = new System.Drawing.Size(221, 13);
            this.label_t6.TabIndex = 23;
            this.label_t6.Text = "The original text/SMS will be sent.";
            this.label_t6.Visible = false;
            // 
            // t07CheckBox
            // 
            this.t07CheckBox.AutoSize = true;
            this.t07CheckBox.Location = new System.Drawing.Point(8, 212);
            this.t07CheckBox.Name = "t07CheckBox";
            this.t07CheckBox.Size = new System.Drawing.Size(38, 17);
            this.t07CheckBox.TabIndex = 24;
            this.t07CheckBox.Text = "T07";
            this.t07CheckBox.UseVisualStyleBackColor = true;
            this.t07CheckBox.CheckedChanged += new System.EventHandler(this.t07CheckBox_CheckedChanged);
            // 
            // t07TextBox
            // 
            this.t07TextBox.Location = new System.Drawing.Point(60, 210);
            this.t07TextBox.MaxLength = 99;
            this.t07TextBox.Name = "t07TextBox";
            this.t07TextBox.Size = new System.Drawing.Size(250, 20);
            this.t07TextBox.TabIndex = 25;
            this.t07TextBox.TextChanged += new System.EventHandler(this.t07TextBox_TextChanged);
            // 
            // info07CheckBox
            // 
            this.info07CheckBox.AutoSize = true;
            this.info07CheckBox.Location = new System.Drawing.Point(318, 212);
            this.info07CheckBox.Name = "info07CheckBox";
            this.info07CheckBox.Size = new System.Drawing.Size(44, 17);
            this.info07CheckBox.TabIndex = 26;
            this.info07CheckBox.Text = "Info";
            this.info07CheckBox.UseVisualStyleBackColor = true;
            this.info07CheckBox.CheckedChanged += new System.EventHandler(this.info07CheckBox_CheckedChanged);
            // 
            // label_t7
            // 
            this.label_t7.AutoSize = true;
            this.label_t7.Location = new System.Drawing.Point(368, 213);
            this.label_t7.Name = "label_t7";
            this.label_t7.Size = new System.Drawing.Size(221, 13);
            this.label_t7.TabIndex = 27;
            this.label_t7.Text = "The original text/SMS will be sent.";
            this.label_t7.Visible = false;
            // 
            // t08CheckBox
            // 
            this.t08CheckBox.AutoSize = true;
            this.t08CheckBox.Location = new System.Drawing.Point(8, 244);
            this.t08CheckBox.Name = "t08CheckBox";
            this.t08CheckBox.Size = new System.Drawing.Size(38, 17);
            this.t08CheckBox.TabIndex = 28;
            this.t08CheckBox.Text = "T08";
            this.t08CheckBox.UseVisualStyleBackColor = true;
            this.t08CheckBox.CheckedChanged += new System.EventHandler(this.t08CheckBox_CheckedChanged);
            // 
            // t08TextBox
            // 
            this.t08TextBox.Location = new System.Drawing.Point(60, 242);
            this.t08TextBox.MaxLength = 99;
            this.t08TextBox.Name = "t08TextBox";
            this.t08TextBox.Size = new System.Drawing.Size(250, 20);
            this.t08TextBox.TabIndex = 29;
            this.t08TextBox.TextChanged += new System.EventHandler(this.t08TextBox_TextChanged);
            // 
            // info08CheckBox
            // 
            this.info08CheckBox.AutoSize = true;
            this.info08CheckBox.Location = new System.Drawing.Point(318, 244);
            this.info08CheckBox.Name = "info08CheckBox";
            this.info08CheckBox.Size = new System.Drawing.Size(44, 17);
            this.info08CheckBox.TabIndex = 30;
            this.info08CheckBox.Text = "Info";
            this.info08CheckBox.UseVisualStyleBackColor = true;
            this.info08CheckBox.CheckedChanged += new System.EventHandler(this.info08CheckBox_CheckedChanged);
            // 
            // label_t8
            // 
            this.label_t8.AutoSize = true;
            this.label_t8.Location = new System.Drawing.Point(368, 245);
            this.label_t8.Name = "label_t8";
            this.label_t8.Size = new System.Drawing.Size(221, 13);
            this.label_t8.TabIndex = 31;
            this.label_t8.Text = "The original text/SMS will be sent.";
            this.label_t8.Visible = false;
            // 
            // t09CheckBox
            // 
            this.t09CheckBox.AutoSize = true;
            this.t09CheckBox.Location = new System.Drawing.Point(8, 276);
            this.t09CheckBox.Name = "t09CheckBox";
            this.t09CheckBox.Size = new System.Drawing.Size(38, 17);
            this.t09CheckBox.TabIndex = 32;
            this.t09CheckBox.Text = "T09";
            this.t09CheckBox.UseVisualStyleBackColor = true;
            this.t09CheckBox.CheckedChanged += new System.EventHandler(this.t09CheckBox_CheckedChanged);
            // 
            // t09TextBox
            // 
            this.t09TextBox.Location = new System.Drawing.Point(60, 274);
            this.t09TextBox.MaxLength = 99;
            this.t09TextBox.Name = "t09TextBox";
            this.t09TextBox.Size = new System.Drawing.Size(250, 20);
            this.t09TextBox.TabIndex = 33;
            this.t09TextBox.TextChanged += new System.EventHandler(this.t09TextBox_TextChanged);
            // 
            // info09CheckBox
            // 
            this.info09CheckBox.AutoSize = true;
            this.info09CheckBox.Location = new System.Drawing.Point(318, 276);
            this.info09CheckBox.Name = "info09CheckBox";
            this.info09CheckBox.Size = new System.Drawing.Size(44, 17);
            this.info09CheckBox.TabIndex = 34;
            this.info09CheckBox.Text = "Info";
            this.info09CheckBox.UseVisualStyleBackColor = true;
            this.info09CheckBox.CheckedChanged += new System.EventHandler(this.info09CheckBox_CheckedChanged);
            // 
            // label_t9
            // 
            this.label_t9.AutoSize = true;
            this.label_t9.Location = new System.Drawing.Point(368, 277);
            this.label_t9.Name = "label_t9";
            this.label_t9.Size = new System.Drawing.Size(221, 13);
            this.label_t9.TabIndex = 35;
            this.label_t9.Text = "The original text/SMS will be sent.";
            this.label_t9.Visible = false;
            // 
            // t10CheckBox
            // 
            this.t10CheckBox.AutoSize = true;
            this.t10CheckBox.Location = new System.Drawing.Point(8, 308);
            this.t10CheckBox.Name = "t10CheckBox";
            this.t10CheckBox.Size = new System.Drawing.Size(38, 17);
            this.t10CheckBox.TabIndex = 36;
            this.t10CheckBox.Text = "T10";
            this.t10CheckBox.UseVisualStyleBackColor = true;
            this.t10CheckBox.CheckedChanged += new System.EventHandler(this.t10CheckBox_CheckedChanged);
            // 
            // t10TextBox
            // 
            this.t10TextBox.Location = new System.Drawing.Point(60, 306);
            this.t10TextBox.MaxLength = 99;
            this.t10TextBox.Name = "t10TextBox";
            this.t10TextBox.Size = new System.Drawing.Size(250, 20);
            this.t10TextBox.TabIndex = 37;
            this.t10TextBox.TextChanged += new System.EventHandler(this.t10TextBox_TextChanged);
            // 
            // info10CheckBox
            // 
            this.info10CheckBox.AutoSize = true;
            this.info10CheckBox.Location = new System.Drawing.Point(318, 308);
            this.info10CheckBox.Name = "info10CheckBox";
            this.info10CheckBox.Size = new System.Drawing.Size(44, 17);
            this.info10CheckBox.TabIndex = 38;
            this.info10CheckBox.Text = "Info";
            this.info10CheckBox.UseVisualStyleBackColor = true;
            this.info10CheckBox.CheckedChanged += new System.EventHandler(this.info10CheckBox_CheckedChanged);
            // 
            // label_t10
            // 
            this.label_t10.AutoSize = true;
            this.label_t10.Location = new System.Drawing.Point(368, 309);
            this.label_t10.Name = "label_t10";
            this.label_t10.Size = new System.Drawing.Size(221, 13);
            this.label_t10.TabIndex = 39;
            this.label_t10.Text = "The original text/SMS will be sent.";
            this.label_t10.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(8, 384);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 100);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 364);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(177, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Index UN holds no SMS texts.";
            // 
            // FormBRADETO330
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 761);
            this.Controls.Add(this.confGroupBox);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.Send_Custom_Command_groupBox1);
            this.Controls.Add(this.timeButton);
            this.Controls.Add(this.specialConfGroupBox);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.devStatusLed);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.extModeButton);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.label4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormBRADETO330";
            this.Text = "BRADETO 330";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormBRADETO330_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.specialConfGroupBox.ResumeLayout(false);
            this.specialConfGroupBox.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.Send_Custom_Command_groupBox1.ResumeLayout(false);
            this.Send_Custom_Command_groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.confGroupBox.ResumeLayout(false);
            this.confGroupBox.PerformLayout();
            this.groupBox_ATN_Active.ResumeLayout(false);
            this.groupBox_ATN_Active.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox_ATN_Tel.ResumeLayout(false);
            this.groupBox_ATN_Tel.PerformLayout();
            this.groupBox_BUZ_RELAY.ResumeLayout(false);
            this.groupBox_BUZ_RELAY.PerformLayout();
            this.groupBox_LCD_Text.ResumeLayout(false);
            this.groupBox_LCD_Text.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox_TEL_Number.ResumeLayout(false);
            this.groupBox_TEL_Number.PerformLayout();
            this.groupBox_Text.ResumeLayout(false);
            this.groupBox_Text.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buzNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rlyNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
