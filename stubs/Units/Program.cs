// Stand-in for the video-wall units the program talks to (LANLAREL-01UHD and the FDX-S series).
// Each "address=model" argument starts one unit listening on that loopback address, TCP port 1100,
// the port the program uses for every unit. Replies follow the unit protocol: one line per
// command, ending CRLF, sent in one write, no greeting, the connection left open. RS-232C is not
// served: Mono cannot open a serial port on a pseudo-terminal.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Units
{
    public static class Program
    {
        private const int Port = 1100;

        public static int Main(string[] args)
        {
            if (args.Length == 0) return Usage();

            foreach (var arg in args)
            {
                var parts = arg.Split('=');
                IPAddress address;
                // Only loopback addresses: the stand-in never answers for a real network.
                if (parts.Length != 2 || !IPAddress.TryParse(parts[0], out address) || address.GetAddressBytes()[0] != 127) return Usage();
                var model = Model.Find(parts[1]);
                if (model == null) return Usage();

                var unit = new Unit(model, parts[0]);
                var listener = new TcpListener(address, Port);
                listener.Start();
                Console.WriteLine($"{parts[0]}:{Port} {model.ID} {model.Version}");
                new Thread(() => Accept(listener, unit)).Start();
            }
            return 0;
        }

        private static int Usage()
        {
            Console.Error.WriteLine("usage: Units.exe 127.0.0.x=MODEL ...   MODEL: " + string.Join(", ", Model.IDs));
            return 2;
        }

        /// <summary>
        /// Every connection gets its own thread; they share the unit, so several clients can talk to
        /// one unit at once.
        /// </summary>
        private static void Accept(TcpListener listener, Unit unit)
        {
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, unit)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Reads lines in the system code page, as the program writes them, and answers each one.
        /// A line ends at LF; a CR before it is dropped.
        /// </summary>
        private static void Serve(TcpClient client, Unit unit)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var decoder = Encoding.Default.GetDecoder();
                var bytes = new byte[1024];
                var chars = new char[Encoding.Default.GetMaxCharCount(bytes.Length)];
                var pending = new StringBuilder();
                try
                {
                    int read;
                    while ((read = stream.Read(bytes, 0, bytes.Length)) > 0)
                    {
                        pending.Append(chars, 0, decoder.GetChars(bytes, 0, read, chars, 0));
                        int end;
                        while ((end = pending.ToString().IndexOf('\n')) >= 0)
                        {
                            var line = pending.ToString(0, end).TrimEnd('\r');
                            pending.Remove(0, end + 1);
                            if (line.Length == 0) continue;
                            var reply = Encoding.Default.GetBytes(unit.Handle(line) + "\r\n");
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (IOException)
                {
                    // The program closes its socket after a timeout or error and connects again.
                }
            }
        }
    }
}
