/*
 * Decodes a 10-byte response made of the id, AngN, a 32-bit time value and two signed 16-bit
 * values, A15 and C15. The time value is turned into a DateTime by SyncTimeFrame.ToDateTime.
 * ToBytes throws InvalidOperationException, so instances are only produced by Parse_ or Create.
 */
using System;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class CalibAngResFrame : MuxFrame
    {
        public static readonly byte frameId = 0x10;
        public readonly byte AngN;
        public readonly DateTime Timestamp;
        public readonly Int16 A15;
        public readonly Int16 C15;

        public override byte FrameId { get { return frameId; } }

        protected CalibAngResFrame(byte angN, DateTime ts, Int16 a15, Int16 c15)
        {
            AngN = angN;
            Timestamp = ts;
            A15 = a15;
            C15 = c15;
        }

        public static CalibAngResFrame Create(byte angN, DateTime ts, Int16 a15, Int16 c15)
        {
            return new CalibAngResFrame(angN, ts, a15, c15);
        }

        public static CalibAngResFrame Parse_(Byte[] bytes)
        {
            // The length must be exactly 1+1+4+2+2 = 10 bytes; any other length returns null.
            if (bytes.Length != (1 + 1 + 4 + 2 + 2))
                return null;
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;

                var angn = br.ReadByte();
                // The time field is read as an unsigned little-endian 32-bit value, and its
                // conversion to DateTime happens in SyncTimeFrame.ToDateTime.
                var ts = br.ReadUInt32();
                // Both Int16 fields are little-endian, so the bytes 0xFF 0xFF read as -1.
                var a15 = br.ReadInt16();
                var c15 = br.ReadInt16();

                return Create(angn, SyncTimeFrame.ToDateTime(ts), a15, c15);
            }
        }

        public override Byte[] ToBytes()
        {
            throw new InvalidOperationException();
        }


    }
}
