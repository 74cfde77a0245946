using System;

using ConversionExtensions;

namespace brilavio
{
    /// <summary>
    /// The 8-byte device identity as 16 hex digits: the 13-digit uid, then the firmware version
    /// as two decimal digits (S, from the low nibble of byte 6 and the high nibble of byte 7) and
    /// the configuration number N (the low nibble of byte 7).
    /// </summary>
    public class MCKid
    {
        public readonly string uidStr;
        public readonly byte S;
        public readonly byte N;

        public MCKid(byte[] ident)
        {
            if (ident == null || ident.Length < 8)
                throw new ArgumentException("ident");
            uidStr = ident.Bin2StrHEX(0, 8).Substring(0, 13);
            S = ident.GetFwVersion();
            N = (byte)(ident[7] & 0x0F);
        }
    }
}
