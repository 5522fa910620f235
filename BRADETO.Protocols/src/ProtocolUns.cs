/*
 * Empty base for unsolicited messages returned by the protocol's parser.
 */
namespace BRADETO.Protocols
{
    public abstract class ProtocolUns : ProtocolObject
    {
    }
}
