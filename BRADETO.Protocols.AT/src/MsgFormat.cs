/*
 * Numbers the message formats: 0 for PDU and 1 for TEXT.
 */
namespace BRADETO.Protocols.AT
{
    public static class MsgFormat
    {
        public enum FormatType
        {
            PDU = 0,
            TEXT = 1
        }
    }
}
