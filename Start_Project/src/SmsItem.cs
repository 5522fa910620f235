/*
 * Represents one text message as a ListView row whose columns show direction, delivery status,
 * creation time, phone number and message text, with the row colour encoding the status. The
 * constructors fill the columns once from the wrapped SMS data and flags; the Flag methods later
 * rewrite the status column and colour in place. Storage writes only the SMS data and status
 * flags, and loading rebuilds the columns from them.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Drawing;
using BRADETO.Modem;

namespace Start_Project
{
    [Serializable()]
    public class SmsItem : ListViewItem, ISerializable
    {
        // Make public when debugging
        private BradetoSms _smsData = null;
        /// <summary>
        /// With every flag false, an outgoing item built by the one-argument constructor shows
        /// "Undelivered" in orange.
        /// </summary>
        private bool _sendingFailed = false;
        private bool _sent = false;
        private bool _delivered = false;
        private bool _pending = false;

        public SmsItem(BradetoSms sms, bool pending)
            : base()
        {
            _smsData = sms;
            _pending = pending;
            InitializeItems();
        }

        public SmsItem(BradetoSms sms)
            : base()
        {
            _smsData = sms;
            InitializeItems();
        }

        /// <summary>
        /// Status takes the first matching case: incoming messages always show the GSM timestamp,
        /// while outgoing ones are checked for pending, then failed, then undelivered, then
        /// delivered. For example, an outgoing item with both failed and delivered set shows
        /// "Failed" in red.
        /// </summary>
        private void InitializeItems()
        {
            // The item's own text is SubItems[0], so the status added next becomes SubItems[1],
            // the index the Flag methods rewrite.
            this.Text = _smsData.Direction.ToString();

            if (_smsData.Direction == BradetoSms.Directions.Incoming)
            {
                SubItems.Add("GSM Timestamp: " + _smsData.BaseStationTimeStamp.ToString("yy-MM-dd HH:mm:ss"));
                base.ForeColor = Color.DarkBlue;
            }
            else if (_pending)
            {
                SubItems.Add("Pending");
                base.ForeColor = Color.Magenta;
            }
            else if (_sendingFailed)
            {
                SubItems.Add("Failed");
                base.ForeColor = Color.Red;
            }
            else if (!_delivered)
            {
                SubItems.Add("Undelivered");
                base.ForeColor = Color.Orange;
            }
            else
            {
                SubItems.Add("Delivered: " + _smsData.BaseStationTimeStamp.ToString("yy-MM-dd HH:mm:ss"));
                base.ForeColor = Color.DarkGreen;
            }

            SubItems.Add( _smsData.CreationOfThisSmsObjectTimeStamp.ToString("yy-MM-dd HH:mm:ss"));
            SubItems.Add(_smsData.PhoneNumber);
            SubItems.Add(_smsData.Text);
        }

        public void FlagAsDelivered(DateTime timeStamp)
        {
            // The delivery time is stored in the SMS data first, so the status text below is
            // formatted from the value just set.
            _smsData.SetBaseStationTimeStamp(timeStamp);
            SubItems[1].Text = "Delivered: " + _smsData.BaseStationTimeStamp.ToString("yy-MM-dd HH:mm:ss");
            _delivered = true;
            base.ForeColor = Color.DarkGreen;
        }

        public void FlagAsFailed()
        {
            _sendingFailed = true;
            SubItems[1].Text = "Failed";
            base.ForeColor = Color.Red;
        }

        public void FlagAsSent()
        {
            _sent = true;
        }

        public BradetoSms SmsData
        {
            get { return _smsData; }
        }

        public bool SendingFailed
        {
            get { return _sendingFailed; }
        }

        public bool Sent
        {
            get { return _sent; }
        }

        public bool Delivered
        {
            get { return _delivered; }
        }

        public bool Pending
        {
            get { return _pending; }
        }

        // Creating an new object from stored information
        public SmsItem(SerializationInfo info, StreamingContext ctxt) : base()
        {
            // Get the set of serialized objects received from the GetObjectData method of the SmsItem object

            _smsData = (BradetoSms)info.GetValue("smsData", typeof(BradetoSms));
            _sendingFailed = (bool)info.GetValue("sendingFailed", typeof(bool));
            _delivered = (bool)info.GetValue("delivered", typeof(bool));
            _sent = (bool)info.GetValue("sent", typeof(bool));
            
            // Column texts are not stored, so they are rebuilt here from the restored data and
            // flags.
            InitializeItems();
        }

        // Storage
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Fill the SerializationInfo object with the SmsItem object details

            info.AddValue("smsData", _smsData);
            info.AddValue("sendingFailed", _sendingFailed);
            info.AddValue("delivered", _delivered);
            info.AddValue("sent", _sent);
            
        }
    }
}
