// Stand-in for the device (a logger) that 005 reaches on a COM port. It makes a pty pair with socat,
// links one end where Mono's SerialPort.GetPortNames looks (/dev/ttyS<n>, so it shows in 005's COM-port
// list) and speaks the device side of the link on the other end, with 005's own packets and frames
// (MuxProtocol, PcsDataFrame, PcsCollector, ...): it answers the handshake string with its IdentFrame,
// the program's IdentFrame with its UidFrame, and then each request from what it holds: its identity
// (a UidFrame, the activation, gives it a new one), its configuration (a file, or RgConfig's defaults for
// its uid), the firmware last uploaded, its clock, its counters, its calibration, its modem (the radio
// state of each SIM slot) and its archive (blocks it writes every hour of its clock, see
// Protocol.MCKArcBlock). Mono's SerialPort needs stubs/ptyshim.c preloaded to open the pty (README).
//   mono DeviceStandIn.exe [port=/dev/ttyS90] [ident=1200100000140951] [config-file]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using brilavio.Controls.RegSettings;
using brilavio.Util.Crypt;
using ConversionExtensions;
using Protocol;
using Protocol.Frame.Mux;

namespace Stubs
{
    public class DeviceStandIn : IDisposable
    {
        /// <summary>Largest frame it accepts, announced in its IdentFrame.</summary>
        public const int Mru = 1024;
        private const int ArchivePeriodMin = 10;
        private const int BlocksPerFile = 24;
        /// <summary>Its modem's type as RadioRes reports it: a SIMxx modem (1), in 2G networks.</summary>
        private const byte ModemType = 1;
        /// <summary>Time its modem takes to report the cells of a SIM slot.</summary>
        private const int ModemQueryMs = 1000;

        public readonly string PortName;
        private readonly string mPeerName;
        private readonly Process mSocat;
        private readonly FileStream mPort;
        private readonly object mSynchObj = new object();
        private readonly List<byte> mInput = new List<byte>();
        private readonly MuxProtocol mProtocol = new MuxProtocol();
        private PcsCollector mCollector = new PcsCollector();

        // what it holds
        public byte[] Ident;
        public byte[] Config;
        public byte[] Firmware;
        public DateTime FirmwareTime = SyncTimeFrame.UNIXTimeBase;
        private TimeSpan mClockOffset = TimeSpan.Zero;
        private readonly uint[] mCntBase = new uint[16];
        private readonly DateTime[] mCntBaseTime = new DateTime[16];
        private readonly short[] mAngA15 = new short[16], mAngC15 = new short[16];
        private readonly double[] mAngTA = Enumerable.Repeat(1.0, 16).ToArray(), mAngTC = new double[16];
        private readonly DateTime[] mAngClbTime = Enumerable.Repeat(SyncTimeFrame.UNIXTimeBase, 16).ToArray();
        private float mRtcPpm;
        private byte mRtcCycle;
        private DateTime mRtcClbTime = SyncTimeFrame.UNIXTimeBase;
        private readonly List<byte[]> mArchive = new List<byte[]>();
        private readonly List<bool> mArchiveRead = new List<bool>();
        private DateTime mArchiveFrom;
        private uint mBlockIndex;
        private Queue<byte[]> mArchiveFiles;
        private bool mSession;
        /// <summary>A firmware came in this session: it is applied when the session ends.</summary>
        private bool mFirmwareNew;
        /// <summary>Seconds it takes to apply a firmware and start again (005 counts on more than 120).</summary>
        public int ApplySeconds = 125;
        private Timer mRestart;

        public DateTime Clock { get { return DateTime.UtcNow + mClockOffset; } }

