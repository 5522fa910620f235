namespace BRADETO.Common
{
    /// <summary>A chunk of bytes moved over a DataLink; only the first nBytes of Bytes are valid.</summary>
    public class DataPacket
    {
        public byte[] Bytes;
        public int nBytes;

        public DataPacket(int nBytes, byte[] bytes)
        {
            this.nBytes = nBytes;
            Bytes = bytes;
        }
    }

    public delegate void DataReceiver(DataPacket dataPacket);
}
