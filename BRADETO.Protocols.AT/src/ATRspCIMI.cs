/*
 * Holds the digit string accepted by ATRspBuilderCIMI and reports it under the +CIMI identifier.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspCIMI : ATRsp
    {
        private string _imsi;
        public ATRspCIMI(string imsi)
        {
            _imsi = imsi;
        }

        public string Imsi { get { return _imsi; } }

        public override string IdString
        {
            get { return "+CIMI"; }
        }
    }
}
