/*
 * Builds device configuration commands from the form's controls, then either queues them on
 * commandCollection for the serial link or packs them into SMS texts. The SMS path fills
 * SMSstringArray from index 1 upward, one command per text. It then sets
 * SMS_TotalSMSnumber.Maximum to the text count and switches to the SMS tab. Send_All_SMS_CMD_Click
 * later walks that array from 1 to Maximum and queues each text to the modem for every listed
 * phone number. Serial actions queue a command only when serialPort1 is open and External_Mode_ON
 * is set, and reads also set readingParameters to 1. Text-change handlers keep the send buttons,
 * the character count and the part label in step with the SMS box.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using BRADETO.Modem;
using System.Linq;
using Start_Project.Properties;

namespace Start_Project
{
    /// <summary>
    /// this class is the main screen of the application, it contains all the tabcontrol of the screen
    ///and all events happened in the interface. In addition to getting the user parameters in the other forms,
    /// this form contains all the events and pre-defined functions in the program.
    /// </summary>
    public partial class FormBRADETO330i2 : Form
    {
        /// <summary>
        /// Chooses the command by the Name of the control that opened SMSMenuStrip. Controls tied
        /// to read-only commands only show a message. All others write one or more texts into
        /// SMSstringArray, starting at index 1, and show the SMS tab.
        /// </summary>
        private void WriteCfg_SMS_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
            ContextMenuStrip owner = (ContextMenuStrip)toolStripMenuItem.Owner;

            // Only the two button names below are handled; any source that is not a Button is cast
            // to Label in the else branch.
            if (SMSMenuStrip.SourceControl is Button)
            {
                if (((Button)SMSMenuStrip.SourceControl).Name == "readListButton")
                {
                    MessageBox.Show("The command 'Activated Alarms' is Read only!", "Writing Parameters", MessageBoxButtons.OK);
                    return;
                }
                else if (((Button)SMSMenuStrip.SourceControl).Name == "Reset_List")
                {
                    // Every single-text command follows the same pattern: the label reads 1/1, the
                    // part selector is capped at 1, and the text goes to slot 1 of SMSstringArray
                    // (slot 0 is not used here). The SMS tab is then selected so the text can be
                    // sent.
                    SMS_label1.Text = "SMS 1/1";
                    SMS_TotalSMSnumber.Maximum = 1;
                    SMSstringArray[1] = "CFG**RDL#";
                    SMS_textBox.Text = SMSstringArray[1];

                    tabControl1.SelectedTab = SMS;
                    return;

                }
            }
            else
            {
                // For labels tied to read-only commands, only a message is shown and no text is
                // built.
                if (((Label)SMSMenuStrip.SourceControl).Name == "label54")
                {
                    MessageBox.Show("The command is Read only!", "Writing Parameters", MessageBoxButtons.OK);
                    return;
                }
                else if (((Label)SMSMenuStrip.SourceControl).Name == "label88")
                {
                    MessageBox.Show("The command 'Request the ISM list' is Read only!", "Writing Parameters", MessageBoxButtons.OK);
                    return;
                }

                else if (((Label)SMSMenuStrip.SourceControl).Name == "label89")
                {
                    // There is no return here, but nothing follows the if chain, so the method
                    // ends just the same.
                    MessageBox.Show("The command 'Request the lost devices' is Read only!", "Writing Parameters", MessageBoxButtons.OK);
                }
                else if (((Label)SMSMenuStrip.SourceControl).Name == "label30")
                {
                    SMS_label1.Text = "SMS 1/1";
                    SMS_TotalSMSnumber.Maximum = 1;
                    SMSstringArray[1] = "CFGDN=" + textBox_DN.Text;
                    SMS_textBox.Text = SMSstringArray[1];

                    tabControl1.SelectedTab = SMS;
                    return;
                }

                else if (((Label)SMSMenuStrip.SourceControl).Name == "label78")
                {
                    SMS_label1.Text = "SMS 1/1";
                    SMS_TotalSMSnumber.Maximum = 1;
                    SMSstringArray[1] = "CFG**DDL#";
                    SMS_textBox.Text = SMSstringArray[1];

                    tabControl1.SelectedTab = SMS;
                    return;

                }

                else if (((Label)SMSMenuStrip.SourceControl).Name == "label80")
                {
                    SMS_label1.Text = "SMS 1/1";
                    SMS_TotalSMSnumber.Maximum = 1;
                    SMSstringArray[1] = "CFG**RLYON#";
                    SMS_textBox.Text = SMSstringArray[1];

                    tabControl1.SelectedTab = SMS;
                    return;

                }

                else if (((Label)SMSMenuStrip.SourceControl).Name == "label81")
                {
                    SMS_label1.Text = "SMS 1/1";
                    SMS_TotalSMSnumber.Maximum = 1;
                    SMSstringArray[1] = "CFG**RLYOFF#";
                    SMS_textBox.Text = SMSstringArray[1];

                    tabControl1.SelectedTab = SMS;
                    return;

                }
                else if (((Label)SMSMenuStrip.SourceControl).Name == "DeviceModeLabel")
                {
                    MessageBox.Show("The command 'Device Mode' is Read only!", "Writing Parameters", MessageBoxButtons.OK);
                }
                else if (((Label)SMSMenuStrip.SourceControl).Name == "label75")
                {

                    // An empty ID is allowed and produces "CFGNG=" with no digits; any length
                    // other than 0 or 6 is refused.
                    if ((NetworkGuard_ID_Text.Text.Length != 6) && (NetworkGuard_ID_Text.Text.Length != 0))
                    {
                        MessageBox.Show("The ID must be 6 digits!", "Writing Parameters", MessageBoxButtons.OK);
                        return;
                    }
                    SMS_label1.Text = "SMS 1/1";
                    SMS_TotalSMSnumber.Maximum = 1;
                    SMSstringArray[1] = "CFGNG=" + NetworkGuard_ID_Text.Text;
                    SMS_textBox.Text = SMSstringArray[1];
                    tabControl1.SelectedTab = SMS;
                    return;
                }
                else if (((Label)SMSMenuStrip.SourceControl).Name == "label50")
                {
                    SMS_label1.Text = "SMS 1/1";
                    SMS_TotalSMSnumber.Maximum = 1;
                    // Band_Auto picks between two fixed modem command strings; no other band
                    // setting is read.
                    if (Band_Auto.Checked)
                    {
                        SMSstringArray[1] = "CFGGSM=AT+WMBS=7,1";
                    }
                    else
                    {
                        SMSstringArray[1] = "CFGGSM=AT+WMBS=1,1";
                    }

                    SMS_textBox.Text = SMSstringArray[1];

                    tabControl1.SelectedTab = SMS;
                    return;

                }

                else if (((Label)SMSMenuStrip.SourceControl).Name == "label51")
                {
                    SMS_label1.Text = "SMS 1/1";
                    SMS_TotalSMSnumber.Maximum = 1;
                    SMSstringArray[1] = "CFGDL=" + textBox_DL.Text;
                    SMS_textBox.Text = SMSstringArray[1];

                    tabControl1.SelectedTab = SMS;
                    return;

                }

                else if (((Label)SMSMenuStrip.SourceControl).Name == "label9")
                {
                    SMS_label1.Text = "SMS 1/1";
                    SMS_TotalSMSnumber.Maximum = 1;
                    SMSstringArray[1] = "CFGAP=" + APN_textBox.Text;
                    SMS_textBox.Text = SMSstringArray[1];

                    tabControl1.SelectedTab = SMS;
                    return;

                }
                else if (((Label)SMSMenuStrip.SourceControl).Name == "label64")
                {
                    SMS_label1.Text = "SMS 1/1";
                    SMS_TotalSMSnumber.Maximum = 1;
                    // Each field is prefixed with its length in two digits. For example, user
                    // "bob" and password "pw12" give "CFGUP=SUN03bobSPW04pw12". The prefix holds
                    // lengths 0 to 99.
                    SMSstringArray[1] = "CFGUP=SUN" + UserName_textBox.TextLength.ToString("00") + UserName_textBox.Text
                                        + "SPW" + Password_textBox.TextLength.ToString("00") + Password_textBox.Text;
                    SMS_textBox.Text = SMSstringArray[1];

                    tabControl1.SelectedTab = SMS;
                    return;

                }
                else if (((Label)SMSMenuStrip.SourceControl).Name == "label49")
                {
                    SMS_label1.Text = "SMS 1/1";
                    SMS_TotalSMSnumber.Maximum = 1;
                    SMSstringArray[1] = "CFGAT=" + MaxResetTimeCombo.Text;
                    SMS_textBox.Text = SMSstringArray[1];

                    tabControl1.SelectedTab = SMS;
                    return;

                }
                else if (((Label)SMSMenuStrip.SourceControl).Name == "label69")
                {
                    String CMD = "";
                    // A non-"00" interval needs the IP text, since that text is appended to the
                    // command only in that case.
                    if ((HeartbeatInterval.Text != "00")&&(HeartbeatIP.Text==""))
                    {
                        MessageBox.Show("If Heartbeat is enabled, the IP Address and IP Port text cannot be empty!", "Writing Parameters", MessageBoxButtons.OK);
                        return;
                    }

                    // Interval "00" sends just the interval plus the format index, e.g. "00" with
                    // format 1 gives "CFGHB=001". Otherwise HeartbeatIP.Text follows, e.g. "15",
                    // format 0 and "x" give "CFGHB=150x".
                    if (HeartbeatInterval.Text == "00")
                    {
                        CMD = "CFGHB="+HeartbeatInterval.Text + HeartbeatFormat.SelectedIndex;
                    }
                    else
                    {
                        CMD = "CFGHB=" + HeartbeatInterval.Text + 
                                     HeartbeatFormat.SelectedIndex + HeartbeatIP.Text;
                    }
                    
                    SMS_label1.Text = "SMS 1/1";
                    SMS_TotalSMSnumber.Maximum = 1;
                    SMSstringArray[1] = CMD;
                    
                    SMS_textBox.Text = SMSstringArray[1];

                    tabControl1.SelectedTab = SMS;
                    return;

                }
                else if (((Label)SMSMenuStrip.SourceControl).Name == "label63")
                {
                    SMS_label1.Text = "SMS 1/1";
                    SMS_TotalSMSnumber.Maximum = 1;
                    // The selected index is sent as is; the "0" format gives one digit for 0 to 9
                    // and more digits above that.
                    SMSstringArray[1] = "CFGAD=" + AlarmdeactivationComboBox.SelectedIndex.ToString("0");
                    SMS_textBox.Text = SMSstringArray[1];

                    tabControl1.SelectedTab = SMS;
                    return;

                }
                else if (((Label)SMSMenuStrip.SourceControl).Name == "label3")
                {
                    // Alarm-record branch: it validates the form, then builds one "CFG<code>="
                    // command from the enabled fields. The command is split over several texts
                    // when it grows too long.
                    if ((dtcCheckBox.Checked) && (dtsTextBox.Text == "") && (dtcformatType.SelectedIndex == 1))
                    {
                        MessageBox.Show("User defined text cannot be empty!", "Writing Parameters", MessageBoxButtons.OK);
                        return;
                    }
                    // The alarm number length check applies only to RecIndex entries other than 0
                    // with attention enabled; empty text passes.
                    if ((RecIndex.SelectedIndex != 0) && (atnCheckBox.Checked) && (atnTextBox.Text.Length < 3) && (atnTextBox.Text.Length!=0))
                    {
                        MessageBox.Show("The Alarm number/ID cannot be less than 3 characters!", "Writing Parameters", MessageBoxButtons.OK);
                        return;
                    }
                    // The four arrays are parallel. Position i holds row i's number text, its
                    // enable box, its format combo and its user text. Position 0 holds the
                    // date/time controls, which the row loops skip by starting at 1.
                    TextBox[] numberTextBoxes = {  dtsTextBox,n01TextBox,n02TextBox,n03TextBox,n04TextBox,n05TextBox,
                                                n06TextBox,n07TextBox,n08TextBox,n09TextBox,n10TextBox};
                    CheckBox[] checkBoxAll = { dtcCheckBox,n01CheckBox,n02CheckBox,n03CheckBox,n04CheckBox,n05CheckBox,
                                                n06CheckBox,n07CheckBox,n08CheckBox,n09CheckBox,n10CheckBox};
                    ComboBox[] comboBoxAll = { dtcformatType, Msgtype1Box, Msgtype2Box, Msgtype3Box, Msgtype4Box, Msgtype5Box, Msgtype6Box,
                                             Msgtype7Box, Msgtype8Box, Msgtype9Box, Msgtype10Box};
                    TextBox[] messageTextBoxes = { dtsTextBox, t01TextBox, t02TextBox, t03TextBox, t04TextBox, t05TextBox,
                                                  t06TextBox, t07TextBox, t08TextBox, t09TextBox, t10TextBox };

                    for (int i = 1; i < numberTextBoxes.Length; i++)
                    {
                        // A row with no number text is reset to format 0 with empty user text, so
                        // the checks below do not reject it.
                        if (numberTextBoxes[i].Text.Length == 0)
                        {
                            comboBoxAll[i].SelectedIndex = 0;
                            messageTextBoxes[i].Text = "";
                        }

                        // Formats 6 and 7 need at least 4 characters of user text. This check must
                        // stay ahead of the ':' check for the same formats, which reads the first
                        // character and relies on the text being non-empty.
                        if ((comboBoxAll[i].SelectedIndex == 6) || (comboBoxAll[i].SelectedIndex == 7))
                        {
                            if(messageTextBoxes[i].TextLength<4)
                            {
                                MessageBox.Show("User defined text cannot be less than 4 characters!", "Writing Parameters", MessageBoxButtons.OK,MessageBoxIcon.Hand);
                                return;
                            }
                        }

                        // Format 8 is accepted only when RecIndex is 96.
                        if ((comboBoxAll[i].SelectedIndex == 8)&&(RecIndex.SelectedIndex!=96))
                        {
                            MessageBox.Show("ISM Devices lost list format can not be used with this Alarm type!", "Writing Parameters", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        if ((comboBoxAll[i].SelectedIndex == 6) || (comboBoxAll[i].SelectedIndex == 7))
                        {
                            if (messageTextBoxes[i].Text[0]==':')
                            {
                                MessageBox.Show("User defined text cannot be start with ':' ", "Writing Parameters", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }

                    // Nothing is built without a RecIndex selection; the else below reports that.
                    if (RecIndex.Text != "")
                {
                    // MSGsCounter counts the texts already stored. Each store increments it first,
                    // so texts land at SMSstringArray[1], [2], and so on.
                    int MSGsCounter = 0;
                    String commandValue = "";
                    // Indexes 0 to 95 become two digits, e.g. 7 gives "07". Indexes 96 to 101 map
                    // to the two-letter codes below. Any other index leaves commandValue empty,
                    // giving "CFG=".
                    if (RecIndex.SelectedIndex < 96)
                    {
                        commandValue = RecIndex.SelectedIndex.ToString("00");
                    }
                    else
                        switch (RecIndex.SelectedIndex)
                        {
                            case 96:
                                commandValue = "IL";
                                break;
                            case 97:
                                commandValue = "PB";
                                break;
                            case 98:
                                commandValue = "CA";
                                break;
                            case 99:
                                commandValue = "EA";
                                break;
                            case 100:
                                commandValue = "LB";
                                break;
                            case 101:
                                commandValue = "SD";
                                break;
                        }

                    // Every text of this command starts with this prefix, and each split below
                    // restarts CommadString with the same prefix, so every stored part repeats it.
                    String CommadString = "CFG" + commandValue + "=";

                    Int32 msgLenth = 0;

                    // Alarms 0 to 95 carry free alarm text; indexes 96 and above carry a one-digit
                    // attention mode instead.
                    if (RecIndex.SelectedIndex < 96)
                    {
                        // The text "Network routers" is sent as "TAG". Non-empty text gets
                        // a '#' prefix when broadcast is checked, or '_' otherwise. Empty text
                        // clears the broadcast box instead.
                        String tmpAlarmString = atnTextBox.Text.Trim();
                        if (tmpAlarmString == "Network routers")
                            tmpAlarmString = "TAG";

                        if (tmpAlarmString != "")
                            if (Broadcast_checkBox_2.CheckState == CheckState.Checked)
                                tmpAlarmString = "#" + tmpAlarmString;
                            else
                                tmpAlarmString = "_" + tmpAlarmString;
                        else
                            Broadcast_checkBox_2.Checked = false;

                        if ((atnCheckBox.Checked))
                        {
                            // The length here includes the added prefix character. Example:
                            // RecIndex 5 and text "ABC" without broadcast give "_ABC"; 4 + 6 + 5 =
                            // 15 is under 155, so CommadString becomes "CFG05=ATN04_ABC".
                            msgLenth = tmpAlarmString.Length;
                            if ((msgLenth + CommadString.Length + 5) < 155)
                            {
                                CommadString += "ATN" + msgLenth.ToString("00") + tmpAlarmString;
                            }
                            else
                            {
                                // This split pattern is used throughout: the command so far is
                                // stored as the next text, and CommadString restarts with the
                                // prefix plus the field that did not fit.
                                MSGsCounter++;
                                SMSstringArray[MSGsCounter] = CommadString;
                                CommadString = "CFG" + commandValue + "=ATN" + msgLenth.ToString("00") + tmpAlarmString;

                            }

                        }

                    }
                    else
                    {
                        
                        // The attention mode is "0" when atn_fun_combo is on its first entry and
                        // "1" otherwise, or "2" when broadcast is also checked. For example, entry
                        // 2 with broadcast gives "ATN012".
                        String tempAlarmAttention = "0";
                        if (atn_fun_combo.SelectedIndex!=0)
                        {
                            tempAlarmAttention = "1";
                            if (Broadcast_checkBox_1.CheckState == CheckState.Checked)
                                tempAlarmAttention = "2";
                        }
                        else
                            Broadcast_checkBox_1.Checked = false;
                        
                        msgLenth = 1;
                        if ((msgLenth + CommadString.Length) < 155)
                        {
                            CommadString += "ATN" + msgLenth.ToString("00") + tempAlarmAttention;
                        }
                        else
                        {
                            MSGsCounter++;
                            SMSstringArray[MSGsCounter] = CommadString;
                            CommadString = "CFG" + commandValue + "=ATN" + msgLenth.ToString("00") + tempAlarmAttention;

                        }
                    }

                    if (buzCheckBox.Checked)
                    {
                        // Buzzer and relay fields are two digits, and combo indexes 61 and above
                        // are all sent as "99"; e.g. index 30 gives "BUZ30". Only the current
                        // length is tested against 155 here, not the length of the field being
                        // added.
                        if (CommadString.Length < 155)
                        {
                            if (buzNumericUpDown.SelectedIndex < 61)
                            {
                                CommadString += "BUZ" + buzNumericUpDown.SelectedIndex.ToString("00");
                            }
                            else
                            {
                                CommadString += "BUZ99";
                            }
                        }

                        else
                        {
                            if (buzNumericUpDown.SelectedIndex < 61)
                            {
                                // When the text has already reached 155 characters, the buzzer
                                // field starts the next text instead.
                                MSGsCounter++;
                                SMSstringArray[MSGsCounter] = CommadString;
                                CommadString = "CFG" + commandValue + "=BUZ" + buzNumericUpDown.SelectedIndex.ToString("00");
                            }
                            else
                            {
                                MSGsCounter++;
                                SMSstringArray[MSGsCounter] = CommadString;
                                CommadString = "CFG" + commandValue + "=BUZ99";
                            }
                        }

                    }

                    // Same layout and limits as the buzzer field, with the "RLY" tag.
                    if (rlyCheckBox.Checked)
                    {
                        if (CommadString.Length < 155)
                        {
                            if (rlyNumericUpDown.SelectedIndex < 61)
                            {
                                CommadString += "RLY" + rlyNumericUpDown.SelectedIndex.ToString("00");
                            }
                            else
                            {
                                CommadString += "RLY99";
                            }
                        }

                        else
                        {
                            if (rlyNumericUpDown.SelectedIndex < 61)
                            {
                                MSGsCounter++;
                                SMSstringArray[MSGsCounter] = CommadString;
                                CommadString = "CFG" + commandValue + "=RLY" + rlyNumericUpDown.SelectedIndex.ToString("00");
                            }
                            else
                            {
                                MSGsCounter++;
                                SMSstringArray[MSGsCounter] = CommadString;
                                CommadString = "CFG" + commandValue + "=RLY99";
                            }
                        }

                    }

                    // DTC carries the date/time format index as one digit; the length limit here
                    // is 156, one above the other fields.
                    if (dtcCheckBox.Checked)
                    {
                        if (CommadString.Length < 156)
                        {
                            CommadString += "DTC";
                            CommadString += dtcformatType.SelectedIndex.ToString("0");
                        }

                        else
                        {
                            MSGsCounter++;
                            SMSstringArray[MSGsCounter] = CommadString;
                            CommadString = "CFG" + commandValue + "=DTC";
                            CommadString += dtcformatType.SelectedIndex.ToString("0");
                        }


                        // Format 1 adds the user text with a two-digit length, e.g. "Hi" gives
                        // "DTS02Hi". Any other format adds an empty "DTS00" field.
                        if (dtcformatType.SelectedIndex == 1)
                        {
                            msgLenth = dtsTextBox.TextLength;
                            if ((msgLenth + CommadString.Length) < 155)
                            {
                                CommadString += "DTS" + msgLenth.ToString("00") + dtsTextBox.Text;
                            }
                            else
                            {
                                MSGsCounter++;
                                SMSstringArray[MSGsCounter] = CommadString;
                                CommadString = "CFG" + commandValue + "=DTS" + msgLenth.ToString("00") + dtsTextBox.Text;

                            }

                        }
                        else
                            if (CommadString.Length < 155)
                        {
                            CommadString += "DTS00";
                        }

                        else
                        {
                            {
                                MSGsCounter++;
                                SMSstringArray[MSGsCounter] = CommadString;
                                CommadString = "CFG" + commandValue + "=DTS00";


                            }
                        }


                    }

                    // Each checked row from 1 to 10 adds "N" + row + length + number text, e.g.
                    // row 3 with "12345" gives "N030512345". A T field describing that row's
                    // format follows.
                    for (int i = 1; i < numberTextBoxes.Length; i++)
                    {
                        if (checkBoxAll[i].Checked)
                        {
                            msgLenth = numberTextBoxes[i].TextLength;
                            if ((msgLenth + CommadString.Length) < 155)
                            {
                                CommadString += "N" + i.ToString("00") + msgLenth.ToString("00") + numberTextBoxes[i].Text;
                                                          }
                            else
                            {
                                MSGsCounter++;
                                SMSstringArray[MSGsCounter] = CommadString;
                                CommadString = "CFG" + commandValue + "=N" + i.ToString("00") + msgLenth.ToString("00") + numberTextBoxes[i].Text;
                            }

                            // Format 7 sends the user text after a ':' marker, with the length
                            // counting the marker too, e.g. "Door" on row 1 gives "T0105:Door".
                            if (comboBoxAll[i].SelectedIndex == 7)
                            {
                                msgLenth = messageTextBoxes[i].TextLength + 1;
                                if ((msgLenth + CommadString.Length) < 155)
                                {
                                    CommadString += "T" + i.ToString("00") + msgLenth.ToString("00") + ":" + messageTextBoxes[i].Text;
                                }
                                else
                                {
                                    MSGsCounter++;
                                    SMSstringArray[MSGsCounter] = CommadString;
                                    CommadString = "CFG" + commandValue + "=T" + i.ToString("00") + msgLenth.ToString("00") + ":" + messageTextBoxes[i].Text;
                                }
                            }

                            // Format 6 sends the user text without the marker. For any other
                            // format, the combo index itself is sent as a one-character T field,
                            // e.g. format 3 on row 2 gives "T02013".
                            else if (comboBoxAll[i].SelectedIndex == 6)
                            {
                                msgLenth = messageTextBoxes[i].TextLength;
                                if ((msgLenth + CommadString.Length) < 155)
                                {
                                    CommadString += "T" + i.ToString("00") + msgLenth.ToString("00") + messageTextBoxes[i].Text;
                                }
                                else
                                {
                                    MSGsCounter++;
                                    SMSstringArray[MSGsCounter] = CommadString;
                                    CommadString = "CFG" + commandValue + "=T" + i.ToString("00") + msgLenth.ToString("00") + messageTextBoxes[i].Text;
                                }
                            }
                            else
                            {
                                msgLenth = 1;
                                if ((msgLenth + CommadString.Length) < 155)
                                {
                                    CommadString += "T" + i.ToString("00") + "01" + comboBoxAll[i].SelectedIndex.ToString("0");
                                }
                                else
                                {
                                    MSGsCounter++;
                                    SMSstringArray[MSGsCounter] = CommadString;
                                    CommadString = "CFG" + commandValue + "=T" + i.ToString("00") + "01" + comboBoxAll[i].SelectedIndex.ToString("0");
                                }

                            }
                        }
                    }

                    // The AED field is added only for alarms 0 to 95 with AlarmsCheck set. It adds
                    // 45 characters ("AED40" plus 40 flags), and its split threshold is 105 rather
                    // than 155.
                    if ((RecIndex.SelectedIndex < 96) && (AlarmsCheck.Checked))
                    {
                        if (CommadString.Length < 105)
                        {
                            CommadString += "AED40";
                        }
                        else
                        {
                            MSGsCounter++;
                            SMSstringArray[MSGsCounter] = CommadString;
                            CommadString = "CFG" + commandValue + "=AED40";
                        }

                        // Builds a 40-character string of '0' and '1' flags. List items 0 to 30
                        // map to positions 0 to 30, the last three items map to 37, 38 and 39, and
                        // positions 31 to 36 stay '0'. The list needs at least 31 items for the
                        // loop below.
                        char[] alarmFlags = Enumerable.Repeat('0', 40).ToArray();

                        for (int i = 0; i < 31; i++)
                        {
                            if (AlarmsListBox.GetItemCheckState(i) == CheckState.Checked)
                                alarmFlags[i] = '1';
                        }

                        if (AlarmsListBox.GetItemCheckState(AlarmsListBox.Items.Count - 3) == CheckState.Checked)
                            alarmFlags[37] = '1';
                        if (AlarmsListBox.GetItemCheckState(AlarmsListBox.Items.Count - 2) == CheckState.Checked)
                            alarmFlags[38] = '1';
                        if (AlarmsListBox.GetItemCheckState(AlarmsListBox.Items.Count - 1) == CheckState.Checked)
                            alarmFlags[39] = '1';

                        CommadString += new string(alarmFlags);



                    }

                    // Final flush: CommadString always starts with "CFG", so the last part is
                    // always stored and MSGsCounter ends at 1 or more. Example: a command that
                    // split once gives two texts, the label "SMS 1/2" and a selector from 1 to 2,
                    // with text 1 shown.
                    SMS_textBox.Clear();
                    if (CommadString.Length > 0)
                        MSGsCounter++;
                    SMSstringArray[MSGsCounter] = CommadString;
                    if (MSGsCounter > 0)
                        SMS_textBox.Text = SMSstringArray[1];
                    SMS_label1.Text = "SMS 1/" + MSGsCounter.ToString();
                    // Send_All_SMS_CMD_Click reads this Maximum as the number of texts to send, so
                    // it must match the count stored above.
                    SMS_TotalSMSnumber.Maximum = MSGsCounter;
                    SMS_TotalSMSnumber.Value = 1;


                    tabControl1.SelectedTab = SMS;
                    return;
                }

                else
                    MessageBox.Show("Please choose an index to write!");
                
            }
            }
            
        }

        /// <summary>
        /// Reads the user name and password from the device, clearing the two boxes first.
        /// buttonUP_WritePressed is set even when there is no connection.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            UserName_textBox.Clear();
            Password_textBox.Clear();
            textBox1.BackColor = Color.Black;
            buttonUP_WritePressed = true;
            // A command is queued on commandCollection only when the port is open and
            // External_Mode_ON is set; nothing is written to the port directly here.
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                string CMD = "CFGUP?";
                commandCollection.Add(CMD);

                readingParameters = 1;
            }
            else
                MessageBox.Show("Couldn't read since there are no connections!");
        }
      
        /// <summary>
        /// Serial counterpart of the label64 SMS command: it builds the same length-prefixed
        /// "CFGUP=" string and queues it only after the user confirms.
        /// </summary>
        private void UP_buttonWrite_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Black;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                if (MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {

                    string CMD = "CFGUP=SUN" + UserName_textBox.TextLength.ToString("00") + UserName_textBox.Text
                        + "SPW" + Password_textBox.TextLength.ToString("00") + Password_textBox.Text;
                    commandCollection.Add(CMD);



                }
            }
            else
                MessageBox.Show("Couldn't write since there are no connections!");
        }

        /// <summary>
        /// Queues the text of Command_to_pic unchanged as a command.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            string CMD = "";

            textBox1.BackColor = Color.Black;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                CMD += Command_to_pic.Text;
                commandCollection.Add(CMD);
            }
            else
                MessageBox.Show("Couldn't read since there are no connections!");
        }

    
        private void button6_Click_1(object sender, EventArgs e)
        {
            // The typed text is appended to "AT!", e.g. typing "X" queues "AT!X".
            string CMD = "AT!";

            textBox1.BackColor = Color.Black;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                CMD += Command_to_pic.Text;
                commandCollection.Add(CMD);
            }
            else
                MessageBox.Show("Couldn't read since there are no connections!");
        }

       

        /// <summary>
        /// Queues "ISMAD?" and marks a read in progress. As with the user-name read,
        /// buttonDA_WritePressed is set before the connection check.
        /// </summary>
        private void ReadAlarmdeactivationbutton_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Black;
            buttonDA_WritePressed = true;
            if (serialPort1.IsOpen &&External_Mode_ON)
            {
                string CMD = "ISMAD?";
                commandCollection.Add(CMD);

                readingParameters = 1;
            }
            else
                MessageBox.Show("Couldn't read since there are no connections!");
        }

        private void WriteAlarmdeactivationbutton_Click(object sender, EventArgs e)
        {
            textBox1.BackColor = Color.Black;
            if (serialPort1.IsOpen && External_Mode_ON)
            {
                if (MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {

                    // Uses the same single-digit index encoding as the "CFGAD=" SMS command built
                    // from this combo box.
                    string CMD = "ISMAD=" + AlarmdeactivationComboBox.SelectedIndex.ToString("0");
                    commandCollection.Add(CMD);



                }
            }
            else
                MessageBox.Show("Couldn't write since there are no connections!");
        }
                    
        /// <summary>
        /// Pressing Enter in RecIndex reads that record from the device: the form is cleared
        /// through clearButton_Click first, then one query is queued.
        /// </summary>
        private void RecIndex_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                textBox1.BackColor = Color.Black;
                writeButtonPressed = true;
                clearButton_Click(new Object(), new EventArgs());
                if (serialPort1.IsOpen && External_Mode_ON)
                {
                    string CMD;
                    // Indexes 1 to 95 query by number, e.g. 12 gives "CFG12?". Other indexes use
                    // the letter codes below, and an index outside them queues a bare "CFG".
                    if ((RecIndex.SelectedIndex > 0) && (RecIndex.SelectedIndex < 96))
                    {
                        CMD = "CFG" + RecIndex.SelectedIndex.ToString("00") + "?";
                        commandCollection.Add(CMD);

                        readingParameters = 1;
                    }

                    else
                    {
                        CMD = "CFG";
                        switch (RecIndex.SelectedIndex)
                        {
                            case 0:
                                CMD += "00?";
                                break;
                            case 96:
                                CMD += "IL?";
                                break;
                            case 97:
                                CMD += "PB?";
                                break;
                            case 98:
                                CMD += "CA?";
                                break;
                            case 99:
                                CMD += "EA?";
                                break;
                            case 100:
                                CMD += "LB?";
                                break;
                            case 101:
                                CMD += "SD?";
                                break;
                        }
                        commandCollection.Add(CMD);
                        readingParameters = 1;
                    }


                }
                else
                    MessageBox.Show("Couldn't read since there are no connections!");
            }
        }

        /// <summary>
        /// Unchecks every alarm item; these items feed the AED flag string of the SMS command.
        /// </summary>
        private void UncheckMenu_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < AlarmsListBox.Items.Count; i++)
            {
                AlarmsListBox.SetItemChecked(i, false);
            }

        }

        /// <summary>
        /// Checks every alarm item, so every mapped AED flag becomes '1' on the next SMS build.
        /// </summary>
        private void CheckMenu_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < AlarmsListBox.Items.Count; i++)
            {
                AlarmsListBox.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// label65 shows the SMS length. Both send buttons are enabled only when there is both a
        /// phone text and an SMS text. cbPhone_TextChanged applies the same rule, so a change in
        /// either box re-evaluates it.
        /// </summary>
        private void SMS_textBox_TextChanged(object sender, EventArgs e)
        {
            label65.Text = SMS_textBox.Text.Length.ToString();

            if (cbPhone.Text.Length > 0 && SMS_textBox.Text.Length > 0)
            {
                buSend.Enabled = true;
                Send_All_SMS_CMD.Enabled = true;
            }
            else
            {
                buSend.Enabled = false;
                Send_All_SMS_CMD.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors the button rule in SMS_textBox_TextChanged; the two must be changed together.
        /// </summary>
        private void cbPhone_TextChanged(object sender, EventArgs e)
        {
            if (cbPhone.Text.Length > 0 && SMS_textBox.Text.Length > 0)
            {
                buSend.Enabled = true;
                Send_All_SMS_CMD.Enabled = true;
            }
            else
            {
                buSend.Enabled = false;
                Send_All_SMS_CMD.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the shown text only when there is something to copy.
        /// </summary>
        private void Copystrip_Click(object sender, EventArgs e)
        {
            if (SMS_textBox.Text.Length > 0)
                Clipboard.SetText(SMS_textBox.Text);
        }

        /// <summary>
        /// Red marks any part label other than "SMS 1/1", meaning a multi-text command or a later
        /// part being shown.
        /// </summary>
        private void SMS_label1_TextChanged(object sender, EventArgs e)
        {
            if (SMS_label1.Text != "SMS 1/1")
            {
                SMS_label1.ForeColor = Color.Red;
                
            }
            else
            {
                SMS_label1.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Queues every stored text to every number in cbPhone. The outer loop runs from
        /// SMSstringArray[1] to [Maximum], so all recipients get text 1 before text 2 is queued.
        /// The SMS box is left showing the last text.
        /// </summary>
        private void Send_All_SMS_CMD_Click(object sender, EventArgs e)
        {
          
                if (cbPhone.Text.Length < 1)
                    return;

                for (int part = 1; part < SMS_TotalSMSnumber.Maximum + 1; part++)
                {
                    SMS_textBox.Text = SMSstringArray[part];
                    SMS_label1.Text = "SMS " + part.ToString() + "/" + SMS_TotalSMSnumber.Maximum;

                    // Numbers may be separated by commas or semicolons. Each is trimmed and empty
                    // entries are skipped, e.g. "A, B;" gives A and B.
                    string strNumbers = cbPhone.Text.Replace(",", ";");
                    string[] splittedNumbers = strNumbers.Split(';');
                    foreach (string phone in splittedNumbers)
                    {
                        string tmpPhone = phone.Trim();
                        if (tmpPhone.Length == 0)
                            continue;
                        // Each text is both shown in the list view as an outgoing item and
                        // appended to the modem's outgoing SMS queue.
                        BradetoSms sms = new BradetoSms(tmpPhone, SMS_textBox.Text, BradetoSms.Directions.Outgoing);
                        SmsItem smsItem = new SmsItem(sms, true);
                        PostListViewItem(smsItem);

                        modem.Properties.OutgoingSmsQueue.AddLast(sms);
                    }

                }

            
        }

        /// <summary>
        /// The check box switches timer1 on or off directly.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            timer1.Enabled = checkBox1.Checked;
        }
    }
}
