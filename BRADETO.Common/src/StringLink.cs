using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace BRADETO.Common
{
    public delegate void StringReceiver(string str);

    /// <summary>
    /// Splits the byte stream of a DataLink into lines. Any terminator ends a line and is dropped;
    /// only non-empty lines are handed on. A pending text that equals a prompt is handed on at once.
    /// StringReceived is called in arrival order on a thread of its own, so that a receiver may close
    /// the link.
    /// </summary>
    public class StringLink
    {
        public StringReceiver StringReceived;

        char[] _terminators;
        string[] _prompts;
        StringBuilder _pending = new StringBuilder();
        Queue<string> _lines = new Queue<string>();

        public StringLink(DataLink dl, char[] terminators, string[] prompts)
        {
            _terminators = terminators;
            _prompts = prompts;
            dl.DataReceived += DataReceived;

            Thread thr = new Thread(Deliver);
            thr.IsBackground = true;
            thr.Start();
        }

        private void DataReceived(DataPacket dp)
        {
            lock (_lines)
            {
                for (int i = 0; i < dp.nBytes; i++)
                {
                    char c = (char)dp.Bytes[i];
                    if (System.Array.IndexOf(_terminators, c) >= 0)
                        HandOn();
                    else
                    {
                        _pending.Append(c);
                        if (System.Array.IndexOf(_prompts, _pending.ToString()) >= 0)
                            HandOn();
                    }
                }
                Monitor.Pulse(_lines);
            }
        }

        private void HandOn()
        {
            if (_pending.Length > 0)
                _lines.Enqueue(_pending.ToString());
            _pending.Length = 0;
        }

        private void Deliver()
        {
            for (; ; )
            {
                string line;
                lock (_lines)
                {
                    while (_lines.Count == 0)
                        Monitor.Wait(_lines);
                    line = _lines.Dequeue();
                }
                StringReceiver receiver = StringReceived;
                if (receiver != null)
                    receiver(line);
            }
        }
    }
}
