/*
 * Wraps an integer mask of +WIND indications and gives each of bits 0 to 14 a boolean property.
 * Every property reads and writes the same int, so flag changes build up in place. Bitmask returns
 * the combined value that ATCmdWIND sends and that ATRspBuilderWIND fills in from a reply. For
 * example, a mask of 5 reports bits 0 and 2 as true.
 */
namespace BRADETO.Protocols.AT
{
    public class WindBitmask
    {
        private int _bitmask;
        public WindBitmask(int bitmask)
        {
            _bitmask = bitmask;
        }

        /// <summary>
        /// Raw value; assigning it replaces all the flags at once.
        /// </summary>
        public int Bitmask
        {
            get { return _bitmask; }
            set { _bitmask = value; }
        }

        /// <summary>
        /// Bit 0 is tested without a shift, since masking with 1 already yields 0 or 1.
        /// </summary>
        public bool Bit_HardwareSimInsertRemoveActive
        {
            get { return ((_bitmask & 0x0001) == 1); }
            set { _bitmask = (_bitmask & 0xFFFE) | (value ? 1 : 0); }
        }
        /// <summary>
        /// Each property below follows one pattern. The getter masks its bit and shifts it down to
        /// compare with 1, and the setter clears that bit, then ORs it back in when value is true.
        /// Setting this flag on a mask of 0x0005 gives 0x0007.
        /// </summary>
        public bool Bit_CallingPartyAlertIndicationActive
        {
            get { return ((_bitmask & 0x0002) >> 1 == 1); }
            set { _bitmask = (_bitmask & 0xFFFD) | (value ? 1 << 1 : 0); }
        }
        public bool Bit_IdleStateIndicationActive
        {
            get { return ((_bitmask & 0x0004) >> 2 == 1); }
            set { _bitmask = (_bitmask & 0xFFFB) | (value ? 1 << 2 : 0); }
        }
        public bool Bit_EndOfWirelessCpuInitializationIndicationActive
        {
            get { return ((_bitmask & 0x0008) >> 3 == 1); }
            set { _bitmask = (_bitmask & 0xFFF7) | (value ? 1 << 3 : 0); }
        }
        public bool Bit_NewCallIdentifierIndicationActive
        {
            get { return ((_bitmask & 0x0010) >> 4 == 1); }
            set { _bitmask = (_bitmask & 0xFFEF) | (value ? 1 << 4 : 0); }
        }
        public bool Bit_CallReleaseIndicationActive
        {
            get { return ((_bitmask & 0x0020) >> 5 == 1); }
            set { _bitmask = (_bitmask & 0xFFDF) | (value ? 1 << 5 : 0); }
        }
        public bool Bit_NetworkServiceAvailableIndicationActive
        {
            get { return ((_bitmask & 0x0040) >> 6 == 1); }
            set { _bitmask = (_bitmask & 0xFFBF) | (value ? 1 << 6 : 0); }
        }
        /// <summary>
        /// Bit 7: setting it true on 0x0005 gives 0x0085.
        /// </summary>
        public bool Bit_NetworkLostIndicationActive
        {
            get { return ((_bitmask & 0x0080) >> 7 == 1); }
            set { _bitmask = (_bitmask & 0xFF7F) | (value ? 1 << 7 : 0); }
        }
        public bool Bit_AudioOnIndicationActive
        {
            get { return ((_bitmask & 0x0100) >> 8 == 1); }
            set { _bitmask = (_bitmask & 0xFEFF) | (value ? 1 << 8 : 0); }
        }
        public bool Bit_SimPhonebooksReloadStatusActive
        {
            get { return ((_bitmask & 0x0200) >> 9 == 1); }
            set { _bitmask = (_bitmask & 0xFDFF) | (value ? 1 << 9 : 0); }
        }
        public bool Bit_SimPhonebooksChecksumIndicationActive
        {
            get { return ((_bitmask & 0x0400) >> 10 == 1); }
            set { _bitmask = (_bitmask & 0xFBFF) | (value ? 1 << 10 : 0); }
        }
        public bool Bit_InterruptionIndicationActive
        {
            get { return ((_bitmask & 0x0800) >> 11 == 1); }
            set { _bitmask = (_bitmask & 0xF7FF) | (value ? 1 << 11 : 0); }
        }
        public bool Bit_HardwareRackOpenClosedIndicationActive
        {
            get { return ((_bitmask & 0x1000) >> 12 == 1); }
            set { _bitmask = (_bitmask & 0xEFFF) | (value ? 1 << 12 : 0); }
        }
        public bool Bit_NitzIndicationActive
        {
            get { return ((_bitmask & 0x2000) >> 13 == 1); }
            set { _bitmask = (_bitmask & 0xDFFF) | (value ? 1 << 13 : 0); }
        }
        /// <summary>
        /// Bit 14 is the highest bit with its own property; any higher bit is reachable only
        /// through Bitmask.
        /// </summary>
        public bool Bit_SmsServiceReadyIndicationActive
        {
            get { return ((_bitmask & 0x4000) >> 14 == 1); }
            set { _bitmask = (_bitmask & 0xBFFF) | (value ? 1 << 14 : 0); }
        }
    }
}
