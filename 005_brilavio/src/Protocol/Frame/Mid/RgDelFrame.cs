/*
 * Builds an outgoing frame of an id byte followed by an identifier derived from a hex string.
 * Create validates and converts the string, and ToBytes writes the id and then the identifier.
 * frameId is static readonly here, not const.
 */
using System;


using System.IO;
using System.Diagnostics;
using ConversionExtensions;


namespace Protocol.Frame.Mid
{
    class RgDelFrame : MidFrame
    {
        public static readonly byte frameId = 0x11;

        private readonly byte[] mId;

        public override byte FrameId { get { return frameId; } }

        protected RgDelFrame(byte[] id)
        {
            this.mId = id;
        }

        public static RgDelFrame Create(String id)
        {
            // A string shorter than 13 characters returns null before any conversion is tried.
            if (id.Length < 13) return null;
            try
            {
                // Truncates to 13 characters and appends three '0' characters, so
                // "1234567890ABCDE" becomes "1234567890ABC000".
                id = id.Substring(0,13).PadRight(16,'0');

                return new RgDelFrame(id.StrHEX2Bin());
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
                    bw.Write(frameId);
                    bw.Write(mId);
                    return ostream.ToArray();
                }
                catch (Exception ex) { Console.Write(ex.Message + " " + ex.StackTrace); }
            }
            return null;
        }
    }

}
