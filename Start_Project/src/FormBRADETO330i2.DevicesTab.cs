/*
 * Turns the form's alarm-configuration controls into text commands for the device and appends them
 * to commandCollection, the list every button here adds to. A write first checks the per-row
 * inputs, then builds one or more commands that all start with "CFG<index>=", starting a new one
 * whenever the current text nears 155 characters. A read clears the form, queues a "CFG<index>?"
 * query and sets readingParameters to 1. The special settings (the MN value) and the factory-reset
 * command follow the same pattern. Writing and reading require serialPort1 to be open and
 * External_Mode_ON to be set; otherwise they only show a message box.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using BRADETO.Modem;
using System.Management;

namespace Start_Project
{
    public partial class FormBRADETO330i2 : Form
    {
        /// <summary>
        /// Checks the inputs, asks for confirmation, then assembles the ATN, BUZ, RLY, DTC/DTS, N/T
        /// and AED fields in that order. Any validation failure returns before anything is queued,
        /// so a rejected write never leaves part of a command in commandCollection.
        /// </summary>
        private void writeButton_Click(object sender, EventArgs e)
        {
            // Every handler in this form resets textBox1's background to black first, even when it
            // later returns early.
            this.textBox1.BackColor = System.Drawing.Color.Black;

            // Date format 1 sends dtsTextBox as user text, so it must not be empty when the date
            // stamp is enabled.
            if ((dtcCheckBox.Checked) && (dtsTextBox.Text == "") && (dtcformatType.SelectedIndex == 1))
            {
                MessageBox.Show("User defined text cannot be empty!", "Writing Parameters", MessageBoxButtons.OK);
                return;
            }

            // The four arrays run in parallel by row: index 0 is the date row (dtsTextBox appears
            // in two arrays), and indexes 1 to 10 pair a name box, its checkbox, a message-type
            // combo and a message-text box.
            TextBox[] textArray = new TextBox[11] { dtsTextBox, n01TextBox, n02TextBox, n03TextBox, n04TextBox, n05TextBox, n06TextBox, n07TextBox, n08TextBox, n09TextBox, n10TextBox };
            CheckBox[] checkArray = new CheckBox[11] { dtcCheckBox, n01CheckBox, n02CheckBox, n03CheckBox, n04CheckBox, n05CheckBox, n06CheckBox, n07CheckBox, n08CheckBox, n09CheckBox, n10CheckBox };
            ComboBox[] boxArray = new ComboBox[11] { dtcformatType, Msgtype1Box, Msgtype2Box, Msgtype3Box, Msgtype4Box, Msgtype5Box, Msgtype6Box, Msgtype7Box, Msgtype8Box, Msgtype9Box, Msgtype10Box };
            TextBox[] msgtextArray = new TextBox[11] { dtsTextBox, t01TextBox, t02TextBox, t03TextBox, t04TextBox, t05TextBox, t06TextBox, t07TextBox, t08TextBox, t09TextBox, t10TextBox };

            int loopbeg = 1;

            // Starting at 1 skips the date row, which was checked above. Every row is checked
            // here, including rows whose checkbox is off.
            for (int i = loopbeg; i < textArray.Length; i++)
            {
                // A row with an empty name is reset to type 0 with empty text, so the type checks
                // below always pass for blank rows.
                if (textArray[i].Text.Length == 0)
                {
                    boxArray[i].SelectedIndex = 0;
                    msgtextArray[i].Text = "";
                }

                // Types 6 and 7 carry user-defined message text, which must be at least 4
                // characters long.
                if ((boxArray[i].SelectedIndex == 6) || (boxArray[i].SelectedIndex == 7))
                {
                    if (msgtextArray[i].TextLength < 4)
                    {
                        MessageBox.Show("User defined text cannot be less than 4 characters!", "Writing Parameters", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Type 8 is accepted only when the selected index is 96, which is sent as "IL".
                if ((boxArray[i].SelectedIndex == 8)&& (RecIndex.SelectedIndex !=96 ) )
                {
                    MessageBox.Show("ISM Devices lost list format can not be used with this Alarm type!", "Writing Parameters", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if ((boxArray[i].SelectedIndex == 6) || (boxArray[i].SelectedIndex == 7))
                {
                    // Indexing Text[0] cannot fail here because shorter text already returned
                    // above. Rejecting a leading ':' means only type 7 entries, which get a ':'
                    // added below, go out starting with one.
                    if (msgtextArray[i].Text[0] == ':')
                    {
                        MessageBox.Show("User defined text cannot be start with ':' ", "Writing Parameters", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            // If no index is chosen, the else branch asks for one, whether or not the port is
            // open.
            if (serialPort1.IsOpen && External_Mode_ON && RecIndex.Text != "")
            {
                if (System.Windows.Forms.MessageBox.Show("Are you sure?", "Writing Parameters", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {

                    String index;
                    // Indexes 0 to 95 become two digits (7 gives "07", so the command starts
                    // "CFG07="), and 96 to 101 map to the two-letter codes below.
                    if (RecIndex.SelectedIndex < 96)
                    {
                        index = RecIndex.SelectedIndex.ToString("00");
                    }
                    else
                    {
                        switch (RecIndex.SelectedIndex)
                        {
                            case 96:
                                index = "IL";
                                break;
                            case 97:
                                index = "PB";
                                break;
                            case 98:
                                index = "CA";
                                break;
                            case 99:
                                index = "EA";
                                break;
                            case 100:
                                index = "LB";
                                break;
                            case 101:
                                index = "SD";
                                break;
                            default:
                                index = "";
                                break;
                        }
                    }

                    // Every command chunk starts with this prefix, so each queued string can be
                    // handled on its own.
                    String command = "CFG" + index + "=";

                    int length = 0;

                    if (RecIndex.SelectedIndex < 96)
                    {
                        // Numbered alarms take free text as ATN. The "Network routers" entry is
                        // replaced by "TAG".
                        String atntext = atnTextBox.Text.Trim();

                        if (atntext == "Network routers")
                        {
                            atntext = "TAG";
                        }

                        // A non-empty ATN text gets '#' when broadcast is checked and '_'
                        // otherwise.
                        if (atntext != "")
                        {
                            if (Broadcast_checkBox_2.CheckState == CheckState.Checked)
                            {
                                atntext = '#' + atntext;
                            }
                            else
                            {
                                atntext = '_' + atntext;
                            }
                        }
                        else
                        {
                            // An empty ATN text cannot be broadcast, so the checkbox is cleared
                            // and ATN goes out as "ATN00".
                            Broadcast_checkBox_2.Checked = false;
                        }

                        // The length includes the prefix character: "Gate" with broadcast becomes
                        // "#Gate", so the field is "ATN05#Gate". The +5 below covers "ATN" plus
                        // the two length digits.
                        length = atntext.Length;
                        if (length + command.Length + 5 < 155)
                        {
                            command += "ATN" + length.ToString("00") + atntext;
                        }
                        else
                        {
                            // When a field would push the chunk to 155 characters or more, the
                            // current chunk is queued and a new one is started with the same
                            // prefix. Each field below repeats this pattern.
                            commandCollection.Add(command);
                            command = "CFG" + index + "=ATN" + length.ToString("00") + atntext;
                        }
                    }
                    else
                    {
                        // Indexes 96 and above send a one-character ATN: "0" when atn_fun_combo is
                        // at 0, "1" otherwise, and "2" when Broadcast_checkBox_1 is also checked.
                        // For example, "ATN012".
                        String atntextIsmDevices = "0";

                        if (atn_fun_combo.SelectedIndex != 0)
                        {
                            atntextIsmDevices = "1";
                            if (Broadcast_checkBox_1.CheckState == CheckState.Checked)
                            {
                                atntextIsmDevices = "2";
                            }
                        }
                        else
                        {
                            Broadcast_checkBox_1.Checked = false;
                        }


                        length = 1;
                        if (length + command.Length <155)
                        {
                            command += "ATN" + length.ToString("00") + atntextIsmDevices;
                        }
                        else
                        {
                            commandCollection.Add(command);
                            command = "CFG" + index + "=ATN" + length.ToString("00") + atntextIsmDevices;
                        }
                    }

                    if (this.buzCheckBox.Checked)
                    {
                        // The limit is tested against the length before appending, so a chunk can
                        // end a few characters past 155.
                        if (command.Length < 155)
                        {
                            // Combo positions 0 to 60 are sent as two digits (5 gives "BUZ05").
                            // Any later position is sent as "BUZ99".
                            if (buzNumericUpDown.SelectedIndex < 61)
                            {
                                command += "BUZ" + buzNumericUpDown.SelectedIndex.ToString("00");
                            }
                            else
                            {
                                command += "BUZ99";
                            }
                        }
                        else
                        {
                            if (buzNumericUpDown.SelectedIndex < 61)
                            {
                                commandCollection.Add(command);
                                command = "CFG" + index + "=BUZ" + buzNumericUpDown.SelectedIndex.ToString("00");
                            }
                            else
                            {
                                commandCollection.Add(command);
                                command = "CFG" + index + "=BUZ99";
                            }
                        }
                    }

                    // The relay field follows the same rules as the buzzer: positions 0 to 60
                    // become two digits, and any later one becomes "RLY99".
                    if (this.rlyCheckBox.Checked)
                    {
                        if (command.Length < 155)
                        {
                            if (rlyNumericUpDown.SelectedIndex < 61)
                            {
                                command += "RLY" + rlyNumericUpDown.SelectedIndex.ToString("00");
                            }
                            else
                            {
                                command += "RLY99";
                            }
                        }
                        else
                        {
                            if (rlyNumericUpDown.SelectedIndex < 61)
                            {
                                commandCollection.Add(command);
                                command = "CFG" + index + "=RLY" + rlyNumericUpDown.SelectedIndex.ToString("00");
                            }
                            else
                            {
                                commandCollection.Add(command);
                                command = "CFG" + index + "=RLY99";
                            }
                        }
                    }

                    if (this.dtcCheckBox.Checked)
                    {
                        // DTC adds one digit for the date format index, for example "DTC1".
                        if (command.Length < 156)
                        {
                            command += "DTC";
                            command += dtcformatType.SelectedIndex.ToString("0");
                        }
                        else
                        {
                            commandCollection.Add(command);
                            command = "CFG" + index + "=DTC";
                            command += dtcformatType.SelectedIndex.ToString("0");
                        }

                        // Only format 1 sends dtsTextBox as the DTS text. Its length was already
                        // checked to be non-zero above.
                        if (dtcformatType.SelectedIndex == 1)
                        {
                            length = dtsTextBox.TextLength;
                            if (length + command.Length < 155)
                            {
                                command += "DTS" + length.ToString("00") + dtsTextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(command);
                                command = "CFG" + index + "=DTS" + length.ToString("00") + dtsTextBox.Text;
                            }
                        }
                        else
                        {
                            // Every other format still sends an empty DTS field, so DTC is always
                            // followed by DTS.
                            length = 0;
                            if (command.Length < 155)
                            {
                                command += "DTS00";
                            }
                            else
                            {
                                commandCollection.Add(command);
                                command = "CFG" + index + "=DTS00";
                            }
                        }
                    }

                    

                    // Rows 1 to 10 are sent only when their checkbox is on. Each checked row sends
                    // a name field N and then a type field T.
                    for (int i = 1; i < textArray.Length; i++)
                    {
                        if (checkArray[i].Checked)
                        {
                            length = textArray[i].TextLength;
                            if (length + command.Length < 155)
                            {
                                // Row 3 named "Pump" gives "N0304Pump". The row number and the
                                // length are each printed with two digits.
                                command += "N" + i.ToString("00") + length.ToString("00") + textArray[i].Text;
                            }
                            else
                            {
                                commandCollection.Add(command);
                                command = "CFG" + index + "=N" + i.ToString("00") + length.ToString("00") + textArray[i].Text;
                            }
                            // For type 7 the length counts the ':' that is added, so text "ABCD"
                            // on row 3 gives "T0305:ABCD".
                            if (boxArray[i].SelectedIndex == 7)
                            {
                                length = msgtextArray[i].TextLength + 1;
                                if (length + command.Length < 155)
                                {
                                    command += "T" + i.ToString("00") + length.ToString("00") + ':' + msgtextArray[i].Text;
                                }
                                else
                                {
                                    commandCollection.Add(command);
                                    command = "CFG" + index + "=T" + i.ToString("00") + length.ToString("00") + ':' + msgtextArray[i].Text;
                                }
                            }
                            else if (boxArray[i].SelectedIndex == 6)
                            {
                                // Type 6 sends the text as typed, so "ABCD" on row 3 gives
                                // "T0304ABCD".
                                length = msgtextArray[i].TextLength;
                                if (length + command.Length < 155)
                                {
                                    command += "T" + i.ToString("00") + length.ToString("00") + msgtextArray[i].Text;
                                }
                                else
                                {
                                    commandCollection.Add(command);
                                    command = "CFG" + index + "=T" + i.ToString("00") + length.ToString("00") + msgtextArray[i].Text;
                                }
                            }
                            else
                            {
                                // Every other type sends the type index as a single character with
                                // a fixed length of 01, so type 2 on row 3 gives "T03012".
                                length = 1;
                                if (length + command.Length < 155)
                                {
                                    command += "T" + i.ToString("00") + "01" + boxArray[i].SelectedIndex.ToString("0");
                                }
                                else
                                {
                                    commandCollection.Add(command);
                                    command = "CFG" + index + "=T" + i.ToString("00") + "01" + boxArray[i].SelectedIndex.ToString("0");
                                }
                            }
                        }
                    }
            
                    // The enabled-alarm list is sent only for numbered alarms (index below 96).
                    if ((this.AlarmsCheck.Checked) && (RecIndex.SelectedIndex < 96))
                    {
                        // The lower limit of 105 leaves room for "AED40" and its 40 flags (5 + 40
                        // = 45 characters, so at most 150) in the same chunk.
                        if (command.Length < 105)
                        {
                            command += "AED40";
                        }
                        else
                        {
                            commandCollection.Add(command);
                            command = "CFG" + index + "=AED40";
                        }

                        // The 40 flag characters default to '0'. Positions 0 to 30 mirror the
                        // first 31 list items, positions 37 to 39 mirror the last three items, and
                        // positions 31 to 36 always stay '0'.
                        char[] alarmFlags = Enumerable.Repeat('0', 40).ToArray();

                        for (int i = 0; i < 31; i++)
                        {
                            if (AlarmsListBox.GetItemCheckState(i) == CheckState.Checked)
                            {
                                alarmFlags[i] = '1';
                            }
                        }

                        // The last three list items are found by counting back from Items.Count,
                        // so they map to positions 37, 38 and 39 however long the list is.
                        if (AlarmsListBox.GetItemCheckState(AlarmsListBox.Items.Count - 3) == CheckState.Checked)
                        {
                            alarmFlags[37] = '1';
                        }

                        if (AlarmsListBox.GetItemCheckState(AlarmsListBox.Items.Count - 2) == CheckState.Checked)
                        {
                            alarmFlags[38] = '1';
                        }
                        if (AlarmsListBox.GetItemCheckState(AlarmsListBox.Items.Count - 1) == CheckState.Checked)
                        {
                            alarmFlags[39] = '1';
                        }

                        command += new string(alarmFlags);
                    }

                    // Only the last chunk is echoed to textBox2. Any earlier chunks were already
                    // queued without being logged.
                    textBox2.Text += "\r\n" + "New Line!" + command;

                    // The final chunk is queued here. Earlier chunks were queued as each one
                    // filled, so commandCollection receives them in order.
                    commandCollection.Add(command);

                }
                    
            }
            else
            {
                if (RecIndex.Text == "")
                {
                    MessageBox.Show("Please choose an index to write!");
                }
                else
                {
                    MessageBox.Show("Couldn't write since there are no connections!");
                }
            }
        }

        /// <summary>
        /// Queues a query for the selected index. writeButtonPressed is set before the form is
        /// cleared, and readingParameters is set after the query is queued.
        /// </summary>
        private void readButton_Click(object sender, EventArgs e)
        {
            this.textBox1.BackColor = System.Drawing.Color.Black;
            writeButtonPressed = true;

            // Clears every field and checkbox before the query goes out, even if there is no
            // connection.
            clearButton_Click(new object(), new EventArgs());

            if (serialPort1.IsOpen && External_Mode_ON)
            {
                // Numbered alarms are queried as "CFGnn?" (7 gives "CFG07?"), and indexes 96 to
                // 101 use the same two-letter codes as the write.
                if (RecIndex.SelectedIndex < 96)
                {
                    String command = "CFG" + RecIndex.SelectedIndex.ToString("00") + "?";

                    commandCollection.Add(command);

                    // readingParameters is set to 1 only when a query has actually been queued.
                    readingParameters = 1;
                }
                else
                {
                    String command = "CFG";

                    switch (RecIndex.SelectedIndex)
                    {
                        case 96:
                            command += "IL?";
                            break;
                        case 97:
                            command += "PB?";
                            break;
                        case 98:
                            command += "CA?";
                            break;
                        case 99:
                            command += "EA?";
                            break;
                        case 100:
                            command += "LB?";
                            break;
                        case 101:
                            command += "SD?";
                            break;

                    }
                    commandCollection.Add(command);

                    readingParameters = 1;
                }
            }
            else
            {
                MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        /// <summary>
        /// After confirmation, queues the MN value as a single "CFGMN=" command, with no length
        /// check or splitting.
        /// </summary>
        private void writeSpcButton_Click(object sender, EventArgs e)
        {
            this.textBox1.BackColor = System.Drawing.Color.Black;

            if (serialPort1.IsOpen && External_Mode_ON)
            {
                if (System.Windows.Forms.MessageBox.Show("Are you sure?", "Writing Special Configurations", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The text is sent as typed. An empty box queues a bare "CFGMN=".
                    String command = "CFGMN=" + mnTextBox.Text;
                    commandCollection.Add(command);
                }
            }
            
            else
            {
                MessageBox.Show("Couldn't write since there are no connections!");
            }
        }

   

        /// <summary>
        /// After confirmation, queues "CFGDELALL", the request to restore factory settings.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            this.textBox1.BackColor = System.Drawing.Color.Black;

            if (serialPort1.IsOpen && External_Mode_ON)
            {
                if (System.Windows.Forms.MessageBox.Show("Are you sure?", "Back to Factory Settings", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    String command = "CFGDELALL";
                    commandCollection.Add(command);
                }
            }
            else
            {
                MessageBox.Show("Couldn't delete since there are no connections!");
            }
        }

        private void extModeButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Queries the MN value without asking for confirmation and sets writeSpcButtonPressed and
        /// readingParameters.
        /// </summary>
        private void readSpcButton_Click(object sender, EventArgs e)
        {
            this.textBox1.BackColor = System.Drawing.Color.Black;

            if (serialPort1.IsOpen && External_Mode_ON)
            {

                writeSpcButtonPressed = true;
                String command = "CFGMN?";
                commandCollection.Add(command);
                readingParameters = 1;
            }
            else
            {
                MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        /// <summary>
        /// Returns every per-alarm control to its empty or first-entry state. RecIndex and
        /// mnTextBox are left unchanged, so the selected index survives a read.
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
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

            // With the checkboxes off and the ATN text empty, a write right after clearing sends
            // only the ATN field.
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

            // onoffRadioButton1 is set as the default choice; the other radio button in the group
            // is cleared by Windows Forms.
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
            // Unchecks every alarm in the list, not just the 34 items the write reads.
            for (int i = 0; i < AlarmsListBox.Items.Count; i++)
            {
                AlarmsListBox.SetItemChecked(i, false);
            }
        }
    }
}
