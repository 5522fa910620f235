/*
 * Pairs a status text with the object that sent it, so it can be passed to an IStatusMessageInput
 * through PostMessage.
 */
namespace BRADETO.Common
{
    public class StatusMessage
    {
        public object Sender;
        public string Text;

        public StatusMessage(object sender, string text)
        {
            Sender = sender;
            Text = text;
        }
    }

    public interface IStatusMessageInput
    {
        void PostMessage(StatusMessage statusMessage);
    }
}
