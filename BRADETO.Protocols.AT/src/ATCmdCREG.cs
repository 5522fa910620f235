/*
 * Defines the +CREG set command, which sends the chosen Mode as its single numeric argument and
 * hands the reply to an ATRspBuilderEmpty.
 */
using System;


namespace BRADETO.Protocols.AT
{
    public class ATCmdCREG : ATCmd
    {
        /// <summary>
        /// The member values are the numbers actually sent, so renumbering a member changes what
        /// the device receives.
        /// </summary>
        public enum Mode
        {
            DisableCregUnsoliciteds = 0,
            EnableCregUnsoliciteds = 1,
            EnableCregUnsolicitedsWithLocationInfo = 2
        }

        private Mode _mode;

        public ATCmdCREG(ProtocolCmd.RspReceiver rspReceiver, int timeout100ms,
            int nRetries, Mode mode)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            _mode = mode;
        }

        public override string IdString { get { return "+CREG"; } }
        public override string[] ArgStrings
        {
            get
            {
                string[] res = new string[1];
                // The enum is cast to its integer before conversion, so
                // EnableCregUnsolicitedsWithLocationInfo is sent as "2".
                res[0] = Convert.ToString((int)_mode);
                return res;
            }
        }
        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderEmpty();
        }
    }
}
