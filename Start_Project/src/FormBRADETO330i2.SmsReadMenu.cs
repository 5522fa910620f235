/*
 * Answers the "read" item of a context menu by checking which control the menu was opened over. It
 * then either builds a one-part SMS query command and shows it on the SMS tab, or tells the user
 * that the parameter behind that control can only be written. Every read branch follows the same
 * steps in the same order: store the query in slot 1 of SMSstringArray, copy it into SMS_textBox,
 * set the page label to "SMS 1/1", limit SMS_TotalSMSnumber to 1 and select the SMS tab. Controls
 * are told apart only by their Name string, so a renamed designer control stops matching its
 * branch without any error.
 */
namespace Start_Project
{
    public partial class FormBRADETO330i2 : System.Windows.Forms.Form
    {
        private void ReadCfg_SMS_Click(object sender, System.EventArgs e)
        {
            // The casts throw InvalidCastException if this handler is attached to an event whose
            // sender is not a ToolStripMenuItem, or whose item is not owned by a ContextMenuStrip.
            System.Windows.Forms.ToolStripMenuItem menuItem = (System.Windows.Forms.ToolStripMenuItem)sender;
            System.Windows.Forms.ContextMenuStrip menu = (System.Windows.Forms.ContextMenuStrip)(menuItem.Owner);

            // Buttons and labels share this menu. Every source control that is not a Button goes
            // to the else branch and is cast to Label, so opening the menu over any other control
            // type throws InvalidCastException there.
            if (SMSMenuStrip.SourceControl is System.Windows.Forms.Button)
            {
                // A button whose name matches neither readListButton nor Reset_List does nothing
                // at all.
                if (((System.Windows.Forms.Button)(SMSMenuStrip.SourceControl)).Name == "readListButton")
                {
                    // In every read branch the query goes into index 1, which the "SMS 1/1" label
                    // presents as the first and only message. Index 0 is never touched here.
                    this.SMSstringArray[1] = "CFGAA?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    // Lowering Maximum to 1 also pulls a NumericUpDown Value above 1
                    // back down to 1, so the counter cannot point past the single query.
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    // The tab is switched last, so the user lands on a page whose text box and
                    // counter are already filled in.
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Button)(SMSMenuStrip.SourceControl)).Name == "Reset_List")
                {
                    // Write-only commands only show a message box. SMSstringArray, the text box
                    // and the selected tab keep whatever they held before.
                    System.Windows.Forms.MessageBox.Show("The command 'Reset ISM list' is Write only!", "Writing Parameters", System.Windows.Forms.MessageBoxButtons.OK);
                }
            }
            else
            {
                // A label whose name matches none of the branches below falls through, and the
                // menu item does nothing.
                if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label78")
                {
                    // Like the Reset_List button, this label's command has no query form, so only
                    // a notice is shown.
                    System.Windows.Forms.MessageBox.Show("The command 'Delete ISM list' is Write only!", "Writing Parameters", System.Windows.Forms.MessageBoxButtons.OK);
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label80")
                {
                    System.Windows.Forms.MessageBox.Show("The command 'Relay ON' is Write only!", "Writing Parameters", System.Windows.Forms.MessageBoxButtons.OK);
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label81")
                {
                    System.Windows.Forms.MessageBox.Show("The command 'Relay OFF' is Write only!", "Writing Parameters", System.Windows.Forms.MessageBoxButtons.OK);
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "DeviceModeLabel")
                {
                    // Each label from here on maps to one fixed query string. To add a readable
                    // parameter, copy one of these blocks, including all five steps.
                    this.SMSstringArray[1] = "CFGDM?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label30")
                {
                    this.SMSstringArray[1] = "CFGDN?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label88")
                {
                    // The asterisks are part of the command text and are sent exactly as written.
                    this.SMSstringArray[1] = "CFG**RLS?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label89")
                {
                    this.SMSstringArray[1] = "CFG**RAL?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label50")
                {
                    // CFGGSM= is followed by a modem AT command in this branch and in the label54
                    // branch below.
                    this.SMSstringArray[1] = "CFGGSM=AT+WMBS?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label51")
                {
                    this.SMSstringArray[1] = "CFGDL?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label75")
                {
                    this.SMSstringArray[1] = "CFGNG?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label54")
                {
                    // The prefix starts as "CFGGSM=", and the chosen entry of read_command_combo
                    // is appended to it.
                    string query = "CFGGSM=";
                    // SelectedIndex -1 means no list item is chosen, so whatever the user typed
                    // into the combo is appended instead. For example, typing AT+CSQ gives
                    // "CFGGSM=AT+CSQ". Any index above 8 matches no case, which leaves just
                    // "CFGGSM=".
                    switch (read_command_combo.SelectedIndex)
                    {
                        case -1:
                            query = query + this.read_command_combo.Text; break;
                        case 0:
                            query = query + "AT+WIMEI?"; break;
                        case 1:
                            query = query + "AT+CCID?"; break;
                        case 2:
                            query = query + "AT+CIMI"; break;
                        case 3:
                            query = query + "AT+CPIN?"; break;
                        case 4:
                            query = query + "AT+CREG?"; break;
                        case 5:
                            query = query + "AT+CGREG?"; break;
                        case 6:
                            query = query + "AT+CSQ"; break;
                        case 7:
                            // Cases 7 and 8 replace the whole string instead of appending to it.
                            // Case 7 gives the same query that readListButton sends.
                            query = "CFGAA?"; break;
                        case 8:
                            query = "CFG**INFO?"; break;
                    }
                    this.SMSstringArray[1] = query;
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label49")
                {
                    this.SMSstringArray[1] = "CFGAT?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label63")
                {
                    this.SMSstringArray[1] = "CFGAD?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label9")
                {
                    this.SMSstringArray[1] = "CFGAP?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label64")
                {
                    this.SMSstringArray[1] = "CFGUP?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label69")
                {
                    this.SMSstringArray[1] = "CFGHB?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
                else if (((System.Windows.Forms.Label)(SMSMenuStrip.SourceControl)).Name == "label3")
                {
                    // Builds the record code for a "CFG<code>?" query from the position selected
                    // in RecIndex.
                    string recordCode = "";
                    // Positions 0 to 95 become two-digit numbers: 5 gives "05" and the query
                    // "CFG05?". With nothing selected, SelectedIndex is -1, which is also below
                    // 96, and formats as "-01", giving "CFG-01?".
                    if (RecIndex.SelectedIndex < 96)
                    { recordCode = this.RecIndex.SelectedIndex.ToString("00"); }
                    else
                    {
                        // Positions 96 to 101 map to two-letter codes, so 97 yields "CFGPB?". Any
                        // higher position hits the default case and yields "CFG?".
                        switch (RecIndex.SelectedIndex)
                        {
                            case 96:
                                recordCode = "IL";
                                break;
                            case 97:
                                recordCode = "PB";
                                break;
                            case 98:
                                recordCode = "CA";
                                break;
                            case 99:
                                recordCode = "EA";
                                break;
                            case 100:
                                recordCode = "LB";
                                break;
                            case 101:
                                recordCode = "SD";
                                break;
                            default:
                                recordCode = "";
                                break;
                        }
                    }
                    // The prefix and the "?" are added here, once for all three cases, so none of
                    // the codes above include them.
                    this.SMSstringArray[1] = "CFG" + recordCode + "?";
                    this.SMS_textBox.Text = this.SMSstringArray[1];
                    this.SMS_label1.Text = "SMS 1/1";
                    this.SMS_TotalSMSnumber.Maximum = 1;
                    this.tabControl1.SelectedTab = this.SMS;
                }
            }
        }
    }
}
