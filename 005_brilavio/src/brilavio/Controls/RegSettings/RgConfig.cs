/*
 * Holds one device configuration as public fields and moves it between defaults, a
 * firmware-dependent binary image and reflection-based string access. The constructor allocates
 * every nested array and object, then Default fills values chosen from identifier codes parsed out
 * of a UID string. GetBytes writes the fields in a fixed order, and SetBytes reads them back in
 * that same order after an 8-byte UID header. In both, optional sections are switched on or off by
 * the number returned from GlobalParam.GetActualFwId. The static helpers classify devices from the
 * AAA, BB and HH codes, estimate archive size and monthly record counts, and serialize whole
 * objects with BinaryFormatter.
 */
using brilavio.Util.Crypt;
using ConversionExtensions;
using static brilavio.Registrator;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Util;

namespace brilavio.Controls.RegSettings
{
    /// <summary>
    /// BinaryFormatter needs this attribute on the class and on every field type, because
    /// Serialize, DeSerialize and GetHashCode all pass the whole object graph through it.
    /// </summary>
    [Serializable]
    public class RgConfig
    {
        /// <summary>
        /// GetStateNbIot returns one of these values. Default turns DisableOn into nb_iot = 1 and
        /// both other values into 0.
        /// </summary>
        public enum NbIotState
        {
            DisableOff,
            DisableOn,
            EnableOnOff,
        }
        /// <summary>
        /// Default copies this from XmlToolModel.ServerId, and SetBytes sets it from 8 bytes of the
        /// image. GetBytes writes the model's ServerId at that position rather than this field.
        /// </summary>
        public string srvId;
        /// <summary>
        /// Written as the first byte of the image only when actual &gt;=
        /// GlobalParam.defaultMinSS_4Dx. Default sets it to 8 when the CSD flag is passed and to 0
        /// otherwise.
        /// </summary>
        public int simcom_model;
        /// <summary>
        /// SetBytes keeps only bit 0 of this byte. When it is nonzero, schedule types 1, 3 and 4
        /// store their time as 0 in both directions.
        /// </summary>
        public byte arcType;
        /// <summary>
        /// This field and QoS occupy one byte each, right after the archive schedule, and only from
        /// actual &gt;= 20.
        /// </summary>
        public byte offset;
        public byte QoS;
        /// <summary>
        /// Stored in a fixed 64-byte field encoded with code page 1251. The string must stay within
        /// 64 characters, or every later field in the image moves.
        /// </summary>
        public string accounts;
        /// <summary>
        /// Type codes 0 to 5 choose how GetBytes packs the schedule into 3 bytes. GetArchiveSize
        /// and GetDbCntResultInMonth also turn the type into a period in minutes.
        /// </summary>
        public MCKCfgSchedule arcSchedule;
        public byte timeSyncPeriod;
        /// <summary>
        /// Each SNTP address is an int, and BinaryWriter writes it as 4 little-endian bytes. Each
        /// port follows as a 2-byte ushort.
        /// </summary>
        public int timeSntp1Ip;
        public ushort timeSntp1Port;
        public int timeSntp2Ip;
        public ushort timeSntp2Port;
        /// <summary>
        /// SetBytes reduces the byte read from the image with % 49, so the stored value stays
        /// within -48..48. Default sets it to 12.
        /// </summary>
        public sbyte timeTz;
        public bool timeSavingEnabled;
        /// <summary>
        /// Two entries. SetBytes unpacks each one from a single Int32 of bit fields.
        /// </summary>
        public MCKCfgTimeC[] timeTzCSeason;
        /// <summary>
        /// GetBytes and SetBytes both put timeNightEnd in front of timeNightBeg, so the declaration
        /// order here is not the order in the image.
        /// </summary>
        public ushort timeNightBeg;
        public ushort timeNightEnd;
        public byte comnType;
        /// <summary>
        /// Two entries. GetBytes and SetBytes loop over exactly 2, so changing the array size does
        /// not change the layout.
        /// </summary>
        public MCKCfgSimCard[] simCard;
        public string dcPhone;
        public string userPhone;
        /// <summary>
        /// nb_iot and band share a two-byte slot with lte_type/lte_band and with the GSM band pair.
        /// Only one pair goes into the image, chosen by IsLTE_Enabled and IsGSM_BandEnabled.
        /// </summary>
        public byte nb_iot;
        public byte band;
        public byte lte_type;
        public byte lte_band;
        public byte gsm_band;
        /// <summary>
        /// typeServer, dcIp2 and dcPort2 go into the image only when
        /// GlobalParam.TwoServersSupply(actual) is true.
        /// </summary>
        public int typeServer;
        public int dcIp;
        public ushort dcPort;
        public int dcIp2;
        public ushort dcPort2;
        /// <summary>
        /// sms, the 4-byte ASCII password and the smsPhone entries are present only from actual
        /// &gt;= GlobalParam.defaultSS_4Dx04.
        /// </summary>
        public int sms;
        public string smsPass;
        /// <summary>
        /// Five entries, each stored as an 8-byte phone through ToBinPhone and ToStrPhone.
        /// </summary>
        public ArrayOfString[] smsPhone;
        /// <summary>
        /// Four alarm contacts. Their 2-bit flags are packed into a single byte at bit offset 2*i,
        /// and 4 entries × 2 bits fill exactly 8 bits.
        /// </summary>
        public MCKCfgAlarmC[] ac;
        public int chnlType;
        public int chnlCsd;
        /// <summary>
        /// Five CSD phone entries, written together with chnlCsd and chnlCsdPhoneD only when actual
        /// &gt;= defaultMinSS_4Dx.
        /// </summary>
        public ArrayOfString[] chnlCsdPhoneA;
        public string chnlCsdPhoneD;
        public int chnlDeviceIp;
        public ushort chnlServerPort;
        public int chnlIp;
        public ushort chnlPort;
        public MCKCfgSchedule chnlSchedule;
        public ushort chnlTimeout;
        public byte chnlProtocol;
        /// <summary>
        /// These four flags become bits 0, 1, 2 and 4 of one byte. They are written as set only
        /// when chnlProtocol is 4; otherwise the byte is 0.
        /// </summary>
        public byte chnlSendId;
        public byte chnlSendIMEI;
        public byte chnlSendRSSI;
        public byte chnlRecvUserId;
        public string chnlDevId;
        public string chnlUserId;
        public byte uartType;
        /// <summary>
        /// Stored in the image as an index into GlobalParam.sUartBaud rather than as the rate
        /// itself. A rate missing from that table is written as (byte)-1 = 255.
        /// </summary>
        public int uartBaudrate;
        /// <summary>
        /// Combined with the parity value into a single code taken from the table {2, 0, 1}.
        /// SetBytes reverses it with {8, 9, 7} and then subtracts one when parity is set.
        /// </summary>
        public byte uartDatabits;
        public byte uartParity;
        public byte uartStopbits;
        public bool uartExtCtlEn;
        /// <summary>
        /// One proxy channel. GetBytes and SetBytes use only prx[0], and only in the layout for
        /// actual &gt; 999.
        /// </summary>
        public MCKCfgProxyChannel[] prx;
        public bool uartDiagInfoEn;
        public byte splitter;
        public byte valvora_slave;
        public MCKCfgProxyModbus prxModbus;
        /// <summary>
        /// Eleven discrete inputs. Entries 2..4 are always reported as enabled and archived with no
        /// alarm in the 16-bit masks, and GetArchiveSize skips them.
        /// </summary>
        public MCKCfgDscIn[] dsc;
        /// <summary>
        /// Five discrete outputs, placed in the same 16-bit masks as the inputs at bits 15 down to
        /// 11: dscOut[i] uses bit 15 - i.
        /// </summary>
        public MCKCfgDscOut[] dscOut; 
        public ushort angPeriod;
        public bool angPeriodInSec;
        public ushort angDelay;
        /// <summary>
        /// Twelve analog inputs. The masks and per-input arrays reach them through
        /// GlobalParam.AngMapIndex, while the consumeLess and consumeMore limits use the fixed
        /// indices 0, 1, 5, 6, 10 and 11.
        /// </summary>
        public MCKCfgAngIn[] ang;
        /// <summary>
        /// In every analog enable, archive and alarm mask, angT takes bit 2 and angC takes bit 3.
        /// </summary>
        public MCKCfgAngT angT;
        public MCKCfgAngC angC;
        public ushort cntPeriod;
        /// <summary>
        /// Three delay bytes. Only cntDelay[0] is written or read when actual &lt; 16.
        /// </summary>
        public ArrayOfBytes[] cntDelay;
        /// <summary>
        /// Six counters. Only the first 2 are written or read when actual &lt; 16.
        /// </summary>
        public MCKCfgCntIn[] cnt;
        public MCKCfgModbusCommon modbusCommon;
        /// <summary>
        /// Sixteen devices. GetBytes walks meas indices 0..15 for each device, so each meas array
        /// needs at least 16 entries.
        /// </summary>
        public MCKCfgModbusDevice[] modbus;


        public const int defSntp1Ip  =   27836098;
        /// <summary>
        /// 123 is the standard NTP/SNTP UDP port.
        /// </summary>
        public const int defSntp1Port = 123;
        public const int defSntp2Ip  =  -352414888;
        public const int defSntp2Port = 123;

        /// <summary>
        /// Used as the default angDelay, and as both the modbus delay and the modbus timeout for
        /// the IsAAABB_11599 kind.
        /// </summary>
        public const int Delay11599 = 1000;
        private float[,] eRanges = new float[2, 2] { { 0.4f, 2.0f }, { 4.0f / 1000, 20.0f / 1000 } };

        // анализи имен параметров конфигурации
        public string[] GetParamList()
        {
            // Collects the dotted names that the string indexer accepts, such as
            // "arcSchedule.type" or "ang[3].unit". The capacity of 100 only presizes the list.
            var container = new List<string>(100);
            addParams(this, "", container);
            return  container.ToArray();
        }

        /// <summary>
        /// Recursive walk over public instance fields. An array becomes one "name[idx]." prefix per
        /// element. Value types (structs and enums included) and strings become leaf names. Any
        /// other reference field is walked under "name.".
        /// </summary>
        private void addParams(object obj, string prefix, List<string> container)
        {
            // A null nested object or array element adds no names, so unset parts of the
            // configuration are missing from the list instead of raising an error.
            if (obj == null) return;
            FieldInfo[] fields = obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
            foreach (FieldInfo field in fields)
            {
                Type ft = field.FieldType;
                // Arrays are checked first because arrays are reference types and would otherwise
                // fall into the recursive branch as a single object.
                if (ft.IsArray)
                {
                    // go each element of array
                    var array = field.GetValue(obj) as Array;
                    // The element, not the array, is recursed into, and the index goes into the
                    // prefix. For example, ang element 3 yields names beginning "ang[3]." that
                    // GetFieldObject can parse back.
                    for (int idx = 0; idx < array.Length; idx++) addParams(array.GetValue(idx), $"{prefix}{field.Name}[{idx}].", container);
                }
                else
                {
                    // A struct field is listed as one name and not walked into. The indexer can
                    // still read such a field but cannot reach its inner fields.
                    if (ft.IsValueType)
                    {
                        container.Add(prefix + field.Name);
                        continue;
                    }
                    else
                    {
                        // String is a reference type but is treated as a leaf value. Without this
                        // check its own public fields would be walked.
                        if (ft.Equals(typeof(string))) container.Add(prefix + field.Name);
                        else addParams(field.GetValue(obj), prefix + field.Name + ".", container);
                    }
                }
            }
        }

        // Конструктор по умолчанию
        public RgConfig(ushort aaa, byte bb, bool CSD)
        {
            // All arrays and nested objects must exist before Default runs, because Default writes
            // into arcSchedule, chnlSchedule, prxModbus, angT, angC and modbusCommon directly and
            // fills each array slot. The array lengths set here fix the element counts that
            // GetBytes, SetBytes and the size estimates index into.
            arcSchedule = new MCKCfgSchedule();
            chnlSchedule = new MCKCfgSchedule();
            timeTzCSeason = new MCKCfgTimeC[2];
            simCard = new MCKCfgSimCard[2];
            prx = new MCKCfgProxyChannel[1];
            prxModbus = new MCKCfgProxyModbus();
            ac = new MCKCfgAlarmC[4];
            dsc = new MCKCfgDscIn[11];
            dscOut = new MCKCfgDscOut[5];
            ang = new MCKCfgAngIn[12];
            angT = new MCKCfgAngT();
            angC = new MCKCfgAngC();
            cnt = new MCKCfgCntIn[6];
            cntDelay = new ArrayOfBytes[3];
            modbusCommon = new MCKCfgModbusCommon();
            modbus = new MCKCfgModbusDevice[16];

            smsPhone = new ArrayOfString[5];
            chnlCsdPhoneA = new ArrayOfString[5];
            // Defaults are chosen from the identifier codes, so two configs built with different
            // aaa/bb values differ before any user edit.
            Default(aaa, bb, CSD);
        }

        /// <summary>
        /// Builds defaults for AAA 288 and BB 0 without CSD, then overwrites them from the image.
        /// Any section the image lacks for its firmware number keeps the default value.
        /// </summary>
        public RgConfig(byte[] bytes, byte ss_fw)
            : this(288, 0, false)
        {
            // SetBytes takes the identifier codes from the image's own 8-byte header, not from the
            // 288/0 passed to the chained constructor.
            SetBytes(bytes, ss_fw);
        }

        // Static checker methods
        public static bool Is_4xx(ushort AAA)
        {
            // Keeps only the bits above the low byte. For example, 0x4D0 >> 8 = 4 gives true, and
            // 0x125 >> 8 = 1 gives false. Every 4Dx code is therefore also 4xx, which is why the
            // callers test Is_4Dx first.
            return AAA >> 8 == 0x4;
        }

        public static bool Is_1xx(ushort AAA)
        {
            // Same shift as Is_4xx. For example, 0x125 and 0x1A0 both give 1.
            return AAA >> 8 == 0x1;
        }

        /// <summary>
        /// Matches only the single value 0x4D0, whereas Is_4Dx also accepts 0x4D1.
        /// </summary>
        public static bool Is_4D0xx(ushort mAAA)
        {
            return mAAA == 0x4D0;
        }

        public static bool Is_4Dx(ushort mAAA)
        {
            return mAAA == 0x4D0 || mAAA == 0x4D1;
        }

        /// <summary>
        /// The 4xx codes never have this mode. Otherwise the code must have AAA &gt;&gt; 4 == 0x14,
        /// meaning AAA is 0x140..0x14F, and the high nibble of BB picks the state. For example, AAA
        /// 0x145 with BB 0x52 gives nibble 5, so DisableOn. Any other combination gives DisableOff.
        /// </summary>
        public static NbIotState GetStateNbIot(ushort AAA, byte BB)
        {
            if (Is_4xx(AAA)) return NbIotState.DisableOff;
            int[] arrayNBIOT = new int[] { 0, 1, 2, 3 };
            int[] arrayEXNBIOT = new int[] { 4, 5, 6, 9, 10, 11 };

            // AAA >> 4 drops only the lowest hex digit, so this compares the upper two of the
            // three hex digits.
            if (AAA >> 4 == 0x14)
            {
                if (arrayNBIOT.Contains(BB >> 4)) { return NbIotState.EnableOnOff; }
                if (arrayEXNBIOT.Contains(BB >> 4)) { return NbIotState.DisableOn; }
            }

            return NbIotState.DisableOff;
        }

        /// <summary>
        /// Keys are band numbers written in hex and values are the same number in decimal text; for
        /// example, key 0x14 maps to "20". The method returns null when no list applies, so callers
        /// must handle null.
        /// </summary>
        public static Dictionary<int, string> GetNbIotBand(ushort AAA, byte BB)
        {
            if (Is_4xx(AAA)) return null;
            int[] arrayNBIOT = new int[] { 0, 1, 2, 3 };
            int[] arrayEXNBIOT = new int[] { 4, 5, 6, 9, 10, 11 };
            if (AAA >> 4 == 0x14)
            {
                // In manufacture mode the full list is returned for any BB, before the BB-specific
                // lists are considered.
                if (Settings.Manufacture)
                {
                    return new Dictionary<int, string>
                    {
                        // null == auto
                        {0x00, "auto"},
                        {0x01, "1" },  {0x02, "2" },  {0x03, "3"   },  {0x04, "4"  },  {0x05, "5"  },
                                       {0x08, "8" },  {0x0B, "11"  },  {0x0C, "12" },  {0x0D, "13" },
                        {0x11, "17" }, {0x12, "18" },  {0x13, "19"  },  {0x14, "20" },  {0x19, "25" },
                        {0x1A, "26" }, {0x1C, "28" }, {0x1F, "31"  },  {0x42, "66" },  {0x46, "70" },
                    };
                }
                // The BB nibble groups match GetStateNbIot: 0..3 get the shorter list, and 4, 5,
                // 6, 9, 10, 11 get the extended one.
                if (arrayNBIOT.Contains(BB >> 4))
                {
                    return new Dictionary<int, string>
                    {
                        // null == auto
                        {0x00, "auto"},
                        {0x03, "3"   }, {0x08, "8" }, {0x14, "20" }, {0x1C, "28" },
                    };
                }
                if (arrayEXNBIOT.Contains(BB >> 4))
                {
                    return new Dictionary<int, string>
                    {
                        // null == auto
                        {0x00, "auto"},
                        {0x01, "1" }, {0x03, "3"   }, {0x05, "5"  }, {0x08, "8" }, {0x14, "20" }, {0x1C, "28" },
                    };
                }
            }
            // AAA 0 never matches the 0x14 test above, so this branch gives display-only
            // configurations the full band list.
            if (AAA == 0)
            {
                // для отображения конфигурации
                return new Dictionary<int, string>
                    {
                        // null == auto
                        {0x00, "auto"},
                        {0x01, "1" },  {0x02, "2" },  {0x03, "3"   }, {0x04, "4"  }, {0x05, "5"  },  {0x08, "8" }, {0x0B, "11"  }, {0x0C, "12" }, { 0x0D, "13" }, {0x11, "17" }, {0x12, "18" }, {0x13, "19" }, { 0x14, "20" }, {0x19, "25" }, {0x1A, "26" }, {0x1C, "28" }, {0x1F, "31"  }, {0x42, "66" }, {0x46, "70" },
                    };
            }
            return null;
        }

        /// <summary>
        /// Only the two 4Dx codes are checked. For them, a BB high nibble of 5 or 6 means LTE; for
        /// example, BB 0x61 gives 6, so true.
        /// </summary>
        public static bool Is_4Dx_LTE_Enabled(ushort AAA, byte BB)
        {
            if (Is_4Dx(AAA))
            {
                int typeLTE = BB >> 4;
                return typeLTE == 0x5 || typeLTE == 0x6;
            }
            return false;
        }

        /// <summary>
        /// The 4Dx codes rely only on the BB test. Other 4xx codes are always false. For the rest,
        /// bits 4..7 of AAA must equal 5; for example, 0x152 &amp; 0xF0 = 0x50, and shifting right
        /// by 4 gives 5, so true.
        /// </summary>
        public static bool IsLTE_Enabled(ushort AAA, byte BB)
        {
            if (Is_4Dx_LTE_Enabled(AAA, BB)) return true;
            else if (Is_4Dx(AAA)) return false;
            else if (Is_4xx(AAA)) return false;
            return (AAA & 0xF0) >> 4 == 0x5;
        }

        /// <summary>
        /// Returns false for both 4Dx codes whatever BB is, and true for every other code.
        /// </summary>
        public static bool IsLTE_BandEnabled(ushort AAA, byte BB)
        {
            if (Is_4Dx(AAA))
            {
                int typeLTE = BB >> 4;
                if (typeLTE == 0x5 || typeLTE == 0x6)
                {
                    return false;
                }
                else return false;
            }
            return true;
        }

        // null == auto
        public static Dictionary<int, string> GetLTEBand()
        {
            // Keys are band numbers in hex with their decimal text as values; for example, 0x1F
            // maps to "31". Key 0 is automatic selection.
            return new Dictionary<int, string>()
                    {
                         {0x00, "auto"},
                        {0x01, "1" }, {0x03, "3" }, {0x08, "8" }, {0x14, "20" }, {0x1F, "31" },
                    };
        }

