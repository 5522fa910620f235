/*
 * Sends "AT+CUSD=" with one integer, so 1 gives "AT+CUSD=1\r". The value is not range-checked, and
 * only OK or an error is expected. Lines with id +CUSD are parsed separately by ATUns.Parse.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATCmdCusd : ATCmd
    {
        private int _param;

        public ATCmdCusd(RspReceiver rspReceiver, int timeout100ms, int nRetries, int param)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            _param = param;
        }

        public override string IdString
        {
            get { return "+CUSD"; }
        }
        public override string[] ArgStrings
        {
            get { return new string[] { Convert.ToString(_param) }; }
        }

        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderEmpty();
        }
    }
}
