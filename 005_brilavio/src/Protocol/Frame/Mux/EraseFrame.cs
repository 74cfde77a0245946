/*
 * Builds an outgoing 10-byte frame of id, an Action byte and an 8-byte Id. Create checks the Id
 * length before constructing. Parse_ throws an exception stating it is not implemented, so this
 * type only writes.
 */
using System;
using System.IO;

using ConversionExtensions;

namespace Protocol.Frame.Mux
{
    class EraseFrame : MuxFrame
    {
        public static readonly byte frameId = 0x1C;
        public readonly byte Action;
        public readonly byte[] Id;

        public override byte FrameId { get { return frameId; } }

        protected EraseFrame(byte action, byte[] id)
        {
            this.Action = action;
            this.Id = id;
        }

        public static EraseFrame Create(byte action, byte[] id)
        {
            // A null Id, or one whose length is not exactly 8, returns null, so ToBytes always
            // sees an 8-byte array.
            if (id == null)
                return null;
            else if (id.Length != (8))
                return null;

            return new EraseFrame(action, id);
        }

        public static new EraseFrame Parse_(Byte[] bytes)
        {
            throw new Exception("not implemented");
        }

        public override Byte[] ToBytes()
        {
            // The capacity 1+1+8 = 10 matches the output size that Create's length check
            // guarantees.
            using (var ostream = new MemoryStream(1 + 1 + 8))
            {
                var bw = new BinaryWriter(ostream);
                try
                {
                    bw.Write(frameId);
                    bw.Write(Action );
                    bw.Write(Id);

                    return ostream.ToArray();
                }
                catch (Exception ex) { Console.Write(ex.Message + " " + ex.StackTrace); }
            }
            return null;
        }
    }
}
