/*
 * For a +WIND query, turns a single-argument reply into an ATRspWIND that wraps the decimal mask.
 * A set command never produces a response here.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATRspBuilderWIND : ATRspBuilder
    {
        private bool _isQuery;

        public ATRspBuilderWIND(bool isQuery)
        {
            _isQuery = isQuery;
        }

        protected override void StringReceived(string str)
        {
            if (_isQuery && GetIdString(str).Equals("+WIND"))
            {
                string[] args = GetArgs(str);
                if (args.Length == 1)
                {
                    // Convert.ToInt16 limits the mask to at most 32767.
                    rsp = new ATRspWIND(new WindBitmask(
                        Convert.ToInt16(args[0])));
                }
            }
        }
    }
}
