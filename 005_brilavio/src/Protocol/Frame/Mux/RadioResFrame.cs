/*
 * Decodes a response of exactly 115 bytes. After checking the id byte, Parse_ passes its reader to
 * the RadioInfo constructor. ToBytes returns null, so the frame is only read.
 */
using System;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class RadioResFrame : MuxFrame
    {
        public static readonly byte frameId = 0x0B;
        public readonly RadioInfo Info;
        public override byte FrameId { get { return frameId; } }

        protected RadioResFrame(RadioInfo info)
        {
            this.Info = info;
        }

        public static RadioResFrame Create(RadioInfo info)
        {
            return new RadioResFrame(info);
        }

        public static RadioResFrame Parse_(Byte[] bytes)
        {
            // Only a total of 1+26+88 = 115 bytes is accepted; any other length returns null.
            if (bytes.Length != (1 + 26 + 88))
                return null;

            using (var ostream = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ostream);
                if (br.ReadByte() != frameId)
                    return null;

                // The reader is already positioned just after the id byte. How many bytes
                // RadioInfo consumes is decided inside its constructor.
                var info = new RadioInfo(br);

                return Create(info);
            }
        }

        public override Byte[] ToBytes()
        {
            return null;
        }
    }
}
