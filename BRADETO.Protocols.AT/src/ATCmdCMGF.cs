/*
 * Sets or queries the message format. The constructor with a mode sends "AT+CMGF=n\r". The one
 * without a mode makes a query: _mode stays unset and ArgStrings throws, but ToString never reads
 * ArgStrings for a query and sends "AT+CMGF?\r".
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATCmdCMGF : ATCmd
    {
        private MsgFormat.FormatType _mode;

        public ATCmdCMGF(RspReceiver rspReceiver, int timeout100ms, int nRetries, MsgFormat.FormatType mode)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            _mode = mode;
        }
        public ATCmdCMGF(RspReceiver rspReceiver, int timeout100ms, int nRetries)
            : base(rspReceiver, timeout100ms, nRetries, true)
        {
        }

        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            // The builder receives IsQuery, so only a query's reply is parsed into ATRspCMGF.
            return new ATRspBuilderCMGF(base.IsQuery);
        }

        public override string IdString
        {
            get { return "+CMGF"; }
        }
        public override string[] ArgStrings
        {
            get
            {
                if (base.IsQuery)
                {
                    throw new Exception("No parameters allowed in a query");
                }
                else
                {
                    // TEXT becomes "1"; every other format value is sent as "0".
                    return new string[] { ((_mode == MsgFormat.FormatType.TEXT) ? ("1") : ("0")) };
                }
            }
        }
    }
}
