/*
 * Empty common base for commands, responses, builders and unsolicited messages.
 */
namespace BRADETO.Protocols
{
    public abstract class ProtocolObject
    {
    }
}
