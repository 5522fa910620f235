/*
 * Holds the status and SMS of a +CMGR reply. The SMS body grows through AddString while the
 * builder reads text lines, and ToString renders every field on its own CRLF-separated line.
 */
using System.Text;

namespace BRADETO.Protocols.AT
{
    public class ATRspCMGR : ATRsp
    {
        private MsgStatus.StatusId _status;
        private SMS _sms;

        public ATRspCMGR(MsgStatus.StatusId status, SMS sms)
        {
            _status = status;
            _sms = sms;
        }

        /// <summary>
        /// The first line replaces empty text and later lines are joined with CRLF, so "a" then "b"
        /// gives "a\r\nb".
        /// </summary>
        public void AddString(string str)
        {
            if (_sms.Text.Length > 0)
            {
                _sms.Text += "\r\n";
                _sms.Text += str;
            }
            else _sms.Text = str;
        }

        public MsgStatus.StatusId Status { get { return _status; } }
        public SMS Sms { get { return _sms; } }

        public override string IdString { get { return "+CMGR"; } }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Status: ");
            sb.Append(MsgStatus.GetStatusId(Status));
            sb.Append("\r\nTimestamp: ");
            // Two-digit year and a 24-hour clock.
            sb.Append(Sms.TimeStamp.ToString("yy-MM-dd HH:mm:ss"));
            sb.Append("\r\nNumber: ");
            sb.Append(Sms.Phone);
            sb.Append("\r\nText: ");
            sb.Append(Sms.Text);
            return sb.ToString();
        }
    }
}
