/*
 * Two-byte request holding the id and a flag byte stored in Unuse. Parse_ validates the length and
 * id and then reads the flag. ToBytes encodes the flag as 1 or 0.
 */
using System;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class CalibRtcReqFrame : MuxFrame
    {
        public static readonly byte frameId = 0x12;
        public readonly Boolean Unuse;

        public override byte FrameId { get { return frameId; } }

        protected CalibRtcReqFrame(Boolean unuse)
        {
            Unuse = unuse;
        }

        public static CalibRtcReqFrame Create(Boolean unuse)
        {
            return new CalibRtcReqFrame(unuse);
        }

        public static CalibRtcReqFrame Parse_(Byte[] bytes)
        {
            // A length other than 2 returns null, even when the first byte matches frameId.
            if (bytes.Length != (1 + 1))
                return null;
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;
                // Any nonzero second byte gives true, so the round trip normalises a value such as
                // 0xFF to 0x01.
                Boolean unuse = br.ReadByte() != 0;

                return Create(unuse);
            }
        }

        public override Byte[] ToBytes()
        {
            return new Byte[] { frameId, (Byte)(Unuse ? 1:0) };
        }
    }
}
