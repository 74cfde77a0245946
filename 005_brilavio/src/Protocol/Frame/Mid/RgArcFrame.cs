/*
 * Same layout as the add frame, with id 0x31: one id byte followed by an 8-byte identifier. Create
 * derives the identifier from a hex string, ToBytes writes the id and identifier, and Parse_ reads
 * them back. MidFrame.Parse routes buffers starting with this id here.
 */
using System;

using System.IO;
using ConversionExtensions;


namespace Protocol.Frame.Mid
{
    class RgArcFrame : MidFrame
    {
        public const byte frameId = 0x31;
        public readonly byte[] mId;

        public override byte FrameId { get { return frameId; } }

        protected RgArcFrame(byte[] id)
        {
            mId = id;
        }

        public static RgArcFrame Create(String id)
        {
            // Input under 13 characters returns null, and so does a FormatException from the hex
            // conversion.
            if (id.Length < 13) return null;
            try
            {
                // Only the first 13 characters count; the last three of the 16 are always '0'. For
                // example, "0123456789ABCDEF" is converted as "0123456789ABC000".
                id = id.Substring(0, 13).PadRight(16, '0');
                return new RgArcFrame(id.StrHEX2Bin());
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
        /// Requires at least 9 bytes. Only the id byte and the next 8 are read, and anything after
        /// them is ignored.
        /// </summary>
        public static RgArcFrame Parse_(Byte[] bytes)
        {
            if (bytes.Length < 9)
                return null;
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;
                var id = br.ReadBytes(8);
                return new RgArcFrame(id);
            }
        }
    }
}
