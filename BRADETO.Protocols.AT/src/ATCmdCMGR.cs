/*
 * Reads the message at _index; index 2 gives "AT+CMGR=2\r", and the reply lines go to
 * ATRspBuilderCMGR.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATCmdCMGR : ATCmd
    {
        private int _index;

        public ATCmdCMGR(RspReceiver rspReceiver, int timeout100ms, int nRetries, int index)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            _index = index;
        }
        public override string IdString
        {
            get { return "+CMGR"; }
        }

        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderCMGR();
        }


        public override string[] ArgStrings
        {
            get { return new string[] { Convert.ToString(_index) }; }
        }
    }
}
