/*
 * Declares two private delegate signatures, one that returns a HashSet of name strings and one
 * that accepts such a set.
 */
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Management;
using Microsoft.Win32;

namespace Start_Project
{
    public partial class FormBRADETO330 : Form
    {
        #region 委托

        private delegate HashSet<string> GetPortNamesDelegate();

        /// <summary>
        /// The HashSet holds no duplicate names.
        /// </summary>
        private delegate void UsePortNameDelegate(HashSet<string> hs);

        #endregion
    }
}
