/*
 * Stores the network operator name in ModemState.OperatorName when a check has been requested and
 * the modem is registered or roaming. It first queries COPS. A numeric reply is turned into a long
 * alphanumeric name by a follow-up WOPN query; a reply in any other format is stored as it is.
 * Failures change no state.
 */
using System;
using BRADETO.Protocols;
using BRADETO.Protocols.AT;

namespace BRADETO.Modem
{
    public class ModemTaskGetOperatorName : ModemTask
    {
        public ModemTaskGetOperatorName(ProtocolManager atCmdManager, ModemState modemState)
            : base(atCmdManager, modemState)
        {
        }

        protected override void OnError()
        {
            //Drop quietely and try again another time...
        }

        protected override void OnDone()
        {
            // Do nothing
        }

        protected override bool Started()
        {
            if (_modemState.GsmRegStatus == ModemState.GsmRegStatuses.Registered || _modemState.GsmRegStatus == ModemState.GsmRegStatuses.Roaming)
                if (_modemState.OperatorNameCheckRequested)
                {
                    // Because the request is cleared before sending, a failed check is not retried
                    // until the request flag is set again.
                    _modemState.OperatorNameCheckRequested = false; //before exec !!
                    _atCmdManager.SendCommand(new ATCmdCOPS(AtRsp_COPS, 50, 1));
                    return true;
                }
            return false;
        }

        void AtRsp_COPS(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            // Any reply that isn't a COPS response ends the task as an error.
            if (!ATCmd.IsCorrectType(rsp, typeof(ATRspCOPS)))
            {
                ReportError();
                return;
            }

            ATRspCOPS cops = (ATRspCOPS)rsp;

            // Convert.ToUInt32 parses the numeric operator code text and throws for text that is
            // not an unsigned number.
            if (cops.OperatorFormat == ATRspCOPS.OperatorFormats.Numeric)
            {
                //Get operator name from WOPN
                _atCmdManager.SendCommand(new ATCmdWOPN(AtRsp_WOPN, 50, 1, ATRspWOPN.RequestedOperations.PrintOperatorNameUsingLongAlphanumericFormat, Convert.ToUInt32(cops.OperatorName)));
            }
            else
            {
                _modemState.OperatorName = cops.OperatorName;
                ReportDone();
            }
        }

        /// <summary>
        /// Reached only for numeric operator codes; the name from WOPN replaces the code.
        /// </summary>
        void AtRsp_WOPN(ProtocolCmd.ProtocolRspEventType rspEventType, ProtocolRsp rsp)
        {
            if (!ATCmd.IsCorrectType(rsp, typeof(ATRspWOPN)))
            {
                ReportError();
                return;
            }

            ATRspWOPN wopn = (ATRspWOPN)rsp;
            _modemState.OperatorName = wopn.OperatorName;

            ReportDone();
        }

    }
}
