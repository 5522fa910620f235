/*
 * Sends raw message text. With prefix and separator cleared and character 26 as the suffix,
 * ToString yields just the text followed by that character. ATRspBuilderCMGS then picks the number
 * out of the "+CMGS: n" reply.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATCmdSendText : ATCmd
    {
        private string text = "";

        public ATCmdSendText(RspReceiver rspReceiver, int timeout100ms, int nRetries, string smsText)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            prefix = "";
            separator = "";

            suffix = "" + (char)26;
            text = smsText;
        }

        public override string IdString
        {
            get { return ""; }
        }

        public override string[] ArgStrings
        {
            get { return new String[] { text }; }
        }

        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderCMGS();
        }
    }
}
