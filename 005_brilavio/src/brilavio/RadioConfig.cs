using System.Collections.Generic;

namespace brilavio
{
    /// <summary>
    /// Reference data for the measuring window's radio table: operator names by MCC/MNC, the GSM
    /// band of a BCCH channel number and the level range of a signal level.
    /// </summary>
    public class RadioConfig
    {
        private readonly Dictionary<int, string> mOperators = new Dictionary<int, string>
        {
            { Key(250, 1), "MTS" },
            { Key(250, 2), "MegaFon" },
            { Key(250, 11), "Yota" },
            { Key(250, 20), "Tele2" },
            { Key(250, 99), "Beeline" },
            { Key(255, 1), "Vodafone UA" },
            { Key(255, 3), "Kyivstar" },
            { Key(257, 1), "A1 BY" },
            { Key(257, 2), "MTS BY" },
            { Key(257, 4), "life:)" },
            { Key(401, 1), "Beeline KZ" },
            { Key(401, 2), "Kcell" },
        };

        /// <summary>Upper limits (dBm) of the level ranges 0 (good) .. 3 (poor).</summary>
        private readonly int[] mLevRangeLimits = { -75, -85, -95, -110 };

        private static int Key(int mcc, int mnc) => mcc * 1000 + mnc;

        /// <summary>Null for an operator not in the table.</summary>
        public string GetOperatorName(ushort mcc, ushort mnc)
        {
            string name;
            return mOperators.TryGetValue(Key(mcc, mnc), out name) ? name : null;
        }

        /// <summary>
        /// Band of a GSM ARFCN (3GPP TS 45.005); null outside the GSM bands.
        /// </summary>
        public string GetBCCHfreqName(ushort bcch)
        {
            if (bcch >= 1 && bcch <= 124) return "GSM900";
            if (bcch == 0 || (bcch >= 975 && bcch <= 1023)) return "EGSM900";
            if (bcch >= 128 && bcch <= 251) return "GSM850";
            if (bcch >= 512 && bcch <= 885) return "DCS1800";
            return null;
        }

        /// <summary>
        /// Range of a level in dBm: 0 (strong) .. 3 (weak), 4 when there is no usable level (at or
        /// below -111 dBm, the RxLev 0 floor, or 0 and above).
        /// </summary>
        public int GetLevRange(int dBm)
        {
            if (dBm >= 0 || dBm <= -111)
                return 4;
            for (int i = 0; i < mLevRangeLimits.Length; i++)
                if (dBm >= mLevRangeLimits[i])
                    return i;
            return 3;
        }
    }
}
