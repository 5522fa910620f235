/*
 * Defines the +WOPN set command, which sends a requested operation and an operator number as two
 * decimal arguments. ATRspBuilderWOPN parses the reply into the operation and an operator string.
 */
using System;


namespace BRADETO.Protocols.AT
{
    public class ATCmdWOPN : ATCmd
    {

        private ATRspWOPN.RequestedOperations _requestedOperation;
        private uint _numOper;

        public ATCmdWOPN(ProtocolCmd.RspReceiver rspReceiver, int timeout100ms,
            int nRetries, ATRspWOPN.RequestedOperations requstedOperation, uint numOper)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            _requestedOperation = requstedOperation;
            _numOper = numOper;
        }

        public override string IdString { get { return "+WOPN"; } }
        public override string[] ArgStrings
        {
            get {
                string[] res = new string[2];
                // The enum is sent as its integer value, followed by _numOper, so an operation
                // whose value is 2 with number 5 is sent as "2", "5".
                res[0] = Convert.ToString((int)_requestedOperation);
                res[1] = Convert.ToString(_numOper);
                return res; 
            }
        }
        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderWOPN();
        }
    }
}
