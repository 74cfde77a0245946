/*
 * Decodes a measurement response made of up to four sections, each led by a 16-bit mask. The set
 * bits of each mask, from bit 0 upward, give the channel numbers present. Parse_ reads discrete
 * states, then continuous values, then angle values, then an optional sensor section. Before each
 * variable section it checks the running minimum length, and it returns null when that check
 * fails. ToBytes returns null, so the frame is only decoded.
 */
using System;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    public class MeasureResFrame : MuxFrame
    {
        public static readonly byte frameId = 0x0E;
        /// <summary>
        /// One discrete channel: n is its bit index in the mask, and value is the bit at that same
        /// index in the state word.
        /// </summary>
        public struct DscValue
        {
            public byte n;
            public Boolean value;
        }
        /// <summary>
        /// Continuous entry: n comes from the mask bit position. The other fields occupy 10 wire
        /// bytes: two bytes, then a float and then a UInt32.
        /// </summary>
        public struct CntValue
        {
            public byte n;
            public byte measurand;
            public byte unit;
            public float scale;
            public UInt32 value;
        }
        /// <summary>
        /// Angle entry: n comes from the mask position. The remaining fields take 12 bytes: two
        /// bytes, two floats and a ushort.
        /// </summary>
        public struct AngValue
        {
            public byte n;
            public byte measurand;
            public byte unit;
            public float ka;
            public float kb;
            public ushort value;
        }
        /// <summary>
        /// Sensor entry: n is the mask bit index, followed on the wire by a sensor byte and a
        /// double, 9 bytes in all.
        /// </summary>
        public struct SensorValue
        {
            public byte n;
            public byte sensor;
            public double value;
        }

        public readonly DscValue[] DscValues = null;
        public readonly CntValue[] CntValues = null;
        public readonly AngValue[] AngValues = null;
        public readonly SensorValue[] SnsValues = null;

        public override byte FrameId { get { return frameId; } }

        protected MeasureResFrame(DscValue[] dscValues, CntValue[] cntValues,
                                  AngValue[] angValues, SensorValue[] sValue )
        {
            this.DscValues = dscValues;
            this.CntValues = cntValues;
            this.AngValues = angValues;
            this.SnsValues = sValue;
        }

        public static MeasureResFrame Parse_(Byte[] bytes)
        {
            // Seven bytes covers the fixed prefix: the id, the discrete mask, the discrete state
            // word and the continuous mask.
            if (bytes.Length < 7)
                return null;
            using (var mstream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(mstream);
                if (br.ReadByte() != frameId)
                    return null;

                int len = 0;

                // discrete state  -------------------------------------------------- 
                ushort dscmask = br.ReadUInt16();
                int dsclen = dscmask.NumberOfSetBits();
                DscValue[] dscValues = new DscValue[dsclen];
                // j advances only on set bits, so the entries come out in ascending channel order.
                // Mask 0x0005 gives n = 0 in entry 0 and n = 2 in entry 1.
                for (byte i = 0, j = 0; i < 16; i++)
                    if ((dscmask >> i & 0x0001) != 0)
                    {
                        dscValues[j++].n = i;
                    }
                
                // A single state word follows, and each entry takes the bit at its own channel
                // index. With mask 0x0005 and state 0x0004, channel 0 is false and channel 2 is
                // true.
                ushort dscvals = br.ReadUInt16();
                for (byte i = 0; i < dscValues.Length; i++)
                    dscValues[i].value = (dscvals >> dscValues[i].n & 0x0001) != 0;

                // continious estimation --------------------------------------------
                ushort cntmask = br.ReadUInt16();                
                int cntlen = cntmask.NumberOfSetBits();
                // The 5 counts the id plus the discrete mask and state word. Each continuous entry
                // is 10 bytes, and the final 2 reserves the angle mask. Two channels need 5 + (2 +
                // 20) + 2 = 29 bytes.
                len = 5 + (2 + 10 * cntlen) + 2;

                if (bytes.Length < len)
                    return null;

                // With a zero mask this array stays null, whereas the discrete array is an empty
                // array in that case.
                CntValue[] cntValues = null;
                if (cntmask != 0)
                {
                    cntValues = new CntValue[cntlen];
                    for (byte i = 0, j = 0; i < 16; i++)
                        if ((cntmask >> i & 0x0001) != 0)
                        {
                            cntValues[j].n = i;
                            cntValues[j].measurand = br.ReadByte();
                            cntValues[j].unit = br.ReadByte();
                            cntValues[j].scale = br.ReadSingle();
                            cntValues[j].value = br.ReadUInt32();
                            j++;
                        }
                }
                
                // angle estimation --------------------------------------------                
                ushort angmask = br.ReadUInt16();
                int anglen = angmask.NumberOfSetBits();
                // Angle entries are 12 bytes each. With 2 continuous channels and 1 angle channel,
                // the minimum is 5 + 22 + 14 = 41 bytes.
                len = 5 + (2 + 10 * cntlen) + (2 + 12 * anglen);
                
                if (bytes.Length < len)
                    return null;

                AngValue[] angValues = null;
                if (angmask != 0)
                {
                    angValues = new AngValue[anglen];
                
                    for (byte i = 0, j = 0; i < 16; i++)
                        if ((angmask >> i & 0x0001) != 0)
                        {
                            angValues[j].n = i;
                            angValues[j].measurand = br.ReadByte();
                            angValues[j].unit = br.ReadByte();
                            angValues[j].ka = br.ReadSingle();
                            angValues[j].kb = br.ReadSingle();
                            angValues[j].value = br.ReadUInt16();
                            j++;
                        }            
                }
                
                
                // sensor estimation
                SensorValue[] snsValues = null;
                // The sensor section is read only when at least two bytes remain past len. A frame
                // that ends right after the angle data leaves snsValues null.
                if (bytes.Length - 2 >= len) // snsmask
                {
                    ushort snsmask = br.ReadUInt16();
                    int snslen = snsmask.NumberOfSetBits();
                    // Sensor entries are 9 bytes each. Adding 2 sensors to the 41-byte example
                    // above requires 41 + 2 + 18 = 61 bytes.
                    len = 5 + (2 + 10 * cntlen) + (2 + 12 * anglen) + (2 + 9 * snslen);

                    if (bytes.Length < len)
                        return null;

                    snsValues = new SensorValue[snslen];
                    for (byte i = 0, j = 0; i < 16; i++)
                        if ((snsmask >> i & 0x0001) != 0)
                        {
                            snsValues[j].n = i;
                            snsValues[j].sensor = br.ReadByte();
                            snsValues[j].value = br.ReadDouble();
                            j++;
                        }
                }

                return new MeasureResFrame(dscValues, cntValues, angValues, snsValues);
            }            
        }

        /// <summary>
        /// Returns null, so this frame cannot be serialized.
        /// </summary>
        public override byte[] ToBytes()
        {
            return null;
        }


    }
}
