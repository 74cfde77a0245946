/*
 * Builds an outgoing 6-byte frame: id, AngN, then two signed 16-bit values, A15 and C15. Create
 * wraps the constructor. Parse_ throws InvalidOperationException, so the type only serializes.
 */
using System;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class CalibAngWriteFrame : MuxFrame
    {
        public static readonly byte frameId = 0x11;
        public readonly byte AngN;
        public readonly Int16 A15;
        public readonly Int16 C15;

        public override byte FrameId { get { return frameId; } }

        protected CalibAngWriteFrame(byte angN, Int16 a15, Int16 c15)
        {
            AngN = angN;
            A15 = a15;
            C15 = c15;
        }

        public static CalibAngWriteFrame Create(byte angN, Int16 a15, Int16 c15)
        {
            return new CalibAngWriteFrame(angN, a15, c15);
        }

        public static CalibAngWriteFrame Parse_(Byte[] bytes)
        {
            throw new InvalidOperationException();
        }

        public override Byte[] ToBytes()
        {
            // The capacity is 1+1+2+2 = 6 bytes, the exact size of the output.
            using (var ostream = new MemoryStream(1+1+2+2))
            {
                var bw = new BinaryWriter(ostream);
                try
                {
                    bw.Write(frameId);
                    bw.Write(AngN);
                    // Each Int16 is written little-endian, so -2 becomes 0xFE 0xFF. This matches
                    // the order in which the response frame reads A15 and C15.
                    bw.Write(A15);
                    bw.Write(C15);
                    return ostream.ToArray();
                }
                catch (Exception ex) { Console.Write(ex.Message + " " + ex.StackTrace); }
            }
            return null;
        }

    }
}
