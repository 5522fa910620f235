/*
 * Builds the text of an AT command and decides whether a finished exchange counts as a failure.
 * Each concrete command supplies IdString and ArgStrings. ToString joins prefix and id, then
 * either "?" for a query or the separator plus comma-joined arguments, then the suffix. Subclasses
 * may overwrite prefix, separator or suffix in their constructor, before ToString runs.
 */
using System;
using System.Text;

namespace BRADETO.Protocols.AT
{
    public abstract class ATCmd : ProtocolCmd
    {
        protected string suffix = "\r";
        protected string prefix = "AT";
        protected string separator = "=";

        public ATCmd(RspReceiver rspReceiver, int timeout100ms, int nRetries, bool isQuery)
            : base(rspReceiver, timeout100ms, nRetries, isQuery)
        {
        }

        public static bool IsCorrectType(ProtocolRsp rsp, Type correctType)
        {
            if ((rsp != null) && (correctType == rsp.GetType()))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// A timeout, any of the three error response types and, unless emptyResponseAllowed is
        /// set, a bare OK response all count as failure.
        /// </summary>
        public static bool RspIsErrorOrTimeOut(ProtocolRspEventType rspEventType, ProtocolRsp rsp, bool emptyResponseAllowed)
        {
            if (rspEventType == ProtocolRspEventType.Timeout)
            {
                return true;
            }
            if (rsp is ATRspERROR)
            {
                return true;
            }
            if (rsp is ATRspCMEERROR)
            {
                return true;
            }
            if (rsp is ATRspCMSERROR)
            {
                return true;
            }
            if (!emptyResponseAllowed && rsp is ATRspEmpty)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Needs at least one element; ToString only calls it when ArgStrings is non-empty.
        /// </summary>
        private String BuildArgString(String[] argStrings)
        {
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < argStrings.Length-1; i++)
            {
                stringBuilder.Append(argStrings[i]);
                stringBuilder.Append(",");
            }
            stringBuilder.Append(argStrings[argStrings.Length-1]);

            return stringBuilder.ToString();
        }

        public abstract String IdString { get;}
        public abstract String[] ArgStrings { get; }

        public override string ToString()
        {
            // For example, id "+CMGD" with arguments {"3"} gives "AT+CMGD=3\r", and a query with
            // id "+CMGF" gives "AT+CMGF?\r" without reading ArgStrings.
            return prefix + IdString + (!base.IsQuery ? ((ArgStrings.Length == 0) ? ("") : (separator + BuildArgString(ArgStrings))) : "?") + suffix;
        }
    }
}