        /// <summary>
        /// HH must be at least 0x14 (20), and the middle hex digit of AAA must be 2; for example,
        /// 0x123 &amp; 0xF0 = 0x20. The 4xx codes are excluded first.
        /// </summary>
        public static bool IsGSM_BandEnabled(ushort AAA, byte HH)
        {
            if (Is_4xx(AAA)) return false;
            return (HH >= 0x14 && (AAA & 0xF0) >> 4 == 0x2);
        }

        public static Dictionary<int, string> GetGsmBand()
        {
            // The selected key is written by GetBytes as the second byte of the band slot when
            // IsGSM_BandEnabled and GSM_BandSupply both hold.
            return new Dictionary<int, string>(){
                        {0, "ALL_BAND"},
                        {1, "EGSM_MODE(ext. GSM-900)"},
                        {2, "DCS_MODE(1800)"},
                        {3, "GSM850_MODE"},
                        {4, "PCS_MODE"},
                        {5, "EGSM_DCS_MODE"},
                        {6, "GSM850_PCS_MODE"},
                        {7, "EGSM_PCS_MODE"}
                  };
        }

        /// <summary>
        /// True only for non-4xx codes whose BB high nibble is 4, 5 or 6. GetStateTimeShift below
        /// applies exactly the same test.
        /// </summary>
        public static bool GetStateNamur(ushort AAA, byte BB)
        {
            if (Is_4xx(AAA)) return false;
            int[] arr = new int[] { 4, 5, 6 }; // exNB-IoT на основе subG
            return arr.Contains(BB >> 4);
        }

        /// <summary>
        /// Default uses this result to pick the other archive schedule, sync period, comnType,
        /// offset and QoS.
        /// </summary>
        public static bool GetStateTimeShift(ushort AAA, byte BB)
        {
            if (Is_4xx(AAA)) return false;
            int[] arr = new int[] { 4, 5, 6 }; // exNB-IoT на основе subG
            return arr.Contains(BB >> 4);
        }
        /// <summary>
        /// Tests the middle hex digit of AAA for 7; for example, 0x175 gives true.
        /// </summary>
        public static bool IsWifi(ushort AAA) // проверка БО GSM/WiFi
        {
            if (Is_4xx(AAA)) return false;
            return ((AAA & 0xF0) >> 4 == 0x7);
        }

        /// <summary>
        /// Tests only the low hex digit of BB; for example, BB 0x3A gives true.
        /// </summary>
        public static bool IsAAABB_xxxxA(ushort AAA, byte BB)
        {
            if (Is_4xx(AAA)) return false;
            return (BB & 0x0F) == 0x0A;
        }

        /// <summary>
        /// Parses both codes from the UID and delegates. The UID must have at least 5 characters.
        /// </summary>
        public static bool IsAAABB_11599(string uid)
        {
            ushort AAA = GetAAA(uid);
            byte BB = GetBB(uid);
            return IsAAABB_11599(AAA, BB);
        }

        /// <summary>
        /// Three fixed code pairs. Two of them use AAA 0x4F0, which Is_4xx also matches, so IsModem
        /// and IsModbus check this method before the 4xx tests.
        /// </summary>
        public static bool IsAAABB_11599(ushort AAA, byte bb)
        {
            return (AAA == 0x115 && bb == 0x99) || (AAA == 0x4F0 && bb == 0x10) || (AAA == 0x4F0 && bb == 0x11);
        }

        public static bool IsAAABB_125x9(string uid)
        {
            ushort AAA = GetAAA(uid);
            byte BB = GetBB(uid);
            return IsAAABB_125x9(AAA, BB);
        }

        public static bool IsAAABB_125x9(ushort AAA, byte BB)
        {
            // Accepts exactly AAA 0x125 with BB 0xA9 or 0xB9.
            return AAA == 0x125 && (BB == 0xA9 || BB == 0xB9);
        }

        // Проверка на модемное устройство
        public static bool IsModem(ushort AAA, byte bb)
        {
            // Order matters. The 11599 pairs are excluded first, the 4Dx codes are modems even
            // though they are also 4xx, and the remaining 4xx codes are not.
            if (IsAAABB_11599(AAA, bb)) return false; //StationZond 4F001011FEE24101
            else if (Is_4Dx(AAA)) return true;
            else if (Is_4xx(AAA)) return false;
            // Codes that reach this line are not 4xx, so only the fixed list in IsModem_1xxx9
            // decides.
            return (IsModem_1xxx9(AAA, bb));
        }

        // Проверка на модемное устройство
        public static bool IsModem_1xxx9(ushort AAA, byte BB)
        {
            // Repeats the exclusions of IsModem so that this method can be called on its own, and
            // it returns false for the 4Dx codes that IsModem accepts.
            if (IsAAABB_11599(AAA, BB)) return false; //StationZond 4F001011FEE24101
            else if (Is_4Dx(AAA)) return false;
            else if (Is_4xx(AAA)) return false;
            // Extracts the top hex digit of the three; for example, 0x125 gives 1. BB must also be
            // one of seven values that all end in the hex digit 9.
            int modem = (AAA & 0xF00) >> 8;
            return modem == 0x1 && (BB == 0x09 || BB == 0x19 || BB == 0x29 || BB == 0x69 || BB == 0x79 || BB == 0x89 || BB == 0xC9);
        }

        /// <summary>
        /// Any non-4xx code whose BB low hex digit is neither 9 nor 0 counts as having analog
        /// inputs; for example, BB 0x13 gives 3, so true.
        /// </summary>
        public static bool IsAngIn(ushort AAA, byte BB)
        {
            if (Is_4xx(AAA)) return false;
            var typeAng = BB & 0x0F;
            // Both tests use the same low nibble that IsModem_1xxx9 matches against its ...9
            // values.
            return typeAng != 0x9 && typeAng != 0x0;
        }

