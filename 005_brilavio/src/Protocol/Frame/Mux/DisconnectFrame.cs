/*
 * Single-byte frame whose only content is the id. Parse_ accepts a buffer of exactly one byte
 * equal to frameId and returns a new instance. ToBytes emits that one byte.
 */
using System;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    public class DisconnectFrame : MuxFrame
    {
        public static readonly byte frameId = 0x1A;
        public readonly byte Status;

        public override byte FrameId { get { return frameId; } }

        protected DisconnectFrame()
        {
        }

        public static DisconnectFrame Create()
        {
            return new DisconnectFrame();
        }

        public static new DisconnectFrame Parse_(Byte[] bytes)           
        {
            //disconnect
            if (bytes.Length != 1)
                return null;
            else if (bytes[0] != frameId)
                return null;

            // Status is not set by Create, so parsed instances hold the default 0.
            return Create();
        }

        public override Byte[] ToBytes()
        {
            return new Byte[] { frameId };
        }
    }
}
