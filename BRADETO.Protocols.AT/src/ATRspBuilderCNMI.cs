/*
 * For a query, splits a "+CNMI: a,b,c,d,e" line into five numbers and builds ATRspCNMI from them.
 * A negative or non-numeric field makes Convert.ToUInt16 throw. A wrong argument count or an
 * out-of-range value leaves rsp unset, so OK yields ATRspEmpty.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATRspBuilderCNMI : ATRspBuilder
    {
        bool _isQuery;

        public ATRspBuilderCNMI(bool isQuery)
        {
            _isQuery = isQuery;
        }
        protected override void StringReceived(string str)
        {
            if (_isQuery && GetIdString(str).Equals("+CNMI"))
            {
                String[] argStrings = GetArgs(str);

                if (argStrings.Length == 5)
                {
                    UInt16 mode = Convert.ToUInt16(argStrings[0]);
                    UInt16 mt = Convert.ToUInt16(argStrings[1]);
                    UInt16 bm = Convert.ToUInt16(argStrings[2]);
                    UInt16 ds = Convert.ToUInt16(argStrings[3]);
                    UInt16 bfr = Convert.ToUInt16(argStrings[4]);

                    // The bounds match the member counts of ATCmdCNMI's enums (4, 4, 4, 3, 2), so
                    // every cast below names a declared member.
                    if ((mode < 4) && (mt < 4) && (bm < 4) && (ds < 3) && (bfr < 2))
                    {
                        rsp = new ATRspCNMI((ATCmdCNMI.Mode)mode, (ATCmdCNMI.Mt)mt, (ATCmdCNMI.Bm)bm, (ATCmdCNMI.Ds)ds, (ATCmdCNMI.Bfr)bfr);
                    }
                }
            }
        }
    }
}
