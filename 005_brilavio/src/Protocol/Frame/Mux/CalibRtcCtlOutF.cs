/*
 * Two-byte frame holding the id and a flag byte for OutEn. ToBytes and Parse_ are inverse for the
 * values 0 and 1, and Create wraps the constructor.
 */
using System;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class CalibRtcCtlOutF : MuxFrame
    {
        public static readonly byte frameId = 0x1B;
        public readonly Boolean OutEn;

        public override byte FrameId { get { return frameId; } }

        protected CalibRtcCtlOutF(Boolean outEn)
        {
            OutEn = outEn;
        }

        public static CalibRtcCtlOutF Create(Boolean outEn)
        {
            return new CalibRtcCtlOutF(outEn);
        }

        public static CalibRtcCtlOutF Parse_(Byte[] bytes)
        {
            // Only a buffer of exactly 2 bytes is accepted; other lengths return null.
            if (bytes.Length != (1 + 1))
                return null;
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;
                // Any nonzero byte counts as true, so 0x02 parses to true and is written back by
                // ToBytes as 0x01.
                Boolean outEn = br.ReadByte() != 0;

                return Create(outEn);
            }
        }

        public override Byte[] ToBytes()
        {
            return new Byte[] { frameId, (Byte)(OutEn ? 1 : 0) };
        }
    }
}
