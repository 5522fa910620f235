using System.Drawing;
using System.Windows.Forms;

namespace Start_Project
{
    /// <summary>
    /// Shows the GSM modem's network state: registration, operator, signal strength (RSSI) and bit
    /// error rate. Its properties may be set from the modem's threads: it shows them on its own UI thread.
    /// </summary>
    public class BradetoNetworkStatus : UserControl
    {
        public enum RegStatus { Denied, Unregistered, Registered, Roaming, Searching }

        string _operatorName = "";
        RegStatus _gsmStatus = RegStatus.Unregistered;
        int _rssi = 99;
        int _ber = 99;
        Label labelStatus = new Label();
        Label labelOperator = new Label();
        Label labelSignal = new Label();

        public BradetoNetworkStatus()
        {
            labelStatus.SetBounds(3, 3, 200, 16);
            labelOperator.SetBounds(3, 21, 200, 16);
            labelSignal.SetBounds(3, 39, 200, 16);
            Controls.AddRange(new Control[] { labelStatus, labelOperator, labelSignal });
            Size = new Size(210, 58);
            ShowState();
        }

        public string OperatorName
        {
            get { return _operatorName; }
            set { _operatorName = value; ShowState(); }
        }

        public RegStatus GsmStatus
        {
            get { return _gsmStatus; }
            set { _gsmStatus = value; ShowState(); }
        }

        /// <summary>Received signal strength indication, 0..31; 99 = not known.</summary>
        public int Rssi
        {
            get { return _rssi; }
            set { _rssi = value; ShowState(); }
        }

        /// <summary>Bit error rate, 0..7; 99 = not known.</summary>
        public int Ber
        {
            get { return _ber; }
            set { _ber = value; ShowState(); }
        }

        public void Reset()
        {
            _operatorName = "";
            _gsmStatus = RegStatus.Unregistered;
            _rssi = 99;
            _ber = 99;
            ShowState();
        }

        private void ShowState()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ShowState));
                return;
            }
            labelStatus.Text = "Network: " + _gsmStatus;
            labelOperator.Text = "Operator: " + _operatorName;
            labelSignal.Text = "Signal: " + (_rssi == 99 ? "-" : (-113 + 2 * _rssi) + " dBm")
                + "  BER: " + (_ber == 99 ? "-" : _ber.ToString());
        }
    }
}
