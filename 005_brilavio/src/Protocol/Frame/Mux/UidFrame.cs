using System;
using System.Linq;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Device hardware identity, sent by the device after the handshake: the id followed by the
    /// identity bytes as the device reports them.
    /// </summary>
    public class UidFrame : MuxFrame
    {
        public static readonly byte frameId = 0x02;
        public readonly byte[] Uid;

        public override byte FrameId { get { return frameId; } }

        protected UidFrame(byte[] uid)
        {
            Uid = uid;
        }

        public static UidFrame Create(byte[] uid)
        {
            if (uid == null || uid.Length == 0)
                return null;
            return new UidFrame(uid);
        }

        public static new UidFrame Parse_(Byte[] bytes)
        {
            // At least one identity byte after the id.
            if (bytes.Length < 2 || bytes[0] != frameId)
                return null;
            return Create(bytes.Skip(1).ToArray());
        }

        public override Byte[] ToBytes()
        {
            return new Byte[] { frameId }.Concat(Uid).ToArray();
        }
    }
}
