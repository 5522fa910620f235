/*
 * Holds the four +CSMP values: the first octet split into Fo fields by ATRspBuilderCSMP.MakeFo,
 * and vp, pid and dcs as plain integers. Each of the three is at most 65535, since the builder
 * parses it with Convert.ToUInt16.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspCSMP : ATRsp
    {
        private ATCmdCSMP.Fo _fo;
        private int _vp;
        private int _pid;
        private int _dcs;

        public ATRspCSMP(ATCmdCSMP.Fo fo, int vp, int pid, int dcs)
        {
            _fo = fo;
            _vp = vp;
            _pid = pid;
            _dcs = dcs;
        }

        public override string IdString { get { return "+CSMP"; } }

        public ATCmdCSMP.Fo Fo { get { return _fo; } }
        public int Vp { get { return _vp; } }
        public int Pid { get { return _pid; } }
        public int Dcs { get { return _dcs; } }
    }
}
