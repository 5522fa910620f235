/*
 * Turns a +CPMS query reply into an ATRspCPMS that holds one MsgMem for each storage area.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATRspBuilderCPMS : ATRspBuilder
    {
        private bool _isQuery;

        public ATRspBuilderCPMS(bool isQuery)
        {
            _isQuery = isQuery;
        }

        protected override void StringReceived(string str)
        {
            if (GetIdString(str).Equals("+CPMS") && _isQuery)
            {
                string[] args = GetArgs(str);
                // Arguments come in triples of storage, used and total. Six arguments give two
                // MsgMem entries, zero arguments give an empty array, and a count not divisible by
                // three is ignored.
                if (args.Length % 3 == 0)
                {
                    MsgMem[] mem = new MsgMem[args.Length / 3];
                    for (int i = 0; i < mem.Length; i++)
                    {
                        // MsgMem takes used and total before storage, the reverse of their order
                        // in the reply.
                        mem[i] = new MsgMem(Convert.ToInt32(args[3 * i + 1]),
                            Convert.ToInt32(args[3 * i + 2]),
                            MsgStorage.GetStorageId(args[3 * i]));
                    }
                    rsp = new ATRspCPMS(mem);
                }
            }
        }
    }
}
