using System;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Base of the device ("MUX") frames; Parse_ dispatches on the first byte, as MidFrame.Parse
    /// does. An unknown id or a frame its class rejects gives null.
    /// </summary>
    public abstract class MuxFrame
    {
        public abstract byte FrameId { get; }
        public abstract Byte[] ToBytes();

        protected MuxFrame()
        { }

        public static MuxFrame Parse_(Byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                throw new ArgumentException();
            // The ids are static readonly fields, not constants, so they are compared one by one.
            byte id = bytes[0];
            if (id == IdentFrame.frameId) return IdentFrame.Parse_(bytes);
            if (id == UidFrame.frameId) return UidFrame.Parse_(bytes);
            if (id == StatusFrame.frameId) return StatusFrame.Parse_(bytes);
            if (id == SyncTimeFrame.frameId) return SyncTimeFrame.Parse_(bytes);
            if (id == CfgReqFrame.frameId) return CfgReqFrame.Parse_(bytes);
            if (id == ArchReqFrame.frameId) return ArchReqFrame.Parse_(bytes);
            if (id == PcsDataFrame.frameId) return PcsDataFrame.Parse_(bytes);
            if (id == RadioReqFrame.frameId) return RadioReqFrame.Parse_(bytes);
            if (id == RadioResFrame.frameId) return RadioResFrame.Parse_(bytes);
            if (id == CntValSetFrame.frameId) return CntValSetFrame.Parse_(bytes);
            if (id == MeasureReqFrame.frameId) return MeasureReqFrame.Parse_(bytes);
            if (id == MeasureResFrame.frameId) return MeasureResFrame.Parse_(bytes);
            if (id == CalibAngReqFrame.frameId) return CalibAngReqFrame.Parse_(bytes);
            if (id == CalibAngResFrame.frameId) return CalibAngResFrame.Parse_(bytes);
            if (id == CalibRtcReqFrame.frameId) return CalibRtcReqFrame.Parse_(bytes);
            if (id == CalibRtcResFrame.frameId) return CalibRtcResFrame.Parse_(bytes);
            if (id == MetrologReqFrame.frameId) return MetrologReqFrame.Parse_(bytes);
            if (id == MetrologResFrame.frameId) return MetrologResFrame.Parse_(bytes);
            if (id == DeferredStartFrame.frameId) return DeferredStartFrame.Parse_(bytes);
            if (id == CalibAngTResFrame.frameId) return CalibAngTResFrame.Parse_(bytes);
            if (id == DisconnectFrame.frameId) return DisconnectFrame.Parse_(bytes);
            if (id == CalibRtcCtlOutF.frameId) return CalibRtcCtlOutF.Parse_(bytes);
            if (id == ModbusResFrame.frameId) return ModbusResFrame.Parse_(bytes);
            if (id == RadioNetworkInfoFrame.frameId) return RadioNetworkInfoFrame.Parse_(bytes);
            // The write frames (0x11, 0x14, 0x19) and Erase (0x1C) go to the device only; their
            // Parse_ throws, so they are not dispatched here.
            return null;
        }
    }
}
