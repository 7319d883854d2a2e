using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIVIRIO.IO;
using BRIVIRIO.LANLARELSeries;
using Xunit;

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

        /// <summary>
        /// One line to a unit and its reply, past the program, on a connection of its own.
        /// </summary>
        public static string Ask(string address, string command)
        {
            using (var client = new TcpClient(address, 1100))
            {
                var stream = client.GetStream();
                var bytes = System.Text.Encoding.ASCII.GetBytes(command + "\r\n");
                stream.Write(bytes, 0, bytes.Length);
                return new StreamReader(stream).ReadLine();
            }
        }

        /// <summary>
        /// The unit's reply to each get command.
        /// </summary>
        public static Dictionary<string, string> State(string address, IEnumerable<string> gets) => gets.ToDictionary(g => g, g => Ask(address, g));
    }

    /// <summary>
    /// Helpers the test classes share: the application mode a step runs in, a control by name, and
    /// the program's objects on the units as its dialogs open them.
    /// </summary>
    internal static class Shared
    {
        /// <summary>
        /// Runs the action in the mode and puts the mode back (ApplicationMode.CurrentMode is static).
        /// </summary>
        public static void InMode(ApplicationModeType mode, Action action)
        {
            var origin = ApplicationMode.CurrentMode;
            ApplicationMode.SetCurrentMode(mode);
            try
            {
                action();
            }
            finally
            {
                ApplicationMode.SetCurrentMode(origin);
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        /// <summary>
        /// Adds the units as the add dialog does in the current mode and links them on one wall of
        /// n x 1 named "Wall", as Auto Link does; online each linked unit is read as linking reads
        /// it: all but the front settings (level, mute), which the front form reads.
        /// </summary>
        public static LANLARELSeriesMultiObject Open(params string[] addresses)
        {
            var obj = new LANLARELSeriesMultiObject(SocketPool.GetSocketPool("lanlarel"), SerialPortPool.GetSocketPool("lanlarel"));
            var add = new AddIPAddressController();
            add.Subscribe(obj);
            foreach (var address in addresses)
            {
                add.AddIPAddress(ProductModel.LANLAREL_01UHD, address, 1100);
            }
            obj.MultiDisplayGroups.Add();
            var group = obj.MultiDisplayGroups.First();
            group.Monitors.Resize(addresses.Length, 1);
            var ids = new List<MultiDisplayUnitID>();
            foreach (var info in obj.ProductInformationGroup)
            {
                var id = Guid.NewGuid().ToString("N");
                obj.AddUnitID(info, id);
                ids.Add(obj.UnitIDs.Search(id));
            }
            group.Monitors.LinkTags(ids);
            ids.ForEach(id => new LANLARELSeriesGetRemoteControlStartStatusClient(obj, id.ID).GetStatusFromUnit());
            obj.PatternName = "Wall";
            return obj;
        }

        /// <summary>
        /// The FDX2 object as the program builds it, with the page tree of the page file.
        /// </summary>
        public static FDX2SeriesObject NewFDX2Object() => new FDX2SeriesInitializer(SocketPool.GetSocketPool("fdx2"), SerialPortPool.GetSocketPool("fdx2")).AppObject;

        /// <summary>
        /// Connects to the unit as the connect dialog does, then reads it as the main window does
        /// (online the whole unit is read).
        /// </summary>
        public static FDX2SeriesObject Connect(FDX2SeriesObject obj, string host)
        {
            obj.Client.CurrentConnection = ConnectionType.LAN;
            Assert.True(obj.ChangeConnection(new LANConnectionSettings(host, 1100), obj.Client.RSConnectionSettings));
            obj.StartRemoteControl();
            return obj;
        }
    }
}