        // Проверка на модемное устройство
        public static bool IsModem(string uid)
        {
            // BB is parsed inline with the same hex rule that GetBB uses, from characters 3 and 4.
            ushort AAA = GetAAA(uid);
            byte BB = Byte.Parse(uid.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            return IsModem(AAA, BB);
        }

        // Проверка на виртуальное устройство
        public static bool IsVirtual(string uid)
        {
            // Null or empty returns false. A non-empty UID shorter than 5 characters makes
            // Substring throw.
            if (String.IsNullOrEmpty(uid)) return false;
            // Only the first five characters are checked; they cover the three AAA digits and both
            // BB digits, so the result agrees with the numeric overload.
            String subUin = uid.Substring(0, 5);
            return subUin.Equals("00000");
        }

        // Проверка на виртуальное устройство
        public static bool IsVirtual(ushort AAA, byte BB)
        {
            // The numeric form of the "00000" prefix test.
            return AAA == 0x000 && BB == 0x00;
        }

        // проверка на ModebusCon
        public static bool IsModbus(string uid)
        {
            // Needs a UID long enough for GetHH, which reads characters 11 and 12.
            ushort AAA = GetAAA(uid);
            byte BB = Byte.Parse(uid.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            byte HH = GetHH(uid);
            return IsModbus(AAA, BB, HH);
        }

        public static bool IsModbus(ushort AAA, byte BB, byte HH)
        {
            // The special codes are checked first, and the order decides the result. The 0x4F0
            // pairs are 4xx, yet they return true, and 11599 returns true before the modem
            // exclusion could return false.
            if  ((AAA == 0x4F0) && (BB == 0x10 || BB == 0x11)) return true;   //StatationZond 
            else if (Is_4Dx(AAA)) return true;
            else if (Is_4xx(AAA)) return false;
            else if  (IsAAABB_11599(AAA, BB)) return true;     //StatationZond 4F001011FEE24101
            else if (IsModem_1xxx9(AAA, BB)) return false;
            else if (IsVirtual(AAA, BB)) return true;
            // For the remaining codes, ssEx is the low hex digit of AAA and typeEx is the low hex
            // digit of BB.
            int ssEx = AAA & 0xF;
            int typeEx = BB & 0x0F;
            // With HH >= 20, AAA ending in 0, 1, 3 or 5 qualifies; for example, AAA 0x123 with HH
            // 20 gives ssEx 3, so true.
            if ((HH >= 0x14) && (ssEx == 0x0 || ssEx == 0x1 || ssEx == 0x3 || ssEx == 0x5)) { return true; }
            // With HH < 20, AAA must end in 0 and BB must end in 2 or 6; for example, AAA 0x120
            // with BB 0x06 and HH 19 gives true.
            if ((HH < 0x14) && (ssEx == 0x0) && (typeEx == 0x2 || typeEx == 0x6)) { return true; }
            return false;
        }

        public static bool IsAAABB_xx6xx(string uid)
        {
            // HH comes from GetHH, so the UID must be at least 13 characters long unless character
            // 11 is 'X' or 'F'.
            ushort AAA = GetAAA(uid);
            byte HH = GetHH(uid);
            return IsAAABB_xx6xx(AAA, HH);
        }

        /// <summary>
        /// True when HH &gt;= 20 and the low hex digit of AAA is 6; for example, 0x126. Default
        /// passes the constant 0x14 as HH so that only AAA decides.
        /// </summary>
        public static bool IsAAABB_xx6xx(ushort AAA, byte HH)
        {
            if (Is_4xx(AAA)) return false;
            return (HH >= 0x14 && (AAA & 0x0F) == 0x6);
        }

        /// <summary>
        /// Gives the same answer as IsAAABB_xx6xx, under the proxy name.
        /// </summary>
        public static bool ProxyOff(ushort AAA, byte HH)
        {
            return IsAAABB_xx6xx(AAA, HH);
        }

        public static ushort GetAAA(string uid)
        {
            // The first three UID characters are parsed as hex; for example, "125" gives 0x125.
            // Non-hex characters throw FormatException.
            return ushort.Parse(uid.Substring(0, 3), System.Globalization.NumberStyles.AllowHexSpecifier);
        }

        public static byte GetBB(string uid)
        {
            // Characters 3 and 4 are parsed as one hex byte; for example, "A9" gives 0xA9.
            return byte.Parse(uid.Substring(3, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
        }

        /// <summary>
        /// Reads characters 11 and 12 of the UID, as the existing branch comments describe.
        /// </summary>
        public static byte GetHH(string uid)
        {
            // Branch results: an 'X' or 'F' at character 11 gives 20. An 'X' or 'F' at character
            // 12 gives the digit at 11 times 10 when that digit is '2' or higher (for example, '3'
            // gives 30), and 19 otherwise. If neither applies, the two characters are parsed as
            // decimal; for example, "23" gives 23.
            if (uid[11] == 'X' || uid[11] == 'F')
            {
                // 2 digit
                return 20;
            }
            else if (uid[12] == 'X' || uid[12] == 'F')
            {
                // 3 digits
                if (uid[11] >= '2') return (byte)(byte.Parse(uid[11].ToString(), System.Globalization.NumberStyles.AllowHexSpecifier) * 10);
                else return 19;
            }
            else
            {
                // 4 digits
                return byte.Parse(uid.Substring(11, 2));
            }
        }

        /// <summary>
        /// An 'X' at position 11 of the template matches every UID. Otherwise the two UIDs match
        /// when both characters at position 11 are below '2', or both are '2' or higher.
        /// </summary>
        public static bool IsEqualsHH(string rgUid, string templateUid)
        {
            // procceded X - Х all regs version
            if (templateUid[11] == 'X') return true;
            // procceded  digit - 3digit bootload && 3digit bootload - digit
            else if (((rgUid[11] >= '2') && (templateUid[11] >= '2')) || (rgUid[11] < '2') && (templateUid[11] < '2'))
                return true;
            // Reached only when one character at position 11 is below '2' and the other is not.
            return false;
        }

        /// <summary>
        /// True as soon as one enabled device has one enabled measurement. Disabled devices are
        /// skipped even if their measurements are flagged enabled.
        /// </summary>
        public bool IsModbusOn()
        {
            for (int i = 0; i < modbus.Length; i++)
            {
                if (!modbus[i].enabled) continue;

                for (int j = 0; j < modbus[i].meas.Length; j++)
                {
                    if (modbus[i].meas[j].enabled)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// True for 60..998, for 2095 up to but not including defaultMinSS_4xx, and for
        /// defaultSS_4Dx10 or above. For example, 100 gives true and 50 gives false. The same test
        /// decides whether GetBytes and SetBytes include the threshold block of each modbus record.
        /// </summary>
        public static bool IsModbusPorogEnable(int ss)
        {
            // && binds tighter than ||, so the expression splits into three separate ranges.
            return (ss >= 60 && ss < 999 || ss >= 2095 && ss < GlobalParam.defaultMinSS_4xx || ss >= GlobalParam.defaultSS_4Dx10);
        }
        // установка конфигурации по умолчанию
        private void Default(ushort AAA, byte BB, bool CSD)
        {
            // Runs only from the constructor, after every container exists. It assigns every field
            // that the image carries, so a configuration built without an image still encodes
            // completely. srvId requires the ProgramModel singleton to be ready.
            srvId = Singleton<ProgramModel>.Instance.XmlToolModel.ServerId;
            arcType = 0;
            accounts = "";
            // The CSD flag only chooses the value here; it is also what the byte constructor
            // passes as false.
            simcom_model = CSD ? 8 : 0;
            bool IsModem = RgConfig.IsModem(AAA, BB);
            bool is_11599 = RgConfig.IsAAABB_11599(AAA, BB);
            bool IsVirtual = RgConfig.IsVirtual(AAA, BB);
            // Time-shift codes (BB high nibble 4..6) get schedule type 4, day 24, sync period 4
            // and comnType 2. All other codes get schedule type 2, every 15, and sync period 1.
            if (RgConfig.GetStateTimeShift(AAA, BB))
            {
                comnType = 2;
                offset = 1;
                QoS = 1;
                arcSchedule.type = 4;
                arcSchedule.day = 24;
                arcSchedule.time = 0;
                arcSchedule.weekday = 1;
                timeSyncPeriod = 4;
                arcSchedule.period = 15;
            }
            else
            {
                comnType = 0;
                offset = 0;
                QoS = 0;
                arcSchedule.type = 2;
                arcSchedule.day = 1;
                arcSchedule.weekday = 1;
                arcSchedule.time = 0;
                arcSchedule.period = 15;
                timeSyncPeriod = 1;
            }
            // These overrides run after the branch above. The 11599 kind keeps its schedule type
            // but syncs with period 0 and archives every 60. Virtual devices get schedule type 0
            // and sync period 0.
            if (is_11599)
            {
                timeSyncPeriod = 0;
                arcSchedule.period = 60;
            }
            else if (IsVirtual)
            {
                timeSyncPeriod = 0;
                arcSchedule.type = 0;
            }
            // SNTP addresses and ports default to 0, not to the def* constants above.
            timeSntp1Ip = 0;
            timeSntp1Port = 0;
            timeSntp2Ip = 0;
            timeSntp2Port = 0;
            timeTz = 12;
            timeSavingEnabled = false;

            #region timeSaving
            // Each season entry is zeroed field by field so that no member depends on the defaults
            // of MCKCfgTimeC.
            for (int i = 0; i < timeTzCSeason.Length; i++)
            {
                timeTzCSeason[i] = new MCKCfgTimeC();
                timeTzCSeason[i].month = 0;
                timeTzCSeason[i].week = 0;
                timeTzCSeason[i].weekday = 0;
                timeTzCSeason[i].time = 0;
                timeTzCSeason[i].offset = 0;
            }
            #endregion
            // timeNightBeg 1380 lies above timeNightEnd 240, so the night interval wraps past the
            // point where the values restart.
            timeNightBeg = 1380;
            timeNightEnd = 240;

            for (int i = 0; i < simCard.Length; i++)
            {
                simCard[i] = new MCKCfgSimCard();
                // pinCode -1 is written as all ones in the 2 bytes that SetBytes reads back for
                // it.
                simCard[i].pinCode = -1;
                simCard[i].phone = "";
                simCard[i].apnName = "";
                simCard[i].apnLogin = "";
                simCard[i].apnPass = "";
            }
            dcPhone = "";
            // nb_iot becomes 1 only for DisableOn (BB high nibble 4, 5, 6, 9, 10 or 11 with AAA
            // 0x14x). EnableOnOff and DisableOff both give 0.
            NbIotState nb_iot_state = GetStateNbIot(AAA, BB);
            nb_iot = (byte)(nb_iot_state == NbIotState.DisableOn ? 1 : 0);
            band = 0;
            lte_type = 0;
            lte_band = 0;
            gsm_band = 0;
            userPhone = "";
            typeServer = 0;
            dcIp = 0;
            dcPort = 0;
            dcIp2 = 0;
            dcPort2 = 0;
            sms = 0;
            // The default SMS password fills exactly the 4 bytes reserved for it in the image.
            smsPass = "1234";
            for (int i = 0; i < smsPhone.Length; i++)
            {
                smsPhone[i] = new ArrayOfString { value = "" };
            }
            for (int i = 0; i < ac.Length; i++)
            {
                ac[i] = new MCKCfgAlarmC();
                ac[i].flags = 0;
                ac[i].phone = "";
                ac[i].email = "";
            }
            chnlType = 0;
            chnlCsd = 0;
            chnlCsdPhoneD = "";
            chnlDeviceIp = 0;
            chnlServerPort = 0;
            chnlIp = 0;
            chnlPort = 0;
            // Virtual devices get channel schedule type 5, which GetBytes encodes with day 1 and
            // time 0, like type 0.
            chnlSchedule.type = (byte)(IsVirtual ? 5 : 0);
            chnlSchedule.day = 1;
            chnlSchedule.weekday = 1;
            chnlSchedule.time = 0;
            chnlSchedule.period = 15;
            // Modems get a channel timeout of 180 and all other codes 120. The prx entries below
            // use the same rule.
            chnlTimeout = IsModem ? (ushort)180 : (ushort)120;
            chnlProtocol = 0;
            chnlSendId = 0;
            chnlSendIMEI = 0;
            chnlSendRSSI = 0;
            chnlRecvUserId = 0;
            chnlDevId = "";
            chnlUserId = "";
            // ssEx is the low hex digit of AAA. It maps to uartType as 1 → 0, 2 → 2, 5 → 5,
            // anything else → 1; for example, AAA 0x125 gives uartType 5.
            int ssEx = AAA & 0xF;
            uartType = ssEx == 1 ? (byte)0 : ssEx == 2 ? (byte)2 : ssEx == 5 ? (byte)5 : (byte)1;
            uartBaudrate = 115200;
            uartDatabits = 8;
            uartParity = 0;
            uartStopbits = 1;
            uartExtCtlEn = false;
            #region csd
            for (int i = 0; i < chnlCsdPhoneA.Length; i++)
            {
                chnlCsdPhoneA[i] = new ArrayOfString { value = "" };
            }
            #endregion
            // The proxy channel starts with the same UART rule and timeout as the main channel,
            // and with schedule type 5.
            for (int i = 0; i < prx.Length; i++)
            {
                prx[i] = new MCKCfgProxyChannel
                {
                    chnlIp = 0,
                    chnlPort = 0,
                    shd = new MCKCfgSchedule { type = 5, day = 1, weekday = 1, period = 15, time = 0 },
                    chnlTimeout = IsModem ? (ushort)180 : (ushort)120,
                    chnlProtocol = 0,
                    uartType = ssEx == 1 ? (byte)0 : ssEx == 2 ? (byte)2 : ssEx == 5 ? (byte)5 : (byte)1,
                    uartBaudrate = 115200,
                    uartDatabits = 8,
                    uartParity = 0,
                    uartStopbits = 1
                };
                // The non-short-circuit | on two bools gives the same result as ||. Both the 11599
                // kind and virtual devices turn the proxy schedule to type 0.
                if (is_11599 | IsVirtual)
                {
                    prx[i].shd.type = 0;
                }
            }
            // For virtual devices prxModbus.ModbusIn follows IsVirtual; its other settings are
            // fixed.
            uartDiagInfoEn = true;
            splitter = 0;
            valvora_slave = 0;
            prxModbus.AngCntDscIn = false;
            prxModbus.ModbusIn = (IsVirtual);
            prxModbus.Tech = false;
            prxModbus.typeSchedule = 600;
            prxModbus.timeout = 10;
            prxModbus.cntPooling = 1;
            prxModbus.serviceIp = 0;
            prxModbus.servicePort = 0;

            #region dscIn
            // Every one of the 11 inputs gets archive on and alarm 3 | 16 = 19, which sets bits 0,
            // 1 and 4. The descriptions embed the 1-based number, so dsc[7] is "D8".
            for (int i = 0; i < dsc.Length; i++)
            {
                dsc[i] = new MCKCfgDscIn();
                // Only inputs 2..4 start enabled, and none do on virtual devices. Inputs 2..4 also
                // get bounce 0, while the rest get 4.
                dsc[i].enabled = !IsVirtual && (i > 1 && i < 5);
                dsc[i].bounce = i > 1 && i < 5 ? (byte)0 : (byte)4;
                dsc[i].archive = true;
                dsc[i].typeD8 = 0; // "Блокировка силового ключа"
                dsc[i].alarm = (byte)(3 | 16);
                dsc[i].lowLvlDesc = string.Format("D{0}_Контакт замкнут", i + 1);
                dsc[i].highLvlDesc = string.Format("D{0}_Контакт разомкнут", i + 1);
                dsc[i].leadingDesc = string.Format("D{0}_Контакт разомкнулся", i + 1);
                dsc[i].trailingDesc = string.Format("D{0}_Контакт замкнулся", i + 1);
                dsc[i].leadingMsg = "";
                dsc[i].trailingMsg = "";
                // Inputs 2..4 replace the generic contact texts with fixed status texts.
                if (i == 2)
                {
                    dsc[i].lowLvlDesc = "корпус открыт";
                    dsc[i].highLvlDesc = "корпус закрыт";
                }
                else if (i == 3)
                {
                    dsc[i].lowLvlDesc = "нет активности";
                    dsc[i].highLvlDesc = "-";
                }
                else if (i == 4)
                {
                    dsc[i].lowLvlDesc = "питание от внешнего источника";
                    dsc[i].highLvlDesc = "питание от встроенной батареи";
                }
            }
            #endregion

            // All five outputs start disabled, with typeInOn and typeInOff both 1. GetBytes packs
            // these into the high nibble of their rule bytes.
            for (int i = 0; i < dscOut.Length; i++)
            {
                dscOut[i] = new MCKCfgDscOut
                {
                    enabled = false,
                    archive = true,
                    alarm = 0,
                    typeInOn = 1,
                    numInOn = 0,
                    numEventOn = 0,
                    typeInOff = 1,
                    numInOff = 0,
                    numEventOff = 0
                };
            }
            angPeriod = 15;
            // angDelay starts at Delay11599 for every code, not only for the 11599 kind.
            angDelay = Delay11599;
            #region angIn
            for (int i = 0; i < ang.Length; i++)
            {
                ang[i] = new MCKCfgAngIn();
                ang[i].enabled = false;
                ang[i].deviceType = 2;
                ang[i].unit = 3; // "бар"
                // The low hex digit of BB picks the measurer: 3 → 1, 5 → 2, anything else → 0. For
                // example, BB 0x25 gives 2. All 12 inputs receive the same value.
                ang[i].measurer = (byte)((BB & 0x0F) == 0x3 ? 1 : ((BB & 0x0F) == 0x5 ? 2 : 0)); // 4-20mA или 0,4-2,0V или 20-4mA или 2,0-0,4V
                ang[i].signal = 0;
                ang[i].maxValue = 0;
                ang[i].minValue = 0;
                ang[i].archive = true;
                ang[i].consumeLess = 0;
                ang[i].consumeLessMsg = "";
                ang[i].consumeMore = 0;
                ang[i].consumeMoreMsg = "";
                ang[i].consumeAlarm = true;
                ang[i].rateDec = 0;
                ang[i].rateDecMsg = "";
                ang[i].rateInc = 0;
                ang[i].rateIncMsg = "";
                ang[i].rateAlarm = true;

            }
            #endregion
            // The temperature channel is on by default except for the 11599 kind and virtual
            // devices.
            if (is_11599 | IsVirtual) angT.enabled = false; else angT.enabled = true;
            angT.archive = true;
            angT.consumeLessEnabled = false;
            angT.consumeLess = 0;
            angT.consumeLessMsg = "";
            angT.consumeMoreEnabled = false;
            angT.consumeMore = 0;
            angT.consumeMoreMsg = "";
            angT.alarm = true;
            // The battery channel is off (not archived, no initial charge) for the BB sets listed
            // in AdcSettings and for virtual devices, and on otherwise. The 11599 kind is forced
            // back on below.
            if ((AdcSettings.get_arrBBwithAng345T(AAA, BB, 0x14) || AdcSettings.get_arrBBwithAng345_11_12_T(AAA, BB, 0x00) || AdcSettings.get_arrBBwithAng345_12_T(AAA, BB, 0x00)) || IsVirtual)
            {
                angC.enabled = false;
                angC.archive = false;
                angC.initChargeValueEnabled = false;
            }
            else
            {
                angC.enabled = true;
                angC.archive = true;
                angC.initChargeValueEnabled = true;
            }
            // GetDefaultBattType derives the type from BB alone. The quantity below is derived
            // from the BB high nibble.
            angC.battType = GetDefaultBattType(BB); 
            // BB high nibble 1 gives 1 + 1 = 2 batteries, since BB >> 4 is 1; for example, BB 0x15
            // gives 2. High nibble 9 gives 2. Any other nibble gives 1.
            var bqt = BB & 0xF0;
            angC.battQuantity = 1;
            if (bqt == 0x10) angC.battQuantity += (byte)(BB >> 4);
            else if (bqt == 0x90) angC.battQuantity = 2;
            angC.alarm = true;
            angC.consumeLessMsg = "";
            angC.initChargeValue = 100;
            // The 11599 kind always gets an enabled, archived battery channel with one battery and
            // no initial charge value, whatever the AdcSettings test above decided.
            if (is_11599)
            {
                angC.enabled = true;
                angC.archive = true;
                angC.initChargeValueEnabled = false;
                angC.battQuantity = 1;
            }

            cntPeriod = 15;
            #region cntIn
            // Only cntDelay[0] reaches the image when actual < 16. The other two are written from
            // 16 on.
            cntDelay[0] = new ArrayOfBytes { value = 3 };
            cntDelay[1] = new ArrayOfBytes { value = 3 };
            cntDelay[2] = new ArrayOfBytes { value = 5 };
            for (int i = 0; i < cnt.Length; i++)
            {
                cnt[i] = new MCKCfgCntIn();
                cnt[i].enabled = false;
                cnt[i].deviceType = 0;
                cnt[i].unit = 0;
                cnt[i].scale = 1;
                cnt[i].count = 0;
                cnt[i].archive = true;
                cnt[i].consumeLessEnabled = false;
                cnt[i].consumeLess = 0;
                cnt[i].consumeLessMsg = "";
                cnt[i].consumeMoreEnabled = false;
                cnt[i].consumeMore = 0;
                cnt[i].consumeMoreMsg = "";
                cnt[i].consumeNightEnabled = false;
                cnt[i].consumeNight = 0;
                cnt[i].consumeNightMsg = "";
                cnt[i].consumeAlarm = true;
                cnt[i].rateDec = 0;
                cnt[i].rateDecMsg = "";
                cnt[i].rateInc = 0;
                cnt[i].rateIncMsg = "";
                cnt[i].rateAlarm = true;
                cnt[i].initValueEnabled = false;
                cnt[i].initValue = 0;
                cnt[i].counterType = 0;
            }
            #endregion
            // With HH fixed at 0x14, only a low AAA hex digit of 6 makes this true.
            bool isModbus = RgConfig.IsAAABB_xx6xx(AAA, 0x14);
            #region modbusCommon
            modbusCommon.uartType = 1;
            modbusCommon.splitter = 0;
            modbusCommon.protocol = 0;
            modbusCommon.uartBaudrate = 9600;
            modbusCommon.uartDatabits = 8;
            modbusCommon.uartParity = 0;
            modbusCommon.uartStopbits = 1;
            modbusCommon.delay = 5000;
            modbusCommon.period = 1;
            modbusCommon.periodInSec = false;
            modbusCommon.timeout = 5000;
            // Every device slot gets addr 1. Device and measurement flags keep whatever
            // MCKCfgModbusDevice sets at construction.
            for (int i = 0; i < modbus.Length; i++)
            {
                modbus[i] = new MCKCfgModbusDevice();
                modbus[i].addr = 1;
            }
            // AAA ending in 6 switches to protocol 1 on uartType 6 and presets measurement 0 of
            // devices 0 and 1 without enabling them. The 11599 kind instead enables device 0 with
            // two measurements at registers 2 and 4.
            if (isModbus)
            {
                modbusCommon.protocol = 1;
                modbusCommon.uartType = 6;
                modbusCommon.uartBaudrate = 9600;
                modbusCommon.uartDatabits = 8;
                modbusCommon.uartParity = 0;
                modbusCommon.uartStopbits = 1;
                modbusCommon.delay = 5000;
                modbusCommon.period = 1;
                modbusCommon.periodInSec = false;
                modbusCommon.timeout = 5000;
                modbus[0].addr = 1;
                modbus[0].meas[0].type = 12;
                modbus[0].meas[0].unit = 6;
                modbus[0].meas[0].fmt = 0;//Float
                modbus[0].meas[0].addr = 1;
                modbus[1].addr = 1;
                modbus[1].meas[0].type = 12;
                modbus[1].meas[0].unit = 6;
                modbus[1].meas[0].fmt = 0;//Float
                modbus[1].meas[0].addr = 1;
            }
            else if (is_11599)
            {
                // The 11599 kind uses Delay11599 for both the modbus delay and the timeout. The
                // two measurements have bigEnd 1, which GetBytes puts at bit 6 of the FF byte.
                modbusCommon.protocol = 0;
                modbusCommon.uartType = 1;
                modbusCommon.uartBaudrate = 9600;
                modbusCommon.uartDatabits = 8;
                modbusCommon.uartParity = 0;
                modbusCommon.uartStopbits = 1;
                modbusCommon.period = 1;
                modbusCommon.periodInSec = false;
                modbusCommon.delay = Delay11599;
                modbusCommon.timeout = Delay11599;
                modbus[0].enabled = true;
                modbus[0].addr = 1;
                modbus[0].meas[0].enabled = true;
                modbus[0].meas[0].type = 3;
                modbus[0].meas[0].unit = 0x0B;
                modbus[0].meas[0].fmt = 0;//Float
                modbus[0].meas[0].addr = 2;
                modbus[0].meas[0].bigEnd = 1;
                modbus[0].meas[0].typeReg = 0;// HoldRegister
                modbus[0].meas[1].enabled = true;
                modbus[0].meas[1].type = 4;
                modbus[0].meas[1].unit = 5;
                modbus[0].meas[1].fmt = 0;//Float
                modbus[0].meas[1].addr = 4;
                modbus[0].meas[1].bigEnd = 1;
                modbus[0].meas[1].typeReg = 0;// HoldRegister
            }
            #endregion
        }

        /// <summary>
        /// BB 0x5A is checked before the nibble rules; otherwise its high nibble 0x50 would give
        /// type 4 instead of 5.
        /// </summary>
        public static byte GetDefaultBattType(int bb)
        {
            if (bb == 0x5A)
            {
                return 5;
                //CELL_TL_5905_14AH_12V_2шт
            }
            else
            {
                // High nibble 0x20, 0x30 or 0x60 gives 2. High nibble 0x50 or BB 0xA2/0xA8 gives
                // 4. High nibble 0x40 or BB 0xB2, 0xB8 or 0x99 gives 5. Everything else gives 1.
                var battTypeEx = bb & 0xF0;
                if (battTypeEx == 0x20 || battTypeEx == 0x30 || battTypeEx == 0x60) return 2;
                //CELL_Li_18AH_7.2V_1шт или CELL_Li_18AH_7.2V_2шт или CELL_Li_18AH_7.2V_3шт
                else if (battTypeEx == 0x50 || bb == 0xA2 || bb == 0xA8) return 4;
                //CELL_Li_5AH_7.2v_1шт или CELL_Li_5AH_7.2v_2шт или CELL_Li_5AH_7.2v_3шт
                else if (battTypeEx == 0x40 || bb == 0xB2 || bb == 0xB8 || bb == 0x99) return 5; //CELL_TL_5905_14AH_12V_1шт
                else return 1; //CELL_Li_55AH_3.52v_1шт или s.xt=10
            }
        }

        // Получение указанного параметра
        private object GetFieldObject(ref string param)
        {
            // Walks every dotted segment except the last one and returns the object that owns the
            // final field. Through ref, param is cut down to that final name, which is why the
            // indexer passes it by ref and then looks the field up on the returned object.
            if (string.IsNullOrEmpty(param)) return null;
            object retval = this;
            // A name without a dot leaves the loop at once, so the owner is this object and param
            // stays the whole name.
            int idx = param.IndexOf('.');
            while (idx != -1)
            {
                // A '[' is looked for only before the current dot, so the index belongs to the
                // segment being walked and not to a later one.
                int ai = param.IndexOf('[', 0, idx);
                if (ai == -1)
                {
                    // go to obj
                    retval = retval.GetType().GetField(param.Substring(0, idx))?.GetValue(retval);
                }
                else
                {
                    // need be
                    if (param[idx - 1] != ']') throw new System.FormatException("']' missing");
                    // For "ang[3].unit": the dot is at 6 and '[' at 3, so the index text is
                    // Substring(4, 6-3-2) = "3". The array ang is fetched, element 3 becomes the
                    // owner, and param becomes "unit".
                    int i = -1;
                    // parse index
                    if (!Int32.TryParse(param.Substring(ai + 1, idx - ai - 2), out i)) throw new System.FormatException("invalid index value");
                    // A missing array field or an index at or past Length returns null, which the
                    // indexer treats as "no such parameter".
                    var array = retval.GetType().GetField(param.Substring(0, ai))?.GetValue(retval) as Array;
                    if (array != null && array.Length > i)
                    {
                        retval = array.GetValue(i);
                    }
                    else
                    {
                        return null;
                    }
                }
                // go parse next
                param = param.Substring(idx + 1);
                // A trailing dot, as in "arcSchedule.", throws FormatException, which the indexer
                // catches and logs.
                if (param.Length == 0) throw new System.FormatException("parameter name missing");
                idx = param.IndexOf('.');
            }
            return retval;
        }

        public string this[string param]
        {
            get
            {
                try
                {
                    // param now holds only the last segment, and obj is its owner.
                    var obj = GetFieldObject(ref param);
                    if (obj != null)
                    {
                        // Reads by field name on the owner. An unknown name or a null value
                        // returns null rather than throwing.
                        var r = obj.GetType().GetField(param)?.GetValue(obj);
                        return r != null ? r.ToString() : null;
                    }
                }
                catch (Exception e)
                {
                    Console.Write(param + " " + e.Message);
                }
                return null;
            }
            set
            {
                try
                {
                    object obj = GetFieldObject(ref param);
                    if (obj != null)
                    {
                        // An unknown final name is ignored silently, with nothing logged.
                        FieldInfo fi = obj.GetType().GetField(param);
                        if (fi == null)
                        {
                            return;
                        }
                        // Strings are assigned as given. Every other type is converted through its
                        // own static Parse(string).
                        if (fi.FieldType.Equals(typeof(string)))
                        {
                            fi.SetValue(obj, value);
                        }
                        else
                        {
                            try
                            {
                                // Finds the static Parse(string) of the field type by reflection;
                                // for example, a ushort field turns "15" into 15 through
                                // UInt16.Parse. A type with no such method leaves mi null, the
                                // call throws, and the inner catch logs it without changing the
                                // field.
                                MethodInfo mi = fi.FieldType.GetMethod("Parse", new Type[] { typeof(string) });
                                object f = mi.Invoke(null, new object[1] { value });
                                fi.SetValue(obj, f);
                            }
                            catch (Exception e)
                            {
                                Console.Write(param + " " + e.Message);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.Write(param + " " + e.Message);
                }
            }
        }
        #region Методы кодирования/декодирования конфигурации
        private static float AngCalculate(float eMin, float eMax, float fMin, float fMax, float fMe)
        {
            return (eMin + (eMax - eMin) * (fMe - fMin) / (fMax - fMin));
        }
        
        // рассчет произ. в %/мин.
        private static float AngRateCalculate(float eMin, float eMax, float fMin, float fMax, float fMe)
        {
            return (eMax - eMin) * (fMe) / (fMax - fMin);
        }

        // чтение данных из файла заряда батарей
        private ushort[,,] GetChargeData()
        {
            // The table is indexed [side, row, column] with 2 sides, 7 rows and 5 values each. It
            // stays all zero when no matching section exists or the file cannot be read.
            var data = new ushort[2, 7, 5];
            int side = -1;
            int y = 0;
            int x = 0;
            try
            {
                // The relative name "charge.cfg" is resolved against the process's current
                // directory.
                using (StreamReader r = new StreamReader("charge.cfg"))
                {
                    while (r.Peek() >= 0)
                    {
                        string line = r.ReadLine();
                        // Empty lines are skipped before line[0] is read, so blank lines between
                        // sections do not throw.
                        if (line.Length == 0) continue;
                        // A header line needs at least four characters. Characters 1 and 2 must be
                        // the digits that StringExtensions.digits gives for battQuantity and
                        // battType, and character 3 is 'a' for side 0 or 's' for side 1. Any other
                        // header turns row filling off until the next match.
                        if (line[0] == '[')
                        {
                            // for chek
                            if (line[1] == ConversionExtensions.StringExtensions.digits[angC.battQuantity & 0xF] && line[2] == ConversionExtensions.StringExtensions.digits[angC.battType & 0xF] && (line[3] == 'a' || line[3] == 's'))
                            {
                                // write to data
                                side = line[3] == 'a' ? 0 : 1;
                                // A new matching section restarts at row 0. A later section for
                                // the same side overwrites rows the earlier one filled.
                                y = x = 0;
                            }
                            else side = -1;
                        }
                        else if (side != -1 && y < data.GetLength(1))
                        {
                            // Values may be separated by tabs, spaces or commas. Empty pieces
                            // between two separators still use up a column, because TryParse
                            // stores 0 for them.
                            x = 0;
                            foreach (string component in line.Split(new char[] { '\t', ' ', ',' }))
                            {
                                // TryParse writes 0 into the cell when the text is not a valid
                                // ushort, so a bad value reads as zero rather than aborting.
                                ushort.TryParse(component, out data[side, y, x]);
                                // At most 5 values per row are kept. Extra values on a line are
                                // ignored.
                                if (++x >= data.GetLength(2))
                                {
                                    break;
                                }
                            }
                            // The row counter advances even for a line whose values all failed to
                            // parse. Rows past the seventh are dropped by the check above.
                            ++y;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.Write(e.Message);
            }
            // A read error is only logged, and the table is returned as far as it was filled.
            return data;
        }
        public byte[] GetBytes(string uin, byte ss_fw)
        {
            // The codes and the firmware number come from the uin passed in, not from the fields,
            // so the same object can be encoded for different devices.
            ushort AAA = GetAAA(uin);
            byte BB = GetBB(uin);
            byte HH = RgConfig.GetHH(uin);
            bool isMdm = RgConfig.IsModem(AAA, BB);
            // actual decides every optional block below. SetBytes must compute the same value from
            // the same UID and firmware byte, or the reads fall out of step.
            var actual = GlobalParam.GetActualFwId(uin, ss_fw);
            // Fields go out in a fixed order with BinaryWriter's little-endian encoding: a ushort
            // takes 2 bytes, an int 4 bytes and a bool 1 byte. The order must match SetBytes field
            // for field.
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter bwr = new BinaryWriter(stream))
            {
                int @int = 0;
                byte mask = 0;

                // This optional leading byte moves every later offset by one, so a decoder must
                // use the same firmware rule to find the battery byte.
                if (actual >= GlobalParam.defaultMinSS_4Dx)
                    bwr.Write((byte)simcom_model);

                // Battery quantity goes in the high nibble and type in the low nibble; for
                // example, quantity 2 with type 4 gives 0x24. A quantity above 15 loses its upper
                // bits in the byte cast.
                bwr.Write((byte)((angC.battQuantity << 4) | (angC.battType & 0xF)));
                bwr.Write(arcType);
                // Every schedule type writes exactly 1 byte and then a 2-byte value, which is why
                // SetBytes always reads 3 bytes after the type. For example, type 2 every 15 gives
                // 01 0F 00.
                bwr.Write(arcSchedule.type);
                // Types 0 and 5 carry no data, and type 2 uses only the value word for its period.
                // In each case the first byte is a constant 1.
                if (arcSchedule.type == 0 || arcSchedule.type == 5) //никогда или только по запросу
                {
                    bwr.Write((byte)1);
                    bwr.Write((UInt16)0);
                }
                else if (arcSchedule.type == 2) //каждые n минут +
                {
                    bwr.Write((byte)1);
                    bwr.Write(arcSchedule.period);
                }
                else if (arcSchedule.type == 1) //ежедн в xxx:yy +
                {
                    bwr.Write((byte)1);
                    // When arcType is nonzero the time is sent as 0. SetBytes applies the same
                    // rule when it reads.
                    bwr.Write((UInt16)(arcType == 0 ? arcSchedule.time : 0));
                }
                else if (arcSchedule.type == 3) //еженед.неделя d время xx:yy +
                {
                    bwr.Write(arcSchedule.weekday);
                    bwr.Write((UInt16)(arcType == 0 ? arcSchedule.time : 0));
                }
                else if (arcSchedule.type == 4) //день d время xx:yy +
                {
                    bwr.Write(arcSchedule.day);
                    bwr.Write((UInt16)(arcType == 0 ? arcSchedule.time : 0));
                }

                // offset and QoS are one byte each.
                if (actual >= 20)
                {
                    // 09.09.2020
                    bwr.Write(offset);
                    bwr.Write(QoS);
                }

                // Bit 7 is the enable flag and the low 7 bits are the value; for example, 100
                // enabled gives 100 | 0x80 = 0xE4. SetBytes splits it with 0x80 and 0x7F, so
                // values above 127 do not round-trip.
                if (actual >= 24)
                {
                    // "замена начального значения разряда батареи"
                    if (angC.initChargeValueEnabled) bwr.Write((byte)(angC.initChargeValue | 0x80)); // вкл. 1-й бит
                    else bwr.Write((byte)(0));
                }

                // Code page 1251 gives one byte per character, so an accounts string of up to 64
                // characters becomes exactly 64 bytes.
                if (actual >= 31)
                    bwr.Write(System.Text.Encoding.GetEncoding(1251).GetBytes(accounts.PadRight(64, '\0')));

                // Sync period, both SNTP address/port pairs and the zone byte follow in this
                // order: 1 + 4 + 2 + 4 + 2 + 1 bytes.
                bwr.Write(timeSyncPeriod);
                bwr.Write(timeSntp1Ip);
                bwr.Write(timeSntp1Port);
                bwr.Write(timeSntp2Ip);
                bwr.Write(timeSntp2Port);
                bwr.Write(timeTz);
                #region timeSaving
                {
                    for (int i = 0; i < timeTzCSeason.Length; i++)
                    {
                        @int = timeTzCSeason[i].week << 23;
                        @int |= timeTzCSeason[i].weekday << 20;
                        @int |= timeTzCSeason[i].month << 16;
                        @int |= (timeTzCSeason[i].time / 60) << 11;
                        @int |= (timeTzCSeason[i].time % 60) << 5;
                        @int |= ((timeTzCSeason[i].offset >= 0 ? 0 : 1) << 4);
                        @int |= Math.Abs(timeTzCSeason[i].offset) & 0xF;
                        bwr.Write((Int32)0);
                    }
                }
                #endregion
                // The night end is written before the night begin; SetBytes reads them in the same
                // order.
                bwr.Write(timeNightEnd);
                bwr.Write(timeNightBeg);
                bwr.Write(comnType);
                // SetBytes reads 8 bytes back at this position, so the hex ServerId must convert
                // to exactly 8 bytes.
                bwr.Write(ConversionExtensions.StringExtensions.StrHEX2Bin(Singleton<ProgramModel>.Instance.XmlToolModel.ServerId));
                // SetBytes reads 2 bytes per PIN as Int16, so pinCode must encode to 2 bytes here.
                for (int i = 0; i < 2; i++) bwr.Write(simCard[i].pinCode);
                // ToBinPhone always returns 8 bytes for the phone formats it accepts, and throws
                // FormatException for any other format, which aborts the whole encode.
                for (int i = 0; i < 2; i++) bwr.Write(ToBinPhone(simCard[i].phone));
                // Each APN text is padded to 21 ASCII bytes. A longer string adds bytes and shifts
                // the layout, and SetBytes keeps at most 20 printable characters.
                for (int i = 0; i < 2; i++) bwr.Write(System.Text.Encoding.ASCII.GetBytes(simCard[i].apnName.PadRight(21, '\0')));
                for (int i = 0; i < 2; i++) bwr.Write(System.Text.Encoding.ASCII.GetBytes(simCard[i].apnLogin.PadRight(21, '\0')));
                for (int i = 0; i < 2; i++) bwr.Write(System.Text.Encoding.ASCII.GetBytes(simCard[i].apnPass.PadRight(21, '\0')));
                bwr.Write(ToBinPhone(dcPhone));
                bwr.Write(dcIp); //Ip = (ext_addr.A1 << 24) | (ext_addr.A2 << 16) | (ext_addr.A3 << 8) | ext_addr.A4;                
                bwr.Write(dcPort);
                @int = 0;
                // The four phones are written first and their flags packed after them: entry i
                // uses bits 2i and 2i+1. For example, flags 3 on ac[1] gives 0x0C.
                for (int i = 0; i < ac.Length; i++)
                {
                    // телефоны оповещений настроить руками.
                    bwr.Write(ToBinPhone(ac[i].phone));
                    // Each shifted value is cast to byte before the OR, so only bits 0..7 survive.
                    // That is enough for 4 entries of 2 bits.
                    @int |= ((byte)(ac[i].flags << (2 * i)));
                }
                // One byte carries all four flag pairs.
                bwr.Write((byte)@int); //Flags in up20
                // From actual 20 on, the user phone is written first and then exactly one two-byte
                // band pair, with the same choice rules that SetBytes uses when reading.
                if (actual >= 20)
                {
                    //IoT4.09.2020
                    bwr.Write(ToBinPhone(userPhone));
                    // The LTE test comes first, so a code that qualifies for both LTE and GSM
                    // writes lte_type/lte_band.
                    if ((IsLTE_Enabled(AAA, BB) && GlobalParam.LTEBandSupply(actual, isMdm)))
                    {
                        bwr.Write(lte_type);
                        bwr.Write(lte_band);
                    }
                    else if (IsGSM_BandEnabled(AAA, HH) && GlobalParam.GSM_BandSupply(actual))
                    {
                        bwr.Write((byte)0); //CNMP=2 AUTO MODE
                        bwr.Write(gsm_band); //CBAND
                    }
                    else
                    {
                        bwr.Write(nb_iot);
                        bwr.Write(band);
                    }
                }
                // Для 4.02 bootload
                if (GlobalParam.TwoServersSupply(actual))
                {
                    // typeServer goes out as 1 byte, then the 4-byte second address and the 2-byte
                    // second port.
                    bwr.Write((byte)typeServer);
                    bwr.Write(dcIp2);
                    bwr.Write(dcPort2);
                }
                // >=CFW 4.03
                if (actual >= GlobalParam.defaultSS_4Dx04)
                {
                    // sms is narrowed to one byte. The password is padded to 4 bytes, and each of
                    // the five phones takes 8.
                    bwr.Write((byte)sms);
                    bwr.Write(System.Text.Encoding.ASCII.GetBytes(smsPass.PadRight(4, '\0')));
                    for (int i = 0; i < smsPhone.Length; i++)
                    {
                        bwr.Write(ToBinPhone(smsPhone[i].value));
                    }
                }
                //Oldproto
                if (actual <= 999)
                {
                    // Single-channel layout: 18 bytes made of address, port, schedule type, day
                    // byte, time word, timeout, protocol and four UART bytes.
                    bwr.Write(chnlIp);
                    bwr.Write(chnlPort);
                    bwr.Write(chnlSchedule.type);
                    @int = GetScheduleDay(chnlSchedule);
                    bwr.Write((byte)@int);
                    @int = GetScheduleTime(chnlSchedule);
                    bwr.Write((UInt16)@int);
                    bwr.Write(chnlTimeout);
                    bwr.Write(chnlProtocol);
                    bwr.Write(uartType);
                    // The baud rate is written as its position in GlobalParam.sUartBaud. A rate
                    // missing from that array gives IndexOf -1, which the byte cast turns into
                    // 255.
                    bwr.Write((byte)Array.IndexOf(GlobalParam.sUartBaud, uartBaudrate));
                    // The code index is databits + (parity ? 1 : 0) - 7. With 8 data bits and no
                    // parity, index 1 gives code 0. With 8 and parity, index 2 gives 1. With 7 and
                    // no parity, index 0 gives 2. Any total outside 7..9 throws
                    // IndexOutOfRangeException.
                    bwr.Write(new byte[] { 2, 0, 1 }[uartDatabits + (uartParity == 0 ? 0 : 1) - 7]);
                    bwr.Write(uartParity);
                    bwr.Write(uartStopbits);
                }
                else
                {
                    // Two-channel layout: each item is written for the main channel and then
                    // straight away for prx[0], so SetBytes reads the items as pairs.
                    bwr.Write(chnlIp);
                    bwr.Write(prx[0].chnlIp);
                    bwr.Write(chnlPort);
                    bwr.Write(prx[0].chnlPort);
                    bwr.Write(chnlSchedule.type);
                    bwr.Write(prx[0].shd.type);
                    @int = GetScheduleDay(chnlSchedule);
                    bwr.Write((byte)@int);
                    @int = GetScheduleDay(prx[0].shd);
                    bwr.Write((byte)@int);
                    @int = GetScheduleTime(chnlSchedule);
                    bwr.Write((UInt16)@int);
                    @int = GetScheduleTime(prx[0].shd);
                    bwr.Write((UInt16)@int);
                    bwr.Write(chnlTimeout);
                    bwr.Write(prx[0].chnlTimeout);
                    bwr.Write(chnlProtocol);
                    // The proxy protocol byte exists only for 4Dx firmware numbers, so this branch
                    // is one byte shorter below that.
                    if (actual >= GlobalParam.defaultMinSS_4Dx)
                        bwr.Write(prx[0].chnlProtocol);
                    bwr.Write(uartType);
                    bwr.Write((byte)Array.IndexOf(GlobalParam.sUartBaud, uartBaudrate));
                    bwr.Write((byte)Array.IndexOf(GlobalParam.sUartBaud, prx[0].uartBaudrate));
                    // The main and proxy data-bit codes use the same {2, 0, 1} table, each with
                    // its own parity value.
                    bwr.Write(new byte[] { 2, 0, 1 }[uartDatabits + (uartParity == 0 ? 0 : 1) - 7]);
                    bwr.Write(new byte[] { 2, 0, 1 }[prx[0].uartDatabits + (prx[0].uartParity == 0 ? 0 : 1) - 7]);
                    bwr.Write(uartParity);
                    bwr.Write(prx[0].uartParity);
                    bwr.Write(uartStopbits);
                    bwr.Write(prx[0].uartStopbits);
                }
                //unified
                bwr.Write(uartExtCtlEn);
                // Both UART flags are bools and take one byte each, for both layouts.
                bwr.Write(uartDiagInfoEn);

                // Written for 50..999 and for 2000 and above; firmware numbers 1000..1999 never
                // carry the splitter byte.
                if (actual >= 50 && (actual <= 999 || actual >= 2000))
                {
                    bwr.Write(splitter);
                }

                // From 2000 on, one more byte follows splitter.
                if (actual >= 2000)
                {
                    bwr.Write(valvora_slave);
                }

                // 02/07/2020
                if (GlobalParam.ProxyServersSupply(actual))
                {
                    // chnlType is narrowed to one byte and followed by the 2-byte server port.
                    bwr.Write((byte)chnlType);
                    bwr.Write(chnlServerPort);
                }

                // 16/10/2020
                if (GlobalParam.ProxyModemTcpInfoSupply(actual))
                {
                    // << binds tighter than |, so the flags land at bits 0, 1, 2 and 4. For
                    // example, SendId 1, IMEI 1, RSSI 0 and RecvUserId 1 give 0x13.
                    byte b = chnlProtocol == 0x04 ? (byte)(chnlSendId | chnlSendIMEI << 1 | chnlSendRSSI << 2 | chnlRecvUserId  << 4) : (byte)0;
                    bwr.Write(b);
                    // Each identifier fills 17 bytes, code page 1251, zero padded, and is sent
                    // empty unless its flag is 1. A 17-character or longer id leaves no
                    // terminating zero, and SetBytes keeps at most 16 characters.
                    bwr.Write(System.Text.Encoding.GetEncoding(1251).GetBytes((chnlSendId == 0x1 ? chnlDevId : string.Empty).PadRight(17, '\0')));
                    bwr.Write(System.Text.Encoding.GetEncoding(1251).GetBytes((chnlRecvUserId == 0x1 ? chnlUserId : string.Empty).PadRight(17, '\0')));
                }

                // >= 4Dx.01
                if (actual >= GlobalParam.defaultMinSS_4Dx)
                {
                    // The CSD mode byte, then five 8-byte phones, then the single extra phone.
                    bwr.Write((byte)chnlCsd);
                    for (int i = 0; i < chnlCsdPhoneA.Length; i++)
                    {
                        bwr.Write(ToBinPhone(chnlCsdPhoneA[i].value));
                    }
                    bwr.Write(ToBinPhone(chnlCsdPhoneD));
                }
                // dsc
                byte[] mask3 = new byte[4];
                // Below firmware 16 only D1 and D2 (dsc[0], dsc[1]) exist, using one byte per
                // mask. Later versions use 16-bit masks.
                if (actual < 16)
                {
                    // The four masks hold enable, archive, alarm bit 0 and alarm bit 1, one bit
                    // per input.
                    int dsc_count = 2; // реально считываем D0.D1, остальные входы недоступны
                    for (int i = 0; i < dsc_count; i++)
                    {
                        // Only bits 0 and 1 of each alarm value are encoded here. The higher alarm
                        // bits are written only in the archAlarmMask section of the newer layout.
                        mask3[0] |= (byte)(((dsc[i].enabled ? 1 : 0) << i));
                        mask3[1] |= (byte)(((dsc[i].archive ? 1 : 0) << i));
                        mask3[2] |= (byte)((dsc[i].alarm & 0x01) << i);
                        mask3[3] |= (byte)(((dsc[i].alarm & 0x02) >> 1) << i);
                    }
                    // The order written is the enable mask, one bounce byte per input, then the
                    // archive and the two alarm masks; SetBytes reads the last three as one 3-byte
                    // block.
                    bwr.Write(mask3[0]); // 1b
                    for (int i = 0; i < dsc_count; i++)
                    {
                        // DscFilterDepthsMapIndex sets which input's bounce goes in each position.
                        // SetBytes uses the same map when reading back.
                        bwr.Write(dsc[GlobalParam.DscFilterDepthsMapIndex[i]].bounce); // 2b                        
                    }
                    bwr.Write(mask3[1]); // 3b
                    bwr.Write(mask3[2]); // 4b
                    bwr.Write(mask3[3]); // 5b
                }
                else
                {
                    // 11 inputs when D10/D11 are supported, 9 otherwise. The inputs take bits
                    // 0..10 and the outputs bits 15..11, so the bits never overlap.
                    int cntDsc = GlobalParam.D10D11Supply(actual) ? 11 : 9;
                    // mask2 holds enable, archive, alarm bit 0 and alarm bit 1, each as one
                    // ushort.
                    ushort[] mask2 = new ushort[4];
                    for (int i = 0; i < cntDsc; i++)
                    {
                        // Inputs 2..4 are always sent as enabled and archived with no alarm,
                        // whatever their fields hold.
                        mask2[0] |= (ushort)((i > 1 && i < 5 ? 1 : dsc[i].enabled ? 1 : 0) << i);
                        mask2[1] |= (ushort)((i > 1 && i < 5 ? 1 : dsc[i].archive ? 1 : 0) << i);
                        mask2[2] |= (ushort)((i > 1 && i < 5 ? 0 : dsc[i].alarm & 0x01) << i);
                        mask2[3] |= (ushort)((i > 1 && i < 5 ? 0 : (dsc[i].alarm & 0x02) >> 1) << i);
                    }

                    // dscOut[0] takes bit 15 of each mask. SetBytes reads that bit back for output
                    // 0.
                    mask2[0] |= (ushort)(((dscOut[0].enabled ? 1 : 0) << 15));
                    mask2[1] |= (ushort)(((dscOut[0].archive ? 1 : 0) << 15));
                    mask2[2] |= (ushort)(((dscOut[0].alarm & 0x01) << 15));
                    mask2[3] |= (ushort)(((dscOut[0].alarm & 0x02) >> 1) << 15);
                    // From firmware 27 on, dscOut[1] takes bit 14.
                    if (actual >= 27)
                    {
                        mask2[0] |= (ushort)(((dscOut[1].enabled ? 1 : 0) << 14));
                        mask2[1] |= (ushort)(((dscOut[1].archive ? 1 : 0) << 14));
                        mask2[2] |= (ushort)(((dscOut[1].alarm & 0x01) << 14));
                        mask2[3] |= (ushort)(((dscOut[1].alarm & 0x02) >> 1) << 14);
                    }

                    if (actual >= GlobalParam.defaultMinSS_4Dx)
                    {
                        // 15-2 оставшиеся пина dscOut
                        for (int i = 2; i < dscOut.Length; i++)
                        {
                            // Outputs 2..4 take bits 13, 12 and 11, continuing the 15 - i rule
                            // used for outputs 0 and 1.
                            mask2[0] |= (ushort)(((dscOut[i].enabled ? 1 : 0) << (15 - i)));
                            mask2[1] |= (ushort)(((dscOut[i].archive ? 1 : 0) << (15 - i)));
                            mask2[2] |= (ushort)(((dscOut[i].alarm & 0x01) << (15 - i)));
                            mask2[3] |= (ushort)(((dscOut[i].alarm & 0x02) >> 1) << (15 - i));
                        }
                    }

                    // The masks are written as enable, then the bounce bytes, then archive and the
                    // two alarm masks. SetBytes reads the last three in one step.
                    bwr.Write(mask2[0]); // 1b
                    // The number of bounce bytes is the input count minus 3, matching the three
                    // fixed inputs 2..4; for example, 11 inputs give 8 bytes.
                    for (int i = 0; i < cntDsc - 3; i++)
                    {
                        bwr.Write(dsc[GlobalParam.DscFilterDepthsMapIndex[i]].bounce); // 2b
                    }
                    bwr.Write(mask2[1]); // 3b
                    bwr.Write(mask2[2]); // 4b
                    bwr.Write(mask2[3]); // 5b

                    // Each rule byte has the input type in the high nibble and the input number in
                    // the low nibble; for example, typeInOn 1 with numInOn 3 gives 0x13. The event
                    // number follows as a full byte.
                    bwr.Write((byte)((dscOut[0].typeInOn << 0x4) | (dscOut[0].numInOn & 0xF))); // 6b
                    bwr.Write((byte)(dscOut[0].numEventOn)); // 7b
                    bwr.Write((byte)((dscOut[0].typeInOff << 0x4) | (dscOut[0].numInOff & 0xF))); // 8b
                    bwr.Write((byte)(dscOut[0].numEventOff)); // 9b
                    if (actual >= 27)
                    {
                        bwr.Write((byte)((dscOut[1].typeInOn << 0x4) | (dscOut[1].numInOn & 0xF))); // 10b
                        bwr.Write((byte)(dscOut[1].numEventOn));//11b
                        bwr.Write((byte)((dscOut[1].typeInOff << 0x4) | (dscOut[1].numInOff & 0xF))); //12b
                        bwr.Write((byte)(dscOut[1].numEventOff)); // 13b
                    }
                    // v.D10 D11 filters
                    if ((actual >= 44 && actual <= 999) || actual >= 1067)
                    {
                        // 5300 - 5400 & 5600-5700
                        ushort[] archAlarmMask = new ushort[2];
                        // Alarm bits 4 and 5 of each input go into two extra 16-bit masks. Inputs
                        // 2..4 are left as 0, as in the main masks.
                        for (int i = 0; i < cntDsc; i++)
                        {
                            if (i > 1 && i < 5) continue;
                            // (alarm & 0x10) >> 4 moves bit 4 down to 0 before shifting it to the
                            // input's position. SetBytes moves it back to bit 4.
                            archAlarmMask[0] |= (ushort)(((dsc[i].alarm & 0x10) >> 4) << i);
                            archAlarmMask[1] |= (ushort)(((dsc[i].alarm & 0x20) >> 5) << i);
                        }
                        bwr.Write(archAlarmMask[0]);
                        bwr.Write(archAlarmMask[1]);
                    }
                    if (actual >= GlobalParam.defaultMinSS_4Dx)
                    {
                        // dsc[7] is the input that Default labels D8, and only it carries typeD8.
                        bwr.Write(dsc[7].typeD8); //D8
                    }
                }
                // cnt
                int cntCnt = actual >= 16 ? 6 : 2;
                // mask3 is reallocated with 3 bytes because the counter section uses three masks
                // rather than four.
                mask3 = new byte[3];
                for (int i = 0; i < cntCnt; i++)
                {
                    // Enable, archive and count masks take one bit per counter, up to 6 bits.
                    mask3[0] |= (byte)(((cnt[i].enabled ? 1 : 0) << i));
                    mask3[1] |= (byte)(((cnt[i].archive ? 1 : 0) << i));
                    // count is shifted in as it stands, so it must be 0 or 1. A larger value would
                    // set the bits of later counters.
                    mask3[2] |= (byte)(cnt[i].count << i);
                }
                // Writing the byte array puts all three masks out in index order.
                bwr.Write(mask3);

                // 3 delay bytes from firmware 16 on and 1 before, the same rule SetBytes uses.
                int delayCount = (actual >= 16) ? 3 : 1;
                for (int i = 0; i < delayCount; i++) bwr.Write(cntDelay[i].value);

                bwr.Write(cntPeriod);


                for (int i = 0; i < cntCnt; i++) bwr.Write(cnt[i].deviceType);
                for (int i = 0; i < cntCnt; i++) bwr.Write(cnt[i].unit);
                // The scale is sent as a 4-byte float. SetBytes rounds it to 7 decimal places when
                // reading it back.
                for (int i = 0; i < cntCnt; i++) bwr.Write((float)cnt[i].scale);
                Array.Clear(mask3, 0, mask3.Length);
                for (int i = 0; i < cntCnt; i++)
                {
                    mask3[0] |= (byte)(((cnt[i].consumeLessEnabled ? 1 : 0) << i));
                    mask3[1] |= (byte)(((cnt[i].consumeMoreEnabled ? 1 : 0) << i));
                    mask3[2] |= 0;
                }
                bwr.Write(mask3);

                // The less, more and night limits follow as three groups of floats, one group per
                // limit kind.
                for (int i = 0; i < cntCnt; i++) bwr.Write((float)cnt[i].consumeLess);
                for (int i = 0; i < cntCnt; i++) bwr.Write((float)cnt[i].consumeMore);
                for (int i = 0; i < cntCnt; i++) bwr.Write((float)cnt[i].consumeNight);
                Array.Clear(mask3, 0, mask3.Length);
                for (int i = 0; i < cntCnt; i++)
                {
                    mask3[0] |= (byte)(((cnt[i].consumeAlarm ? 1 : 0) << i));
                    mask3[1] |= (byte)(((cnt[i].rateDecEnabled ? 1 : 0) << i));
                    mask3[2] |= (byte)(((cnt[i].rateIncEnabled ? 1 : 0) << i));
                }
                bwr.Write(mask3);

                // SetBytes reads both rate groups as 4-byte floats, so these fields must encode as
                // Single.
                for (int i = 0; i < cntCnt; i++) bwr.Write(cnt[i].rateDec);
                for (int i = 0; i < cntCnt; i++) bwr.Write(cnt[i].rateInc);
                mask = 0;
                // One byte holds the rate alarm flag of each counter.
                for (int i = 0; i < cntCnt; i++) mask |= (byte)(((cnt[i].rateAlarm ? 1 : 0) << i));
                bwr.Write(mask);


                // >= 0.20 set начальных значений
                if (actual >= 20)
                {
                    // From firmware 20 on: a byte of enable flags, a 4-byte initial value per
                    // counter, then the counter-type bits.
                    mask = 0;
                    for (int i = 0; i < cntCnt; i++) mask |= (byte)(((cnt[i].initValueEnabled ? 1 : 0) << i));
                    bwr.Write(mask);

                    for (int i = 0; i < cntCnt; i++) bwr.Write(cnt[i].initValue);

                    mask = 0;
                    // counterType is shifted in as it stands, so it must be 0 or 1 to stay in its
                    // own bit.
                    for (int i = 0; i < cntCnt; i++) mask |= (byte)(((cnt[i].counterType)) << i);
                    bwr.Write(mask);
                }

                // 2 analog inputs below firmware 15 and 4 from 15 on. The firmware range tested
                // next raises this to 6 and widens every analog mask to 16 bits.
                int ang_count = actual >= 15 ? 4 : 2;  // count in apc
                bool isIec1107 = false;
                // This is the same firmware range as the splitter byte, but starting at 51.
                if (actual >= 51 && (actual <= 999 || actual >= 2000))
                {
                    isIec1107 = true;
                    ang_count = 6; // давать возможность сохранять 4-20 mA
                }

                // In every analog mask an input's bit position is its own ang index, taken from
                // AngMapIndex. Bits 2 and 3 belong to angT and angC.
                ushort eMask = 0;

                // A mapped index of 8 or higher survives only in the 16-bit form, because the byte
                // form keeps bits 0..7.
                for (int i = 0; i < ang_count; i++)
                    eMask |= (ushort)(((ang[GlobalParam.AngMapIndex[i]].enabled ? 1 : 0) << GlobalParam.AngMapIndex[i]));

                eMask |= (ushort)(((angT.enabled ? 1 : 0) << 2));
                eMask |= (ushort)(((angC.enabled ? 1 : 0) << 3));

                // SetBytes reads 2 bytes or 1 with the same test, so both sides must agree on
                // isIec1107.
                if (isIec1107) bwr.Write(eMask);
                else bwr.Write((byte)(eMask & 0xFF));


                // The archive mask is built the same way as the enable mask, from its own flags.
                eMask = 0;

                for (int i = 0; i < ang_count; i++)
                    eMask |= (ushort)(((ang[GlobalParam.AngMapIndex[i]].archive ? 1 : 0) << GlobalParam.AngMapIndex[i]));

                eMask |= (ushort)(((angT.archive ? 1 : 0) << 2));
                eMask |= (ushort)(((angC.archive ? 1 : 0) << 3));

                if (isIec1107) bwr.Write(eMask);
                else bwr.Write((byte)(eMask & 0xFF));

                // angDelay comes before angPeriod, as SetBytes expects.
                bwr.Write(angDelay);
                bwr.Write(angPeriod);

                // The per-input arrays run in AngMapIndex order: device type, unit, measurer and
                // signal as bytes, then max and min as 4-byte floats.
                for (int i = 0; i < ang_count; i++)
                    bwr.Write(ang[GlobalParam.AngMapIndex[i]].deviceType);

                for (int i = 0; i < ang_count; i++)
                    bwr.Write(ang[GlobalParam.AngMapIndex[i]].unit);

                for (int i = 0; i < ang_count; i++)
                    bwr.Write(ang[GlobalParam.AngMapIndex[i]].measurer);

                for (int i = 0; i < ang_count; i++)
                    bwr.Write(ang[GlobalParam.AngMapIndex[i]].signal);

                // SetBytes reads maxValue and minValue as Single.
                for (int i = 0; i < ang_count; i++)
                    bwr.Write(ang[GlobalParam.AngMapIndex[i]].maxValue);

                for (int i = 0; i < ang_count; i++)
                    bwr.Write(ang[GlobalParam.AngMapIndex[i]].minValue);

                // The less and more enable masks include angT at bit 2 but give angC no bit.
                eMask = 0;

                for (int i = 0; i < ang_count; i++)
                    eMask |= (ushort)(((ang[GlobalParam.AngMapIndex[i]].consumeLessEnabled ? 1 : 0) << GlobalParam.AngMapIndex[i]));

                eMask |= (ushort)(((angT.consumeLessEnabled ? 1 : 0) << 2));

                if (isIec1107) bwr.Write(eMask);
                else bwr.Write((byte)(eMask & 0xFF));

                eMask = 0;

                for (int i = 0; i < ang_count; i++)
                    eMask |= (ushort)(((ang[GlobalParam.AngMapIndex[i]].consumeMoreEnabled ? 1 : 0) << GlobalParam.AngMapIndex[i]));

                eMask |= (ushort)(((angT.consumeMoreEnabled ? 1 : 0) << 2));

                if (isIec1107) bwr.Write(eMask);
                else bwr.Write((byte)(eMask & 0xFF));

                // The limit values use fixed ang indices rather than AngMapIndex: 0 and 1 always,
                // 5 and 6 from firmware 15, 10 and 11 in the widened mode, with angT placed after
                // the first pair.
                bwr.Write(ang[0].consumeLess);
                bwr.Write(ang[1].consumeLess);
                bwr.Write(angT.consumeLess);
                if (actual >= 15)
                {
                    bwr.Write(ang[5].consumeLess);
                    bwr.Write(ang[6].consumeLess);
                }
                if (isIec1107)
                {
                    bwr.Write(ang[10].consumeLess);
                    bwr.Write(ang[11].consumeLess);
                }
                bwr.Write(ang[0].consumeMore);
                bwr.Write(ang[1].consumeMore);
                bwr.Write(angT.consumeMore);
                if (actual >= 15)
                {
                    bwr.Write(ang[5].consumeMore);
                    bwr.Write(ang[6].consumeMore);
                }
                if (isIec1107)
                {
                    bwr.Write(ang[10].consumeMore);
                    bwr.Write(ang[11].consumeMore);
                }

                // The alarm mask takes angT.alarm at bit 2 and angC.alarm at bit 3, beside each
                // input's consumeAlarm bit.
                eMask = 0;
                for (int i = 0; i < ang_count; i++)
                    eMask |= (ushort)(((ang[GlobalParam.AngMapIndex[i]].consumeAlarm ? 1 : 0) << GlobalParam.AngMapIndex[i]));

                eMask |= (ushort)(((angT.alarm ? 1 : 0) << 2));
                eMask |= (ushort)(((angC.alarm ? 1 : 0) << 3));

                if (isIec1107) bwr.Write(eMask);
                else bwr.Write((byte)(eMask & 0xFF));

                // The rate masks carry no angT or angC bits.
                eMask = 0;
                for (int i = 0; i < ang_count; i++)
                    eMask |= (ushort)(((ang[GlobalParam.AngMapIndex[i]].rateDecEnabled ? 1 : 0) << GlobalParam.AngMapIndex[i]));


                if (isIec1107) bwr.Write(eMask);
                else bwr.Write((byte)(eMask & 0xFF));

                eMask = 0;
                for (int i = 0; i < ang_count; i++)
                    eMask |= (ushort)(((ang[GlobalParam.AngMapIndex[i]].rateIncEnabled ? 1 : 0) << GlobalParam.AngMapIndex[i]));


                if (isIec1107) bwr.Write(eMask);
                else bwr.Write((byte)(eMask & 0xFF));

                for (int i = 0; i < ang_count; i++)
                    bwr.Write(ang[GlobalParam.AngMapIndex[i]].rateDec);
                for (int i = 0; i < ang_count; i++)
                    bwr.Write(ang[GlobalParam.AngMapIndex[i]].rateInc);
                // The rate alarm mask closes the analog section before the optional trailers.
                eMask = 0;

                for (int i = 0; i < ang_count; i++)
                    eMask |= (ushort)(((ang[GlobalParam.AngMapIndex[i]].rateAlarm ? 1 : 0) << GlobalParam.AngMapIndex[i]));


                if (isIec1107) bwr.Write(eMask);
                else bwr.Write((byte)(eMask & 0xFF));


                if (actual >= 44 && (actual <= 999 || actual >= 2000))
                {
                    // One byte: 1 when the analog period is in seconds, 0 when it is in minutes.
                    mask = (byte)(angPeriodInSec ? 0x01 : 0x00);
                    bwr.Write(mask); // 1 - seconde, 0 - minute
                }
                // Below 2000 the image carries a 2 × 7 × 5 table of ushorts, 140 bytes, taken from
                // charge.cfg. SetBytes reads these bytes and discards them.
                if (actual < 2000)
                {
                    // The table is read from the file on each encode and depends on the current
                    // angC.battQuantity and battType.
                    var charges = GetChargeData();
                    for (int side = 0; side < 2; side++)
                    {
                        for (int grad = 0; grad < 7; grad++)
                        {
                            for (int adcPow = 0; adcPow < 5; adcPow++)
                            {
                                // Sides, then rows, then columns, in the same nesting as the loops
                                // that SetBytes uses to skip them.
                                bwr.Write(charges[side, grad, adcPow]);
                            }
                        }
                    }
                }

                // >= 20.2020
                if (actual >= 45 && (actual <= 999 || actual >= 2000))
                {
                    // The modbus header is protocol, UART type, baud index, data-bit code, parity,
                    // stop bits, seconds flag, then period, timeout and delay as ushorts.
                    bwr.Write(modbusCommon.protocol);
                    bwr.Write(modbusCommon.uartType);
                    // The same rules as the channel UART fields apply: a missing rate is written
                    // as 255, and the data-bit code comes from {2, 0, 1}.
                    bwr.Write((byte)Array.IndexOf(GlobalParam.sUartBaud, modbusCommon.uartBaudrate));
                    bwr.Write(new byte[] { 2, 0, 1 }[modbusCommon.uartDatabits + (modbusCommon.uartParity == 0 ? 0 : 1) - 7]);
                    bwr.Write(modbusCommon.uartParity);
                    bwr.Write(modbusCommon.uartStopbits);
                    mask = (byte)(modbusCommon.periodInSec ? 0x01 : 0x00);
                    bwr.Write(mask); // 1 - seconde, 0 - minute
                    bwr.Write(modbusCommon.period);
                    bwr.Write(modbusCommon.timeout);
                    bwr.Write(modbusCommon.delay);
                    // Counts enabled measurements only within enabled devices. SetBytes reads
                    // exactly this many records, so the loop below must write one record for each.
                    UInt16 measCount = (UInt16)modbus.Where(x => x.enabled).Sum(x => (x.meas.Where(y => y.enabled).Count()));

                    // The count is written as 2 bytes.
                    bwr.Write(measCount);

                    // 08.07.2020
                    if (actual >= 50 && (actual <= 999 || actual >= 2000))
                    {
                        bwr.Write(modbusCommon.splitter);
                    }

                    // With no enabled measurements only the header is written.
                    if (measCount > 0)
                    {
                        // Devices and measurements are visited in index order, and disabled ones
                        // are skipped with the same filter used for the count.
                        for (int i = 0; i < 16; i++)
                        {
                            if (!modbus[i].enabled) continue;
                            for (int j = 0; j < 16; j++)
                            {
                                if (!modbus[i].meas[j].enabled) continue;
                                // The device index goes in the high nibble and the measurement
                                // index in the low nibble; for example, device 1, measurement 2
                                // gives 0x12. This limits both indices to 0..15.
                                byte EE = (byte)((i << 4) | j);
                                bwr.Write(EE);
                                // The device address is repeated in every record of that device,
                                // and SetBytes simply rewrites it on each one.
                                bwr.Write(modbus[i].addr);
                                // SetBytes reads the register address back as UInt16.
                                bwr.Write(modbus[i].meas[j].addr);
                                bwr.Write(modbus[i].meas[j].type);
                                bwr.Write(modbus[i].meas[j].unit);
                                // typeReg takes bit 7, bigEnd bit 0 goes to bit 6, and fmt fills
                                // the low bits. For example, typeReg 0, bigEnd 3, fmt 2 gives
                                // 0x42; from firmware 49 the next line adds 0x20, giving 0x62, and
                                // SetBytes recovers bigEnd 3 and fmt 2 from it.
                                byte FF = (byte)((modbus[i].meas[j].typeReg << 7) | (((modbus[i].meas[j].bigEnd & 1) << 6) | modbus[i].meas[j].fmt));
                                if (actual >= 49)
                                {
                                    // bigEnd bit 1 moves to bit 5 (2 << 4 = 0x20). Below 49 this
                                    // bit is not sent, and SetBytes ignores it there.
                                    FF |= (byte)((modbus[i].meas[j].bigEnd & 2) << 4);
                                }
                                bwr.Write(FF);
                                // The threshold block appears only in the firmware ranges that
                                // IsModbusPorogEnable accepts, and SetBytes checks the same
                                // condition.
                                if (IsModbusPorogEnable(actual))
                                {
                                    // The block holds three groups: absolute limits (dp), delta
                                    // and delta2. Each group is two enable bytes, two values sized
                                    // by fmt, and an alarm byte.
                                    bwr.Write(modbus[i].meas[j].is_counter);
                                    bwr.Write((byte)(modbus[i].meas[j].dp_min_en ? 1 : 0));
                                    bwr.Write((byte)(modbus[i].meas[j].dp_max_en ? 1 : 0));
                                    // The limit values use the measurement's own fmt, so their
                                    // byte width changes with it.
                                    ModbusWriteData(bwr, modbus[i].meas[j].fmt, modbus[i].meas[j].dp_min);
                                    ModbusWriteData(bwr, modbus[i].meas[j].fmt, modbus[i].meas[j].dp_max);
                                    bwr.Write((byte)(modbus[i].meas[j].dp_alarm ? 1 : 0));

                                    bwr.Write((byte)(modbus[i].meas[j].delta_min_en ? 1 : 0));
                                    bwr.Write((byte)(modbus[i].meas[j].delta_max_en ? 1 : 0));
                                    ModbusWriteData(bwr, modbus[i].meas[j].fmt, modbus[i].meas[j].delta_min);
                                    ModbusWriteData(bwr, modbus[i].meas[j].fmt, modbus[i].meas[j].delta_max);
                                    bwr.Write((byte)(modbus[i].meas[j].delta_alarm ? 1 : 0));

                                    bwr.Write((byte)(modbus[i].meas[j].delta2_min_en ? 1 : 0));
                                    bwr.Write((byte)(modbus[i].meas[j].delta2_max_en ? 1 : 0));
                                    ModbusWriteData(bwr, modbus[i].meas[j].fmt, modbus[i].meas[j].delta2_min);
                                    ModbusWriteData(bwr, modbus[i].meas[j].fmt, modbus[i].meas[j].delta2_max);
                                    bwr.Write((byte)(modbus[i].meas[j].delta2_alarm ? 1 : 0));
                                }
                            }
                        }
                    }
                }
                // Both writers are still open here. MemoryStream.ToArray returns its contents even
                // so, and BinaryWriter writes through to the stream without holding bytes back.
                return stream.ToArray();
            }
        }
        #region modbus
        private void ModbusWriteData(BinaryWriter writer, int fmt, double value)
        {
            // fmt 0 is a 4-byte float. fmt 1 and 3 are signed 32-bit little-endian, fmt 2, 4 and 5
            // are unsigned 32-bit little-endian, and any other fmt writes nothing. ModbusReadData
            // reads nothing for those other values, so both sides stay aligned.
            byte[] bytes = new byte[4];
            switch (fmt)
            {
                // The double is narrowed to float, so precision beyond single precision is lost.
                case 0:
                    writer.Write((float)value);
                    break;
                case 1:
                case 3:
                    // Converting to Int32 truncates toward zero (3.7 becomes 3), and the four
                    // shifts lay the bytes out low byte first. For example, -2 gives FE FF FF FF.
                    bytes[0] = (byte)((Int32)value);
                    bytes[1] = (byte)((Int32)value >> 8);
                    bytes[2] = (byte)((Int32)value >> 16);
                    bytes[3] = (byte)((Int32)value >> 24);
                    writer.Write(bytes);
                    break;
                case 2:
                case 4:
                case 5:
                    // The same little-endian layout as the signed case, taken from the unsigned
                    // conversion.
                    bytes[0] = (byte)((UInt32)value);
                    bytes[1] = (byte)((UInt32)value >> 8);
                    bytes[2] = (byte)((UInt32)value >> 16);
                    bytes[3] = (byte)((UInt32)value >> 24);
                    writer.Write(bytes);
                    break;
                // Writes nothing, matching the default case of ModbusReadData.
                default:
                    break;
            }
        }
        #endregion
        private int GetScheduleTime(MCKCfgSchedule schedule)
        {
            // Types 0 and 5 carry 0, type 2 its period and types 1, 3 and 4 their time. Any other
            // type gives -1, which callers cast to UInt16 and so write as 0xFFFF.
            if (schedule.type == 0 || schedule.type == 5) return 0;
            else if (schedule.type == 2) return schedule.period;
            else if (schedule.type == 1 || schedule.type == 3 || schedule.type == 4) return schedule.time;
            // Reached only for a type outside 0..5.
            return -1;
        }
        private int GetScheduleDay(MCKCfgSchedule schedule)
        {
            // Type 3 carries the weekday, type 4 the day and types 0, 1, 2 and 5 the constant 1.
            // Any other type gives -1, which the byte cast turns into 255.
            if (schedule.type == 3) return schedule.weekday;
            else if (schedule.type == 4) return schedule.day;
            else if (schedule.type <= 2 || schedule.type == 5) return  1;
            // Reached only for a type above 5.
            return -1;
        }
        // Заполнение данных из строки
        protected void SetBytes(byte[] value, byte ss_fw)
        {
            // Reads the layout that GetBytes writes, preceded by an 8-byte UID. Each field
            // assignment mirrors one write, and sections absent for this firmware keep the values
            // already in the object. A stream that ends early throws from BinaryReader or from
            // indexing a short ReadBytes result, and leaves the object partly updated.
            using (MemoryStream stream = new MemoryStream(value))
            using (BinaryReader bwr = new BinaryReader(stream))
            {
                byte[] b = null;
                // The first 8 bytes are the device UID, which GetBytes does not write.
                b = bwr.ReadBytes((int)8);
                byte mask;
                int @int;
                UInt16 word;
                // The header becomes the hex UID string that GetAAA, GetBB and GetHH parse. 8
                // bytes give 16 characters, enough for GetHH's index 12.
                String UIN = ConversionExtensions.StringExtensions.Bin2StrHEX(b, 0, 8);
                ushort AAA = GetAAA(UIN);
                byte BB = GetBB(UIN);
                byte HH = GetHH(UIN);
                bool isMdm = RgConfig.IsModem(AAA, BB);
                // This must be the same firmware number that GetBytes used, because every optional
                // section below depends on it.
                var actual = GlobalParam.GetActualFwId(UIN, ss_fw);

                // The optional simcom_model byte comes before the battery byte, exactly as in
                // GetBytes.
                if (actual >= GlobalParam.defaultMinSS_4Dx)
                {
                    simcom_model = bwr.ReadByte();
                }
                // The high nibble gives the quantity and the low nibble the type; for example,
                // 0x24 gives quantity 2 and type 4.
                mask = bwr.ReadByte();
                angC.battType = (byte)(mask & 0xF);
                angC.battQuantity = (byte)(mask >> 4);
                // Only bit 0 is kept, so arcType ends up as 0 or 1.
                arcType = (byte)(bwr.ReadByte() & 0x1);
                arcSchedule.type = bwr.ReadByte();
                // b[0] is the day or weekday byte, and b[1..2] hold the little-endian period or
                // time word.
                b = bwr.ReadBytes((int)3);

                // For types 0 and 5, every schedule part is reset, because the image carries no
                // data for them.
                if (arcSchedule.type == 0 || arcSchedule.type == 5)
                {
                    arcSchedule.weekday = 1;
                    arcSchedule.day = 1;
                    arcSchedule.period = 0;
                    arcSchedule.time = 0;
                }
                else if (arcSchedule.type == 2)
                {
                    arcSchedule.weekday = 1;
                    arcSchedule.day = 1;
                    // The period is taken from bytes 1..2 of the 3-byte field, which is where
                    // GetBytes writes it after the leading day byte, whatever the arcType.
                    arcSchedule.period = System.BitConverter.ToUInt16(b, 1);
                }
                else if (arcSchedule.type == 1)
                {
                    arcSchedule.weekday = 1;
                    arcSchedule.day = 1;
                    arcSchedule.period = 0;
                    // Nonzero arcType gives time 0, matching the zero that GetBytes writes in that
                    // case.
                    arcSchedule.time = arcType == 0 ? System.BitConverter.ToUInt16(b, 1) : (ushort)0;
                }
                else if (arcSchedule.type == 3)
                {
                    // For weekly schedules, the first byte is the weekday, and the day is reset to
                    // 1.
                    arcSchedule.weekday = b[0];
                    arcSchedule.day = 1;
                    arcSchedule.period = 0;
                    arcSchedule.time = arcType == 0 ? System.BitConverter.ToUInt16(b, 1) : (ushort)0;
                }
                else if (arcSchedule.type == 4)
                {
                    arcSchedule.weekday = 1;
                    arcSchedule.day = b[0];
                    arcSchedule.period = 0;
                    arcSchedule.time = arcType == 0 ? System.BitConverter.ToUInt16(b, 1) : (ushort)0;
                }

                // offset and QoS exist only from firmware 20 on. Below that they keep their
                // defaults.
                if (actual >= 20)
                {
                    offset = bwr.ReadByte();
                    QoS = bwr.ReadByte();
                }
                if (actual >= 24)
                {
                    // "замена начального значения разряда"
                    mask = bwr.ReadByte();
                    // Bit 7 is the flag and the low 7 bits the value; for example, 0xE4 gives
                    // enabled with 100.
                    angC.initChargeValueEnabled = ((mask & 0x80) > 0); // вкл. 1-й бит
                    angC.initChargeValue = (byte)(mask & 0x7F); // Убираем 1-й бит
                }
                if (actual >= 31)
                {
                    // The 64-byte account field is cut at its first zero byte. Bytes are unsigned,
                    // so "> 0" stops only at zero.
                    b = bwr.ReadBytes(64);
                    mask = 0;
                    // When no zero byte appears, all 64 bytes are kept.
                    while (mask < 64 && b[mask] > 0)
                    {
                        mask++;
                    }
                    accounts = System.Text.Encoding.GetEncoding(1251).GetString(b, 0, mask);
                }
                // The sync and SNTP fields are read back in the order and sizes that GetBytes
                // writes them.
                timeSyncPeriod = bwr.ReadByte();
                timeSntp1Ip = bwr.ReadInt32();
                timeSntp1Port = bwr.ReadUInt16();
                timeSntp2Ip = bwr.ReadInt32();
                timeSntp2Port = bwr.ReadUInt16();
                // C# % keeps the sign of the dividend, so -50 becomes -1 and 49 becomes 0. The
                // result stays within -48..48.
                timeTz = (sbyte)(bwr.ReadSByte() % 49);
                #region timeSaving
                {
                    for (int i = 0; i < timeTzCSeason.Length; i++)
                    {
                        // Unpacking: week from bits 23 and up, weekday from bits 20..22, month
                        // from 16..19, hours from 11..15 and minutes from 5..10. The offset
                        // magnitude sits in bits 0..3 and its sign in bit 4.
                        @int = bwr.ReadInt32();
                        timeTzCSeason[i].week = (byte)(@int >> 23);
                        timeTzCSeason[i].weekday = (byte)((@int >> 20) & 7);
                        timeTzCSeason[i].month = (byte)((@int >> 16) & 15);
                        // Hours times 60 plus minutes gives minutes since the start of the day;
                        // for example, hours 2 and minutes 30 give 150.
                        timeTzCSeason[i].time = (ushort)(((@int >> 11) & 31) * 60 + ((@int >> 5) & 63));
                        // The 4-bit magnitude is negated when bit 4 is set; for example, magnitude
                        // 1 with the sign bit gives -1.
                        timeTzCSeason[i].offset = (sbyte)(@int & 15);
                        if (((@int >> 4) & 1) != 0) timeTzCSeason[i].offset *= -1;
                    }
                }
                #endregion
                // The night end comes before the night begin, as written by GetBytes.
                timeNightEnd = bwr.ReadUInt16();
                timeNightBeg = bwr.ReadUInt16();
                comnType = bwr.ReadByte();
                // srvId is replaced with the hex text of the 8 stored bytes.
                srvId = ConversionExtensions.StringExtensions.Bin2StrHEX(bwr.ReadBytes(8), 0, 0);
                // Each PIN is a 2-byte value, so -1 round-trips as FF FF.
                for (int i = 0; i < 2; i++) simCard[i].pinCode = BitConverter.ToInt16(bwr.ReadBytes(2), 0);
                for (int i = 0; i < 2; i++) simCard[i].phone = ToStrPhone(bwr.ReadBytes(8));
                for (int i = 0; i < 2; i++)
                {
                    // Each APN field is 21 bytes. At most the first 20 bytes are examined, and the
                    // text stops at the first byte outside 32..127, such as the zero padding.
                    b = bwr.ReadBytes(21);
                    mask = 0;
                    while (mask < 20 && (b[mask] >= 32 && b[mask] <= 127)) mask++;
                    simCard[i].apnName = System.Text.Encoding.ASCII.GetString(b, 0, mask);
                }
                for (int i = 0; i < 2; i++)
                {
                    b = bwr.ReadBytes(21);
                    mask = 0;
                    while (mask < 20 && (b[mask] >= 32 && b[mask] <= 127)) mask++;
                    simCard[i].apnLogin = System.Text.Encoding.ASCII.GetString(b, 0, mask);
                }
                for (int i = 0; i < 2; i++)
                {
                    b = bwr.ReadBytes(21);
                    mask = 0;
                    while (mask < 20 && (b[mask] >= 32 && b[mask] <= 127)) mask++;
                    simCard[i].apnPass = System.Text.Encoding.ASCII.GetString(b, 0, mask);
                }
                dcPhone = ToStrPhone(bwr.ReadBytes(8));
                dcIp = bwr.ReadInt32(); // Ip = (ext_addr.A1 << 24) | (ext_addr.A2 << 16) | (ext_addr.A3 << 8) | ext_addr.A4;                
                dcPort = bwr.ReadUInt16();
                // Four 8-byte alarm phones come first, then one shared flags byte.
                for (int i = 0; i < ac.Length; i++) ac[i].phone = ToStrPhone(bwr.ReadBytes(8));
                mask = bwr.ReadByte();
                // Entry i takes bits 2i and 2i+1; for example, 0x0C gives ac[1].flags = 3 and 0
                // for the rest.
                for (int i = 0; i < ac.Length; i++) ac[i].flags = (byte)((mask >> (2 * i)) & 0x3);
                if (actual >= 20)
                {
                    // The band pair is chosen by the same LTE, then GSM, then NB-IoT rules as in
                    // GetBytes.
                    userPhone = ToStrPhone(bwr.ReadBytes(8));
                    //IoT28.07.2020
                    if (IsLTE_Enabled(AAA, BB) && GlobalParam.LTEBandSupply(actual, isMdm))
                    {
                        lte_type = bwr.ReadByte();
                        lte_band = bwr.ReadByte();
                    }
                    else if (IsGSM_BandEnabled(AAA, HH) && GlobalParam.GSM_BandSupply(actual))
                    {
                        // In the GSM case the first byte is read into nb_iot, while GetBytes
                        // writes a constant 0 there.
                        nb_iot = bwr.ReadByte();
                        gsm_band = bwr.ReadByte();
                    }
                    else
                    {
                        //4.05 +
                        nb_iot = bwr.ReadByte();
                        band = bwr.ReadByte();
                    }
                }
                // Для 4.02 bootload
                if (GlobalParam.TwoServersSupply(actual))
                {
                    // One byte of server type, then the second address and port.
                    typeServer = bwr.ReadByte();
                    dcIp2 = bwr.ReadInt32();
                    dcPort2 = bwr.ReadUInt16();
                }
                // >=CFW 4.03
                if (actual >= GlobalParam.defaultSS_4Dx04)
                {
                    // The 4-byte password stops at the first non-printable byte, so shorter
                    // passwords lose their zero padding.
                    sms = bwr.ReadByte();
                    b = bwr.ReadBytes(4);
                    mask = 0;
                    while (mask < 4 && (b[mask] >= 32 && b[mask] <= 127)) mask++;
                    smsPass = System.Text.Encoding.ASCII.GetString(b, 0, mask);
                    for (int i = 0; i < smsPhone.Length; i++)
                    {
                        smsPhone[i].value = ToStrPhone(bwr.ReadBytes(8));
                    }
                }
                // OldProto
                if (actual <= 999)
                {
                    // Single-channel layout, read in the order GetBytes writes it.
                    chnlIp = bwr.ReadInt32();
                    chnlPort = bwr.ReadUInt16();
                    chnlSchedule.type = bwr.ReadByte(); // Channel pooling rule:
                    // The day byte is applied only for types 3 and 4, and the word only for types
                    // 1..4. Other types keep their current fields.
                    mask = bwr.ReadByte();
                    if (chnlSchedule.type == 3) chnlSchedule.weekday = mask;
                    else if (chnlSchedule.type == 4) chnlSchedule.day = mask;
                    word = bwr.ReadUInt16();
                    if (chnlSchedule.type == 2) chnlSchedule.period = word;
                    else if (chnlSchedule.type == 1 || chnlSchedule.type == 3 || chnlSchedule.type == 4) chnlSchedule.time = (UInt16)word;

                    chnlTimeout = bwr.ReadUInt16();
                    chnlProtocol = bwr.ReadByte();
                    uartType = bwr.ReadByte();
                    // The index comes from the image. An index beyond the sUartBaud array throws
                    // IndexOutOfRangeException.
                    uartBaudrate = GlobalParam.sUartBaud[bwr.ReadByte()];
                    // Code 0 means 8, 1 means 9 and 2 means 7; one is then subtracted when parity
                    // is set. For example, code 1 with parity gives 9 - 1 = 8.
                    uartDatabits = new byte[] { 8, 9, 7 }[bwr.ReadByte()];
                    uartParity = bwr.ReadByte();
                    uartDatabits -= (byte)(uartParity == 0 ? 0 : 1);
                    uartStopbits = bwr.ReadByte();
                }
                else
                {
                    // Two-channel layout: each item is read for the main channel and then for
                    // prx[0], in the order GetBytes interleaves them.
                    chnlIp = bwr.ReadInt32();
                    prx[0].chnlIp = bwr.ReadInt32();
                    chnlPort = bwr.ReadUInt16();
                    prx[0].chnlPort = bwr.ReadUInt16();
                    // The two schedule types are read together: b[0] for the main channel and b[1]
                    // for the proxy channel.
                    b = bwr.ReadBytes(2);
                    chnlSchedule.type = b[0]; // Channel pooling rule:
                    prx[0].shd.type = b[1];
                    // The two day bytes follow, each applied only when its own schedule type is 3
                    // or 4.
                    b = bwr.ReadBytes(2);
                    if (chnlSchedule.type == 3) chnlSchedule.weekday = b[0];
                    else if (chnlSchedule.type == 4) chnlSchedule.day = b[0];
                    if (prx[0].shd.type == 3) prx[0].shd.weekday = b[1];
                    else if (prx[0].shd.type == 4) prx[0].shd.day = b[1];
                    // The main and proxy time words follow separately, each decoded by its own
                    // schedule type.
                    word = bwr.ReadUInt16();
                    if (chnlSchedule.type == 2) chnlSchedule.period = word;
                    else if (chnlSchedule.type == 1 || chnlSchedule.type == 3 || chnlSchedule.type == 4) chnlSchedule.time = (UInt16)word;
                    word = bwr.ReadUInt16();
                    if (prx[0].shd.type == 2) prx[0].shd.period = word;
                    else if (prx[0].shd.type == 1 || prx[0].shd.type == 3 || prx[0].shd.type == 4) prx[0].shd.time = (UInt16)word;
                    chnlTimeout = bwr.ReadUInt16();
                    prx[0].chnlTimeout = bwr.ReadUInt16();
                    chnlProtocol = bwr.ReadByte();
                    if (actual >= GlobalParam.defaultMinSS_4Dx)
                    {
                        prx[0].chnlProtocol = bwr.ReadByte();
                    }
                    // The nine UART bytes are: main type, main and proxy baud index, main and
                    // proxy data-bit code, main and proxy parity, main and proxy stop bits. There
                    // is no proxy UART type.
                    b = bwr.ReadBytes(9);
                    uartType = b[0];
                    uartBaudrate = GlobalParam.sUartBaud[b[1]];
                    prx[0].uartBaudrate = GlobalParam.sUartBaud[b[2]];
                    // The same {8, 9, 7} decoding is applied to both channels, each corrected by
                    // its own parity afterwards.
                    uartDatabits = (new byte[] { 8, 9, 7 })[b[3]];
                    prx[0].uartDatabits = (new byte[] { 8, 9, 7 })[b[4]];
                    uartParity = b[5];
                    prx[0].uartParity = b[6];
                    // The parity correction runs after the parity bytes are assigned, because it
                    // depends on them.
                    uartDatabits -= (byte)(uartParity == 0 ? 0 : 1);
                    prx[0].uartDatabits -= (byte)(prx[0].uartParity == 0 ? 0 : 1);
                    uartStopbits = b[7];
                    prx[0].uartStopbits = b[8];
                }
                // The two UART flags are one byte each; ReadBoolean treats any nonzero byte as
                // true.
                uartExtCtlEn = bwr.ReadBoolean();
                uartDiagInfoEn = bwr.ReadBoolean();

                if (actual >= 50 && (actual <= 999 || actual >= 2000))
                    splitter = bwr.ReadByte();

                if (actual >= 2000)
                    valvora_slave = bwr.ReadByte();

                // 02/07/2020
                if (GlobalParam.ProxyServersSupply(actual))
                {
                    chnlType = bwr.ReadByte();
                    chnlServerPort = bwr.ReadUInt16();
                }

                // 16/10/2020
                if (GlobalParam.ProxyModemTcpInfoSupply(actual))
                {
                    // Flag bits 0, 1, 2 and 4 map to the four send/receive fields. Bit 3 and bits
                    // 5..7 are ignored.
                    byte b1 = bwr.ReadByte();
                    // Each flag is isolated and shifted down to 0 or 1; for example, 0x13 gives
                    // SendId 1, IMEI 1, RSSI 0 and RecvUserId 1.
                    chnlSendId    = (byte)(b1 & 0x1);
                    chnlSendIMEI  = (byte)((b1 & 0x2) >> 0x1);
                    chnlSendRSSI  = (byte)((b1 & 0x4) >> 0x2);
                    chnlRecvUserId  = (byte)((b1 & 0x10) >> 0x4);
                    // Each id field is 17 bytes, read as code page 1251 text.
                    b = bwr.ReadBytes(17);
                    mask = 0;
                    // At most 16 characters are kept, stopping at the first zero byte, so the 17th
                    // byte is never part of the text.
                    while (mask < 16 && b[mask] != 0)
                    {
                        mask++;
                    }
                    chnlDevId = System.Text.Encoding.GetEncoding(1251).GetString(b, 0, mask);
                    b = bwr.ReadBytes(17);
                    mask = 0;
                    while (mask < 16 && b[mask] != 0)
                    {
                        mask++;
                    }
                    chnlUserId = System.Text.Encoding.GetEncoding(1251).GetString(b, 0, mask);
                }
                // 4Dx.01
                if (actual >= GlobalParam.defaultMinSS_4Dx)
                {
                    // The CSD mode byte, then five phones, then the extra phone, each 8 bytes.
                    chnlCsd = bwr.ReadByte();
                    for (int i = 0; i < chnlCsdPhoneA.Length; i++)
                    {
                        chnlCsdPhoneA[i].value = RgConfig.ToStrPhone(bwr.ReadBytes(8));
                    }
                    chnlCsdPhoneD = RgConfig.ToStrPhone(bwr.ReadBytes(8));
                }

                if (actual < 16)
                {
                    // минимум 
                    int dsc_count = 2;
                    // The old layout has byte masks for inputs D1 and D2 only. Their bounces sit
                    // between the enable mask and the other three masks.
                    mask = bwr.ReadByte();
                    for (int i = 0; i < dsc_count; i++) dsc[i].enabled = ((mask >> i) & 0x01) != 0;
                    for (int i = 0; i < dsc_count; i++) dsc[i].bounce = bwr.ReadByte();
                    b = bwr.ReadBytes(3);
                    for (int i = 0; i < dsc_count; i++)
                    {
                        dsc[i].archive = ((b[0] >> i) & 0x1) != 0;
                        // Bit i of b[1] becomes alarm bit 0, and bit i of b[2] becomes alarm bit
                        // 1. For example, b[1] = 0x02 and b[2] = 0x02 give dsc[1].alarm = 3.
                        dsc[i].alarm = (byte)(((b[1] >> i) & 0x1) | (((b[2] >> i) << 1) & 0x2));
                    }
                }
                else
                {
                    // Must match the 11 or 9 used by GetBytes for this firmware, since it sets the
                    // number of bounce bytes.
                    int dscCount = GlobalParam.D10D11Supply(actual) ? 11 : 9;
                    word = bwr.ReadUInt16();
                    // !(i <= 1 || i >= 5) is true only for 2..4, so those inputs become enabled
                    // whatever their bit says.
                    for (int i = 0; i < dscCount; i++) dsc[i].enabled = !(i <= 1 || i >= 5) || ((word >> i) & 0x1) != 0;

                    // One bounce byte per mapped position, input count minus 3 in all, placed
                    // through the same DscFilterDepthsMapIndex that GetBytes uses.
                    for (int i = 0; i < dscCount - 3; i++)
                    {
                        dsc[GlobalParam.DscFilterDepthsMapIndex[i]].bounce = bwr.ReadByte();
                    }

                    // The array initializer runs left to right, so the reads come in order:
                    // archive mask, alarm bit 0 mask, alarm bit 1 mask.
                    ushort[] dMask = new ushort[] { bwr.ReadUInt16(), bwr.ReadUInt16(), bwr.ReadUInt16() };

                    for (int i = 0; i < dscCount; i++)
                    {
                        // As with enable, inputs 2..4 become archived regardless of their bits.
                        dsc[i].archive = !(i <= 1 || i >= 5) || ((dMask[0] >> i) & 0x1) != 0;
                        // Inputs 2..4 get alarm 0. The others rebuild bits 0 and 1 from the two
                        // alarm masks.
                        dsc[i].alarm = !(i <= 1 || i >= 5) ? (byte)0 : (byte)(((dMask[1] >> i) & 0x1) | (((dMask[2] >> i) << 1) & 0x2));
                    }

                    // Output 0 uses bit 15 of the enable mask and of the archive and alarm masks.
                    dscOut[0].enabled = ((word >> 15) & 0x1) != 0;
                    dscOut[0].archive = ((dMask[0] >> 15) & 0x1) != 0;
                    dscOut[0].alarm = (byte)(((dMask[1] >> 15) & 0x1) | (((dMask[2] >> 15) << 1) & 0x2));
                    // The rule bytes are split as in GetBytes: the high nibble is the input type,
                    // the low nibble the input number, and a full byte holds each event number.
                    b = bwr.ReadBytes(4);
                    dscOut[0].typeInOn = (byte)(b[0] >> 4);
                    dscOut[0].numInOn = (byte)(b[0] & 0xF);
                    dscOut[0].numEventOn = b[1];
                    dscOut[0].typeInOff = (byte)(b[2] >> 4);
                    dscOut[0].numInOff = (byte)(b[2] & 0xF);
                    dscOut[0].numEventOff = b[3];

                    if (actual >= 27)
                    {
                        dscOut[1].enabled = ((word >> 14) & 0x1) != 0;
                        dscOut[1].archive = ((dMask[0] >> 14) & 0x1) != 0;
                        dscOut[1].alarm = (byte)(((dMask[1] >> 14) & 0x1) | (((dMask[2] >> 14) << 1) & 0x2));
                        b = bwr.ReadBytes(4);
                        dscOut[1].typeInOn = (byte)(b[0] >> 4);
                        dscOut[1].numInOn = (byte)(b[0] & 0xF);
                        dscOut[1].numEventOn = b[1];
                        dscOut[1].typeInOff = (byte)(b[2] >> 4);
                        dscOut[1].numInOff = (byte)(b[2] & 0xF);
                        dscOut[1].numEventOff = b[3];
                    }

                    if (actual >= GlobalParam.defaultMinSS_4Dx)
                    {
                        //15-0
                        for (int i = 2; i < dscOut.Length; i++)
                        {
                            // Outputs 2..4 use bits 13, 12 and 11, following the 15 - i rule.
                            dscOut[i].enabled = ((word >> (15 - i)) & 0x1) != 0;
                            dscOut[i].archive = ((dMask[0] >> (15 - i)) & 0x1) != 0;
                            dscOut[i].alarm = (byte)(((dMask[1] >> (15 - i)) & 0x1) | (((dMask[2] >> (15 - i)) << 1) & 0x2));
                        }
                    }

                    // v.D10 D11
                    if ((actual >= 44 && actual <= 999) || actual >= 1067)
                    {
                        // 5300 - 5400 & 5600-5700                       
                        ushort[] archAlarmMask = new ushort[] { bwr.ReadUInt16(), bwr.ReadUInt16() };
                        for (int i = 0; i < dscCount; i++)
                        {
                            if (i > 1 && i < 5) continue;
                            // The two extra masks set alarm bits 4 and 5 with OR, on top of the
                            // bits 0 and 1 decoded above. Bits 4 and 5 already present from
                            // Default stay set when the image has them cleared.
                            dsc[i].alarm |= (byte)((((archAlarmMask[0] >> i) & 0x1) << 4) | (((archAlarmMask[1] >> i) & 0x1) << 5)); // set bit5 and bit6
                        }
                    }

                    if (actual >= GlobalParam.defaultMinSS_4Dx)
                    {
                        // typeD8 belongs to dsc[7], the input that Default labels D8.
                        dsc[7].typeD8 = bwr.ReadByte(); // use typeD8
                    }
                }
                // Six counters from firmware 16 on and two before, matching GetBytes.
                int cntCnt = actual >= 16 ? 6 : 2;
                mask = bwr.ReadByte();
                // Each mask byte gives one bit per counter, read from bit 0 upward.
                for (int i = 0; i < cntCnt; i++) cnt[i].enabled = ((mask >> i) & 0x01) != 0;
                mask = bwr.ReadByte();
                for (int i = 0; i < cntCnt; i++) cnt[i].archive = ((mask >> i) & 0x01) != 0;
                mask = bwr.ReadByte();
                // count is stored as 0 or 1.
                for (int i = 0; i < cntCnt; i++) cnt[i].count = (byte)((mask >> i) & 0x01);

                int n = (actual >= 16) ? 3 : 1;
                // One delay byte per counter group. Only as many entries as were read are updated.
                b = bwr.ReadBytes(n);
                for (int i = 0; i < b.Length; i++)
                {
                    cntDelay[i].value = (byte)b[i];
                }
                // BitConverter reads the period in machine byte order, which matches
                // BinaryWriter's little-endian output on little-endian machines.
                cntPeriod = System.BitConverter.ToUInt16(bwr.ReadBytes(2), 0);
                for (int i = 0; i < cntCnt; i++) cnt[i].deviceType = bwr.ReadByte();
                for (int i = 0; i < cntCnt; i++) cnt[i].unit = bwr.ReadByte();
                // The float is widened and rounded to 7 decimal places to remove single-precision
                // noise; for example, 0.1f reads as about 0.1000000015 and becomes 0.1.
                for (int i = 0; i < cntCnt; i++) cnt[i].scale = Math.Round(BitConverter.ToSingle(bwr.ReadBytes(4), 0) * 1e7) / 1e7;

                mask = bwr.ReadByte();
                for (int i = 0; i < cntCnt; i++) cnt[i].consumeLessEnabled = ((mask >> i) & 0x01) != 0;
                mask = bwr.ReadByte();
                for (int i = 0; i < cntCnt; i++) cnt[i].consumeMoreEnabled = ((mask >> i) & 0x01) != 0;
                // The third mask byte of this group is read as consumeNightEnabled.
                mask = bwr.ReadByte();
                for (int i = 0; i < cntCnt; i++) cnt[i].consumeNightEnabled = ((mask >> i) & 0x01) != 0;

                for (int i = 0; i < cntCnt; i++) cnt[i].consumeLess = Math.Round(BitConverter.ToSingle(bwr.ReadBytes(4), 0) * 1e7) / 1e7;
                for (int i = 0; i < cntCnt; i++) cnt[i].consumeMore = Math.Round(BitConverter.ToSingle(bwr.ReadBytes(4), 0) * 1e7) / 1e7;
                for (int i = 0; i < cntCnt; i++) cnt[i].consumeNight = Math.Round(BitConverter.ToSingle(bwr.ReadBytes(4), 0) * 1e7) / 1e7;

                mask = bwr.ReadByte();
                for (int i = 0; i < cntCnt; i++) cnt[i].consumeAlarm = ((mask >> i) & 0x01) != 0;
                mask = bwr.ReadByte();
                for (int i = 0; i < cntCnt; i++) cnt[i].rateDecEnabled = ((mask >> i) & 0x01) != 0;
                mask = bwr.ReadByte();
                for (int i = 0; i < cntCnt; i++) cnt[i].rateIncEnabled = ((mask >> i) & 0x01) != 0;

                // The rate values are read as 4-byte floats without the rounding applied to scale
                // and limits.
                for (int i = 0; i < cntCnt; i++) cnt[i].rateDec = bwr.ReadSingle();
                for (int i = 0; i < cntCnt; i++) cnt[i].rateInc = bwr.ReadSingle();
                mask = bwr.ReadByte();
                for (int i = 0; i < cntCnt; i++) cnt[i].rateAlarm = ((mask >> i) & 0x01) != 0;

                // The initial-value flags, one Int32 per counter and the counter-type bits exist
                // only from firmware 20 on.
                if (actual >= 20)
                {
                    mask = bwr.ReadByte();
                    for (int i = 0; i < cntCnt; i++)
                    {
                        cnt[i].initValueEnabled = ((mask >> i) & 0x01) != 0;
                    }
                    for (int i = 0; i < cntCnt; i++)
                    {
                        // Each initial value is read as a 4-byte signed integer.
                        cnt[i].initValue = bwr.ReadInt32();
                    }
                    mask = bwr.ReadByte();
                    for (int i = 0; i < cntCnt; i++) cnt[i].counterType = ((byte)((mask >> i) & 0x01));
                }

                // Same count and width rules as GetBytes: 2, 4 or 6 inputs, with 16-bit masks only
                // in the widened range.
                int ang_count = actual >= 15 ? 4 : 2;
                bool isIec107 = false;
                if (actual >= 51 && (actual <= 999 || actual >= 2000))
                {
                    isIec107 = true;
                    ang_count = 6;
                }

                // The mask is 2 bytes or 1 according to the same range test used in GetBytes. Each
                // mapped input reads the bit at its own index, and angT and angC read bits 2 and
                // 3.
                word = (isIec107 ? bwr.ReadUInt16() : bwr.ReadByte());
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].enabled = ((word >> GlobalParam.AngMapIndex[i]) & 0x01) != 0;
                angT.enabled = ((word >> 2) & 0x01) != 0;
                angC.enabled = ((word >> 3) & 0x01) != 0;

                word = (isIec107 ? bwr.ReadUInt16() : bwr.ReadByte());
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].archive = ((word >> GlobalParam.AngMapIndex[i]) & 0x01) != 0;
                angT.archive = ((word >> 2) & 0x01) != 0;
                angC.archive = ((word >> 3) & 0x01) != 0;

                // The delay comes before the period, as GetBytes writes them.
                angDelay = System.BitConverter.ToUInt16(bwr.ReadBytes(2), 0);
                angPeriod = System.BitConverter.ToUInt16(bwr.ReadBytes(2), 0);

                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].deviceType = bwr.ReadByte();
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].unit = bwr.ReadByte();
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].measurer = bwr.ReadByte();
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].signal = bwr.ReadByte();
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].maxValue = bwr.ReadSingle();
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].minValue = bwr.ReadSingle();

                word = (isIec107 ? bwr.ReadUInt16() : bwr.ReadByte());
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].consumeLessEnabled = ((word >> GlobalParam.AngMapIndex[i]) & 0x01) != 0;
                angT.consumeLessEnabled = ((word >> 2) & 0x01) != 0;

                word = (isIec107 ? bwr.ReadUInt16() : bwr.ReadByte());
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].consumeMoreEnabled = ((word >> GlobalParam.AngMapIndex[i]) & 0x01) != 0;
                angT.consumeMoreEnabled = ((word >> 2) & 0x01) != 0;

                // The limits use the same fixed indices as GetBytes (0, 1, then angT, then 5, 6
                // and 10, 11 when present), not AngMapIndex.
                ang[0].consumeLess = bwr.ReadSingle();
                ang[1].consumeLess = bwr.ReadSingle();
                angT.consumeLess = bwr.ReadSingle();

                if (actual >= 15)
                {
                    ang[5].consumeLess = bwr.ReadSingle();
                    ang[6].consumeLess = bwr.ReadSingle();
                }

                if (isIec107)
                {
                    ang[10].consumeLess = bwr.ReadSingle();
                    ang[11].consumeLess = bwr.ReadSingle();
                }

                ang[0].consumeMore = bwr.ReadSingle();
                ang[1].consumeMore = bwr.ReadSingle();
                angT.consumeMore = bwr.ReadSingle();

                if (actual >= 15)
                {
                    ang[5].consumeMore = bwr.ReadSingle();
                    ang[6].consumeMore = bwr.ReadSingle();
                }

                if (isIec107)
                {
                    ang[10].consumeMore = bwr.ReadSingle();
                    ang[11].consumeMore = bwr.ReadSingle();
                }

                // The alarm mask gives angT.alarm bit 2 and angC.alarm bit 3, like the enable and
                // archive masks.
                word = (isIec107 ? bwr.ReadUInt16() : bwr.ReadByte());
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].consumeAlarm = ((word >> GlobalParam.AngMapIndex[i]) & 0x01) != 0;
                angT.alarm = ((word >> 2) & 0x01) != 0;
                angC.alarm = ((word >> 3) & 0x01) != 0;

                word = (isIec107 ? bwr.ReadUInt16() : bwr.ReadByte());
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].rateDecEnabled = ((word >> GlobalParam.AngMapIndex[i]) & 0x01) != 0;

                word = (isIec107 ? bwr.ReadUInt16() : bwr.ReadByte());
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].rateIncEnabled = ((word >> GlobalParam.AngMapIndex[i]) & 0x01) != 0;

                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].rateDec = bwr.ReadSingle();
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].rateInc = bwr.ReadSingle();

