/*
 * Deletes the stored message at _index; index 4 gives "AT+CMGD=4\r". The index is sent unchecked,
 * and only OK or an error is expected back.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATCmdCMGD : ATCmd
    {
        private int _index;
        public ATCmdCMGD(RspReceiver rspReceiver, int timeout100ms, int nRetries, int index)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            _index = index;
        }

        public override string IdString
        {
            get { return "+CMGD"; }
        }

        public override string[] ArgStrings
        {
            get { return new string[] { Convert.ToString(_index) }; }
        }

        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderEmpty();
        }
    }
}
