/*
 * Every setter, on the card and on its SimCardInfo, ends in ShowState, which rewrites all three
 * labels and the button state from the current fields. Called off the UI thread, ShowState reposts
 * itself with BeginInvoke and returns, so the labels change later and show whatever the fields
 * hold at that time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Start_Project
{
    /// <summary>
    /// Shows the state of the GSM modem's SIM card, its IMSI and its balance, with a button that asks
    /// for the balance (SaldoCheckRequested). Its properties may be set from the modem's threads: it
    /// shows them on its own UI thread.
    /// </summary>
    public class BradetoSimCardStatus : UserControl
    {
        public enum Status { Unknown, Initializing, NotPresent, Ready }

        public class SimCardInfo
        {
            BradetoSimCardStatus _owner;
            string _imsiNumber = "";
            string _saldo = "";

            internal SimCardInfo(BradetoSimCardStatus owner)
            {
                _owner = owner;
            }

            public string ImsiNumber
            {
                get { return _imsiNumber; }
                // Any change redraws the whole control, not only the IMSI label.
                set { _imsiNumber = value; _owner.ShowState(); }
            }

            public string Saldo
            {
                get { return _saldo; }
                set { _saldo = value; _owner.ShowState(); }
            }
        }

        public event Action SaldoCheckRequested;

        Status _currentStatus = Status.Unknown;
        /// <summary>
        /// Created once in the constructor; SimCardProperties hands out this same instance, so
        /// callers change values through it.
        /// </summary>
        SimCardInfo _simCardProperties;
        Label labelStatus = new Label();
        Label labelImsi = new Label();
        Label labelSaldo = new Label();
        Button buttonSaldo = new Button();

        public BradetoSimCardStatus()
        {
            // Must come before ShowState below, which reads ImsiNumber and Saldo through this
            // object.
            _simCardProperties = new SimCardInfo(this);
            labelStatus.SetBounds(3, 3, 200, 16);
            labelImsi.SetBounds(3, 21, 200, 16);
            labelSaldo.SetBounds(3, 39, 200, 32);
            buttonSaldo.SetBounds(3, 73, 100, 23);
            buttonSaldo.Text = "Check balance";
            buttonSaldo.Click += buttonSaldo_Click;
            Controls.AddRange(new Control[] { labelStatus, labelImsi, labelSaldo, buttonSaldo });
            Size = new Size(210, 100);
            ShowState();
        }

        public Status CurrentStatus
        {
            get { return _currentStatus; }
            set { _currentStatus = value; ShowState(); }
        }

        public SimCardInfo SimCardProperties
        {
            get { return _simCardProperties; }
        }

        private void buttonSaldo_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing.
            if (SaldoCheckRequested != null)
                SaldoCheckRequested();
        }

        private void ShowState()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ShowState));
                return;
            }
            labelStatus.Text = "SIM: " + _currentStatus;
            labelImsi.Text = "IMSI: " + _simCardProperties.ImsiNumber;
            labelSaldo.Text = "Balance: " + _simCardProperties.Saldo;
            // The balance button works only in the Ready state; Unknown, Initializing and
            // NotPresent disable it.
            buttonSaldo.Enabled = _currentStatus == Status.Ready;
        }
    }
}
