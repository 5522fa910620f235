/*
 * Holds one SMS delivery report as a read-only value: the message reference, the report time stamp
 * and an IMSI, all fixed when it is constructed.
 */
using System;
using System.Text;

namespace BRADETO.Modem
{
    public class SmsDeliveryInfo
    {
        int _refId;
        DateTime _timeStamp;
        string _imsi;

        public SmsDeliveryInfo(int refId, DateTime timeStamp, string imsi)
        {
            _refId = refId;
            _timeStamp = timeStamp;
            _imsi = imsi;
        }

        public int RefId
        {
            get
            {
                return _refId;
            }
        }

        public DateTime TimeStamp
        {
            get
            {
                return _timeStamp;
            }
        }

        public string Imsi
        {
            get
            {
                return _imsi;
            }
        }

        /// <summary>
        /// Builds one tab-separated line: the text SMS delivery, then the reference and IMSI joined
        /// by a comma, then the time stamp formatted with a two-digit year, month, day and 24-hour
        /// time. For reference 7 the line begins with SMS delivery, a tab, 7 and a comma.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("SMS delivery\t");
            sb.Append(RefId);
            sb.Append(",");
            sb.Append(Imsi);
            sb.Append("\t");
            sb.Append(TimeStamp.ToString("yy-MM-dd HH:mm:ss"));

            return sb.ToString();
        }
    }
}
