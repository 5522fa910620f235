/*
 * Wraps the MsgMem array parsed from a +CPMS query. The same array is returned, so changes made by
 * a caller show through.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspCPMS : ATRsp
    {
        private MsgMem[] _msgMem;

        public ATRspCPMS(MsgMem[] msgMem)
        {
            _msgMem = msgMem;
        }

        public MsgMem[] MsgMem { get { return _msgMem; } }

        public override string IdString
        {
            get { return "+CPMS"; }
        }
    }
}
