/*
 * Carries the numeric code from a +CME ERROR reply; IdString keeps the space between the two
 * words.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspCMEERROR : ATRsp
    {
        private int _errorId;
        public ATRspCMEERROR(int errorId)
        {
            _errorId = errorId;
        }

        public int ErrorId { get { return _errorId; } }

        public override string IdString
        {
            get { return "+CME ERROR"; }
        }
    }
}
