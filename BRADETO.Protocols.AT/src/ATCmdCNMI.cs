/*
 * Sets or queries new-message indication settings. The full constructor takes five enums whose
 * ordinals become the five arguments in order. For example, mode_2, mt_1, bm_0, ds_0 and brf_0
 * give "AT+CNMI=2,1,0,0,0\r". The short constructor makes a query, sending "AT+CNMI?\r", and its
 * ArgStrings throws. The builder receives IsQuery, so it parses only a query's reply.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATCmdCNMI : ATCmd
    {
        public enum Mode {mode_0,
                            mode_1,            
                            mode_2,
                            mode_3}

        /// <summary>
        /// The ordinal of each member is the number sent, so the declared order must not change.
        /// </summary>
        public enum Mt {mt_0_no_sms_deliver_indication,
                            mt_1_sms_deliver_indication_CMTI,
                            mt_2_sms_deliver_indication_CMT,
                            mt_3_sms_deliver_indication_CMTI_CMT}

        public enum Bm {bm_0_no_cell_broadcast_message_indication,
                            bm_1_cell_broadcast_message_indication_CBMI,
                            bm_2_cell_broadcast_message_indication_CBM,
                            bm_3_cell_broadcast_message_indication_CBM_CBMI}

        /// <summary>
        /// This enum has only three members, so ATRspBuilderCNMI accepts only 0 to 2 for this
        /// position.
        /// </summary>
        public enum Ds {ds_0_no_sms_status_report_indication,
                            ds_1_sms_status_report_indication_CDS,
                            ds_2_sms_status_report_indication_CDSI}

        public enum Bfr {brf_0,
                            brf_1}

        /// <summary>
        /// The query constructor leaves these five fields at their zero values; they are never sent
        /// in that case.
        /// </summary>
        Mode _mode;
        Mt _mt;
        Bm _bm;
        Ds _ds;
        Bfr _bfr;
        public ATCmdCNMI(RspReceiver rspReceiver, int timeout100ms, int nRetries, Mode mode, Mt mt, Bm bm, Ds ds, Bfr bfr)
            : base(rspReceiver, timeout100ms, nRetries, false)
        {
            _mode = mode;
            _mt = mt;
            _bm = bm;
            _ds = ds;
            _bfr = bfr;
        }
        public ATCmdCNMI(RspReceiver rspReceiver, int timeout100ms, int nRetries)
            : base(rspReceiver, timeout100ms, nRetries, true)
        {
        }

        public override string IdString
        {
            get { return "+CNMI"; }
        }
        public override string[] ArgStrings
        {
            get
            {
                if (base.IsQuery)
                {
                    // Guards against building arguments for a query, where the fields were never
                    // set.
                    throw new Exception("No parameters allowed in a query");
                }
                else
                {
                    return new string[] { 
                        Convert.ToString((int)_mode),
                        Convert.ToString((int)_mt),
                        Convert.ToString((int)_bm),
                        Convert.ToString((int)_ds),
                        Convert.ToString((int)_bfr)
                        };
                }
            }
        }

        protected override ProtocolRspBuilder MakeRspBuilder()
        {
            return new ATRspBuilderCNMI(base.IsQuery);
        }
    }
}
