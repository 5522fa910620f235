/*
 * Wraps a WindBitmask under the +WIND id. For +WIND lines, ATUns.Parse builds ATUnsWIND, not this
 * class.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspWIND : ATRsp
    {
        private WindBitmask _bitmask;
        public ATRspWIND(WindBitmask bitmask)
        {
            _bitmask = bitmask;
        }

        public WindBitmask BitMask
        {
            get { return _bitmask; }
        }

        public override string IdString
        {
            get { return "+WIND"; }
        }
    }
}
