/*
 * Reads a frame with id byte 0x21 into a format byte and a message payload, both readonly once
 * parsed. Parse_ returns null on short or foreign input, and ToBytes throws, so this frame can
 * only be read.
 */
using System;
using ConversionExtensions;

using System.IO;

namespace Protocol.Frame.Mid
{
    class MsgFrame : 
        MidFrame
    {
        public const byte frameId    = 0x21;
        public override byte FrameId { get { return frameId; } }

        public readonly byte mFormat;
        public readonly byte[] mMessage;

        protected MsgFrame(byte format, byte[]  message)
        {
            this.mFormat = format;
            this.mMessage = message;
        }

        public static MsgFrame Parse_(byte[] bytes)
        {
            // At least 3 bytes are needed: the id, the format and one or more message bytes.
            if (bytes.Length < 3) return null;

            using (var ms = new MemoryStream(bytes))
            {
                var br = new BinaryReader(ms);

                var frId = br.ReadByte();

                if (frId != frameId)
                    return null;
                                
                var format           = br.ReadByte();     
                // ReadBytes asks for the full length but returns only what remains. For example, 5
                // input bytes give a 3-byte message.
                var message          = br.ReadBytes((int)br.BaseStream.Length); 
                                                
                return new MsgFrame(format, message);
            }
        }     
           
        public override byte[] ToBytes()
        {
            throw new InvalidOperationException();
        }
    }
}
