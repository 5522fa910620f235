/*
 * Represents a bare ERROR reply, which carries no data.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspERROR : ATRsp
    {
        public ATRspERROR()
        {
        }

        public override string IdString
        {
            get { return "ERROR"; }
        }
    }
}
