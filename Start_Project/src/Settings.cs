/*
 * Holds the application's persisted state (port and baud choices, window geometry, SMS log, saved
 * texts and numbers, UDP relay options) and stores it as one binary file through BinaryFormatter.
 * Create is the entry point: it loads the named file, falls back to a fresh default object on any
 * failure, and records the file name so a later Save writes back to the same place. Data passes
 * through GetObjectData and the matching constructor, which must use identical key names.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.IO;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using BRADETO.Common;
using BRADETO.Modem;
using System.Drawing;

namespace Start_Project
{
    /// <summary>
    /// BinaryFormatter requires this attribute even though the class implements ISerializable;
    /// without it Serialize throws.
    /// </summary>
    [Serializable]
    public class Settings : ISerializable
    {
        /// <summary>
        /// Not part of the stored data; a deserialized object keeps this default until Create
        /// assigns the name it was given.
        /// </summary>
        private string _filename = "noname.osl";
        /// <summary>
        /// Indices into the port and baud selection lists; they are stored as given with no range
        /// check, so a caller must test them against the current lists.
        /// </summary>
        private int portSelectedIndex = 0;
        private int baudSelectedIndex = 0;
        /// <summary>
        /// Each entry is written through SmsItem's own GetObjectData when this list is serialized.
        /// </summary>
        private List<SmsItem> smsLog = new List<SmsItem>();
        /// <summary>
        /// These start as empty arrays rather than null, so a fresh object can be iterated without
        /// checks.
        /// </summary>
        private string[] sendTextItems = new string[0];
        private string[] sendPhoneItems = new string[0];
        private string udpServer = "localhost";
        private int udpPort = 8300;
        private bool udpRelayEnabled = false;
        private bool autoConnect = false;
        private Point location = new Point(100, 100);
        private int width = 820;
        private int height = 898;

        public Settings()
        {
        }

        /// <summary>
        /// Every key must be present in the stream: a missing one makes GetValue throw
        /// SerializationException, which Create catches before replacing all settings with
        /// defaults, not just the missing field.
        /// </summary>
        public Settings(SerializationInfo info, StreamingContext ctxt)
        {
            // Get the set of serialized objects received from the GetObjectData method of the Settings object

            portSelectedIndex = (int)info.GetValue("portSelectedIndex", typeof(int));
            baudSelectedIndex = (int)info.GetValue("baudSelectedIndex", typeof(int));
            smsLog = (List<SmsItem>)info.GetValue("smsLog", typeof(List<SmsItem>));
            sendTextItems = (string[])info.GetValue("sendTextItems", typeof(string[]));
            sendPhoneItems = (string[])info.GetValue("sendPhoneItems", typeof(string[]));
            udpServer = (string)info.GetValue("udpServer", typeof(string));
            udpPort = (int)info.GetValue("udpPort", typeof(int));
            udpRelayEnabled = (bool)info.GetValue("udpRelayEnabled", typeof(bool));
            autoConnect = (bool)info.GetValue("autoConnect", typeof(bool));
            location = (Point)info.GetValue("location", typeof(Point));
            width = (int)info.GetValue("width", typeof(int));
            height = (int)info.GetValue("height", typeof(int));
            
        }

        /// <summary>
        /// Key names here must match those read in the deserialization constructor one for one.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Fill the SerializationInfo object with the Settings object details
            info.AddValue("portSelectedIndex", this.portSelectedIndex);
            info.AddValue("baudSelectedIndex", this.baudSelectedIndex);
            info.AddValue("smsLog", this.smsLog);
            info.AddValue("sendTextItems", this.sendTextItems);
            info.AddValue("sendPhoneItems", this.sendPhoneItems);
            info.AddValue("udpServer", this.udpServer);
            info.AddValue("udpPort", this.udpPort);
            info.AddValue("udpRelayEnabled", this.udpRelayEnabled);
            info.AddValue("autoConnect", this.autoConnect);
            info.AddValue("location", this.location);
            info.AddValue("width", this.width);
            info.AddValue("height", this.height);


        }

        /// <summary>
        /// Any failure, such as an unwritable folder, is only printed to the console, so callers
        /// never see an exception from saving.
        /// </summary>
        public void Save()
        {
            try
            {
                Save(this, _filename);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Saving settings in data folder failed (" + ex.Message + ")");
            }
        }

        /// <summary>
        /// FileMode.Create overwrites an existing file, so the whole previous state is replaced by
        /// this object.
        /// </summary>
        static private void Save(Settings settings, string filename)
        {
            // Save settings to disk
            using (Stream stream = File.Open(DataPath.Path + filename, FileMode.Create))
            {
                BinaryFormatter bformatter = new BinaryFormatter();
                bformatter.Serialize(stream, settings);
            }
        }

        /// <summary>
        /// Always returns a usable object: a missing file, unreadable data or a stream holding
        /// another type (failing the cast) all fall to the catch and yield new Settings().
        /// </summary>
        static public Settings Create(string filename)
        {
            Settings settings = null;
            // Create settings from stored settings on disk
            Stream stream = null;
            try
            {
                stream = File.Open(DataPath.Path + filename, FileMode.Open);
                BinaryFormatter bformatter = new BinaryFormatter();
                settings = (Settings)bformatter.Deserialize(stream);
                stream.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                // Null here means File.Open itself failed, so there is nothing to close.
                if (stream != null)
                {
                    stream.Close();
                }
                // It was not possible to create object from previous setting
                settings = new Settings();
            }

            // This runs on both paths, so a later Save targets the file that was read or
            // attempted.
            settings.Filename = filename;
            return (settings);
        }

        /*** Properties ***/
        string Filename
        {
            get { return _filename; }
            set { _filename = value; }
        }

        public int PortSelectedIndex
        {
            get { return portSelectedIndex; }
            set { portSelectedIndex = value; }
        }

        public int BaudSelectedIndex
        {
            get { return baudSelectedIndex; }
            set { baudSelectedIndex = value; }
        }

        public Point Location
        {
            get { return location; }
            set { location = value; }
        }

        public int Width
        {
            get { return width; }
            set { width = value; }
        }
        public int Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// The getter hands out the live list, so items added to it are what the next Save writes.
        /// </summary>
        public List<SmsItem> SmsLog
        {
            get { return smsLog; }
            set { smsLog = value; }
        }

        public string[] SendTextItems
        {
            get { return sendTextItems; }
            set { sendTextItems = value; }
        }

        public bool AutoConnect
        {
            get { return autoConnect; }
            set { autoConnect = value; }
        }

        public string[] SendPhoneItems
        {
            get { return sendPhoneItems; }
            set { sendPhoneItems = value; }
        }

        public string UdpServer
        {
            get { return udpServer; }
            set { udpServer = value; }
        }

        public int UdpPort
        {
            get { return udpPort; }
            set { udpPort = value; }
        }

        public bool UdpRelayEnabled
        {
            get { return udpRelayEnabled; }
            set { udpRelayEnabled = value; }
        }

    }
}
