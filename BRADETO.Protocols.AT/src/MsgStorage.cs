/*
 * Converts both ways between StorageId and the two-letter storage names, which are spelled the
 * same as the members. Matching is exact and case-sensitive. A null, unknown or differently cased
 * name throws, as does an undeclared enum value.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public static class MsgStorage
    {
        public enum StorageId { SM, ME, SR, BM }

        public static StorageId GetStorageId(String str)
        {
            switch (str)
            {
                case "SM":
                    return StorageId.SM;
                case "ME":
                    return StorageId.ME;
                case "SR":
                    return StorageId.SR;
                case "BM":
                    return StorageId.BM;
            }
            throw new Exception("Not a valid storage id");
        }

        public static String GetStorageId(StorageId id)
        {
            switch (id)
            {
                case StorageId.BM:
                    return "BM";
                case StorageId.ME:
                    return "ME";
                case StorageId.SM:
                    return "SM";
                case StorageId.SR:
                    return "SR";
            }
            throw new Exception("Not a valid storage id");
        }
    }
}
