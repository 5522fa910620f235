/*
 * Moves the messages stored on the SIM into IncomingSmsQueue, deleting each slot after it is read.
 * It starts only when the storage counts report at least one used slot. It then walks the slot
 * indexes upward from 1 with CMGR, following each successful read with CMGD, until the used count
 * is reached or the last slot has been tried.
 */
using BRADETO.Protocols;
using BRADETO.Protocols.AT;

namespace BRADETO.Modem
{
    public class ModemTaskReadSms : ModemTask
    {
        /// <summary>
        /// The 1-based slot being read, compared against SmsSlotsTotal.
        /// </summary>
        int _currentSmsIndex;
        /// <summary>
        /// Counts down from SmsSlotsUsed and drops only when a message is actually read.
        /// </summary>
        int _numSmsLeftToRead;

        public ModemTaskReadSms(ProtocolManager atCmdManager, ModemState modemState)
            : base(atCmdManager, modemState)
        {
        }

        protected override void OnError()
        {
            // The counts go to -1 after every run, so Started refuses until a new storage query
            // sets them again.
            _modemState.SmsSlotsUsed = -1;
            _modemState.SmsSlotsTotal = -1;
        }

        protected override void OnDone()
        {
            _modemState.SmsSlotsUsed = -1;
            _modemState.SmsSlotsTotal = -1;
        }

        protected override bool Started()
        {
            // Also catches -1, the value for unknown counts.
            if (_modemState.SmsSlotsUsed < 1)
                return false;

            _currentSmsIndex = 1;
            _numSmsLeftToRead = _modemState.SmsSlotsUsed;
            _atCmdManager.SendCommand(new ATCmdCMGR(AtRsp_CMGR, 200, 0, _currentSmsIndex));
            return true;
        }

        void AtRsp_CMGR(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            if (rspEventType == ProtocolCmd.ProtocolRspEventType.Timeout)
            {
                ReportError();
                return;
            }

            if(rsp is ATRspCMGR)
            {
                ATRspCMGR cmgr = (ATRspCMGR)rsp;
                // Each message is tagged with the IMSI stored during SIM initialization.
                _modemState.IncomingSmsQueue.AddLast(BradetoSms.Create(cmgr.Sms, BradetoSms.Directions.Incoming, _modemState.Imsi));
                _numSmsLeftToRead--;
                _atCmdManager.SendCommand(new ATCmdCMGD(AtRsp_CMGD, 200, 0, _currentSmsIndex));
            }
            else
                AtRsp_CMGD(rspEventType, rsp); // nothing read: keep the slot, go on to the next
        }

        void AtRsp_CMGD(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            // Only a timeout counts as a failure here; the content of the CMGD reply is not
            // checked.
            if (rspEventType == ProtocolCmd.ProtocolRspEventType.Timeout)
            {
                ReportError();
                return;
            }

            if (_numSmsLeftToRead == 0)
            {
                ReportDone();
                return;
            }

            // Example with used 2, total 10 and messages in slots 1 and 3. Slot 1 is read and
            // deleted (1 left). Slot 2 yields no message and is skipped. Slot 3 is read and
            // deleted (0 left), and that CMGD reply ends the run. Reaching slot 10 with messages
            // still unread is an error.
            if (_currentSmsIndex == _modemState.SmsSlotsTotal)
            {
                ReportError();
                return;
            }

            _currentSmsIndex++;

            _atCmdManager.SendCommand(new ATCmdCMGR(AtRsp_CMGR, 200, 0, _currentSmsIndex));
        }
    }
}
