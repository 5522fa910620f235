/*
 * Defines the +CPMS command. The three-argument constructor builds the query form, and the reply
 * goes to ATRspBuilderCPMS with the same query flag, which turns each storage triple into a
 * MsgMem.
 */
using System;


namespace BRADETO.Protocols.AT
{
    public class ATCmdCPMS : ATCmd
    {
        public ATCmdCPMS(ProtocolCmd.RspReceiver rspReceiver, int timeout100ms, int nRetries, object parameters)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            throw new Exception("Not implemented yet");
        }

        /// <summary>
        /// Query form: passes true as the query flag to ATCmd.
        /// </summary>
        public ATCmdCPMS(ProtocolCmd.RspReceiver rspReceiver, int timeout100ms, int nRetries)
            : base(rspReceiver, timeout100ms, nRetries, true)
        {
        }

        public override string IdString { get { return "+CPMS"; } }
        public override string[] ArgStrings
        {
            get
            {
                // In the query form no arguments exist, so asking for them throws.
                if (IsQuery) throw new Exception("No parameters allowed in a query");
                else throw new Exception("Not implemented yet");
            }
        }

        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderCPMS(IsQuery);
        }

    }
}
