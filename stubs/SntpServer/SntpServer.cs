// Stand-in for the SNTP/NTP time server that config.ini [time] sntpServer names (used by
// 005's InternetTime.SNTPClient to set the device clock). It answers client requests on UDP with
// this machine's clock, optionally shifted by a fixed offset.
//   mono SntpServer.exe [address=127.0.0.1] [port=123] [offsetMs=0]
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Stubs
{
    public class SntpServer : IDisposable
    {
        private static readonly DateTime Era0 = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private readonly UdpClient mUdp;
        private readonly double mOffsetMs;
        private readonly Thread mThread;

        public int Port { get { return ((IPEndPoint)mUdp.Client.LocalEndPoint).Port; } }

        /// <summary>Port 0 takes a free port (see Port).</summary>
        public SntpServer(IPAddress address, int port, double offsetMs)
        {
            mOffsetMs = offsetMs;
            mUdp = new UdpClient(new IPEndPoint(address, port));
            mThread = new Thread(Serve) { IsBackground = true };
            mThread.Start();
        }

        private void Serve()
        {
            while (true)
            {
                byte[] req;
                var from = new IPEndPoint(IPAddress.Any, 0);
                try { req = mUdp.Receive(ref from); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { return; }
                DateTime received = DateTime.UtcNow.AddMilliseconds(mOffsetMs);
                // Only client requests (mode 3) of full length are answered.
                if (req.Length < 48 || (req[0] & 0x07) != 3)
                    continue;
                var res = new byte[48];
                int version = (req[0] >> 3) & 0x07;
                res[0] = (byte)((0 << 6) | (version << 3) | 4); // no leap warning, server
                res[1] = 2;                                    // secondary reference
                res[2] = req[2];                               // poll interval as asked
                res[3] = 0xEC;                                 // precision about 2^-20 s
                Array.Copy(Timestamp(received), 0, res, 16, 8); // reference time
                Array.Copy(req, 40, res, 24, 8);               // originate = client transmit
                Array.Copy(Timestamp(received), 0, res, 32, 8);
                Array.Copy(Timestamp(DateTime.UtcNow.AddMilliseconds(mOffsetMs)), 0, res, 40, 8);
                try { mUdp.Send(res, res.Length, from); }
                catch (SocketException) { }
                catch (ObjectDisposedException) { return; }
            }
        }

        private static byte[] Timestamp(DateTime utc)
        {
            double seconds = (utc - Era0).TotalSeconds;
            ulong value = ((ulong)seconds << 32) | (uint)((seconds - Math.Floor(seconds)) * 4294967296.0);
            var b = new byte[8];
            for (int i = 7; i >= 0; i--, value >>= 8)
                b[i] = (byte)value;
            return b;
        }

        public void Dispose()
        {
            mUdp.Close();
        }

        public static void Main(string[] args)
        {
            var address = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1");
            int port = args.Length > 1 ? int.Parse(args[1]) : 123;
            double offset = args.Length > 2 ? double.Parse(args[2]) : 0;
            using (var server = new SntpServer(address, port, offset))
            {
                Console.WriteLine("SNTP stand-in on {0}:{1}, offset {2} ms", address, server.Port, offset);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
