using System;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Status frame: the id and one status byte (0 asks the device to go on with the transfer).
    /// </summary>
    public class StatusFrame : MuxFrame
    {
        public static readonly byte frameId = 0x03;
        public readonly byte Status;

        public override byte FrameId { get { return frameId; } }

        protected StatusFrame(byte status)
        {
            Status = status;
        }

        public static StatusFrame Create(byte status)
        {
            return new StatusFrame(status);
        }

        public static new StatusFrame Parse_(Byte[] bytes)
        {
            if (bytes.Length != (1 + 1) || bytes[0] != frameId)
                return null;
            return Create(bytes[1]);
        }

        public override Byte[] ToBytes()
        {
            return new Byte[] { frameId, Status };
        }
    }
}
