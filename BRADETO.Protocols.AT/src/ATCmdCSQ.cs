
/*
 * Defines the argument-free +CSQ command, sent as a non-query, whose reply ATRspBuilderCSQ parses
 * into the two integers of an ATRspCSQ.
 */
namespace BRADETO.Protocols.AT
{
    public class ATCmdCSQ : ATCmd
    {
        public ATCmdCSQ(ProtocolCmd.RspReceiver rspReceiver, int timeout100ms, int nRetries)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
        }

        public override string IdString { get { return "+CSQ"; } }
        /// <summary>
        /// Returns an empty array rather than null when there are no arguments.
        /// </summary>
        public override string[] ArgStrings { get { return new string[0]; } }
        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderCSQ();
        }
    }
}
