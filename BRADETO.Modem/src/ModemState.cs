/*
 * Holds the shared state of one modem connection: status flags, signal and registration readings,
 * SIM and account details, and five SMS queues. Nearly every property setter stores its value and
 * then raises a matching change event on the same thread. The event fires on each assignment, even
 * when the same value is written again. Reset puts the scalar state back to its starting values
 * while holding the usage claim taken by RequestUsage. That claim is a re-entrant per-thread spin
 * lock: the owning thread may request it repeatedly and must call Release the same number of times
 * before another thread can take it.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace BRADETO.Modem
{
    /// <summary>
    /// Implements both the event interface and the property interface, so one instance can be
    /// handed out as either view of the same state.
    /// </summary>
    public class ModemState : IModemEvents, IModemProperties
    {
        /// <summary>
        /// Events carry no arguments, so a handler learns the new value by reading the matching
        /// property. Handlers run synchronously on the assigning thread before the setter returns.
        /// </summary>
        public event Action ConnectedChanged;
        public event Action ModemReadyForAtCommandsChanged;
        public event Action ModemReadyForAllAtCommandsChanged;
        public event Action InUseByChanged;
        public event Action BasicInitializingDoneChanged;
        public event Action SimInitializingDoneChanged;
        public event Action ErrorReportedByChanged;
        public event Action ImsiChanged;
        public event Action CsqRssiChanged;
        public event Action CsqBerChanged;
        public event Action UnsolicitedTreatmentEnabledChanged;
        public event Action SimPresentStatusChanged;
        public event Action GsmRegStatusChanged;
        public event Action ResetRequestedChanged;
        public event Action DisconnectRequestedChanged;
        public event Action SaldoChanged;
        public event Action SmsSlotsTotalChanged;
        public event Action SmsSlotsUsedChanged;
        public event Action IncomingSmsQueueEmptyChanged;
        public event Action OutgoingSmsQueueEmptyChanged;
        public event Action SentSmsQueueEmptyChanged;
        public event Action SendingFailedSmsQueueEmptyChanged;
        public event Action SmsDeliveryInfoQueueEmptyChanged;
        public event Action OperatorNameChanged;

        /// <summary>
        /// Unknown is the value Reset restores for both enums.
        /// </summary>
        public enum SimPresentStatuses { Unknown, Present, NotPresent }
        public enum GsmRegStatuses { Unknown, NotRegistered, Searching, Registered, Roaming, Denied }

        /// <summary>
        /// Thread currently holding the usage claim, or null when free; RequestUsage sets it with
        /// an atomic compare-and-swap.
        /// </summary>
        private Thread _usedByThread;
        /// <summary>
        /// Number of RequestUsage calls by the owning thread not yet matched by Release; the claim
        /// is freed when this reaches 0.
        /// </summary>
        private int _requestsByUserThread;

        private bool _connected;
        private bool _modemReadyForAtCommands;
        private bool _modemReadyForAllAtCommands;
        private bool _basicInitializingDone;
        private bool _simInitializingDone;

        /// <summary>
        /// Neither this flag nor _lastSaldoCheck raises an event. Reset sets _lastSaldoCheck to
        /// DateTime.MinValue but leaves this flag unchanged.
        /// </summary>
        private bool _saldoCheckRequested;
        private DateTime _lastSaldoCheck;

        private bool _unsolicitedTreatmentEnabled;

        private SimPresentStatuses _simPresentStatus;

        private bool _resetRequested;
        private bool _disconnectRequested;

        private object _errorReportedBy;
        private object _inUseBy;
        private string _imsi;
        private int _csqRssi;
        private int _csqBer;
        private GsmRegStatuses _gsmRegStatus;
        private string _saldo;
        private int _smsSlotsTotal;
        private int _smsSlotsUsed;

        /// <summary>
        /// Each list is created once in the constructor and never replaced. Each ...Empty flag
        /// changes only when it is assigned, not when its list gains or loses items.
        /// </summary>
        private LinkedList<BradetoSms> _incomingSmsQueue;
        private bool _incomingSmsQueueEmpty;
        private LinkedList<BradetoSms> _outgoingSmsQueue;
        private bool _outgoingSmsQueueEmpty;
        private LinkedList<BradetoSms> _sentSmsQueue;
        private bool _sentSmsQueueEmpty;
        private LinkedList<BradetoSms> _sendingFailedSmsQueue;
        private bool _sendingFailedSmsQueueEmpty;
        private LinkedList<SmsDeliveryInfo> _smsDeliveryInfoQueue;
        private bool _smsDeliveryInfoQueueEmpty;

        private string _operatorName;
        private bool _operatorNameCheckRequested;

        /// <summary>
        /// The queues are built before Reset runs. Events raised during this Reset reach no
        /// handler, since nothing can subscribe before construction ends.
        /// </summary>
        public ModemState()
        {
            _incomingSmsQueue = new LinkedList<BradetoSms>();
            _outgoingSmsQueue = new LinkedList<BradetoSms>();
            _sentSmsQueue = new LinkedList<BradetoSms>();
            _sendingFailedSmsQueue = new LinkedList<BradetoSms>();
            _smsDeliveryInfoQueue = new LinkedList<SmsDeliveryInfo>();

            // Reset takes and releases the claim once, so the count goes 0 to 1 and back to 0, and
            // the owner slot ends up null.
            _usedByThread = null;
            Reset();
        }

        /// <summary>
        /// Each On...Changed helper checks the delegate for null and then invokes it, so raising an
        /// event with no subscribers does nothing; being protected, derived classes can raise them
        /// too.
        /// </summary>
        protected void OnConnectedChanged()
        {
            if (ConnectedChanged != null)
                ConnectedChanged();
        }
        protected void OnModemReadyForAtCommandsChanged()
        {
            if (ModemReadyForAtCommandsChanged != null)
                ModemReadyForAtCommandsChanged();
        }
        protected void OnModemReadyForAllAtCommandsChanged()
        {
            if (ModemReadyForAllAtCommandsChanged != null)
                ModemReadyForAllAtCommandsChanged();
        }

        protected void OnInUseByChanged()
        {
            if (InUseByChanged != null)
                InUseByChanged();
        }
        protected void OnBasicInitializingDoneChanged()
        {
            if (BasicInitializingDoneChanged != null)
                BasicInitializingDoneChanged();
        }
        protected void OnSimInitializingDoneChanged()
        {
            if (SimInitializingDoneChanged != null)
                SimInitializingDoneChanged();
        }
        protected void OnErrorReportedByChanged()
        {
            if (ErrorReportedByChanged != null)
                ErrorReportedByChanged();
        }
        protected void OnImsiChanged()
        {
            if (ImsiChanged != null)
                ImsiChanged();
        }
        protected void OnCsqRssiChanged()
        {
            if (CsqRssiChanged != null)
                CsqRssiChanged();
        }
        protected void OnCsqBerChanged()
        {
            if (CsqBerChanged != null)
                CsqBerChanged();
        }
        protected void OnUnsolicitedTreatmentEnabledChanged()
        {
            if (UnsolicitedTreatmentEnabledChanged != null)
                UnsolicitedTreatmentEnabledChanged();
        }
        protected void OnSimPresentStatusChanged()
        {
            if (SimPresentStatusChanged != null)
                SimPresentStatusChanged();
        }
        protected void OnGsmRegStatusChanged()
        {
            if (GsmRegStatusChanged != null)
                GsmRegStatusChanged();
        }
        protected void OnResetRequestedChanged()
        {
            if (ResetRequestedChanged != null)
                ResetRequestedChanged();
        }
        protected void OnDisconnectRequestedChanged()
        {
            if (DisconnectRequestedChanged != null)
                DisconnectRequestedChanged();
        }
        protected void OnSaldoChanged()
        {
            if (SaldoChanged != null)
                SaldoChanged();
        }
        protected void OnSmsSlotsTotalChanged()
        {
            if (SmsSlotsTotalChanged != null)
                SmsSlotsTotalChanged();
        }
        protected void OnSmsSlotsUsedChanged()
        {
            if (SmsSlotsUsedChanged != null)
                SmsSlotsUsedChanged();
        }
        protected void OnIncomingSmsQueueEmptyChanged()
        {
            if (IncomingSmsQueueEmptyChanged != null)
                IncomingSmsQueueEmptyChanged();
        }
        protected void OnOutgoingSmsQueueEmptyChanged()
        {
            if (OutgoingSmsQueueEmptyChanged != null)
                OutgoingSmsQueueEmptyChanged();
        }
        protected void OnSentSmsQueueEmptyChanged()
        {
            if (SentSmsQueueEmptyChanged != null)
                SentSmsQueueEmptyChanged();
        }
        protected void OnSendingFailedSmsQueueEmptyChanged()
        {
            if (SendingFailedSmsQueueEmptyChanged != null)
                SendingFailedSmsQueueEmptyChanged();
        }
        protected void OnSmsDeliveryInfoQueueEmptyChanged()
        {
            if (SmsDeliveryInfoQueueEmptyChanged != null)
                SmsDeliveryInfoQueueEmptyChanged();
        }
        protected void OnOperatorNameChanged()
        {
            if (OperatorNameChanged != null)
                OperatorNameChanged();
        }

        /// <summary>
        /// Each setter stores the value before raising its event, so a handler that reads the
        /// property sees the new value. No equality check is made, so repeated writes still notify.
        /// </summary>
        public bool ModemReadyForAtCommands { get { return _modemReadyForAtCommands; } set { _modemReadyForAtCommands = value; OnModemReadyForAtCommandsChanged(); } }
        public bool ModemReadyForAllAtCommands { get { return _modemReadyForAllAtCommands; } set { _modemReadyForAllAtCommands = value; OnModemReadyForAllAtCommandsChanged(); } }

        /// <summary>
        /// A plain flag with no change event, unlike most of the properties around it.
        /// </summary>
        public bool SaldoCheckRequested { get { return _saldoCheckRequested; } set { _saldoCheckRequested = value; } }

        public bool Connected { get { return _connected; } set { _connected = value; OnConnectedChanged(); } }

        public bool UnsolicitedTreatmentEnabled { get { return _unsolicitedTreatmentEnabled; } set { _unsolicitedTreatmentEnabled = value; OnUnsolicitedTreatmentEnabledChanged(); } }

        public object InUseBy { get { return _inUseBy; } set { _inUseBy = value; OnInUseByChanged(); } }
        public bool BasicInitializingDone { get { return _basicInitializingDone; } set { _basicInitializingDone = value; OnBasicInitializingDoneChanged(); } }
        public bool SimInitializingDone { get { return _simInitializingDone; } set { _simInitializingDone = value; OnSimInitializingDoneChanged(); } }
        public object ErrorReportedBy { get { return _errorReportedBy; } set { _errorReportedBy = value; OnErrorReportedByChanged(); } }

        public string Imsi { get { return _imsi; } set { _imsi = value; OnImsiChanged(); } }
        public int CsqRssi { get { return _csqRssi; } set { _csqRssi = value; OnCsqRssiChanged(); } }
        public int CsqBer { get { return _csqBer; } set { _csqBer = value; OnCsqBerChanged(); } }

        public  SimPresentStatuses SimPresentStatus { get { return _simPresentStatus; } set { _simPresentStatus = value; OnSimPresentStatusChanged(); } }
        public  GsmRegStatuses GsmRegStatus { get { return _gsmRegStatus; } set { _gsmRegStatus = value; OnGsmRegStatusChanged(); } }

        public bool ResetRequested { get { return _resetRequested; } set { _resetRequested = value; OnResetRequestedChanged(); } }
        public bool DisconnectRequested { get { return _disconnectRequested; } set { _disconnectRequested = value; OnDisconnectRequestedChanged(); } }

        public string Saldo { get { return _saldo; } set { _saldo = value; OnSaldoChanged(); } }
        public int SmsSlotsTotal { get { return _smsSlotsTotal; } set { _smsSlotsTotal = value; OnSmsSlotsTotalChanged(); } }
        public int SmsSlotsUsed { get { return _smsSlotsUsed; } set { _smsSlotsUsed = value; OnSmsSlotsUsedChanged(); } }

        /// <summary>
        /// Returns the stored list itself, so items added or removed through it are seen by every
        /// holder of this ModemState.
        /// </summary>
        public LinkedList<BradetoSms> IncomingSmsQueue { get { return _incomingSmsQueue; } }
        public bool IncomingSmsQueueEmpty { get { return _incomingSmsQueueEmpty; } set { _incomingSmsQueueEmpty = value; OnIncomingSmsQueueEmptyChanged(); } }
        public LinkedList<BradetoSms> OutgoingSmsQueue { get { return _outgoingSmsQueue; } }
        public bool OutgoingSmsQueueEmpty { get { return _outgoingSmsQueueEmpty; } set { _outgoingSmsQueueEmpty = value; OnOutgoingSmsQueueEmptyChanged(); } }
        public LinkedList<BradetoSms> SentSmsQueue { get { return _sentSmsQueue; } }
        public bool SentSmsQueueEmpty { get { return _sentSmsQueueEmpty; } set { _sentSmsQueueEmpty = value; OnSentSmsQueueEmptyChanged(); } }
        public LinkedList<BradetoSms> SendingFailedSmsQueue { get { return _sendingFailedSmsQueue; } }
        public bool SendingFailedSmsQueueEmpty { get { return _sendingFailedSmsQueueEmpty; } set { _sendingFailedSmsQueueEmpty = value; OnSendingFailedSmsQueueEmptyChanged(); } }
        public LinkedList<SmsDeliveryInfo> SmsDeliveryInfoQueue { get { return _smsDeliveryInfoQueue; } }
        public bool SmsDeliveryInfoQueueEmpty { get { return _smsDeliveryInfoQueueEmpty; } set { _smsDeliveryInfoQueueEmpty = value; OnSmsDeliveryInfoQueueEmptyChanged(); } }

        public string OperatorName { get { return _operatorName; } set { _operatorName = value; OnOperatorNameChanged(); } }
        /// <summary>
        /// A plain request flag with no event; unlike SaldoCheckRequested, Reset clears it.
        /// </summary>
        public bool OperatorNameCheckRequested { get { return _operatorNameCheckRequested; } set { _operatorNameCheckRequested = value; } }

        /// <summary>
        /// All assignments happen between RequestUsage and Release, so another thread calling
        /// RequestUsage spins until the reset is finished. If the caller already holds the claim,
        /// the count rises by one and falls back, and the claim stays held. Handlers fired by these
        /// setters run while the claim is held, so a handler on the same thread can call
        /// RequestUsage without blocking.
        /// </summary>
        public void Reset()
        {
            RequestUsage();

            ModemReadyForAtCommands = false;
            ModemReadyForAllAtCommands = false;
            BasicInitializingDone = false;
            SimInitializingDone = false;

            UnsolicitedTreatmentEnabled = false;
            SimPresentStatus = ModemState.SimPresentStatuses.Unknown;

            ResetRequested = false;
            DisconnectRequested = false;

            ErrorReportedBy = false;
            // Every setter here raises its event, so subscribers receive one notification per
            // property during a reset.
            InUseBy = null;
            Imsi = "";
            CsqRssi = 99;
            CsqBer = 99;
            GsmRegStatus = GsmRegStatuses.Unknown;
            Saldo = "";
            // Slot counts go back to -1 rather than 0, so the reset state can be told apart from a
            // reading of zero slots.
            SmsSlotsTotal = -1;
            SmsSlotsUsed = -1;
            // Assigned to the field directly, because no property or event exists for it.
            _lastSaldoCheck = DateTime.MinValue;

            OperatorName = "";
            OperatorNameCheckRequested = false;

            Release();
        }

        /// <summary>
        /// CompareExchange puts the current thread into the empty slot and returns the previous
        /// owner. The loop ends when that owner was null, meaning the claim was just taken, or when
        /// the slot already holds this thread, meaning re-entry. Otherwise it busy-waits without
        /// sleeping or yielding. Example: thread A calls twice and the count goes 1 then 2; thread
        /// B spins until A has released twice.
        /// </summary>
        public void RequestUsage()
        {
            while (Interlocked.CompareExchange(ref _usedByThread, Thread.CurrentThread, null) != null && _usedByThread != Thread.CurrentThread)
            {
            }

            // Incremented only after the claim is held, so only the owning thread changes the
            // count here.
            _requestsByUserThread++;
        }

        /// <summary>
        /// The count drops only when the caller is the owner, and the slot is cleared whenever the
        /// count is then 0. Example: with a count of 2, the owner releases to reach 1 and keeps the
        /// claim; releasing again reaches 0, sets _usedByThread to null, and lets a spinning thread
        /// take it.
        /// </summary>
        public void Release()
        {
            if (_usedByThread == Thread.CurrentThread)
                _requestsByUserThread--;
            if (_requestsByUserThread == 0)
                _usedByThread = null;
        }
    }
}
