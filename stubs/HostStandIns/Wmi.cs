/*
 * Stand-in for WMI (System.Management), which Mono does not run. It answers WQL queries of the
 * form "select <properties> from Win32_SerialPort [where <property> like '<pattern>']" for real
 * against a table of serial ports. The table is the file named by the environment variable
 * BRADETO_WMI_SERIALPORTS: one port a line, "DeviceID<TAB>PNPDeviceID" (the start script writes it
 * from the stand-in devices). A port whose DeviceID file is gone is unplugged and not listed.
 * Without that file the machine has no serial ports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        Dictionary<string, object> _properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            object value;
            if (!_properties.TryGetValue(propertyName, out value))
                throw new ManagementException("Not found");
            return value;
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        static readonly Regex Wql = new Regex(
            @"^\s*select\s+(?<props>.+?)\s+from\s+(?<class>\w+)(\s+where\s+(?<prop>\w+)\s+like\s+'(?<pattern>[^']*)')?\s*$",
            RegexOptions.IgnoreCase);

        string _query;

        public ManagementObjectSearcher(string queryString)
        {
            _query = queryString;
        }

        public IEnumerable<ManagementObject> Get()
        {
            Match m = Wql.Match(_query);
            if (!m.Success)
                throw new ManagementException("Invalid query");
            if (!m.Groups["class"].Value.Equals("Win32_SerialPort", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid class");

            string[] selected = m.Groups["props"].Value.Split(',').Select(p => p.Trim()).ToArray();
            Regex like = null;
            if (m.Groups["pattern"].Success)
                like = new Regex("^" + Regex.Escape(m.Groups["pattern"].Value).Replace("%", ".*").Replace("_", ".") + "$",
                                 RegexOptions.IgnoreCase | RegexOptions.Singleline);

            List<ManagementObject> result = new List<ManagementObject>();
            foreach (Dictionary<string, object> port in SerialPorts())
            {
                if (like != null)
                {
                    object value;
                    if (!port.TryGetValue(m.Groups["prop"].Value, out value))
                        throw new ManagementException("Invalid query");
                    if (!like.IsMatch(value.ToString()))
                        continue;
                }
                Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (string p in selected)
                {
                    if (p == "*")
                        row = port;
                    else if (port.ContainsKey(p))
                        row[p] = port[p];
                    else
                        throw new ManagementException("Invalid query");
                }
                result.Add(new ManagementObject(row));
            }
            return result;
        }

        static IEnumerable<Dictionary<string, object>> SerialPorts()
        {
            string table = Environment.GetEnvironmentVariable("BRADETO_WMI_SERIALPORTS");
            if (string.IsNullOrEmpty(table) || !File.Exists(table))
                yield break;
            foreach (string line in File.ReadAllLines(table))
            {
                string[] fields = line.Split('\t');
                if (fields.Length < 2 || !File.Exists(fields[0]))
                    continue; // the device is unplugged
                Dictionary<string, object> port = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                port["DeviceID"] = fields[0];
                port["PNPDeviceID"] = fields[1];
                yield return port;
            }
        }

        public void Dispose()
        {
        }
    }
}
