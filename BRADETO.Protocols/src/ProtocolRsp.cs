/*
 * Empty base for response objects that a command's builder produces.
 */
namespace BRADETO.Protocols
{
    public abstract class ProtocolRsp : ProtocolObject
    {
    }
}
