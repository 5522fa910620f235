/*
 * Sends "AT+CIMI\r" with no arguments, never as a query, and leaves the reply lines to
 * ATRspBuilderCIMI.
 */
namespace BRADETO.Protocols.AT
{
    public class ATCmdCIMI:ATCmd
    {
        public ATCmdCIMI(RspReceiver rspReceiver, int timeout100ms, int nRetries)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
        }


        public override string IdString
        {
            get { return "+CIMI"; }
        }

        public override string[] ArgStrings
        {
            get { return new string[] { }; }
        }

        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderCIMI();
        }
    }
}
