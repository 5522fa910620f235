
/*
 * Defines the +CFUN command with the query flag set to false and the single argument "1". Its
 * replies go to an ATRspBuilderEmpty.
 */
namespace BRADETO.Protocols.AT
{
    public class ATCmdCFUN : ATCmd
    {
        public ATCmdCFUN(ProtocolCmd.RspReceiver rspReceiver, int timeout100ms, int nRetries)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
        }

        public override string IdString { get { return "+CFUN"; } }
        /// <summary>
        /// A new one-element array is built on every read, so a caller that edits the result does
        /// not change later reads.
        /// </summary>
        public override string[] ArgStrings
        {
            get {
                string[] res = new string[1];
                res[0] = "1";
                return res;
            }
        }
        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderEmpty();
        }
    }
}
