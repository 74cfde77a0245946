/*
 * Carries the raw bytes of one packet to event handlers; the array is stored as passed, not
 * copied.
 */
namespace ZigBeeAPI
{
    public class SampleEventArgs
    {
        protected byte[] bytes;

        public SampleEventArgs(byte[] packBytes)
        {
            bytes = packBytes;
        }
        public byte[] Bytes
        {
            get
            {
                return bytes;
            }
        }
    }
}
