/*
 * Turns a reply line into an ATRspCIMI when the line is a string of digits. Any other line is
 * ignored and leaves rsp unchanged.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspBuilderCIMI : ATRspBuilder
    {
        public ATRspBuilderCIMI()
        {
        }

        protected override void StringReceived(string str)
        {
            // From 3GPP TS 23.003 version 3.9.0, IMSI is seven
            // to fifteen digits.
            if (str.Length == 14 || str.Length == 15) 
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (!"0123456789".Contains(str.Substring(i, 1))) return;
                }
                rsp = new ATRspCIMI(str);
            }
        }
    }
}
