/*
 * Defines +WIND in two forms. The constructor that takes a WindBitmask builds a set command that
 * sends the mask as one decimal argument, and the constructor without it builds a query. Both
 * forms pass the query flag to ATRspBuilderWIND, which only builds a response for a query.
 */
using System;


namespace BRADETO.Protocols.AT
{
    public class ATCmdWIND : ATCmd
    {
        private WindBitmask _bitmask;

        public ATCmdWIND(ProtocolCmd.RspReceiver rspReceiver, int timeout100ms,
            int nRetries, WindBitmask bitmask)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            _bitmask = bitmask;
        }

        /// <summary>
        /// Query form: _bitmask stays null here, and ArgStrings throws for a query before it reads
        /// the field.
        /// </summary>
        public ATCmdWIND(ProtocolCmd.RspReceiver rspReceiver, int timeout100ms,
            int nRetries)
            : base(rspReceiver, timeout100ms, nRetries, true)
        {
        }


        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderWIND(IsQuery);
        }


        public override string IdString { get { return "+WIND"; } }
        public override string[] ArgStrings
        {
            get
            {
                if (IsQuery) throw new Exception("No parameters allowed in a query");
                else
                {
                    string[] res = new string[1];
                    // Bitmask is an int, so a mask with bits 0 and 2 set is sent as "5".
                    res[0] = _bitmask.Bitmask.ToString();
                    return res;
                }
            }
        }
    }
}
