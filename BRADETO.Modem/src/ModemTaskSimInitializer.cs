/*
 * Sets up the SIM side of the modem once, after basic initialization. It runs a fixed chain of AT
 * commands in which each step queries a setting and writes it only when it differs. CNMI gets the
 * CMTI delivery and CDS status-report indications. CSMP gets the status-report request bit and
 * validity 167. CMGF is set to text mode. The chain then reads the IMSI with CIMI and sends CUSD.
 * Every write must be answered with an empty response. Success sets SimInitializingDone. Any
 * unexpected reply requests a modem reset and leaves that flag false, so Started accepts the task
 * again whenever its conditions hold.
 */
using BRADETO.Protocols;
using BRADETO.Protocols.AT;

namespace BRADETO.Modem
{
    public class ModemTaskSimInitializer : ModemTask
    {
        public ModemTaskSimInitializer(ProtocolManager atCmdManager, ModemState modemState)
            : base(atCmdManager, modemState)
        {
        }

        #region Tasks

        protected override bool Started()
        {
            // All three must hold: basic setup finished, SIM setup not yet done, and the modem
            // accepting all AT commands.
            if(_modemState.BasicInitializingDone)
                if (!_modemState.SimInitializingDone)
                    if (_modemState.ModemReadyForAllAtCommands)
                    {
                        _atCmdManager.SendCommand(new ATCmdCNMI(AtRsp_CNMI_query, 30, 0));
                        return true;
                    }
            return false;
        }

        void AtRsp_CNMI_query(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            if (!ATCmd.IsCorrectType(rsp, typeof(ATRspCNMI)))
            {
                ReportError();
                return;
            }

            ATRspCNMI cnmi = (ATRspCNMI)rsp;

            // If either indication is off, a write is needed. Mode, Bm and Bfr are sent back as
            // they were read, so only Mt and Ds change.
            if (cnmi.Ds != ATCmdCNMI.Ds.ds_1_sms_status_report_indication_CDS || cnmi.Mt != ATCmdCNMI.Mt.mt_1_sms_deliver_indication_CMTI)
            {
                _atCmdManager.SendCommand(
                    new ATCmdCNMI(AtRsp_CNMI, 30, 0, cnmi.Mode, ATCmdCNMI.Mt.mt_1_sms_deliver_indication_CMTI,
                                  cnmi.Bm, ATCmdCNMI.Ds.ds_1_sms_status_report_indication_CDS, cnmi.Bfr
                                  )
                );
            }
            else
            {
                _atCmdManager.SendCommand(new ATCmdCSMP(AtRsp_CSMP_query, 30, 0));
            }
        }

        void AtRsp_CNMI(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            if (!ATCmd.IsCorrectType(rsp, typeof(ATRspEmpty)))
            {
                ReportError();
                return;
            }

            _atCmdManager.SendCommand(new ATCmdCSMP(AtRsp_CSMP_query, 30, 0));
        }

        void AtRsp_CSMP_query(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            if (!ATCmd.IsCorrectType(rsp, typeof(ATRspCSMP)))
            {
                ReportError();
                return;
            }

            ATRspCSMP csmp = (ATRspCSMP)rsp;

            // Only the status-report request bit and the validity period are forced. The other
            // first-octet bits, Pid and Dcs are copied from the query so they keep their values.
            if (!csmp.Fo.srr || csmp.Vp != 167)
            {
                ATCmdCSMP.Fo fo = new ATCmdCSMP.Fo();
                fo.mit = csmp.Fo.mit;
                fo.rd = csmp.Fo.rd;
                fo.rp = csmp.Fo.rp;
                fo.srr = true;
                fo.udhi = csmp.Fo.udhi;
                fo.vpf = csmp.Fo.vpf;
                _atCmdManager.SendCommand(new ATCmdCSMP(AtRsp_CSMP, 30, 0, fo, 167, csmp.Pid, csmp.Dcs));
            }
            else
            {
                _atCmdManager.SendCommand(new ATCmdCMGF(AtRsp_CMGF_query, 30, 0));
            }
        }

        void AtRsp_CSMP(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            if (!ATCmd.IsCorrectType(rsp, typeof(ATRspEmpty)))
            {
                ReportError();
                return;
            }

            _atCmdManager.SendCommand(new ATCmdCMGF(AtRsp_CMGF_query, 30, 0));
        }

        void AtRsp_CMGF_query(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            if (!ATCmd.IsCorrectType(rsp, typeof(ATRspCMGF)))
            {
                ReportError();
                return;
            }

            ATRspCMGF cmgf = (ATRspCMGF)rsp;

            // Any mode other than TEXT is overwritten; if it is already TEXT, the chain skips
            // straight to the IMSI read.
            if (cmgf.Mode != MsgFormat.FormatType.TEXT)
            {
                _atCmdManager.SendCommand(new ATCmdCMGF(AtRsp_CMGF, 30, 0, MsgFormat.FormatType.TEXT));
            }
            else
            {
                _atCmdManager.SendCommand(new ATCmdCIMI(AtRsp_CIMI, 30, 0));
            }
        }


        void AtRsp_CMGF(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            if (!ATCmd.IsCorrectType(rsp, typeof(ATRspEmpty)))
            {
                ReportError();
                return;
            }

            _atCmdManager.SendCommand(new ATCmdCIMI(AtRsp_CIMI, 30, 0));
        }

        void AtRsp_CIMI(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            if (!ATCmd.IsCorrectType(rsp, typeof(ATRspCIMI)))
            {
                ReportError();
                return;
            }

            ATRspCIMI cimi = (ATRspCIMI)rsp;

            // The IMSI is written inside the ModemState usage bracket; ModemTaskReadSms later tags
            // incoming messages with it.
            _modemState.RequestUsage();
            _modemState.Imsi = cimi.Imsi;
            _modemState.Release();

            _atCmdManager.SendCommand(new ATCmdCusd(AtRsp_CUSD, 30, 0, 1));
        }

        void AtRsp_CUSD(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            // The CUSD reply must also be empty; only then is SIM setup reported done.
            if (!ATCmd.IsCorrectType(rsp, typeof(ATRspEmpty)))
            {
                ReportError();
                return;
            }

            //We are done
            ReportDone();
        }

        #endregion Tasks

        protected override void OnError()
        {
            //Reset modem
            _modemState.ResetRequested = true;
        }

        protected override void OnDone()
        {
            // Once this is set, Started refuses, and the status task may go on to query message
            // storage.
            _modemState.SimInitializingDone = true;
        }
    }
}
