
namespace BRADETO.Protocols.AT
{
    // By convention, the static singleton of a protocol should be called
    // "Info". This assures that it can be found automatically using 
    // reflection.
    public static class ATProtocol
    {
        public static ProtocolInfo Info
        {
            get {
                return new ProtocolInfo(ProtocolInfo.ProtocolTypes.ASCII, "AT", "0.0", 
                    new ProtocolManager.UnsParser(ATUns.Parse));
            }
        }
    }
}
