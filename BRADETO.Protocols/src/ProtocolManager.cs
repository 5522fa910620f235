/*
 * Runs a one-command-at-a-time request/response exchange over a data link. Callers queue commands
 * with SendCommand. A background thread takes the head of the queue, sends its text as ASCII and
 * counts its timeout down in 100 ms steps, resending while retries remain. Received strings come
 * through a StringLink; each is first offered to the unsolicited parser, then fed to the current
 * command's response builder. When the builder is done or the retries run out, the command is
 * cleared under the _commandQueue lock and its callback runs after that lock is released.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRADETO.Common;
using System.Threading;

namespace BRADETO.Protocols
{
    public class ProtocolManager
    {
        public delegate ProtocolUns UnsParser(Object obj);

        public delegate void UnsReceiver(ProtocolUns uns);

        LinkedList<ProtocolCmd> _commandQueue; // synchronized!!
        DataLink _dl;
        ProtocolCmd _currentCommand;
        ProtocolInfo _info;
        public event UnsReceiver UnsReceived; // fired in the context of protocol manager thread

        public ProtocolManager(DataLink dl, ProtocolInfo info)
        {
            _dl = dl;
            _info = info;
            _commandQueue = new LinkedList<ProtocolCmd>();


            StringLink sl;
            if (_info.Type == ProtocolInfo.ProtocolTypes.ASCII)
            {
                // StringReceieved is set as the handler for strings from this link, which is given
                // CR LF and "> " as separators.
                sl = new StringLink(dl, new char[] { (char)0x0d, (char)0x0a }, new string[] { "> " });
                sl.StringReceived = new StringReceiver(StringReceieved);
            }
            else
                throw new Exception("Not implemented yet");

            // Background thread, so it does not keep the process alive; its loop never exits.
            Thread thr = new Thread(new ThreadStart(Tick100ms));
            thr.IsBackground = true;
            thr.Start();
        }

        protected void _OnUnsReceived(ProtocolUns uns)
        {
            if (UnsReceived != null)
                UnsReceived(uns);
        }

        public void SendCommand(ProtocolCmd cmd)
        {
            lock (_commandQueue)
            {
                _commandQueue.AddLast(cmd);
                Monitor.Pulse(_commandQueue);
            }
        }

        private void SendCmd()
        {
            switch (_info.Type)
            {
                case ProtocolInfo.ProtocolTypes.ASCII:
                    Console.WriteLine("sending: " + _currentCommand.ToString());
                    byte[] b = Encoding.ASCII.GetBytes(_currentCommand.ToString());
                    _dl.DataSend(new DataPacket(b.Length, b));
                    // Each send, retries included, restarts the countdown; for example,
                    // TimeOut100ms of 30 gives about 3 seconds.
                    if (_currentCommand != null)
                        StartTimer(_currentCommand.TimeOut100ms);
                    break;
                case ProtocolInfo.ProtocolTypes.BIN:
                    throw new Exception("Not implemented yet");
                default:
                    throw new Exception("Unknown protocol type");
            }
            
        }

        int tick;
        private void StartTimer(int timeout100ms)
        {
            tick = timeout100ms;
        }

        /// <summary>
        /// Clearing the current command lets the timer thread take the next queued command on its
        /// next pass.
        /// </summary>
        public void AbortCmd()
        {
            tick = 0;
            _currentCommand = null;
        }

        private void StringReceieved(string str)
        {
            // first check if it is unsolicited 
            ProtocolUns uns = null;

            try
            {
                // A parsed unsolicited message is raised to subscribers, yet the same line is
                // still offered to the current command below.
                uns = _info.UnsoParser(str);
                _OnUnsReceived(uns);
            }
            catch(Exception )
            {
                // not uns
            }
            


            // check if it is a response we waited for (under the lock the timer thread takes for a timeout)
            ProtocolRsp rsp = null;
            ProtocolCmd.RspReceiver recv = null;
            lock (_commandQueue)
            if (_currentCommand != null && _currentCommand.RspBuilder != null)
            {
                try
                {
                    _currentCommand.RspBuilder.Feed(str);
                }
                catch(Exception ex) 
                {
                    Console.WriteLine(ex.Message);
                    // A line the builder rejects leaves the command pending, so its timeout and
                    // retries still apply.
                    return;
                }

                if (_currentCommand.RspBuilder.IsDone)
                {
                    rsp = _currentCommand.RspBuilder.Response;
					recv = _currentCommand.RspReceived;
					// The receiver is captured before AbortCmd clears _currentCommand, and it is
					// invoked after the lock is released so the callback does not run while
					// holding it.
					AbortCmd();
                }
            }
            if (recv != null)
                recv(ProtocolCmd.ProtocolRspEventType.Response, rsp);
            
        }


        private void Tick100ms()
        {
            for (; ; )
            {
                while (_currentCommand == null)
                {
                    if (_commandQueue.Count > 0)
                    {
                        lock (_commandQueue)
                        {
                            _currentCommand = _commandQueue.First.Value; // take top
                            _commandQueue.RemoveFirst();
                        }

                        SendCmd();
                    }
                    else
                        Thread.Sleep(100); // wait 100 ms
                }


                // command is available
                Thread.Sleep(100);
                // Each pass sleeps 100 ms and takes one tick. At zero, the command is resent if
                // AnotherTry allows; otherwise it ends with a Timeout callback.
                if (tick > 0)
                {
                    ProtocolCmd.RspReceiver recv = null;
                    lock (_commandQueue) // a response may end the command on the receive thread meanwhile
                    {
                    tick--;
                    if (tick == 0 && _currentCommand != null)
                    {
                        if (_currentCommand.AnotherTry() == true)
                        {
                            // A fresh builder keeps lines from the failed attempt out of the
                            // retry's response.
                            _currentCommand.CreateNewRspBuilder();
                            SendCmd();
                        }
                        else
                        {
							// inform user that command has failed
							recv = _currentCommand.RspReceived;
							AbortCmd();
                        }
                    }
                    }
                    if (recv != null)
                        recv(ProtocolCmd.ProtocolRspEventType.Timeout, null);
                }
            }
        }
    }
}
