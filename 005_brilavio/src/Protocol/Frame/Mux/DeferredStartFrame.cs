/*
 * One-byte frame consisting only of its id. ToBytes returns that single byte, and Parse_ returns
 * null for any input.
 */
using System;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class DeferredStartFrame : MuxFrame
    {
        public static readonly byte frameId = 0x17;

        public override byte FrameId { get { return frameId; } }

        protected DeferredStartFrame()
        {
        }

        public static DeferredStartFrame Create()
        {
            return new DeferredStartFrame();
        }

        public static DeferredStartFrame Parse_(Byte[] bytes)
        {
            return null;
        }

        public override Byte[] ToBytes()
        {
            return new Byte[] { DeferredStartFrame.frameId };
        }
    }
}
