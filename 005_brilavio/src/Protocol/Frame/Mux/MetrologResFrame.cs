/*
 * Decodes a 27-byte response: the id, a 16-byte zero-padded ASCII name, two version bytes, a
 * 32-bit time value and a 32-bit Hash. SyncTimeFrame.ToDateTime converts the time value. ToBytes
 * throws InvalidOperationException, so the frame is only read.
 */
using System;
using System.Text;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class MetrologResFrame : MuxFrame
    {
        public static readonly byte frameId = 0x16;
        public readonly string Name;
        public readonly byte VersionX;
        public readonly byte VersionY;
        public readonly DateTime Timestamp;
        public readonly uint Hash;

        public override byte FrameId { get { return frameId; } }

        protected MetrologResFrame(String name, byte verX, byte verY, DateTime ts, uint hash)
        {
            Name = name;
            VersionX = verX;
            VersionY = verY;
            Timestamp = ts;
            Hash = hash;
        }

        public static MetrologResFrame Create(String name, byte verX, byte verY, DateTime ts, uint hash)
        {
            return new MetrologResFrame(name, verX, verY, ts, hash);
        }

        public static MetrologResFrame Parse_(Byte[] bytes)
        {
            // The length must be exactly 1+16+1+1+4+4 = 27 bytes; any other length returns null.
            if (bytes.Length != (1 + 16 + 1 + 1 + 4 + 4))
                return null;

            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;

                var name_bytes = br.ReadBytes(16);
                int offset= 0;
                // Stops at the first zero byte. If none of the 16 bytes is zero, the whole field
                // becomes the name.
                for (offset = 0; offset < name_bytes.Length && name_bytes[offset] != 0; offset++) ;
                var name_str = Encoding.ASCII.GetString(name_bytes, 0, offset);
                
                var verx = br.ReadByte();
                // Each version byte holds two decimal digits, one per nibble. 0x12 becomes 1 * 10
                // + 2 = 12.
                verx = (byte)((verx >> 4) * 10 + (verx & 0xF));
                var very = br.ReadByte();
                very = (byte)((very >> 4) * 10 + (very & 0xF));
                var ts = br.ReadUInt32();
                // Hash is read little-endian after the time value, which is the last field in the
                // frame.
                var hash = br.ReadUInt32();



                return Create(name_str, verx, very, SyncTimeFrame.ToDateTime(ts), hash);
            }
        }

        public override Byte[] ToBytes()
        {
            throw new InvalidOperationException();
        }


    }
}
