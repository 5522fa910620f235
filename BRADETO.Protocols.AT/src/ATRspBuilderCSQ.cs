/*
 * Builds an ATRspCSQ from a +CSQ line holding exactly two integers; any other argument count is
 * ignored.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATRspBuilderCSQ : ATRspBuilder
    {
        public ATRspBuilderCSQ()
        {
        }

        protected override void StringReceived(string str)
        {
            if (GetIdString(str).Equals("+CSQ"))
            {
                string[] args = GetArgs(str);
                if (args.Length == 2)
                {
                    // Non-numeric text makes Convert.ToInt32 throw.
                    int rssi = Convert.ToInt32(args[0]);
                    int ber = Convert.ToInt32(args[1]);
                    rsp = new ATRspCSQ(rssi, ber);
                }
            }
        }
    }
}
