/*
 * Represents a ">" reply; it carries no data beyond its identifier.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspGreaterThan : ATRsp
    {
        public ATRspGreaterThan()
        {
        }

        public override string IdString
        {
            get { return ">"; }
        }
    }
}
