using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using BRADETO.Common;

namespace BRADETO.Tests
{
    /// <summary>
    /// A DataLink for tests: each command written to it is answered by the test's script, and the
    /// answer comes back in packets of a few bytes, on a thread of the link's own.
    /// </summary>
    class ScriptedModemLink : DataLink
    {
        readonly Func<string, string> _script;
        readonly int _packetSize;
        public readonly List<string> Sent = new List<string>();
        public readonly ManualResetEvent ClosedEvent = new ManualResetEvent(false);
        bool _open;

        public ScriptedModemLink(Func<string, string> script, int packetSize)
        {
            _script = script;
            _packetSize = packetSize;
        }

        public override event DataReceiver DataSentEvent { add { } remove { } }
        public override event DataReceiver DataReceivedEvent { add { } remove { } }

        public override void DataSend(DataPacket dataPacket)
        {
            string text = Encoding.ASCII.GetString(dataPacket.Bytes, 0, dataPacket.nBytes);
            lock (Sent)
                Sent.Add(text);
            Send(_script(text));
        }

        /// <summary>Sends text to the upper layer as if the modem had sent it.</summary>
        public void Send(string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                lock (this)
                    for (int i = 0; i < bytes.Length; i += _packetSize)
                    {
                        int n = Math.Min(_packetSize, bytes.Length - i);
                        byte[] packet = new byte[n];
                        Array.Copy(bytes, i, packet, 0, n);
                        DataReceived(new DataPacket(n, packet));
                        Thread.Sleep(1);
                    }
            });
        }

        public bool SentContains(string text)
        {
            lock (Sent)
                return Sent.Contains(text);
        }

        public override void Open() { _open = true; }
        public override void Close() { _open = false; ClosedEvent.Set(); }
        public override bool IsOpen { get { return _open; } }
        public override int InBufferDelayValue10ms { get; set; }
        public override void Destroy() { Close(); }
    }
}
