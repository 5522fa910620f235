namespace BRADETO.Common
{
    /// <summary>
    /// A byte-stream link (serial port, TCP socket). The link's own receive thread hands each
    /// received chunk to DataReceivedEvent (monitors) and then to DataReceived (the one upper-layer
    /// consumer); DataSentEvent follows each write; LinkEventOccured reports opening, closing and CTS.
    /// </summary>
    public abstract class DataLink
    {
        public DataReceiver DataReceived;
        public LinkEventReceiver LinkEventOccured;

        protected DataLink()
        {
        }

        public abstract event DataReceiver DataSentEvent;
        public abstract event DataReceiver DataReceivedEvent;

        public abstract void DataSend(DataPacket dataPacket);
        public abstract void Open();
        public abstract void Close();
        public abstract bool IsOpen { get; }
        public abstract int InBufferDelayValue10ms { get; set; }
        public abstract void Destroy();
    }
}
