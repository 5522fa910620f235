/*
 * Records the five settings of a +CNMI reply, each typed by the matching ATCmdCNMI enum. All five
 * are set once in the constructor and exposed only through getters, so the object does not change
 * after it is built.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspCNMI : ATRsp
    {
        private ATCmdCNMI.Mode _mode;
        private ATCmdCNMI.Mt _mt;
        private ATCmdCNMI.Bm _bm;
        private ATCmdCNMI.Ds _ds;
        private ATCmdCNMI.Bfr _bfr;

        public ATRspCNMI(ATCmdCNMI.Mode mode, ATCmdCNMI.Mt mt,
            ATCmdCNMI.Bm bm, ATCmdCNMI.Ds ds, ATCmdCNMI.Bfr bfr)
        {
            _mode = mode;
            _mt = mt;
            _bm = bm;
            _ds = ds;
            _bfr = bfr;
        }

        public ATCmdCNMI.Mode Mode { get { return _mode; } }
        public ATCmdCNMI.Mt Mt { get { return _mt; } }
        public ATCmdCNMI.Bm Bm { get { return _bm; } }
        public ATCmdCNMI.Ds Ds { get { return _ds; } }
        public ATCmdCNMI.Bfr Bfr { get { return _bfr; } }

        public override string IdString { get { return "+CNMI"; } }
    }
}
