using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace BRADETO.Tests
{
    /// <summary>
    /// A stand-in device of stubs/ (python3), started as the start script starts it, on a
    /// pseudo-terminal linked at Link. Dispose stops it, which unplugs it (its link goes).
    /// </summary>
    class StandIn : IDisposable
    {
        public readonly string Link;
        public readonly string Folder;
        readonly Process _process;
        readonly System.Text.StringBuilder _log = new System.Text.StringBuilder();

        /// <summary>What the stand-in has logged so far (its stderr: each line it received and sent).</summary>
        public string Log
        {
            get { lock (_log) return _log.ToString(); }
        }

        public static string Repo
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "stubs")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        /// <summary>Starts stubs/script with the arguments; {link} and {folder} in them are filled in.</summary>
        public StandIn(string script, string link, string arguments)
        {
            Folder = Path.Combine(Path.GetTempPath(), "bradeto-standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Link = link.Replace("{folder}", Folder);
            ProcessStartInfo info = new ProcessStartInfo("python3",
                Path.Combine(Repo, "stubs", script) + " " + arguments.Replace("{link}", Link).Replace("{folder}", Folder));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.EnvironmentVariables.Remove("LD_PRELOAD");
            _process = Process.Start(info);
            _process.OutputDataReceived += (s, e) => { };
            _process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (_log) _log.AppendLine(e.Data); };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            for (int i = 0; i < 100 && !File.Exists(Link); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(Link), "the stand-in did not start: " + script);
        }

        /// <summary>Sends the stand-in a signal by name (e.g. STOP: it goes silent; CONT: it goes on).</summary>
        public void Signal(string name)
        {
            Process.Start("kill", "-" + name + " " + _process.Id).WaitForExit();
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                Signal("CONT");
                Process.Start("kill", _process.Id.ToString()).WaitForExit();
                _process.WaitForExit(10000);
            }
        }
    }
}
