/*
 * Parses a new-message notification with exactly two arguments. {"SM","3"} gives storage SM and
 * index 3; an unknown storage name or a non-numeric index throws.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATUnsCMTI : ATUns
    {
        private MsgStorage.StorageId msgSt;
        private int index;

        public ATUnsCMTI(String[] args)
        {
            if (args.Length != 2)
            {
                throw new Exception("Not a valid CMTI arg string");
            }

            msgSt = MsgStorage.GetStorageId(args[0]);
            index = Convert.ToInt32(args[1]);
        }

        public MsgStorage.StorageId MsgSt
        {
            get { return msgSt; }
        }
        public int Index
        {
            get { return index; }
        }

        public override string IdString
        {
            get { return "+CMTI"; }
        }
    }
}
