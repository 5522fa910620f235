/*
 * Holds the message format reported under +CMGF, either PDU (0) or TEXT (1) from
 * MsgFormat.FormatType.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspCMGF : ATRsp
    {
        private MsgFormat.FormatType _mode;

        public ATRspCMGF(MsgFormat.FormatType mode)
        {
            _mode = mode;
        }

        public MsgFormat.FormatType Mode { get { return _mode; } }

        public override string IdString { get { return "+CMGF"; } }
    }
}
