using System;

namespace ConversionExtensions
{
    public static partial class StringExtensions
    {
        /// <summary>
        /// Hex text to bytes, two characters a byte ("0A1B" gives 0x0A, 0x1B). A character that is
        /// no hex digit throws FormatException.
        /// </summary>
        public static byte[] StrHEX2Bin(this string str)
        {
            byte[] bin = new byte[str.Length / 2];
            for (int i = 0; i < bin.Length; i++)
                bin[i] = Convert.ToByte(str.Substring(i * 2, 2), 16);
            return bin;
        }

        public static readonly char[] digits = "0123456789ABCDEF".ToCharArray();

        /// <summary>
        /// count bytes from offset as upper-case hex text, two digits a byte; a count of 0 takes
        /// the bytes to the end.
        /// </summary>
        public static string Bin2StrHEX(this byte[] data, int offset, int count)
        {
            if (count == 0)
                count = data.Length - offset;
            char[] text = new char[count * 2];
            for (int i = 0; i < count; i++)
            {
                byte b = data[offset + i];
                text[i * 2] = digits[b >> 4];
                text[i * 2 + 1] = digits[b & 0x0F];
            }
            return new string(text);
        }
    }
}
