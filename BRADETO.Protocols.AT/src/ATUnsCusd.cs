/*
 * Represents an unsolicited +CUSD notification, built from its argument list.
 */
using System;

namespace BRADETO.Protocols.AT
{
    public class ATUnsCusd : ATUns
    {
        private string _str;
        int _value;
        public ATUnsCusd(string[] args)
        {
            // With no arguments, Value stays 0. Str is set only when exactly three arguments
            // arrive, so two arguments give an empty string.
            if (args.Length > 0)
            {
                _value = Convert.ToInt32(args[0]);
            }
            if (args.Length == 3)
            {
                _str = args[1];
            }
            else _str = "";
        }

        public override string IdString { get { return "+CUSD"; } }

        public string Str { get { return _str; } }
        public int Value { get { return _value; } }
    }
}
