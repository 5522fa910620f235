/*
 * Kinds of link change that a LinkEventReceiver is handed.
 */
namespace BRADETO.Common
{
    public enum LinkEvent
    {
        None,
        CtsChanged,
        ConnectionOpened,
        ConnectionClosed
    }

    public delegate void LinkEventReceiver(LinkEvent linkEvent);
}
