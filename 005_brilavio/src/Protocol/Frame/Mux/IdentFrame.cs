using System;
using System.IO;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Identification frame, sent by the device first and answered with the local one: id, the
    /// 8-byte identity, and the largest payload (MRU) the sender accepts as UInt16.
    /// </summary>
    public class IdentFrame : MuxFrame
    {
        public static readonly byte frameId = 0x01;
        /// <summary>
        /// Identity this program answers with (and erases the device archives with).
        /// </summary>
        public static byte[] LocalBtId = new byte[8];

        public readonly byte[] Ident;
        public readonly int MRU;

        public override byte FrameId { get { return frameId; } }

        protected IdentFrame(byte[] ident, int mru)
        {
            Ident = ident;
            MRU = mru;
        }

        public static IdentFrame Create(byte[] ident, int mru)
        {
            // The identity must be exactly eight bytes and the MRU must fit its UInt16 field.
            if (ident == null || ident.Length != 8 || mru <= 0 || mru > UInt16.MaxValue)
                return null;
            return new IdentFrame(ident, mru);
        }

        public static new IdentFrame Parse_(Byte[] bytes)
        {
            // Exact length: id, eight identity bytes and the UInt16 MRU, eleven bytes.
            if (bytes.Length != (1 + 8 + 2))
                return null;
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;
                var ident = br.ReadBytes(8);
                var mru = br.ReadUInt16();
                return Create(ident, mru);
            }
        }

        public override Byte[] ToBytes()
        {
            using (var ostream = new MemoryStream(1 + 8 + 2))
            {
                var bw = new BinaryWriter(ostream);
                bw.Write(frameId);
                bw.Write(Ident);
                bw.Write((UInt16)MRU);
                return ostream.ToArray();
            }
        }
    }
}