                word = (isIec107 ? bwr.ReadUInt16() : bwr.ReadByte());
                for (int i = 0; i < ang_count; i++) ang[GlobalParam.AngMapIndex[i]].rateAlarm = ((word >> GlobalParam.AngMapIndex[i]) & 0x01) != 0;

                // The seconds flag is true only for exactly 1, so any other value reads as
                // minutes.
                if (actual >= 44 && (actual <= 999 || actual >= 2000))
                {
                    mask = bwr.ReadByte();
                    angPeriodInSec = mask == 0x01;
                }
                // The 140-byte charge table is read and discarded, because the image copy is not
                // kept in the object.
                if (actual < 2000)
                {
                    // read all bytes in future get 
                    for (int i = 0; i < 2; i++)
                    {
                        for (int j = 0; j < 7; j++)
                        {
                            // 2 × 7 × 5 reads of 2 bytes keep the stream aligned for the modbus
                            // section.
                            for (int k = 0; k < 5; k++) bwr.ReadUInt16();
                        }
                    }
                }

                // >= 20.2020
                if (actual >= 45 && (actual <= 999 || actual >= 2000))
                {
                    // The modbus header is read in the order GetBytes writes it.
                    modbusCommon.protocol = bwr.ReadByte();
                    modbusCommon.uartType = bwr.ReadByte();
                    // The index is looked up in sUartBaud. An index beyond the array throws
                    // IndexOutOfRangeException.
                    byte baudRatheIndex = bwr.ReadByte();
                    modbusCommon.uartBaudrate = GlobalParam.sUartBaud[baudRatheIndex];
                    // Data bits use the same {8, 9, 7} decode with the parity correction.
                    modbusCommon.uartDatabits = (new byte[] { 8, 9, 7 })[bwr.ReadByte()];
                    modbusCommon.uartParity = bwr.ReadByte();
                    modbusCommon.uartDatabits -= (byte)(modbusCommon.uartParity == 0 ? 0 : 1);
                    modbusCommon.uartStopbits = bwr.ReadByte();
                    mask = bwr.ReadByte();
                    modbusCommon.periodInSec = mask == 0x01;
                    modbusCommon.period = bwr.ReadUInt16();
                    modbusCommon.timeout = bwr.ReadUInt16();
                    modbusCommon.delay = bwr.ReadUInt16();
                    // Number of records that follow. Each one names its own device and measurement
                    // slot.
                    UInt16 measCount = bwr.ReadUInt16();

                    // 08.07.2020
                    if (actual >= 50 && (actual <= 999 || actual >= 2000))
                    {
                        modbusCommon.splitter = bwr.ReadByte();
                    }

                    // Only slots named by records are touched. Slots without a record keep
                    // whatever enabled state they had before the read.
                    for (int i = 0; i < measCount; i++)
                    {
                        // The high nibble is the device index and the low nibble the measurement
                        // index, both within 0..15.
                        byte EE = bwr.ReadByte();
                        int index = (EE & 0xF0) >> 4;
                        int jndex = (EE & 0x0f);
                        // A record turns both its device and its measurement on.
                        modbus[index].enabled = true;
                        modbus[index].meas[jndex].enabled = true;
                        // The device address is rewritten by every record of that device.
                        modbus[index].addr = bwr.ReadByte();
                        modbus[index].meas[jndex].addr = bwr.ReadUInt16();
                        modbus[index].meas[jndex].type = bwr.ReadByte();
                        modbus[index].meas[jndex].unit = bwr.ReadByte();
                        // FF holds typeReg in bit 7, bigEnd in bits 6 and 5, and fmt in the low
                        // bits.
                        byte FF = bwr.ReadByte();
                        modbus[index].meas[jndex].typeReg = (byte)(FF >> 7);
                        // Below 49 only bit 6 is bigEnd bit 0. From 49 on, bit 5 adds bigEnd bit
                        // 1; for example, 0x62 gives bigEnd 3.
                        if (actual < 49)
                            modbus[index].meas[jndex].bigEnd = (byte)((FF & 0x40) >> 6);
                        else
                            modbus[index].meas[jndex].bigEnd = (byte)(((FF & 0x20) >> 4) | ((FF & 0x40) >> 6));
                        // fmt takes bits 0..4, which covers fmt values up to 31.
                        modbus[index].meas[jndex].fmt = (byte)(FF & 0x1F);
                        // The threshold block is present only for firmware ranges that
                        // IsModbusPorogEnable accepts, as in GetBytes.
                        if (IsModbusPorogEnable(actual))
                        {
                            modbus[index].meas[jndex].is_counter = bwr.ReadByte();

                            modbus[index].meas[jndex].dp_min_en = bwr.ReadByte() == 0x01;
                            modbus[index].meas[jndex].dp_max_en = bwr.ReadByte() == 0x01;
                            modbus[index].meas[jndex].dp_min = ModbusReadData(bwr, modbus[index].meas[jndex].fmt);
                            modbus[index].meas[jndex].dp_max = ModbusReadData(bwr, modbus[index].meas[jndex].fmt);
                            modbus[index].meas[jndex].dp_alarm = bwr.ReadByte() == 0x01;

                            modbus[index].meas[jndex].delta_min_en = bwr.ReadByte() == 0x01;
                            modbus[index].meas[jndex].delta_max_en = bwr.ReadByte() == 0x01;
                            modbus[index].meas[jndex].delta_min = ModbusReadData(bwr, modbus[index].meas[jndex].fmt);
                            modbus[index].meas[jndex].delta_max = ModbusReadData(bwr, modbus[index].meas[jndex].fmt);
                            modbus[index].meas[jndex].delta_alarm = bwr.ReadByte() == 0x01;

                            modbus[index].meas[jndex].delta2_min_en = bwr.ReadByte() == 0x01;
                            modbus[index].meas[jndex].delta2_max_en = bwr.ReadByte() == 0x01;
                            modbus[index].meas[jndex].delta2_min = ModbusReadData(bwr, modbus[index].meas[jndex].fmt);
                            modbus[index].meas[jndex].delta2_max = ModbusReadData(bwr, modbus[index].meas[jndex].fmt);
                            modbus[index].meas[jndex].delta2_alarm = bwr.ReadByte() == 0x01;
                        }
                    }
                }
            }
        }
        private double ModbusReadData(BinaryReader reader, int fmt)
        {
            // Uses the fmt-to-width mapping of ModbusWriteData, so values round-trip as float,
            // signed or unsigned 32-bit numbers.
            switch (fmt)
            {
                case 0:
                    return reader.ReadSingle();
                case 1:
                case 3:
                    byte[] b1 = reader.ReadBytes(4);
                    // The 4 bytes are reassembled low byte first and kept signed; for example, FE
                    // FF FF FF gives -2.
                    return (Int32)(b1[3] << 24 | b1[2] << 16 | b1[1] << 8 | b1[0]);
                case 2:
                case 4:
                case 5:
                    byte[] b2 = reader.ReadBytes(4);
                    // The same assembly, but read as unsigned; for example, FF FF FF FF gives
                    // 4294967295.
                    return (UInt32)(b2[3] << 24 | b2[2] << 16 | b2[1] << 8 | b2[0]);
                default:
                    break;
            }
            // Reached for an unknown fmt, with no bytes consumed, matching the nothing written by
            // ModbusWriteData.
            return 0;
        }
        private static byte[] ToBinPhone(string value)
        {
            // Null throws ArgumentNullException, so every phone field must hold at least an empty
            // string before GetBytes runs.
            if (value == null) throw new System.ArgumentNullException();
            // Accepts "+" followed by 9..15 characters, a total length of 10..16, and drops the
            // "+". An empty string is kept as it is. Anything else throws FormatException.
            if (value.Length >= 10 && value.Length <= 16 && value[0] == '+') value = value.Substring(1);
            else if (value.Length != 0) throw new System.FormatException();
            // Padded with 'F' to 16 hex characters and converted to 8 bytes. For example,
            // "+12345678901" becomes "12345678901FFFFF", and an empty phone becomes 8 bytes of FF.
            return ConversionExtensions.StringExtensions.StrHEX2Bin(value.PadRight(16, 'F'));
        }

        public static string ToStrPhone(byte[] value)
        {
            // Null or more than 8 bytes throws ArgumentException.
            if (value == null || value.Length > 8) throw new System.ArgumentException();
            // All-zero bytes decode to an empty phone.
            if (!value.Any(x => x != 0)) return "";
            string result = ConversionExtensions.StringExtensions.Bin2StrHEX(value, 0, 0);
            // The digits end at the first 'F' of the hex text. With no 'F', all characters are
            // used.
            Int32 k = result.IndexOf('F');
            if (k == -1)
                k = result.Length;
            // Text starting with 'F', such as the FF bytes of an empty phone, decodes to "".
            if (k == 0)
                return "";
            // Hex text shorter than 10 characters throws. With the 8-byte fields used here the
            // text is always 16 characters long.
            if (result.Length < 10) throw new System.ArgumentException();
            return "+" + result.Substring(0, k);
        }
        // Serialization
        public static byte[] Serialize(RgConfig cfg)
        {
            // A null configuration returns null instead of throwing.
            if (cfg == null || cfg == null) return null;
            using (MemoryStream stream = new MemoryStream())
            {
                // BinaryFormatter writes the whole object graph, including every nested array, so
                // the bytes change with any field.
                BinaryFormatter f = new BinaryFormatter();
                f.Serialize(stream, cfg);
                return stream.ToArray();
            }
        }
        // DeSerialization
        public static RgConfig DeSerialize(byte[] data)
        {
            try
            {
                // Any failure, from bad data to a type rejected by ConfigBinder, is caught below
                // and gives null.
                using (MemoryStream sr = new MemoryStream(data))
                {
                    // ConfigBinder decides which type names in the stream may be bound.
                    BinaryFormatter bf = new BinaryFormatter { Binder = new ConfigBinder() };
                    return bf.Deserialize(sr) as RgConfig;
                }
            }
            catch (Exception e)
            {
                // Errors are only logged to the console, and null is returned.
                Console.Write(e.Message);
            }
            return null;
        }

        // допускаются только типы конфигурации и простые типы
        private sealed class ConfigBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Type.GetType returns null for a name it cannot resolve, and that null makes the
                // check below throw.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                Type element = type;
                while (element != null && element.IsArray) element = element.GetElementType();
                // After array wrappers are removed, only types from this assembly, primitives,
                // enums, string, decimal and DateTime are accepted. Any other element type,
                // including generic collections from other assemblies, throws
                // SerializationException.
                if (element == null || !(element.Assembly == typeof(RgConfig).Assembly || element.IsPrimitive || element.IsEnum || element == typeof(string) || element == typeof(decimal) || element == typeof(DateTime)))
                    throw new System.Runtime.Serialization.SerializationException("Unexpected type: " + typeName);
                return type;
            }
        }
        #endregion
        // Перегрузка методов
        public override bool Equals(object obj)
        {
            // Different runtime types, or null, are never equal.
            if (obj == null || GetType() != obj.GetType()) return false;
            // Equality is decided by comparing the 32-bit CRC of both serialized forms, not by
            // comparing fields one by one.
            return this.GetHashCode() == obj.GetHashCode();
        }
        public override int GetHashCode()
        {
            using (var stream = new MemoryStream())
            {
                // The hash is recomputed by serializing the whole object on every call, so it
                // changes whenever any field changes and costs a full serialization each time.
                BinaryFormatter f = new BinaryFormatter(null, new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.Clone));
                f.Serialize(stream, this);
                stream.Seek(0, SeekOrigin.Begin);
                // The stream is rewound so that the CRC covers the serialized bytes from the
                // start. The CRC result is narrowed to int.
                return (int)CRC32._EDB88320.compute(UInt64.MaxValue, stream);
            }
        }
        // проверка максимального размера архива 4кб
        public static CheckArchiveSizeResult CheckArchiveSize(string uin, RgConfig cfg, int ss)
        {
            // A size below 4096 passes with no message.
            int size = GetArchiveSize(cfg, ss);
            // Only an estimate of 4096 or more goes on to build the advice text.
            if (size < 4096) return new CheckArchiveSizeResult { Result = true };
            int cnt = 0;
            // Counts archived analog channels with the same firmware rules as the limit values: 0
            // and 1 always, 5 and 6 from 15, 10 and 11 in the widened range, plus angC and angT.
            if (cfg.ang[0].enabled && cfg.ang[0].archive) cnt++;
            if (cfg.ang[1].enabled && cfg.ang[1].archive) cnt++;
            if (ss >= 15)
            {
                if (cfg.ang[5].enabled && cfg.ang[5].archive) cnt++;
                if (cfg.ang[6].enabled && cfg.ang[6].archive) cnt++;
            }
            if (ss >= 51 && (ss <= 999 || ss >= 2000))
            {
                if (cfg.ang[10].enabled && cfg.ang[10].archive) cnt++;
                if (cfg.ang[11].enabled && cfg.ang[11].archive) cnt++;
            }
            if (cfg.angC.enabled && cfg.angC.archive) cnt++;
            if (cfg.angT.enabled && cfg.angT.archive) cnt++;
            // The message looks up the current schedule, counter period, analog period and modbus
            // period in display dictionaries. A value missing from one of them throws
            // KeyNotFoundException.
            return new CheckArchiveSizeResult { 
                Result = false,
                ShortMessage = $"Текущий размер архива {size} байт превышает лимит 4095 байт.",
                Message = $"'{uin}'\r\nТекущий размер архива {size} байт превышает лимит 4095 байт.\r\nНеобходимо:\r\n- уменьшить период опроса АРХИВА по расписанию\r\n  (текущее значение: '{ScheduleSettings.SchTypeDict[(ScheduleSettings.SchType)cfg.arcSchedule.type]}'{(cfg.arcSchedule.type == 2 ? " каждые " + ScheduleSettings.PeriodDict[(int)cfg.arcSchedule.period] : "")})\r\n------------СЧЕТНЫЕ входы-------------------------------------\r\n- увеличить период измерения СЧЕТНЫХ входов \r\n(текущее значение: каждые '{CntSettings.CntPeriodDict[(Int32)cfg.cntPeriod]}') \r\n- уменьшить количество архивируемых СЧЕТНЫХ входов \r\n(текущее значение: {cfg.cnt.Count(x => x.enabled && x.archive)})\r\n------------АНАЛОГОВЫЕ входы----------------------------------\r\n- увеличить период измерения АНАЛОГОВЫХ входов \r\n(текущее значение: каждые '{AdcSettings.AngPeriodDict[cfg.angPeriod * (cfg.angPeriodInSec ? 1 : 60)]}') \r\n- уменьшить количество архивируемых АНАЛОГОВЫХ входов \r\n(текущее значение: {cnt})\r\n------------ДИСКРЕТНЫЕ входы-----------------------------------\r\n- уменьшить количество архивируемых ДИСКРЕТНЫХ входов \r\n(текущее значение: {cfg.dsc.Count(x => x.enabled && x.archive)})\r\n------------ЦИФРОВЫЕ УСТРОЙСТВА---------------------------------- -\r\n- увеличить период измерения параметров ЦИФРОВЫХ устройств \r\n(текущее значение: каждые '{ModbusSettings.dictPeriod[cfg.modbusCommon.period * (cfg.modbusCommon.periodInSec ? 1 : 60)]}') \r\n-уменьшить количество измеряемых параметров ЦИФРОВЫХ устройств\r\n(текущее значение: {cfg.modbus.Where(x => x.enabled).Sum(x => (x.meas.Where(y => y.enabled).Count()))})"
            };
        }
        private static int GetArchiveSize(RgConfig cfg, int ss)
        {
            // без архивирования
            if (cfg.angPeriodInSec && cfg.ang.Any(x => x.archive && x.enabled)) return 0;
            // The estimate is 0 when archived analog inputs or enabled modbus measurements use
            // second periods; the modbus case applies only where ModbusSupply holds.
            if ((GlobalParam.ModbusSupply(ss) && (cfg.modbusCommon.periodInSec && cfg.modbus.Any(x => x.enabled && x.meas.Any(y => y.enabled))))) return 0;
            // 620 is the base size, to which each archived channel adds its share.
            int size = 620;
            // Input count by firmware: 5 below 16, then 11 or 9. Each archived input other than
            // 2..4 adds 2 bytes.
            int cDsc = ss < 16 ? 5 : GlobalParam.D10D11Supply(ss) ? 11 : 9;
            for (int i = 0; i < cDsc; i++)
            {
                // Inputs 2..4 add nothing to the estimate.
                if (i >= 2 && i < 5) continue; // timer
                if (cfg.dsc[i].enabled && cfg.dsc[i].archive) size += 2;
            }
            if (ss > 15)
            {
                if (cfg.dscOut[0].enabled && cfg.dscOut[0].archive) size += 2;
            }
            if (ss >= 27)
            {
                if (cfg.dscOut[1].enabled && cfg.dscOut[1].archive) size += 2;
            }
            // Period in minutes: the configured period for type 2, 1440 for types 1, 3 and 4, and
            // 0 otherwise. With 0, every records-per-period figure below is 0.
            int period = 0;
            switch (cfg.arcSchedule.type)
            {
                case 2:
                    period = cfg.arcSchedule.period;
                    break;
                case 1:
                    period = 24 * 60;
                    break;
                case 3:
                    period = 24 * 60;
                    break;
                case 4:
                    period = 24 * 60;
                    break;
                default:
                    period = 0;
                    break;
            }
            // Integer division. cntPeriod must be nonzero, or this throws DivideByZeroException;
            // for example, period 60 with cntPeriod 15 gives 4 records, so each archived counter
            // adds 15 + 4 × 4 = 31 bytes.
            int cntRecordsInDay = period / cfg.cntPeriod;
            var cntCnt = ss > 15 ? 6 : 2;
            for (int i = 0; i < cntCnt; i++) // counter's
                if (cfg.cnt[i].enabled && cfg.cnt[i].archive) size += 15 + 4 * cntRecordsInDay;
            // angPeriod must also be nonzero. Each archived analog input adds 17 + 2 + 2 ×
            // records.
            int angRecordsInDay = period / cfg.angPeriod;
            // The analog count follows the encoder's rule: 6 in the widened range, 4 above 14,
            // otherwise 2.
            var angCnt = ss >= 51 && (ss <= 999 || ss >= 2000) ? 6 : ss > 14 ? 4 : 2;
            for (int i = 0; i < angCnt; i++) // ang's
                if (cfg.ang[GlobalParam.AngMapIndex[i]].enabled && cfg.ang[GlobalParam.AngMapIndex[i]].archive) size += 17 + 2 + 2 * angRecordsInDay;

            // angT and angC add fixed sizes by schedule type. For example, type 2 every 15 with
            // one counter, one analog input and angT archived gives 620 + 19 + 21 + 23 = 683.
            if (cfg.angT.enabled && cfg.angT.archive) // ang t
            {
                switch (cfg.arcSchedule.type)
                {
                    case 4:
                        size += 81;
                        break;
                    case 3:
                        size += 33;
                        break;
                    default:
                        size += 23;
                        break;
                }
            }
            // angC adds 70, 46 or 41 bytes for types 4, 3 and any other type.
            if (cfg.angC.enabled && cfg.angC.archive) // ang c
            {
                switch (cfg.arcSchedule.type)
                {
                    case 4:
                        size += 70;
                        break;
                    case 3:
                        size += 46;
                        break;
                    default:
                        size += 41;
                        break;
                }
            }
            
            // Each enabled measurement adds 13 bytes plus its value width times the records. The
            // width is 1 byte for fmt 5, 2 for fmt 1 or 2, and 4 otherwise. modbusCommon.period
            // must be nonzero here.
            if(GlobalParam.ModbusSupply(ss))
            {
                // This uses the same schedule period as the counters, divided by the modbus
                // period.
                int cntRecordsInDayModbus = period / cfg.modbusCommon.period;
                foreach (var dev in cfg.modbus)
                {
                    if (dev.enabled)
                    {
                        foreach (var meas in dev.meas)
                        {
                            if (meas.enabled)
                            {
                                // The widths here are the archive sizes, not the 4-byte widths
                                // that ModbusWriteData uses in the image.
                                int realSize = meas.fmt == 5 ? 1 : meas.fmt == 1 || meas.fmt == 2 ? 2 : 4;
                                size += 13 + realSize * cntRecordsInDayModbus;
                            }
                                
                        }
                    }
                }
            }
            return size;
        }
        public static void SynchAllChannelNameInCfg(RgConfig cfg, RgConnector[] rgCons)
        {
            // Applies each connector's name through SetChannelNameToCfg. Connectors of unknown
            // kinds are ignored there.
            foreach(var c in rgCons)
            {
                SetChannelNameToCfg(cfg, c.connector, c.channel_name);
            }
        }
        // Чиатем кол-во БД из общего кол-ва в месяц
        public static long GetDbCntResultInMonth(RgConfig cfg, bool isVirtual)
        {
            // Estimates records per month from 43200 minutes, which is 30 days. All divisions are
            // integer divisions.
            long db_cnt = 0;
            int cnt = 0;
            int period = 0;
            // Period in minutes: the configured period for type 2, 1440 daily, 10080 weekly, 43200
            // monthly, and 0 otherwise. With 0, only the modbus part below can add records, and
            // then only for virtual devices.
            switch (cfg.arcSchedule.type)
            {
                case 2:
                    period = cfg.arcSchedule.period;
                    break;
                case 1:
                    period = 1440;
                    break;
                case 3:
                    period = 10080;
                    break;
                case 4:
                    period = 43200;
                    break;
                default:
                    period = 0;
                    break;
            }
            // Discrete channels count all 11 enabled inputs and outputs 0 and 1, with no firmware
            // rule. For example, period 60 with 3 enabled gives 720 × 3 = 2160.
            if (period > 0)
            {
                int cntDsc = 11;
                for (int i = 0; i < cntDsc; i++)
                {
                    if (cfg.dsc[i].enabled) cnt++;
                }
                if (cfg.dscOut[0].enabled) cnt++;
                if (cfg.dscOut[1].enabled) cnt++;
                // The per-channel record count uses the archive period, while counters and analog
                // inputs use their own measuring periods.
                db_cnt = (43200 / period) * cnt;

                cnt = 0;
                int cntCount = 6;
                for (int i = 0; i < cntCount; i++)
                {
                    if (cfg.cnt[i].enabled) cnt++;
                }
                // The zero checks here keep a zero period from throwing, unlike GetArchiveSize.
                if (cfg.cntPeriod > 0)
                {
                    db_cnt += (43200 / cfg.cntPeriod) * cnt;
                }

                cnt = 0;
                int count = 6;
                for (int i = 0; i < count; i++)
                {
                    if (cfg.ang[GlobalParam.AngMapIndex[i]].enabled) cnt++;
                }
                // A period in seconds multiplies the rate by 60; for example, 30 seconds gives
                // 43200 × 60 / 30 = 86400 records per enabled input.
                var row = cfg.angPeriodInSec ? 60 : 1;
                if (cfg.angPeriod > 0)
                {
                    db_cnt += ((43200 * row) / cfg.angPeriod) * cnt;
                }
                // angT and angC add fixed counts: 2 or 1 for monthly, 8 or 4 for weekly, and 62 or
                // 31 otherwise.
                if (cfg.angT.enabled)
                {
                    switch (cfg.arcSchedule.type)
                    {
                        case 4:
                            db_cnt += 2;
                            break;
                        case 3:
                            db_cnt += 8;
                            break;
                        default:
                            db_cnt += 62;
                            break;
                    }

                }
                if (cfg.angC.enabled)
                {
                    switch (cfg.arcSchedule.type)
                    {
                        case 4:
                            db_cnt += 1;
                            break;
                        case 3:
                            db_cnt += 4;
                            break;
                        default:
                            db_cnt += 31;
                            break;
                    }
                }
            }
            #region Modbus
            // The non-short-circuit | on bools gives the same result as ||. Virtual devices count
            // modbus records even when the archive schedule yields no period.
            if (period > 0 | isVirtual)
            {
                cnt = 0;
                foreach (var dev in cfg.modbus)
                {
                    if (dev.enabled)
                    {
                        foreach (var meas in dev.meas)
                        {
                            if (meas.enabled)
                            {
                                cnt++;
                            }
                        }
                    }
                }
                // Every enabled measurement in an enabled device counts, at 43200 × row / period
                // records, with row 60 for a period in seconds.
                var row = cfg.modbusCommon.periodInSec ? 60 : 1;
                if (cfg.modbusCommon.period > 0)
                {
                    db_cnt += (43200 * row / cfg.modbusCommon.period) * cnt;
                }
            }
            #endregion
            return db_cnt;
        }

        public static void SetChannelNameToCfg(RgConfig cfg, int connector, string channel_name)
        {
            // The high nibble of the connector is the kind and the low nibble the channel. For
            // example, 0x35 is kind 3, channel 5, which names ang[5].
            int ty = connector >> 4;
            int ch = connector & 15;
            switch(ty)
            {
                case 1: // cnt
                    cfg.cnt[connector - 16].channel_name = channel_name;
                    break;
                case 2: // dsc
                    // For kind 2, channels 0, 1 and 5..10 name inputs. Channels 11..15 name
                    // outputs through 15 - ch (15 is dscOut[0], 11 is dscOut[4]), the same bits
                    // the masks use. Channels 2..4 are ignored.
                    if (ch < 2 || (ch > 4 && ch < 11)) cfg.dsc[connector - 32].channel_name = channel_name;
                    // dscOut 0, 1
                    else if(ch >= 11) cfg.dscOut[15 - ch].channel_name = channel_name;
                    break;
                case 3: // ang
                    cfg.ang[connector - 48].channel_name = channel_name;
                    break;
                default:break;
            }
        }

        public static bool GraterSheduleType(int lhsType, int rhsType)
        {
            // Nothing ranks above an rhs of 0 or 2, and lhs 5 ranks above nothing. Otherwise lhs 0
            // ranks above every remaining type.
            if (rhsType == 0 || rhsType == 2 || lhsType == 5) return false;
            else if (lhsType == 0) return true;
            else if (lhsType == 2) lhsType = 1;
            // lhs 2 is compared as 1. For example, lhs 4 against rhs 3 gives true, and lhs 2
            // against rhs 1 gives 1 > 1, which is false.
            return lhsType > rhsType;
        }

    }
}
