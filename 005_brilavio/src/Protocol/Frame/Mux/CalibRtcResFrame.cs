/*
 * Decodes a 10-byte response of id, a 32-bit time value, a 4-byte float Ppm and a Cycle byte.
 * SyncTimeFrame.ToDateTime converts the time value. ToBytes throws InvalidOperationException, so
 * the type is only read.
 */
using System;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class CalibRtcResFrame : MuxFrame
    {
        public static readonly byte frameId = 0x13;
        public readonly DateTime Timestamp;
        public readonly float Ppm;
        public readonly byte Cycle;

        public override byte FrameId { get { return frameId; } }

        protected CalibRtcResFrame(DateTime ts, float ppm, byte cycle)
        {
            Timestamp = ts;
            Ppm = ppm;
            Cycle = cycle;
        }

        public static CalibRtcResFrame Create(DateTime ts, float ppm, byte cycle)
        {
            return new CalibRtcResFrame(ts, ppm, cycle);
        }

        public static CalibRtcResFrame Parse_(Byte[] bytes)
        {
            // The length must be exactly 1+4+4+1 = 10 bytes, or null is returned.
            if (bytes.Length != (1 + 4+ 4+ 1))
                return null;
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;

                var ts = br.ReadUInt32();
                // Ppm is a little-endian IEEE 754 single, read right after the time field and
                // before the Cycle byte.
                float ppm = br.ReadSingle();
                byte cycle = br.ReadByte();

                return Create(SyncTimeFrame.ToDateTime(ts), ppm, cycle);
            }
        }

        public override Byte[] ToBytes()
        {
            throw new InvalidOperationException();
        }
    }
}
