/*
 * Parses a +CMGR reply in two stages. A header line supplies the status, sender and timestamp and
 * switches the builder into text mode, and each later line is added to the message body. The
 * fields below carry this state from one call to the next.
 */
using System;


namespace BRADETO.Protocols.AT
{
    public class ATRspBuilderCMGR : ATRspBuilder
    {
        public ATRspBuilderCMGR()
        {
        }

        /// <summary>
        /// Once this is set, every string is treated as body text, even a line that looks like a
        /// header.
        /// </summary>
        private bool awaitingText;
        private MsgStatus.StatusId stat;
        private string phone;
        private DateTime timeStamp;

        protected override void StringReceived(string str)
        {
            if (awaitingText)
            {
                // This is the body of the message
                if (rsp == null)
                {
                    // Builds the response from the stored header fields if none exists yet;
                    // otherwise the line is appended as more body text.
                    rsp = new ATRspCMGR(stat, new SMS(phone, str, timeStamp));
                }
                else ((ATRspCMGR)rsp).AddString(str);
            }
            else if (GetIdString(str).Equals("+CMGR"))
            {
                string[] args = GetArgs(str);
                // A header with fewer than four arguments is ignored, and the builder keeps
                // waiting for one.
                if (args.Length >= 4)
                {
                    try
                    {
                        stat = MsgStatus.GetStatusId(args[0]);
                        phone = args[1];

                        // Mon,02/01/06,22:20:06-20
                        string[] dateAndTime = args[3].Split(',');
                        string date = dateAndTime[0];
                        string timeAndZone = dateAndTime[1];
                        date = date.Replace('/', '-');
                        string time = timeAndZone.Substring(0, 8);
                        // The three characters after the eight-character time are a signed count
                        // of quarter hours, so "+08" gives 8 * 15 = 120 minutes.
                        Int16 tz = Convert.ToInt16(timeAndZone.Substring(8, 3));
                        TimeSpan ts = new TimeSpan(0, tz * 15, 0);
                        // Subtracting the offset gives UTC, and ToLocalTime treats the result,
                        // whose kind is unspecified, as UTC when it converts to local time.
                        timeStamp = DateTime.ParseExact(date + " " + time, "yy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture).Subtract(ts).ToLocalTime();

                        awaitingText = true;
                        rsp = new ATRspCMGR(stat, new SMS(phone, "", timeStamp));
                    }
                    // Ignore exceptions at this point, a valid message won't include them.
                    catch (Exception) { }
                }
            }
        }
    }
}
