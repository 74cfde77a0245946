using System;
using System.IO;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Sets the device clock: id, force flag byte and the UTC time as 32-bit seconds since
    /// 1970-01-01. The static helpers convert the device timestamps the other frames carry.
    /// </summary>
    public class SyncTimeFrame : MuxFrame
    {
        public static readonly byte frameId = 0x04;
        public static readonly DateTime UNIXTimeBase = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public readonly bool Force;
        public readonly DateTime Time;

        public override byte FrameId { get { return frameId; } }

        protected SyncTimeFrame(bool force, DateTime utc)
        {
            Force = force;
            Time = utc;
        }

        public static SyncTimeFrame Create(bool force, DateTime utc)
        {
            return new SyncTimeFrame(force, utc);
        }

        /// <summary>
        /// Device time (UTC seconds since 1970) as a UTC DateTime.
        /// </summary>
        public static DateTime ToDateTime(uint time)
        {
            return UNIXTimeBase.AddSeconds(time);
        }

        /// <summary>
        /// A local or unspecified time is taken as local and converted to UTC first.
        /// </summary>
        public static uint ToUnixTime(DateTime time)
        {
            return (uint)(time.ToUniversalTime() - UNIXTimeBase).TotalSeconds;
        }

        public static new SyncTimeFrame Parse_(Byte[] bytes)
        {
            // Exact length: id, flag and the 32-bit time, six bytes.
            if (bytes.Length != (1 + 1 + 4))
                return null;
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;
                bool force = br.ReadByte() != 0;
                return Create(force, ToDateTime(br.ReadUInt32()));
            }
        }

        public override Byte[] ToBytes()
        {
            using (var ostream = new MemoryStream(1 + 1 + 4))
            {
                var bw = new BinaryWriter(ostream);
                bw.Write(frameId);
                bw.Write((byte)(Force ? 1 : 0));
                bw.Write(ToUnixTime(Time));
                return ostream.ToArray();
            }
        }
    }
}
