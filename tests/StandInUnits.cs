using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace BRIVIRIO.Tests
{
    /// <summary>
    /// Runs the stand-in units (stubs/Units) as a peer process for a test: one unit per
    /// "127.0.0.x=MODEL" argument, ready once each has reported its address; killed on Dispose.
    /// </summary>
    public sealed class StandInUnits : IDisposable
    {
        private readonly Process process;

        public StandInUnits(params string[] units)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Units.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", units))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            for (var i = 0; i < units.Length; i++)
            {
                if (process.StandardOutput.ReadLine() == null)
                {
                    throw new InvalidOperationException("the stand-in units did not start: " + string.Join(" ", units));
                }
            }
            // The units log every exchange: the rest is read away, so a long one never fills the pipe.
            Task.Run(() => process.StandardOutput.ReadToEnd());
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.WaitForExit();
            process.Dispose();
        }
    }
}
