/*
 * Base type for mid-level frames. Each subclass reports its own id byte and serializes itself with
 * ToBytes. The static Parse reads only the first byte of a buffer to pick a subclass, then hands
 * that subclass's Parse_ the whole buffer, id byte included.
 */
using System;

using ConversionExtensions;

namespace Protocol.Frame.Mid
{
    public abstract class MidFrame
    {
        public abstract byte FrameId { get; }
        public abstract Byte[] ToBytes();

        protected MidFrame()
        { }

        /// <summary>
        /// Throws ArgumentException for a null or empty buffer. A first byte that matches none of
        /// the listed ids returns null, as does a matching subclass whose Parse_ rejects the rest
        /// of the buffer.
        /// </summary>
        public static MidFrame Parse(Byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                throw new ArgumentException();
            MidFrame midframe = null;
            // radio
            switch (bytes[0])
            {
                case RgUpdtFrame.frameId: midframe = RgUpdtFrame.Parse_(bytes); break;
                case RgAddFrame.frameId: midframe = RgAddFrame.Parse_(bytes); break;
                case RgArcFrame.frameId: midframe = RgArcFrame.Parse_(bytes); break;
                case MsgFrame.frameId: midframe = MsgFrame.Parse_(bytes); break;
                case MidFrameService.frameId: midframe = MidFrameService.Parse_(bytes); break;
                default: break;
            }
            return midframe;
        }
    }
}
