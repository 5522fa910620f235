/*
 * Holds the used and total message counts for one storage area, as parsed from a +CPMS reply. All
 * three values are fixed at construction.
 */
namespace BRADETO.Protocols.AT
{
    public class MsgMem
    {
        private MsgStorage.StorageId _storage;
        private int _used;
        private int _total;

        public MsgMem(int used, int total, MsgStorage.StorageId storage)
        {
            _used = used;
            _total = total;
            _storage = storage;
        }

        public int Used { get { return _used; } }
        public int Total { get { return _total; } }
        public MsgStorage.StorageId Storage { get { return _storage; } }
    }
}
