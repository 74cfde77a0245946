using System;
using System.IO;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Archive request: id, read mode (bit 0 marks the records as read, bit 1 re-reads records
    /// already read) and the interval as two 32-bit device times. The device answers with PcsData
    /// frames on channel 1.
    /// </summary>
    public class ArchReqFrame : MuxFrame
    {
        public static readonly byte frameId = 0x06;
        public readonly byte ReadMode;
        public readonly uint BegTime;
        public readonly uint EndTime;

        public override byte FrameId { get { return frameId; } }

        protected ArchReqFrame(byte readMode, uint begTime, uint endTime)
        {
            ReadMode = readMode;
            BegTime = begTime;
            EndTime = endTime;
        }

        public static ArchReqFrame Create(byte readMode, uint begTime, uint endTime)
        {
            return new ArchReqFrame(readMode, begTime, endTime);
        }

        public static new ArchReqFrame Parse_(Byte[] bytes)
        {
            // Exact length: id, mode and two 32-bit times, ten bytes.
            if (bytes.Length != (1 + 1 + 4 + 4))
                return null;
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;
                var mode = br.ReadByte();
                var beg = br.ReadUInt32();
                var end = br.ReadUInt32();
                return Create(mode, beg, end);
            }
        }

        public override Byte[] ToBytes()
        {
            using (var ostream = new MemoryStream(1 + 1 + 4 + 4))
            {
                var bw = new BinaryWriter(ostream);
                bw.Write(frameId);
                bw.Write(ReadMode);
                bw.Write(BegTime);
                bw.Write(EndTime);
                return ostream.ToArray();
            }
        }
    }
}
