/*
 * Keeps the number from a "+CMGS: n" line; the closing OK then keeps it as the response.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATRspBuilderCMGS : ATRspBuilder
    {
        protected override void StringReceived(string str)
        {
            if (GetIdString(str).Equals("+CMGS"))
            {
                rsp = new ATRspCMGS(Convert.ToInt32(GetArgString(str)));
            }
        }
    }
}
