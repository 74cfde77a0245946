using System;
using System.IO;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// One fragment of a file sent in pieces ("PCS") on a channel (see PcsChannel): id, channel,
    /// the whole file's length and CRC-32 (both UInt32), then the fragment's data. Fragments go
    /// in file order; PcsCollector joins them.
    /// </summary>
    public class PcsDataFrame : MuxFrame
    {
        public static readonly byte frameId = 0x07;
        private const int HeaderSize = 1 + 1 + 4 + 4;

        public readonly int ChannelIndex;
        public readonly uint TotalLength;
        public readonly uint TotalChecksum;
        public readonly byte[] Data;

        public override byte FrameId { get { return frameId; } }

        protected PcsDataFrame(int channel, uint totalLength, uint totalChecksum, byte[] data)
        {
            ChannelIndex = channel;
            TotalLength = totalLength;
            TotalChecksum = totalChecksum;
            Data = data;
        }

        public static PcsDataFrame Create(int channel, uint totalLength, uint totalChecksum, byte[] data)
        {
            if (channel < 0 || channel > byte.MaxValue || data == null || data.Length > totalLength)
                return null;
            return new PcsDataFrame(channel, totalLength, totalChecksum, data);
        }

        /// <summary>
        /// Largest fragment that fits a frame of payloadMaxSize bytes.
        /// </summary>
        public static int GetMaxDataSize(int payloadMaxSize)
        {
            return payloadMaxSize - HeaderSize;
        }

        public static new PcsDataFrame Parse_(Byte[] bytes)
        {
            if (bytes.Length < HeaderSize)
                return null;
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;
                int channel = br.ReadByte();
                uint length = br.ReadUInt32();
                uint crc = br.ReadUInt32();
                byte[] data = br.ReadBytes(bytes.Length - HeaderSize);
                return Create(channel, length, crc, data);
            }
        }

        public override Byte[] ToBytes()
        {
            using (var ostream = new MemoryStream(HeaderSize + Data.Length))
            {
                var bw = new BinaryWriter(ostream);
                bw.Write(frameId);
                bw.Write((byte)ChannelIndex);
                bw.Write(TotalLength);
                bw.Write(TotalChecksum);
                bw.Write(Data);
                return ostream.ToArray();
            }
        }
    }
}
