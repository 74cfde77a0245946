using System;
using System.Collections.Generic;

using brilavio.Util.Crypt;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Joins the PcsData fragments of each channel into the whole file and computes its CRC-32 on
    /// the way, so the caller can compare it with the frame's TotalChecksum once it is complete.
    /// </summary>
    public class PcsCollector
    {
        public class FragmentDataBuffer
        {
            public byte[] Buffer;
            /// <summary>Bytes received so far.</summary>
            public int Offset;
            /// <summary>0 configuration, 1 archive (see PcsChannel).</summary>
            public int ChIdx;
            internal uint TotalChecksum;
            private uint mCrc = 0xFFFFFFFF;

            /// <summary>CRC-32 of the bytes received so far.</summary>
            public uint Crc32 { get { return mCrc ^ 0xFFFFFFFF; } }

            internal void Append(byte[] data)
            {
                Array.Copy(data, 0, Buffer, Offset, data.Length);
                Offset += data.Length;
                mCrc = CRC32._EDB88320.compute(mCrc, data, 0, data.Length);
            }
        }

        private readonly Dictionary<int, FragmentDataBuffer> mFiles = new Dictionary<int, FragmentDataBuffer>();

        /// <summary>
        /// Adds a fragment and returns its file. Null means the fragment does not continue the
        /// file being collected on its channel (another file's fragment in the middle, or more
        /// data than the file holds); that file is dropped.
        /// </summary>
        public FragmentDataBuffer Put(PcsDataFrame frame)
        {
            FragmentDataBuffer file;
            // A channel with no file in progress, or whose file is complete, starts a new one.
            if (!mFiles.TryGetValue(frame.ChannelIndex, out file) || file.Offset == file.Buffer.Length)
            {
                file = new FragmentDataBuffer
                {
                    Buffer = new byte[frame.TotalLength],
                    ChIdx = frame.ChannelIndex,
                    TotalChecksum = frame.TotalChecksum
                };
                mFiles[frame.ChannelIndex] = file;
            }
            else if (file.Buffer.Length != frame.TotalLength || file.TotalChecksum != frame.TotalChecksum)
            {
                mFiles.Remove(frame.ChannelIndex);
                return null;
            }

            if (file.Offset + frame.Data.Length > file.Buffer.Length)
            {
                mFiles.Remove(frame.ChannelIndex);
                return null;
            }

            file.Append(frame.Data);
            return file;
        }
    }
}
