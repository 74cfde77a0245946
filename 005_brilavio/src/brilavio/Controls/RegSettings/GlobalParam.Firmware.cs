using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace brilavio.Controls.RegSettings
{
    /// <summary>
    /// The firmware rules.
    /// A firmware id is major * 1000 + ss_fw: major 0 for the devices with the two-digit
    /// bootloader (HH below 20), 1 for HH 20..39, 2 for HH 40 and up, 4 for the 4xx family.
    /// A firmware name is "major.ss" (for example "2.95"), the same number written for the user.
    /// </summary>
    public static partial class GlobalParam
    {
        #region firmware
        public const int defaultMinSS_4xx = 4000;
        public const int defaultMinSS_4Dx = 4001;
        public const int defaultSS_4Dx04 = 4004;
        public const int defaultSS_4Dx10 = 4010;

        /// <summary>major part of the firmware id, from the device family and its bootloader (HH)</summary>
        private static int GetFwMajor(string uid)
        {
            ushort AAA = RgConfig.GetAAA(uid);
            if (RgConfig.Is_4xx(AAA)) return 4;
            byte HH = RgConfig.GetHH(uid);
            return HH >= 40 ? 2 : HH >= 20 ? 1 : 0;
        }

        public static int GetActualFwId(string uid, byte ss_fw)
        {
            return GetFwMajor(uid) * 1000 + ss_fw;
        }

        public static string GetActualFwName(string uid, byte ss_fw)
        {
            return $"{GetFwMajor(uid)}.{ss_fw:D2}";
        }

        /// <summary>ss_fw of a firmware name "major.ss"; 0 for a name that is not one</summary>
        public static byte GetActual_ss_fw(string fwName)
        {
            var m = Regex.Match(fwName ?? "", @"^(\d+)\.(\d+)$");
            return m.Success && byte.TryParse(m.Groups[2].Value, out byte ss) ? ss : (byte)0;
        }

        /// <summary>firmware id of a firmware name "major.ss"; -1 for a name that is not one</summary>
        public static int GetDictFwId(string softVersion)
        {
            var m = Regex.Match(softVersion ?? "", @"^(\d+)\.(\d+)$");
            if (!m.Success) return -1;
            return int.Parse(m.Groups[1].Value) * 1000 + int.Parse(m.Groups[2].Value);
        }

        /// <summary>
        /// The newest firmware found in FwPath ("major.ss.bin"): modems run the 4xx line, loggers the
        /// others. Without a file the first version of the line is given.
        /// </summary>
        public static string GetLastVersion(bool isModem)
        {
            var ids = new List<int>();
            try
            {
                ids = Directory.GetFiles(FwPath, "*.bin")
                    .Select(x => GetDictFwId(Path.GetFileNameWithoutExtension(x)))
                    .Where(x => x >= 0 && (x >= defaultMinSS_4xx) == isModem).ToList();
            }
            catch (Exception e) { Console.Write(e.Message); }
            int id = ids.Count > 0 ? ids.Max() : isModem ? defaultMinSS_4Dx : 2000;
            return $"{id / 1000}.{id % 1000:D2}";
        }

        public static bool IsCommonVersionSupply(int fw) => fw >= 2000;
        public static bool TwoServersSupply(int fw) => fw >= 2090 && fw < defaultMinSS_4xx || fw >= 4002;
        public static bool ProxyServersSupply(int fw) => fw >= 1063 && fw <= 1999 || fw >= 2000;
        public static bool ProxyModemTcpInfoSupply(int fw) => fw >= 1064 && fw <= 1999 || fw >= 2000;
        public static bool D10D11Supply(int fw) => fw >= 2000;
        public static bool ModbusSupply(int fw) => fw >= 44 && fw <= 999 || fw >= 2000;
        public static bool SensonSupply(int fw) => fw >= 50 && fw <= 999 || fw >= 2000;
        public static bool AquaMP_SGBMSupply(int fw) => fw >= 2050;
        public static bool AAABB_11599Supply(int fw) => fw >= 2000;
        public static bool LTEBandSupply(int fw, bool isModem) => isModem ? fw >= defaultSS_4Dx04 : fw >= 2090;
        public static bool GSM_BandSupply(int fw) => fw >= 2080 && fw < defaultMinSS_4xx;

        public static bool IsProxyModbusSupply(string uid, int ss)
        {
            return !RgConfig.ProxyOff(RgConfig.GetAAA(uid), RgConfig.GetHH(uid)) && ss >= 2000;
        }

        public static bool IsSplitterInterfaceR1Supply(string uid, int ver)
        {
            return RgConfig.IsModbus(uid) && ver >= 2000;
        }

        public static bool IsSplitterInterfaceR2(ushort AAA, byte HH)
        {
            return !RgConfig.Is_4xx(AAA) && HH >= 40;
        }

        public static bool IsSplitterInterfaceR2Supply(string uid, int ver)
        {
            return IsSplitterInterfaceR2Supply(RgConfig.GetAAA(uid), RgConfig.GetHH(uid), ver);
        }

        public static bool IsSplitterInterfaceR2Supply(ushort AAA, byte HH, int cfgVer)
        {
            return IsSplitterInterfaceR2(AAA, HH) && cfgVer >= 2060;
        }

        public static bool UartExtDevCtlSupply(ushort AAA, byte BB, byte HH)
        {
            return !RgConfig.IsModem(AAA, BB) && !RgConfig.ProxyOff(AAA, HH) && HH >= 20;
        }
        #endregion
    }
}
