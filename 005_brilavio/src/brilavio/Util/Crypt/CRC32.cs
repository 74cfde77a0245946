using System;
using System.IO;

namespace brilavio.Util.Crypt
{
    /// <summary>
    /// CRC-32 tables. _EDB88320 is the reflected polynomial of zip/Ethernet: compute() only
    /// updates a running value, so the caller gives the start value (0xFFFFFFFF) and inverts the
    /// result. CRC_04C11DB7 is the unreflected form (start 0xFFFFFFFF, no final inversion), as
    /// the STM32 CRC unit computes it over bytes.
    /// </summary>
    public class CRC32
    {
        public static readonly CRC32 _EDB88320 = new CRC32(0xEDB88320);

        private readonly uint[] mTable = new uint[256];

        private CRC32(uint polynomial)
        {
            for (uint i = 0; i < 256; i++)
            {
                uint c = i;
                for (int k = 0; k < 8; k++)
                    c = (c & 1) != 0 ? (c >> 1) ^ polynomial : c >> 1;
                mTable[i] = c;
            }
        }

        public uint compute(uint crc, byte[] buf, int offset, int length)
        {
            for (int i = offset; i < offset + length; i++)
                crc = mTable[(crc ^ buf[i]) & 0xFF] ^ (crc >> 8);
            return crc;
        }

        /// <summary>
        /// Runs over the rest of the stream from init (only its low 32 bits are used).
        /// </summary>
        public ulong compute(ulong init, Stream stream)
        {
            uint crc = (uint)init;
            byte[] buf = new byte[4096];
            int n;
            while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                crc = compute(crc, buf, 0, n);
            return crc;
        }

        public static uint CRC_04C11DB7(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= (uint)b << 24;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 0x80000000) != 0 ? (crc << 1) ^ 0x04C11DB7 : crc << 1;
            }
            return crc;
        }
    }
}
