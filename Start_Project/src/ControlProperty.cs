/*
 * Text and Enabled each check owner.InvokeRequired. On another thread they marshal the change
 * through owner.Invoke, which blocks the caller until the UI thread has made it; otherwise they
 * make the change at once.
 */
using System.Windows.Forms;

namespace Start_Project
{
    /// <summary>
    /// Sets a property of a control from any thread, through the owner's UI thread.
    /// </summary>
    public static class ControlProperty
    {
        /// <summary>
        /// These signatures match SetText and SetEnabled, so Invoke can pass the control and the
        /// value as its arguments.
        /// </summary>
        private delegate void SetTextDelegate(Control c, string text);
        private delegate void SetEnabledDelegate(Control c, bool enabled);

        public static void Text(Control owner, Control c, string text)
        {
            if (owner.InvokeRequired)
                owner.Invoke(new SetTextDelegate(SetText), c, text);
            else
                SetText(c, text);
        }

        public static void Enabled(Control owner, Control c, bool enabled)
        {
            if (owner.InvokeRequired)
                owner.Invoke(new SetEnabledDelegate(SetEnabled), c, enabled);
            else
                SetEnabled(c, enabled);
        }

        private static void SetText(Control c, string text)
        {
            c.Text = text;
        }

        private static void SetEnabled(Control c, bool enabled)
        {
            c.Enabled = enabled;
        }
    }
}
