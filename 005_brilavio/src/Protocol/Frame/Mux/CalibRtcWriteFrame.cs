/*
 * Builds an outgoing 6-byte frame of id, Ppm as a 4-byte float and the Cycle byte. Create wraps
 * the constructor. Parse_ throws InvalidOperationException, so this type only writes.
 */
using System;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class CalibRtcWriteFrame : MuxFrame
    {
        public static readonly byte frameId = 0x14;
        public readonly float Ppm;
        public readonly byte Cycle;

        public override byte FrameId { get { return frameId; } }

        protected CalibRtcWriteFrame(float ppm, byte cycle)
        {
            Ppm = ppm;
            Cycle = cycle;
        }

        public static CalibRtcWriteFrame Create(float ppm, byte cycle)
        {
            return new CalibRtcWriteFrame(ppm, cycle);
        }

        public static CalibRtcWriteFrame Parse_(Byte[] bytes)
        {
            throw new InvalidOperationException();
        }

        public override Byte[] ToBytes()
        {
            // The capacity 1+4+1 = 6 is the exact number of bytes written.
            using (var ostream = new MemoryStream(1 + 4 + 1))
            {
                var bw = new BinaryWriter(ostream);
                try
                {
                    bw.Write(frameId);
                    // The float is written as 4 little-endian bytes, the same form the RTC
                    // response frame reads it back as.
                    bw.Write(Ppm);
                    bw.Write(Cycle);
                    return ostream.ToArray();
                }
                catch (Exception ex) { Console.Write(ex.Message + " " + ex.StackTrace); }
            }
            return null;
        }

    }
}
