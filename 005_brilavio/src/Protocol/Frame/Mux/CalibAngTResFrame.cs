/*
 * Decodes a 22-byte response of id, AngN, a 32-bit time value and two 8-byte doubles, A and C. The
 * time value goes through SyncTimeFrame.ToDateTime. ToBytes throws InvalidOperationException, so
 * frames of this type are only read.
 */
using System;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class CalibAngTResFrame : MuxFrame
    {
        public static readonly byte frameId = 0x18;
        public readonly byte AngN;
        public readonly DateTime Timestamp;
        public readonly double A;
        public readonly double C;

        public override byte FrameId { get { return frameId; } }

        protected CalibAngTResFrame(byte angN, DateTime ts, double a, double c)
        {
            AngN = angN;
            Timestamp = ts;
            A = a;
            C = c;
        }

        public static CalibAngTResFrame Create(byte angN, DateTime ts, double a, double c)
        {
            return new CalibAngTResFrame(angN, ts, a, c);
        }

        public static CalibAngTResFrame Parse_(Byte[] bytes)
        {
            // The length must be exactly 1+1+4+8+8 = 22 bytes; anything else returns null.
            if (bytes.Length != (1 + 1 + 4 + 8 + 8))
                return null;
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;

                var angn = br.ReadByte();
                var ts = br.ReadUInt32();
                // A and C are read as little-endian IEEE 754 doubles, in that order, right after
                // the time field.
                var a = br.ReadDouble();
                var c = br.ReadDouble();

                return Create(angn, SyncTimeFrame.ToDateTime(ts), a, c);
            }
        }

        public override Byte[] ToBytes()
        {
            throw new InvalidOperationException();
        }
    }
}
