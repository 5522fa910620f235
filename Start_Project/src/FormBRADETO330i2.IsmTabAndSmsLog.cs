/*
 * Windows Forms handlers for a unit configuration window. Each read or write button checks the
 * form controls, builds a text command such as "CFGHB=..." or "ISMNF=..." and appends it to
 * commandCollection, but only while serialPort1 is open and External_Mode_ON is true; nothing here
 * sends commands or reads replies. Read buttons also set readingParameters and one of the
 * ...Pressed flags, state shared with the rest of the class. The Device_Mode_combo choice drives
 * set_ISM_tab_Visible_Invisible, which writes label23's text, and that text then selects the
 * branch in buttonNG_Write_Click and the queries in buttonNG_Read_Click. The second part manages
 * the lvLog message list: MainFormListView_Load must run first to create deletionList and the
 * column sorter that the sort, context-menu and undo handlers use.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using System.Text;
using System.Collections.Generic;
using System.Management;

namespace Start_Project
{
	public partial class FormBRADETO330i2 : System.Windows.Forms.Form
    {

        private void HeartbeatReadBotton_Click(object sender, System.EventArgs e)
        {
            // The interval, format and IP fields are reset before the connection check, so they
            // are blanked even when the read is refused.
            HeartbeatInterval.SelectedIndex = 0;
            HeartbeatFormat.SelectedIndex = 0;
            HeartbeatIP.Clear();
            textBox1.BackColor = System.Drawing.Color.Black;
            // The flag is set whether or not the query below is queued.
            HeartbeatIP_WritePressed = true;
            if (serialPort1.IsOpen && External_Mode_ON)
               {
                   // The query is only appended to commandCollection; this method neither waits
                   // for nor reads a reply.
                   string command = "CFGHB?"; 
                   commandCollection.Add(command);
                   readingParameters = 1;
               }
            else
            {
                System.Windows.Forms.MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        private void HeartbeatWriteBotton_Click(object sender, System.EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;

            if (serialPort1.IsOpen && External_Mode_ON)
            {
                // The confirmation comes after the connection test, so with no link the user sees
                // only the error and is never asked.
                if (System.Windows.Forms.MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Interval text "00" is treated as heartbeat off; any other interval needs a
                    // non-empty HeartbeatIP, otherwise nothing is queued.
                    if ((HeartbeatInterval.Text != "00") && (HeartbeatIP.Text == ""))
                    {
                        System.Windows.Forms.MessageBox.Show("If Heartbeat is enabled, the IP Address and IP Port text cannot be empty!", "Writing Parameters", MessageBoxButtons.OK);
                        return;
                    }
                    string command;
                    // The command is "CFGHB=" + interval text + format index, with the IP text
                    // appended only when the interval is not "00". For example, interval "00" with
                    // format index 2 gives "CFGHB=002", and interval "10" with index 0 and IP text
                    // X gives "CFGHB=100X".
                    if (HeartbeatInterval.Text == "00")
                    {
                            command = "CFGHB=" + HeartbeatInterval.Text + HeartbeatFormat.SelectedIndex.ToString() ;
                            commandCollection.Add(command);
                    }
                    else
                    {
                            command = "CFGHB=" + HeartbeatInterval.Text + HeartbeatFormat.SelectedIndex.ToString() + HeartbeatIP.Text;
                            commandCollection.Add(command);
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Couldn't write since there are no connections!");
            }
        }

        private void readListButton_Click(object sender, System.EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                // Asks the unit for its list; unlike the heartbeat read, no fields are cleared
                // first.
                string command = "CFGREQLIST"; 
                commandCollection.Add(command);
                readingParameters = 1;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        private void FormBRADETO330i2_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Closing this window ends the whole application through Application.Exit, not just
            // this form.
            System.Windows.Forms.Application.Exit();
        }


        private void button_read_ID2_Click(object sender, System.EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                // Queues the ID query; no field is cleared before it.
                string command = "CFGID?";
                commandCollection.Add(command);
                readingParameters = 1;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        /// <summary>
        /// Filters keystrokes for the six-digit unit ID box and, on Enter, appends the ID to
        /// UID_List after count and duplicate checks.
        /// </summary>
        private void NetworkGuard_ID_Text_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            /*   Some string indexes
             *   08 backspase
             *   13 enter
             *   48-57 digits
             *   For more details search for ASCII Table
             */
            
            if (e.KeyChar != (char)Keys.Back && e.KeyChar != (char)Keys.Enter && !Char.IsDigit(e.KeyChar))
            {
                // Setting Handled drops any key that is not backspace (8), Enter (13) or a digit;
                // Char.IsDigit also accepts non-ASCII Unicode digits.
                e.Handled = true;
                return;
            }
            // Enter with a length other than six is refused with a message. Text longer than six
            // cannot stay in the box, because the TextChanged handler truncates it.
            if (e.KeyChar == (char)Keys.Enter && NetworkGuard_ID_Text.TextLength != 6)
            {
                MessageBox.Show("The Unit ID must be 6 digits!", "Write to the List", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Handled = true;
                return;
            }
            if (e.KeyChar == (char)Keys.Enter && NetworkGuard_ID_Text.TextLength == 6)
            {
                // Count > 254 caps the list at 255 entries. At 255 the typed ID is discarded and
                // the box is cleared.
                if(UID_List.Items.Count > 254)
                {
                    MessageBox.Show("Max Items in the list 255 (No item has been added to the list)!", "Write to the List", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    NetworkGuard_ID_Text.Text = "";
                    e.Handled = true;
                    return;
                }
                // The duplicate check scans column 1, the ID text, linearly. A match scrolls to
                // the existing row and keeps the typed text in the box.
                for (int i = 0; i < UID_List.Items.Count; i++)
                {
                    if (UID_List.Items[i].SubItems[1].Text == NetworkGuard_ID_Text.Text)
                    {
                        MessageBox.Show("The Unit ID: " + NetworkGuard_ID_Text.Text + " is already in the list.", "Write to the List", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        UID_List.Items[i].EnsureVisible();
                        e.Handled = true;
                        return;
                    }
                }
                // New rows carry "0" in column 0 and the ID in column 1. buttonNG_Write_Click
                // concatenates both columns, so each entry is sent as 7 characters, e.g. "0" +
                // "123456" = "0123456".
                string[] addItem = new string[2]{"0", NetworkGuard_ID_Text.Text};
                ListViewItem ID_Item = new ListViewItem(addItem);
                ID_Item.ForeColor = System.Drawing.Color.Black ;
                UID_List.Items.Add(ID_Item);
                label_item_count.Text = UID_List.Items.Count.ToString();
                NetworkGuard_ID_Text.Text = "";
                // Handling Enter here keeps the key from being processed further by the TextBox.
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Writes the ISM configuration. Which commands are built depends on label23's text, set by
        /// set_ISM_tab_Visible_Invisible.
        /// </summary>
        private void buttonNG_Write_Click(object sender, System.EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            // Unlike the other write buttons, this one asks for confirmation before any validation
            // or connection check.
            if (System.Windows.Forms.MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            string command = "";
            // label23's text acts as the mode switch: "Network Guard" for device mode 1 and "ISM
            // Heartbeat sender" for mode 2. Any other text does nothing after the confirmation.
            if (label23.Text == "Network Guard")
            {
                // A combo index above 0 means enabled or auto-detect, per the messages. Interval
                // index 0 (the "000" entry) is then always refused, and index 1 is refused only in
                // this mode, so Network Guard needs interval index 2 or higher.
                if (NG_En_Dis_Auto_Combo.SelectedIndex > 0 && ISM_HB_Intervall_Box.SelectedIndex == 1)
                {
                    System.Windows.Forms.MessageBox.Show("The minimum interval time for Network Guard is 2 Hours!", "Write ISM CFG", MessageBoxButtons.OK , MessageBoxIcon.Hand);
                    return;
                }
                if (NG_En_Dis_Auto_Combo.SelectedIndex > 0 && ISM_HB_Intervall_Box.SelectedIndex < 1)
                {
                    System.Windows.Forms.MessageBox.Show("The time interval can't be 000 if the function is enabled/Auto detect!", "Write ISM CFG", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // Only combo index 1 requires a non-empty list. Index 2 may write with no entries,
                // which yields "ISMWL=00" below.
                if (NG_En_Dis_Auto_Combo.SelectedIndex == 1 && UID_List.Items.Count < 1)
                {
                    System.Windows.Forms.MessageBox.Show("The list can't be empty if the function is enabled!", "Write ISM CFG", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (serialPort1.IsOpen && External_Mode_ON)
                {
                    // Disabling queues the fixed "ISMNF=0000", resets the interval selection and
                    // updates the count label. It then returns without building any list commands.
                    if (NG_En_Dis_Auto_Combo.SelectedIndex == 0)
                    {
                        command = "ISMNF=0000";
                        ISM_HB_Intervall_Box.SelectedIndex = 0;
                        // A copy of the rows is walked, since rows are removed on the way.
                        foreach (ListViewItem item in new System.Collections.ArrayList(UID_List.Items))
                        {
                            if (item != null)
                            {
                                UID_List.Items.Remove(item);
                            }
                        }
                        label_item_count.Text = UID_List.Items.Count.ToString();
                        commandCollection.Add(command);
                        return;
                    }
                    else
                    {
                        // The payload is the combo index digit followed by the interval text, e.g.
                        // index 1 with interval text "002" gives "ISMNF=1002". It is queued ahead
                        // of the list commands.
                        command = "ISMNF=" + NG_En_Dis_Auto_Combo.SelectedIndex.ToString() + ISM_HB_Intervall_Box.Text;

                        commandCollection.Add(command);    //To AddInterval
                    }

                    //Writing to the taxboard the UIDs
                    if (UID_List.Items.Count > 0)
                    {
                        // The list is sent in chunks of 33 entries. The first chunk goes as
                        // "ISMWL=" and later chunks as "ISMAL=", each with a two-digit count
                        // followed by the 7-character entries.
                        command = "";
                        bool isFirstChunk = true;
                        // itemCounter counts entries in the current chunk; isFirstChunk stays true
                        // until the first chunk has been queued.
                        int itemCounter = 0;
                        for (int i = 1; i <= UID_List.Items.Count; i++)
                        {
                            itemCounter++;
                            command = command + UID_List.Items[i - 1].SubItems[0].Text + UID_List.Items[i - 1].SubItems[1].Text;
                            // The test is itemCounter > 32, so a chunk closes when it reaches 33
                            // entries.
                            if (itemCounter > 32)
                            {
                                if (isFirstChunk)
                                {
                                    command = "ISMWL=" + itemCounter.ToString("00") + command;

                                    commandCollection.Add(command);   //To WriteList
                                    command = "";
                                    itemCounter = 0;
                                    isFirstChunk = false;
                                }

                            }
                            // Right after the first chunk itemCounter is 0, so this branch fires
                            // only for the second and later full chunks.
                            if (itemCounter > 32 && !isFirstChunk)
                            {
                                command = "ISMAL=" + itemCounter.ToString("00") + command;
                                commandCollection.Add(command);
                                command = "";
                                itemCounter = 0;
                            }
                        }
                        // A leftover partial chunk goes as ISMWL if nothing was sent yet, else as
                        // ISMAL. For 70 entries: i=33 queues "ISMWL=33...", i=66 queues
                        // "ISMAL=33...", and the last 4 go as "ISMAL=04...". For 5 entries only
                        // "ISMWL=05..." is queued.
                        if (itemCounter > 0)
                        {
                            if (isFirstChunk)
                            {
                                command = "ISMWL=" + itemCounter.ToString("00") + command;
                                commandCollection.Add(command);
                            }
                        }
                        if (itemCounter > 0 && !isFirstChunk)
                        {
                            command = "ISMAL=" + itemCounter.ToString("00") + command;
                            commandCollection.Add(command);
                        }
                    }
                    else
                    {
                        // An empty list, reachable with combo index 2, is written as "ISMWL=00"
                        // with no entries.
                        command = "ISMWL=00";
                        commandCollection.Add(command);
                    }
                   

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Couldn't write since there are no connections!");
                    return;
                }
                
            }
            else if (label23.Text == "ISM Heartbeat sender")
            {
                // Heartbeat-sender mode uses the checkbox instead of the combo, and only interval
                // index 0 is refused.
                if (NG_En_Dis_checkBox.Checked && (ISM_HB_Intervall_Box.SelectedIndex < 1))
                {
                    System.Windows.Forms.MessageBox.Show("The time interval can't be 000 if the function is enabled!", "Write ISM CFG", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (serialPort1.IsOpen && External_Mode_ON)
                {
                    if (NG_En_Dis_checkBox.Checked)
                    {
                        // The interval text is sent in both states, so disabling still carries the
                        // selected interval after the "0" flag.
                        command = "ISMNF=1" + ISM_HB_Intervall_Box.Text;
                    }
                    else
                    {
                        command = "ISMNF=0" + ISM_HB_Intervall_Box.Text;
                    }

                    commandCollection.Add(command);    //To AddInterval
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Couldn't write since there are no connections!");
                }
            }
        }

        private void buttonNG_Read_Click(object sender, System.EventArgs e)
        {
            // The ISM fields are reset before the link check, so they are cleared even when the
            // read is refused.
            ISM_HB_Intervall_Box.SelectedIndex = 0;
            NG_En_Dis_Auto_Combo.SelectedIndex = 0;
            NG_En_Dis_checkBox.Checked = false;
            // A copy of the rows is walked, since rows are removed on the way.
            foreach (ListViewItem item in new System.Collections.ArrayList(UID_List.Items))
            {
                if (item != null)
                {
                    UID_List.Items.Remove(item);
                }
            }
           
            label_item_count.Text = UID_List.Items.Count.ToString();
            textBox1.BackColor = System.Drawing.Color.Black;
            buttonNG_WritePressed = true;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                // The device mode and ISMNF settings are always queried; the list query ISMUL? is
                // added only in Network Guard mode.
                commandCollection.Add("CFGDM?");
                commandCollection.Add("ISMNF?");
                if (label23.Text == "Network Guard")
                {
                    commandCollection.Add("ISMUL?");
                }
                // This batch sets readingParameters to 12, while the single-query reads set it to
                // 1.
                readingParameters = 12;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        private void ReadDeviceModebutton_Click(object sender, System.EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            // The flag is set before the connection check, so it is raised even when nothing is
            // queued.
            buttonDM_WritePressed = true;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                string command = "CFGDM?"; 
                commandCollection.Add(command);
                readingParameters = 1;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        private void WriteDeviceModebutton_Click(object sender, System.EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;

            if (serialPort1.IsOpen && External_Mode_ON)
            {
                if (System.Windows.Forms.MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The device mode is sent as the combo index in one digit, e.g. index 2 gives
                    // "CFGDM=2".
                    string command = "CFGDM=" + Device_Mode_combo.SelectedIndex.ToString("0"); 
                    commandCollection.Add(command);
                    readingParameters = 1;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Couldn't write since there are no connections!");
            }
        }

        private void writeButtonIsm_Status_Click(object sender, System.EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            // RecIndex must be non-empty to write. The command itself carries only the checkbox
            // state, as "ISM1_Enable=1" or "ISM1_Enable=0".
            if (serialPort1.IsOpen && External_Mode_ON && RecIndex.Text != "")
            {
                if (System.Windows.Forms.MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    string command = "ISM1_Enable=";
                    if (ISM1_EN_DIS.Checked)
                        command += "1";
                    else
                        command += "0";
                    commandCollection.Add(command);
                }
            }
            else
            {
                // When both conditions fail, the empty-index message is shown instead of the
                // no-connection one.
                if (RecIndex.Text == "")
                    System.Windows.Forms.MessageBox.Show("Please choose an index to write!");
                else
                    System.Windows.Forms.MessageBox.Show("Couldn't write since there are no connections!");
            }
        }

        private void readButtonIsm_Status_Click(object sender, System.EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            // The flag is set before the connection check, whether or not the query is queued.
            writeButtonIsm2Pressed = true;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                string command = "ISM1_Enable?";
                commandCollection.Add(command);
                readingParameters = 1;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        private void Device_Mode_combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The layout follows the combo only while the port is closed and External_Mode_ON is
            // false; otherwise this handler changes nothing.
            if(!serialPort1.IsOpen && !External_Mode_ON)
            {
                set_ISM_tab_Visible_Invisible();
            }
        }

        /// <summary>
        /// Shows the control set for the chosen device mode. Index 0 hides the ISM groups, 1 shows
        /// the Network Guard layout with the list and combo, and 2 shows the heartbeat-sender
        /// layout with the checkbox. It also writes label23, which the NG read and write buttons
        /// branch on. The Broadcast checkboxes are unchecked in every mode and enabled only for 1
        /// and 2.
        /// </summary>
        private void set_ISM_tab_Visible_Invisible()
        {
            if (Device_Mode_combo.SelectedIndex == 0)
            {
                groupBox1.Visible = false;
                groupBox18.Visible = false;
                groupBox14.Visible = false;
                groupBox15.Visible = false;
                ISM_HB_Intervall_Box.Visible = false;
                label_item_count.Visible = false;
                label8.Visible = false;
                label18.Visible = false;
                ISM_NO_label.Visible = true;
                Broadcast_checkBox_1.Checked = false;
                Broadcast_checkBox_1.Enabled = false;
                Broadcast_checkBox_2.Checked = false;
                Broadcast_checkBox_2.Enabled = false;
            }
            else if (Device_Mode_combo.SelectedIndex == 1)
            {
                groupBox1.Visible = true;
                // groupBox18 is shown only when Level_String is "OnlyUTV", and only mode 0 hides
                // it again.
                if (Level_String == "OnlyUTV")
                    groupBox18.Visible = true;
                groupBox14.Visible = true;
                groupBox15.Visible = true;

                groupBox15.Text = "Network Guard";
                label23.Text = "Network Guard";

                NG_En_Dis_checkBox.Visible = false;
                NG_En_Dis_Auto_Combo.Visible = true;
                ISM_HB_Intervall_Box.Visible = true;
                label8.Visible = true;
                label18.Visible = true;

                label24.Visible = true;
                UID_List.Visible = true;
                groupBox17.Visible = true;
                // The SMS-only group follows the combo's current index, the same rule
                // NG_En_Dis_Auto_Combo_SelectedIndexChanged applies.
                if (NG_En_Dis_Auto_Combo.SelectedIndex > 0)
                {
                    groupBox_SMS_Only.Visible = true;
                }
                else
                {
                    groupBox_SMS_Only.Visible = false;
                }
                label5.Visible = true;
                NetworkGuard_ID_Text.Visible = true;
                label_item_count.Visible = true;

                ISM_NO_label.Visible = false;
                Broadcast_checkBox_1.Checked = false;
                Broadcast_checkBox_1.Enabled = true;
                Broadcast_checkBox_2.Checked = false;
                Broadcast_checkBox_2.Enabled = true;
            }
            else if (Device_Mode_combo.SelectedIndex == 2)
            {
                groupBox1.Visible = true;
                if (Level_String == "OnlyUTV")
                    groupBox18.Visible = true;
                groupBox14.Visible = true;
                groupBox15.Visible = true;

                groupBox15.Text = "ISM Heartbeat sender";
                label23.Text = "ISM Heartbeat sender";

                NG_En_Dis_checkBox.Visible = true;
                NG_En_Dis_Auto_Combo.Visible = false;
                ISM_HB_Intervall_Box.Visible = true;
                label8.Visible = true;
                label18.Visible = true;

                label24.Visible = false;
                UID_List.Visible = false;
                groupBox17.Visible = false;
                label5.Visible = false;
                groupBox_SMS_Only.Visible = false;
                NetworkGuard_ID_Text.Visible = false;
                label_item_count.Visible = false;

                ISM_NO_label.Visible = false;
                Broadcast_checkBox_1.Checked = false;
                Broadcast_checkBox_1.Enabled = true;
                Broadcast_checkBox_2.Checked = false;
                Broadcast_checkBox_2.Enabled = true;
            }
        }

        private void Del_sel_MenuItem_Click(object sender, System.EventArgs e)
        {
            // With nothing selected the user is told so, and no confirmation is asked.
            if (UID_List.SelectedItems.Count < 1)
            {
                System.Windows.Forms.MessageBox.Show("No Item was selected!", "Writing Parameters", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (System.Windows.Forms.MessageBox.Show("The Item will be deleted. \r\nAre you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (ListViewItem item in UID_List.SelectedItems)
                {
                    if (item != null)
                    {
                        UID_List.Items.Remove(item);
                    }
                }

                // The count label is refreshed after removal so it matches the remaining rows.
                label_item_count.Text = UID_List.Items.Count.ToString();
            }
        }

        private void Del_all_MenuItem_Click(object sender, System.EventArgs e)
        {
            // Asks for confirmation, then removes all rows (walking a copy of them) and refreshes
            // the count label.
            if (System.Windows.Forms.MessageBox.Show("All the Items will be deleted. \r\nAre you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (ListViewItem item in new System.Collections.ArrayList(UID_List.Items))
                {
                    if (item != null)
                    {
                        UID_List.Items.Remove(item);
                    }
                }
                label_item_count.Text = UID_List.Items.Count.ToString();
            }
        }

        private void NetworkGuard_ID_Text_TextChanged(object sender, System.EventArgs e)
        {
            // Paste does not raise KeyPress, so text longer than six characters is cut to its
            // first six here. The caret is then moved to the end.
            if(NetworkGuard_ID_Text.Text.Length >6)
            {
                NetworkGuard_ID_Text.Text = NetworkGuard_ID_Text.Text.Substring(0, 6);
            }
            NetworkGuard_ID_Text.SelectionStart = NetworkGuard_ID_Text.Text.Length;
           
        }

        private void NetworkGuard_ID_Text_Click(object sender, System.EventArgs e)
        {
            // A click puts the caret at the end instead of where the user clicked.
            NetworkGuard_ID_Text.Select(NetworkGuard_ID_Text.Text.Length, 0);
        }



        private void pictureBox8_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking the picture enables FileName_Text_Save.
            FileName_Text_Save.Enabled = true;
        }


        private void S_UID_Text_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter with exactly six characters copies them to UID_Label with "00" in front, e.g.
            // "123456" becomes "00123456", and clears the box. Enter at any other length falls
            // through to the filter below and is swallowed.
            if (e.KeyChar == (char)Keys.Enter && S_UID_Text.TextLength == 6)
            {
                UID_Label.Text = "00" + S_UID_Text.Text;
                S_UID_Text.Clear();
                return;
            }
            if (e.KeyChar != (char)Keys.Back && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
        }

        private void SysIDRange_Read_Click(object sender, System.EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                // Queues the system ID range query.
                string command = "CFGSR?"; 
                commandCollection.Add(command);
                readingParameters = 1;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Couldn't read since there are no connections!");
            }
        }


        private void SysIDRange_textBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter with exactly four characters copies the text, e.g. "1A2F", to SID_Range_Label
            // and clears the box. Otherwise only digits, backspace and uppercase A to F pass, so
            // lowercase hex letters and Enter at other lengths are dropped.
            if (e.KeyChar == (char)Keys.Enter && SysIDRange_textBox.TextLength == 4)
            {
                SID_Range_Label.Text = SysIDRange_textBox.Text;
                SysIDRange_textBox.Clear();
                
            }
            else if (e.KeyChar != (char)Keys.Back && !Char.IsDigit(e.KeyChar) && !((e.KeyChar >= 'A') && (e.KeyChar <= 'F')))
            {
                e.Handled = true;
                return;
            }
        }

        private void NG_En_Dis_Auto_Combo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
           // Any index above 0 shows the SMS-only group and Reset_List. label78 and label89 appear
           // only for index 2.
           if (NG_En_Dis_Auto_Combo.SelectedIndex > 0)
           {
                groupBox_SMS_Only.Visible = true;
                Reset_List.Visible = true;
                if (NG_En_Dis_Auto_Combo.SelectedIndex == 2)
                {
                    label78.Visible = true;
                    label89.Visible = true;
                }
                else
                {
                    label78.Visible = false;
                    label89.Visible = false;
                }
           }
           else
           {
               groupBox_SMS_Only.Visible = false;
               Reset_List.Visible = false;
           }
            
        }

        private void SysIDRange_textBox_TextChanged(object sender, System.EventArgs e)
        {
            // Yellow marks exactly four characters, the length the KeyPress handler accepts on
            // Enter.
            if (SysIDRange_textBox.Text.Length == 4)
            {
                SysIDRange_textBox.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                SysIDRange_textBox.BackColor = System.Drawing.Color.White;
            }
        }

        private void S_UID_Text_TextChanged(object sender, System.EventArgs e)
        {
            // Yellow marks exactly six characters, the length the KeyPress handler accepts on
            // Enter.
            if (S_UID_Text.Text.Length == 6)
            {
                S_UID_Text.BackColor = System.Drawing.Color.Yellow;
            }
            else
            {
                S_UID_Text.BackColor = System.Drawing.Color.White;
            }
        }

        private void Test_button8_Click(object sender, System.EventArgs e)
        {
            // Fills UID_List with IDs 000001 up to the number typed in NetworkGuard_ID_Text, e.g.
            // "3" adds 000001, 000002 and 000003. It skips the duplicate and 255-entry checks of
            // the KeyPress handler. A box that holds no number adds nothing.
            int last;
            Int32.TryParse(NetworkGuard_ID_Text.Text, out last);
            for (int i = 1; i <= last; i++)
            {
                string[] addItem = new string[2]{ "0" ,i.ToString("000000")};
                ListViewItem ID_Item = new ListViewItem(addItem);
                ID_Item.ForeColor = System.Drawing.Color.Black;
                UID_List.Items.Add(ID_Item);
            }
            label_item_count.Text = UID_List.Items.Count.ToString();
        }

        private void UID_List_ColumnWidthChanging(object sender, System.Windows.Forms.ColumnWidthChangingEventArgs e)
        {
            //Disable column resizing.
            e.Cancel = true;
            // Cancelling and resetting NewWidth to the current width keeps every column at its
            // designed width.
            e.NewWidth = UID_List.Columns[e.ColumnIndex].Width;
        }

        private void Def_Channel_Click(object sender, System.EventArgs e)
        {
            // The default channel is 0x30, decimal 48, which writeButtonChannel_Click sends as
            // "30".
            ChannelnumericUpDown.Value = 0x30;
        }

        private void readButtonChannel_Click(object sender, System.EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            writeButtonIsmCHPressed = true;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                string command = "ISMCH?";
                commandCollection.Add(command);
                readingParameters = 1;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        private void writeButtonChannel_Click(object sender, System.EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string command = "ISMCH=";
                // The channel goes out as two uppercase hex digits, e.g. 10 gives "ISMCH=0A" and
                // 48 gives "ISMCH=30".
                command = command + ((int)ChannelnumericUpDown.Value).ToString("X2");
                commandCollection.Add(command);
            }
        }

        private void Request_HB_Click(object sender, System.EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                // Queues a one-shot request with no parameters.
                string command = "ISMRH"; 
                commandCollection.Add(command);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Couldn't read since there are no connections!");
            }   
        }

        private void Reset_List_Click(object sender, System.EventArgs e)
        {
            textBox1.BackColor = System.Drawing.Color.Black;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                // Queues a one-shot list command. The button is visible only while the NG combo
                // index is above 0.
                string command = "ISMRL"; 
                commandCollection.Add(command);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Couldn't read since there are no connections!");
            }
        }
        
        #region GPRS Log Manipulation

        /// <summary> Adds received SMS's to MainForm ListView </summary>
        private void MainFormListView_Load()
        {
            // Creates deletionList and the sorter. cMLog_Opening, lvLog_ColumnClick and the clear
            // and undo handlers use these, so this method must run before them.
            deletionList = new List<ListViewItem>();
            lvwColumnSorter = new ListViewColumnSorter();
            lvLog.ListViewItemSorter = lvwColumnSorter;
            // The log starts sorted by column 2 in descending order.
            lvwColumnSorter.SortColumn = 2;
            lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;

            // Entries stored in settings.SmsLog are loaded before the first column sizing.
            lvLog.Items.AddRange(settings.SmsLog.ToArray());
            ResizeListView();
        }

        /// <summary> Posts an item to MainForm's ListView </summary>
        /// <param name="item">Item to add</param>
        private void PostListViewItem(ListViewItem item)
        {
            // When called from another thread, the method re-posts itself to the UI thread with
            // BeginInvoke. That call returns at once, so the item is added later.
            if (InvokeRequired)
            {
                BeginInvoke(new ListViewItemsAdd(PostListViewItem), new object[] { item });
            }
            else
            {
                // The first existing row whose SmsData compares equal to the new item's with == is
                // removed, so a repeated message appears only once. Both items are cast to
                // SmsItem, so any other ListViewItem type in lvLog throws InvalidCastException.
                foreach (ListViewItem existingItem in lvLog.Items)
                {
                    //transform to SmsData and compare
                    if (((SmsItem)existingItem).SmsData == ((SmsItem)item).SmsData)
                    {
                        lvLog.Items.Remove(existingItem);
                        break;
                    }
                }

                lvLog.Items.Add(item);
                ResizeListView();
                // Sorting re-applies lvwColumnSorter's current column and order to the new row.
                lvLog.Sort();
            }
        }

        #endregion

        private void ResizeListView()
        {
            // Each column gets the wider of its content width (-1) and its header width (-2), each
            // measured by assigning the special value and reading Width back. For example, content
            // 140 px against header 90 px re-applies -1; otherwise the header size stays.
            for (int i = 0; i < lvLog.Columns.Count; i++)
            {
                lvLog.Columns[i].Width = -1;
                int autoSize = lvLog.Columns[i].Width;
                lvLog.Columns[i].Width = -2;
                int headerSize = lvLog.Columns[i].Width;
                if (autoSize > headerSize)
                {
                    lvLog.Columns[i].Width = -1;
                }
            }
        }

        private void lvLog_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // Clicking the sorted column flips its order; clicking another column sorts it
            // ascending. From the load state (column 2 descending), a click on column 2 makes it
            // ascending, and a click on column 0 sorts column 0 ascending.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }

            lvLog.Sort();
        }

        private void cMLog_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Menu items follow the selection. Clear and copy selected need at least one row, copy
            // number and text need exactly one, clear all needs any rows, and undo needs a
            // non-empty deletionList.
            if (lvLog.SelectedItems.Count > 0)
            {
                cmitClearSelected.Enabled = true;
                cmitCopySelected.Enabled = true;
            }
            else
            {
                cmitClearSelected.Enabled = false;
                cmitCopySelected.Enabled = false;
            }

            if (lvLog.Items.Count > 0)
                cmitClearAll.Enabled = true;
            else
                cmitClearAll.Enabled = false;

            if (lvLog.SelectedItems.Count == 1)
            {
                cmitCopyNumber.Enabled = true;
                cmitCopyText.Enabled = true;
            }
            else
            {
                cmitCopyNumber.Enabled = false;
                cmitCopyText.Enabled = false;
            }

            if (deletionList.Count < 1)
            {
                cmitUndoClear.Enabled = false;
            }
            else
            {
                cmitUndoClear.Enabled = true;
            }
        }

        private void cmitCopySelected_Click(object sender, System.EventArgs e)
        {
            if (lvLog.SelectedItems.Count < 1)
                return;

            // Each row becomes its subitem texts, each followed by a tab (including a trailing
            // one), then CRLF; e.g. cells "a" and "b" give "a", tab, "b", tab, CRLF.
            StringBuilder builder = new StringBuilder();

            foreach (ListViewItem item in lvLog.SelectedItems)
            {
                if (item != null)
                {
                    foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                    {
                        if (subItem != null)
                        {
                            builder.Append(subItem.Text);
                            builder.Append("\t");
                        }
                    }
                    builder.Append("\r\n");
                }
            }

            // Passing true keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(builder.ToString(), true);
        }

        private void cmitCopyNumber_Click(object sender, System.EventArgs e)
        {
            if (lvLog.SelectedItems.Count != 1)
                return;

            ListViewItem item = lvLog.SelectedItems[0];
            if (item != null)
            {
                // Column 3 is copied as the number. The SubItems indexer throws if the row has
                // fewer columns.
                ListViewItem.ListViewSubItem subItem = item.SubItems[3];
                if (subItem != null)
                {
                    Clipboard.SetDataObject(subItem.Text, true);
                }
            }
        }

        private void cmitCopyText_Click(object sender, System.EventArgs e)
        {
            if (lvLog.SelectedItems.Count != 1)
                return;

            ListViewItem item = lvLog.SelectedItems[0];
            if (item != null)
            {
                // Column 4 is copied as the message text.
                ListViewItem.ListViewSubItem subItem = item.SubItems[4];
                if (subItem != null)
                {
                    Clipboard.SetDataObject(subItem.Text, true);
                }
            }
        }

        private void ParseString_Click(object sender, System.EventArgs e)
        {
            if (lvLog.SelectedItems.Count < 1)
                return;

            foreach (ListViewItem item in lvLog.SelectedItems)
            {
                if (item != null)
                {
                    ListViewItem.ListViewSubItem subItem = item.SubItems[4];
                    if (subItem != null)
                    {
                        // Each selected row's column 4 text is fed to ParseCommand with true, one
                        // row at a time in selection order.
                        ParseCommand(subItem.Text, true);
                    }
                }
            }
        }


        private void cmitClearSelected_Click(object sender, System.EventArgs e)
        {
            if (lvLog.SelectedItems.Count < 1)
            {
                return;
            }
            // deletionList is cleared first, so undo restores only the most recent clear, not
            // earlier ones.
            deletionList.Clear();

            foreach (ListViewItem item in lvLog.SelectedItems)
            {
                if (item != null)
                {
                    // Removed rows are kept in deletionList so cmitUndoClear_Click can add them
                    // back.
                    deletionList.Add(item);
                    lvLog.Items.Remove(item);
                }
            }
        }

        private void cmitClearAll_Click(object sender, System.EventArgs e)
        {
            if (lvLog.Items.Count < 1)
                return;

            // As with clearing the selection, only this latest clear remains undoable.
            deletionList.Clear();
            
            // A copy of the rows is walked, since rows are removed on the way.
            foreach (ListViewItem item in new System.Collections.ArrayList(lvLog.Items))
            {
                if (item != null)
                {
                    deletionList.Add(item);
                    lvLog.Items.Remove(item);
                }
            }
        }

        private void cmitUndoClear_Click(object sender, System.EventArgs e)
        {
            if (deletionList.Count < 1)
                return;

            // Restores the last-cleared rows, then empties deletionList so the same undo cannot
            // run twice. The widths and order are then recomputed for the restored rows.
            ListViewItem[] itemsArray = new ListViewItem[deletionList.Count];
            deletionList.CopyTo(itemsArray, 0);
            lvLog.Items.AddRange(itemsArray);
            deletionList.Clear();

            ResizeListView();
            lvLog.Sort();
        }

        private void MainForm_SizeChanged(object sender, System.EventArgs e)
        {
            // Column widths are recomputed whenever the form changes size.
            ResizeListView();
        }

        #region Send Message

        private void buAdd_Click(object sender, System.EventArgs e)
        {
            // Contains compares the typed text with the existing entries, so cbSend never holds
            // the same string twice.
            if (!cbSend.Items.Contains(cbSend.Text))
            {
                cbSend.Items.Add(cbSend.Text);
            }
        }

        private void buRemove_Click(object sender, System.EventArgs e)
        {
            // Removes the entry matching the typed text; if no entry matches, nothing changes.
            if (cbSend.Items.Contains(cbSend.Text))
            {
                cbSend.Items.Remove(cbSend.Text);
            }
        }

        private void lvLog_ItemSelectionChanged(object sender, System.Windows.Forms.ListViewItemSelectionChangedEventArgs e)
        {
            // Selecting a row fills the phone and send combos from the first selected SmsItem.
            // Deselecting leaves them unchanged.
            if (lvLog.SelectedItems.Count > 0)
            {
                cbPhone.Text = ((SmsItem)lvLog.SelectedItems[0]).SmsData.PhoneNumber;
                cbSend.Text = ((SmsItem)lvLog.SelectedItems[0]).SmsData.Text;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose, then lets the
            // base Form release the window.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
