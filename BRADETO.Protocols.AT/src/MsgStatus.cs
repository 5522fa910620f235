/*
 * Converts both ways between StatusId and the spaced status texts, such as REC_UNREAD and "REC
 * UNREAD". Matching is exact and case-sensitive. Both overloads throw for anything unmatched,
 * including a null string or an undeclared enum value.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public static class MsgStatus
    {
        public enum StatusId { REC_UNREAD, REC_READ, STO_UNSENT, STO_SENT }

        public static String GetStatusId(StatusId id)
        {
            switch (id)
            {
                case StatusId.REC_READ:
                    return "REC READ";
                case StatusId.REC_UNREAD:
                    return "REC UNREAD";
                case StatusId.STO_SENT:
                    return "STO SENT";
                case StatusId.STO_UNSENT:
                    return "STO UNSENT";
            }
            throw new Exception("Not a valid status id");
        }
        /// <summary>
        /// Picked over the other overload by argument type; text with extra spaces or lower case
        /// throws.
        /// </summary>
        public static StatusId GetStatusId(String id)
        {
            switch (id)
            {
                case "REC READ":
                    return StatusId.REC_READ;
                case "REC UNREAD":
                    return StatusId.REC_UNREAD;
                case "STO SENT":
                    return StatusId.STO_SENT;
                case "STO UNSENT":
                    return StatusId.STO_UNSENT;
            }
            throw new Exception("Not a valid status id");
        }
    }
}
