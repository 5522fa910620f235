/*
 * Handles the configuration form's button, tab and list events, and the modem's status events.
 * Reading and writing settings never touches the serial port directly. Each handler checks
 * serialPort1.IsOpen and External_Mode_ON, then appends text commands to commandCollection:
 * queries end in '?', writes have the form NAME=value, and raw modem queries are prefixed "GSM=".
 * Handlers also set flags such as readingParameters, Load_All_CFG or Save_All_CFG that describe
 * the batch just queued. Configurations are saved and loaded as .txt files in the current
 * directory, one command per line. The modem event handlers drain the modem's incoming, sent,
 * failed and delivery queues into the message list, the log writer and the optional UDP relay, and
 * mirror SIM and network state into the status controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Timers;

using BRADETO.Modem;
using System.Management;
using System.Net.Sockets;
using BRADETO.Common;
using BRADETO.Com;


namespace Start_Project
{
    public partial class FormBRADETO330i2 : Form
    {
        /// <summary>
        /// Loads a saved configuration into the unit by queuing every line of &lt;name&gt;.txt from
        /// the current directory on commandCollection. The name is taken from FileName_Text without
        /// an extension, so "unitA" reads "unitA.txt". The confirmation is asked before the
        /// connection check, so the no-connection message appears only after the user agrees to
        /// overwrite.
        /// </summary>
        private void load_config_file_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            if (FileName_Text.Text == "")
            {
                MessageBox.Show("File Name cannot be empty!", "Update Parameters", MessageBoxButtons.OK);
                return;
            }

            string loadFileName = this.FileName_Text.Text + ".txt";
            if (!System.IO.File.Exists(loadFileName))
            {
                MessageBox.Show("File doesn't exist!", "Update Parameters", MessageBoxButtons.OK);
                return;
            }

            if (MessageBox.Show("All the configuration in the unit will be overwritten...\r\r\rContinue?", "Writing Parameters from File", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (serialPort1.IsOpen && External_Mode_ON)
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(loadFileName);
                    // A file of three bytes or fewer is skipped without any message, so a
                    // confirmed load of such a file queues nothing and leaves Load_All_CFG and the
                    // progress bar untouched.
                    if (fi.Length > 3)
                    {
                        // Load_All_CFG and the visible progressBar2 are set before any line is
                        // queued, so they mark the batch from its first command.
                        this.Load_All_CFG = true;
                        this.progressBar2.Visible = true;
                        using (System.IO.StreamReader sr = System.IO.File.OpenText(loadFileName))
                        {
                            string s = "";
                            {
                                // Each line is queued exactly as read and in file order, blank
                                // lines included, so the file must hold one complete command per
                                // line.
                                while ((s = sr.ReadLine()) != null)
                                {
                                    commandCollection.Add(s);
                                }
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Couldn't read since there are no connections!");
                }
               
            }
        }

        /// <summary>
        /// Requests a full configuration dump to be saved as &lt;name&gt;.txt in the current
        /// directory. Only one query is queued here; Save_All_CFG marks that the replies belong to
        /// a save rather than a normal read.
        /// </summary>
        private void readAllButton_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            if (FileName_Text_Save.Text == "")
            {
                MessageBox.Show("File Name cannot be empty!", "Save Parameters", MessageBoxButtons.OK);
                return;
            }

            string saveFileName = this.FileName_Text_Save.Text + ".txt";
            // The user is asked before the connection is checked, but an existing file is deleted
            // only when the new configuration is then requested: with no connection it stays.
            if (System.IO.File.Exists(saveFileName))
            {
                if (MessageBox.Show("The file already exists.\r\r\r Do you want to overwrite it?", "Writing Parameters from File", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (serialPort1.IsOpen && External_Mode_ON)
                        System.IO.File.Delete(saveFileName);
                }
                else
                {
                    return;
                }

            }

            if (serialPort1.IsOpen && External_Mode_ON)
            {
                this.Save_All_CFG = true;
                this.progressBar3.Visible = true;
                // The unit is asked for its whole configuration with this single query rather than
                // one query per setting.
                string read_all = "CFGREQALL";
                commandCollection.Add(read_all);

            }
            else
            {
                MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        /// <summary>
        /// Clears only Load_All_CFG; commands that load_config_file_Click already added to
        /// commandCollection stay queued.
        /// </summary>
        private void Stop_operation_Click(object sender, EventArgs e)
        {
            this.Load_All_CFG = false;
        }

        /// <summary>
        /// Opens the current working directory in the shell, which is the same folder the .txt
        /// configuration files are saved to and listed from.
        /// </summary>
        private void pictureBox11_Click(object sender, EventArgs e)
        {
            Process.Start(System.Environment.CurrentDirectory);
        }

        /// <summary>
        /// Accepts every drag effect for any data dragged over t01TextBox.
        /// </summary>
        private void t01TextBox_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Both file-name boxes are cleared on every tab change, so a name typed on one tab never
        /// carries into another. Tabs 4 and 5 share the load view: the file list is rebuilt and the
        /// load button starts disabled. Tab 3 resets the save view in the same way.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Textbox
            FileName_Text_Save.Clear();
            FileName_Text.Clear();
            //list box
            switch (tabControl1.SelectedIndex)
            {
                case 4:
                case 5:
                    {
                        FileName_Text.Clear();
                        progressBar2.Visible = false;
                        load_config_file.Enabled = false;
                        File_list.Items.Clear();
                        // "." resolves against the process's current directory, the same base the
                        // load and save handlers use, so the list shows exactly the files they can
                        // open.
                        var dir = new DirectoryInfo(".");
                        var recent = dir.GetFiles("*.txt");
                        foreach (var file in recent)
                        {
                            File_list.Items.Add(file.Name);
                            // Pumping the message loop after each name keeps the form responsive
                            // while a large directory is listed.
                            Application.DoEvents();
                            Application.DoEvents();
                        }
                    }
                    break;
                case 3:
                    FileName_Text_Save.Clear();
                    progressBar3.Visible = false;
                    readAllButton.Enabled = false;
                    break;
            }
        }

       
        /// <summary>
        /// Clears every general-parameter field and then queues their read queries, storing the
        /// number queued in readingParameters. When Device_Mode_combo.SelectedIndex is above 0,
        /// CFGSR? is included and the count is 8; otherwise it is 7. The queries enter
        /// commandCollection in the order CFGDM, CFGID, CFGSR, CFGDN, CFGDL, CFGAT, CFGPC, CFGMN.
        /// </summary>
        private void buttonDN_Read_Click(object sender, EventArgs e)
        {
            
            UID_Label.Text = "00000000"; //Not necessary to say but it needs to be done in order to not spend a command to ask for the UID
            // SID_Range_Label is reset along with the UID because buttonDN_Write_Click sends it as
            // CFGSR under the same conditions.
            SID_Range_Label.Text = "0000";

            S_UID_Text.Clear();
            textBox_DN.Clear();
            textBox_DL.Clear();
            mnTextBox.Clear();
            textBox_PC.Clear();
            MaxResetTimeCombo.Value = 0;
            if (textBox_PC.Text.Length != 0 && textBox_PC.Text.Length != 4)
            {
                MessageBox.Show("The PIN code text can be 4 digits or empty!", "Write General Parameters", MessageBoxButtons.OK);
                return;
            }
            
            textBox1.BackColor = System.Drawing.Color.Black;
            

            // The flag is set before the connection check, so it is true even when nothing gets
            // queued.
            this.buttonDN_WritePressed = true;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                int numCommands=0;
                string query = "CFGDM?";
                this.commandCollection.Add(query);
                numCommands++;
                query = "CFGID?";
                this.commandCollection.Add(query);
                numCommands++;
                if (Device_Mode_combo.SelectedIndex > 0)
                {
                    query = "CFGSR?";
                    this.commandCollection.Add(query);
                    numCommands++;
                }
                query = "CFGDN?";
                this.commandCollection.Add(query);
                numCommands++;
                query = "CFGDL?";
                this.commandCollection.Add(query);
                numCommands++;
                query = "CFGAT?";
                this.commandCollection.Add(query);
                numCommands++;
                query = "CFGPC?";
                this.commandCollection.Add(query);
                numCommands++;
                query = "CFGMN?";
                this.commandCollection.Add(query);
                numCommands++;
                readingParameters = numCommands;
            }
            else
            {
                MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        /// <summary>
        /// Writes the general parameters in one batch after confirmation. CFGID and CFGSR are
        /// included only while UID_Label is visible. CFGSR also needs
        /// Device_Mode_combo.SelectedIndex above 0, the same condition the read uses. Values are
        /// sent as typed, so an empty box sends just "CFGDN=" and so on.
        /// </summary>
        private void buttonDN_Write_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                if (MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DN_Label.Text = "";

                    string command;

                    if (UID_Label.Visible)
                    {
                        command = "CFGID=" + UID_Label.Text;
                        this.commandCollection.Add(command);
                        if (Device_Mode_combo.SelectedIndex > 0)
                        {
                            command = "CFGSR=" + SID_Range_Label.Text;
                            this.commandCollection.Add(command);
                        }
                    }
                    command = "CFGDN=" + textBox_DN.Text;
                    this.commandCollection.Add(command);
                    DN_Label.Text = "";

                    command = "CFGDL=" + textBox_DL.Text;
                    this.commandCollection.Add(command);
                    // MaxResetTimeCombo.Value is a decimal whose text goes straight after the
                    // equals sign; for example, 30 gives "CFGAT=30".
                    command = "CFGAT=" + MaxResetTimeCombo.Value.ToString();
                    this.commandCollection.Add(command);
                    command = "CFGPC=" + textBox_PC.Text;
                    this.commandCollection.Add(command);
                    command = "CFGMN=" + mnTextBox.Text;
                    this.commandCollection.Add(command);
                }
            }

            else
            {
                MessageBox.Show("Couldn't write since there are no connections!");
            }
        }


        /// <summary>
        /// Reads only the location setting with a single CFGDL? query, so readingParameters is set
        /// to 1.
        /// </summary>
        private void button_Read_Location_Click(object sender, EventArgs e)
        {
           
           

            textBox1.BackColor = System.Drawing.Color.Black;
            this.buttonDL_WritePressed = true;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                string query = "CFGDL?";
                this.commandCollection.Add(query);
                readingParameters = 1;
            }
            else
            {
                MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        /// <summary>
        /// Writes only CFGDL from textBox_DL after confirmation; DN_Label is cleared as in the full
        /// write.
        /// </summary>
        private void buttonDL_Write_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            if (serialPort1.IsOpen && External_Mode_ON)
            {

                if (MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    DN_Label.Text = "";
                    string command = "CFGDL=" + textBox_DL.Text;
                    this.commandCollection.Add(command);
                }
            }
            else
            {
                MessageBox.Show("Couldn't write since there are no connections!");
            }
        }

      
        private void button_G_All_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resets the same fields as buttonDN_Read_Click but queues no command.
        /// </summary>
        private void button_G_Clear_Click(object sender, EventArgs e)
        {
            UID_Label.Text = "00000000"; //Not necessary to say but it needs to be done in order to not spend a command to ask for the UID
            SID_Range_Label.Text = "0000";
            S_UID_Text.Clear();
            textBox_DN.Clear();
            textBox_DL.Clear();
            mnTextBox.Clear();
            textBox_PC.Clear();
            MaxResetTimeCombo.Value = 0;
        }

        /// <summary>
        /// A single CFGPC? query, so readingParameters is set to 1.
        /// </summary>
        private void buttonPC_Read_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            this.buttonPC_WritePressed = true;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                string query = "CFGPC?";
                this.commandCollection.Add(query);
                readingParameters = 1;
            }
            else
            {
                MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        /// <summary>
        /// The PIN code must be empty or exactly four characters. Only the length is tested, not
        /// whether the characters are digits. The check runs before the connection test and the
        /// confirmation, so a bad length never reaches commandCollection.
        /// </summary>
        private void buttonPC_Write_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            if (textBox_PC.Text.Length != 0 && textBox_PC.Text.Length != 4)
            {
                MessageBox.Show("The PIN code text can be 4 digits or empty!", "Writing Parameters", MessageBoxButtons.OK);
                return;
            }
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                if (MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    
                    string command = "CFGPC=" + textBox_PC.Text;
                    this.commandCollection.Add(command);
                }
            }
            else
            {
                MessageBox.Show("Couldn't write since there are no connections!");
            }
           
        }

        /// <summary>
        /// Index 6 or 7 enables the matching text box; any other choice clears and disables it, so
        /// a disabled box never keeps stale text. Msgtype2Box through Msgtype10Box apply the same
        /// rule to t02TextBox through t10TextBox.
        /// </summary>
        private void Msgtype1Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Msgtype1Box.SelectedIndex == 6 || Msgtype1Box.SelectedIndex == 7)
            {
                t01TextBox.Enabled = true;

            }
            else
            {
                t01TextBox.Text = "";
                t01TextBox.Enabled = false;
            }
        }

        private void Msgtype2Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Msgtype2Box.SelectedIndex == 6 || Msgtype2Box.SelectedIndex == 7)
            {
                t02TextBox.Enabled = true;

            }
            else
            {
                t02TextBox.Text = "";
                t02TextBox.Enabled = false;
            }
        }

        private void Msgtype3Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Msgtype3Box.SelectedIndex == 6 || Msgtype3Box.SelectedIndex == 7)
            {
                t03TextBox.Enabled = true;

            }
            else
            {
                t03TextBox.Text = "";
                t03TextBox.Enabled = false;
            }
        }

        private void Msgtype4Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Msgtype4Box.SelectedIndex == 6 || Msgtype4Box.SelectedIndex == 7)
            {
                t04TextBox.Enabled = true;

            }
            else
            {
                t04TextBox.Text = "";
                t04TextBox.Enabled = false;
            }
        }

        private void Msgtype5Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Msgtype5Box.SelectedIndex == 6 || Msgtype5Box.SelectedIndex == 7)
            {
                t05TextBox.Enabled = true;

            }
            else
            {
                t05TextBox.Text = "";
                t05TextBox.Enabled = false;
            }
        }

        private void Msgtype6Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Msgtype6Box.SelectedIndex == 6 || Msgtype6Box.SelectedIndex == 7)
            {
                t06TextBox.Enabled = true;

            }
            else
            {
                t06TextBox.Text = "";
                t06TextBox.Enabled = false;
            }
        }

        private void Msgtype7Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Msgtype7Box.SelectedIndex == 6 || Msgtype7Box.SelectedIndex == 7)
            {
                t07TextBox.Enabled = true;

            }
            else
            {
                t07TextBox.Text = "";
                t07TextBox.Enabled = false;
            }
        }

        private void Msgtype8Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Msgtype8Box.SelectedIndex == 6 || Msgtype8Box.SelectedIndex == 7)
            {
                t08TextBox.Enabled = true;

            }
            else
            {
                t08TextBox.Text = "";
                t08TextBox.Enabled = false;
            }
        }

        private void Msgtype9Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Msgtype9Box.SelectedIndex == 6 || Msgtype9Box.SelectedIndex == 7)
            {
                t09TextBox.Enabled = true;

            }
            else
            {
                t09TextBox.Text = "";
                t09TextBox.Enabled = false;
            }
        }

        private void Msgtype10Box_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Msgtype10Box.SelectedIndex == 6 || Msgtype10Box.SelectedIndex == 7)
            {
                t10TextBox.Enabled = true;

            }
            else
            {
                t10TextBox.Text = "";
                t10TextBox.Enabled = false;
            }
        }

        /// <summary>
        /// Only format index 1 enables dtsTextBox; any other format clears and disables it.
        /// </summary>
        private void dtcformatType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dtcformatType.SelectedIndex == 1)
            {
                dtsTextBox.Enabled = true;

            }
            else
            {
                dtsTextBox.Text = "";
                dtsTextBox.Enabled = false;
            }
        }

        private void Alarms_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the current working directory, as pictureBox11_Click does.
        /// </summary>
        private void pictureBox7_Click(object sender, EventArgs e)
        {
            Process.Start(System.Environment.CurrentDirectory);
        }

       
       

        /// <summary>
        /// Clears the APN, credential and heartbeat fields and resets both heartbeat combos to
        /// their first entry. It then queues CFGAP?, CFGUP? and CFGHB? and sets readingParameters
        /// to 3 to match.
        /// </summary>
        private void APN_buttonRead_Click(object sender, EventArgs e)
        {
            APN_textBox.Clear();
            textBox1.BackColor = System.Drawing.Color.Black;
            UserName_textBox.Clear();
            Password_textBox.Clear();
            HeartbeatInterval.SelectedIndex = 0;
            HeartbeatFormat.SelectedIndex = 0;
            HeartbeatIP.Clear();

            this.buttonAPN_WritePressed = true;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                string query = "CFGAP?";
                this.commandCollection.Add(query);
                query = "CFGUP?";
                this.commandCollection.Add(query);
                query = "CFGHB?";
                this.commandCollection.Add(query);
                readingParameters = 3;
            }
            else
            {
                MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        /// <summary>
        /// After confirmation, writes the APN, the credentials and the heartbeat, queuing CFGAP,
        /// CFGUP and CFGHB in that order.
        /// </summary>
        private void APN_buttonWrite_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                if (MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Checked before anything is queued, so a refused heartbeat writes nothing.
                    if (HeartbeatInterval.Text != "00" && HeartbeatIP.Text == "")
                    {
                        MessageBox.Show("If Heartbeat is enabled, the IP Address and IP Port text cannot be empty!", "Writing Parameters", MessageBoxButtons.OK);
                        return;
                    }

                    string command = "CFGAP=" + APN_textBox.Text;
                    this.commandCollection.Add(command);
                    // Each credential is preceded by its length in two digits so the parts can be
                    // told apart. User "abc" with an empty password gives "CFGUP=SUN03abcSPW00". A
                    // length of 100 or more prints three digits, because "00" only sets a minimum
                    // width.
                    command = "CFGUP=SUN" + UserName_textBox.TextLength.ToString("00") + UserName_textBox.Text + "SPW" + Password_textBox.TextLength.ToString("00") + Password_textBox.Text;
                    this.commandCollection.Add(command);

                    // The command is the interval text followed by the format index; for example,
                    // interval "00" with format index 2 gives "CFGHB=002". When the interval is
                    // not "00", HeartbeatIP.Text is appended after those two parts.
                    if (HeartbeatInterval.Text == "00")
                    {
                        command = "CFGHB=" + HeartbeatInterval.Text + HeartbeatFormat.SelectedIndex.ToString();
                        this.commandCollection.Add(command);
                    }
                    else
                    {
                        command = "CFGHB=" + HeartbeatInterval.Text + HeartbeatFormat.SelectedIndex.ToString() + HeartbeatIP.Text;
                        this.commandCollection.Add(command);
                    }
                }
            }
            else
            {
                MessageBox.Show("Couldn't write since there are no connections!");
            }

        }

   


        /// <summary>
        /// Queues one modem query chosen from read_command_combo. Index -1 means the user typed
        /// free text, which is sent as typed after the "GSM=" prefix. Indices 0 to 6 add a fixed AT
        /// command to the prefix, so index 6 gives "GSM=AT+CSQ". Indices 7 and 8 replace the whole
        /// string with unit queries that carry no prefix. Any other index queues nothing.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            string command = "GSM=";
            textBox1.BackColor = System.Drawing.Color.Black;

            if (serialPort1.IsOpen && External_Mode_ON)
            {

                switch (read_command_combo.SelectedIndex)
                {

                    case -1: 
                        command += read_command_combo.Text;
                        this.commandCollection.Add(command);
                        break;

                    case 0:
                        command += "AT+WIMEI?";
                        this.commandCollection.Add(command);
                        break;

                    case 1:
                        command += "AT+CCID?";
                        this.commandCollection.Add(command);
                        break;

                    // AT+CIMI is the standard 3GPP query for the SIM's IMSI.
                    case 2:
                        command += "AT+CIMI";
                        this.commandCollection.Add(command);
                        break;

                    // AT+CPIN?, AT+CREG?, AT+CGREG? and AT+CSQ are the standard 3GPP queries for
                    // SIM PIN state, circuit-switched and packet network registration, and signal
                    // quality.
                    case 3:
                        command += "AT+CPIN?";
                        this.commandCollection.Add(command);
                        break;

                    case 4:
                        command += "AT+CREG?";
                        this.commandCollection.Add(command);
                        break;

                    case 5:
                        command += "AT+CGREG?";
                        this.commandCollection.Add(command);
                        break;

                    case 6:
                        command += "AT+CSQ";
                        this.commandCollection.Add(command);
                        break;

                    case 7:
                        command = "CFGREQLIST";
                        this.commandCollection.Add(command);
                        break;

                    case 8:
                        command = "CFGSW?";
                        this.commandCollection.Add(command);
                        break;

                }
            }
            else
            {
                MessageBox.Show("Couldn't read since there are no connections!");
            }

        }

        
        /// <summary>
        /// The spinner value is used directly as the index into SMSstringArray, so its range must
        /// stay within the array's bounds. The label shows the value against the maximum, for
        /// example "SMS 3/10".
        /// </summary>
        private void SMS_TotalSMSnumber_ValueChanged(object sender, EventArgs e)
        {
            SMS_textBox.Text = this.SMSstringArray[Convert.ToInt32(SMS_TotalSMSnumber.Value)];
            this.SMS_label1.Text = "SMS " + SMS_TotalSMSnumber.Value.ToString() + "/" + SMS_TotalSMSnumber.Maximum.ToString();
            buSend.Enabled = true;
        }

        /// <summary>
        /// Marking every key press as handled blocks typed input, so the value only changes through
        /// the spin arrows.
        /// </summary>
        private void SMS_TotalSMSnumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void event_modem_OperatorNameChanged()
        {
            bradetoNetworkStatus.OperatorName = modem.Properties.OperatorName;
        }

        /// <summary>
        /// Drains delivery reports and marks the matching sent message in lvLog as delivered. It
        /// re-posts itself to the UI thread first, because it walks and updates lvLog items. For
        /// each report, only the first outgoing item that is sent but not yet delivered, with the
        /// same RefId and Imsi, is flagged; the break ends the search there.
        /// </summary>
        private void event_modem_SmsDeliveryInfoQueueEmptyChanged()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(event_modem_SmsDeliveryInfoQueueEmptyChanged));
                return;
            }

            // Reading First and then calling RemoveFirst consumes reports oldest first. The loop
            // runs until the queue is empty, so reports added while it runs are handled too.
            while (modem.Properties.SmsDeliveryInfoQueue.Count > 0)
            {
                SmsDeliveryInfo smsDeliveryInfo = modem.Properties.SmsDeliveryInfoQueue.First.Value;
                modem.Properties.SmsDeliveryInfoQueue.RemoveFirst();

                foreach (SmsItem smsItem in lvLog.Items)
                {
                    if ((smsItem.SmsData.Direction == BradetoSms.Directions.Outgoing) &&
                        (!smsItem.Delivered) &&
                        (smsItem.Sent))
                    {
                        try
                        {
                            if ((smsItem.SmsData.RefId == smsDeliveryInfo.RefId) &&
                                (smsItem.SmsData.Imsi.Equals(smsDeliveryInfo.Imsi)))
                            {
                                smsItem.FlagAsDelivered(smsDeliveryInfo.TimeStamp);
                                ResizeListView();
                                break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception while comparing one item, such as a null Imsi, is
                            // written to the console and the search moves on to the next item.
                            System.Console.WriteLine(ex.Message);
                        }
                    }
                }

                // Every report is relayed and logged, whether or not a matching list item was
                // found.
                UdpSend(smsDeliveryInfo.ToString());
                LogWriter.WriteLine(smsDeliveryInfo.ToString());
                LogWriter.Flush();
            }
        }
        
        /// <summary>
        /// Each failed outgoing message becomes a new list entry flagged as failed; unlike sent and
        /// incoming messages, it is neither relayed nor logged.
        /// </summary>
        private void event_modem_SendingFailedSmsQueueEmptyChanged()
        {
            while (modem.Properties.SendingFailedSmsQueue.Count > 0)
            {
                BradetoSms sms = modem.Properties.SendingFailedSmsQueue.First.Value;
                modem.Properties.SendingFailedSmsQueue.RemoveFirst();

                SmsItem smsItem = new SmsItem(sms);
                smsItem.FlagAsFailed();
                PostListViewItem(smsItem);
            }
        }
        
        /// <summary>
        /// Each sent message becomes a new list entry flagged as sent, which makes it a candidate
        /// for later delivery reports. The relay and the log both receive the BradetoSms text.
        /// </summary>
        private void event_modem_SentSmsQueueEmptyChanged()
        {
            while (modem.Properties.SentSmsQueue.Count > 0)
            {
                BradetoSms sms = modem.Properties.SentSmsQueue.First.Value;
                modem.Properties.SentSmsQueue.RemoveFirst();

                SmsItem smsItem = new SmsItem(sms);
                smsItem.FlagAsSent();
                UdpSend(sms.ToString());
                LogWriter.WriteLine(sms.ToString());
                LogWriter.Flush();
                PostListViewItem(smsItem);
        }
        }
        
        /// <summary>
        /// Each incoming message gets a new unflagged list entry, plus a relay line and a log line.
        /// </summary>
        private void event_modem_IncomingSmsQueueEmptyChanged()
        {
            while (modem.Properties.IncomingSmsQueue.Count > 0)
            {
                BradetoSms sms = modem.Properties.IncomingSmsQueue.First.Value;
                modem.Properties.IncomingSmsQueue.RemoveFirst();

                SmsItem smsItem = new SmsItem(sms);

                UdpSend(sms.ToString());
                LogWriter.WriteLine(sms.ToString());
                LogWriter.Flush();
                PostListViewItem(smsItem);
            }
        }
        
        /// <summary>
        /// Only the change to true is handled: the button becomes "Disconnect" and clickable again,
        /// ending the "Connecting..." state set in buConnect_Click.
        /// </summary>
        private void event_modem_BasicInitializingDoneChanged()
        {
            if (modem.Properties.BasicInitializingDone)
            {
                ControlProperty.Text(this, buConnect, "Disconnect");
                ControlProperty.Enabled(this, buConnect, true);
            }
        }
        
        /// <summary>
        /// Only a lost connection is handled: the button returns to "Connect", and the SIM and
        /// network displays go back to unknown.
        /// </summary>
        private void event_modem_ConnectedChanged()
        {
            if (!modem.Properties.Connected)
            {
                ControlProperty.Text(this, buConnect, "Connect");
                ControlProperty.Enabled(this, buConnect, true);
                bradetoSimCardStatus.CurrentStatus = BradetoSimCardStatus.Status.Unknown;
                bradetoNetworkStatus.Reset();
            }
        }
        
        /// <summary>
        /// For the denied, unregistered and searching states, Rssi is forced to 99, the +CSQ value
        /// for an unknown signal, so no stale signal level stays on show. The registered and
        /// roaming states leave Rssi to event_modem_GsmCsqRssiChanged.
        /// </summary>
        private void event_modem_GsmRegStatusChanged()
        {
            switch (modem.Properties.GsmRegStatus)
            {
                case ModemState.GsmRegStatuses.Denied:
                    bradetoNetworkStatus.GsmStatus = BradetoNetworkStatus.RegStatus.Denied;
                    bradetoNetworkStatus.Rssi = 99;
                    break;

                case ModemState.GsmRegStatuses.NotRegistered:
                    bradetoNetworkStatus.GsmStatus = BradetoNetworkStatus.RegStatus.Unregistered;
                    bradetoNetworkStatus.Rssi = 99;
                    break;

                case ModemState.GsmRegStatuses.Registered:
                    bradetoNetworkStatus.GsmStatus = BradetoNetworkStatus.RegStatus.Registered;
                    break;

                case ModemState.GsmRegStatuses.Roaming:
                    bradetoNetworkStatus.GsmStatus = BradetoNetworkStatus.RegStatus.Roaming;
                    break;

                case ModemState.GsmRegStatuses.Searching:
                    bradetoNetworkStatus.GsmStatus = BradetoNetworkStatus.RegStatus.Searching;
                    bradetoNetworkStatus.Rssi = 99;
                    break;
            }
        }
        
        /// <summary>
        /// Copies the latest signal quality and bit error rate from the modem into the network
        /// display.
        /// </summary>
        private void event_modem_GsmCsqRssiChanged()
        {
            bradetoNetworkStatus.Rssi = modem.Properties.CsqRssi;
            bradetoNetworkStatus.Ber = modem.Properties.CsqBer;
        }
        
        /// <summary>
        /// No status here maps to Ready; that comes only from
        /// event_modem_SimInitializinDoneChanged. Any other SimPresentStatuses value leaves the
        /// display as it was.
        /// </summary>
        private void event_modem_SimPresentStatusChanged()
        {
            switch (modem.Properties.SimPresentStatus)
            {
                case ModemState.SimPresentStatuses.Present:
                    bradetoSimCardStatus.CurrentStatus = BradetoSimCardStatus.Status.Initializing;
                    break;

                case ModemState.SimPresentStatuses.NotPresent:
                    bradetoSimCardStatus.CurrentStatus = BradetoSimCardStatus.Status.NotPresent;
                    break;

                case ModemState.SimPresentStatuses.Unknown:
                    bradetoSimCardStatus.CurrentStatus = BradetoSimCardStatus.Status.Unknown;
                    break;
            }
        }
        
        private void event_modem_SimInitializinDoneChanged()
        {
            if (modem.Properties.SimInitializingDone)
                bradetoSimCardStatus.CurrentStatus = BradetoSimCardStatus.Status.Ready;
        }
        
        private void event_modem_ImsiChanged()
        {
            bradetoSimCardStatus.SimCardProperties.ImsiNumber = modem.Properties.Imsi;
        }
        
        private void event_modem_SaldoChanged()
        {
            bradetoSimCardStatus.SimCardProperties.Saldo = modem.Properties.Saldo;
        }

        /// <summary>
        /// The button caption doubles as the connection state. On "Connect", the chosen port and
        /// baud are applied to comPort and modem.Connect is started; the button stays disabled as
        /// "Connecting..." until event_modem_BasicInitializingDoneChanged turns it into
        /// "Disconnect". On "Disconnect", it is disabled as "Disconnecting..." until
        /// event_modem_ConnectedChanged restores "Connect". Any other caption makes a click do
        /// nothing.
        /// </summary>
        private void buConnect_Click(object sender, EventArgs e)
        {
            if (buConnect.Text.Equals("Connect"))
            {
                try
                {
                    // A missing port or baud selection, or baud text that is not a number, throws
                    // here and is shown in a message box. The caption only changes after
                    // modem.Connect returns without throwing.
                    comPort.PortName = cbPort.SelectedItem.ToString();
                    comPort.BaudRate = Convert.ToInt32(cbBaud.SelectedItem.ToString());
                    modem.Connect();
                    buConnect.Enabled = false;
                    buConnect.Text = "Connecting...";
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else if (buConnect.Text.Equals("Disconnect"))
            {
                buConnect.Text = "Disconnecting...";
                buConnect.Enabled = false;
                modem.Disconnect();
            }
        }

        /// <summary>
        /// Relays a text line over UDP only while cbRelay is checked. A fresh client to tbServer
        /// and nudPort is opened for each message and closed after the single send. ASCII encoding
        /// turns characters outside that range into '?'.
        /// </summary>
        private void UdpSend(string str)
        {
            if (cbRelay.Checked)
            {
                Byte[] sendBytes = Encoding.ASCII.GetBytes(str);

                try
                {
                    UdpClient client = new UdpClient(tbServer.Text, (int)nudPort.Value);
                    client.Send(sendBytes, sendBytes.Length);
                    client.Close();
                }
                catch (SocketException)
                {
                    // A server that cannot be reached loses only this copy: the caller still logs
                    // and lists the message.
                }
            }
        }

        /// <summary>
        /// Sends the message text to every number in cbPhone, which may hold several separated by
        /// commas or semicolons. For example, "111, 222;;333" splits into "111", " 222", "" and
        /// "333"; after trimming, the empty part is skipped and three messages are created. Each
        /// gets its own BradetoSms, shown in the list before it is appended to the modem's outgoing
        /// queue.
        /// </summary>
        private void buSend_Click(object sender, EventArgs e)
        {
            if (cbPhone.Text.Length < 1)
                return;

            String[] phones = cbPhone.Text.Replace(",", ";").Split(new char[] { ';' });

            foreach (String phone in phones)
            {
                String destination = phone.Trim();
                if (destination.Length > 0)
                {
                    BradetoSms sms = new BradetoSms(destination, SMS_textBox.Text, BradetoSms.Directions.Outgoing);
                    SmsItem smsItem = new SmsItem(sms, true);
                    
                    PostListViewItem(smsItem);
                    
                    modem.Properties.OutgoingSmsQueue.AddLast(sms);
                }
            }
        }

        /// <summary>
        /// Adds the typed number only if the list does not already contain that exact text.
        /// </summary>
        private void buAddPhone_Click(object sender, EventArgs e)
        {
            if (!cbPhone.Items.Contains(cbPhone.Text))
                cbPhone.Items.Add(cbPhone.Text);
        }

        private void buRemovePhone_Click(object sender, EventArgs e)
        {
            if (cbPhone.Items.Contains(cbPhone.Text))
                cbPhone.Items.Remove(cbPhone.Text);
        }

        /// <summary>
        /// Closes comPort, resets the SIM and network displays, and re-enables the port and baud
        /// choices so a new connection can be set up.
        /// </summary>
        private void Disconnected()
        {
            comPort.Close();
            bradetoSimCardStatus.CurrentStatus = BradetoSimCardStatus.Status.Unknown;
            bradetoNetworkStatus.Reset();
            ControlProperty.Enabled(this, cbBaud, true);
            ControlProperty.Enabled(this, cbPort, true);
            ControlProperty.Text(this, buConnect, "Connect");
        }

        /// <summary>
        /// Only sets modem.SaldoChekRequested; no command is queued on commandCollection here.
        /// </summary>
        private void bradetoSimCardStatus_SaldoCheckRequested()
        {
            modem.SaldoChekRequested = true;
        }
                
        private void SMSMenuStrip_Opening(object sender, CancelEventArgs e)
        {

        }
    }
}
