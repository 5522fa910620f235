/*
 * Finishes on the exact "> " prompt line, without waiting for OK.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspBuilderGreaterThan : ATRspBuilder
    {
        protected override void StringReceived(string str)
        {
            if (str.Equals("> "))
            {
                rsp = new ATRspGreaterThan();
                isDone = true;
            }
        }
    }
}
