/*
 * Builds and reads a frame that carries a name string and an operation byte. Create wraps the
 * constructor. ToBytes writes the layout given in the summary, and Parse_ rebuilds a frame from
 * that same layout. MidFrame.Parse reaches Parse_ when the buffer's first byte equals frameId, so
 * the id check inside Parse_ only matters for direct calls.
 */
using System;
using System.Text;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mid
{
    /// <summary>
    /// Service frame: id byte, four-byte name length (0 for an empty name), UTF-8 name, then an
    /// operation byte.
    /// </summary>
    class MidFrameService : MidFrame
    {
        public const byte frameId = 0x40;
        public readonly String mName;
        public readonly byte mOperation;

        public override Byte FrameId { get { return frameId; } }

        protected MidFrameService(String name, byte operation)
        {
            mName = name;
            mOperation = operation;
        }

        public static MidFrameService Create(String name, byte operation)
        {
            try
            {
                return new MidFrameService(name, operation);
            }
            catch (FormatException)
            { }

            return null;
        }

        /// <summary>
        /// Six bytes is the shortest valid frame: the id, the four length bytes and the operation
        /// byte, with an empty name. The length is read little-endian, as BinaryReader always does.
        /// A length of zero or less reads no name bytes, so the next byte is taken as the
        /// operation. A length of 3 consumes three name bytes before the operation byte.
        /// </summary>
        public static MidFrameService Parse_(Byte[] bytes)
        {
            if (bytes.Length < 6)
                return null;

            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;

                var namelen = br.ReadInt32();
                var name = String.Empty;
                // name
                if (namelen > 0)
                {
                    byte[] name_bytes = br.ReadBytes(namelen);
                    name = new System.Text.UTF8Encoding(true).GetString(name_bytes);
                }
                var op = br.ReadByte();

                return new MidFrameService(name, op);
            }
        }

        public override Byte[] ToBytes()
        {
            // The capacity is only a starting size; the stream grows as bytes are written.
            // mName.Length counts characters, not UTF-8 bytes.
            using (var ostream = new MemoryStream(5 + mName.Length + 1))
            {
                var bw = new BinaryWriter(ostream);
                try
                {
                    bw.Write((byte)frameId);
                    // An empty name writes a zero length field, so the byte after that field is the
                    // operation byte.
                    if (mName.Length > 0)
                    {
                        // The flag passed to UTF8Encoding only affects GetPreamble. GetBytes adds
                        // no byte-order mark, so the length written below counts just the encoded
                        // name.
                        Byte[] byte_name = new System.Text.UTF8Encoding(true).GetBytes(mName);
                        // The length field holds the UTF-8 byte count, not the character count.
                        // The name "é" is one character, but its length field is written as 2.
                        bw.Write(byte_name.Length);
                        bw.Write(byte_name);
                    }
                    else
                        bw.Write((int)0);
                    bw.Write(mOperation);
                    return ostream.ToArray();
                }
                catch (Exception ex) { Console.Write(ex.Message + " " + ex.StackTrace); }
            }
            return null;
        }        
    }
}
