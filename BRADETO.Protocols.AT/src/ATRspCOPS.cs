/*
 * Holds an operator reply: the registration mode, the name format and the operator name, all
 * exactly as given to the constructor and read-only afterwards.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATRspCOPS:ATRsp
    {
        /// <summary>
        /// Both enums use default ordinals from 0 in declared order, so converting a numeric field
        /// by cast depends on that order.
        /// </summary>
        public enum NetworkRegistrationModes { Automatic, Manual, Deregistration, SetOnly, AutomaticIfManualFails }
        public enum OperatorFormats { LongAlphanumeric, ShortAlphaNumeric, Numeric };

        private NetworkRegistrationModes _netWorkRegistrationMode;
        private OperatorFormats _operatorFormat;
        /// <summary>
        /// Stored without checks; it can be null or empty.
        /// </summary>
        private String _operatorName;

        public ATRspCOPS(NetworkRegistrationModes netWorkRegistrationMode, OperatorFormats operatorFormat, String operatorName)
        {
            _netWorkRegistrationMode = netWorkRegistrationMode;
            _operatorFormat = operatorFormat;
            _operatorName = operatorName;
        }

        public NetworkRegistrationModes NetWorkRegistrationMode
        {
            get { return _netWorkRegistrationMode; }
        }
        public OperatorFormats OperatorFormat
        {
            get { return _operatorFormat; }
        }
        public string OperatorName
        {
            get { return _operatorName; }
        }

        public override string IdString
        {
            get { return "+COPS"; }
        }
    }
}
