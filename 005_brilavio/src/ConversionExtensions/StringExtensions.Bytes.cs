using System;
using System.Text;

namespace ConversionExtensions
{
    public static partial class StringExtensions
    {
        public static int NumberOfSetBits(this ushort value)
        {
            int n = 0;
            for (; value != 0; value &= (ushort)(value - 1))
                n++;
            return n;
        }

        /// <summary>
        /// Firmware version from a device identity (or a file starting with one): two decimal
        /// digits, the tens in the low nibble of byte 6 and the units in the high nibble of byte 7.
        /// </summary>
        public static byte GetFwVersion(this byte[] ident)
        {
            if (ident == null || ident.Length < 8)
                throw new ArgumentException("ident");
            return (byte)((ident[6] & 0x0F) * 10 + ((ident[7] & 0xF0) >> 4));
        }

        /// <summary>
        /// Hex dump for the COM monitor, 16 bytes a line; it starts on a new line (after the
        /// monitor's "N bytes:") and ends with CRLF. withText adds the printable ASCII characters
        /// after each line.
        /// </summary>
        public static string LogBytes(this byte[] data, bool withText)
        {
            var sb = new StringBuilder(data.Length * 4);
            for (int line = 0; line < data.Length; line += 16)
            {
                sb.Append("\r\n");
                int count = Math.Min(16, data.Length - line);
                for (int i = 0; i < count; i++)
                    sb.Append(data[line + i].ToString("X2")).Append(' ');
                if (withText)
                {
                    sb.Append(' ', (16 - count) * 3).Append(' ');
                    for (int i = 0; i < count; i++)
                    {
                        byte b = data[line + i];
                        sb.Append(b >= 0x20 && b < 0x7F ? (char)b : '.');
                    }
                }
            }
            return sb.Append("\r\n").ToString();
        }
    }
}
