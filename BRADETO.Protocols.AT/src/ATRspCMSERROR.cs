/*
 * Holds the numeric code of a "+CMS ERROR: n" line; ATRspBuilder.Feed creates it as a final
 * response.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspCMSERROR : ATRsp
    {
        private int _errorId;
        public ATRspCMSERROR(int errorId)
        {
            _errorId = errorId;
        }

        public int ErrorId
        {
            get { return _errorId; }
        }

        public override string IdString
        {
            get { return "+CMS ERROR"; }
        }
    }
}
