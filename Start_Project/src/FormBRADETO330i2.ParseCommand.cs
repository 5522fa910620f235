/*
 * Decodes one parameter reply or SMS line from the device and writes each value into the matching
 * control of the settings window. ParseCommand picks a branch by the shape of the line. A "DM="
 * line, a two-character code followed by ':' at index 2, and an "ISM" radio reply each have their
 * own branch, and so does a "+WMBS:" band reply. Other lines are reported only when they came from
 * SMS text. The handlers share form state: readingSpecialParameters, the responseQueue, passSent,
 * readingParameters, commandCollection and commandSent. Any exception during decoding is caught
 * and shown as "String not supported!".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Management;
using BRADETO.Common;

using System.IO.Ports;



using System.Deployment.Application;

using System.Linq;

using System.Linq.Expressions;


namespace Start_Project
{
	public partial class FormBRADETO330i2 : Form
	{
		/// <summary>
		/// s is one reply line. SMSstr marks text typed or pasted from an SMS, which is the only
		/// case where an unrecognised line is reported to the user; otherwise such lines are
		/// ignored.
		/// </summary>
		private void ParseCommand(string s, bool SMSstr)
		{
			// Any index past the end of a short or malformed line throws, whether from s[n],
			// Substring or an out-of-range SelectedIndex, and ends in the single message of the
			// catch block. Controls already set before the throw keep their new values.
			try {
			// Only the single character at s[3] is read, and subtracting 48 (the code of '0')
			// turns it into an index, so "DM=2" selects item 2.
			if ( string.Compare(s, 0, "DM=", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					Device_Mode_combo.SelectedIndex = s[3] - 48;
					// Must follow the index change, since tab visibility depends on the newly
					// selected mode.
					set_ISM_tab_Visible_Invisible();
					
					readingSpecialParameters = false;
				} 
				else if ( (s[2] != '=') && (s[2] == ':') ) 
				{
				// Only two characters are compared here. s[3] is the value, so '1' picks the first
				// radio button and any other character picks the second.
				if ( string.Compare(s, 0, "OO", 0, 2, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					if ( s[3] == '1' ) 
						this.onoffRadioButton1.Checked = true; 
					else 
						this.onoffRadioButton2.Checked = true;
					
					this.onoffCheckBox.Checked = true;
					// This is the only branch that sets readingSpecialParameters to true; every
					// other recognised reply clears it.
					readingSpecialParameters=true;
				} 
				else if ( string.Compare(s, 0, "MN:", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					// Remove(0,3) strips the three-character tag and keeps the value, so
					// "MN:Office" shows "Office".
					mnTextBox.Text = s.Remove(0,3);
					mnCheckBox.Checked = true;
					readingSpecialParameters=false;
					tabControl1.SelectedTab = General;
				} 
				else if ( string.Compare(s, 0, "AT:", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					MaxResetTimeCombo.Value = Convert.ToDecimal(s.Remove(0,3));
					readingSpecialParameters=false;
					tabControl1.SelectedTab = General;
				} 
				else if ( string.Compare(s, 0, "DN:", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					textBox_DN.Text = s.Remove(0,3);
					readingSpecialParameters=false;
					// The same value goes into both the editable box and the label.
					DN_Label.Text = s.Remove(0,3);
					tabControl1.SelectedTab = General;
				} 
				else if ( string.Compare(s, 0, "AP:", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					APN_textBox.Text = s.Remove(0,3);
					readingSpecialParameters=false;
					tabControl1.SelectedTab = GSM;
				} 
				else if ( string.Compare(s, 0, "DL:", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					textBox_DL.Text = s.Remove(0,3);
					readingSpecialParameters=false;
					tabControl1.SelectedTab = General;
				}
				else if ( string.Compare(s, 0, "PC:", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					textBox_PC.Text = s.Remove(0,3);
					readingSpecialParameters=false;
					tabControl1.SelectedTab = General;
				}
				else if ( string.Compare(s, 0, "ID:", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					UID_Label.Text = s.Remove(0,3);
					readingSpecialParameters=false;
					// The first two characters of the ID value are dropped for the file name
					// fields, so an ID value shorter than two characters throws and ends in the
					// catch message.
					FileName_Text.Text = UID_Label.Text.Substring(2);
					FileName_Text_Save.Text = UID_Label.Text.Substring(2);
				}
				else if ( string.Compare(s, 0, "SR:", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					SID_Range_Label.Text = s.Remove(0,3);
					readingSpecialParameters=false;
				}
				else if ( string.Compare(s, 0, "NG:", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					NetworkGuard_ID_Text.Text = s.Remove(0,3);
					readingSpecialParameters=false;
					tabControl1.SelectedTab = ISM;
				}
				else if ( string.Compare(s, 0, "DM:", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					// Same handling as the "DM=" form above.
					Device_Mode_combo.SelectedIndex = s[3] - 48;
					set_ISM_tab_Visible_Invisible();
					readingSpecialParameters=false;
				}
				
				else if ( string.Compare(s, 0, "GS:", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					// Only '1' enables; any other character disables.
					if ( s[3] == '1' ) 
						GSM_EN_DIS.Checked = true; 
					else 
						GSM_EN_DIS.Checked = false;
					readingSpecialParameters=false;
					tabControl1.SelectedTab = GSM;
				}
				else if ( string.Compare(s, 0, "UP:", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					int p;
					int length;
					s.Remove(0,3);
					// Offsets are counted in the full string s, tag included. The name length is
					// at 6–7, then the name, then three skipped characters, then the password
					// length and password. For "UP:abc05alicedef03pwd", length 5 gives "alice", p
					// moves to 13 and then 16, and length 3 gives "pwd".
					p = 6;
					length=0;
					
					// Two ASCII digits make one decimal number, so "05" gives 5.
					length = (s[p]-48)*10 + (s[p+1]-48);
					p += 2;
					if ( length > 0 )
					{
						UserName_textBox.Text = s.Substring(p,length);
						p += length;
					}
					else
					{
						UserName_textBox.Text = "";						
					}
					
					p += 3;
					length = (s[p]-48)*10 + (s[p+1]-48);
					p += 2;
					if ( length > 0 )
					{
						Password_textBox.Text = s.Substring(p,length);
					}
					else
					{
						Password_textBox.Text = "";						
					}
					readingSpecialParameters=false;
					tabControl1.SelectedTab = GSM;
				}
				else if ( string.Compare(s, 0, "HB:", 0, 3, StringComparison.OrdinalIgnoreCase) == 0 ) 
				{
					int p;
					int interval;
					string t;
					
					// t is the value without the tag, while the interval and format are read from
					// s at p=3. For "HB:051host", the interval is 5, the format is 1, and
					// t="051host" is longer than 5, so the IP becomes "host".
					t = s.Remove(0,3);
					p = 3;
					
					// Controls are reset first, so a rejected line leaves the defaults shown.
					HeartbeatInterval.SelectedIndex = 0;
					HeartbeatFormat.SelectedIndex = 0;
					HeartbeatIP.Clear();
					
					interval = (s[p]-48)*10 + (s[p+1]-48);
					
					// Two decimal digits always land in 0–99. Non-digit characters give values
					// outside that range and are rejected.
					if(interval >= 0 && interval < 100)
					{
						HeartbeatInterval.SelectedIndex = interval;
						
						if(s[p+2] == '0') 
							HeartbeatFormat.SelectedIndex = 0; 					
						else if(s[p+2] == '1') 
						    HeartbeatFormat.SelectedIndex = 1; 
						else
						{
							MessageBox.Show("String not supported!", "Parsing Parameters", MessageBoxButtons.OK);		
							// The early return leaves readingSpecialParameters and the selected
							// tab unchanged.
							return;
						}
						
						// An IP is taken only when the interval is non-zero and text follows the
						// three header characters of t.
						if( (interval > 0) && (t.Length > p+2) )
						{
							HeartbeatIP.Text = t.Substring(3,t.Length-3);
						}
						
					}
					else
					{
						MessageBox.Show("String not supported!", "Parsing Parameters", MessageBoxButtons.OK);		
						return;
					}
					
					readingSpecialParameters=false;
					tabControl1.SelectedTab = GSM;
				}
				else
				{
				// Only the first two characters are compared. Named records map to list positions
				// 96–101, and numbered records use their two leading digits.
				if ( (string.Compare(s, 0, "IL:", 0, 2, StringComparison.OrdinalIgnoreCase) == 0) )
				{
					RecIndex.SelectedIndex = 96;
				}
				else if ( (string.Compare(s, 0, "PB:", 0, 2, StringComparison.OrdinalIgnoreCase) == 0) )
				{
					RecIndex.SelectedIndex = 97;
				}
				else if ( (string.Compare(s, 0, "CA:", 0, 2, StringComparison.OrdinalIgnoreCase) == 0) )
				{
					RecIndex.SelectedIndex = 98;
				}
				else if ( (string.Compare(s, 0, "EA:", 0, 2, StringComparison.OrdinalIgnoreCase) == 0) )
				{
					RecIndex.SelectedIndex = 99;
				}
				else if ( (string.Compare(s, 0, "LB:", 0, 2, StringComparison.OrdinalIgnoreCase) == 0) )
				{
					RecIndex.SelectedIndex = 100;
				}
				else if ( (string.Compare(s, 0, "SD:", 0, 2, StringComparison.OrdinalIgnoreCase) == 0) )
				{
					RecIndex.SelectedIndex = 101;
				}
				else
				{
					// "07:..." gives index 7. Values from 96 upward are reserved for the named
					// records and are rejected.
					int index = ((s[0]-48)*10 + s[1]-48);
					if(index < 96)
					{
						RecIndex.SelectedIndex = index;
					} else 
					{
						MessageBox.Show("String not supported!", "Parsing Parameters", MessageBoxButtons.OK);		
						return;
					}
					
				}
				
				// The record body is a run of fields, each a three-letter key followed by its
				// value, and the loop ends when fewer than three characters remain. For
				// "05:BUZ10DTC1", BUZ takes "10" and moves position to 8, then DTC takes '1' and
				// moves it to 12, which ends the loop.
				int length2 = s.Length;
				int position = 3; //Skip <<02>>
				while(position+3 <= length2)
				{
					string fieldTag = s.Substring(position, 3);
					int buzzerIndex, relayIndex, sizeDts;
					int sizeNxx;
					
					position += 3;
					// An unknown key falls to the default case and consumes only the three key
					// characters, so the next pass reads its key from the value's characters.
					switch(fieldTag)
					{
						case "ATN":
							// ATN carries a two-digit length, then the value. For numbered
							// records, a leading '#' sets broadcast and the rest of the value is
							// the text, so "ATN05#Home" gives "Home". For named records, one digit
							// chooses the function: 0 and 1 select those items, and 2 selects item
							// 1 with broadcast checked.
							int sizeAtn = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(RecIndex.SelectedIndex < 96)
							{
								if(sizeAtn != 0)
								{
									Broadcast_checkBox_2.Checked = false;
									if(s.Substring(position, 1) == "#")
										Broadcast_checkBox_2.Checked = true;
									// The first value character is always dropped as the marker,
									// even when it is not '#'.
									atnTextBox.Text = s.Substring(position+1, sizeAtn-1);
									atnCheckBox.Checked = true;
									if(atnTextBox.Text == "TAG")
										atnTextBox.Text = "Network routers";
								} else  
								{
									atnTextBox.Text = "";
									Broadcast_checkBox_2.Checked = false;
								}
							} else if((s[position]-48) == 0) {
								atn_fun_combo.SelectedIndex = 0;
								Broadcast_checkBox_1.Checked = false;
							} else if((s[position]-48) == 1) {
								atn_fun_combo.SelectedIndex = 1;
								Broadcast_checkBox_1.Checked = false;
							} else if((s[position]-48) == 2) {
								atn_fun_combo.SelectedIndex = 1;
								Broadcast_checkBox_1.Checked = true;
							}
							// Position always advances by the declared length, whichever branch
							// ran, so the next key lines up.
							position += sizeAtn;
							break;
						
						case "BUZ":
							buzzerIndex = ((s[position]-48) * 10 + s[position+1]-48);
							// BUZ has a fixed two-digit value with no length prefix. Values 0–60
							// select that item, and anything larger is clamped to item 61.
							if(buzzerIndex < 61)
							{
								buzNumericUpDown.SelectedIndex = buzzerIndex; 
								buzCheckBox.Checked = true;
							}
							else
							{
								buzNumericUpDown.SelectedIndex = 61;
								buzCheckBox.Checked = true;
							}
							position += 2;
							break;
							
						case "RLY":
							// RLY follows the same clamped two-digit rule as BUZ.
							relayIndex = ((s[position]-48) * 10 + s[position+1]-48);
							if(relayIndex < 61)
							{	
								rlyNumericUpDown.SelectedIndex = relayIndex; 
								rlyCheckBox.Checked = true;
							}
							else
							{	
								rlyNumericUpDown.SelectedIndex = 61;
								rlyCheckBox.Checked = true;
							}
							position += 2;
							break;				

						case "DTC":
							// DTC takes a one-character value, and any digit other than 0–2 falls
							// back to item 0.
							if(s[position] == '0')  dtcformatType.SelectedIndex = 0;
							else if(s[position] == '1') dtcformatType.SelectedIndex = 1;
							else if(s[position] == '2') dtcformatType.SelectedIndex = 2;
							else dtcformatType.SelectedIndex = 0;
							dtcCheckBox.Checked = true;
							position += 1;
							break;
							
						case "DTS":
							// DTS is length-prefixed, and a zero length leaves the text box as it
							// was.
							sizeDts = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(sizeDts != 0)
								dtsTextBox.Text = s.Substring(position, sizeDts);
							position += sizeDts;
							break;
							
						case "N01":
							// N01–N10 share this layout: a two-digit length, then the text. A zero
							// length leaves both the box and its checkbox untouched rather than
							// clearing them.
							sizeNxx = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(sizeNxx != 0)
							{
								n01TextBox.Text = s.Substring(position, sizeNxx);
								n01CheckBox.Checked = true;
							}
							position += sizeNxx;
							break;
							
						case "N02":
							sizeNxx = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(sizeNxx != 0)
							{
								n02TextBox.Text = s.Substring(position, sizeNxx);
								n02CheckBox.Checked = true;
							}
							position += sizeNxx;
							break;
							
						case "N03":
							sizeNxx = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(sizeNxx != 0)
							{
								n03TextBox.Text = s.Substring(position, sizeNxx);
								n03CheckBox.Checked = true;
							}
							position += sizeNxx;
							break;
							
						case "N04":
							sizeNxx = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(sizeNxx != 0)
							{
								n04TextBox.Text = s.Substring(position, sizeNxx);
								n04CheckBox.Checked = true;
							}
							position += sizeNxx;
							break;
							
						case "N05":
							sizeNxx = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(sizeNxx != 0)
							{
								n05TextBox.Text = s.Substring(position, sizeNxx);
								n05CheckBox.Checked = true;
							}
							position += sizeNxx;
							break;
							
						case "N06":
							sizeNxx = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(sizeNxx != 0)
							{
								n06TextBox.Text = s.Substring(position, sizeNxx);
								n06CheckBox.Checked = true;
							}
							position += sizeNxx;
							break;
							
						case "N07":
							sizeNxx = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(sizeNxx != 0)
							{
								n07TextBox.Text = s.Substring(position, sizeNxx);
								n07CheckBox.Checked = true;
							}
							position += sizeNxx;
							break;
							
						case "N08":
							sizeNxx = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(sizeNxx != 0)
							{
								n08TextBox.Text = s.Substring(position, sizeNxx);
								n08CheckBox.Checked = true;
							}
							position += sizeNxx;
							break;
							
						case "N09":
							sizeNxx = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(sizeNxx != 0)
							{
								n09TextBox.Text = s.Substring(position, sizeNxx);
								n09CheckBox.Checked = true;
							}
							position += sizeNxx;
							break;
							
						case "N10":
							sizeNxx = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(sizeNxx != 0)
							{
								n10TextBox.Text = s.Substring(position, sizeNxx);
								n10CheckBox.Checked = true;
							}
							position += sizeNxx;
							break;
						
						case "T01":
							// T01–T10 share this rule. A length above 1 with a leading ':' gives
							// the text after the colon and type 7, while a longer value without a
							// colon gives the whole text and type 6. Length 1 makes its digit the
							// type index and clears the text, and length 0 changes nothing.
							// "T0103:ab" gives "ab" with type 7, and "T01013" gives type 3.
							int size1 = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(size1 > 1)
							{
								if(s[position] == ':')
								{
									t01TextBox.Text = s.Substring(position+1, size1-1);
									Msgtype1Box.SelectedIndex = 7;
								} else {
									t01TextBox.Text = s.Substring(position, size1);
									Msgtype1Box.SelectedIndex = 6;
								}
							} else if(size1 == 1) {
								t01TextBox.Text = "";
								Msgtype1Box.SelectedIndex = Convert.ToInt32(s[position])-48;
							}
							position += size1;
							break;
						
						case "T02":
							int size2 = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(size2 > 1)
							{
								if(s[position] == ':')
								{
									t02TextBox.Text = s.Substring(position+1, size2-1);
									Msgtype2Box.SelectedIndex = 7;
								} else {
									t02TextBox.Text = s.Substring(position, size2);
									Msgtype2Box.SelectedIndex = 6;
								}
							} else if(size2 == 1) {
								t02TextBox.Text = "";
								Msgtype2Box.SelectedIndex = Convert.ToInt32(s[position])-48;
							}
							position += size2;						
							break;
							
						case "T03":
							int size3 = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(size3 > 1)
							{
								if(s[position] == ':')
								{
									t03TextBox.Text = s.Substring(position+1, size3-1);
									Msgtype3Box.SelectedIndex = 7;
								} else {
									t03TextBox.Text = s.Substring(position, size3);
									Msgtype3Box.SelectedIndex = 6;
								}
							} else if(size3 == 1) {
								t03TextBox.Text = "";
								Msgtype3Box.SelectedIndex = Convert.ToInt32(s[position])-48;
							}
							position += size3;
							break;
							
						case "T04":
							int size4 = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(size4 > 1)
							{
								if(s[position] == ':')
								{
									t04TextBox.Text = s.Substring(position+1, size4-1);
									Msgtype4Box.SelectedIndex = 7;
								} else {
									t04TextBox.Text = s.Substring(position, size4);
									Msgtype4Box.SelectedIndex = 6;
								}
							} else if(size4 == 1) {
								t04TextBox.Text = "";
								Msgtype4Box.SelectedIndex = Convert.ToInt32(s[position])-48;
							}
							position += size4;
							break;
							
						case "T05":
							int size5 = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(size5 > 1)
							{
								if(s[position] == ':')
								{
									t05TextBox.Text = s.Substring(position+1, size5-1);
									Msgtype5Box.SelectedIndex = 7;
								} else {
									t05TextBox.Text = s.Substring(position, size5);
									Msgtype5Box.SelectedIndex = 6;
								}
							} else if(size5 == 1) {
								t05TextBox.Text = "";
								Msgtype5Box.SelectedIndex = Convert.ToInt32(s[position])-48;
							}
							position += size5;						
							break;
							
						case "T06":
							int size6 = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(size6 > 1)
							{
								if(s[position] == ':')
								{
									t06TextBox.Text = s.Substring(position+1, size6-1);
									Msgtype6Box.SelectedIndex = 7;
								} else {
									t06TextBox.Text = s.Substring(position, size6);
									Msgtype6Box.SelectedIndex = 6;
								}
							} else if(size6 == 1) {
								t06TextBox.Text = "";
								Msgtype6Box.SelectedIndex = Convert.ToInt32(s[position])-48;
							}
							position += size6;
							break;
							
						case "T07":
							int size7 = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(size7 > 1)
							{
								if(s[position] == ':')
								{
									t07TextBox.Text = s.Substring(position+1, size7-1);
									Msgtype7Box.SelectedIndex = 7;
								} else {
									t07TextBox.Text = s.Substring(position, size7);
									Msgtype7Box.SelectedIndex = 6;
								}
							} else if(size7 == 1) {
								t07TextBox.Text = "";
								Msgtype7Box.SelectedIndex = Convert.ToInt32(s[position])-48;
							}
							position += size7;
							break;
							
						case "T08":
							int size8 = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(size8 > 1)
							{
								if(s[position] == ':')
								{
									t08TextBox.Text = s.Substring(position+1, size8-1);
									Msgtype8Box.SelectedIndex = 7;
								} else {
									t08TextBox.Text = s.Substring(position, size8);
									Msgtype8Box.SelectedIndex = 6;
								}
							} else if(size8 == 1) {
								t08TextBox.Text = "";
								Msgtype8Box.SelectedIndex = Convert.ToInt32(s[position])-48;
							}
							position += size8;
							break;
							
						case "T09":
							int size9 = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(size9 > 1)
							{
								if(s[position] == ':')
								{
									t09TextBox.Text = s.Substring(position+1, size9-1);
									Msgtype9Box.SelectedIndex = 7;
								} else {
									t09TextBox.Text = s.Substring(position, size9);
									Msgtype9Box.SelectedIndex = 6;
								}
							} else if(size9 == 1) {
								t09TextBox.Text = "";
								Msgtype9Box.SelectedIndex = Convert.ToInt32(s[position])-48;
							}
							position += size9;
							break;
							
						case "T10":
							int size10 = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							if(size10 > 1)
							{
								if(s[position] == ':')
								{
									t10TextBox.Text = s.Substring(position+1, size10-1);
									Msgtype10Box.SelectedIndex = 7;
								} else {
									t10TextBox.Text = s.Substring(position, size10);
									Msgtype10Box.SelectedIndex = 6;
								}
							} else if(size10 == 1) {
								t10TextBox.Text = "";
								Msgtype10Box.SelectedIndex = Convert.ToInt32(s[position])-48;
							}
							position += size10;
							break;
							
						case "AED":
							int sizeAED = ((s[position]-48) * 10 + s[position+1]-48);
							position += 2;
							// The AED flag string is accepted only at exactly 40 characters.
							// Characters 0–30 drive the leading list items, and the loop stops
							// before the third-from-last item. Characters 37–39 drive the last
							// three items, so with 34 items, 37, 38 and 39 set items 31, 32 and
							// 33.
							if(sizeAED == 40) {
								AlarmsCheck.Checked = true;
								char[] alarmFlags = s.Substring(position, sizeAED).ToCharArray();
								for(int j = 0; j < 31; ++j){
									if(j >= AlarmsListBox.Items.Count - 1)
										break;
									if(alarmFlags[j] == '1')
										AlarmsListBox.SetItemChecked(j, true);
									else 
										AlarmsListBox.SetItemChecked(j, false);
								}
								
								if(alarmFlags[37] == '1')
								{
									AlarmsListBox.SetItemChecked(AlarmsListBox.Items.Count-3, true);
								}
								else
								{
									AlarmsListBox.SetItemChecked(AlarmsListBox.Items.Count-3, false);
								}
								
								if(alarmFlags[38] == '1')
								{
									AlarmsListBox.SetItemChecked(AlarmsListBox.Items.Count-2, true);
								}
								else
								{
									AlarmsListBox.SetItemChecked(AlarmsListBox.Items.Count-2, false);
								}
								
								if(alarmFlags[39] == '1')
								{
									AlarmsListBox.SetItemChecked(AlarmsListBox.Items.Count-1, true);
								}
								else
								{
									AlarmsListBox.SetItemChecked(AlarmsListBox.Items.Count-1, false);
								}
								position += sizeAED;
							} 
							else
							{
								// On a rejected length, position stays at the start of the value,
								// so following passes read keys from inside it.
								MessageBox.Show("AED"+s.Substring(position-2, sizeAED+2)+"\r\nString not supported!", "Parsing Parameters", MessageBoxButtons.OK);								
							}
							break;
						
						default://SMS string not supported!!!
							break;
					} 
				}
				
				// Reached only when no rejection return or exception ended the record.
				tabControl1.SelectedTab = Devices;
				}
				
			} else if ( ( s.IndexOf("ISM") == 0) && (s.IndexOf("ISM Device lost") == -1) ) {
				// The "ISM Device lost" notice is excluded from this branch. Fixed offset 6 is the
				// first character after the six-character "ISMxx:" tag.
				if ( s.IndexOf("ISMAD:") > -1 ) //Deactivation setting
				{
					AlarmdeactivationComboBox.SelectedIndex = s[6] - 48;
					readingSpecialParameters = false;
					tabControl1.SelectedTab = ISM;
				}
				else if ( s.IndexOf("ISMIS:") > -1 ) 
				{
					if ( s[6] == '1' ) 
						ISM1_EN_DIS.Checked = true; 
					else 
						ISM1_EN_DIS.Checked = false;
					readingSpecialParameters=false;
					tabControl1.SelectedTab = ISM;
				}
				else if ( s.IndexOf("ISMNF:") > -1 && s.Length > 9) // NG Enable/Disable Auto/Man and Time intervall
				{
					// The label text decides what the first value character drives: the checkbox
					// when the label reads "ISM Heartbeat sender", otherwise the combo index.
					if( label23.Text == "ISM Heartbeat sender" )	
					{
						if ( s[6] > '0' ) 
							NG_En_Dis_checkBox.Checked = true; 
						else 
							NG_En_Dis_checkBox.Checked = false;
					}
					else
						NG_En_Dis_Auto_Combo.SelectedIndex = s[6] - 48;
					
					// Three decimal digits form the index, so "ISMNF:1015" gives interval item 15.
					// The length guard above ensures s[9] exists.
					ISM_HB_Intervall_Box.SelectedIndex = (s[7]-48)*100+ (s[8]-48)*10 + (s[9]-48); // Network Guard reporting interval

					while(responseQueue.Count>0) responseQueue.Dequeue();
					// Each handled ISM reply ends the pending exchange: the queue is emptied,
					// passSent is cleared, readingParameters drops by one without going below
					// zero, and the write button is re-enabled.
					passSent=false;//Write action is finish
					if(readingParameters > 0) readingParameters--;
					buttonNG_Write.Enabled = true;

					tabControl1.SelectedTab = ISM;
				}
				else if ( s.IndexOf("ISMLC:") > -1 && s.Length == 9) // List Count response
				{
					// A list count reply must be exactly nine characters, with three count digits.
					// This reply zeroes readingParameters instead of decrementing it.
					if( Int32.Parse(label_item_count.Text) != Int32.Parse(s.Substring(6,3)) )
						MessageBox.Show("ERROR: List count is incorrect !!! ", "ISM Command", MessageBoxButtons.OK, MessageBoxIcon.Error);
					while(responseQueue.Count>0) responseQueue.Dequeue();
					passSent=false;//Write action is finish
					readingParameters = 0;
					buttonNG_Write.Enabled = true;
					tabControl1.SelectedTab = ISM;
				}
				else if ( s.IndexOf("ISMAL:") > -1 || s.IndexOf("ISMWL:") > -1 && s.Length > 7) // Whitelist and Blacklist response
				{
					// The header holds eight characters, ending in a two-digit count, and each
					// entry is seven characters, so a count of 2 requires a length of 22.
					int item_count =  (s[6]-48)*10+ (s[7]-48);

					if( s.Length != (item_count * 7 + 8) ) 
					{
						MessageBox.Show("ERROR: Anser is incorrect !!! ", "ISM Command", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					
					// A whitelist reply with no rows selected first empties the list, while other
					// list replies append to what is shown. A copy of the rows is walked, since rows
					// are removed on the way.
					if( (s.IndexOf("ISMWL:") > -1) && UID_List.SelectedItems.Count<1 )
					{
						foreach (ListViewItem IUItem in new System.Collections.ArrayList(UID_List.Items))
						{
							if (IUItem != null)
								UID_List.Items.Remove(IUItem);
						}		
						label_item_count.Text = UID_List.Items.Count.ToString();
					}
					
					
					string remain = s.Substring(8);
					int k = 0;
					for(int i = 0; i < item_count; i++)
					{
						// Each entry is one type character followed by a six-character UID. Type
						// '2' shows red, '1' green, and anything else black.
						ListViewItem lvi=new ListViewItem(remain.Substring(k,1));
						lvi.SubItems.Add(remain.Substring(k+1,6));
						lvi.ForeColor = Color.Black;
						
						if(remain[k] == '2')	// blacklist
						{
							lvi.ForeColor = Color.Red;
						}
						
						if(remain[k] == '1')	// whitelist
						{
							lvi.ForeColor = Color.Green;
						}
						
						UID_List.Items.Add(lvi);
						k += 7;
					}
					
					label_item_count.Text = UID_List.Items.Count.ToString();
					
					while(responseQueue.Count>0) responseQueue.Dequeue();
					passSent=false;//Write action is finish
					if(readingParameters > 0) readingParameters--;
					buttonNG_Write.Enabled = true;

					tabControl1.SelectedTab = ISM;
				}
				else if ( s.IndexOf("ISMSI:") > -1 )
				{
					// Four bytes, each two hex digits from offset 6, so "ISMSI:0A1B2C3D" gives 10,
					// 27, 44 and 61. A value outside a control's range throws and ends in the
					// catch message.
					Sid1numericUpDown.Value = Convert.ToInt32(s.Substring(6,2),16);
					
					Sid2numericUpDown.Value = Convert.ToInt32(s.Substring(8,2),16);

					Sid3numericUpDown.Value = Convert.ToInt32(s.Substring(10,2),16);
					
					Sid4numericUpDown.Value = Convert.ToInt32(s.Substring(12,2),16);
	
					while(responseQueue.Count>0) responseQueue.Dequeue();
					passSent=false;//Write action is finish
					if(readingParameters > 0) readingParameters--;
					writeButtonIsm.Enabled = true;

					// The tab is left alone while the save or load tab is active, so reads started
					// from those tabs keep them on screen.
					if( (tabControl1.SelectedTab != TabSave) && (tabControl1.SelectedTab != Tabload) )
						tabControl1.SelectedTab = ISM;
				}
				else if ( s.IndexOf("ISMCH:") > -1 )
				{
					// The channel is one byte written as two hex digits.
					ChannelnumericUpDown.Value = Convert.ToInt32(s.Substring(6,2),16);
					
					while(responseQueue.Count>0) responseQueue.Dequeue();
					passSent=false;//Write action is finish
					if(readingParameters > 0) readingParameters--;
					writeButtonChannel.Enabled = true;

					if( (tabControl1.SelectedTab != TabSave) && (tabControl1.SelectedTab != Tabload) )
						tabControl1.SelectedTab = ISM;
				}
				else if ( s.IndexOf("ISM1_Enable:") > -1 )
				{
					// s[12] is the detection flag and s[13] the enable flag.
					if(s[12] != '1') {
						ISM1_Not_detected_label.Visible = true;
					} else
						ISM1_Not_detected_label.Visible = false;
					if ( s[13] == '1' ) 
						ISM1_EN_DIS.Checked = true;
					else 
						ISM1_EN_DIS.Checked = false;
						
					while(responseQueue.Count>0) responseQueue.Dequeue();
					passSent=false;//Write action is finish
					if(readingParameters > 0) readingParameters--;
					writeButtonIsm_Status.Enabled = true;

					tabControl1.SelectedTab = ISM;
				}

				else
				{
					// An unrecognised ISM reply is logged in red, the first pending command is
					// dropped, and commandSent is cleared so the next command can go out.
					textBox1.AppendText("> ISM command value is wrong!\r\n");
					textBox1.AppendText("> Please update the value!\r\n");
					textBox1.BackColor = System.Drawing.Color.Red;
					commandCollection.RemoveAt(0);
					commandSent = false;
				}
				
				
			} else if(s.IndexOf("+WMBS:") > -1) {
				// The character read is at absolute index 7, the second after the colon, so the
				// reply must start the line. Only '1' and '7' are accepted.
				if(s.Substring(7, 1) == "1")
					Band_900.Checked = true;
				else if(s.Substring(7, 1) == "7")
					Band_Auto.Checked = true;
				else {
					textBox1.AppendText("> GSM band value is wrong!\r\n");
					textBox1.AppendText("> Please update the value!\r\n");
					textBox1.BackColor = System.Drawing.Color.Red;
					commandCollection.RemoveAt(0);
					commandSent = false;
				}
				tabControl1.SelectedTab = GSM;
			}
			else if(SMSstr) {
				
				// Unmatched lines are reported only for SMS text.
				MessageBox.Show("String not supported!", "Parsing Parameters", MessageBoxButtons.OK);				
			}
			}catch(Exception)
			{
				// Every exception raised while decoding ends here with one generic message.
				MessageBox.Show("String not supported!", "Parsing Parameters", MessageBoxButtons.OK);						
			}
		}
	}
}
