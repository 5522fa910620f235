/*
 * Parses "+CMGF: n" only for a query: "0" becomes PDU and "1" becomes TEXT. Any other value or
 * argument count leaves rsp unset, so the closing OK gives ATRspEmpty instead.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATRspBuilderCMGF : ATRspBuilder
    {
        bool _isQuery;

        public ATRspBuilderCMGF(bool isQuery)
        {
            _isQuery = isQuery;
        }
        protected override void StringReceived(string str)
        {
            if (_isQuery && GetIdString(str).Equals("+CMGF"))
            {
                String[] argStrings = GetArgs(str);

                if (argStrings.Length == 1)
                {
                    switch (argStrings[0])
                    {
                        case "0":
                            rsp = new ATRspCMGF(MsgFormat.FormatType.PDU);
                            break;
                        case "1":
                            rsp = new ATRspCMGF(MsgFormat.FormatType.TEXT);
                            break;
                    }
                }
            }
        }
    }
}
