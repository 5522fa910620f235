/*
 * Dials a service code by putting it into the id itself. Code "100" gives "ATD*100#\r", with no
 * separator or arguments. The reply is only checked for OK or an error.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATCmdSaldo : ATCmd
    {
        String _serviceCode;

        public ATCmdSaldo(RspReceiver rspReceiver, int timeout100ms, int nRetries, String serviceCode)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            _serviceCode = serviceCode;
        }

        public override string IdString
        {
            get { return "D*"+_serviceCode+"#"; }
        }

        public override string[] ArgStrings
        {
            get { return new String[]{}; }
        }

        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderEmpty();
        }
    }
}
