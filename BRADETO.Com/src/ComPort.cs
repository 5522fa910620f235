/*
 * Wraps a SerialPort and starts six background threads on Open. sp_DataReceived, called both by
 * the SerialPort event and by the SpPoll thread, moves bytes into inQueue and reloads a countdown.
 * The InBufferDelayCounter thread lowers that countdown every 10 ms. Once it reaches zero,
 * InWorker delivers the whole of inQueue as one packet. DataSend queues packets for OutWorker,
 * which writes them while CTS checking is off or CTS is held. CtsCheck and Open post link events
 * to eventQueue, and EventWorker raises them. The queues are guarded by Monitor locks and the
 * countdown by a semaphore. Each thread has a pair of ExitRequested/Running flags, and StopThreads
 * sets the first and spins on the second.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO.Ports;
using BRADETO.Common;

namespace BRADETO.Com
{
    #region class ComPort
    //------------------------------------------------------------------------------
    /// <summary>Interface to COM port</summary>
    /// <remarks>
    /// Description of .SerialPort, .PortName, .BaudRate is found at http://msdn.microsoft.com/en-us/library/System.IO.Ports.SerialPort_members(v=VS.100).aspx\n
    /// </remarks>
    //------------------------------------------------------------------------------
    public class ComPort : DataLink
    {
        /// <summary>
        /// Private backing delegates for DataSentEvent and DataReceivedEvent, so Destroy can
        /// enumerate and remove their handlers.
        /// </summary>
        DataReceiver dataSentEvent, dataReceivedEvent;
        bool _checkCtsBeforeSend;
        /// <summary>
        /// Each thread has a pair of flags: ExitRequested is polled by the thread's loop, and
        /// Running is cleared by the thread as it leaves so StopThreads can wait for it.
        /// </summary>
        bool _thCtsCheckExitRequested, _thCtsCheckRunning;
        bool _thInWorkerExitRequested, _thInWorkerRunning;
        bool _thOutWorkerExitRequested, _thOutWorkerRunning;
        bool _thEventWorkerExitRequested, _thEventWorkerRunning;
        bool _thSpPollExitRequested, _thSpPollRunning;
        /// <summary>
        /// Number of 10 ms ticks loaded into _inBufferDelay10ms on every arrival of bytes.
        /// </summary>
        int _inBufferDelayValue;
        /// <summary>
        /// BaudRates returns this same static array, so a caller that writes into it changes the
        /// list for every instance.
        /// </summary>
        static string[] baudRates = new string[] { "4800", "9600", "57600", "19200", "115200", "230400", "460800", "921600" };
        IStatusMessageInput _statusMessageInput = null;
        List<byte> inQueue;
        LinkedList<DataPacket> outQueue;
        LinkedList<LinkEvent> eventQueue;
        System.IO.Ports.SerialPort sp;
        /// <summary>
        /// Guards _inBufferDelay10ms, which is shared by sp_DataReceived, InBufferDelayCounter and
        /// InWorker.
        /// </summary>
        Semaphore _smpInBufferDelay10ms = new Semaphore(1, 1);

        /// <summary>A list of serial ports available on this computer</summary>
        public static string[] PortNames
        {
            // Queried on each get, so it reflects the ports present at that moment.
            get { return System.IO.Ports.SerialPort.GetPortNames(); }
        }

        /// <summary>A list of supported baud rates</summary>
        public static string[] BaudRates
        {
            get { return baudRates; }
        }

        //------------------------------------------------------------------------------
        /// <summary>Constructor</summary>
        /// <param name="statusMessageInput">Handling of status messages (event)</param>
        //------------------------------------------------------------------------------
        public ComPort(IStatusMessageInput statusMessageInput) : base()
        {
            _statusMessageInput = statusMessageInput;
            ComPortBasicInit();
        }

        /// <summary>Constructor</summary>
        public ComPort()
        {
            // Without a status input, messages go only to the console.
            ComPortBasicInit();
        }

        /// <summary>Send a string to the status message input</summary>
        private void MakeStatusMessage(string str)
        {
            Console.WriteLine(str);
            if (_statusMessageInput != null)
                _statusMessageInput.PostMessage(new StatusMessage(this, str));
        }

        /// <summary>A common constructor code for all constructors</summary>
        private void ComPortBasicInit()
        {
            sp = new System.IO.Ports.SerialPort();
            sp.Handshake = Handshake.None;
            // DTR and RTS are asserted from the start; RtsIsActive can change RTS later.
            sp.DtrEnable = true;
            sp.RtsEnable = true;
            // The event and the SpPoll thread both call sp_DataReceived; the lock there serializes
            // them.
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);

            // Created once and reused across Open/Close cycles; StartThreads clears them.
            inQueue = new List<byte>();
            outQueue = new LinkedList<DataPacket>();
            eventQueue = new LinkedList<LinkEvent>();
        }

        /// <summary>The serial port object</summary>
        public System.IO.Ports.SerialPort SerialPortObject
        {
            get { return sp; }
        }

        private void StartThreads()
        {
            // Exit flags are reset so threads from a new Open do not leave at once after an
            // earlier StopThreads.
            _thCtsCheckExitRequested = false;
            _thInWorkerExitRequested = false;
            _thOutWorkerExitRequested = false;
            _thEventWorkerExitRequested = false;
            _thSpPollExitRequested = false;
            _thInBufferDelayCounterExitRequested = false;
            
            // Drops data and events left over from a previous session.
            inQueue.Clear();
            outQueue.Clear();
            eventQueue.Clear();

            // Running from here on, so that a Close before the threads begin still stops them.
            _thOutWorkerRunning = _thInWorkerRunning = _thEventWorkerRunning = _thSpPollRunning = _thCtsCheckRunning = _thInBufferDelayCounterRunning = true;

            // All six threads are background threads, so they do not keep the process alive.
            Thread t1 = new Thread(OutWorker);
            t1.IsBackground = true;
            t1.Start();

            Thread t2 = new Thread(InWorker);
            t2.IsBackground = true;
            t2.Start();

            Thread t3 = new Thread(EventWorker);
            t3.IsBackground = true;
            t3.Start();

            Thread t4 = new Thread(SpPoll);
            t4.IsBackground = true;
            t4.Start();

            Thread t5 = new Thread(CtsCheck);
            t5.IsBackground = true;
            t5.Start();

            Thread t6 = new Thread(InBufferDelayCounter);
            t6.IsBackground = true;
            t6.Start();
        }

        /// <summary>Stop all tasks/threads</summary>
        private void StopThreads()
        {
            // Threads are stopped one by one and each is awaited; CtsCheck sleeps 500 ms per pass,
            // so this step alone can take about that long.
            if (_thCtsCheckRunning)
            {
                MakeStatusMessage("   -Stopping thread: CtsCheck");
                _thCtsCheckExitRequested = true;
                while (_thCtsCheckRunning) Thread.Sleep(1);
                MakeStatusMessage("\tDone");
            }

            if (_thInWorkerRunning)
            {
                MakeStatusMessage("   -Stopping thread: InWorker");
                _thInWorkerExitRequested = true;
                while (_thInWorkerRunning) Thread.Sleep(1);
                MakeStatusMessage("\tDone");
            }

            if (_thOutWorkerRunning)
            {
                MakeStatusMessage("   -Stopping thread: OutWorker");
                _thOutWorkerExitRequested = true;
                while (_thOutWorkerRunning) Thread.Sleep(1);
                MakeStatusMessage("\tDone");
            }

            if (_thEventWorkerRunning)
            {
                MakeStatusMessage("   -Stopping thread: EventWorker");
                _thEventWorkerExitRequested = true;
                while (_thEventWorkerRunning) Thread.Sleep(1);
                MakeStatusMessage("\tDone");
            }

            if (_thSpPollRunning)
            {
                MakeStatusMessage("   -Stopping thread: SpPoll");
                _thSpPollExitRequested = true;
                while (_thSpPollRunning) Thread.Sleep(1);
                MakeStatusMessage("\tDone");
            }

            if (_thInBufferDelayCounterRunning)
            {
                MakeStatusMessage("   -Stopping thread: InBufferDelayCounter");
                _thInBufferDelayCounterExitRequested = true;
                while (_thInBufferDelayCounterRunning) Thread.Sleep(1);
                MakeStatusMessage("\tDone");
            }
        }


        //-----------------------------------
        // Check cts, post event on change
        //
        bool ctsOld;        
        /// <summary>
        /// Samples CTS every 500 ms and posts CtsChanged only when it differs from the last sample.
        /// Open resets ctsOld to false, so a CTS already held shortly after Open produces one
        /// event.
        /// </summary>
        private void CtsCheck()
        {
            _thCtsCheckRunning = true;
            while (!_thCtsCheckExitRequested)
            {
                Thread.Sleep(500);
                try
                {
                    if (sp.IsOpen && ctsOld != sp.CtsHolding)
                    {
                        ctsOld = sp.CtsHolding;
                        // The Pulse wakes EventWorker from its 10 ms wait so the event is raised
                        // without delay.
                        lock (eventQueue)
                        {
                            eventQueue.AddLast(LinkEvent.CtsChanged);
                            Monitor.Pulse(eventQueue);
                        }
                    }
                }
                catch (Exception e)
                {
                    MakeStatusMessage(sp.PortName + "CtsCheck: " + e.Message);
                }
            }
            _thCtsCheckRunning = false;
        }

        bool _thInBufferDelayCounterRunning;
        bool _thInBufferDelayCounterExitRequested;
        int _inBufferDelay10ms;

        /// <summary>
        /// Counts the reload value down to zero at roughly 10 ms per tick; for example, a value of
        /// 5 lets InWorker deliver about 50 ms after the last byte arrived.
        /// </summary>
        private void InBufferDelayCounter()
        {
            _thInBufferDelayCounterRunning = true;
            while (!_thInBufferDelayCounterExitRequested)
            {
                Thread.Sleep(10);
                _smpInBufferDelay10ms.WaitOne();
                if (_inBufferDelay10ms > 0)
                    _inBufferDelay10ms--;
                _smpInBufferDelay10ms.Release();                
            }
            _thInBufferDelayCounterRunning = false;
        }

        //----------------------------------------------------------------------------
        /// <summary>Pick up data received from the com port</summary>
        //----------------------------------------------------------------------------
        private void InWorker()
        {
            _thInWorkerRunning = true;
            while (!_thInWorkerExitRequested)
            {
                try
                {
                    DataPacket dp = null;

                    // While the port is closed, each pass first sleeps 100 ms.
                    if (!sp.IsOpen) Thread.Sleep(100);

                    lock (inQueue)
                    {
                        // With an empty queue, Monitor.Wait releases the lock for up to 1 ms, or
                        // until sp_DataReceived pulses after adding bytes.
                        if (inQueue.Count > 0)
                        {
                            _smpInBufferDelay10ms.WaitOne();
                            // Delivery waits until no bytes have arrived for the whole countdown,
                            // so a steady stream keeps extending it; a value of zero delivers on
                            // the next pass.
                            if (_inBufferDelay10ms == 0)
                            {
                                // Everything buffered becomes one packet and the buffer is
                                // emptied, so packet boundaries follow pauses in the input, not
                                // individual reads.
                                byte[] b = inQueue.ToArray();
                                inQueue.Clear();
                                dp = new DataPacket(b.Length, b);
                                Monitor.Pulse(inQueue);
                            }
                            _smpInBufferDelay10ms.Release();
                        }
                        else Monitor.Wait(inQueue, 1);
                    }

                    // Handlers are called outside the lock so they do not block sp_DataReceived;
                    // each packet goes to both the private event and the base DataReceived.
                    if (dp != null)
                    {
                        OnDataReceivedEvent(dp);
                        OnDataReceived(dp);
                    }
                }
                catch (Exception e)
                {
                    // Errors are reported and the loop continues, so one handler exception does
                    // not stop reception.
                    MakeStatusMessage(sp.PortName + " InWorker: " + e.Message);
                }
            }
            _thInWorkerRunning = false;
        }

        private void OnDataReceived(DataPacket dp)
        {
            if (DataReceived != null)
                DataReceived(dp);
        }
        //----------------------------------------------------------------------------
        /// <summary>Send data to the com port</summary>
        //----------------------------------------------------------------------------
        private void OutWorker()
        {
            _thOutWorkerRunning = true;
            while (!_thOutWorkerExitRequested)
            {
                try
                {
                    DataPacket dp = null;

                    if (!sp.IsOpen) Thread.Sleep(100);

                    if (sp.IsOpen)
                    {
                        // With CTS checking on, nothing is taken from the queue while CTS is not
                        // held, so packets wait rather than being dropped.
                        if (!_checkCtsBeforeSend || sp.CtsHolding)
                        {
                            lock (outQueue)
                            {
                                // Takes one packet per pass in FIFO order. When the queue is
                                // empty, the loop sleeps 10 ms while still holding the lock, which
                                // paces the loop.
                                if (outQueue.Count > 0 && sp.IsOpen)
                                {
                                    dp = outQueue.First.Value;
                                    outQueue.RemoveFirst();
                                    Monitor.Pulse(outQueue);
                                }
                                else Thread.Sleep(10);
                            }
                        }
                    }

                    if (dp != null)
                    {
                        if (sp.IsOpen)
                        {
                            // The write happens outside the lock, so DataSend can queue packets
                            // during a slow write; DataSentEvent fires only after Write returns.
                            sp.Write(dp.Bytes, 0, dp.nBytes);
                            OnDataSentEvent(dp);
                        }
                        else Thread.Sleep(100);
                    }
                }
                catch (Exception e)
                {
                    MakeStatusMessage(sp.PortName + " OutWorker: " + e.Message);
                }
            }
            _thOutWorkerRunning = false;
        }

        //----------------------------------------------------------------------------
        /// <summary>Send link events from eventQueue</summary>
        //----------------------------------------------------------------------------
        private void EventWorker()
        {
            // Waits up to 10 ms or until pulsed, then takes at most one event. LinkEvent.None
            // marks "nothing taken", so a queued None is never raised.
            _thEventWorkerRunning = true;
            while (!_thEventWorkerExitRequested)
            {
                try
                {
                    LinkEvent le = LinkEvent.None;
                    lock (eventQueue)
                    {
                        Monitor.Wait(eventQueue, 10);
                        if (eventQueue.Count > 0)
                        {
                            le = eventQueue.First.Value;
                            eventQueue.RemoveFirst();
                            Monitor.Pulse(eventQueue);
                        }
                    }
                    // Raised outside the lock, on this worker thread rather than on the caller of
                    // Open or CtsCheck.
                    if (le != LinkEvent.None)
                        if (LinkEventOccured != null)
                            LinkEventOccured(le);
                }
                catch (Exception e)
                {
                    MakeStatusMessage(sp.PortName + " EventWorker: " + e.Message);
                }
            }
            _thEventWorkerRunning = false;
        }

        //----------------------------------------------------------------------------
        /// <summary>DataLink interface method: Send data to the port</summary>
        //----------------------------------------------------------------------------
        public override void DataSend(DataPacket dataPacket)
        {
            // The limit adds the number of queued packets to the byte length of the new packet;
            // for example, 3 queued packets and a new 9998-byte packet give 10001, so the packet
            // is dropped with a status message and no exception.
            lock (outQueue)
            {
                if (outQueue.Count + dataPacket.Bytes.Length < 10000)
                {
                    outQueue.AddLast(dataPacket);
                    Monitor.Pulse(outQueue);
                }
                else MakeStatusMessage(sp.PortName + " outQueue overflow!");
            }
        }

        /// <summary>Thread: Poll serial port</summary>
        private void SpPoll()
        {
            // Every millisecond it checks BytesToRead and pulls the data itself, so input is
            // picked up even when the SerialPort event is not raised; sp_DataReceived ignores its
            // null arguments.
            _thSpPollRunning = true;
            while (!_thSpPollExitRequested)
            {
                try
                {
                    Thread.Sleep(1);
                    if (sp.IsOpen)
                    {
                        if (sp.BytesToRead > 0)
                            sp_DataReceived(null, null);
                    }
                    else Thread.Sleep(1);
                }
                catch (Exception e)
                {
                    MakeStatusMessage(sp.PortName + " SpPoll: " + e.Message);
                    // After an error it waits 500 ms before the next attempt.
                    Thread.Sleep(500);
                }
            }
            _thSpPollRunning = false;
        }

        //----------------------------------------------------------------------------
        /// <summary>Event from the serial port, when data has been received</summary>
        //----------------------------------------------------------------------------
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // This lock also keeps the SerialPort event thread and SpPoll from reading at the same
            // time.
            lock (inQueue)
            {
                // While inQueue holds 10000 bytes or more, nothing is read and the bytes stay in
                // the driver buffer; the overflow message repeats on each call, including SpPoll's
                // 1 ms calls.
                if (inQueue.Count < 10000 && sp.IsOpen)
                {
                    // Reads exactly the count the driver reports at this moment; zero means
                    // another caller already took the bytes.
                    int n = sp.BytesToRead;
                    if (n > 0)
                    {
                        try
                        {
                            byte[] b = new byte[n];
                            sp.Read(b, 0, n);
                            inQueue.AddRange(b);
                            _smpInBufferDelay10ms.WaitOne();
                            // Each arrival reloads the full countdown, restarting the quiet period
                            // that InWorker waits for.
                            _inBufferDelay10ms = _inBufferDelayValue;
                            _smpInBufferDelay10ms.Release();
                            // Wakes InWorker from its 1 ms wait.
                            Monitor.Pulse(inQueue);
                        }
                        catch (Exception ex)
                        {
                            MakeStatusMessage(ex.Message);
                        }
                    }
                }
                else MakeStatusMessage(sp.PortName + " inQueue overflow!");
            }
        }

        //----------------------------------------------------------------------------
        /// <summary>InBufferDelayValue10ms property</summary>
        /// <remarks>
        /// One use of this is to make sure that DTMF tones do not trigger the
        /// FSK demodulator.
        /// </remarks>
        //----------------------------------------------------------------------------
        public override int InBufferDelayValue10ms
        { 
            get { return _inBufferDelayValue; }               
            // Applied at the next arrival of bytes; a countdown already running is not changed.
            set { _inBufferDelayValue = value; }
        }

        //----------------------------------------------------------------------------
        /// <summary>DataLink interface method: Open com port</summary>
        //----------------------------------------------------------------------------
        public override void Open()
        {
            // If the port cannot be opened, SerialPort.Open throws and no threads start.
            sp.Open();
            StartThreads();
            // Set after StartThreads, but CtsCheck first compares only after its initial 500 ms
            // sleep.
            ctsOld = false;
            MakeStatusMessage(sp.PortName + " opened at " + Convert.ToString(sp.BaudRate));
            // ConnectionOpened is queued and raised by EventWorker, whereas Close raises
            // ConnectionClosed directly on its caller's thread.
            lock (eventQueue) { eventQueue.AddLast(LinkEvent.ConnectionOpened); Monitor.Pulse(eventQueue); }
        }

        //----------------------------------------------------------------------------
        /// <summary>DataLink interface method: Close com port</summary>
        //----------------------------------------------------------------------------
        public override void Close()
        {
            // The port is closed first so the workers fall into their idle paths, then all threads
            // are stopped and awaited. Events still queued are not raised; the next StartThreads
            // clears them.
            sp.Close();            
            StopThreads();
            MakeStatusMessage(sp.PortName + " closed");
            if (LinkEventOccured != null)
                LinkEventOccured(LinkEvent.ConnectionClosed);
        }

        //----------------------------------------------------------------------------
        /// <summary>DataLink interface method: Is the com port currently open?</summary>
        /// <returns>TRUE if open, FALSE otherwise</returns>
        //----------------------------------------------------------------------------
        public override bool IsOpen
        {
            get { return sp.IsOpen; }
        }

        //----------------------------------------------------------------------------
        /// <summary>The name of the serial port</summary>
        //----------------------------------------------------------------------------
        public string PortName
        {
            get { return sp.PortName; }
            // SerialPort does not allow PortName to change while the port is open, so set it
            // before Open.
            set { sp.PortName = value; }
        }

        //----------------------------------------------------------------------------
        /// <summary>The baud rate</summary>
        //----------------------------------------------------------------------------
        public int BaudRate
        {
            get { return sp.BaudRate; }
            // Also used in the status message written by Open.
            set { sp.BaudRate = value; }
        }

        //----------------------------------------------------------------------------
        /// <summary>Is the CTS signal active?</summary>
        //----------------------------------------------------------------------------
        public bool CtsIsActive
        {
            // Read live from the port on each access; CtsCheck samples the same value.
            get { return sp.CtsHolding; }
        }

        //----------------------------------------------------------------------------
        /// <summary>Is the RTS signal active?</summary>
        //----------------------------------------------------------------------------
        public bool RtsIsActive
        {
            get { return sp.RtsEnable; }
            // The constructor sets this to true.
            set { sp.RtsEnable = value; }
        }

        //----------------------------------------------------------------------------
        /// <summary>Called when an event occures when sending data to destination</summary>
        //----------------------------------------------------------------------------
        public override event DataReceiver DataSentEvent
        {
            add { dataSentEvent += value; }
            remove { dataSentEvent -= value; }
        }

        //----------------------------------------------------------------------------
        /// <summary>Called when data is received from com port</summary>
        //----------------------------------------------------------------------------
        public override event DataReceiver DataReceivedEvent
        {
            add { dataReceivedEvent += value; }
            remove { dataReceivedEvent -= value; }
        }

        //----------------------------------------------------------------------------
        /// <summary>OnDataSentEvent</summary>
        //----------------------------------------------------------------------------
        private void OnDataSentEvent(DataPacket data)
        {
            if (dataSentEvent != null)
                dataSentEvent(data);
        }

        //----------------------------------------------------------------------------
        /// <summary>OnDataReceivedEvent</summary>
        //----------------------------------------------------------------------------
        private void OnDataReceivedEvent(DataPacket data)
        {
            if (dataReceivedEvent != null)
                dataReceivedEvent(data);
        }

        //----------------------------------------------------------------------------
        /// <summary>DataLink interface method: Clean conection on destroy</summary>
        //----------------------------------------------------------------------------
        public override void Destroy()
        {
            MakeStatusMessage("\r\n** Destroying " + PortName + ":");
            // Close stops the threads and raises ConnectionClosed while handlers are still
            // attached, so subscribers see the close before they are removed.
            Close();

            MakeStatusMessage("   -Removing sp.DataReceived");
            // A new delegate removes the earlier subscription because delegates compare equal by
            // target and method.
            sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);

            MakeStatusMessage("   -Removing DataReceived");
            DataReceived = null;

            MakeStatusMessage("   -Removing LinkEventOccured");
            LinkEventOccured = null;
            
            if (dataSentEvent != null)
            {
                MakeStatusMessage("   -Removing DataSentEvent event handlers:");
                foreach (DataReceiver d in dataSentEvent.GetInvocationList())
                {
                    // Logs each handler's method name before removing it through the public remove
                    // accessor.
                    MakeStatusMessage("\t" + d.Method.Name);
                    DataSentEvent -= d;
                }
            }

            if (dataReceivedEvent != null)
            {
                MakeStatusMessage("   -Removing DataReceivedEvent event handlers:");
                foreach (DataReceiver d in dataReceivedEvent.GetInvocationList())
                {
                    MakeStatusMessage("\t" + d.Method.Name);
                    DataReceivedEvent -= d;
                }
            }
            
            
            // Each block in StopThreads is guarded by its Running flag, so threads already stopped
            // by Close are not waited for again.
            StopThreads();

            MakeStatusMessage("\r\n** Done");
        }
        #endregion
    }
}
