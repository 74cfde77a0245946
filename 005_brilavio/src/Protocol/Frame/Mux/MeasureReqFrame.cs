using System;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Requests one set of current measurements; the device answers with MeasureResFrame. The frame is the id byte only.
    /// </summary>
    public class MeasureReqFrame : MuxFrame
    {
        public static readonly byte frameId = 0x0D;

        public override byte FrameId { get { return frameId; } }

        protected MeasureReqFrame()
        {
        }

        public static MeasureReqFrame Create()
        {
            return new MeasureReqFrame();
        }

        public static new MeasureReqFrame Parse_(Byte[] bytes)
        {
            if (bytes.Length != 1 || bytes[0] != frameId)
                return null;
            return Create();
        }

        public override Byte[] ToBytes()
        {
            return new Byte[] { frameId };
        }
    }
}
