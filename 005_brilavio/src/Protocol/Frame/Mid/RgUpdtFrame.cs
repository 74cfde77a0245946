/*
 * Builds, parses and writes frame 0x14, which holds an 8-byte id and a sync byte. Create makes a
 * hex string from the first 13 characters of id, the ss_fw text and n, then converts it to bytes.
 * Parse_ reads the id byte, 8 id bytes and the sync byte. ToBytes writes the same three parts in
 * that order.
 */
using System;
using System.Linq;
using ConversionExtensions;

using System.IO;
using  brilavio.Controls.RegSettings;


namespace Protocol.Frame.Mid
{
    class RgUpdtFrame : 
        MidFrame
    {
        public const byte frameId = 0x14; // 20
        public override byte FrameId { get { return frameId; } }

        public readonly byte[] mId;
        public readonly byte mSynch;

        protected RgUpdtFrame(byte[] id, byte synch)
        {
            mId = id;
            mSynch = synch;
        }

        public static RgUpdtFrame Create(string id, byte ss_fw, byte n, byte synch)
        {
            // An id shorter than 13 characters gives null; a longer one is cut to 13.
            if (id.Length < 13) return null;

            try
            {
                // n is appended as decimal text, so n = 3 adds "3" and n = 12 adds "12".
                id = id.Substring(0, 13) +
                    GlobalParam.ss_fw_ToStr(ss_fw) +
                    n;

            var mId = id.StrHEX2Bin();

            return new RgUpdtFrame(mId, synch);
            }
            catch (FormatException)
            { }

            return null;
        }

        public static RgUpdtFrame Parse_(byte[] bytes)
        {
            // At least 10 bytes are needed: 1 id byte, 8 id bytes and 1 sync byte. Any bytes after
            // that are ignored.
            if (bytes.Length < (uint)( 1 + 8 + 1)) return null;

            using (var ms = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ms);

                var frId = br.ReadByte();

                if (frId != frameId)
                    return null;

                var id = br.ReadBytes(8);

                var synch = br.ReadByte();

                return new RgUpdtFrame(id, synch);
            }
        }

        public override byte[] ToBytes()
        {
            // The capacity is only a starting size; the stream grows to hold the sync byte as
            // well.
            using (var ms = new MemoryStream(1 + mId.Length))
            {
                var bw = new BinaryWriter(ms);

                try
                {
                    bw.Write(frameId);
                    bw.Write(mId);
                    bw.Write(mSynch);

                    return ms.ToArray();
                }
                catch(Exception ex) { Console.Write(ex.Message + " " + ex.StackTrace); }
            }

            return null;
        }
    }  
}
