/*
 * Declares the form's private delegate types, one per method shape it needs: adding a list item,
 * reading a set of port names and passing one set on, enabling or disabling a control, showing a
 * message string and setting a control's text.
 */
using System.IO.Ports;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Management;
using BRADETO.Common;
using BRADETO.Modem;
using System.Drawing.Imaging;
using System.Runtime.Serialization.Formatters.Binary;

namespace Start_Project
{
    public partial class FormBRADETO330i2 : Form
    {
        private delegate void ListViewItemsAdd(ListViewItem item);
        private delegate HashSet<string> GetPortNamesDelegate();
        private delegate void UsePortNameDelegate(HashSet<string> hs);
        private delegate void SetEnabledDelegate(Control ctrl, bool enabled);
        private delegate void ShowMessageBoxDelegate(string str);
        private delegate void SetTextDelegate(Control ctrl, string text);
    }
}
