/*
 * Builds an ATRspCSMP from a +CSMP query reply of four numbers, splitting the first number into
 * flag fields with MakeFo.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATRspBuilderCSMP : ATRspBuilder
    {
        /// <summary>
        /// Splits the first-octet value into bit fields: bits 0-1 mit, bit 2 rd, bits 3-4 vpf, bit
        /// 5 srr, bit 6 udhi, bit 7 rp. For 17 (binary 00010001), mit is 1, vpf is 2 and every flag
        /// is false.
        /// </summary>
        public static ATCmdCSMP.Fo MakeFo(int fo)
        {
            return new ATCmdCSMP.Fo()
            {
                mit = (byte)(fo & 0x03),
                rd = ((fo >> 2) & 0x01) == 1,
                vpf = (byte)((fo >> 3) & 0x03),
                srr = ((fo >> 5) & 0x01) == 1,
                udhi = ((fo >> 6) & 0x01) == 1,
                rp = ((fo >> 7) & 0x01) == 1
            };


        }

        private bool _isQuery;

        public ATRspBuilderCSMP(bool isQuery)
        {
            _isQuery = isQuery;
        }

        protected override void StringReceived(string str)
        {
            if (_isQuery && GetIdString(str).Equals("+CSMP"))
            {
                string[] args = GetArgs(str);
                // Exactly four arguments are needed, and Convert.ToUInt16 throws on any that is
                // negative or non-numeric.
                if (args.Length == 4)
                {
                    int fo = Convert.ToUInt16(args[0]);
                    int vp = Convert.ToUInt16(args[1]);
                    int pid = Convert.ToUInt16(args[2]);
                    int dcs = Convert.ToUInt16(args[3]);

                    rsp = new ATRspCSMP(MakeFo(fo), vp, pid, dcs);
                }
            }
        }
    }
}
