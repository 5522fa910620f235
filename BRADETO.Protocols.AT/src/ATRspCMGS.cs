/*
 * Holds the integer that comes with a +CMGS reply, exposed as Mr.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspCMGS : ATRsp
    {
        private int _mr;

        public ATRspCMGS(int mr)
        {
            _mr = mr;
        }

        public int Mr { get { return _mr; } }

        public override string IdString { get { return "+CMGS"; } }
    }
}
