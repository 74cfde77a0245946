/*
 * Two-byte frame holding the id and the byte AngN. Create wraps the constructor. Parse_ checks the
 * length and the id byte before reading AngN, and ToBytes returns the same two bytes in the same
 * order.
 */
using System;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class CalibAngReqFrame : MuxFrame
    {
        public static readonly byte frameId = 0x0F;
        public readonly byte AngN;

        public override byte FrameId { get { return frameId; } }

        protected CalibAngReqFrame(byte angN)
        {
            AngN = angN;
        }

        public static CalibAngReqFrame Create(byte angN)
        {
            return new CalibAngReqFrame(angN);
        }

        public static CalibAngReqFrame Parse_(Byte[] bytes)
        {
            // Any length other than exactly 2 returns null, so a buffer with extra trailing bytes
            // is rejected, not truncated.
            if (bytes.Length != (1+1)) 
                return null;
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;
                byte angn = br.ReadByte();

                return Create(angn);
            }
        }

        public override Byte[] ToBytes()
        {
            return new Byte[] { CalibAngReqFrame.frameId, AngN };
        }
    }
}
