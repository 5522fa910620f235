/*
 * Sets +CGREG reporting by sending the enum's ordinal as the single argument, so
 * DisableCgregUnsoliciteds gives "AT+CGREG=0\r" and the location variant gives "2". Only OK or an
 * error is expected back.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATCmdCGREG : ATCmd
    {
        public enum Mode {DisableCgregUnsoliciteds,
                            EnableCgregUnsoliciteds,
                            EnableCgregUnsolicitedsWithLocationInfo}

        private Mode _mode;
        public ATCmdCGREG(RspReceiver rspReceiver, int timeout100ms, int nRetries, Mode mode)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            _mode = mode;
        }

        public override string IdString
        {
            get { return "+CGREG"; }
        }

        public override string[] ArgStrings
        {
            get { return new string[] { Convert.ToString((int)_mode) };  }
        }

        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderEmpty();
        }
    }
}
