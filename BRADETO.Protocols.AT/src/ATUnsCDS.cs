/*
 * Parses a status report that must have exactly seven arguments. They are read in order as the
 * first octet, message reference, recipient address, address type, two timestamps and status.
 * Numeric fields go through Convert.ToInt16, which throws on empty, non-numeric or out-of-range
 * text. Both timestamps are converted to local time.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATUnsCDS:ATUns
    {
        /// <summary>
        /// Only the exact texts "145" and "129" select those members; any other address type,
        /// including an empty one, maps to empty.
        /// </summary>
        public enum Torae {national_number = 129, international_number = 145, empty = 0}

        private int _fo;
        private int _mr;
        private string _ra;
        private Torae _tora;
        private DateTime _scts;
        private DateTime _dt;
        private int _st;

        public ATUnsCDS(String[] args)
        {
            if (args.Length != 7)
            {
                throw new Exception("Not a valid CDS arg string");
            }

            _fo = Convert.ToInt16(args[0]);
            _mr = Convert.ToInt16(args[1]);
            _ra = args[2];
            if (args[3] != null)
            {
                if ((args[3]).Equals("145"))
                {
                    _tora = Torae.international_number;
                }
                else if ((args[3]).Equals("129"))
                {
                    _tora = Torae.national_number;
                }
                else
                {
                    _tora = Torae.empty;
                }
            }
            else
            {
                _tora = Torae.empty;
            }
            // GetArgs keeps a quoted timestamp such as "yy/MM/dd,hh:mm:ss+zz" as one argument even
            // though it contains a comma, which is why the comma is split again below.
            _scts = AtRspParseTime(args[4]);
            _dt = AtRspParseTime(args[5]);
            _st = Convert.ToInt16(args[6]);
        }

        /// <summary>
        /// Example: for a field ending ",14:30:00+08", the time is "14:30:00" and the offset is
        /// +08, meaning 8 quarters or 120 minutes. 14:30 minus 2 hours gives 12:30. ParseExact
        /// returns an unspecified Kind, which ToLocalTime treats as UTC before converting.
        /// </summary>
        public static DateTime AtRspParseTime(string dateTime)
        {
            string datePart = dateTime.Split(',')[0];
            string timeAndZone = dateTime.Split(',')[1];

            // Make [DATE] in the form: yy-MM-dd HH:mm:ss
            string convDate = datePart.Replace('/', '-');
            // Needs at least 11 characters after the comma: eight for the time, then a sign and
            // two digits. Shorter text throws.
            string time = timeAndZone.Substring(0,8);

            // GMT Offset in quarters.
            int gmtOffset = Convert.ToInt16(timeAndZone.Substring(8, 3));

            // Creates a datetime representing date & time in specified fields of dateTime object
            DateTime parsedDateTime = DateTime.ParseExact(convDate + " " + time, "yy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

            // Executes GMT conversions and adjustments to Localtime, and returns the time in local time zone
            return parsedDateTime.Subtract(new TimeSpan(0, gmtOffset * 15, 0)).ToLocalTime();
        }

        public override string IdString
        {
            get { return "+CDS"; }
        }

        public int Fo
        {
            get { return _fo; }
        }
        public int Mr
        {
            get { return _mr; }
        }
        public string Ra
        {
            get { return _ra; }
        }
        public Torae Tora
        {
            get { return _tora; }
        }
        public DateTime Scts
        {
            get { return _scts; }
        }
        public DateTime Dt
        {
            get { return _dt; }
        }
        public int St
        {
            get { return _st; }
        }
    }
}
