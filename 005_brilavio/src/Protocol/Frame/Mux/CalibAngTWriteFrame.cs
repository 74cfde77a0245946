/*
 * Builds an outgoing 18-byte frame: id, AngN, then A and C as 8-byte doubles. Create wraps the
 * constructor. Parse_ throws InvalidOperationException, so this type is only written.
 */
using System;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class CalibAngTWriteFrame : MuxFrame
    {
        public static readonly byte frameId = 0x19;
        public readonly byte AngN;
        public readonly double A;
        public readonly double C;

        public override byte FrameId { get { return frameId; } }

        protected CalibAngTWriteFrame(byte angN, double a, double c)
        {
            AngN = angN;
            A = a;
            C = c;
        }

        public static CalibAngTWriteFrame Create(byte angN, double a, double c)
        {
            return new CalibAngTWriteFrame(angN, a, c);
        }

        public static CalibAngTWriteFrame Parse_(Byte[] bytes)
        {
            throw new InvalidOperationException();
        }

        public override Byte[] ToBytes()
        {
            // The capacity is 1+1+8+8 = 18, matching the exact output size.
            using (var ostream = new MemoryStream(1+1+8+8))
            {
                var bw = new BinaryWriter(ostream);
                try
                {
                    bw.Write(frameId);
                    bw.Write(AngN);
                    // BinaryWriter writes each double as 8 little-endian IEEE 754 bytes, the same
                    // form the matching response frame reads.
                    bw.Write(A);
                    bw.Write(C);
                    return ostream.ToArray();
                }
                catch (Exception ex) { Console.Write(ex.Message + " " + ex.StackTrace); }
            }
            return null;
        }

    }
}
