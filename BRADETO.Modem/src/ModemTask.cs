/*
 * Base for one unit of modem work that runs a chain of AT commands while it owns the shared
 * ModemState. Check claims ownership through InUseBy, and the subclass sends the first command in
 * Started. Later steps are sent from response callbacks, and the chain ends with ReportDone or
 * ReportError, which both release ownership. Reset releases ownership from outside and aborts the
 * pending command.
 */
using BRADETO.Protocols;

namespace BRADETO.Modem
{
    abstract public class ModemTask
    {
        protected ProtocolManager _atCmdManager;
        protected ModemState _modemState;

        public ModemTask(ProtocolManager atCmdManager, ModemState modemState)
        {
            _atCmdManager = atCmdManager;
            _modemState = modemState;
        }

        abstract protected bool Started();
        abstract protected void OnError();
        abstract protected void OnDone();

        /// <summary>
        /// Does nothing unless the modem is connected and no task holds it. If Started returns
        /// false, nothing was sent, so ownership is handed back at once.
        /// </summary>
        public void Check()
        {
            _modemState.RequestUsage();
            if (_modemState.Connected)
                if (_modemState.InUseBy == null)
                {
                    // In use before the command goes out: its reply chain may end before Started() returns.
                    _modemState.InUseBy = this;
                    if (!Started())
                        _modemState.InUseBy = null;
                }
            _modemState.Release();
        }

        public void Reset()
        {
            _modemState.RequestUsage();
            if (_modemState.InUseBy == this)
            {
                _modemState.InUseBy = null;
                _atCmdManager.AbortCmd();
            }
            _modemState.Release();
        }

        /// <summary>
        /// OnError runs while InUseBy still points to this task. Ownership is released afterwards,
        /// and the task is recorded in ErrorReportedBy.
        /// </summary>
        protected void ReportError()
        {
            _modemState.RequestUsage();
            OnError();
            _modemState.InUseBy = null;
            _modemState.ErrorReportedBy = this;
            _modemState.Release();
        }

        /// <summary>
        /// Same release order as ReportError, but it leaves ErrorReportedBy unchanged.
        /// </summary>
        protected void ReportDone()
        {
            _modemState.RequestUsage();
            OnDone();
            _modemState.InUseBy = null;
            _modemState.Release();
        }
    }
}
