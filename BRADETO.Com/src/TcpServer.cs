/*
 * Accepts TCP clients on a background thread that polls a listener, wraps each accepted TcpClient
 * in a TcpSocket, and keeps these sockets in a shared linked list. Start sets the running flag and
 * launches the thread. Stop disconnects the tracked sockets and sets a flag that the polling loop
 * checks on every pass, after which the loop stops the listener, resets both flags and raises
 * ServerStopped. Whenever a socket raises Disconnected, the server removes every listed socket
 * that no longer reports connected. The server thread and the disconnect handler both change the
 * list, and both lock on it while doing so.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using System.IO.Ports;

using BRADETO.Common;

namespace BRADETO.Com
{
    public class TcpServer
    {
        // To socket
        public delegate void EventWithSocket(TcpSocket socket);
        public event EventWithSocket ClientConnected;
        public event EventReceiver ServerStarted;
        public event EventReceiver ServerStopped;
        public event EventReceiver ClientDisconnected;

        // Variables
        private bool _serverIsRunning;
        private int _serverPort;
        /// <summary>
        /// Set by Stop. The polling loop exits on its next pass and then resets it to false, so a
        /// later Start can run again.
        /// </summary>
        private bool _stopRequested;
        private LinkedList<TcpSocket> _tcpSockets;
        /// <summary>
        /// Once the list holds this many sockets, further connections wait in the listener's queue
        /// until clients drop.
        /// </summary>
        private int _maxNumOfClients;

        public TcpServer()
        {
            _serverIsRunning = false;
            _tcpSockets = new LinkedList<TcpSocket>();
            _stopRequested = false;    // Initialize
        }

        public LinkedList<TcpSocket> GetConnectedSockets()
        {
            return _tcpSockets;
        }

        public void Start(int port, int maxNumOfClients)
        {
            if (_serverIsRunning) return;  // Already running

            _serverPort = port;
            _maxNumOfClients = maxNumOfClients;
            _serverIsRunning = true;  // at once, so that a second Start starts no second server

            Thread thread = new Thread(this.ServerThread);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            if (!_serverIsRunning) return;  //Already Stopped
            // Stop returns at once. ServerStopped is raised later from the server thread, after
            // its current sleep of up to 500 ms ends.
            foreach (TcpSocket socket in _tcpSockets)
            {
                socket.Disconnect();
            }

            _stopRequested = true;
        }

        private void ServerThread()
        {
            TcpListener tcpListener;
            try
            {
                // IPAddress.Any listens on all local interfaces.
                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, _serverPort);
                tcpListener = new TcpListener(localEndPoint);
                tcpListener.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString()); 
                // If the listener cannot start, for example when the port is taken, the flag is
                // cleared so Start can be tried again, and ServerStopped is raised without any
                // ServerStarted.
                _serverIsRunning = false;
                this.OnServerStopped(); 
                return;
            }

            _serverIsRunning = true;
            this.OnServerStarted();

            while (!_stopRequested)
            {
                // Pending does not block, so the loop keeps seeing the stop flag. With a limit of
                // 2 and two sockets listed, a third client stays queued and the loop sleeps.
                if (tcpListener.Pending() && ConnectedClients() < _maxNumOfClients)
                {
                    // Pending was true, so AcceptTcpClient returns without waiting.
                    TcpSocket socket = new TcpSocket(tcpListener.AcceptTcpClient());
                    lock (_tcpSockets) _tcpSockets.AddLast(socket);
                    socket.Disconnected += new EventReceiver(this.ClientIsDisconnected);
                    this.OnClientConnected(socket);
                }
                else
                {
                    Thread.Sleep(500);
                }
            }
            tcpListener.Stop();
            _stopRequested = false;
            _serverIsRunning = false;
            this.OnServerStopped();
        }

        #region progrest event
        protected void OnClientConnected(TcpSocket socket)
        {
            if (ClientConnected != null) ClientConnected(socket);
        }

        protected void OnClientDisconnected()
        {
            if (ClientDisconnected != null) ClientDisconnected();
        }

        protected void OnServerStarted()
        {
            if (ServerStarted != null) ServerStarted();
        }

        protected void OnServerStopped()
        {
            if (ServerStopped != null) ServerStopped();
        }

        /// <summary>
        /// The handler is not told which socket dropped, so it scans them all. It collects the dead
        /// ones first and removes them afterwards, because a LinkedList cannot change during its
        /// own foreach.
        /// </summary>
        private void ClientIsDisconnected()
        {
            LinkedList<TcpSocket> disconnected = new LinkedList<TcpSocket>();
            lock (_tcpSockets) // the server thread adds clients meanwhile
            {
            foreach (TcpSocket socket in _tcpSockets)
            {
                if (!socket.IsConnected()) disconnected.AddLast(socket);
            }

            foreach (TcpSocket socket in disconnected)
            {
                // A new delegate for the same method and target matches the one added when the
                // socket was accepted, so this removes that subscription.
                socket.Disconnected -= new EventReceiver(this.ClientIsDisconnected);
                _tcpSockets.Remove(socket);
            }
            }
            this.OnClientDisconnected();
        }
        #endregion progrest_event

        /// <summary>
        /// The count includes sockets that have dropped but whose Disconnected event has not yet
        /// been handled.
        /// </summary>
        public int ConnectedClients()
        {
            return _tcpSockets.Count;
        }

        public void ClearEvents()
        {
            if (ClientConnected != null)
            {
                // GetInvocationList returns a separate array, so the event can be unsubscribed
                // while this loop walks it.
                foreach (EventWithSocket receiver in ClientConnected.GetInvocationList())
                {
                    this.ClientConnected -= receiver;
                }
            }

            if (ServerStarted != null)
            {
                foreach (EventReceiver receiver in ServerStarted.GetInvocationList())
                {
                    this.ServerStarted -= receiver;
                }
            }
            if (ServerStopped != null)
            {
                foreach (EventReceiver receiver in ServerStopped.GetInvocationList())
                {
                    this.ServerStopped -= receiver;
                }
            }
            if (ClientDisconnected != null)
            {
                foreach (EventReceiver receiver in ClientDisconnected.GetInvocationList())
                {
                    this.ClientDisconnected -= receiver;
                }
            }
        }
    }
}
