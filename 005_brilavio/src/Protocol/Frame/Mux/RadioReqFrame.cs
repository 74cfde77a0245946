using System;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Requests the radio state of one SIM card (1 or 2): the id and the SIM number.
    /// </summary>
    public class RadioReqFrame : MuxFrame
    {
        public static readonly byte frameId = 0x0A;
        public readonly byte SimN;

        public override byte FrameId { get { return frameId; } }

        protected RadioReqFrame(byte simN)
        {
            SimN = simN;
        }

        public static RadioReqFrame Create(byte simN)
        {
            return new RadioReqFrame(simN);
        }

        public static new RadioReqFrame Parse_(Byte[] bytes)
        {
            if (bytes.Length != (1 + 1) || bytes[0] != frameId)
                return null;
            return Create(bytes[1]);
        }

        public override Byte[] ToBytes()
        {
            return new Byte[] { frameId, SimN };
        }
    }
}
