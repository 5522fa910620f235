/*
 * Connects to a remote TCP endpoint and runs one background thread that moves data both ways over
 * that connection. DataSend appends packets to outQueue, which is guarded by a one-slot semaphore.
 * On each pass the worker reads whatever bytes are available, then sends at most one queued
 * packet. Open must succeed before DataSend; otherwise DataSend throws. Close and Destroy only
 * raise exitRequested. The worker itself closes the socket, sets tcpClient to null and raises
 * ConnectionClosed, so IsOpen stays true until that happens.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using BRADETO.Common;

namespace BRADETO.Com
{
    /// <summary>
    /// A simple TCP client
    /// </summary>
    public class BradetoTcpClient : DataLink
    {
        //---------------------------------------------------------------------------------------
        // Events
        //
        /// <summary>
        /// Called when an event occures when sending data to destination
        /// </summary>
        public override event DataReceiver DataSentEvent
        {
            // These accessors write to a private delegate rather than a field-like event, so
            // Destroy can walk its invocation list and unsubscribe each handler.
            add { dataSentEvent += value; }
            remove { dataSentEvent -= value; }
        }

        /// <summary>
        /// Called when an event occures when receiving data
        /// </summary>
        public override event DataReceiver DataReceivedEvent
        {
            add { dataReceivedEvent += value; }
            remove { dataReceivedEvent -= value; }
        }

        //---------------------------------------------------------------------------------------
        // Fields
        //
        DataReceiver dataSentEvent, dataReceivedEvent;
        int remotePort;
        string remoteIp;
        /// <summary>
        /// Null until Open connects, and set back to null only by the worker after it closes the
        /// socket; IsOpen, DataSend and Destroy all read this as the open/closed state.
        /// </summary>
        TcpClient tcpClient = null;
        /// <summary>
        /// Read once per worker pass, so setting it does not stop the thread at once; an idle pass
        /// can take up to a second in the Poll call.
        /// </summary>
        bool exitRequested;
        LinkedList<DataPacket> outQueue;
        /// <summary>
        /// A binary semaphore used as a mutex over outQueue between DataSend, Open and the worker
        /// thread.
        /// </summary>
        Semaphore smpOutQueue;

        //---------------------------------------------------------------------------------------
        // Constructor & destructor
        //
        public BradetoTcpClient()
        {
            tcpClient = null;
            remotePort = 4711;
            remoteIp = "127.0.0.1";
            outQueue = new LinkedList<DataPacket>();
            // Initial count one with a maximum of one means the queue starts unlocked.
            smpOutQueue = new Semaphore(1, 1);
        }

        //---------------------------------------------------------------------------------------
        // Worker thread
        //
        void ConnectionLoop()
        {
            // Raised on the worker thread, so LinkEventOccured handlers do not run on the thread
            // that called Open.
            OnConnectionOpened();
 
            try
            {
            while (!exitRequested)
            {
                if (!tcpClient.Connected) break;

                // The lock is held only while testing the queue; it is released on every branch
                // before any blocking socket call, so DataSend is not held up by I/O.
                smpOutQueue.WaitOne();
                if (outQueue.Count > 0 || tcpClient.Client.Available > 0)
                {
                    smpOutQueue.Release();

                    // Receive
                    if (tcpClient.Client.Available > 0)
                    {
                        byte[] b = new byte[1024];
                        // Receive returns the number of bytes actually read, which becomes the
                        // packet length while the array stays 1024 long; for example, 300
                        // available bytes give a packet with nBytes 300 over a 1024-byte buffer.
                        DataPacket d = new DataPacket(tcpClient.Client.Receive(b), b);
                        OnDataReceivedEvent(d);
                    }

                    // Send
                    smpOutQueue.WaitOne();
                    if (outQueue.Count > 0)
                    {
                        // Only the head packet is taken per pass, and the lock is released before
                        // Send so producers can keep queueing during the write.
                        DataPacket d = outQueue.First.Value;
                        outQueue.RemoveFirst();
                        smpOutQueue.Release();

                        // Sends nBytes from the start of Bytes, so the array may be longer than
                        // the payload.
                        tcpClient.Client.Send(d.Bytes, d.nBytes, SocketFlags.None);                        
                        
                        OnDataSentEvent(d);
                    }
                    else
                        smpOutQueue.Release();
                }
                else
                {
                    smpOutQueue.Release();

                    // When idle, Poll waits up to one second (the argument is in microseconds); a
                    // readable socket with nothing available means the peer has closed, which ends
                    // the loop. A packet queued during that wait is sent on the next pass.
                    Thread.Sleep(1);

                    // Detect closed connection:
                    if (tcpClient.Client.Poll(1000000, SelectMode.SelectRead) && (tcpClient.Available == 0))
                        exitRequested = true;
                }
            }
            }
            catch (SocketException)
            {
                // The peer reset the connection: it is closed below as any other.
            }

            // Reached after a normal exit or a SocketException. tcpClient is set to null before
            // ConnectionClosed is raised, so handlers see IsOpen false, and the wait loop in
            // Destroy can end.
            tcpClient.Client.Close();
            tcpClient.Close();
            tcpClient = null;

            OnConnectionClosed();
        }

        //---------------------------------------------------------------------------------------
        // Handling events
        //
        protected void OnDataReceivedEvent(DataPacket dp)
        {
            // Received packets go both to the private DataReceivedEvent handlers and to the
            // base-class DataReceived delegate.
            if (dataReceivedEvent != null)
                dataReceivedEvent(dp);

            if (DataReceived != null)
                DataReceived(dp);
        }

        protected void OnDataSentEvent(DataPacket dp)
        {
            if (dataSentEvent != null)
                dataSentEvent(dp);
        }

        protected void OnConnectionClosed()
        {
            if (LinkEventOccured != null)
                LinkEventOccured(LinkEvent.ConnectionClosed);
        }

        protected void OnConnectionOpened()
        {
            if (LinkEventOccured != null)
                LinkEventOccured(LinkEvent.ConnectionOpened);
        }

        protected void OnLinkEventOccured(LinkEvent linkEvent)
        {
            if (LinkEventOccured != null)
                LinkEventOccured(linkEvent);
        }

        //----------------------------------------------------------------------------
        /// <summary>DataLink interface method: Send data to the port</summary>
        //----------------------------------------------------------------------------
        public override void DataSend(DataPacket dataPacket)
        {
            // Packets can only be queued while a connection exists.
            if (tcpClient == null)
                throw new Exception("TCP connection not open");

            smpOutQueue.WaitOne();
            outQueue.AddLast(dataPacket);
            smpOutQueue.Release();
        }

        //---------------------------------------------------------------------------------------
        // Open and close TCP connection
        //
        public override void Open()
        {
            // A second Open throws until the worker of the previous connection has cleared
            // tcpClient.
            if (tcpClient != null)
                throw new Exception("TCP connection already open");

            tcpClient = new TcpClient();
            // Buffer sizes match the 1024-byte receive array used by the worker.
            tcpClient.ReceiveBufferSize = 1024;
            tcpClient.SendBufferSize = 1024;

            try
            {
                tcpClient.Connect(remoteIp, remotePort);
            }
            catch (Exception e)
            {
                // A failed connect leaves tcpClient null so Open can be retried; the error is
                // rethrown as a plain Exception carrying only the message.
                tcpClient.Client.Close();
                tcpClient.Close();
                tcpClient = null;
                throw new Exception(e.Message);
            }

            // Discards packets left from a previous connection before the new worker starts.
            smpOutQueue.WaitOne();
            outQueue.Clear();
            smpOutQueue.Release();

            // Reset before the thread starts, otherwise a flag left by an earlier Close would end
            // the new loop at once.
            exitRequested = false;
            Thread t = new Thread(ConnectionLoop);
            // A background thread does not keep the process alive.
            t.IsBackground = true;
            t.Start();
        }

        public override void Close()
        {            
            // Returns immediately; the socket is closed later by the worker thread.
            exitRequested = true;
        }

        //----------------------------------------------------------------------------
        /// <summary>DataLink interface method: Is the com port currently open?</summary>
        /// <returns>TRUE if open, FALSE otherwise</returns>
        //----------------------------------------------------------------------------
        public override bool IsOpen
        {
            get { return tcpClient != null; }
        }

        //---------------------------------------------------------------------------------------
        // Destructor, 17 mar 2012
        //
        public override void Destroy()
        {
            // Stop threads
            if (tcpClient != null)
            {
                // Blocks the caller until the worker has closed the socket and cleared tcpClient.
                exitRequested = true;

                while (tcpClient != null)
                    Thread.Sleep(1);
            }

            // Removing event handlers
            if (dataSentEvent != null)
                foreach (DataReceiver dr in dataSentEvent.GetInvocationList())
                    DataSentEvent -= dr;            

            // Handlers are removed through the public remove accessor, one delegate at a time.
            if (dataReceivedEvent != null)
                foreach (DataReceiver dr in dataReceivedEvent.GetInvocationList())
                    DataReceivedEvent -= dr;

            LinkEventOccured = null;
            DataReceived = null;

            // Removing local memory allocations
            outQueue = null;
            // Open and DataSend both use this semaphore and the queue, so Destroy ends the
            // object's use.
            smpOutQueue.Close();
            
        }

        //---------------------------------------------------------------------------------------
        // InBufferDelayValue10ms (not implemented yet)
        //
        public override int InBufferDelayValue10ms
        {
            get
            {
                throw new Exception("Not implemented yet!");
            }
            set
            {
                throw new Exception("Not implemented yet!");
            }
        }

        //---------------------------------------------------------------------------------------
        // RemotePort property
        //
        public int RemotePort
        {
            // Read only by Connect in Open, so a change takes effect at the next Open.
            get { return remotePort; }
            set { remotePort = value; }
        }

        //---------------------------------------------------------------------------------------
        // RemoteIp property
        //
        public string RemoteIp
        {
            // Passed to TcpClient.Connect as a host string at the next Open.
            get { return remoteIp; }
            set { remoteIp = value; }
        }
    }
}
