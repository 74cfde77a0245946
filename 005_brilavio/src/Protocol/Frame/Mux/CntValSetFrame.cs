/*
 * Frame carrying a 16-bit mask and one UInt32 for each set bit of the mask. Create enforces that
 * the value count matches the set-bit count. Parse_ reads the mask, derives the count and reads
 * that many values before calling Create. ToBytes writes the id, the mask and then the values in
 * array order.
 */
using System;
using System.Linq;
using System.IO;
using System.Diagnostics;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class CntValSetFrame : MuxFrame
    {
        public static readonly byte frameId = 0x0C;
        public readonly ushort Mask;
        public readonly UInt32[] Values;

        public override byte FrameId { get { return frameId; } }

        protected CntValSetFrame(ushort mask, UInt32[] values)
        {
            Mask = mask;
            Values = values;
        }

        public static CntValSetFrame Create(ushort mask, UInt32[] values)
        {
            // A nonzero mask needs exactly as many values as set bits; mask 0x0005 needs two
            // values, and any other count returns null. With mask 0, the values are dropped and
            // stored as null.
            if (mask != 0)
                if (values == null || !(values.Length == mask.NumberOfSetBits())) 
                    return null;
            return new CntValSetFrame(mask, mask == 0 ? null : values);
        }

        public static CntValSetFrame Parse_(Byte[] bytes)
        {
            // Three bytes is the minimum: the id plus a little-endian mask. A mask of 0 then needs
            // no further bytes.
            if (bytes.Length < 3)
                return null;
            
            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;

                ushort mask = br.ReadUInt16();
                int len =  mask.NumberOfSetBits();

                // Checks the whole value area before reading. For example, mask 0x0003 gives len
                // 2, so at least 3 + 8 = 11 bytes are needed.
                if (bytes.Length < 3 + 4 * len)
                    return null;

                UInt32[] values = new UInt32[len];
                for (int i = 0; i < len; i++) 
                    values[i] = br.ReadUInt32(); 
                    
                return CntValSetFrame.Create(mask, values);
            }
        }

        public override Byte[] ToBytes()
        {
            // The capacity of 2 is only a starting size; the stream grows. Mask 0x0007 writes 1 +
            // 2 + 12 = 15 bytes.
            using (var ostream = new MemoryStream(2))
            {
                var bw = new BinaryWriter(ostream);
                try
                {
                    bw.Write(CntValSetFrame.frameId);
                    bw.Write(Mask);
                    // The null check lets a mask-0 frame, whose Values is null, serialize as just
                    // the id and mask: 3 bytes.
                    for (int i = 0; Values != null && i < Values.Length; i++)
                        bw.Write(Values[i]);
                    return ostream.ToArray();
                }
                catch (Exception ex) { Console.Write(ex.Message + " " + ex.StackTrace); }
            }
            return null;
        }
    }
}
