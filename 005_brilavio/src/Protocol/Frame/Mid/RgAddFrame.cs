/*
 * Frame made of an id byte followed by an 8-byte identifier. Create converts a hex string into the
 * identifier bytes, ToBytes writes the id byte and then the identifier, and Parse_ reads them
 * back. MidFrame.Parse dispatches to Parse_ when the first byte is 0x10.
 */
using System;

using System.IO;
using ConversionExtensions;


namespace Protocol.Frame.Mid
{
    class RgAddFrame : MidFrame
    {
        public const byte frameId = 0x10;        
        public readonly byte[] mId;

        public override byte FrameId { get { return frameId; } }

        protected RgAddFrame(byte[] id)
        {
            mId = id;
        }

        public static RgAddFrame Create(String id)
        {
            // Strings shorter than 13 characters return null. A FormatException raised while
            // converting also yields null, not an exception.
            if (id.Length < 13) return null;
            try
            {
                // Keeps the first 13 characters and pads them with '0' to 16. For example,
                // "ABCDEF0123456789" becomes "ABCDEF0123456000", and a 13-character input gets
                // three zeros appended.
                id = id.Substring(0, 13).PadRight(16, '0');
                return new RgAddFrame(id.StrHEX2Bin());
            }
            catch (FormatException)
            { }
            return null;
        }

        public override Byte[] ToBytes()
        {
            using (var ostream = new MemoryStream(1 + mId.Length))
            {
                var bw = new BinaryWriter(ostream);
                try
                {
                    bw.Write((byte)frameId);
                    bw.Write(mId);
                    return ostream.ToArray();
                }
                catch (Exception ex) { Console.Write(ex.Message); }
            }
            return null;
        }

        /// <summary>
        /// Needs at least 9 bytes: the id plus 8 identifier bytes. Bytes after the ninth are
        /// ignored.
        /// </summary>
        public static RgAddFrame Parse_(Byte[] bytes)
        {
            if (bytes.Length < 9)
                return null;
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;
                var id = br.ReadBytes(8);
                return new RgAddFrame(id);
            }
        }
    }
}