        public DeviceStandIn(string portName, byte[] ident, byte[] config)
        {
            PortName = portName;
            Ident = ident;
            if (config == null)
            {
                // Its defaults carry the server id of the program's config.ini ([manager] slf_id).
                config = ident.Concat(new RgConfig(RgConfig.GetAAA(Uid), RgConfig.GetBB(Uid), false).GetBytes(Uid, ident.GetFwVersion())).ToArray();
            }
            Config = config;
            var start = Clock;
            for (int i = 0; i < mCntBaseTime.Length; i++)
                mCntBaseTime[i] = start;
            // It has kept its archive for the day before it was started.
            mArchiveFrom = new DateTime(start.Year, start.Month, start.Day, start.Hour, 0, 0, DateTimeKind.Utc).AddDays(-1);
            mProtocol.PayloadMaxSize = 256;

            mPeerName = Path.Combine(Path.GetTempPath(), "devicestandin_" + Process.GetCurrentProcess().Id + "_" + Path.GetFileName(portName));
            mSocat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={portName} pty,raw,echo=0,link={mPeerName}") { UseShellExecute = false });
            var sw = Stopwatch.StartNew();
            while (!(File.Exists(portName) && File.Exists(mPeerName)) && sw.ElapsedMilliseconds < 5000)
                Thread.Sleep(20);
            mPort = new FileStream(mPeerName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            new Thread(ReadProc) { IsBackground = true }.Start();
        }

        public string Uid { get { return Ident.Bin2StrHEX(0, 8).Substring(0, 13); } }

        public void Dispose()
        {
            mRestart?.Dispose();
            try { mSocat.Kill(); } catch (Exception) { }
            mSocat.WaitForExit();
            mPort.Dispose();
            // Killed, socat leaves its links behind.
            File.Delete(PortName);
            File.Delete(mPeerName);
        }

        private void ReadProc()
        {
            byte[] buf = new byte[4096];
            try
            {
                int n;
                while ((n = mPort.Read(buf, 0, buf.Length)) > 0)
                {
                    lock (mSynchObj)
                    {
                        mInput.AddRange(buf.Take(n));
                        Parse();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("port closed: " + ex.Message);
            }
        }

        /// <summary>
        /// Splits what came in into the handshake text and packets: 0x7E, UInt16 length, frame.
        /// </summary>
        private void Parse()
        {
            while (mInput.Count > 0)
            {
                if (mInput[0] != MuxProtocol.StartByte)
                {
                    int s = mInput.IndexOf(MuxProtocol.StartByte);
                    string text = Encoding.ASCII.GetString(mInput.Take(s < 0 ? mInput.Count : s).ToArray());
                    if (text.Contains("USARTFORAPP") || text.Contains("SIMCOMSPPFORAPP"))
                    {
                        mInput.RemoveRange(0, s < 0 ? mInput.Count : s);
                        Console.WriteLine("handshake " + text);
                        mSession = true;
                        mProtocol.PayloadMaxSize = 256;
                        mCollector = new PcsCollector();
                        Send(IdentFrame.Create(Ident, Mru));
                        continue;
                    }
                    if (s < 0)
                    {
                        if (mInput.Count > 64) mInput.Clear();
                        return;
                    }
                    mInput.RemoveRange(0, s);
                }
                if (mInput.Count < 3) return;
                int len = mInput[1] | (mInput[2] << 8);
                if (len == 0 || len > Mru)
                {
                    mInput.RemoveAt(0);
                    continue;
                }
                if (mInput.Count < 3 + len) return;
                byte[] frame = mInput.GetRange(3, len).ToArray();
                mInput.RemoveRange(0, 3 + len);
                if (!mSession)
                {
                    Console.WriteLine("no session, dropped: " + BitConverter.ToString(frame));
                    continue;
                }
                try
                {
                    OnFrame(frame);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("bad frame {0}: {1}", BitConverter.ToString(frame), ex.Message);
                }
            }
        }

        private void Send(MuxFrame frame)
        {
            byte[] packet = mProtocol.ToPacket(frame);
            mPort.Write(packet, 0, packet.Length);
            mPort.Flush();
        }

        private void Send(byte[] frameBytes)
        {
            byte[] packet = new byte[] { MuxProtocol.StartByte, (byte)frameBytes.Length, (byte)(frameBytes.Length >> 8) }.Concat(frameBytes).ToArray();
            mPort.Write(packet, 0, packet.Length);
            mPort.Flush();
        }

        private static byte[] Build(Action<BinaryWriter> write)
        {
            using (var ms = new MemoryStream())
            using (var bw = new BinaryWriter(ms))
            {
                write(bw);
                bw.Flush();
                return ms.ToArray();
            }
        }

        private void OnFrame(byte[] f)
        {
            var br = new BinaryReader(new MemoryStream(f, 1, f.Length - 1));
            byte id = f[0];
            Console.WriteLine("got {0:X2}: {1}", id, BitConverter.ToString(f));
            if (id == IdentFrame.frameId)
            {
                mProtocol.PayloadMaxSize = IdentFrame.Parse_(f).MRU;
                Send(UidFrame.Create(Ident));
            }
            else if (id == UidFrame.frameId && f.Length == 9)
            {
                // Activation: it takes the new identity, keeps it and reports it.
                Ident = UidFrame.Parse_(f).Uid;
                Send(UidFrame.Create(Ident));
            }
            else if (id == SyncTimeFrame.frameId)
            {
                var st = SyncTimeFrame.Parse_(f);
                // Unforced, it keeps its clock while that is within two seconds.
                if (st.Force || Math.Abs((st.Time - Clock).TotalSeconds) >= 2)
                    mClockOffset = st.Time - DateTime.UtcNow;
            }
            else if (id == CfgReqFrame.frameId)
            {
                SendFile(PcsChannel.Config, Config);
            }
            else if (id == PcsDataFrame.frameId)
            {
                var pcs = PcsDataFrame.Parse_(f);
                var file = mCollector.Put(pcs);
                if (file != null && file.Offset == file.Buffer.Length && file.Crc32 == pcs.TotalChecksum)
                {
                    if (file.ChIdx == (int)PcsChannel.Config)
                    {
                        Config = file.Buffer;
                        // Its identity takes the uploaded configuration's number.
                        Ident = Config.Take(8).ToArray();
                    }
                    else if (file.ChIdx == (int)PcsChannel.McSoftware)
                    {
                        Firmware = file.Buffer;
                        FirmwareTime = Clock;
                        mFirmwareNew = true;
                    }
                    Console.WriteLine("kept {0} bytes on channel {1}", file.Buffer.Length, file.ChIdx);
                }
            }
            else if (id == ArchReqFrame.frameId)
            {
                var req = ArchReqFrame.Parse_(f);
                WriteArchive();
                var blocks = new List<byte[]>();
                for (int i = 0; i < mArchive.Count; i++)
                {
                    uint time = BitConverter.ToUInt32(mArchive[i], 6);
                    // bit 1: read all, else only the blocks not read yet; bit 0: mark them read
                    if (time < req.BegTime || time > req.EndTime || ((req.ReadMode & 2) == 0 && mArchiveRead[i]))
                        continue;
                    blocks.Add(mArchive[i]);
                    if ((req.ReadMode & 1) != 0) mArchiveRead[i] = true;
                }
                mArchiveFiles = new Queue<byte[]>();
                for (int i = 0; i < blocks.Count; i += BlocksPerFile)
                    mArchiveFiles.Enqueue(blocks.Skip(i).Take(BlocksPerFile).SelectMany(x => x).ToArray());
                SendNextArchiveFile();
            }
            else if (id == StatusFrame.frameId)
            {
                // Status 0 after an archive file asks for the next one.
                if (f[1] == 0 && mArchiveFiles != null)
                    SendNextArchiveFile();
            }
            else if (id == MeasureReqFrame.frameId)
            {
                Send(MeasureRes());
            }
            else if (id == RadioReqFrame.frameId)
            {
                Thread.Sleep(ModemQueryMs);
                Send(RadioRes(RadioReqFrame.Parse_(f).SimN));
            }
            else if (id == 0x0C) // CntValSet: mask, then a UInt32 for each set bit
            {
                ushort mask = br.ReadUInt16();
                for (int n = 0; n < 16; n++)
                    if ((mask >> n & 1) != 0)
                    {
                        mCntBase[n] = br.ReadUInt32();
                        mCntBaseTime[n] = Clock;
                    }
            }
            else if (id == 0x0F) // CalibAngReq: channel
            {
                byte n = br.ReadByte();
                uint ts = SyncTimeFrame.ToUnixTime(mAngClbTime[n]);
                if (Channels().Ang.Any(x => x.n == n && x.measurand == 4))
                    Send(Build(w => { w.Write((byte)0x18); w.Write(n); w.Write(ts); w.Write(mAngTA[n]); w.Write(mAngTC[n]); }));
                else
                    Send(Build(w => { w.Write((byte)0x10); w.Write(n); w.Write(ts); w.Write(mAngA15[n]); w.Write(mAngC15[n]); }));
            }
            else if (id == 0x11) // CalibAngWrite: channel, a15, c15
            {
                byte n = br.ReadByte();
                mAngA15[n] = br.ReadInt16();
                mAngC15[n] = br.ReadInt16();
                mAngClbTime[n] = Clock;
            }
            else if (id == 0x19) // CalibAngTWrite: channel, a, c
            {
                byte n = br.ReadByte();
                mAngTA[n] = br.ReadDouble();
                mAngTC[n] = br.ReadDouble();
                mAngClbTime[n] = Clock;
            }
            else if (id == 0x12) // CalibRtcReq
            {
                Send(Build(w => { w.Write((byte)0x13); w.Write(SyncTimeFrame.ToUnixTime(mRtcClbTime)); w.Write(mRtcPpm); w.Write(mRtcCycle); }));
            }
            else if (id == 0x14) // CalibRtcWrite: ppm, cycle
            {
                mRtcPpm = br.ReadSingle();
                mRtcCycle = br.ReadByte();
                mRtcClbTime = Clock;
            }
            else if (id == 0x15) // MetrologReq: name, version (BCD), firmware time, firmware hash
            {
                byte ss = Ident.GetFwVersion();
                byte[] name = Encoding.ASCII.GetBytes(("MCK" + Uid.Substring(0, 3)).PadRight(16, '\0'));
                uint hash = Firmware == null ? 0 : CRC32._EDB88320.compute(0xFFFFFFFF, Firmware, 0, Firmware.Length) ^ 0xFFFFFFFF;
                Send(Build(w => { w.Write((byte)0x16); w.Write(name); w.Write((byte)(ss / 10)); w.Write((byte)(((ss % 10) << 4) | (Ident[7] & 0xF))); w.Write(SyncTimeFrame.ToUnixTime(FirmwareTime)); w.Write(hash); }));
            }
            else if (id == 0x1C) // Erase: action, the eraser's id
            {
                WriteArchive();
                mArchive.Clear();
                mArchiveRead.Clear();
                mArchiveFiles = null;
            }
            else if (id == DisconnectFrame.frameId)
            {
                mSession = false;
                if (mFirmwareNew)
                {
                    // It restarts with the new firmware and, once up, announces itself again.
                    mFirmwareNew = false;
                    Console.WriteLine("applying the firmware, up again in {0} s", ApplySeconds);
                    mRestart = new Timer(_ => Restarted(), null, ApplySeconds * 1000, Timeout.Infinite);
                }
            }
        }

        private void Restarted()
        {
            lock (mSynchObj)
            {
                Console.WriteLine("up again");
                mSession = true;
                mProtocol.PayloadMaxSize = 256;
                mCollector = new PcsCollector();
                Send(IdentFrame.Create(Ident, Mru));
            }
        }

        private void SendFile(PcsChannel channel, byte[] data)
        {
            uint crc = CRC32._EDB88320.compute(0xFFFFFFFF, data, 0, data.Length) ^ 0xFFFFFFFF;
            int size = PcsDataFrame.GetMaxDataSize(mProtocol.PayloadMaxSize);
            int off = 0;
            do
            {
                byte[] part = data.Skip(off).Take(size).ToArray();
                Send(PcsDataFrame.Create((int)channel, (uint)data.Length, crc, part));
                off += part.Length;
            } while (off < data.Length);
        }

        /// <summary>
        /// The next archive file, or an empty one when all were sent.
        /// </summary>
        private void SendNextArchiveFile()
        {
            if (mArchiveFiles.Count == 0)
            {
                mArchiveFiles = null;
                SendFile(PcsChannel.Archive, new byte[0]);
            }
            else SendFile(PcsChannel.Archive, mArchiveFiles.Dequeue());
        }

        private uint Counter(int n, DateTime t)
        {
            // Counter n sees n + 1 pulses a minute from the value it was last set to.
            return mCntBase[n] + (uint)((n + 1) * Math.Max(0, (t - mCntBaseTime[n]).TotalMinutes));
        }

        private ushort AdcRaw(int n, DateTime t)
        {
            return (ushort)(2048 + 1000 * Math.Sin((t - SyncTimeFrame.UNIXTimeBase).TotalMinutes / 60 + n));
        }

        private class ChannelSet
        {
            public List<(int n, bool archive)> Dsc = new List<(int, bool)>();
            public List<(int n, byte measurand, byte unit, float scale, bool archive)> Cnt = new List<(int, byte, byte, float, bool)>();
            public List<(int n, byte measurand, byte unit, bool archive)> Ang = new List<(int, byte, byte, bool)>();
        }

        /// <summary>
        /// The channels its configuration switches on.
        /// </summary>
        private ChannelSet Channels()
        {
            var set = new ChannelSet();
            try
            {
                var cfg = new RgConfig(Config, Config.GetFwVersion());
                for (int i = 0; i < cfg.dsc.Length; i++)
                    if (cfg.dsc[i].enabled) set.Dsc.Add((i, cfg.dsc[i].archive));
                for (int i = 0; i < cfg.cnt.Length; i++)
                    if (cfg.cnt[i].enabled) set.Cnt.Add((i, cfg.cnt[i].deviceType, cfg.cnt[i].unit, (float)cfg.cnt[i].scale, cfg.cnt[i].archive));
                for (int i = 0; i < cfg.ang.Length; i++)
                    if (cfg.ang[i].enabled) set.Ang.Add((i, cfg.ang[i].deviceType, cfg.ang[i].unit, cfg.ang[i].archive));
            }
            catch (Exception ex)
            {
                Console.WriteLine("configuration not readable: " + ex.Message);
            }
            return set;
        }

        private byte[] MeasureRes()
        {
            var ch = Channels();
            DateTime now = Clock;
            return Build(w =>
            {
                w.Write((byte)0x0E);
                ushort dscMask = (ushort)ch.Dsc.Sum(x => 1 << x.n);
                w.Write(dscMask);
                // A discrete input is high in the odd minutes of its clock.
                w.Write((ushort)(now.Minute % 2 == 1 ? dscMask : 0));
                w.Write((ushort)ch.Cnt.Sum(x => 1 << x.n));
                foreach (var c in ch.Cnt)
                {
                    w.Write(c.measurand); w.Write(c.unit); w.Write(c.scale); w.Write(Counter(c.n, now));
                }
                w.Write((ushort)ch.Ang.Sum(x => 1 << x.n));
                foreach (var a in ch.Ang)
                {
                    w.Write(a.measurand); w.Write(a.unit);
                    if (a.measurand == 4) { w.Write((float)mAngTC[a.n]); w.Write((float)mAngTA[a.n]); }
                    else { w.Write(mAngC15[a.n] / 32768f); w.Write(1 + mAngA15[a.n] / 32768f); }
                    w.Write(AdcRaw(a.n, now));
                }
            });
        }

        private byte[] RadioRes(byte simN)
        {
            // The card in slot simN is in its operator's 2G network (MCC 250, MNC simN): the serving
            // cell and six neighbours on GSM900 channels, their levels moving with its clock.
            int sec = Clock.Second;
            return Build(w =>
            {
                w.Write((byte)0x0B);
                w.Write(ModemType); w.Write(simN); w.Write((byte)RadioInfo.GSM.GSM_2G); w.Write((byte)(15 + sec % 10));
                w.Write(new byte[16]);
                w.Write((byte)0); w.Write((ushort)0); w.Write((short)0); w.Write((sbyte)0);
                for (int i = 0; i < 7; i++)
                {
                    w.Write((ushort)250); w.Write((ushort)simN); w.Write((uint)(simN * 0x1000 + 0x100 + i));
                    w.Write((ushort)(simN * 30 + 5 * i)); w.Write((byte)(45 - 6 * i - sec % 5)); w.Write((byte)(i == 0 ? sec % 3 : 0));
                    if (i == 0) w.Write(0u);
                }
            });
        }

        /// <summary>
        /// Writes the blocks of every whole hour of its clock since the last one written: counter and
        /// analog series every ArchivePeriodMin minutes, discrete levels at each change.
        /// </summary>
        private void WriteArchive()
        {
            var ch = Channels();
            DateTime now = Clock;
            for (; mArchiveFrom.AddHours(1) <= now; mArchiveFrom = mArchiveFrom.AddHours(1))
            {
                DateTime t0 = mArchiveFrom;
                uint ts0 = SyncTimeFrame.ToUnixTime(t0);
                int count = 60 / ArchivePeriodMin;
                byte[] body = Build(w =>
                {
                    foreach (var c in ch.Cnt.Where(x => x.archive))
                    {
                        w.Write((byte)(0x10 | c.n)); w.Write(c.measurand); w.Write(c.unit); w.Write(c.scale);
                        w.Write(ts0); w.Write((ushort)ArchivePeriodMin); w.Write((ushort)count);
                        for (int i = 0; i < count; i++) w.Write(Counter(c.n, t0.AddMinutes(i * ArchivePeriodMin)));
                    }
                    foreach (var d in ch.Dsc.Where(x => x.archive))
                        for (int m = 0; m < 60; m++)
                        {
                            w.Write((byte)(0x20 | d.n)); w.Write(ts0 + (uint)m * 60); w.Write((byte)(m % 2));
                        }
                    foreach (var a in ch.Ang.Where(x => x.archive))
                    {
                        w.Write((byte)(0x30 | a.n)); w.Write(a.measurand); w.Write(a.unit); w.Write(0f); w.Write(1f);
                        w.Write(ts0); w.Write((ushort)ArchivePeriodMin); w.Write((ushort)count);
                        for (int i = 0; i < count; i++) w.Write(AdcRaw(a.n, t0.AddMinutes(i * ArchivePeriodMin)));
                    }
                });
                byte[] block = Build(w =>
                {
                    w.Write((ushort)(MCKArcBlock.HeaderSize + body.Length)); w.Write(mBlockIndex++);
                    w.Write(SyncTimeFrame.ToUnixTime(t0.AddHours(1))); w.Write((sbyte)0); w.Write(Ident); w.Write(body);
                });
                mArchive.Add(block);
                mArchiveRead.Add(false);
            }
        }

        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "/dev/ttyS90";
            byte[] ident = (args.Length > 1 ? args[1] : "1200100000140951").StrHEX2Bin();
            byte[] config = args.Length > 2 ? File.ReadAllBytes(args[2]) : null;
            using (var device = new DeviceStandIn(port, ident, config))
            {
                Console.WriteLine("device {0} on {1}", ident.Bin2StrHEX(0, 8), port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
