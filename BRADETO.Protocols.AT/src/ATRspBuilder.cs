/*
 * Collects the lines of one command's reply. Feed handles the final lines OK, ERROR, +CME ERROR
 * and +CMS ERROR itself and passes every other line to the subclass's StringReceived, which may
 * set rsp. Once isDone is set, later lines are ignored and Response may be read; reading it
 * earlier throws. The static helpers split "ID: args" lines and are also used by ATUns.Parse.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace BRADETO.Protocols.AT
{
    public abstract class ATRspBuilder : ProtocolRspBuilder
    {
        protected bool isDone;
        protected ATRsp rsp;

        protected abstract void StringReceived(String str);

        /// <summary>
        /// Returns everything before the first colon, or the whole line when it has no colon, as
        /// with "OK".
        /// </summary>
        public static String GetIdString(String str)
        {
            return str.Split(':')[0];
        }
        public static String GetArgString(String str)
        {
            // Skips the id and its colon, then trims. On a line without a colon, Substring throws
            // ArgumentOutOfRangeException.
            return (str.Substring(GetIdString(str).Length + 1)).Trim();
        }
        /// <summary>
        /// Splits on commas outside double quotes and drops the quote characters, so `+CMTI:
        /// "SM",3` gives {"SM","3"}. An empty argument string yields one empty element.
        /// </summary>
        public static String[] GetArgs(String str)
        {
            String argString = GetArgString(str);
            List<String> list = new List<String>();

            StringBuilder stringBuilder = new StringBuilder();
            bool textMode = false;

            for (int i = 0; i < argString.Length; i++)
            {
                if ((argString.Substring(i, 1).Equals(",")) && (!textMode))
                {
                    list.Add(stringBuilder.ToString());
                    stringBuilder = new StringBuilder();
                }
                else if (argString.Substring(i, 1).Equals(@""""))
                {
                    textMode = !textMode;
                }
                else
                {
                    stringBuilder.Append(argString.Substring(i, 1));
                }
            }
            list.Add(stringBuilder.ToString());

            return list.ToArray();
        }

        public override void Feed(Object obj)
        {
            String str = "";
            if (obj is String)
            {
                str = obj as String;
            }
            else
            {
                // Non-string input is silently ignored.
                return;
            }

            if (isDone)
            {
                return;
            }

            switch (GetIdString(str))
            {
                case "OK":
                    // Keeps a response that StringReceived parsed earlier, so typed results
                    // survive the closing OK.
                    if (rsp == null)
                    {
                        rsp = new ATRspEmpty();
                    }
                    isDone = true;
                    return;
                case "ERROR":
                    rsp = new ATRspERROR();
                    isDone = true;
                    return;
                case "+CME ERROR":
                    // A non-numeric code makes Convert.ToInt32 throw out of Feed, and the builder
                    // stays not done.
                    rsp = new ATRspCMEERROR(Convert.ToInt32(GetArgString(str)));
                    isDone = true;
                    return;
                case "+CMS ERROR":
                    rsp = new ATRspCMSERROR(Convert.ToInt32(GetArgString(str)));
                    isDone = true;
                    return;
            }
            StringReceived(str);
        }

        public override bool IsDone
        {
            get { return isDone; }
        }
        public override ProtocolRsp Response
        {
            get
            {
                if (!isDone)
                {
                    throw new Exception("Response is not done yet");
                }
                return rsp;
            }
        }
    }
}
