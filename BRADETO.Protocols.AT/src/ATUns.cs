/*
 * Turns an unsolicited line into a typed object. The input must be a string containing a colon.
 * Its id then selects +CMTI, +CDS, +CUSD, +WIND or +CREG, and that constructor receives the split
 * arguments. Any other id throws, and each constructor may throw on bad arguments too.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public abstract class ATUns : ProtocolUns
    {
        public static ProtocolUns Parse(Object obj)
        {
            string str = "";
            if (obj is string)
            {
                str = obj as string;
            }
            else
            {
                throw new Exception("Not a valid data type");
            }
            // Without a colon, GetArgs would fail inside GetArgString, so such lines are rejected
            // here with a clearer message.
            if (!str.Contains(":"))
            {
                throw new Exception("Not a valid unsolicited message");
            }

            switch (ATRspBuilder.GetIdString(str))
            {
                case "+CMTI":
                    return new ATUnsCMTI(ATRspBuilder.GetArgs(str));
                case "+CDS":
                    return new ATUnsCDS(ATRspBuilder.GetArgs(str));
                case "+CUSD":
                    return new ATUnsCusd(ATRspBuilder.GetArgs(str));
                case "+WIND":
                    return new ATUnsWIND(ATRspBuilder.GetArgs(str));
                case "+CREG":
                    return new ATUnsCREG(ATRspBuilder.GetArgs(str));
            }

            throw new Exception("Unknown unsolicited id");
        }

        public abstract string IdString { get; }
    }
}
