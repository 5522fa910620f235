/*
 * Polls the modem's health and status each time the driver reaches this task and finds the modem
 * free. A plain AT must get an empty reply, or a modem reset is requested. Next, if basic setup is
 * done and the modem is registered or roaming, signal quality is read with CSQ. If SIM setup is
 * also done, the message storage counts are read with CPMS. At each step where the condition for
 * going further fails, the task ends with ReportDone.
 */
using BRADETO.Protocols;
using BRADETO.Protocols.AT;

namespace BRADETO.Modem
{
    public class ModemTaskStatus : ModemTask
    {
        public ModemTaskStatus(ProtocolManager atCmdManager, ModemState modemState)
            : base(atCmdManager, modemState)
        {
        }

        protected override void OnError()
        {
            //reset modem
            _modemState.ResetRequested = true;
        }

        protected override void OnDone()
        {
            //Do nothing
        }

        /// <summary>
        /// Always returns true, so this task takes the modem whenever Check finds it connected and
        /// free.
        /// </summary>
        protected override bool Started()
        {
            _atCmdManager.SendCommand(new ATCmdAT(AtRsp_AT, 30, 0));
            return true;
        }

        void AtRsp_AT(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            if (!ATCmd.IsCorrectType(rsp, typeof(ATRspEmpty)))
            {
                ReportError();
                return;
            }
            if(_modemState.BasicInitializingDone)
                if (_modemState.GsmRegStatus == ModemState.GsmRegStatuses.Registered || _modemState.GsmRegStatus == ModemState.GsmRegStatuses.Roaming)
                {
                    _atCmdManager.SendCommand(new ATCmdCSQ(AtRsp_CSQ, 30, 0));
                    return;
                }
            //In any other case report done
            ReportDone();
        }

        void AtRsp_CSQ(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            if (!ATCmd.IsCorrectType(rsp, typeof(ATRspCSQ)))
            {
                ReportError();
                return;
            }

            ATRspCSQ csq = (ATRspCSQ)rsp;
            _modemState.CsqBer = csq.Ber;
            _modemState.CsqRssi = csq.Rssi; // its event shows both

            // Storage is queried only after SIM setup, and registration is checked again at this
            // step.
            if(_modemState.SimInitializingDone)
                if (_modemState.GsmRegStatus == ModemState.GsmRegStatuses.Registered || _modemState.GsmRegStatus == ModemState.GsmRegStatuses.Roaming)
                {
                    _atCmdManager.SendCommand(new ATCmdCPMS(AtRsp_CPMS, 10, 0));
                    return;
                }
            //In any other case report done
            ReportDone();
        }

        void AtRsp_CPMS(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            // The counts come from the first memory entry and decide whether ModemTaskReadSms
            // starts.
            if (ATCmd.IsCorrectType(rsp, typeof(ATRspCPMS)))
            {
                ATRspCPMS atRspCPMS = (ATRspCPMS)rsp;
                _modemState.SmsSlotsTotal = atRspCPMS.MsgMem[0].Total;
                _modemState.SmsSlotsUsed = atRspCPMS.MsgMem[0].Used;
                ReportDone();
            }
            else if (ATCmd.IsCorrectType(rsp, typeof(ATRspEmpty)))
            {
                // An empty reply leaves the counts unknown at -1, which keeps the read task idle.
                _modemState.SmsSlotsTotal = -1;
                _modemState.SmsSlotsUsed = -1;
                ReportDone();
            }
            else
            {
                // Any other reply leads to a reset request through OnError.
                ReportError();
                return;
            }
        }
    }
}
