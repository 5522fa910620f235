/*
 * Base for parsed responses; every concrete subtype reports the id of the reply it stands for.
 */
namespace BRADETO.Protocols.AT
{
    public abstract class ATRsp : ProtocolRsp
    {
        public abstract string IdString { get; }
    }
}
