using System;
using System.Collections.Generic;

using brilavio.Util;

namespace Protocol.Frame.Mux
{
    /// <summary>
    /// Packets of the device link: start byte 0x7E, the frame's length as UInt16 (little-endian)
    /// and the frame itself, as in the disconnect packet 7E 01 00 1A. Flush takes the bytes as
    /// they arrive, in pieces of any size, and raises FrameDetected for each frame found.
    /// </summary>
    public class MuxProtocol
    {
        public const byte StartByte = 0x7E;
        /// <summary>
        /// Largest frame accepted from the device: the MRU this program announces in its
        /// IdentFrame reply.
        /// </summary>
        public const int ReceiveMaxSize = 2048;
        private const int HeaderSize = 1 + 2;

        private readonly List<byte> mBuffer = new List<byte>(ReceiveMaxSize + HeaderSize);
        private readonly object mLock = new object();

        /// <summary>
        /// Largest frame the device accepts (its MRU, from its IdentFrame).
        /// </summary>
        public int PayloadMaxSize { get; set; } = 256;

        public event EventHandler<ReadOnlyEventArgs<MuxFrame>> FrameDetected;

        public byte[] ToPacket(MuxFrame frame)
        {
            byte[] payload = frame.ToBytes();
            if (payload.Length > PayloadMaxSize)
                throw new ArgumentException("frame longer than the device accepts");
            byte[] packet = new byte[HeaderSize + payload.Length];
            packet[0] = StartByte;
            packet[1] = (byte)payload.Length;
            packet[2] = (byte)(payload.Length >> 8);
            Array.Copy(payload, 0, packet, HeaderSize, payload.Length);
            return packet;
        }

        /// <summary>
        /// Drops a partly received packet, for a new connection.
        /// </summary>
        public void Reset()
        {
            lock (mLock)
                mBuffer.Clear();
        }

        public void Flush(byte[] data)
        {
            var frames = new List<MuxFrame>();
            lock (mLock)
            {
                mBuffer.AddRange(data);
                while (true)
                {
                    // Bytes before a start byte (text the device writes outside packets) are
                    // skipped.
                    int start = mBuffer.IndexOf(StartByte);
                    if (start < 0)
                    {
                        mBuffer.Clear();
                        break;
                    }
                    mBuffer.RemoveRange(0, start);
                    if (mBuffer.Count < HeaderSize)
                        break;
                    int len = mBuffer[1] | (mBuffer[2] << 8);
                    // A length no frame can have means this 0x7E starts no packet.
                    if (len == 0 || len > ReceiveMaxSize)
                    {
                        mBuffer.RemoveAt(0);
                        continue;
                    }
                    if (mBuffer.Count < HeaderSize + len)
                        break;

                    MuxFrame frame = null;
                    try
                    {
                        frame = MuxFrame.Parse_(mBuffer.GetRange(HeaderSize, len).ToArray());
                    }
                    catch (Exception)
                    {
                    }
                    if (frame == null)
                    {
                        // A packet that holds no valid frame is taken as damaged: the search for
                        // the next start byte begins right after this one.
                        mBuffer.RemoveAt(0);
                        continue;
                    }
                    mBuffer.RemoveRange(0, HeaderSize + len);
                    frames.Add(frame);
                }
            }
            foreach (var frame in frames)
                FrameDetected?.Invoke(this, new ReadOnlyEventArgs<MuxFrame>(frame));
        }
    }
}
