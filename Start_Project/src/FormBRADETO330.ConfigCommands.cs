/*
 * Builds text commands for a serial-connected unit from the form's controls and adds them to
 * commandCollection, which every handler here uses as its only output. The write handler walks the
 * configuration fields in a fixed order. It appends each checked field onto a "CFG<index>=" string
 * as a tag, an optional two-digit length and a value, and it starts a new string with the same
 * prefix when the current one gets too long. The read, special, factory-reset and read-all
 * handlers each queue one fixed command, and the password handler queues the typed password. Every
 * handler except the password one needs the port open and devStatusLed green, which the password
 * handler's own message treats as the unit already being in external mode; the password handler
 * needs the opposite. readButton_Click clears the whole form before it queues its query.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace Start_Project
{
    public partial class FormBRADETO330 : Form
    {
        /// <summary>
        /// Builds one or more configuration commands for the selected index from every checked
        /// field and queues them, in the order the field blocks appear below. output holds the
        /// command being filled. When a field does not fit, the filled command is queued and a new
        /// one starting with the same "CFG&lt;index&gt;=" prefix takes that field, so each queued
        /// command names its index by itself. Nothing is built or queued unless the user confirms.
        /// </summary>
        private void writeButton_Click(object sender, EventArgs e)
        {
            string output;
            int length;
            // All three conditions must hold: the port is open, the status shows green, and an
            // index is chosen. The else branch reports an empty index or a missing connection.
            if (serialPort1.IsOpen && devStatusLed.BackColor == Color.Green && (indexComboBox.Text != ""))
            {
                    // The confirmation comes before any command is built, so answering No leaves
                    // commandCollection untouched.
                    DialogResult result = MessageBox.Show
                    (
                    "Are you sure?",
                    "Writing Parameters",
                    MessageBoxButtons.YesNo
                    );
                    if (result == DialogResult.Yes)
                    {
                        // The two named indexes map to the fixed codes "00" and "01", and any
                        // other entry is used as typed. Choosing "05" gives the prefix "CFG05="
                        // and choosing "UN" gives "CFG00=".
                        string indexCode = "";
                        if (indexComboBox.Text == "UN")
                            indexCode = "00";
                        else if (indexComboBox.Text == "PB")
                            indexCode = "01";
                        else
                            indexCode = indexComboBox.Text;
                        // indexCode is kept so that every command started after a split repeats this
                        // same prefix.
                        output = "CFG" + indexCode + "=";

                        #region ATN
                        // Text fields are written as the tag, the text length as two digits, then
                        // the text. A 7-character entry "1234567" becomes "ATN071234567".
                        if (atnCheckBox.Checked)
                        {
                            length = atnTextBox.TextLength;
                            // The fit test adds the entry's text length to the current command
                            // length and compares the sum with 155. With output at 150 characters
                            // and a 10-character entry, 160 is not below 155, so the else branch
                            // runs.
                            if (length + output.Length < 155)
                            {
                                output = output + "ATN" + length.ToString("00") + atnTextBox.Text;
                            }
                            else
                            {
                                // The command built so far is queued as it stands, and this field
                                // opens a new command, such as "CFG05=ATN10" followed by the 10
                                // characters.
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "ATN" + length.ToString("00") + atnTextBox.Text;
                            }

                        }
                        #endregion

                        #region ATN?
                        // A second use of the ATN tag, with a fixed length of 1 and a single
                        // digit. With both ATN boxes checked, the command holds two ATN entries,
                        // the text one first.
                        if (atnCheckBox2.Checked)
                        {
                            // length is fixed here, so both the fit test and the "01" length
                            // digits are independent of any text box.
                            length = 1; // for the parameter '0' or '1'
                            if (length + output.Length < 155)
                            {
                                output = output + "ATN" + length.ToString("00");
                                // The digit is "1" when atnRadioButton1 is checked and "0" for any
                                // other choice.
                                if (atnRadioButton1.Checked)
                                    output = output + "1";
                                else
                                    output = output + "0";
                            }
                            else
                            {
                                // Same encoding as the branch above, placed at the start of a new
                                // command.
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "ATN" + length.ToString("00");
                                if (atnRadioButton1.Checked)
                                    output = output + "1";
                                else
                                    output = output + "0";

                            }
                        }
                        #endregion

                        #region BUZ
                        // The spinner value is written in at least two digits with no length
                        // field, so a value of 5 gives "BUZ05".
                        if (buzCheckBox.Checked)
                        {
                            // Only the current command length is compared here, because the entry
                            // does not come from a text box.
                            if (output.Length < 155)
                                output = output + "BUZ" + buzNumericUpDown.Value.ToString("00");
                            else
                            {
                                commandCollection.Add(output);
                                // After a split the new command starts with BUZ, for example
                                // "CFG05=BUZ05".
                                output = "CFG" + indexCode + "=" + "BUZ" + buzNumericUpDown.Value.ToString("00");
                            }
                        }
                        #endregion

                        #region RLY
                        // RLY follows the same rule as BUZ, so a value of 12 appends "RLY12".
                        if (rlyCheckBox.Checked)
                        {
                            if (output.Length < 155)
                                output = output + "RLY" + rlyNumericUpDown.Value.ToString("00");
                            else
                            {
                                // As with BUZ, the spinner value opens the new command right after
                                // the prefix.
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "RLY" + rlyNumericUpDown.Value.ToString("00");
                            }
                        }
                        #endregion

                        #region DTC
                        // DTC takes one digit and no length field: "1" for dtcRadioButton1, "0"
                        // for dtcRadioButton2, and "2" when neither is checked.
                        if (dtcCheckBox.Checked)
                        {
                            if (output.Length < 156)
                            {
                                output = output + "DTC";
                                if (dtcRadioButton1.Checked)
                                    output = output + "1";
                                else if (dtcRadioButton2.Checked)
                                    output = output + "0";
                                else
                                    output = output + "2";
                            }
                            else
                            {
                                // The new command carries DTC first, followed by whichever later
                                // fields still fit.
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "DTC";
                                if (dtcRadioButton1.Checked)
                                    output = output + "1";
                                else if (dtcRadioButton2.Checked)
                                    output = output + "0";
                                else
                                    output = output + "2";
                            }
                        }
                        #endregion

                        #region DTS
                        // DTS is encoded like ATN: the tag, the text length as two digits, then
                        // the text.
                        if (dtsCheckBox.Checked)
                        {
                            length = dtsTextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "DTS" + length.ToString("00") + dtsTextBox.Text;
                            }
                            else
                            {
                                // DTS moves to the new command with its length digits, so the unit
                                // still gets the full entry in one piece.
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "DTS" + length.ToString("00") + dtsTextBox.Text;
                            }
                        }
                        #endregion

                        #region NO 1
                        // From here the numbered fields run N01, T01, then the ten info flags,
                        // then N02, T02 through N10, T10. This order is the order in which they
                        // appear in the queued commands.
                        if (n01CheckBox.Checked)
                        {
                            length = n01TextBox.TextLength;
                            // Same fit test as ATN: text length plus current command length must
                            // stay below 155.
                            if (length + output.Length < 155)
                            {
                                output = output + "N01" + length.ToString("00") + n01TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "N01" + length.ToString("00") + n01TextBox.Text;
                            }
                        }
                        #endregion

                        #region TIME 1
                        // T01 comes straight after N01, so a pair stays in one command unless the
                        // time text is what forces the split.
                        if (t01CheckBox.Checked)
                        {
                            length = t01TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "T01" + length.ToString("00") + t01TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "T01" + length.ToString("00") + t01TextBox.Text;
                            }
                        }
                        #endregion
                        #region SISTEM BILGILERI 1
                        // Each info flag appends a fixed five-character entry, "t" plus the
                        // two-digit flag number plus "00", and carries no value beyond being
                        // present. Flag 1 gives "t0100".
                        if (info01CheckBox.Checked)
                        {
                            // The lowercase "t" keeps these entries apart from the uppercase T01
                            // to T10 time fields that share the same numbers.
                            if (output.Length < 155)
                                output = output + "t0100";
                            else
                            {
                                // A flag that does not fit starts a new command of its own, such
                                // as "CFG05=t0100".
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "t0100";
                            }
                        }
                        #endregion
                        #region SISTEM BILGILERI 2
                        // Flags 2 to 10 repeat the pattern with their own number, giving "t0200"
                        // up to "t1000".
                        if (info02CheckBox.Checked)
                        {
                            if (output.Length < 155)
                                output = output + "t0200";
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "t0200";
                            }
                        }
                        #endregion
                        #region SISTEM BILGILERI 3
                        if (info03CheckBox.Checked)
                        {
                            if (output.Length < 155)
                                output = output + "t0300";
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "t0300";
                            }
                        }
                        #endregion
                        #region SISTEM BILGILERI 4
                        if (info04CheckBox.Checked)
                        {
                            if (output.Length < 155)
                                output = output + "t0400";
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "t0400";
                            }
                        }
                        #endregion
                        #region SISTEM BILGILERI 5
                        if (info05CheckBox.Checked)
                        {
                            if (output.Length < 155)
                                output = output + "t0500";
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "t0500";
                            }
                        }
                        #endregion
                        #region SISTEM BILGILERI 6
                        if (info06CheckBox.Checked)
                        {
                            if (output.Length < 155)
                                output = output + "t0600";
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "t0600";
                            }
                        }
                        #endregion
                        #region SISTEM BILGILERI 7
                        if (info07CheckBox.Checked)
                        {
                            if (output.Length < 155)
                                output = output + "t0700";
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "t0700";
                            }
                        }
                        #endregion
                        #region SISTEM BILGILERI 8
                        if (info08CheckBox.Checked)
                        {
                            if (output.Length < 155)
                                output = output + "t0800";
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "t0800";
                            }
                        }
                        #endregion
                        #region SISTEM BILGILERI 9
                        if (info09CheckBox.Checked)
                        {
                            if (output.Length < 155)
                                output = output + "t0900";
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "t0900";
                            }
                        }
                        #endregion
                        #region SISTEM BILGILERI 10
                        // The last flag uses the number 10, so its entry is "t1000".
                        if (info10CheckBox.Checked)
                        {
                            if (output.Length < 155)
                                output = output + "t1000";
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "t1000";
                            }
                        }
                        #endregion
                        #region NO 2
                        // From N02 on, each number and time pair follows the N01 and T01 pattern;
                        // only the digits in the tag change.
                        if (n02CheckBox.Checked)
                        {
                            length = n02TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "N02" + length.ToString("00") + n02TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "N02" + length.ToString("00") + n02TextBox.Text;
                            }
                        }
                        #endregion
                        #region TIME 2
                        if (t02CheckBox.Checked)
                        {
                            length = t02TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "T02" + length.ToString("00") + t02TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "T02" + length.ToString("00") + t02TextBox.Text;
                            }
                        }
                        #endregion
                        #region NO 3
                        // N03 lands after T02, so several pairs can share one command until the
                        // 155 test sends one to a new command.
                        if (n03CheckBox.Checked)
                        {
                            length = n03TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "N03" + length.ToString("00") + n03TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "N03" + length.ToString("00") + n03TextBox.Text;
                            }
                        }
                        #endregion
                        #region TIME 3
                        if (t03CheckBox.Checked)
                        {
                            length = t03TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "T03" + length.ToString("00") + t03TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "T03" + length.ToString("00") + t03TextBox.Text;
                            }
                        }
                        #endregion
                        #region N04
                        if (n04CheckBox.Checked)
                        {
                            length = n04TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "N04" + length.ToString("00") + n04TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "N04" + length.ToString("00") + n04TextBox.Text;
                            }
                        }
                        #endregion
                        #region T04
                        if (t04CheckBox.Checked)
                        {
                            length = t04TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "T04" + length.ToString("00") + t04TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "T04" + length.ToString("00") + t04TextBox.Text;
                            }
                        }
                        #endregion
                        #region N05
                        if (n05CheckBox.Checked)
                        {
                            length = n05TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "N05" + length.ToString("00") + n05TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "N05" + length.ToString("00") + n05TextBox.Text;
                            }
                        }
                        #endregion
                        #region T05
                        if (t05CheckBox.Checked)
                        {
                            length = t05TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "T05" + length.ToString("00") + t05TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "T05" + length.ToString("00") + t05TextBox.Text;
                            }
                        }
                        #endregion
                        #region N06
                        if (n06CheckBox.Checked)
                        {
                            length = n06TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "N06" + length.ToString("00") + n06TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "N06" + length.ToString("00") + n06TextBox.Text;
                            }
                        }
                        #endregion
                        #region T06
                        if (t06CheckBox.Checked)
                        {
                            length = t06TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "T06" + length.ToString("00") + t06TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "T06" + length.ToString("00") + t06TextBox.Text;
                            }
                        }
                        #endregion
                        #region N07
                        if (n07CheckBox.Checked)
                        {
                            length = n07TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "N07" + length.ToString("00") + n07TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "N07" + length.ToString("00") + n07TextBox.Text;
                            }
                        }
                        #endregion
                        #region T07
                        if (t07CheckBox.Checked)
                        {
                            length = t07TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "T07" + length.ToString("00") + t07TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "T07" + length.ToString("00") + t07TextBox.Text;
                            }
                        }
                        #endregion
                        #region N08
                        if (n08CheckBox.Checked)
                        {
                            length = n08TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "N08" + length.ToString("00") + n08TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "N08" + length.ToString("00") + n08TextBox.Text;
                            }
                        }
                        #endregion
                        #region T08
                        if (t08CheckBox.Checked)
                        {
                            length = t08TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "T08" + length.ToString("00") + t08TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "T08" + length.ToString("00") + t08TextBox.Text;
                            }
                        }
                        #endregion
                        #region N09
                        if (n09CheckBox.Checked)
                        {
                            length = n09TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "N09" + length.ToString("00") + n09TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "N09" + length.ToString("00") + n09TextBox.Text;
                            }
                        }
                        #endregion
                        #region T09
                        if (t09CheckBox.Checked)
                        {
                            length = t09TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "T09" + length.ToString("00") + t09TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "T09" + length.ToString("00") + t09TextBox.Text;
                            }
                        }
                        #endregion
                        #region N10
                        // N10 and T10 are the last pair, so any split they cause leaves them in
                        // the final command.
                        if (n10CheckBox.Checked)
                        {
                            length = n10TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "N10" + length.ToString("00") + n10TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "N10" + length.ToString("00") + n10TextBox.Text;
                            }
                        }
                        #endregion
                        #region T10
                        // T10 is the last field, so whatever it leaves in output is the command
                        // queued below.
                        if (t10CheckBox.Checked)
                        {
                            length = t10TextBox.TextLength;
                            if (length + output.Length < 155)
                            {
                                output = output + "T10" + length.ToString("00") + t10TextBox.Text;
                            }
                            else
                            {
                                commandCollection.Add(output);
                                output = "CFG" + indexCode + "=" + "T10" + length.ToString("00") + t10TextBox.Text;
                            }
                        }
                        #endregion
                        // Only the last command is echoed to textBox2, after a line break and "New
                        // Line!". Commands already queued by a split are not shown there.
                        textBox2.Text += "\r\nNew Line!" + output;
                        // The last command is always queued, even when no box was checked; in that
                        // case it is just the prefix, such as "CFG05=".
                        commandCollection.Add(output);
                    }
            }
            else
            {
                // The empty index is tested first, so with no index chosen that message appears
                // even when the port is closed.
                if (indexComboBox.Text == "")
                    MessageBox.Show("Please choose an index to write!");
                else
                    MessageBox.Show("Couldn't write since there are no connections!");
            }
        }

        /// <summary>
        /// Queues a single query for the selected index and sets readingParameters. The index
        /// mapping matches the write handler, so "UN" sends "CFG00?" and "05" sends "CFG05?".
        /// </summary>
        private void readButton_Click(object sender, EventArgs e)
        {
            // The form is cleared before anything else, even when the read is refused below, so
            // entered values are lost either way. clearButton_Click does not use these arguments.
            clearButton_Click(new object(), new EventArgs());
            // Same connection test as the write handler; the index is checked separately inside so
            // each failure gets its own message.
            if (serialPort1.IsOpen && devStatusLed.BackColor == Color.Green )
            {
                if (indexComboBox.Text != "")
                {
                    string cmd = "CFG";
                    if (indexComboBox.Text == "UN")
                    {
                        cmd = cmd + "00?";
                    }
                    else if (indexComboBox.Text == "PB")
                    {
                        cmd = cmd + "01?";
                    }
                    else
                        cmd = cmd + indexComboBox.Text + "?";
                    // The handler returns right after queuing, and no reply is awaited here.
                    commandCollection.Add(cmd);
                    // readingParameters is set only after the query is queued; this path and
                    // readSpcButton_Click are the only places that set it.
                    readingParameters = true;
                }
                else
                {
                    MessageBox.Show(
                    "You have to select a configuration index!"
                    );
                }
            }
            else
            {
                MessageBox.Show
                (
                "Couldn't read since there are no connections!"
                );
            }
        }

        /// <summary>
        /// Queues "CFGMN=" followed by the mnTextBox text, only when mnCheckBox is checked and the
        /// user confirms. The text goes out with no length field, unlike the per-index text fields.
        /// </summary>
        private void writeSpcButton_Click(object sender, EventArgs e)
        {
            // Same connection test as the write handler, with no index check because this command
            // carries no index.
            if (serialPort1.IsOpen && devStatusLed.BackColor == Color.Green)
            {
                DialogResult result = MessageBox.Show
                (
                "Are you sure?",
                "Writing Special Configurations",
                MessageBoxButtons.YesNo
                );
                if (result == DialogResult.Yes)
                {
                    string output = "";
                    // With mnCheckBox unchecked, the handler shows a warning and returns, so
                    // nothing is queued.
                    if (mnCheckBox.Checked)
                        output = "CFGMN=" + mnTextBox.Text;
                    else
                    {
                        MessageBox.Show("Nothing is selected to be written!");
                        return;
                    }
                    if (mnCheckBox.Checked)
                    {
                        commandCollection.Add(output);
                    }
                }

            }
            else
            {
                MessageBox.Show
                (
                "Couldn't write since there are no connections!"
                );
            }
        }

        /// <summary>
        /// Queues "CFGDELALL" only after a Yes. Unlike the write handler, no index is involved and
        /// the form is left as it is.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && devStatusLed.BackColor == Color.Green)
            {
                DialogResult result = MessageBox.Show
                (
                "Are you sure?",
                "Back to Factory Settings",
                MessageBoxButtons.YesNo
                );
                if (result == DialogResult.Yes)
                {
                    commandCollection.Add("CFGDELALL");
                }

            }
            else
            {
                MessageBox.Show
                (
                "Couldn't delete since there are no connections!"
                );
            }
        }

        /// <summary>
        /// Queues "CFGREQALL" with no confirmation. Unlike readButton_Click, it neither clears the
        /// form nor sets readingParameters.
        /// </summary>
        private void readAllButton_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && devStatusLed.BackColor == Color.Green)
            {
                commandCollection.Add("CFGREQALL");
            }
            else
            {
                MessageBox.Show
                (
                "Couldn't read since there are no connections!"
                );
            }
        }

        /// <summary>
        /// Queues the password for the unit. It is the only handler that needs devStatusLed not to
        /// be green.
        /// </summary>
        private void extModeButton_Click(object sender, EventArgs e)
        {
            // An open port with the status not green is the only state that lets the password go
            // out.
            if (serialPort1.IsOpen && devStatusLed.BackColor != Color.Green)
            {
                if (passwordTextBox.Text != "")
                {
                    // The password is queued exactly as typed, with no "CFG" prefix or framing,
                    // and passSent records that it was queued.
                    commandCollection.Add(passwordTextBox.Text);
                    passSent = true;
                }
                else
                {
                    MessageBox.Show
                    (
                    "Please enter the password"
                    );
                }
            }
            else
            {
                // This branch runs when the port is closed or the status is green. Green is tested
                // first, so a green status gives the "already" message whether or not the port is
                // open.
                if (devStatusLed.BackColor == Color.Green)
                    MessageBox.Show
                    (
                    "Unit is already in external mode"
                    );
                else
                    MessageBox.Show
                    (
                    "Couldn't start since there are no connections!"
                    );
            }
        }

        /// <summary>
        /// Queries "CFGMN?" and sets readingParameters like readButton_Click, but needs no index
        /// and does not clear the form first.
        /// </summary>
        private void readSpcButton_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && devStatusLed.BackColor == Color.Green)
            {
                commandCollection.Add("CFGMN?");
                readingParameters = true;
            }
            else
            {
                MessageBox.Show
                (
                "Couldn't read since there are no connections!"
                );
            }
        }

        /// <summary>
        /// Returns every input to its default: all boxes unchecked, texts emptied, spinners set to
        /// 0 and each radio group back to its first button. readButton_Click also calls it directly
        /// before each read.
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
            // Unchecking a box leaves its value control as it was, so the values are reset
            // separately below.
            atnCheckBox.Checked = false;
            buzCheckBox.Checked = false;
            rlyCheckBox.Checked = false;
            dtcCheckBox.Checked = false;
            dtsCheckBox.Checked = false;
            n01CheckBox.Checked = false;
            t01CheckBox.Checked = false;
            n02CheckBox.Checked = false;
            t02CheckBox.Checked = false;
            n03CheckBox.Checked = false;
            t03CheckBox.Checked = false;
            n04CheckBox.Checked = false;
            t04CheckBox.Checked = false;
            n05CheckBox.Checked = false;
            t05CheckBox.Checked = false;
            n06CheckBox.Checked = false;
            t06CheckBox.Checked = false;
            n07CheckBox.Checked = false;
            t07CheckBox.Checked = false;
            n08CheckBox.Checked = false;
            t08CheckBox.Checked = false;
            n09CheckBox.Checked = false;
            t09CheckBox.Checked = false;
            n10CheckBox.Checked = false;
            t10CheckBox.Checked = false;
            onoffCheckBox.Checked = false;
            mnCheckBox.Checked = false;
            atnCheckBox2.Checked = false;

            // The ten info flags are cleared with the rest, so a later write adds no "t..00"
            // entries until they are checked again.
            info01CheckBox.Checked = false;
            info02CheckBox.Checked = false;
            info03CheckBox.Checked = false;
            info04CheckBox.Checked = false;
            info05CheckBox.Checked = false;
            info06CheckBox.Checked = false;
            info07CheckBox.Checked = false;
            info08CheckBox.Checked = false;
            info09CheckBox.Checked = false;
            info10CheckBox.Checked = false;

            atnTextBox.Text = "";
            // Setting Value to 0 needs 0 to lie between the spinner's Minimum and Maximum;
            // NumericUpDown throws ArgumentOutOfRangeException otherwise.
            buzNumericUpDown.Value = 0;
            rlyNumericUpDown.Value = 0;
            // With dtcRadioButton1 checked, the write handler emits DTC digit "1" the next time
            // DTC is checked.
            dtcRadioButton1.Checked = true;
            dtsTextBox.Text = "";
            // The ATN flag entry likewise goes back to digit "1" in the write handler.
            atnRadioButton1.Checked = true;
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
            // Resets the on/off group to its first button, alongside onoffCheckBox being cleared
            // above.
            onoffRadioButton1.Checked = true;
            mnTextBox.Text = "";
        }
    }
}
