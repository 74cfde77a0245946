/*
 * One-byte request frame holding only its id. ToBytes returns that byte, and Parse_ returns null
 * for any input.
 */
using System;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class MetrologReqFrame : MuxFrame
    {
        public static readonly byte frameId = 0x15;

        public override byte FrameId { get { return frameId; } }

        protected MetrologReqFrame()
        {
        }

        public static MetrologReqFrame Create()
        {
            return new MetrologReqFrame();
        }

        public static MetrologReqFrame Parse_(Byte[] bytes)
        {
            return null;
        }

        public override Byte[] ToBytes()
        {
            return new Byte[] { MetrologReqFrame.frameId };
        }
    }
}
