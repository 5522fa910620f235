/*
 * Builds configuration SMS text from the checked form fields, queues device write commands and
 * prints a picture of the form. The SMS builder starts with "CFG" and an index. It adds one tag
 * segment for each checked option and shows the result in an SMS_Form only if it stays under 155
 * characters. The three write buttons run only when serialPort1 is open, devStatusLed is green and
 * an index is chosen. They append strings to commandCollection rather than writing to the port
 * themselves. The CheckedChanged handlers keep the DTC, DTS and info/T options consistent, so the
 * builder never sees a hidden DTS box or an info flag together with its T text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.IO.Ports;

namespace Start_Project
{
    public partial class FormBRADETO330 : System.Windows.Forms.Form
    {
        #region CustomSMS editing          

        /// <summary>
        /// Composes the query and set messages for the chosen index. Most value segments are tag,
        /// two-digit length, then text, so a T01 box holding "Hello" adds "T0105Hello".
        /// </summary>
        private void button1_Click_1(object sender, System.EventArgs e)
        {
            SMS_Form smsForm = new SMS_Form();
            // "UN" and "PB" map to fixed codes; any other entry, including an empty one, is used
            // verbatim, so an empty combo gives "CFG?" and "CFG=".
            String index = "";
            if (indexComboBox.Text == "UN") index = "00";
            else if (indexComboBox.Text == "PB") index = "01";
            else index = indexComboBox.Text;

            // For "PB" the query text is "CFG01?".
            smsForm.textBox2.Text = "CFG" + index + "?";
            String setCommand = "CFG" + index + "=";
            int len = 0;
            if (atnCheckBox.Checked)
            {
                // The length is formatted with "00", so 7 becomes "07", while 100 or more prints
                // three digits.
                len = atnTextBox.TextLength;
                setCommand = setCommand + "ATN" + len.ToString("00") + atnTextBox.Text;
            }
            // This second ATN option always writes length 01 and a single digit. If both ATN boxes
            // are checked, two ATN segments are emitted.
            if (atnCheckBox2.Checked)
            {
                len = 1;
                setCommand = setCommand + "ATN" + len.ToString("00") + (atnRadioButton1.Checked ? "1" : "0");
            }
            // NumericUpDown.Value is a decimal, so a value of 5 formats as "05".
            if (buzCheckBox.Checked) setCommand = setCommand + "BUZ" + buzNumericUpDown.Value.ToString("00");
            if (rlyCheckBox.Checked) setCommand = setCommand + "RLY" + rlyNumericUpDown.Value.ToString("00");
            // Radio 1 maps to "1", radio 2 to "0" and radio 3 to "2". If none is checked, a bare
            // "DTC" is appended.
            if (dtcCheckBox.Checked)
            {
                setCommand += "DTC";
                if (dtcRadioButton1.Checked) setCommand += "1";
                if (dtcRadioButton2.Checked) setCommand += "0";
                if (dtcRadioButton3.Checked) setCommand += "2";
            }
            if (dtsCheckBox.Checked)
            {
                len = dtsTextBox.TextLength;
                setCommand = setCommand + "DTS" + len.ToString("00") + dtsTextBox.Text;
            }

            // Segment order is fixed: N01 and T01 first, then the info flags, then N02 to T10.
            if (n01CheckBox.Checked)
            {
                len = n01TextBox.TextLength;
                setCommand = setCommand + "N01" + len.ToString("00") + n01TextBox.Text;
            }
            if (t01CheckBox.Checked)
            {
                len = t01TextBox.TextLength;
                setCommand = setCommand + "T01" + len.ToString("00") + t01TextBox.Text;
            }
            // Info flags add a fixed five-character segment with a lowercase t and no text.
            // info01CheckBox_CheckedChanged unchecks t01CheckBox, so T01 and "t0100" are not both
            // sent.
            if (info01CheckBox.Checked)
            {
                setCommand += "t0100";
            }
            if (info02CheckBox.Checked)
            {
                setCommand += "t0200";
            }
            if (info03CheckBox.Checked)
            {
                setCommand += "t0300";
            }
            if (info04CheckBox.Checked)
            {
                setCommand += "t0400";
            }
            if (info05CheckBox.Checked)
            {
                setCommand += "t0500";
            }
            if (info06CheckBox.Checked)
            {
                setCommand += "t0600";
            }
            if (info07CheckBox.Checked)
            {
                setCommand += "t0700";
            }
            if (info08CheckBox.Checked)
            {
                setCommand += "t0800";
            }
            if (info09CheckBox.Checked)
            {
                setCommand += "t0900";
            }
            if (info10CheckBox.Checked)
            {
                setCommand += "t1000";
            }
            if (n02CheckBox.Checked)
            {
                len = n02TextBox.TextLength;
                setCommand = setCommand + "N02" + len.ToString("00") + n02TextBox.Text;
            }
            if (t02CheckBox.Checked)
            {
                len = t02TextBox.TextLength;
                setCommand = setCommand + "T02" + len.ToString("00") + t02TextBox.Text;
            }
            if (n03CheckBox.Checked)
            {
                len = n03TextBox.TextLength;
                setCommand = setCommand + "N03" + len.ToString("00") + n03TextBox.Text;
            }
            if (t03CheckBox.Checked)
            {
                len = t03TextBox.TextLength;
                setCommand = setCommand + "T03" + len.ToString("00") + t03TextBox.Text;
            }
            if (n04CheckBox.Checked)
            {
                len = n04TextBox.TextLength;
                setCommand = setCommand + "N04" + len.ToString("00") + n04TextBox.Text;
            }
            if (t04CheckBox.Checked)
            {
                len = t04TextBox.TextLength;
                setCommand = setCommand + "T04" + len.ToString("00") + t04TextBox.Text;
            }
            if (n05CheckBox.Checked)
            {
                len = n05TextBox.TextLength;
                setCommand = setCommand + "N05" + len.ToString("00") + n05TextBox.Text;
            }
            if (t05CheckBox.Checked)
            {
                len = t05TextBox.TextLength;
                setCommand = setCommand + "T05" + len.ToString("00") + t05TextBox.Text;
            }
            if (n06CheckBox.Checked)
            {
                len = n06TextBox.TextLength;
                setCommand = setCommand + "N06" + len.ToString("00") + n06TextBox.Text;
            }
            if (t06CheckBox.Checked)
            {
                len = t06TextBox.TextLength;
                setCommand = setCommand + "T06" + len.ToString("00") + t06TextBox.Text;
            }
            if (n07CheckBox.Checked)
            {
                len = n07TextBox.TextLength;
                setCommand = setCommand + "N07" + len.ToString("00") + n07TextBox.Text;
            }
            if (t07CheckBox.Checked)
            {
                len = t07TextBox.TextLength;
                setCommand = setCommand + "T07" + len.ToString("00") + t07TextBox.Text;
            }
            if (n08CheckBox.Checked)
            {
                len = n08TextBox.TextLength;
                setCommand = setCommand + "N08" + len.ToString("00") + n08TextBox.Text;
            }
            if (t08CheckBox.Checked)
            {
                len = t08TextBox.TextLength;
                setCommand = setCommand + "T08" + len.ToString("00") + t08TextBox.Text;
            }
            if (n09CheckBox.Checked)
            {
                len = n09TextBox.TextLength;
                setCommand = setCommand + "N09" + len.ToString("00") + n09TextBox.Text;
            }
            if (t09CheckBox.Checked)
            {
                len = t09TextBox.TextLength;
                setCommand = setCommand + "T09" + len.ToString("00") + t09TextBox.Text;
            }
            if (n10CheckBox.Checked)
            {
                len = n10TextBox.TextLength;
                setCommand = setCommand + "N10" + len.ToString("00") + n10TextBox.Text;
            }
            if (t10CheckBox.Checked)
            {
                len = t10TextBox.TextLength;
                setCommand = setCommand + "T10" + len.ToString("00") + t10TextBox.Text;
            }

            // The limit counts the whole string, prefix included. "CFG01=" plus a 7-character T01
            // segment ("T0105Hello") is 16 characters, which is well inside the limit.
            if (setCommand.Length < 155)
            {
                smsForm.textBox1.Text = setCommand;
                smsForm.ShowDialog(this);
            }
            else MessageBox.Show("The SMS is too long : " + setCommand.Length, "SMS Generator", MessageBoxButtons.OK);
            smsForm.Dispose();
        }

        #endregion

        #region Event Fucntions

        /// <summary>
        /// Runs on both check and uncheck of radio 1, so every change re-shows the DTS controls. It
        /// sets label28's text but not its visibility.
        /// </summary>
        private void dtcRadioButton1_CheckedChanged(object sender, System.EventArgs e)
        {
            label28.Text = "User defined text will be displayed.";
            dtsTextBox.Visible = true;
            dtsCheckBox.Visible = true;
        }

        /// <summary>
        /// Prints straight to the default printer without a dialog. Margins are in hundredths of an
        /// inch, so 200 is two inches.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            PrintDocument printDoc = new PrintDocument();
            printDoc.PrintPage +=
               new PrintPageEventHandler(PrintImage);
            printDoc.DefaultPageSettings.Landscape = true;
            printDoc.DefaultPageSettings.Margins.Left = 200;
            printDoc.DefaultPageSettings.Margins.Right = 200;
            printDoc.Print();
        }
        /// <summary>
        /// Draws one page, since HasMorePages is left false. The target rectangle starts at the
        /// working-area origin, which is normally 0,0. If it is not, the form drawing is offset
        /// inside the bitmap. The bitmap is placed 100 units from the page's top-left corner.
        /// </summary>
        private void PrintImage(object o, PrintPageEventArgs e)
        {
            int x, y, width, height;

            x = SystemInformation.WorkingArea.X;
            y = SystemInformation.WorkingArea.Y;
            width = this.Width;
            height = this.Height;
            Rectangle bounds = new Rectangle(x, y, width, height);
            Bitmap img = new Bitmap(width, height);
            this.DrawToBitmap(img, bounds);
            Point p = new Point(100, 100);
            e.Graphics.DrawImage(img, p);
            img.Dispose();

        }


        /// <summary>
        /// Queues one command: "CFG" plus the selected or typed Command_text entry. If Command_text
        /// holds "01=BUZ05", the queued string is "CFG01=BUZ05".
        /// </summary>
        private void button5_Click(object sender, System.EventArgs e)
        {
            String command_write = "CFG";
            // Color equality in System.Drawing compares the name as well as ARGB, so only a
            // BackColor set to Color.Green passes. An equal FromArgb value does not.
            if ((serialPort1.IsOpen && (devStatusLed.BackColor == Color.Green)) && (indexComboBox.Text != ""))
            {
                if (MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {

                    command_write += Command_text.Text;
                    // Every queued command is also logged to textBox2 behind a "New Line!" marker.
                    textBox2.Text += "\r\nNew Line!" + command_write;
                    commandCollection.Add(command_write);

                }
            }
            else
            {
                MessageBox.Show("Couldn't write since there are no connections!");
            }
        }
        /// <summary>
        /// Queues every Command_text item in list order, each prefixed with "CFG". An empty list
        /// queues nothing and gives no message.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            String command_write = "CFG";
            if ((serialPort1.IsOpen && (devStatusLed.BackColor == Color.Green) && (indexComboBox.Text != "")))
            {
                if (MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    for (int i = 0; i < Command_text.Items.Count; i++)
                    {
                        // Selecting each index makes Text reflect that item. This leaves the last
                        // item selected and raises any selection-change handlers once per item.
                        Command_text.SelectedIndex = i;
                        command_write = "CFG";
                        command_write += Command_text.Text;
                        textBox2.Text += "\r\nNew Line!" + command_write;
                        commandCollection.Add(command_write);
                    }
                }

            }
            else
            {
                MessageBox.Show("Couldn't write since there are no connections!");
            }
        }
        /// <summary>
        /// Unlike the other write buttons, the combo text is queued verbatim with no "CFG" prefix.
        /// An empty combo queues an empty string.
        /// </summary>
        private void Send_Custom_Command_button2_Click(object sender, System.EventArgs e)
        {
            String command_write = "";
            if ((serialPort1.IsOpen && (devStatusLed.BackColor == Color.Green) && (indexComboBox.Text != "")))
            {
                if (MessageBox.Show("Are you sure?", "Writing Parameters", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    command_write += Custom_Command_comboBox1.Text;
                    commandCollection.Add(command_write);
                }
            }
            else
            {
                // A missing index is reported before the connection message, so the user sees the
                // more specific cause first.
                if (indexComboBox.Text == "")
                {
                    MessageBox.Show("Please choose an index to write!");
                    return;
                }
                MessageBox.Show("Couldn't write since there are no connections!");
            }
        }
        #endregion

        private void label8_Click(object sender, System.EventArgs e)
        {

        }




        /// <summary>
        /// Acts only when radio 3 becomes checked. Unchecking it does nothing here.
        /// </summary>
        private void dtcRadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (dtcRadioButton3.Checked)
            {
                // For SD, PB and LB indexes, the selection is forced back to radio 1. That raises
                // dtcRadioButton1_CheckedChanged, which restores the DTS controls.
                if (indexComboBox.Text == "SD" || indexComboBox.Text == "PB" || indexComboBox.Text == "LB")
                {

                    dtcRadioButton1.Checked = true;
                }
                else
                {
                    label28.Visible = true;
                    label28.Text = "The information will be displayed.";
                    dtsTextBox.Visible = false;
                    dtsCheckBox.Visible = false;
                    // Unchecking as well as hiding matters, because button1_Click_1 reads
                    // dtsCheckBox.Checked, not its visibility. A hidden but checked box would
                    // still add a DTS segment.
                    dtsCheckBox.Checked = false;

                }
            }
        }

        /// <summary>
        /// Makes info01 and T01 mutually exclusive from this side. The label hides only when both
        /// are unchecked, and the label is shared with whatever t01CheckBox's state shows.
        /// </summary>
        private void info01CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (info01CheckBox.Checked)
            {
                label_t1.Visible = true;
                label_t1.Text = "The information will be sent.";
                t01CheckBox.Checked = false;
            }
            else if (!t01CheckBox.Checked)
                label_t1.Visible = false;
        }

        /// <summary>
        /// Follows the same pattern as the info01 handler, pairing info02 with t02CheckBox and
        /// label_t2.
        /// </summary>
        private void info02CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (info02CheckBox.Checked)
            {
                label_t2.Visible = true;
                label_t2.Text = "The information will be sent.";
                t02CheckBox.Checked = false;
            }
            else if (!t02CheckBox.Checked)
                label_t2.Visible = false;
        }

        /// <summary>
        /// Follows the same pattern, pairing info03 with t03CheckBox and label_t3.
        /// </summary>
        private void info03CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (info03CheckBox.Checked)
            {
                label_t3.Visible = true;
                label_t3.Text = "The information will be sent.";
                t03CheckBox.Checked = false;
            }
            else if (!t03CheckBox.Checked)
                label_t3.Visible = false;
        }

        /// <summary>
        /// Follows the same pattern, pairing info04 with t04CheckBox and label_t4.
        /// </summary>
        private void info04CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (info04CheckBox.Checked)
            {
                label_t4.Visible = true;
                label_t4.Text = "The information will be sent.";
                t04CheckBox.Checked = false;
            }
            else if (!t04CheckBox.Checked)
                label_t4.Visible = false;
        }

        /// <summary>
        /// Follows the same pattern, pairing info05 with t05CheckBox and label_t5.
        /// </summary>
        private void info05CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (info05CheckBox.Checked)
            {
                label_t5.Visible = true;
                label_t5.Text = "The information will be sent.";
                t05CheckBox.Checked = false;
            }
            else if (!t05CheckBox.Checked)
                label_t5.Visible = false;
        }

        /// <summary>
        /// Follows the same pattern, pairing info06 with t06CheckBox and label_t6.
        /// </summary>
        private void info06CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (info06CheckBox.Checked)
            {
                label_t6.Visible = true;
                label_t6.Text = "The information will be sent.";
                t06CheckBox.Checked = false;
            }
            else if (!t06CheckBox.Checked)
                label_t6.Visible = false;
        }

        /// <summary>
        /// Follows the same pattern, pairing info07 with t07CheckBox and label_t7.
        /// </summary>
        private void info07CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (info07CheckBox.Checked)
            {
                label_t7.Visible = true;
                label_t7.Text = "The information will be sent.";
                t07CheckBox.Checked = false;
            }
            else if (!t07CheckBox.Checked)
                label_t7.Visible = false;
        }

        /// <summary>
        /// Follows the same pattern, pairing info08 with t08CheckBox and label_t8.
        /// </summary>
        private void info08CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (info08CheckBox.Checked)
            {
                label_t8.Visible = true;
                label_t8.Text = "The information will be sent.";
                t08CheckBox.Checked = false;
            }
            else if (!t08CheckBox.Checked)
                label_t8.Visible = false;
        }

        /// <summary>
        /// Follows the same pattern, pairing info09 with t09CheckBox and label_t9.
        /// </summary>
        private void info09CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (info09CheckBox.Checked)
            {
                label_t9.Visible = true;
                label_t9.Text = "The information will be sent.";
                t09CheckBox.Checked = false;
            }
            else if (!t09CheckBox.Checked)
                label_t9.Visible = false;
        }

        /// <summary>
        /// Follows the same pattern, pairing info10 with t10CheckBox and label_t10.
        /// </summary>
        private void info10CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (info10CheckBox.Checked)
            {
                label_t10.Visible = true;
                label_t10.Text = "The information will be sent.";
                t10CheckBox.Checked = false;
            }
            else if (!t10CheckBox.Checked)
                label_t10.Visible = false;
        }

        /// <summary>
        /// Closing this form ends the whole application, including any other open forms.
        /// </summary>
        private void FormBRADETO330_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
        
        #region Windows Form Designer generated methods

        /// <summary>
        /// Clean-up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer added no components, hence the check.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
