/*
 * Builds an ATRspWOPN from a +WOPN reply made of a requested operation and an operator string.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATRspBuilderWOPN : ATRspBuilder
    {
        public ATRspBuilderWOPN()
        {
        }

        protected override void StringReceived(string str)
        {
            if (GetIdString(str).Equals("+WOPN"))
            {
                string[] args = GetArgs(str);
                if (args.Length == 2)
                {
                    uint requestedOperation = Convert.ToUInt16(args[0]);
                    string oper = args[1];

                    // Only operation values 0 to 3 become a response. A larger value, like a wrong
                    // argument count, leaves rsp untouched.
                    if (requestedOperation < 4)
                        rsp = new ATRspWOPN((ATRspWOPN.RequestedOperations)requestedOperation, oper);
                }
            }
        }
    }
}
