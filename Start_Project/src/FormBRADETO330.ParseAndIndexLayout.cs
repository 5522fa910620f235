/*
 * Fills a device-settings form from a device reply and keeps the form consistent with the selected
 * device type. ParseCommand reads one reply string and checks boxes, fills text boxes and selects
 * radio buttons from the values it finds. indexComboBox_LeaveOrChange enables or hides whole
 * groups of controls for each index code. The checkbox and text-box handlers keep
 * label_t1..label_t10 and label28 telling the user whether original or user-defined text will be
 * used. timeButton_Click queues a clock command on commandCollection, and Form1_FormClosing stops
 * the worker threads and then closes serialPort1.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Start_Project
{
    public partial class FormBRADETO330 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parses one reply of the form two-letter prefix, ':' at index 2, payload from index 3.
        /// "OO" and "MN" replies are handled whole. Any other prefix is read as a run of
        /// three-character tags, each followed by its own data. For example "XX:BUZ05DTC1T0103ABC"
        /// sets buzNumericUpDown to 5, selects dtcRadioButton1 and puts "ABC" into t01TextBox.
        /// Controls are only set or checked for values that are present, so settings left over from
        /// an earlier reply stay as they were.
        /// </summary>
        private void ParseCommand(string s)
        {
            // The whole body runs only when the third character is ':'. A string shorter than
            // three characters throws IndexOutOfRangeException here.
            if (s[2] != '=' && s[2] == ':')
            {
                // The prefix match ignores case, so "oo:" is accepted too. The value digit is read
                // at s[3], so the string needs at least four characters.
                if (string.Compare(s, 0, "OO", 0, 2, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // '1' selects atnRadioButton... no, onoffRadioButton1; any other character,
                    // including a non-digit, selects onoffRadioButton2.
                    if (s[3] == '1') onoffRadioButton1.Checked = true;
                    else onoffRadioButton2.Checked = true;

                    onoffCheckBox.Checked = true;

                    // OO sets readingSpecialParameters and MN clears it, so an OO reply followed
                    // by an MN reply leaves the flag false.
                    readingSpecialParameters = true;

                    // Returns early, so nothing after the value digit in an OO reply is parsed.
                    return;
                }

                if (string.Compare(s, 0, "MN", 0, 2, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // Remove(0, 3) drops the prefix and colon and keeps the rest unchanged, for
                    // example "MN:ABC" gives "ABC".
                    mnTextBox.Text = s.Remove(0, 3);
                    mnCheckBox.Checked = true;
                    readingSpecialParameters = false;

                    return;
                }

                // Parsing starts at index 3, just past the colon. i is the single read cursor that
                // every case below advances past its own data.
                int len, totlen = s.Length, i = 3;

                // A new tag is read only while three full characters remain. One or two trailing
                // characters are ignored.
                while (i + 3 <= totlen)
                {
                    string word = s.Substring(i, 3);

                    i += 3;

                    // The switch compares tags exactly, with case, so "T01" (text with a length)
                    // and "t01" (flag only) are different tags with different layouts.
                    switch (word)
                    {
                        case "ATN":
                            // Reads a two-digit decimal length. For "12" this is ('1'-'0')*10 +
                            // '2' - '0' = 10 + 50 - 48 = 12. The length characters must be digits;
                            // anything else gives a wrong length.
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';

                            i += 2;

                            // A length of 1 carries a single flag character that picks a radio
                            // button. A longer value is treated as text. A length of 0 changes
                            // nothing.
                            if (len == 1)
                            {
                                if (s[i] == '1')
                                {
                                    atnRadioButton1.Checked = true;
                                }
                                else
                                {
                                    atnRadioButton2.Checked = true;
                                }

                                atnCheckBox2.Checked = true;
                            }
                            else if (len != 0)
                            {
                                // Substring throws ArgumentOutOfRangeException if the stated
                                // length runs past the end of s.
                                atnTextBox.Text = s.Substring(i, len);
                                atnCheckBox.Checked = true;
                            }

                            // Skips the data for every length, including 0, so the cursor lands on
                            // the next tag.
                            i += len;
                            break;

                        case "BUZ":
                            // BUZ has no length prefix: exactly two digits follow, for example
                            // "05" gives 5. Setting Value outside the control's Minimum..Maximum
                            // throws ArgumentOutOfRangeException.
                            buzNumericUpDown.Value = (s[i] - '0')*10 + (s[i + 1] - '0');
                            buzCheckBox.Checked = true;
                            i += 2;
                            break;

                        case "RLY":
                            // Same fixed two-digit layout as BUZ, and the same range limit applies
                            // to rlyNumericUpDown.
                            rlyNumericUpDown.Value = (s[i] - '0') * 10 + (s[i + 1] - '0');
                            rlyCheckBox.Checked = true;
                            i += 2;
                            break;

                        case "DTC":
                            // DTC carries one character with no length. '1' selects
                            // dtcRadioButton1 and shows the user-defined display note, '2' selects
                            // dtcRadioButton3, and anything else selects dtcRadioButton2.
                            if (s[i] == '1')
                            {
                                dtcRadioButton1.Checked = true;

                                label28.Visible = true;
                                label28.Text = "User defined text will be displayed.";

                            }
                            else if (s[i] == '2')
                                dtcRadioButton3.Checked = true;
                            else
                                dtcRadioButton2.Checked = true;

                            dtcCheckBox.Checked = true;
                            // Only the single DTC character is consumed.
                            i++;
                            break;

                        // DTS uses the same two-digit length prefix as ATN. A zero length leaves
                        // dtsTextBox and dtsCheckBox untouched.
                        case "DTS":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                dtsTextBox.Text = s.Substring(i, len);
                                dtsCheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // N01 to N10 share one layout: tag, two-digit length, then that many
                        // characters of text. For "N0103ABC", n01TextBox gets "ABC" and i advances
                        // 3 + 2 + 3 = 8.
                        case "N01":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                // Setting Text here also raises the text box's TextChanged event.
                                n01TextBox.Text = s.Substring(i, len);
                                n01CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same length-prefixed layout as N01, for the second number field.
                        case "N02":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                n02TextBox.Text = s.Substring(i, len);
                                n02CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same length-prefixed layout as N01.
                        case "N03":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                n03TextBox.Text = s.Substring(i, len);
                                n03CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same length-prefixed layout as N01.
                        case "N04":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                n04TextBox.Text = s.Substring(i, len);
                                n04CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same length-prefixed layout as N01.
                        case "N05":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                n05TextBox.Text = s.Substring(i, len);
                                n05CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same length-prefixed layout as N01.
                        case "N06":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                n06TextBox.Text = s.Substring(i, len);
                                n06CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same length-prefixed layout as N01.
                        case "N07":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                n07TextBox.Text = s.Substring(i, len);
                                n07CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same length-prefixed layout as N01.
                        case "N08":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                n08TextBox.Text = s.Substring(i, len);
                                n08CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same length-prefixed layout as N01.
                        case "N09":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                n09TextBox.Text = s.Substring(i, len);
                                n09CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same length-prefixed layout as N01, for the last number field.
                        case "N10":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                n10TextBox.Text = s.Substring(i, len);
                                n10CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // T01 to T10 use the N-field layout. Filling t01TextBox raises its
                        // TextChanged event, and checking t01CheckBox raises its CheckedChanged
                        // event, which updates label_t1 and unchecks info01CheckBox.
                        case "T01":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                t01TextBox.Text = s.Substring(i, len);
                                t01CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same layout as T01, feeding t02TextBox and t02CheckBox.
                        case "T02":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                t02TextBox.Text = s.Substring(i, len);
                                t02CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same layout as T01, for field 3.
                        case "T03":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                t03TextBox.Text = s.Substring(i, len);
                                t03CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same layout as T01, for field 4.
                        case "T04":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                t04TextBox.Text = s.Substring(i, len);
                                t04CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same layout as T01, for field 5.
                        case "T05":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                t05TextBox.Text = s.Substring(i, len);
                                t05CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same layout as T01, for field 6.
                        case "T06":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                t06TextBox.Text = s.Substring(i, len);
                                t06CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same layout as T01, for field 7.
                        case "T07":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                t07TextBox.Text = s.Substring(i, len);
                                t07CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same layout as T01, for field 8.
                        case "T08":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                t08TextBox.Text = s.Substring(i, len);
                                t08CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same layout as T01, for field 9.
                        case "T09":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                t09TextBox.Text = s.Substring(i, len);
                                t09CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // Same layout as T01, for field 10.
                        case "T10":
                            len = (s[i] - '0') * 10 + s[i + 1] - '0';
                            i += 2;
                            if (len != 0)
                            {
                                t10TextBox.Text = s.Substring(i, len);
                                t10CheckBox.Checked = true;
                            }
                            i += len;
                            break;

                        // The lowercase t01 to t10 tags only mark presence. Two data characters
                        // follow and are skipped without being read.
                        case "t01":
                            // A lowercase tag that comes after its uppercase T tag in the same
                            // reply leaves both boxes checked. In the reverse order, the T handler
                            // unchecks the info box.
                            info01CheckBox.Checked = true;
                            i += 2;
                            break;

                        // Presence flag for info02CheckBox; two characters skipped.
                        case "t02":
                            info02CheckBox.Checked = true;
                            i += 2;
                            break;

                        // Presence flag for info03CheckBox; two characters skipped.
                        case "t03":
                            info03CheckBox.Checked = true;
                            i += 2;
                            break;

                        // Presence flag for info04CheckBox; two characters skipped.
                        case "t04":
                            info04CheckBox.Checked = true;
                            i += 2;
                            break;

                        // Presence flag for info05CheckBox; two characters skipped.
                        case "t05":
                            info05CheckBox.Checked = true;
                            i += 2;
                            break;

                        // Presence flag for info06CheckBox; two characters skipped.
                        case "t06":
                            info06CheckBox.Checked = true;
                            i += 2;
                            break;

                        // Presence flag for info07CheckBox; two characters skipped.
                        case "t07":
                            info07CheckBox.Checked = true;
                            i += 2;
                            break;

                        // Presence flag for info08CheckBox; two characters skipped.
                        case "t08":
                            info08CheckBox.Checked = true;
                            i += 2;
                            break;

                        // Presence flag for info09CheckBox; two characters skipped.
                        case "t09":
                            info09CheckBox.Checked = true;
                            i += 2;
                            break;

                        // Presence flag for info10CheckBox; two characters skipped.
                        case "t10":
                            info10CheckBox.Checked = true;
                            i += 2;
                            break;

                        // For an unknown tag only its three characters are consumed. Whatever
                        // follows is then read as the next tag.
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Form is closing, so make sure the worker threads are closed,
        /// and the COM port is closed
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping timer1 first means no further Tick events are raised while the form shuts
            // down.
            timer1.Stop();
            mainForm = null;

            // keepRunning is cleared before the wait below. That wait blocks the UI thread,
            // checking every 250 ms, until neither serialPortReaderThread nor
            // serialPortWriterThread is alive. The port is closed only after that.
            keepRunning = false;

            //Just wait until worker threads exited
            while (serialPortReaderThread.IsAlive || serialPortWriterThread.IsAlive)
                System.Threading.Thread.Sleep(250);

            //Close serial port
            if (serialPort1.IsOpen)
            {
                // Only IOException and InvalidOperationException from Close are swallowed, so a
                // port error of those kinds does not stop the form from closing. Other exceptions
                // still propagate.
                try
                {
                    serialPort1.Close();
                }
                catch (IOException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
        }

        /// <summary>
        /// Queues a clock-set command built from the PC's local time. It only does this when
        /// serialPort1 is open and devStatusLed is green; otherwise it only shows a message.
        /// </summary>
        private void timeButton_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && devStatusLed.BackColor == System.Drawing.Color.Green)
            {
                DateTime now = DateTime.Now;
                // InvariantCulture keeps the digits culture-neutral. D2 pads every field to two
                // digits, so the result is always "AT!CDT" plus twelve digits in year, month, day,
                // hour, minute, second order. For example, month 3 becomes "03", and year % 100
                // keeps only the last two digits of the year.
                string command = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "AT!CDT{0:D2}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                    now.Year % 100,
                    now.Month,
                    now.Day,
                    now.Hour,
                    now.Minute,
                    now.Second);

                // The command is added to commandCollection rather than written to the port here.
                commandCollection.Add(command);
            }
            else
                MessageBox.Show("Couldn't write since there are no connections!");
        }

        /// <summary>
        /// Both SelectedIndexChanged and Leave run the same layout logic, so typed text and list
        /// picks give the same result.
        /// </summary>
        private void indexComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            indexComboBox_LeaveOrChange();
        }

        private void indexComboBox_Leave(object sender, EventArgs e)
        {
            indexComboBox_LeaveOrChange();
        }

        /// <summary>
        /// Chooses a control layout from the exact, case-sensitive text of indexComboBox. The cases
        /// are "UN", "SD", "PB"/"LB", empty, and any other text. Each branch sets the Enabled and
        /// Visible state of the whole ATN, BUZ/relay, T-field and group-box set, so switching type
        /// never keeps the previous type's layout.
        /// </summary>
        private void indexComboBox_LeaveOrChange()
        {
            if (indexComboBox.Text == "UN")
            {
                #region index UN

                // For UN, SD, PB and LB, the ATN on/off controls (atnCheckBox2 and panel4) are
                // enabled. The free-text ATN field is disabled and cleared.
                atnCheckBox2.Enabled = true;
                panel4.Enabled = true;
                atnCheckBox.Enabled = false;
                atnTextBox.Enabled = false;
                atnCheckBox.Checked = false;
                atnTextBox.Text = "";

                buzCheckBox.Enabled = true;
                rlyCheckBox.Enabled = true;
                buzNumericUpDown.Enabled = true;
                rlyNumericUpDown.Enabled = true;

                // UN disables and unchecks all ten T fields. Unchecking each T box runs its
                // CheckedChanged handler, which hides its label unless the matching info box is
                // checked.
                t01TextBox.Enabled = false;
                t02TextBox.Enabled = false;
                t03TextBox.Enabled = false;
                t04TextBox.Enabled = false;
                t05TextBox.Enabled = false;
                t06TextBox.Enabled = false;
                t07TextBox.Enabled = false;
                t08TextBox.Enabled = false;
                t09TextBox.Enabled = false;
                t10TextBox.Enabled = false;
                t01CheckBox.Enabled = false;
                t02CheckBox.Enabled = false;
                t03CheckBox.Enabled = false;
                t04CheckBox.Enabled = false;
                t05CheckBox.Enabled = false;
                t06CheckBox.Enabled = false;
                t07CheckBox.Enabled = false;
                t08CheckBox.Enabled = false;
                t09CheckBox.Enabled = false;
                t10CheckBox.Enabled = false;
                t01CheckBox.Checked = false;
                t02CheckBox.Checked = false;
                t03CheckBox.Checked = false;
                t04CheckBox.Checked = false;
                t05CheckBox.Checked = false;
                t06CheckBox.Checked = false;
                t07CheckBox.Checked = false;
                t08CheckBox.Checked = false;
                t09CheckBox.Checked = false;
                t10CheckBox.Checked = false;

                // UN shows the ATN-active, buzzer/relay, LCD and telephone groups, hides the text
                // group, and shows pictureBox1 and label5. Only UN shows those last two.
                groupBox_ATN_Tel.Visible = false;
                groupBox_ATN_Active.Visible = true;
                groupBox_BUZ_RELAY.Visible = true;

                groupBox_LCD_Text.Visible = true;
                groupBox_TEL_Number.Visible = true;
                groupBox_Text.Visible = false;

                pictureBox1.Visible = true;
                label5.Visible = true;
                #endregion
            }
            else if (indexComboBox.Text == "SD")
            {
                #region index SD

                // SD uses the same ATN setup as UN.
                atnCheckBox2.Enabled = true;
                panel4.Enabled = true;
                atnCheckBox.Enabled = false;
                atnTextBox.Enabled = false;
                atnCheckBox.Checked = false;
                atnTextBox.Text = "";

                // SD forces dtcRadioButton1 and unchecks and disables the buzzer and relay
                // options.
                dtcRadioButton1.Checked = true;
                buzCheckBox.Checked = false;
                buzCheckBox.Enabled = false;
                rlyCheckBox.Checked = false;
                rlyCheckBox.Enabled = false;
                buzNumericUpDown.Enabled = false;
                rlyNumericUpDown.Enabled = false;

                // SD re-enables all T fields but leaves their checked state as it was.
                t01TextBox.Enabled = true;
                t02TextBox.Enabled = true;
                t03TextBox.Enabled = true;
                t04TextBox.Enabled = true;
                t05TextBox.Enabled = true;
                t06TextBox.Enabled = true;
                t07TextBox.Enabled = true;
                t08TextBox.Enabled = true;
                t09TextBox.Enabled = true;
                t10TextBox.Enabled = true;
                t01CheckBox.Enabled = true;
                t02CheckBox.Enabled = true;
                t03CheckBox.Enabled = true;
                t04CheckBox.Enabled = true;
                t05CheckBox.Enabled = true;
                t06CheckBox.Enabled = true;
                t07CheckBox.Enabled = true;
                t08CheckBox.Enabled = true;
                t09CheckBox.Enabled = true;
                t10CheckBox.Enabled = true;

                groupBox_ATN_Tel.Visible = false;
                groupBox_ATN_Active.Visible = true;
                groupBox_BUZ_RELAY.Visible = false;

                groupBox_LCD_Text.Visible = true;
                groupBox_TEL_Number.Visible = true;
                groupBox_Text.Visible = true;

                // pictureBox1 and label5 are hidden for every type except UN.
                pictureBox1.Visible = false;
                label5.Visible = false;

                // dtcRadioButton1 is selected again at the end of the branch, after all the other
                // control changes.
                dtcRadioButton1.Checked = true;
                #endregion
            }
            else if (indexComboBox.Text == "PB" || indexComboBox.Text == "LB")
            {
                #region index PB,LB
                // PB and LB share one layout: the same ATN setup as UN and SD, but with buzzer and
                // relay left enabled.
                atnCheckBox2.Enabled = true;
                panel4.Enabled = true;
                atnCheckBox.Enabled = false;
                atnTextBox.Enabled = false;
                atnCheckBox.Checked = false;
                atnTextBox.Text = "";

                // dtcRadioButton1 is forced here and again at the end of the branch. It is also
                // the only DTC choice dtcRadioButton2's handlers allow for PB, LB and SD.
                dtcRadioButton1.Checked = true;
                buzCheckBox.Enabled = true;
                rlyCheckBox.Enabled = true;
                buzNumericUpDown.Enabled = true;
                rlyNumericUpDown.Enabled = true;

                t01TextBox.Enabled = true;
                t02TextBox.Enabled = true;
                t03TextBox.Enabled = true;
                t04TextBox.Enabled = true;
                t05TextBox.Enabled = true;
                t06TextBox.Enabled = true;
                t07TextBox.Enabled = true;
                t08TextBox.Enabled = true;
                t09TextBox.Enabled = true;
                t10TextBox.Enabled = true;
                t01CheckBox.Enabled = true;
                t02CheckBox.Enabled = true;
                t03CheckBox.Enabled = true;
                t04CheckBox.Enabled = true;
                t05CheckBox.Enabled = true;
                t06CheckBox.Enabled = true;
                t07CheckBox.Enabled = true;
                t08CheckBox.Enabled = true;
                t09CheckBox.Enabled = true;
                t10CheckBox.Enabled = true;

                groupBox_ATN_Tel.Visible = false;
                groupBox_ATN_Active.Visible = true;
                groupBox_BUZ_RELAY.Visible = true;

                groupBox_LCD_Text.Visible = true;
                groupBox_TEL_Number.Visible = true;
                groupBox_Text.Visible = true;

                pictureBox1.Visible = false;
                label5.Visible = false;

                // Final re-selection of dtcRadioButton1 after the rest of the PB/LB layout is
                // applied.
                dtcRadioButton1.Checked = true;
                #endregion
            }
            else if (indexComboBox.Text == "")
            {
                #region index ""
                // With empty text, both ATN inputs are disabled, atnCheckBox2 is unchecked and
                // atnRadioButton1 is reset as the default.
                atnCheckBox.Enabled = false;
                atnTextBox.Enabled = false;

                atnCheckBox2.Enabled = false;
                panel4.Enabled = false;
                atnCheckBox2.Checked = false;
                atnRadioButton1.Checked = true;

                buzCheckBox.Enabled = true;
                rlyCheckBox.Enabled = true;
                buzNumericUpDown.Enabled = true;
                rlyNumericUpDown.Enabled = true;

                // With empty text, all T fields are enabled, as for PB, LB and other types.
                t01TextBox.Enabled = true;
                t02TextBox.Enabled = true;
                t03TextBox.Enabled = true;
                t04TextBox.Enabled = true;
                t05TextBox.Enabled = true;
                t06TextBox.Enabled = true;
                t07TextBox.Enabled = true;
                t08TextBox.Enabled = true;
                t09TextBox.Enabled = true;
                t10TextBox.Enabled = true;
                t01CheckBox.Enabled = true;
                t02CheckBox.Enabled = true;
                t03CheckBox.Enabled = true;
                t04CheckBox.Enabled = true;
                t05CheckBox.Enabled = true;
                t06CheckBox.Enabled = true;
                t07CheckBox.Enabled = true;
                t08CheckBox.Enabled = true;
                t09CheckBox.Enabled = true;
                t10CheckBox.Enabled = true;

                groupBox_ATN_Tel.Visible = false;
                groupBox_ATN_Active.Visible = true;
                groupBox_BUZ_RELAY.Visible = true;

                groupBox_LCD_Text.Visible = true;
                groupBox_TEL_Number.Visible = true;
                groupBox_Text.Visible = true;

                pictureBox1.Visible = false;
                label5.Visible = false;
                #endregion
            }
            else
            {
                #region other model

                // Any other text enables the free-text ATN field, disables the on/off panel,
                // unchecks both ATN boxes, and swaps groupBox_ATN_Active for groupBox_ATN_Tel.
                atnCheckBox.Enabled = true;
                atnTextBox.Enabled = true;

                atnCheckBox2.Enabled = false;
                panel4.Enabled = false;

                atnCheckBox.Checked = false;
                atnCheckBox2.Checked = false;

                buzCheckBox.Enabled = true;
                rlyCheckBox.Enabled = true;
                buzNumericUpDown.Enabled = true;
                rlyNumericUpDown.Enabled = true;

                t01TextBox.Enabled = true;
                t02TextBox.Enabled = true;
                t03TextBox.Enabled = true;
                t04TextBox.Enabled = true;
                t05TextBox.Enabled = true;
                t06TextBox.Enabled = true;
                t07TextBox.Enabled = true;
                t08TextBox.Enabled = true;
                t09TextBox.Enabled = true;
                t10TextBox.Enabled = true;
                t01CheckBox.Enabled = true;
                t02CheckBox.Enabled = true;
                t03CheckBox.Enabled = true;
                t04CheckBox.Enabled = true;
                t05CheckBox.Enabled = true;
                t06CheckBox.Enabled = true;
                t07CheckBox.Enabled = true;
                t08CheckBox.Enabled = true;
                t09CheckBox.Enabled = true;
                t10CheckBox.Enabled = true;

                // This is the only branch that shows groupBox_ATN_Tel and hides
                // groupBox_ATN_Active.
                groupBox_ATN_Tel.Visible = true;
                groupBox_ATN_Active.Visible = false;
                groupBox_BUZ_RELAY.Visible = true;

                groupBox_LCD_Text.Visible = true;
                groupBox_TEL_Number.Visible = true;
                groupBox_Text.Visible = true;

                pictureBox1.Visible = false;
                label5.Visible = false;

                #endregion
            }
        }

        /// <summary>
        /// For PB, LB and SD this handler pushes the selection back to dtcRadioButton1. It runs on
        /// both check and uncheck, since CheckedChanged fires for both.
        /// </summary>
        private void dtcRadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (indexComboBox.Text == "PB" || indexComboBox.Text == "LB" || indexComboBox.Text == "SD")
            {
                dtcRadioButton1.Checked = true;
            }
        }

        private void dtsTextBox_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Initialises both index lists to their first entry, then adapts the form to the "Level"
        /// value read from the registry.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            indexComboBox.SelectedIndex = 0;
            // RecIndex_SelectedIndexChanged copies this index into indexComboBox, so the two lists
            // rely on having matching item order.
            RecIndex.SelectedIndex = 0;

            // Registry.GetValue returns the given default when the value is absent and null when
            // the key itself is absent. The cast throws InvalidCastException if the stored value
            // is not a string.
            string level = (string)Registry.GetValue(keyName, "Level", "Level does not exist.");

            if (level != null)
            {
                // "OnlyBRADETO" and "OnlyUTV" get the same setup: fixed password text with the box
                // disabled, the custom-command group shown at a fixed position, and the clock
                // button hidden. Any other level leaves the designer defaults.
                if (level == "OnlyBRADETO")
                {
                    passwordTextBox.Text = "DEVICE_PASSWORD";
                    passwordTextBox.Enabled = false;
                    Send_Custom_Command_groupBox1.Visible = true;
                    Send_Custom_Command_groupBox1.Location = new System.Drawing.Point(597, 108);
                    timeButton.Visible = false;
                }
                else if (level == "OnlyUTV")
                {
                    passwordTextBox.Text = "DEVICE_PASSWORD";
                    passwordTextBox.Enabled = false;
                    Send_Custom_Command_groupBox1.Visible = true;
                    Send_Custom_Command_groupBox1.Location = new System.Drawing.Point(597, 108);
                    timeButton.Visible = false;
                }
            }
        }

        private void dtsCheckBox_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// t01CheckBox and info01CheckBox act as exclusive choices sharing label_t1. Checking this
        /// box shows the label, picks its text from whether t01TextBox is empty, and unchecks the
        /// info box.
        /// </summary>
        private void t01CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (t01CheckBox.Checked)
            {
                label_t1.Visible = true;
                if (t01TextBox.Text == "")
                    label_t1.Text = "The original text/SMS will be sent.";
                else
                    label_t1.Text = "User defined text will be sent.";

                info01CheckBox.Checked = false;
            }
            else
            {
                // When this box is unchecked, label_t1 stays visible if info01CheckBox still uses
                // it.
                if (!info01CheckBox.Checked)
                    label_t1.Visible = false;
            }
        }

        /// <summary>
        /// Same rules as t01CheckBox for field 2: it is exclusive with info02CheckBox and shares
        /// label_t2.
        /// </summary>
        private void t02CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (t02CheckBox.Checked)
            {
                label_t2.Visible = true;
                if (t02TextBox.Text == "")
                    label_t2.Text = "The original text/SMS will be sent.";
                else
                    label_t2.Text = "User defined text will be sent.";

                info02CheckBox.Checked = false;
            }
            else
            {
                if (!info02CheckBox.Checked)
                    label_t2.Visible = false;
            }
        }

        /// <summary>
        /// Same rules as t01CheckBox for field 3 and label_t3.
        /// </summary>
        private void t03CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (t03CheckBox.Checked)
            {
                label_t3.Visible = true;
                if (t03TextBox.Text == "")
                    label_t3.Text = "The original text/SMS will be sent.";
                else
                    label_t3.Text = "User defined text will be sent.";

                info03CheckBox.Checked = false;
            }
            else
            {
                if (!info03CheckBox.Checked)
                    label_t3.Visible = false;
            }
        }

        /// <summary>
        /// Same rules as t01CheckBox for field 4 and label_t4.
        /// </summary>
        private void t04CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (t04CheckBox.Checked)
            {
                label_t4.Visible = true;
                if (t04TextBox.Text == "")
                    label_t4.Text = "The original text/SMS will be sent.";
                else
                    label_t4.Text = "User defined text will be sent.";

                info04CheckBox.Checked = false;
            }
            else
            {
                if (!info04CheckBox.Checked)
                    label_t4.Visible = false;
            }
        }

        /// <summary>
        /// Same rules as t01CheckBox for field 5 and label_t5.
        /// </summary>
        private void t05CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (t05CheckBox.Checked)
            {
                label_t5.Visible = true;
                if (t05TextBox.Text == "")
                    label_t5.Text = "The original text/SMS will be sent.";
                else
                    label_t5.Text = "User defined text will be sent.";

                info05CheckBox.Checked = false;
            }
            else
            {
                if (!info05CheckBox.Checked)
                    label_t5.Visible = false;
            }
        }

        /// <summary>
        /// Same rules as t01CheckBox for field 6 and label_t6.
        /// </summary>
        private void t06CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (t06CheckBox.Checked)
            {
                label_t6.Visible = true;
                if (t06TextBox.Text == "")
                    label_t6.Text = "The original text/SMS will be sent.";
                else
                    label_t6.Text = "User defined text will be sent.";

                info06CheckBox.Checked = false;
            }
            else
            {
                if (!info06CheckBox.Checked)
                    label_t6.Visible = false;
            }
        }

        /// <summary>
        /// Same rules as t01CheckBox for field 7 and label_t7.
        /// </summary>
        private void t07CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (t07CheckBox.Checked)
            {
                label_t7.Visible = true;
                if (t07TextBox.Text == "")
                    label_t7.Text = "The original text/SMS will be sent.";
                else
                    label_t7.Text = "User defined text will be sent.";

                info07CheckBox.Checked = false;
            }
            else
            {
                if (!info07CheckBox.Checked)
                    label_t7.Visible = false;
            }
        }

        /// <summary>
        /// Same rules as t01CheckBox for field 8 and label_t8.
        /// </summary>
        private void t08CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (t08CheckBox.Checked)
            {
                label_t8.Visible = true;
                if (t08TextBox.Text == "")
                    label_t8.Text = "The original text/SMS will be sent.";
                else
                    label_t8.Text = "User defined text will be sent.";

                info08CheckBox.Checked = false;
            }
            else
            {
                if (!info08CheckBox.Checked)
                    label_t8.Visible = false;
            }
        }

        /// <summary>
        /// Same rules as t01CheckBox for field 9 and label_t9.
        /// </summary>
        private void t09CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (t09CheckBox.Checked)
            {
                label_t9.Visible = true;
                if (t09TextBox.Text == "")
                    label_t9.Text = "The original text/SMS will be sent.";
                else
                    label_t9.Text = "User defined text will be sent.";

                info09CheckBox.Checked = false;
            }
            else
            {
                if (!info09CheckBox.Checked)
                    label_t9.Visible = false;
            }
        }

        /// <summary>
        /// Same rules as t01CheckBox for field 10 and label_t10.
        /// </summary>
        private void t10CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (t10CheckBox.Checked)
            {
                label_t10.Visible = true;
                if (t10TextBox.Text == "")
                    label_t10.Text = "The original text/SMS will be sent.";
                else
                    label_t10.Text = "User defined text will be sent.";

                info10CheckBox.Checked = false;
            }
            else
            {
                if (!info10CheckBox.Checked)
                    label_t10.Visible = false;
            }
        }

        /// <summary>
        /// Keeps label_t1 in step with the text as it is typed or filled in by ParseCommand. The
        /// update is skipped while info01CheckBox is checked, so text set for the info mode is not
        /// overwritten. The text is updated even while the label is hidden.
        /// </summary>
        private void t01TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!info01CheckBox.Checked)
            {
                if (t01TextBox.Text == "")
                    label_t1.Text = "The original text/SMS will be sent.";
                else
                    label_t1.Text = "User defined text will be sent.";
            }
        }

        /// <summary>
        /// Same update rule as t01TextBox, for label_t2.
        /// </summary>
        private void t02TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!info02CheckBox.Checked)
            {
                if (t02TextBox.Text == "")
                    label_t2.Text = "The original text/SMS will be sent.";
                else
                    label_t2.Text = "User defined text will be sent.";
            }
        }

        /// <summary>
        /// Same update rule as t01TextBox, for label_t3.
        /// </summary>
        private void t03TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!info03CheckBox.Checked)
            {
                if (t03TextBox.Text == "")
                    label_t3.Text = "The original text/SMS will be sent.";
                else
                    label_t3.Text = "User defined text will be sent.";
            }
        }

        /// <summary>
        /// Same update rule as t01TextBox, for label_t4.
        /// </summary>
        private void t04TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!info04CheckBox.Checked)
            {
                if (t04TextBox.Text == "")
                    label_t4.Text = "The original text/SMS will be sent.";
                else
                    label_t4.Text = "User defined text will be sent.";
            }
        }

        /// <summary>
        /// Same update rule as t01TextBox, for label_t5.
        /// </summary>
        private void t05TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!info05CheckBox.Checked)
            {
                if (t05TextBox.Text == "")
                    label_t5.Text = "The original text/SMS will be sent.";
                else
                    label_t5.Text = "User defined text will be sent.";
            }
        }

        /// <summary>
        /// Same update rule as t01TextBox, for label_t6.
        /// </summary>
        private void t06TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!info06CheckBox.Checked)
            {
                if (t06TextBox.Text == "")
                    label_t6.Text = "The original text/SMS will be sent.";
                else
                    label_t6.Text = "User defined text will be sent.";
            }
        }

        /// <summary>
        /// Same update rule as t01TextBox, for label_t7.
        /// </summary>
        private void t07TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!info07CheckBox.Checked)
            {
                if (t07TextBox.Text == "")
                    label_t7.Text = "The original text/SMS will be sent.";
                else
                    label_t7.Text = "User defined text will be sent.";
            }
        }

        /// <summary>
        /// Same update rule as t01TextBox, for label_t8.
        /// </summary>
        private void t08TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!info08CheckBox.Checked)
            {
                if (t08TextBox.Text == "")
                    label_t8.Text = "The original text/SMS will be sent.";
                else
                    label_t8.Text = "User defined text will be sent.";
            }
        }

        /// <summary>
        /// Same update rule as t01TextBox, for label_t9.
        /// </summary>
        private void t09TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!info09CheckBox.Checked)
            {
                if (t09TextBox.Text == "")
                    label_t9.Text = "The original text/SMS will be sent.";
                else
                    label_t9.Text = "User defined text will be sent.";
            }
        }

        /// <summary>
        /// Same update rule as t01TextBox, for label_t10.
        /// </summary>
        private void t10TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!info10CheckBox.Checked)
            {
                if (t10TextBox.Text == "")
                    label_t10.Text = "The original text/SMS will be sent.";
                else
                    label_t10.Text = "User defined text will be sent.";
            }
        }


        /// <summary>
        /// label28 reflects only whether dtsTextBox is empty. Unlike the T labels, there is no
        /// checkbox condition.
        /// </summary>
        private void dtsTextBox_TextChanged_1(object sender, EventArgs e)
        {
            if (dtsTextBox.Text == "")
                label28.Text = "The original text/SMS will be displayed.";
            else
                label28.Text = "User defined text will be displayed.";
        }

        /// <summary>
        /// Acts only when dtcRadioButton2 becomes checked. For SD, PB and LB it switches back to
        /// dtcRadioButton1. For any other type it shows the original-text note and hides and
        /// unchecks the DTS controls, so no user-defined display text stays selected.
        /// </summary>
        private void dtcRadioButton2_CheckedChanged_1(object sender, EventArgs e)
        {
            if (dtcRadioButton2.Checked)
            {
                if (indexComboBox.Text == "SD" || indexComboBox.Text == "PB" || indexComboBox.Text == "LB")
                    dtcRadioButton1.Checked = true;
                else
                {
                    label28.Visible = true;
                    label28.Text = "The original text/SMS will be displayed.";
                    dtsTextBox.Visible = false;
                    dtsCheckBox.Visible = false;
                    dtsCheckBox.Checked = false;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Mirrors the RecIndex selection into indexComboBox by position. An index beyond
        /// indexComboBox's item count makes the setter throw ArgumentOutOfRangeException.
        /// </summary>
        private void RecIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            indexComboBox.SelectedIndex = RecIndex.SelectedIndex;
        }

    }
}
