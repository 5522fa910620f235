/*
 * Stand-in for the Windows shell's "open" of Process.Start(path), which this Mono does not carry
 * out (it finds xdg-open but never runs it, and throws). Compiled into the main program under Mono
 * only, where it stands before System.Diagnostics.Process for the window's own calls: a folder or
 * file is handed to xdg-open, the desktop's opener; anything else goes to the real Process.Start.
 */
using System.IO;

namespace Start_Project
{
    static class Process
    {
        public static System.Diagnostics.Process Start(string fileName)
        {
            if (!Directory.Exists(fileName) && !File.Exists(fileName))
                return System.Diagnostics.Process.Start(fileName);
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("xdg-open");
            info.Arguments = "\"" + fileName.Replace("\"", "\\\"") + "\"";
            info.UseShellExecute = false;
            return System.Diagnostics.Process.Start(info);
        }
    }
}
