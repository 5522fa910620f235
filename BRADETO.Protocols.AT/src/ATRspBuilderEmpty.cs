/*
 * Ignores all non-final lines, so the result is ATRspEmpty or an error response.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspBuilderEmpty : ATRspBuilder
    {
        protected override void StringReceived(string str)
        {
        }
    }
}
