/*
 * Reads only the first argument of a +WIND line and ignores any others. The value must be 0 to 16
 * and is cast to Indications, whose explicit values equal those numbers, so "4" gives
 * ReadyForAllAtCommands. A missing or non-numeric first argument throws.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATUnsWIND : ATUns
    {
        public enum Indications
        {
            SimRemoved = 0,
            SimInserted = 1,
            CallingPartyAlerting = 2,
            ReadyForSomeAtCommands = 3,
            ReadyForAllAtCommands = 4,
            CallIdxCreated = 5,
            CaslldxReleased = 6,
            EmergencyCallServiceAvailable = 7,
            NetworkLost = 8,
            AudioChannelOpened = 9,
            SimPhonebookLoaded = 10,
            SimPhonebookChecksum = 11,
            Interruption = 12,
            RackClosed = 13,
            RackOpened = 14,
            NitzReceived = 15,
            SmsServicesInitialized = 16
        }

        private Indications _indication;

        public ATUnsWIND(String[] args)
        {
            if (args.Length < 1)
            {
                throw new Exception("Not a valid +WIND arg string");
            }

            int indication = Convert.ToInt32(args[0]);

            // This bound matches the highest declared value, 16; a member added above it would be
            // rejected until the bound changes.
            if ((indication < 0) || (indication>16))
            {
                throw new Exception("First argument of +WIND is out of range");
            }

            _indication = (Indications)indication;
        }

        public Indications Indication
        {
            get { return _indication; }
        }

        public override string IdString
        {
            get { return "+WIND"; }
        }
    }
}
