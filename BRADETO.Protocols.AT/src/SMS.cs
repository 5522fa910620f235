using System;

namespace BRADETO.Protocols.AT
{
    /// <summary>
    /// Holds one message's phone, text, timestamp and reference id. The shorter constructor sets
    /// the reference id to 0. Text and RefId can change later; Phone and TimeStamp are fixed at
    /// construction.
    /// </summary>
    public class SMS
    {
        private int _refId;
        private string _phone;
        private string _text;
        private DateTime _timeStamp;

        public SMS(string phone, string text, DateTime timeStamp, int refId)
        {
            _refId = refId;
            _phone = phone;
            _text = text;
            _timeStamp = timeStamp;
        }
        public SMS(string phone, string text, DateTime timeStamp)
        {
            _refId = 0;
            _phone = phone;
            _text = text;
            _timeStamp = timeStamp;
        }


        public string Phone
        {
            get { return _phone; }
        }
        public string Text
        {
            set { _text = value; }
            get { return _text; }
        }
        public int RefId
        {
            get { return _refId; }
            set { _refId = value; }
        }
        public DateTime TimeStamp
        {
            get { return _timeStamp; }
        }
        /// <summary>
        /// Produces one tab-separated line with a two-digit year. The ':' in the pattern is
        /// replaced by the current culture's time separator.
        /// </summary>
        public override string ToString()
        {
            return _timeStamp.ToString("yy-MM-dd HH:mm:ss") + "\t" + _phone + "\t" + _text;
        }
    }
}
