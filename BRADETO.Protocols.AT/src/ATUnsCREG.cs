using System;

namespace BRADETO.Protocols.AT
{
    /// <summary>
    /// Accepts one or three arguments but reads only the first, which must be 0 to 5 to match the
    /// Statuses order. "1" gives RegisteredHomeNetwork and "5" gives RegisteredRoaming; anything
    /// else throws.
    /// </summary>
    public class ATUnsCREG : ATUns
    {
        public enum Statuses {NotRegisteredNotSearching, RegisteredHomeNetwork, NotRegisteredSearching, RegistrationDenied,  Unknown, RegisteredRoaming}
        private Statuses _status;

        public ATUnsCREG(String[] args)
        {
            if (args.Length != 1 && args.Length != 3)
            {
                throw new Exception("Not a valid +CREG arg string");
            }

            int statusInt=Convert.ToInt32(args[0]);

            if ((statusInt < 0) || (statusInt>5))
            {
                throw new Exception("First argument of +CREG is out of range");
            }

            _status = (Statuses)statusInt;
        }

        public Statuses Status
        {
            get { return _status; }
        }

        public override string IdString
        {
            get { return "+CREG"; }
        }
    }
}
