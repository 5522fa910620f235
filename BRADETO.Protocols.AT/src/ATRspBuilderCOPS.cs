/*
 * Builds an ATRspCOPS from a +COPS query reply with exactly three arguments: mode, format and
 * operator text.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATRspBuilderCOPS : ATRspBuilder
    {
        private bool _isQuery;

        public ATRspBuilderCOPS(bool isQuery)
        {
            _isQuery = isQuery;
        }

        protected override void StringReceived(string str)
        {
            if (_isQuery && GetIdString(str).Equals("+COPS"))
            {
                string[] args = GetArgs(str);
                if (args.Length == 3)
                {
                    uint mode = Convert.ToUInt16(args[0]);
                    uint format = Convert.ToUInt16(args[1]);
                    string oper = args[2];

                    // Values out of range produce no response at all. Mode 0 with format 2 passes.
                    // A negative or non-numeric mode or format makes Convert.ToUInt16 throw
                    // instead.
                    if (mode < 5 && format < 3)
                        rsp = new ATRspCOPS((ATRspCOPS.NetworkRegistrationModes)mode,
                            (ATRspCOPS.OperatorFormats)format, oper);
                }
            }
        }
    }
}
