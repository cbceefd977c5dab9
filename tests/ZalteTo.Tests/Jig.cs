using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace ZalteTo.Tests
{
    /// <summary>
    /// Runs the jig stand-in (stubs/jig.py) on a port of its own and keeps the requests it got.
    /// </summary>
    sealed class Jig : IDisposable
    {
        public readonly string Port = Path.Combine(Path.GetTempPath(), "zalteto-jig-" + Guid.NewGuid().ToString("N"));
        private readonly Process m_Proc;
        private readonly List<string> m_Lines = new List<string>();

        public Jig()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "jig.py")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }

            m_Proc = new Process();
            m_Proc.StartInfo = new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "jig.py") + "\" \"" + Port + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            m_Proc.OutputDataReceived += (s, e) => { if (e.Data != null) lock (m_Lines) m_Lines.Add(e.Data); };
            m_Proc.Start();
            m_Proc.BeginOutputReadLine();
            for (int i = 0; i < 500 && !File.Exists(Port); i++) Thread.Sleep(10);
        }

        /// <summary>How many requests starting with head the jig has answered so far.</summary>
        public int Count(string head)
        {
            lock (m_Lines) return m_Lines.Count(l => l.StartsWith(head));
        }

        /// <summary>Stops the jig without closing its port, so requests go unanswered.</summary>
        public void Silence()
        {
            Process.Start("kill", "-STOP " + m_Proc.Id).WaitForExit();
        }

        public void Dispose()
        {
            m_Proc.Kill();
            m_Proc.WaitForExit();
            File.Delete(Port);
        }
    }
}
