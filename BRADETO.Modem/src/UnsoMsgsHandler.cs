/*
 * Turns unsolicited modem messages into updates of a shared ModemState. The constructor subscribes
 * UncolicitedReceived to the ProtocolManager's UnsReceived, and each message is then matched by
 * its runtime type. A delivery report is queued, a balance reply is stored, a WIND indication
 * changes SIM and readiness flags, and a registration report sets the network status. The WIND and
 * balance updates run between RequestUsage and Release on the state.
 */
using System;
using BRADETO.Protocols;
using BRADETO.Protocols.AT;

namespace BRADETO.Modem
{
    class UnsoMsgsHandler
    {
        ProtocolManager _atCmdManager;
        ModemState _modemState;

        public UnsoMsgsHandler(ProtocolManager atCmdManager, ModemState modemState)
        {
            _atCmdManager = atCmdManager;
            _modemState = modemState;

            _atCmdManager.UnsReceived += new ProtocolManager.UnsReceiver(UncolicitedReceived);
        }

        void UncolicitedReceived(ProtocolUns uns)
        {
            // While the state disables this treatment, messages are dropped, not held for later.
            if (!_modemState.UnsolicitedTreatmentEnabled)
            {
                return;
            }

            if (uns is ATUnsCDS)
            {
                ATUnsCDS cds = (ATUnsCDS)uns;
                // Only a report with status 0 is queued; any other status is ignored.
                if (cds.St == 0)
                {
                    OnSmsDeliverInfoReceived(cds.Mr, cds.Dt);
                }
            }
            else if (uns is ATUnsCusd)
            {
                ATUnsCusd cusd = (ATUnsCusd)uns;
                // Value 2 carries the balance text and value 4 reports a failure; other values are
                // ignored.
                if (cusd.Value == 2)
                {
                    OnSaldoInfoReceived(cusd.Str);
                }
                else if (cusd.Value == 4)
                {
                    OnSaldoInfoFailed();
                }
            }
            else if (uns is ATUnsWIND)
            {
                ATUnsWIND wind = (ATUnsWIND)uns;
                OnWindReceived(wind.Indication);
            }
            else if (uns is ATUnsCREG)
            {
                ATUnsCREG creg = (ATUnsCREG)uns;
                OnGsmRegistrationInfoReceived(creg.Status);
            }
        }

        void OnSmsDeliverInfoReceived(int mr, DateTime dt)
        {
            // The report is tagged with the IMSI the state holds when the report arrives.
            SmsDeliveryInfo info = new SmsDeliveryInfo(mr, dt, _modemState.Imsi);
            // AddLast keeps the reports in arrival order.
            _modemState.SmsDeliveryInfoQueue.AddLast(info);
        }

        void OnSaldoInfoReceived(string saldoInfo)
        {
            _modemState.RequestUsage();
            _modemState.Saldo = saldoInfo;
            _modemState.Release();
        }

        void OnSaldoInfoFailed()
        {
        }

        void OnWindReceived(ATUnsWIND.Indications indication)
        {
            // RequestUsage is called before the switch and Release after it, so indications not
            // listed below still pass through both calls.
            _modemState.RequestUsage();

            switch (indication)
            {
                case ATUnsWIND.Indications.SimRemoved:
                    // Removing the SIM withdraws both readiness flags and sets both slot counts to
                    // -1 along with the not-present status.
                    _modemState.ModemReadyForAllAtCommands = false;
                    _modemState.SimInitializingDone = false;
                    _modemState.SmsSlotsTotal = -1;
                    _modemState.SmsSlotsUsed = -1;
                    _modemState.SimPresentStatus = ModemState.SimPresentStatuses.NotPresent;
                    break;

                case ATUnsWIND.Indications.SimInserted:
                    _modemState.SimPresentStatus = ModemState.SimPresentStatuses.Present;
                    break;

                case ATUnsWIND.Indications.ReadyForAllAtCommands:
                    _modemState.ModemReadyForAllAtCommands = true;
                    break;

                case ATUnsWIND.Indications.ReadyForSomeAtCommands:
                    _modemState.ModemReadyForAtCommands = true;
                    break;
            }
            _modemState.Release();

        }

        void OnGsmRegistrationInfoReceived(ATUnsCREG.Statuses status)
        {
            // Statuses not listed leave the state unchanged.
            switch (status)
            {
                // The unregistered, searching and denied cases clear the operator name and drop
                // any pending name check.
                case ATUnsCREG.Statuses.NotRegisteredNotSearching:
                    _modemState.GsmRegStatus = ModemState.GsmRegStatuses.NotRegistered;
                    _modemState.OperatorName = "";
                    _modemState.OperatorNameCheckRequested = false;
                    break;
                case ATUnsCREG.Statuses.NotRegisteredSearching:
                    _modemState.GsmRegStatus = ModemState.GsmRegStatuses.Searching;
                    _modemState.OperatorName = "";
                    _modemState.OperatorNameCheckRequested = false;
                    break;
                // Both registered cases keep the current operator name and set
                // OperatorNameCheckRequested.
                case ATUnsCREG.Statuses.RegisteredHomeNetwork:
                    _modemState.GsmRegStatus = ModemState.GsmRegStatuses.Registered;
                    _modemState.OperatorNameCheckRequested = true;
                    break;
                case ATUnsCREG.Statuses.RegisteredRoaming:
                    _modemState.GsmRegStatus = ModemState.GsmRegStatuses.Roaming;
                    _modemState.OperatorNameCheckRequested = true;
                    break;
                case ATUnsCREG.Statuses.RegistrationDenied:
                    _modemState.GsmRegStatus = ModemState.GsmRegStatuses.Denied;
                    _modemState.OperatorName = "";
                    _modemState.OperatorNameCheckRequested = false;
                    break;
            }
        }
    }
}
