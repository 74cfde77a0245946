using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace InternetTime
{
    /// <summary>
    /// SNTP client (RFC 4330): one request to the server, the reply checked, and the local clock's
    /// offset from the server's computed from the four timestamps. The host may carry a port
    /// ("host:port"); the default is 123.
    /// </summary>
    public class SNTPClient
    {
        private const int NtpPort = 123;
        private const int PacketSize = 48;
        private const int TimeoutMs = 3000;
        // Seconds from 1900-01-01 (NTP era 0) and from 2036-02-07 (era 1) to the DateTime base.
        private static readonly DateTime Era0 = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly DateTime Era1 = Era0.AddSeconds(4294967296.0);

        private readonly string mHost;
        private readonly int mPort = NtpPort;

        /// <summary>
        /// Server clock minus local clock, in milliseconds: added to the local UTC time it gives
        /// the server's time.
        /// </summary>
        public double LocalClockOffset { get; private set; }

        public SNTPClient(string host)
        {
            if (string.IsNullOrWhiteSpace(host))
                throw new ArgumentException("host");
            int colon = host.LastIndexOf(':');
            // One colon means "host:port"; an IPv6 address has more.
            if (colon > 0 && colon == host.IndexOf(':'))
            {
                mPort = int.Parse(host.Substring(colon + 1));
                host = host.Substring(0, colon);
            }
            mHost = host.Trim();
        }

        public void Connect(bool updateSystemTime)
        {
            IPAddress address;
            if (!IPAddress.TryParse(mHost, out address))
                address = Array.Find(Dns.GetHostAddresses(mHost), a => a.AddressFamily == AddressFamily.InterNetwork);
            if (address == null)
                throw new SocketException((int)SocketError.HostNotFound);

            byte[] data = new byte[PacketSize];
            // LI 0, version 4, mode 3 (client).
            data[0] = (0 << 6) | (4 << 3) | 3;
            DateTime t1 = DateTime.UtcNow;
            WriteTimestamp(data, 40, t1);

            DateTime t4;
            using (var udp = new UdpClient(address.AddressFamily))
            {
                udp.Client.ReceiveTimeout = TimeoutMs;
                var endPoint = new IPEndPoint(address, mPort);
                udp.Send(data, data.Length, endPoint);
                var from = new IPEndPoint(IPAddress.Any, 0);
                data = udp.Receive(ref from);
                t4 = DateTime.UtcNow;
            }

            if (data.Length < PacketSize)
                throw new InvalidOperationException("SNTP: short reply");
            var leap = (_LeapIndicator)(data[0] >> 6);
            var mode = ToMode(data[0] & 0x07);
            var stratum = ToStratum(data[1]);
            // A server that is not synchronised (alarm, stratum 0 "kiss-o'-death"), a reply that
            // is not from a server, or one to another request is not used.
            if (leap == _LeapIndicator.Alarm || stratum == _Stratum.Unspecified || stratum == _Stratum.Reserved)
                throw new InvalidOperationException("SNTP: server not synchronised");
            if (mode != _Mode.Server && mode != _Mode.Broadcast)
                throw new InvalidOperationException("SNTP: not a server reply");
            if (ReadRaw(data, 24) != ReadRaw(ToBytes(t1), 0))
                throw new InvalidOperationException("SNTP: reply to another request");

            DateTime t2 = ReadTimestamp(data, 32); // server receive
            DateTime t3 = ReadTimestamp(data, 40); // server transmit
            LocalClockOffset = ((t2 - t1).TotalMilliseconds + (t3 - t4).TotalMilliseconds) / 2;

            if (updateSystemTime)
                SetTime(DateTime.UtcNow.AddMilliseconds(LocalClockOffset));
        }

        private static _Mode ToMode(int mode)
        {
            switch (mode)
            {
                case 1: return _Mode.SymmetricActive;
                case 2: return _Mode.SymmetricPassive;
                case 3: return _Mode.Client;
                case 4: return _Mode.Server;
                case 5: return _Mode.Broadcast;
                default: return _Mode.Unknown;
            }
        }

        private static _Stratum ToStratum(byte stratum)
        {
            if (stratum == 0) return _Stratum.Unspecified;
            if (stratum == 1) return _Stratum.PrimaryReference;
            if (stratum <= 15) return _Stratum.SecondaryReference;
            return _Stratum.Reserved;
        }

        private static byte[] ToBytes(DateTime utc)
        {
            var b = new byte[8];
            WriteTimestamp(b, 0, utc);
            return b;
        }

        private static void WriteTimestamp(byte[] buf, int offset, DateTime utc)
        {
            // Era 1 starts when the 32-bit seconds of era 0 wrap (2036).
            double seconds = (utc - (utc >= Era1 ? Era1 : Era0)).TotalSeconds;
            ulong intPart = (ulong)seconds;
            ulong fraction = (ulong)((seconds - intPart) * 4294967296.0);
            ulong value = (intPart << 32) | (fraction & 0xFFFFFFFF);
            for (int i = 7; i >= 0; i--, value >>= 8)
                buf[offset + i] = (byte)value;
        }

        private static ulong ReadRaw(byte[] buf, int offset)
        {
            ulong value = 0;
            for (int i = 0; i < 8; i++)
                value = (value << 8) | buf[offset + i];
            return value;
        }

        private static DateTime ReadTimestamp(byte[] buf, int offset)
        {
            ulong value = ReadRaw(buf, offset);
            uint seconds = (uint)(value >> 32);
            double fraction = (value & 0xFFFFFFFF) / 4294967296.0;
            // RFC 4330: with the top bit clear the time is in era 1.
            DateTime baseTime = (seconds & 0x80000000) != 0 ? Era0 : Era1;
            return baseTime.AddSeconds(seconds + fraction);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetSystemTime(ref SYSTEMTIME time);

        private static void SetTime(DateTime utc)
        {
            var st = new SYSTEMTIME
            {
                wYear = (short)utc.Year, wMonth = (short)utc.Month, wDay = (short)utc.Day,
                wHour = (short)utc.Hour, wMinute = (short)utc.Minute, wSecond = (short)utc.Second,
                wMilliseconds = (short)utc.Millisecond
            };
            if (!SetSystemTime(ref st))
                throw new InvalidOperationException("SNTP: the system time was not set");
        }
    }
}
