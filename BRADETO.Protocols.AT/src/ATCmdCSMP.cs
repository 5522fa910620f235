using System;

namespace BRADETO.Protocols.AT
{
    public class ATCmdCSMP : ATCmd
    {
        /// <summary>
        /// General purpose structure for the first byte of
        /// a SMS PDU. Actual format is the following:
        /// 
        /// FirstOctetField mit : 2  Message Type Indication (bits #0 and #1)
        /// FirstOctetField rd  : 1  header TP-FO bit #2
        /// FirstOctetField vpf : 2  header TP-FO bits #3 and #4
        /// FirstOctetField srr : 1  header TP-FO bit #5
        /// FirstOctetField udhi: 1  header TP-FO bit #6
        /// FirstOctetField rp  : 1  header TP-FO bit #7
        /// </summary>
        public struct Fo
        {
            public byte mit;
            public bool rd;
            public byte vpf;
            public bool srr;
            public bool udhi;
            public bool rp;
        };

        private Fo _fo;
        private Int32 _vp;
        private Int32 _pid;
        private Int32 _dcs;

        public static byte MakeFo(Fo fo)
        {
            byte mit = fo.mit;
            byte rd = (byte)(fo.rd ? 1 : 0);
            byte vpf = fo.vpf;
            byte srr = (byte)(fo.srr ? 1 : 0);
            byte udhi = (byte)(fo.udhi ? 1 : 0);
            byte rp = (byte)(fo.rp ? 1 : 0);
            return (byte)(((rp << 7) & 0x80) | ((udhi << 6) & 0x40) | ((srr << 5) & 0x20) | ((vpf << 3) & 0x18) | ((rd << 2) & 0x04) | (mit & 0x03));
        }
        public ATCmdCSMP(RspReceiver rspReceiver, int timeout100ms, int nRetries, Fo fo, int vp, int pid, int dcs)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            _fo = fo;
            _vp = vp;
            _pid = pid;
            _dcs = dcs;
        }
        public ATCmdCSMP(RspReceiver rspReceiver, int timeout100ms, int nRetries)
            : base(rspReceiver, timeout100ms, nRetries, true)
        {
        }

        public override string IdString
        {
            get { return "+CSMP"; }
        }
        public override string[] ArgStrings
        {
            get
            {
                if (base.IsQuery)
                {
                    throw new Exception("No parameters allowed in a query");
                }
                else
                {
                    return new string[] { 
                        Convert.ToString(MakeFo(_fo)),
                        Convert.ToString(_vp),
                        Convert.ToString(_pid),
                        Convert.ToString(_dcs)
                        };
                }
            }
        }

        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderCSMP(base.IsQuery);
        }
    }
}
