using System;
using System.IO;

namespace BRADETO.Tests
{
    /// <summary>
    /// The stand-in unit as the start script sets it up: on a pseudo-terminal linked as
    /// &lt;folder&gt;/COM7, told to the WMI stand-in with a PNPDeviceID holding VID_04D8.
    /// </summary>
    class UnitStandIn : IDisposable
    {
        public const string Pin = "1234";
        public readonly StandIn Unit;

        public UnitStandIn(string mode)
        {
            Unit = new StandIn("unit/unit.py", "{folder}/COM7", "--link {link} --mode " + mode + " --pin " + Pin);
            string table = Path.Combine(Unit.Folder, "serialports.txt");
            File.WriteAllText(table, Unit.Link + "\tUSB\\VID_04D8&PID_000A\\STANDIN0001\n");
            Environment.SetEnvironmentVariable("BRADETO_WMI_SERIALPORTS", table);
        }

        public void Dispose()
        {
            Unit.Dispose();
        }
    }
}
