/*
 * Holds the two signal-quality numbers exactly as passed in; no range checks are done here.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspCSQ : ATRsp
    {
        private int _rssi;
        private int _ber;

        public ATRspCSQ(int rssi, int ber)
        {
            _rssi = rssi;
            _ber = ber;
        }

        public int Rssi
        {
            get { return _rssi; }
        }
        public int Ber
        {
            get { return _ber; }
        }
        public override string IdString
        {
            get { return "+CSQ"; }
        }
    }
}
