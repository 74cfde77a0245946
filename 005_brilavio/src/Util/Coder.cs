/*
 * Obscures strings by XORing each character with a repeating key built from two constant strings,
 * and reverses it. encode writes each result as a decimal number followed by a period. decode
 * parses those numbers back and XORs them with the same key.
 */
using System;

namespace Util
{
    public class Coder
    {
        /// <summary>
        /// Builds the key by XORing the two constants position by position, so the key has kKey1's
        /// length.
        /// </summary>
        private static char[] GetKey()
        {
            char[] chrKey1 = kKey1.ToCharArray();
            char[] chrKey2 = kKey2.ToCharArray();

            for (int i = 0; i < kKey1.Length; i++)
            {
                chrKey1[i] ^= chrKey2[i];
            }
            return chrKey1;
        }

        private const char kSeparator = '.';

        private const string kKey1 = "jNRaLLjbGubHRco3O_lQMtI1HtMb6FjZKobA916B";
        private const string kKey2 = "fh_6W5obwhIXiIFZQYh25riLxj22u4aPUX1XEC_r";
        public static string encode(string plain)
        {
            char[] chrPlain;
            chrPlain = plain.ToCharArray();

            string ret = "";
            char[] key;
            key = GetKey();
            for (int i = 0; i < chrPlain.Length; i++)
            {
                // XORing two chars yields an int, so each code is written as decimal digits and
                // the key repeats via the modulo.
                ret += (key[i % key.Length] ^ chrPlain[i]).ToString();
                ret += Coder.kSeparator;
            }
            return ret;
        }
        public static string decode(string ciphered)
        {
            string[] sValues = ciphered.Split(kSeparator);

            char[] values = new char[sValues.Length];
            int balance = 0;
            for (int i = 0; i < sValues.Length; i++)
            {
                // With encode's trailing period, "3.7." splits into "3", "7" and "", so the loop
                // breaks at index 2 and balance becomes 2.
                balance = i;
                short value = 0;

                if (sValues[i] == "")
                    break;
                if (Int16.TryParse(sValues[i], out value) == false)
                    break;

                values[i] = (char)value;
            }

            string result = "";
            char[] key;
            key = GetKey();
            // Only the first balance parsed values are un-XORed, using the same key position each
            // had in encode.
            for (int i = 0; i < balance; i++)
            {
                values[i] = (char)(values[i] ^ key[i % key.Length]);
                result += values[i];
            }

            return result;

        }
    }
}
