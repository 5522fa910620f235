/*
 * Starts a send to _phoneNumber, which goes out unquoted as the only argument. The builder ends
 * the exchange as soon as the "> " prompt line arrives, without waiting for OK.
 */
namespace BRADETO.Protocols.AT
{
    public class ATCmdCMGS : ATCmd
    {
        private string _phoneNumber;

        public ATCmdCMGS(RspReceiver rspReceiver, int timeout100ms, int nRetries, string phoneNumber)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            _phoneNumber = phoneNumber;
        }

        public string PhoneNumber
        {
            // Changing the number after construction changes what the next ToString produces.
            set { _phoneNumber = value; }
            get { return _phoneNumber; }
        }
        public override string IdString
        {
            get { return "+CMGS"; }
        }

        public override string[] ArgStrings
        {
            get { return new string[]{_phoneNumber}; }
        }

        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderGreaterThan();
        }
    }
}
