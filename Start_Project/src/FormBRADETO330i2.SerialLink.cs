/*
 * Keeps a USB serial link to the alarm unit alive and runs a command and reply exchange over it. A
 * background loop in SerialPortReader reads trimmed lines into inputQueue, and timer1_Tick on the
 * UI thread drains that queue. The tick matches each reply against the head of commandCollection,
 * switches controls on or off, and can write replies into a configuration file. Windows
 * device-change messages and disconnected ticks start an asynchronous WMI search for matching COM
 * ports. Its result is passed back through BeginInvoke to UsePortNames, which closes a port that
 * has gone or opens the first one found. The shared flags serialPortIsOpen, commandSent,
 * readingParameters, passSent, extModestatus, Save_All_CFG and Load_All_CFG link these stages, and
 * phone number and PIN boxes are checked when focus leaves them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRADETO;
using System.IO;
using System.Timers;
using System.Threading;
using System.IO.Ports;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Management;





namespace Start_Project
{
    public partial class FormBRADETO330i2 : Form
    {

        
        /// <summary>
        /// Worker loop that runs until keepRunning goes false; each pass reads at most one line
        /// from the port and hands it to the UI thread through inputQueue.
        /// </summary>
        private void SerialPortReader()
        {
            string line = "";
            while (keepRunning)
            {
                // While the port is flagged closed the loop only sleeps, so the thread stays alive
                // across disconnects and resumes reading as soon as UsePortNames sets
                // serialPortIsOpen again.
                if (serialPortIsOpen)
                {
                    try
                    {
                        // ReadLine blocks until the port's NewLine sequence arrives or the port's
                        // read timeout expires; a timeout is caught below and the loop simply
                        // tries again.
                        line = serialPort1.ReadLine();

                        // Trimming strips a trailing carriage return and spaces, so "OK\r" arrives
                        // as "OK" and a line holding only whitespace becomes empty and is dropped
                        // by the length test.
                        line = line.Trim();

                        if (line.Length > 0)
                        {
                            // timer1_Tick dequeues under the same lock on the UI thread, so the
                            // queue is never changed by both threads at once.
                            lock (inputQueue)
                            {
                                inputQueue.Enqueue(line);
                            }
                        }
                    }
                    catch (TimeoutException)
                    {

                    }
                    catch (InvalidOperationException)
                    {

                    }
                    catch (IOException)
                    {
                        // An IOException during a read marks the link dead; closing here makes
                        // timer1_Tick take its disconnected branch on the next tick, which clears
                        // pending commands and starts FindDevice.
                        if (serialPortIsOpen)
                        {
                            try
                            {
                                // The flag is cleared before Close so neither this loop nor the
                                // timer uses the port even if Close throws; the finally clears it
                                // again for the same reason.
                                serialPortIsOpen = false;
                                serialPort1.Close();
                            }
                            catch (Exception)
                            {
                            }
                            finally
                            {
                                serialPortIsOpen = false;
                            }
                        }
                    }
                }
                // One ReadLine per pass followed by this 100 ms pause means at most about ten
                // lines per second move into inputQueue, and idle passes while disconnected cost
                // little.
                Thread.Sleep(100);
            }
        }

      
        // To check connection of Serial port 

        protected override void WndProc(ref Message m)
        {
            // Device-change messages start a port rescan; every message, this one included, still
            // goes on to the base handler at the end.
            if (m.Msg == WM_DEVICECHANGE)
            {
                // Windows sends this code whenever any device node is added or removed without
                // saying which one, so the whole port list is searched again.
                switch (m.WParam.ToInt32())
                {
                    case DBT_DEVNODES_CHANGED:
                        // The rescan runs whether the port is open or not, so both unplugging the
                        // open unit and plugging in a new one are caught.
                        if (serialPortIsOpen || serialPort1 != null)
                        {
                            FindDevice();
                        }
                        break;
                }
            }
            // Passing every message on keeps the form's normal window handling intact.
            base.WndProc(ref m);
        }
        //FindDevice function on the main thread.
        //Setup the delegate and its callback then begin the async call.
        private void FindDevice()
        {
            // The WMI search runs through the delegate's BeginInvoke on a pool thread so the UI
            // thread, which calls this from WndProc and timer1_Tick, is not held up while it runs.
            GetPortNamesDelegate getPortNames = new GetPortNamesDelegate(GetPortNames);
            AsyncCallback cb = new AsyncCallback(GetPortNamesResults);
            // The delegate is passed as the async state so GetPortNamesResults can recover it and
            // call EndInvoke, which returns the port set and rethrows any exception from
            // GetPortNames.
            getPortNames.BeginInvoke(cb, getPortNames);
        }

        //The method invoked asynchronously on a worker thread.
        //It doesn't present any results directly, but provides
        //them to the delegate's End() method.
        //GetPortNames here for USB to UART.
        private HashSet<string> GetPortNames()
        {
            // A set removes duplicate port names and gives UsePortNames a quick Contains test for
            // the current port.
            HashSet<string> hs = new HashSet<string>();
            // The WQL LIKE pattern with % wildcards keeps only serial ports whose PnP device ID
            // contains the given vendor ID string; all other COM ports on the machine are ignored.
            var searcher = new ManagementObjectSearcher("select DeviceID from Win32_SerialPort where PNPDeviceID like '%VID_04D8%'");

            if (searcher != null)
            {
                foreach (ManagementObject portWMI in searcher.Get())
                {
                    // DeviceID of a Win32_SerialPort holds the port name, for example "COM5".
                    string Port_Name = portWMI.GetPropertyValue("DeviceID").ToString();

                    const string needle = "COM";

                    // Only names containing "COM" are kept, so "COM5" and "COM12" both pass.
                    if (Port_Name.Contains(needle))
                    {
                        hs.Add(Port_Name);
                    }
                    
                }
            }
            searcher.Dispose();
            return hs;
        }

        /// <summary>
        /// Runs on the pool thread once GetPortNames finishes; it must not touch controls or the
        /// port itself, so it only collects the result and hands it over.
        /// </summary>
        private void GetPortNamesResults(IAsyncResult ar)
        {
            GetPortNamesDelegate getPortNames = ar.AsyncState as GetPortNamesDelegate;
            HashSet<string> hs = getPortNames.EndInvoke(ar);
            UsePortNameDelegate usePortNames = UsePortNames;
            //Begin BeginInvoke with the delegate that takes the HashSet 
            //of port names as its parameter.
            //Invoke marshals the call to UsePortNames onto the main thread.
            try
            {
                BeginInvoke(usePortNames, new object[] { hs });
            }
            catch (InvalidOperationException)
            {
                // The window has closed while the scan ran: the result has nowhere to go.
            }
        }

        /// <summary>
        /// Brings the port state in line with the latest list of matching ports: an open port that
        /// is no longer listed is closed, and when nothing is open the first listed port is opened.
        /// </summary>
        private void UsePortNames(HashSet<string> hs)
        {
            if (hs != null)
            {
                // Port opening and closing happen under lock_object so they are serialized with
                // any other code that takes the same lock.
                lock (lock_object)
                {
                    if (serialPortIsOpen)
                    {
                        //if the current port is not in the correct port list.
                        if (!hs.Contains(serialPort1.PortName))
                        {
                            try
                            {
                                // Cleared first so timer1_Tick sees the unit as gone even if Close
                                // throws; every exception is swallowed because the device has
                                // already disappeared.
                                serialPortIsOpen = false;
                                serialPort1.Close();
                            }
                            catch (IOException)
                            {
                            }
                            catch (InvalidOperationException)
                            {
                            }
                            catch (Exception ex)
                            {
                                if (ex == null)
                                {
                                    Application.DoEvents();
                                }
                            }
                        }
                    }
                    else
                    {
                        // It's not open, so let's try to find a waiting 
                        // device.
                        if (hs.Count > 0)
                        {
                            // Only tried when at least one matching port exists; with several
                            // units attached, which one hs.First() picks depends on the set's
                            // enumeration order.
                            try
                            {
                                serialPort1.PortName = hs.First();
                                serialPort1.Open();
                                // While connected the timer ticks every 200 ms, against 1000 ms
                                // while disconnected, so the tick counters below count 200 ms
                                // steps.
                                timer1.Interval = 200;
                            }
                            catch (InvalidOperationException)
                            {
                            }
                            catch (ArgumentOutOfRangeException)
                            {
                            }
                            catch (ArgumentException)
                            {
                            }
                            catch (UnauthorizedAccessException)
                            {
                            }
                            catch (IOException)
                            {
                            }
                            finally
                            {
                                // The flag always comes from the port's real state, so any caught
                                // failure leaves it false and the next disconnected tick calls
                                // FindDevice again, giving a retry about once a second.
                                serialPortIsOpen = serialPort1.IsOpen;
                                
                            }
                        }
                    }
                }
            }
        }

        //---------------------------------------------------------

         private void timer1_Tick(object sender, EventArgs e)
        {
 
            // Each tick either handles the disconnected state or, while connected, runs the
            // first-contact probe, the busy and timeout logic, and then every line waiting in
            // inputQueue.
            if (serialPort1 == null)
            {
               textBox1.AppendText("> No serial port object could be created!\r\n");
            }

  
            // Runs on every tick while disconnected; it disables all command buttons and drops
            // pending work so nothing meant for the old connection reaches a newly found unit.
            if (!serialPortIsOpen)
            {
               if (serialPort1 != null)
               {

               readAllButton.Enabled = false;
               load_config_file.Enabled = false;
               readButton.Enabled = false;

               readButtonIsm.Enabled = false;
               readButtonIsmGeneralSpec.Enabled = false;
               readSpcButton.Enabled = false;
               buttonNG_Read.Enabled = false;
               CommandButton.Enabled = false;
               ReadAlarmdeactivationbutton.Enabled = false;
               ReadDeviceModebutton.Enabled = false;
               readButtonIsmGsmEnDis.Enabled = false;
               ReadBand.Enabled = false;
               ResetTimeRead.Enabled = false;
               ResetTimeWrite.Enabled = false;
               WriteBand.Enabled = false;
               APN_buttonRead.Enabled = false;                
                APN_buttonWrite.Enabled = false;
                UP_buttonRead.Enabled = false;
                UP_buttonWrite.Enabled = false;
                HeartbeatReadBotton.Enabled = false;
                HeartbeatWriteBotton.Enabled = false;
                buttonDN_Write.Enabled = false;
                buttonDN_Read.Enabled = false;
                buttonNG_Write.Enabled = false;
                readButtonIsm_Status.Enabled = false;
                writeButtonIsm_Status.Enabled = false;

                writeButton.Enabled = false;
                writeButtonIsm.Enabled = false;
                writeButtonIsmGeneralSpec.Enabled = false;
                writeSpcButton.Enabled = false;
                writeButtonIsmGsmEnDis.Enabled = false;
                WriteAlarmdeactivationbutton.Enabled = false;
                WriteDeviceModebutton.Enabled = false;
               deleteButton.Enabled = false;
               timeButton.Enabled = false;
               buttonPC_Read.Enabled = false;
               buttonPC_Write.Enabled = false;

                // Reset Button Status
               writeButtonIsmPressed = false;
               // These flags decide which write buttons are switched back on after each processed
               // reply; clearing them keeps every write button disabled after a reconnect until a
               // flag is set again.
               writeButtonIsmCHPressed = false;
               writeButtonIsm2Pressed = false;

               WriteBandButtonPressed = false;
               ResetTimeWritePressed = false;
               buttonAPN_WritePressed = false;
               buttonDN_WritePressed = false;
               buttonNG_WritePressed = false;
               buttonUP_WritePressed = false;
                buttonDL_WritePressed = false;
                buttonDA_WritePressed = false;
                buttonDM_WritePressed = false;
                buttonPC_WritePressed = false;
                HeartbeatIP_WritePressed = false;
                buttonDL_Read.Enabled = false;
                buttonDL_Write.Enabled = false;
                button_read_ID2.Enabled = false;
                button_read_ID1.Enabled = false;
                writeButtonIsmGsmEnDisPressed=false;
                writeButtonPressed = false;
               writeSpcButtonPressed = false;
               // With extModestatus false the consecutive-command block below stays off, so the
               // unit must again announce external mode and accept the PIN before any buttons
               // return.
               extModestatus = false;

                // Form Write Parameters Buttons
                WriteAlarmdeactivationbutton.Enabled = false;
                WriteDeviceModebutton.Enabled = false;

                // Form Set UID Group
                Uid1numericUpDown.Enabled = false;
                Uid2numericUpDown.Enabled = false;
                Uid3numericUpDown.Enabled = false;
                Uid4numericUpDown.Enabled = false;

                // External Mode
                External_Mode_ON = false;
                ExtMode_Label.Visible = false;
                // No command awaits its reply any more.
                commandSent = false;

                if (commandCollection.Count > 0)
               {

                    // remove all commands from the commandCollection
                    lock (commandCollection)
                    {
                        // Pending commands are removed under the collection's lock so no command
                        // queued for the previous connection is still waiting when a unit is found
                        // again.
                        commandCollection.Clear();
                    }

                }


               // clear the responseQueue
               if (responseQueue.Count > 0)
               {
                    lock (responseQueue)
                    {
                        // Buffered replies from the old connection are dropped the same way.
                        responseQueue.Clear();
                    } 
               
               }

               // Polling slows to once a second while no unit is present; UsePortNames sets it
               // back to 200 ms when a port opens.
               timer1.Interval = 1000;

               // switch on status image.
               pictureBox3.Visible = true;
                checkBox1.Visible = true;
                pictureBox4.Visible = true;
                // Both unit pictures show the disconnected image until a connected tick swaps in
                // the powered-on image.
                pictureBox6.Image = Properties.Resources.bradeto330i2;
                pictureBox9.Image = Properties.Resources.bradeto330i2;
                this.UseWaitCursor = false;
                tabControl1.Enabled = true;
                if (!Load_All_CFG)
                    progressBar2.Visible = false;
                if (!Save_All_CFG)
                    progressBar3.Visible = false;
                Application.DoEvents();
                DN_Label.Text = "";
                passwordTextBox.BackColor = Color.White; // We need to reset the back color of our text box for correctly checking that a password is sent, because this section is in the serial port disconnection section
                // The PIN is cleared on disconnect; after reconnection it is refilled from the
                // registry level or typed again by the user.
                passwordTextBox.Text = null;
                passwordTextBox.Enabled = false;

                // For reconnection
                if (pictureBox2.Visible)
                {
                    // Toggling this picture on every one-second tick makes it blink as a searching
                    // indicator.
                    pictureBox2.Visible = false;
                    Application.DoEvents();
                }
                else
                {
                    pictureBox2.Visible = true;
                    Application.DoEvents();
                }

                // Polling here as well as in WndProc finds a unit that was already plugged in at
                // start-up or whose device-change message was missed.
                FindDevice();
               }
            }

            if (serialPortIsOpen)
            {

                
                // The counter stops at 21 so it cannot grow without limit; at 200 ms per tick, 21
                // ticks take about 4.2 s after the port opens.
                if (FirstTime_counter < 21)
                {
                    FirstTime_counter = FirstTime_counter + 1;
                }
                
                // After that delay the probe "AT!Ready?" is queued once; readingParameters = 1
                // makes its non-OK, non-error reply go to ParseCommand, and FirstTime = false
                // stops it repeating.
                if (FirstTime && FirstTime_counter > 20)
                {
                    textBox1.BackColor = Color.Black;
                    string s = "AT!Ready?";
                    {
                        commandCollection.Add(s);
                       
                    }
                    readingParameters = 1;
                    FirstTime = false;
                
                }
            

                // Power on indicator image.
                if (pictureBox3.Visible)
                {
                    // pictureBox3 acts as a marker for having just connected: hiding it makes this
                    // block run once per connection and not on every tick.
                    pictureBox3.Visible = false;
                    checkBox1.Visible = false;
                    pictureBox4.Visible = false;
                    pictureBox2.Visible = false;
                    pictureBox6.Image = Properties.Resources.bradeto330i_ON1;
                    pictureBox9.Image = Properties.Resources.bradeto330i_ON1;


                    passwordTextBox.Enabled = true;
                    // Registry.GetValue returns the given default text when the value is missing
                    // and null when the key itself is missing, so only a real "OnlyBRADETO" or
                    // "OnlyUTV" entry changes anything.
                    Level_String = (string)Registry.GetValue(keyName, "Level", "Level does not exist.");
                    if (Level_String != null)
                    {
                        // Both levels prefill the PIN box; "OnlyUTV" also reveals the system ID
                        // and PIC command controls.
                        if (Level_String == "OnlyBRADETO")
                        {
                            passwordTextBox.Text = "2967";
                        }
                        else if (Level_String == "OnlyUTV")
                        {
                            passwordTextBox.Text = "2967";
                            S_UID_Text.Visible = true;
                            label_00.Visible = true;
                            SysIDRange_textBox.Visible = true;
                            Send_to_PIC.Visible = true;
                            Command_to_pic.Visible = true;
                        }
                    }
                    
                }


                // Check the commandSent boolean to prevent other commands if commandSent is true.
                if (commandSent)
                {
                    // While a command is outstanding the tabs and PIN box are locked so the user
                    // cannot issue a second one; the test keeps this from being repeated on every
                    // tick.
                    if (tabControl1.Enabled)
                    {
                        this.UseWaitCursor = true;
                        tabControl1.Enabled = false;
                        passwordTextBox.Enabled = false;
                       
                    }

                    Application.DoEvents();

                    //if command struggles somehow to get a feedback after a defined time.
                    if (Command_Timeout > 8)
                    {
                        // Clearing Load_All_CFG lets progressBar2 be hidden below.
                        Load_All_CFG = false;
                        // time out, return control to user and display message
                        textBox1.AppendText(">Command Timeout!\r\n");
                        passSent = false;
                        readingParameters = 0;

                        //This step is to prevent empty or partial file creation after a miss/failed  "Save" attemp
                        if (Save_All_CFG)
                        {
                            Save_All_CFG = false;
                            string appendfile_name = FileName_Text_Save.Text + ".txt";

                            if (File.Exists(appendfile_name))
                            {
                                File.Delete(appendfile_name);
                            }
                        }
                        // All queued commands are dropped so a multi-command batch stops at the
                        // failed step and does not run on with a unit that is not answering.
                        commandCollection.Clear();
                        // A red log box marks the failure until a later OK or a new first-contact
                        // probe resets it to black.
                        textBox1.BackColor = Color.Red;
                        commandSent = false;
                        progressBar1.Value = 0;
                        Command_Timeout = 0;
                        this.UseWaitCursor = false;

                        tabControl1.Enabled = true;
                        passwordTextBox.Enabled = true;
                        if (!Load_All_CFG)
                            progressBar2.Visible = false;
                        if (!Save_All_CFG)
                            progressBar3.Visible = false;
                        Application.DoEvents();
                        
                    }


                    // The amount of time before the Timeout Command increases by 7 seconds.
                    if (progress_value > 32)
                    {
                        // Trace: progress_value climbs 1, 2, ... 33; on the next tick it exceeds
                        // 32, so Command_Timeout goes up by one and progress_value restarts at 1,
                        // giving one step per 33 ticks.
                        Command_Timeout = Command_Timeout + 1;
                        progress_value = 0;
                    }

                    // Only values below 31 reach the bar, so it fills from 1 to 30 and then holds
                    // until the counter restarts.
                    progress_value = progress_value + 1;


                    //updating the value of the progressbar in the form.
                    if (progress_value < 31)
                        progressBar1.Value = progress_value;

                }
                else
                {
                    

                    // With no command outstanding, every tick resets the timeout state and hands
                    // control back to the user.
                    progressBar1.Value = 0;
                    Command_Timeout = 0;
                    this.UseWaitCursor = false;
                    tabControl1.Enabled = true;
                    passwordTextBox.Enabled = true;
                    if (!Load_All_CFG)
                        progressBar2.Visible = false;
                    if (!Save_All_CFG)
                        progressBar3.Visible = false;
                    Application.DoEvents();
                }


                // If something was found in inputQueue, process it.
                if (inputQueue.Count > 0)
                {
                    // Any received line resets the timeout, so the limit measures silence from the
                    // unit and not the total length of a command.
                    Command_Timeout = 0;
                    Application.DoEvents();
                    // lock the queue versus another thread acquiring it 
                    //while Dequeue() is processed.


                    lock (inputQueue)
                    {
                        // All lines present are handled in this one tick while the lock is held;
                        // the reader thread waits at its own lock until the loop ends.
                        while (inputQueue.Count > 0)
                        {
                            // get the first available response from serial port.
                            string response = inputQueue.Dequeue();
                            
                            string appendfile_name;


                            //saving started if the SaveCFG is selected.
                            if (Save_All_CFG && response.Length > 2)
                            {
                                // Also we need to make sure only to generate a CFG file if any value can be 
                                // read out. If a command/info is not supported on the unit a error is returned.


                                if (String.Compare(response, 0, "AT!GSM=AT+WMBS= ", 0, 6, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                        appendfile_name = FileName_Text_Save.Text + ".txt";

                                        // The first saved line creates FileName_Text_Save + ".txt" and
                                        // later lines are appended to it.
                                        if (!File.Exists(appendfile_name))
                                        {

                                            using (StreamWriter sw = File.CreateText(appendfile_name))
                                            {
                                                sw.WriteLine(response);
                                            }
                                        }

                                        //else Append line to file
                                        else
                                        using (StreamWriter sw = File.AppendText(appendfile_name))
                                        {
                                            sw.WriteLine(response);
                                        }
                                    }

                                
                                else
                             if (string.Compare(response, 2, ":", 0, 1, StringComparison.OrdinalIgnoreCase) == 0 || (response.Length > 5 && string.Compare(response, 5, ":", 0, 1, StringComparison.OrdinalIgnoreCase) == 0))
                            {
                                // A line with "ATN00" starting at index 3 is not saved.
                                if (string.Compare(response, 3, "ATN00", 0, 5, StringComparison.OrdinalIgnoreCase) != 0)
                                {
                                    char[] Re_response = response.ToCharArray(); //convert the response from String to character array

                                    // Only the first ':' becomes '=', so "N1:0123" turns into
                                    // "N1=0123".
                                    Re_response[response.IndexOf(':')] = '='; //change ':' to '='

                                    
                                    string decoded_response = new string(Re_response); //convert it back to the string
                                    // Lines starting with "ISM" or "MG" keep their text; all
                                    // others get a "CFG" prefix, giving "CFGN1=0123".
                                    if (response.Substring(0, 3) != "ISM" && response.Substring(0, 2) != "MG")
                                        decoded_response = "CFG" + decoded_response;

                                    appendfile_name = FileName_Text_Save.Text + ".txt";

                                    if (!File.Exists(appendfile_name))
                                    {

                                        using (StreamWriter sw = File.CreateText(appendfile_name))
                                        {
                                            sw.WriteLine(decoded_response);
                                        }
                                    }

                                    //else Append line to file
                                    else
                                    using (StreamWriter sw = File.AppendText(appendfile_name))
                                    {
                                        sw.WriteLine(decoded_response);
                                    }
                                }
                            }
                                
                            }


                            // Every line is echoed to the log, whether or not it was saved or
                            // expected.
                            textBox1.AppendText("> " + response + "\r\n");

                            // check if expected response is not null.
                            if (commandSent)
                            {

                                // Only the first two characters are compared, so "OK", "OK!" and
                                // "ok" all complete the command.
                                if (String.Compare(response, 0, "OK", 0, 2, StringComparison.OrdinalIgnoreCase) == 0)
                                {

                                    // when processing of the response is complete, clear the var,
                                    // it will be set true again when the next command is issued.
                                    // keeping it true on the reception of "Ready" response prevents further commands being issued

                                    progressBar1.Value = 0;

                                    textBox1.BackColor = Color.Black;

                                    if (commandCollection.Count > 0)
                                    {
                                        // The head of commandCollection is the command just
                                        // answered; removing it makes the next queued command the
                                        // head.
                                        commandCollection.RemoveAt(0);
                                    }

                                    

                                    // Any completion ends save and load mode and discards any
                                    // lines still waiting in responseQueue.
                                    Save_All_CFG = false;
                                    Load_All_CFG = false;
                                    while (responseQueue.Count > 0)
                                    {
                                        responseQueue.Dequeue();
                                    }

                                    // readingParameters counts parameter reads still awaiting
                                    // completion; each completion lowers it by one, never below
                                    // zero, unless special parameters are being read.
                                    if (!readingSpecialParameters)
                                    {
                                        if (readingParameters > 0)
                                        {
                                            readingParameters--;
                                        }
                                    }

                                    
                                    // Clearing commandSent ends the busy state, so on the next
                                    // tick the idle branch enables the tabs again.
                                    commandSent = false;
                                    passSent = false;
                                }

                                // Response could be "OK" or "OK!"
                                // Need to sort the response
                                else if (response.Length > 2)
                                {
                                    

                                    // Rewrite for PIN Code
                                    if (response.Length == 12 && String.Compare(response, 0, "+CPIN: READY", 0, 12, StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        textBox1.AppendText("> OK" + "\r\n");

                                        progressBar1.Value = 0;

                                        textBox1.BackColor = Color.Black;

                                        // remove the received response from the commandCollection
                                        if (commandCollection.Count > 0)
                                        {
                                            commandCollection.RemoveAt(0);
                                        }

                                        
                                        Save_All_CFG = false;
                                        Load_All_CFG = false;
                                        while (responseQueue.Count > 0)
                                        {
                                            responseQueue.Dequeue();
                                        }

                                        commandSent = false;
                                        passSent = false;

                                        if (!readingSpecialParameters)
                                        {
                                            if (readingParameters > 0)
                                            {
                                                readingParameters--;
                                            }
                                        }
                                        
                                    }


                                    // An error is recognised by "ERROR" at the start or starting
                                    // at index 3, so a three-character prefix before it still
                                    // counts.
                                    if (String.Compare(response, 0, "ERROR", 0, 5, StringComparison.OrdinalIgnoreCase) == 0 || String.Compare(response, 3, "ERROR", 0, 5, StringComparison.OrdinalIgnoreCase) == 0)
                                    {
                                        Load_All_CFG = false;
                                        // passSent means the outstanding command was the PIN, so
                                        // an error here is reported as a wrong password and the
                                        // external-mode label is hidden.
                                        if (passSent)
                                        {
                                            textBox1.AppendText(">The password that you have entered is wrong!\r\n");

                                            passSent = false;
                                            ExtMode_Label.Visible = false;
                                            
                                        }
                                        // No command is queued while the external-mode announcement awaits #EXT?.
                                        else if (commandCollection.Count > 0 && (commandCollection[0].Contains("ISM") || commandCollection[0].Contains("MG")))
                                        {
                                            textBox1.AppendText(">Writing ISM parameters not successful, try again !\r\n");
                                            if (readingParameters > 0)
                                            {
                                                readingParameters--;
                                            }
                                        }
                                        else
                                        {

                                            textBox1.AppendText(">Error with: \"" + (commandCollection.Count > 0 ? commandCollection[0] : "") + "\" (command or parameter(s) not supported by unit or timing ERROR.\r\n)");
                                            if (readingParameters > 0)
                                            {
                                                readingParameters--;
                                            }
                                        }

                                        //This step is to prevent the creation of "partial" files which aren't supposed to happen as only 100% correct files are considered.
                                        if (Save_All_CFG)
                                        {
                                            Save_All_CFG = false;
                                            appendfile_name = FileName_Text_Save.Text + ".txt";

                                            if (File.Exists(appendfile_name))
                                            {
                                                File.Delete(appendfile_name);
                                            }
                                        }

                                        // The rest of the batch is dropped so later commands do
                                        // not run after a failed step.
                                        commandCollection.Clear();


                                        textBox1.BackColor = Color.Red;

                                        // With commandSent cleared, the next tick's idle branch
                                        // gives control back to the user.
                                        commandSent = false;

                                    

                                    }
                                    else
                                    {
                                        // determine the response, and act accordingly.
                                        if (readingParameters > 0)
                                        {
                                            ParseCommand(response, false);
                                        }
                                        else
                                        {
                                            responseQueue.Enqueue(response);
                                        }
                                    }
                                }

                                // By exclusion, it's a special parameter.
                                else
                                {
                                    // This covers one- or two-character lines that do not start
                                    // with "OK", for example "1".
                                    responseQueue.Enqueue(response);
                                }
                                
                            }

                            

                            // Get # of type prompt after we exit external mode and respond with pass
                            if (String.Compare(response, 0, "External Mode... Initialization... Please Wait...", 0, 49, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                // Setting back color of the textbox to its original on in case externalmode is already executed
                                // we need to clear all tabs
                                textBox1.BackColor = Color.Black;
                                readingParameters = 1; // We just need one feedback #EXT? to know the device in ExternalMode
                                External_Mode_ON = true;


                                progressBar1.Value = 0;
                                commandSent = true;

                                this.UseWaitCursor = true;
                                tabControl1.Enabled = false;
                                passwordTextBox.Enabled = false;
                                // Values shown from an earlier session are cleared before the unit
                                // reports again.
                                clearAllTabs();
                                
                            }
                            
                                else if (String.Compare(response, 0, "#EXT?", 0, 5, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                textBox1.BackColor = Color.Black;
                                FirstTime = false;
                                this.UseWaitCursor = false;
                                tabControl1.Enabled = true;
                                passwordTextBox.Enabled = true;
                                if (!Load_All_CFG)
                                    progressBar2.Visible = false;
                                if (!Save_All_CFG)
                                    progressBar3.Visible = false;
                                Application.DoEvents();

                                    // The PIN is sent only when the unit is not yet in external
                                    // mode, Pass_Ready has been set and the external-mode label is
                                    // hidden; resetting Pass_Ready makes one prompt send at most
                                    // one PIN.
                                    if (!extModestatus && Pass_Ready && !ExtMode_Label.Visible)
                                    {
                                        
                                        Pass_Ready = false;
                                        if (serialPort1.IsOpen)
                                        {
                                            FileName_Text.Clear();
                                            // "I2" followed by the PIN is queued, and passSent
                                            // makes an ERROR reply be reported as a wrong
                                            // password.
                                            string s = "I2" + passwordTextBox.Text;
                                            {
                                                commandCollection.Add(s);
                                                passSent = true;
                                            }
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show("Couldn't start since there are no connections!");
                                        }


                                    }
                                }

                           
                            else 
                                if (String.Compare(response, 0, "Waiting for commands!\r\n", 0, 21, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                SystemSounds.Beep.Play();
                                
                                passwordTextBox.BackColor = Color.LightGreen;


                                // The unit has accepted the PIN: pending commands are dropped, the
                                // busy state ends and the green PIN box confirms the unlock.
                                commandCollection.Clear();
                                commandSent = false;
                                this.UseWaitCursor = false;
                                tabControl1.Enabled = true;
                                if (!Load_All_CFG)
                                    progressBar2.Visible = false;
                                if (!Save_All_CFG)
                                    progressBar3.Visible = false;


                                    ExtMode_Label.Visible = true;
                                    passwordTextBox.Enabled = false;
                                    progressBar1.Value = 0;

                                    textBox1.BackColor = Color.Black;
                                
                                // allow user commands.
                                extModestatus = true;

                                readButton.Enabled = true;
                                readListButton.Enabled = true;
                                deleteButton.Enabled = true;

                                readButtonIsm.Enabled = true;
                                readButtonIsm_Status.Enabled = true;
                                readButtonIsmGeneralSpec.Enabled = true;
                                readButtonIsmGsmEnDis.Enabled = true;
                                ReadBand.Enabled = true;
                                APN_buttonRead.Enabled = true;
                                ResetTimeRead.Enabled = true;
                                UP_buttonRead.Enabled = true;
                                buttonDN_Read.Enabled = true;
                                buttonDL_Read.Enabled = true;
                                button_read_ID1.Enabled = true;
                                button_read_ID2.Enabled = true;
                                buttonPC_Read.Enabled = true;
                                HeartbeatReadBotton.Enabled = true;

                                readSpcButton.Enabled = true;
                                buttonNG_Read.Enabled = true;
                                ReadAlarmdeactivationbutton.Enabled = true;
                                ReadDeviceModebutton.Enabled = true;
                                CommandButton.Enabled = true;
                                timeButton.Enabled = true;

                                // Returning leaves timer1_Tick at once and releases the inputQueue
                                // lock, so any further lines stay queued until the next tick and
                                // the block below does not run this time.
                                return;
                            }



                            // allow consecutive command
                            if ( extModestatus && !Save_All_CFG && !Load_All_CFG)
                            {

                                // allow user commands.
                                readSpcButton.Enabled = true;
                                buttonNG_Read.Enabled = true;
                                ReadAlarmdeactivationbutton.Enabled = true;
                                ReadDeviceModebutton.Enabled = true;
                                CommandButton.Enabled = true;
                                readButton.Enabled = true;
                                readListButton.Enabled = true;
                                deleteButton.Enabled = true;

                                readButtonIsm.Enabled = true;
                                readButtonIsm_Status.Enabled = true;
                                readButtonIsmGeneralSpec.Enabled = true;
                                readButtonIsmGsmEnDis.Enabled = true;
                                ReadBand.Enabled = true;
                                APN_buttonRead.Enabled = true;
                                ResetTimeRead.Enabled = true;
                                UP_buttonRead.Enabled = true;
                                buttonDN_Read.Enabled = true;
                                buttonPC_Read.Enabled = true;
                                timeButton.Enabled = true;
                                button3.Enabled = true;
                                clearButton.Enabled = true;
                                HeartbeatReadBotton.Enabled = true;

                                // Each write button is tied to its own flag, so a write stays
                                // disabled until that flag is set and is disabled again on
                                // disconnect when the flags are cleared.
                                if (writeButtonIsmPressed)
                                {
                                    writeButtonIsm.Enabled = true;
                                }
                                if (writeButtonIsmCHPressed)
                                {
                                    writeButtonChannel.Enabled = true;
                                }                                
                                if (writeButtonIsm2Pressed)
                                {
                                    writeButtonIsm_Status.Enabled = true;
                                }
                                if (writeButtonIsmGsmEnDisPressed)
                                {
                                    writeButtonIsmGsmEnDis.Enabled = true;
                                }

                                if (writeSpcButtonPressed)
                                {
                                    writeSpcButton.Enabled = true;
                                }
                                if (WriteBandButtonPressed)
                                {
                                    WriteBand.Enabled = true;
                                }
                                if (ResetTimeWritePressed)
                                {
                                    ResetTimeWrite.Enabled = true;
                                }
                                if (buttonDN_WritePressed)
                                {
                                    buttonDN_Write.Enabled = true;
                                }
                                if (buttonNG_WritePressed)
                                {
                                    buttonNG_Write.Enabled = true;
                                }
                                if (buttonAPN_WritePressed)
                                {
                                    APN_buttonWrite.Enabled = true;
                                }
                                if (buttonDL_WritePressed)
                                {
                                    buttonDL_Write.Enabled = true;
                                }
                                if (buttonPC_WritePressed)
                                {
                                    buttonPC_Write.Enabled = true;
                                }
                                if (buttonUP_WritePressed)
                                {
                                    UP_buttonWrite.Enabled = true;
                                }
                                if (buttonDA_WritePressed)
                                {
                                    WriteAlarmdeactivationbutton.Enabled = true;
                                }
                                if (buttonDM_WritePressed)
                                {
                                    WriteDeviceModebutton.Enabled = true;
                                }
                                if (HeartbeatIP_WritePressed)
                                {
                                    HeartbeatWriteBotton.Enabled = true;
                                }

                                if (writeButtonPressed)
                                {
                                    // deleteButton is also enabled above; here it follows
                                    // writeButton as well.
                                    writeButton.Enabled = true;
                                    deleteButton.Enabled = true;
                                }
                        
                            }
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Handles the DataReceived event of the serialPort1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.IO.Ports.SerialDataReceivedEventArgs"/> instance containing the event data.</param>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Validates the number entered
        /// </summary>
        /// <param name="s">The string to validate.</param>
        /// <returns></returns>
        private string numTextBox_Leave(string s)
        {
            // Empty input is returned unchanged; otherwise the text must be digits, optionally
            // after one leading '+', or it is cleared after a message box.
            if (s != "")
            {
                if (s[0].ToString() == "+")
                {
                    // Starts at index 1 to skip the '+'; once s is cleared the loop test i <
                    // s.Length fails, so an invalid number shows only one message.
                    for (int i = 1; i < s.Length; i++)
                    {
                        if (s[i] < '0' || s[i] > '9')
                        {
                            MessageBox.Show("Invalid Number Entered");
                            s = "";
                        }
                    }
                    // The length includes the '+', so "+12" is rejected as too short and "+123" is
                    // accepted; the non-zero test skips this check after an invalid-character
                    // rejection.
                    if (s.Length != 0 && s.Length < 4)
                    {
                        MessageBox.Show("Not enough Digits");
                        s = "";
                    }
                }
                else
                {
                    for (int i = 0; i < s.Length; i++)
                    {
                        if (s[i] < '0' || s[i] > '9')
                        {
                            MessageBox.Show("Invalid Number Entered");
                            s = "";
                        }
                    }
                    // Without '+' at least three digits are needed, so "12" is rejected and "123"
                    // accepted.
                    if (s.Length != 0 && s.Length < 3)
                    {
                        MessageBox.Show("Not enough Digits");
                        s = "";
                    }
                    else if (s.Length == 21)
                    {
                        MessageBox.Show("Invalid Number Entered: Too many Digits");
                        s = "";
                    }
                }
            }
            return s;
        }

        private void n01TextBox_Leave(object sender, EventArgs e)
        {
            // Each number box writes the checked text back, so a rejected entry leaves the box
            // empty; the handlers below do the same for the other boxes.
            n01TextBox.Text = numTextBox_Leave(n01TextBox.Text);

        }

        private void n02TextBox_Leave(object sender, EventArgs e)
        {
            n02TextBox.Text = numTextBox_Leave(n02TextBox.Text);
        }

        private void n03TextBox_Leave(object sender, EventArgs e)
        {
            n03TextBox.Text = numTextBox_Leave(n03TextBox.Text);
        }

        private void n04TextBox_Leave(object sender, EventArgs e)
        {
            n04TextBox.Text = numTextBox_Leave(n04TextBox.Text);
        }

        private void n05TextBox_Leave(object sender, EventArgs e)
        {
            n05TextBox.Text = numTextBox_Leave(n05TextBox.Text);
        }

        private void n06TextBox_Leave(object sender, EventArgs e)
        {
            n06TextBox.Text = numTextBox_Leave(n06TextBox.Text);
        }

        private void n07TextBox_Leave(object sender, EventArgs e)
        {
            n07TextBox.Text = numTextBox_Leave(n07TextBox.Text);
        }

        private void n08TextBox_Leave(object sender, EventArgs e)
        {
            n08TextBox.Text = numTextBox_Leave(n08TextBox.Text);
        }

        private void n09TextBox_Leave(object sender, EventArgs e)
        {
            n09TextBox.Text = numTextBox_Leave(n09TextBox.Text);
        }

        private void n10TextBox_Leave(object sender, EventArgs e)
        {
            n10TextBox.Text = numTextBox_Leave(n10TextBox.Text);
        }

        private void mnTextBox_Leave(object sender, EventArgs e)
        {
            mnTextBox.Text = numTextBox_Leave(mnTextBox.Text);
        }

        //This function will validate the entered password
        private void passwordTextBox_Leave(object sender, EventArgs e)
        {
            // An empty PIN box is left alone; otherwise the PIN must be exactly four digits, for
            // example "1234".
            if (passwordTextBox.Text != "" && passwordTextBox.Text.Length == 4)
            {
                for (int i = 0; i < passwordTextBox.Text.Length; i++)
                {
                    // Clearing Text shortens the string the loop condition reads, so the loop
                    // stops after the first bad character and shows one message.
                    if (passwordTextBox.Text[i] < '0' || passwordTextBox.Text[i] > '9')
                    {
                        MessageBox.Show("Invalid Password. Please enter a valid code.");
                        passwordTextBox.Text = "";
                    }
                }
            }
            else if (passwordTextBox.Text != "" && passwordTextBox.Text.Length != 4)
            {
                // Any other non-empty length, such as "123" or "12345", is rejected and cleared.
                MessageBox.Show("It has to be consist of 4 characters!");
                passwordTextBox.Text = "";
            }


        }
    }
}
