/*
 * Holds a fixed description of a protocol: its encoding type, name and version, plus the parser
 * that the manager tries on each received line to spot unsolicited messages. The manager accepts
 * only ASCII; BIN makes its constructor throw.
 */
using System;

namespace BRADETO.Protocols
{
    public class ProtocolInfo
    {
        public enum ProtocolTypes
        {
            ASCII,
            BIN
        }

        ProtocolTypes _type;
        String _name;
        String _version;
        /// <summary>
        /// Should throw for input that is not unsolicited, because the manager treats any exception
        /// as "not unsolicited".
        /// </summary>
        ProtocolManager.UnsParser _unsParser;

        public ProtocolInfo(ProtocolTypes type, string name, string version, ProtocolManager.UnsParser unsParser)
        {
            _type = type;
            _name = name;
            _version = version;
            _unsParser = unsParser;
        }
        public ProtocolTypes Type
        {
            get
            {
                return _type;
            }
        }
            public string Name
        {
            get
            {
                return _name;
            }
        }
        public string Version
        {
            get
            {
                return _version;
            }
        }
        public ProtocolManager.UnsParser UnsoParser
        {
            get
            {
                return _unsParser;
            }
        }
    }
}
