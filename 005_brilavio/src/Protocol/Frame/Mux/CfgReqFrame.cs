using System;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Requests the device configuration; the device answers with PcsData frames on channel 0. The frame is the id byte only.
    /// </summary>
    public class CfgReqFrame : MuxFrame
    {
        public static readonly byte frameId = 0x05;

        public override byte FrameId { get { return frameId; } }

        protected CfgReqFrame()
        {
        }

        public static CfgReqFrame Create()
        {
            return new CfgReqFrame();
        }

        public static new CfgReqFrame Parse_(Byte[] bytes)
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
