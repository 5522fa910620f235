/*
 * Sends the bare "AT\r" probe, with an empty id, no arguments and a builder that only waits for OK
 * or an error line.
 */
namespace BRADETO.Protocols.AT
{
    public class ATCmdAT : ATCmd
    {
        public ATCmdAT(RspReceiver rspReceiver, int timeout100ms, int nRetries)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
        }

        public override string IdString
        {
            get { return ""; }
        }

        public override string[] ArgStrings
        {
            get { return new string[0]; }
        }

        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderEmpty();
        }
    }
}
