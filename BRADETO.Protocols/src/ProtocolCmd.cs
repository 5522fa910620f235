/*
 * Base for a command sent through the protocol manager. It holds the timeout in 100 ms ticks, a
 * retry budget and the callback for the outcome, and it owns a response builder that subclasses
 * make. The manager calls CreateNewRspBuilder before each resend, so a retry parses into a fresh
 * builder.
 */
namespace BRADETO.Protocols
{
    public abstract class ProtocolCmd : ProtocolObject
    {
        public enum ProtocolRspEventType
        {
            Timeout,
            Response
        }

        /// <summary>
        /// Called once per finished command, either with Response and the built object, or with
        /// Timeout and null.
        /// </summary>
        public delegate void RspReceiver(ProtocolRspEventType rspEventType, ProtocolRsp rsp);

        int _timeout100ms;
        /// <summary>
        /// Counted down by AnotherTry; for example, 2 allows two resends after the first send, so
        /// three sends in total.
        /// </summary>
        int _nRetries;

        RspReceiver _rspReceiver;
        ProtocolRspBuilder _rspBuilder;
        bool _isQuery;

        public ProtocolCmd(RspReceiver rspReceiver, int timeout100ms, int nRetries, bool isQuery)
        {
            _timeout100ms = timeout100ms;
            _nRetries = nRetries;
            _rspReceiver = rspReceiver;
            _isQuery = isQuery;

            // The builder exists from construction, so the first reply can be fed before any retry
            // happens.
            CreateNewRspBuilder();
        }

        public bool IsQuery
        {
            get
            {
                return _isQuery;
            }
        }

        public int TimeOut100ms
        {
            get
            {
                return _timeout100ms;
            }
        }
        public int NRetries
        {
            get 
            {
                return _nRetries;
            }
        }

        /// <summary>
        /// returns true if there is another retry and decreases retry counter
        /// </summary>
        public bool AnotherTry()
        {
            if (_nRetries > 0)
            {
                _nRetries--;
                return true;
            }
            return false;
        }

        public RspReceiver RspReceived
        {
            get
            {
                return _rspReceiver;
            }
        }

        /// <summary>
        /// will create a new instance of _rspBuilder from pure virtual methold MakeRspBuilder
        /// </summary>
        public ProtocolRspBuilder CreateNewRspBuilder()
        {
            _rspBuilder = MakeRspBuilder();
            return _rspBuilder;
        }

        protected abstract ProtocolRspBuilder MakeRspBuilder();

        public ProtocolRspBuilder RspBuilder
        {
            get
            {
               return _rspBuilder;
             }
        }

    }
}
