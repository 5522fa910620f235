/*
 * Holds a requested operation and an operator name, both read-only after construction.
 */
namespace BRADETO.Protocols.AT
{
    public class ATRspWOPN : ATRsp
    {
        /// <summary>
        /// Default ordinals run from 0 to 4 in this order, so Reserved is 2 and a cast from an
        /// integer follows the declared order.
        /// </summary>
        public enum RequestedOperations
        {
            PrintOperatorNameUsingLongAlphanumericFormat,
            PrintOperatorNameUsingShortAlphanumericFormat,
            Reserved,
            EraseNitzPlmnListIfNumOperIsZero,
            ReadOrWriteTheMethodUsedForGettingPlmnNames
        };

        private RequestedOperations _requestedOperation;
        private string _operatorName;

        public ATRspWOPN(RequestedOperations requestedOperation, string operatorName)
        {
            _requestedOperation = requestedOperation;
            _operatorName = operatorName;
        }

        public RequestedOperations RequestedOperation
        {
            get { return _requestedOperation; }
        }
        public string OperatorName
        {
            get { return _operatorName; }
        }
        public override string IdString
        {
            get { return "+WOPN"; }
        }
    }
}
