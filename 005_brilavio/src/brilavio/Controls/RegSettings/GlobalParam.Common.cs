/*
 * GlobalParam holds program-wide folder paths under the executable's directory, the tables that
 * map stored ids to the texts shown in combo boxes, and small helpers around them. The static
 * constructor runs once, before GlobalParam is first used: it creates the archive, config, fw,
 * template and csv folders and fills the storage-duration tables. Pages turn a combo text into its
 * id with GetDictId and back with GetDictValue. The channel name lists build parameter names such
 * as "A6" from index maps, and AllParamArchiveCsv joins them into one list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace brilavio.Controls.RegSettings
{
    /// <summary>
    /// Program-wide paths and lookup tables.
    /// </summary>
    public static partial class GlobalParam
    {
        public static string MyPrg = FactoryStylized.Factory;

        /// <summary>
        /// BaseDirectory is the folder the program runs from; every path below is a subfolder of
        /// it.
        /// </summary>
        public static readonly string ExePath = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string ArchivePath = Path.Combine(ExePath, "archive");
        public static readonly string ConfigPath = Path.Combine(ExePath, "config");
        public static readonly string FwPath = Path.Combine(ExePath, "fw");
        public static readonly string TemplatePath = Path.Combine(ExePath, "template");
        public static readonly string CsvPath = Path.Combine(ExePath, "csv");
        public static readonly string ImagePath = Path.Combine(ExePath, "images");
        public static readonly string HelpPath = Path.Combine(ExePath, "help");
        public static readonly string ModbusTemplateFactoryPath = Path.Combine(ExePath, "modbus_templates");
        public static string FormulaHelpFilename = "formula.txt";

        /// <summary>
        /// Images, help and modbus_templates are not created here, only read from if present.
        /// </summary>
        static GlobalParam()
        {
            foreach (var dir in new[] { ArchivePath, ConfigPath, FwPath, TemplatePath, CsvPath })
            {
                // CreateDirectory does nothing for a folder that already exists; a failure is
                // written to the console and the loop goes on with the next folder.
                try { Directory.CreateDirectory(dir); }
                catch (Exception e) { Console.Write(e.Message); }
            }
            // Field initializers run before this body, so the empty dictionaries declared under
            // storage already exist and are replaced here.
            StorageDurationRefresh();
        }

        #region connection
        public enum ComnType : byte
        {
            GPRS = 0,
            SMS = 1,
            TCP = 2,
        }

        /// <summary>
        /// TCP counts as GPRS, so 0 and 2 give true and 1 gives false; any other byte is neither
        /// GPRS nor SMS.
        /// </summary>
        public static bool IsGPRS(byte comnType) => comnType == (byte)ComnType.GPRS || comnType == (byte)ComnType.TCP;
        public static bool IsSMS(byte comnType) => comnType == (byte)ComnType.SMS;

        public enum SplitterInterfaceEnum : byte
        {
            NO_SPLITTER = 0,
            R1_UART_TTL = 1,
            R2_UART_RS232 = 2,
        }

        public enum ModbusDataFormatEnum : byte
        {
            FloatIEEE = 0,
        }

        public static readonly Dictionary<string, int> dictChnlType = new Dictionary<string, int>
        {
            { "GPRS/IP", 0 }, { "TCP/UDP", 1 }, { "SMS", 2 }, { "SMS+CSD", 3 },
            { "SMS+TCP/UDP", 4 }, { "CSD/UDP", 5 }, { "CSD/IP", 6 },
        };

        public static readonly Dictionary<int, string> dictProtocolType = new Dictionary<int, string>
        {
            { 0, "прозрачный" }, { 1, "Modbus RTU" }, { 2, "Modbus TCP" }, { 3, "Modbus-сервис" }, { 4, "модемная группа" },
        };

        public static readonly Dictionary<int, string> TcloseDict = new Dictionary<int, string>
        {
            { 0, "не закрывать" }, { 30, "30 сек" }, { 60, "1 мин" }, { 120, "2 мин" }, { 180, "3 мин" }, { 300, "5 мин" }, { 600, "10 мин" },
        };

        /// <summary>
        /// Id 3 has no member in SplitterInterfaceEnum and exists only as this entry.
        /// </summary>
        public static readonly Dictionary<int, string> dictSplitterInterface = new Dictionary<int, string>
        {
            { (int)SplitterInterfaceEnum.NO_SPLITTER, "нет" },
            { (int)SplitterInterfaceEnum.R1_UART_TTL, "UART TTL" },
            { (int)SplitterInterfaceEnum.R2_UART_RS232, "RS-232" },
            { 3, "RS-485" },
        };

        public static readonly Dictionary<int, string> dictUartStandart = new Dictionary<int, string>
        {
            { 0, "нет" }, { 1, "RS-485" }, { 2, "RS-232" }, { 5, "RS-232/RS-485" }, { 6, "UART TTL" },
        };

        public static readonly Dictionary<int, string> dictTimeSrc = new Dictionary<int, string>
        {
            { 0, "выкл." }, { 1, "SNTP" }, { 2, "сеть GSM" },
        };

        public static readonly Dictionary<int, string> dictTypeSMS = new Dictionary<int, string>
        {
            { 0, "выкл." }, { 1, "текст" }, { 2, "PDU" },
        };

        public static readonly Dictionary<int, string> dictArchiveType = new Dictionary<int, string>
        {
            { 0, "нет" }, { 1, "да" },
        };

        /// <summary>
        /// Range(0, 248) gives ids 0 to 247; 0 is shown as direct addressing, every other id as its
        /// own number.
        /// </summary>
        public static readonly Dictionary<int, string> dictModbusAddressSlave =
            Enumerable.Range(0, 248).ToDictionary(x => x, x => x == 0 ? "прямой" : x.ToString());

        public static readonly Dictionary<int, string> dictModbusSrc = new Dictionary<int, string>
        {
            { 0, "локальный" }, { 1, "удаленный" },
        };

        public static readonly Dictionary<int, string> dictModbusPeriod = new Dictionary<int, string>
        {
            { 1, "1 мин" }, { 5, "5 мин" }, { 15, "15 мин" }, { 30, "30 мин" }, { 60, "1 час" }, { 600, "10 мин" },
        };

        public static readonly Dictionary<int, string> dictModbusTimeout = new Dictionary<int, string>
        {
            { 10, "10 сек" }, { 100, "100 мс" }, { 250, "250 мс" }, { 500, "500 мс" }, { 1000, "1 сек" }, { 2000, "2 сек" },
        };

        /// <summary>[0] the SGBM rate, [3] the Senson/AquaMP/11599 rate</summary>
        public static readonly int[] sUartBaud = { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
        public static readonly string[] sUartParity = { "нет", "нечет", "чет" };
        /// <summary>parity entries allowed for each data-bits entry ("6", "7", "8" in the pages' combos)</summary>
        public static readonly int[] sDBitsParityMask = { 0b110, 0b111, 0b001 };
        private static readonly int[] sDataBits = { 6, 7, 8 };

        /// <summary>
        /// A data-bits value not in 6, 7, 8 selects the first entry ("6"), and a parity outside
        /// 0..2 shows "нет". Example: (8, 2, 3) selects index 2, "чет" and "2".
        /// </summary>
        public static void SetUartFormat(int dataBits, int parity, int stopBits, ComboBox dataCb, ComboBox parityCb, ComboBox stopCb)
        {
            dataCb.SelectedIndex = Math.Max(0, Array.IndexOf(sDataBits, dataBits));
            parityCb.Text = parity >= 0 && parity < sUartParity.Length ? sUartParity[parity] : sUartParity[0];
            // The pages store two stop bits as 3 (0b11); the presets pass 2.
            stopCb.Text = (stopBits == 3 ? 2 : stopBits).ToString();
        }

        /// <summary>
        /// group: caption for the message; kind "CSD" or "SMS"; commaList: numbers separated by commas.
        /// Item1 ok, Item2 the error text, Item3 the numbers.
        /// </summary>
        public static Tuple<bool, string, string[]> CheckGroupPhone(string group, string kind, string commaList)
        {
            // A null or empty list passes with no numbers; empty pieces and blanks between commas
            // are dropped, and each number is trimmed.
            var phones = (commaList ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim()).Where(x => x.Length > 0).ToArray();
            // The count is checked before the format, and the parsed numbers are returned even
            // when the check fails.
            if (phones.Length > 5)
                return Tuple.Create(false, $"{group}. Номеров {kind} больше 5", phones);
            // A number must be a plus sign followed by 10 to 15 digits and nothing else; "+12345"
            // fails, and only the first failing number is named in the message.
            var bad = phones.FirstOrDefault(x => !Regex.IsMatch(x, @"^\+\d{10,15}$"));
            if (bad != null)
                return Tuple.Create(false, $"{group}. Неверный номер {kind} '{bad}'", phones);
            return Tuple.Create(true, "", phones);
        }
        #endregion

        #region channels
        /// <summary>
        /// Each entry is a zero-based channel index, so the names built below are A1, A2, A6, A7,
        /// A11 and A12.
        /// </summary>
        public static readonly int[] AngMapIndex = { 0, 1, 5, 6, 10, 11 };
        public static readonly int[] DscMapIndex = { 0, 1, 5, 6, 7, 8, 9, 10 };
        /// <summary>
        /// Both fields refer to the same array, so changing an element through one changes it for
        /// the other.
        /// </summary>
        public static readonly int[] Out1DscMapIndex = DscMapIndex;
        public static readonly int[] CtMapIndex = { 0, 1, 2, 3, 4, 5 };
        public static readonly int[] DscFilterDepthsMapIndex = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };

        public static readonly List<string> AngInNameList = AngMapIndex.Select(x => $"A{x + 1}").ToList();
        public static readonly List<string> CtInNameList = CtMapIndex.Select(x => $"CT{x + 1}").ToList();
        public static readonly List<string> DscInNameList = DscMapIndex.Select(x => $"D{x + 1}").ToList();
        /// <summary>
        /// Unlike DscInNameList this covers D1 to D11 without the map.
        /// </summary>
        public static readonly List<string> AllDscInNameList = Enumerable.Range(1, 11).Select(x => $"D{x}").ToList();
        public static readonly List<string> T_VbattInNameList = new List<string> { "T", "Vbatt" };
        public static readonly List<string> RInNameList = Enumerable.Range(1, 4).Select(x => $"R{x}").ToList();
        /// <summary>
        /// The order is CT1..CT6, D1..D11, the six A names, T, Vbatt, R1..R4: 29 names in all.
        /// </summary>
        public static readonly List<string> AllParamArchiveCsv =
            CtInNameList.Concat(AllDscInNameList).Concat(AngInNameList).Concat(T_VbattInNameList).Concat(RInNameList).ToList();

        /// <summary>
        /// Sets the flag of every button; the callers then set single ones and copy the flags onto
        /// the controls.
        /// </summary>
        public static void ChangeVisibleButtonIn(List<ButtonIn> buttons, bool visible)
        {
            foreach (var b in buttons)
                b.Visible = visible;
        }

        /// <summary>the current index while its button is visible, else the first visible one, else -1</summary>
        public static int CheckVisibleButtonIn(List<ButtonIn> buttons, int current)
        {
            // A hidden or out-of-range current index falls back to the first visible button.
            // Example: current 2 hidden, button 0 hidden and button 1 visible gives 1; no visible
            // button gives -1.
            if (current >= 0 && current < buttons.Count && buttons[current].Visible) return current;
            return buttons.FindIndex(x => x.Visible);
        }
        #endregion

        #region storage
        /// <summary>
        /// These fields are replaced rather than cleared, so code that kept the old dictionary does
        /// not see a refresh.
        /// </summary>
        public static Dictionary<int, string> dictStorageDuration = new Dictionary<int, string>();
        public static Dictionary<int, string> dictDbCntResultStorageDuration = new Dictionary<int, string>();

        /// <summary>Rebuilds the storage-duration choices (days; 0 = keep for ever).</summary>
        public static void StorageDurationRefresh()
        {
            // Values are days; 0 stands for never deleting.
            var days = new[] { 0, 7, 14, 30, 60, 90, 180, 365, 730, 1095 };
            dictStorageDuration = days.ToDictionary(x => x, x => x == 0 ? "не удалять" : $"{x} дн.");
            // Both tables get the same entries but are separate instances, so one can be changed
            // without touching the other.
            dictDbCntResultStorageDuration = days.ToDictionary(x => x, x => x == 0 ? "не удалять" : $"{x} дн.");
        }

        public static int GetDictId(string text, Dictionary<int, string> dict)
        {
            // Linear scan for the first key whose text matches exactly, case included; -1 means no
            // entry has this text.
            foreach (var pair in dict)
                if (pair.Value == text) return pair.Key;
            return -1;
        }

        public static string GetDictValue(int id, Dictionary<int, string> dict)
        {
            // An unknown id gives null instead of throwing.
            return dict.TryGetValue(id, out string value) ? value : null;
        }
        #endregion
    }
}
