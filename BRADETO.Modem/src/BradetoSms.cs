/*
 * Holds one SMS as the modem layer records it: number, text, direction, IMSI, a base-station
 * timestamp and the local time the object was made. A reference id, the IMSI and the base-station
 * timestamp may each be filled once after construction, and each setter throws if its value is
 * already set; the RefId and Imsi getters throw while theirs are unset. Create builds one from an
 * AT-layer SMS and keeps that SMS's timestamp. GetObjectData and the serialization constructor
 * write and read every field under matching keys.
 */
using System;
using System.Text;

using BRADETO.Protocols.AT;

namespace BRADETO.Modem
{
    [Serializable()]
    public class BradetoSms : System.Runtime.Serialization.ISerializable
    {
        public enum Directions
        {
            Outgoing,
            Incoming
        };

        /// <summary>
        /// -1 marks a reference id not yet assigned; SetRefId and RefId both test for it.
        /// </summary>
        int _refId;
        string _phoneNumber;
        string _text;
        DateTime _baseStationTimeStamp;
        /// <summary>
        /// Tracks whether _baseStationTimeStamp has been given; the constructors without a
        /// timestamp set it true and store DateTime.MinValue.
        /// </summary>
        bool _baseStationTimeStampNotSet;
        DateTime _creationOfThisSmsObjectTimeStamp;
        Directions _direction;
        string _imsi;
       
        /// <summary>
        /// The SMS timestamp becomes the base-station timestamp, so SetBaseStationTimeStamp will
        /// throw on the result.
        /// </summary>
        public static BradetoSms Create(SMS sms, Directions direction, string imsi)
        {
            return new BradetoSms(sms.Phone, sms.Text, sms.TimeStamp, direction, imsi);
        }

        public BradetoSms(string phoneNumber, string text, DateTime baseStationTimeStamp, Directions direction, string imsi)
        {
            _refId = -1;
            _phoneNumber = phoneNumber;
            _text = text;
            _baseStationTimeStampNotSet = false;
            _baseStationTimeStamp = baseStationTimeStamp;
            _creationOfThisSmsObjectTimeStamp = DateTime.Now;
            _direction = direction;
            _imsi = imsi;
        }

        public BradetoSms(string phoneNumber, string text, Directions direction, string imsi)
        {
            _refId = -1;
            _phoneNumber = phoneNumber;
            _text = text;
            _baseStationTimeStamp = DateTime.MinValue;
            _baseStationTimeStampNotSet = true;
            _creationOfThisSmsObjectTimeStamp = DateTime.Now;
            _direction = direction;
            _imsi = imsi;
        }

        /// <summary>
        /// No IMSI is given, so _imsi stays empty until SetImsi fills it, and the Imsi getter
        /// throws until then.
        /// </summary>
        public BradetoSms(string phoneNumber, string text, Directions direction)
        {
            _refId = -1;
            _phoneNumber = phoneNumber;
            _text = text;
            _baseStationTimeStamp = DateTime.MinValue;
            _baseStationTimeStampNotSet = true;
            _creationOfThisSmsObjectTimeStamp = DateTime.Now;
            _direction = direction;
            _imsi = "";
        }


        public void SetImsi(string imsi)
        {
            if (!_imsi.Equals(""))
                throw new Exception("IMSI already set for this SMW!");
            _imsi = imsi;
        }

        public void SetRefId(int refId)
        {
            // Passing -1 stores the unset marker itself, so a later call can still assign a real
            // id.
            if (_refId != -1)
                throw new Exception("refId already set for this SMS!");
            _refId = refId;
        }

        public void SetBaseStationTimeStamp(DateTime timeStamp)
        {
            // Throws when a timestamp came from a constructor or an earlier call, so it can be set
            // at most once.
            if (!_baseStationTimeStampNotSet)
                throw new Exception("Base station timestamp already set for this SMS!");
            _baseStationTimeStamp = timeStamp;
            _baseStationTimeStampNotSet = false;
        }

        public int RefId
        {
            get
            {
                if (_refId == -1)
                    throw new Exception("This SMS does not have a refId!");
                else 
                    return _refId;
            }
        }

        public string PhoneNumber
        {
            get
            {
                return _phoneNumber;
            }
        }

        public string Text
        {
            get
            {
                return _text;
            }
        }

        public DateTime BaseStationTimeStamp
        {
            get
            {
                return _baseStationTimeStamp;
            }
        }

        public DateTime CreationOfThisSmsObjectTimeStamp
        {
            get
            {
                return _creationOfThisSmsObjectTimeStamp;
            }
        }

        public Directions Direction
        {
            get
            {
                return _direction;
            }
        }

        public string Imsi
        {
            get
            {
                if (_imsi.Equals(""))
                    throw new Exception("IMSI not set for this SMS");
                else
                    return _imsi;
            }
        } 

        /// <summary>
        /// Outgoing lines read _refId and _imsi directly, so an unset id prints as -1 and nothing
        /// throws. With reference 12, an outgoing line begins Outgoing, a tab and Ref = 12,
        /// followed by the IMSI, then the tab-separated creation time, number and text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(Direction.ToString());
            sb.Append("\t");
            if (Direction == Directions.Outgoing)
            { 
                sb.Append("Ref = "); 
                sb.Append(_refId); 
                sb.Append(",");
                sb.Append(_imsi);
            }
            else
            {
                // An incoming SMS built without a timestamp prints DateTime.MinValue here in this
                // format.
                sb.Append(BaseStationTimeStamp.ToString("yy-MM-dd HH:mm:ss"));
            }
            sb.Append("\t");
            sb.Append(CreationOfThisSmsObjectTimeStamp.ToString("yy-MM-dd HH:mm:ss"));
            sb.Append("\t");
            sb.Append(PhoneNumber);
            sb.Append("\t");
            sb.Append(Text);
            
            return sb.ToString();
        }

        /// <summary>
        /// Reads back each field by the key GetObjectData used; a key present in only one of the
        /// two makes GetValue throw SerializationException when reading.
        /// </summary>
        public BradetoSms(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
        {
            _refId = (int) info.GetValue("refId", typeof(int));
            _phoneNumber = (string) info.GetValue("phoneNumber", typeof(String));
            _text = (string)info.GetValue("text", typeof(String));
            _baseStationTimeStamp = (DateTime)info.GetValue("baseStationTimeStamp", typeof(DateTime));
            _creationOfThisSmsObjectTimeStamp = (DateTime)info.GetValue("creationOfThisSmsObjectTimeStamp", typeof(DateTime));
            _direction = (Directions) info.GetValue("direction", typeof(Directions));
            _imsi = (string)info.GetValue("imsi", typeof(String));
            _baseStationTimeStampNotSet = info.GetBoolean("baseStationTimeStampNotSet");
        }


        /// <summary>
        /// Writes all eight fields, the not-set flag included, so a deserialized object keeps the
        /// same once-only rules.
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("refId", _refId);
            info.AddValue("phoneNumber", _phoneNumber);
            info.AddValue("text", _text);
            info.AddValue("baseStationTimeStamp", _baseStationTimeStamp);
            info.AddValue("creationOfThisSmsObjectTimeStamp", _creationOfThisSmsObjectTimeStamp);
            info.AddValue("direction", _direction);
            info.AddValue("imsi", _imsi);
            info.AddValue("baseStationTimeStampNotSet", _baseStationTimeStampNotSet);
        }
    }


}
