/*
 * Keeps the program's settings in static properties. Read fills them from the main, monitor,
 * position, devices and report_archive_csv sections. Save writes them back. The partial hooks for
 * forms and filters add their own keys last. Save builds a fresh IniData from the current values
 * and writes the whole file, so keys and sections it does not write are not kept. The class also
 * holds fixed interface colours and scales fonts by FontScale.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using brilavio.Controls.RegSettings;
using IniParser;
using IniParser.Model;

namespace brilavio
{
    /// <summary>
    /// The program's own settings, kept in settings.ini next to the exe (the installer carries
    /// that file over with config.ini). Read at first use, written by Save.
    /// </summary>
    public static partial class Settings
    {
        public static class ArcType
        {
            public const byte Очищать = 1;
        }

        /// <summary>
        /// Field initializers run before the static constructor, so the first Load reads this path.
        /// Because assigning FilePath from outside first runs that constructor, a new path only
        /// affects later Load and Save calls.
        /// </summary>
        public static string FilePath = Path.Combine(GlobalParam.ExePath, "settings.ini");

        public static bool Manufacture { get; set; }
        /// <summary>
        /// Only Read sets it, so Save writes back the loaded value.
        /// </summary>
        public static bool Factory { get; private set; }
        public static int InfoViewNoShowDB { get; set; }
        public static int InfoViewNoShowVersionAll { get; set; }
        public static int MeasurePeriodCloseArchive { get; set; }
        public static float FontScale { get; set; } = 1f;

        public static Dictionary<string, DeviceSetting> DeviceSetts { get; private set; } = new Dictionary<string, DeviceSetting>();
        public static List<TableColumnSetting> MainTableColumnSetting { get; private set; } = new List<TableColumnSetting>();
        public static Dictionary<string, List<string>> ReportArchiveCsvDict { get; private set; } = new Dictionary<string, List<string>>();

        public static string TableColSortName { get; set; } = "Name";
        public static ColSortTypeEnum TableColSortType { get; set; }
        public static bool TableStyleView { get; set; }
        public static bool TableShowGroup { get; set; } = true;
        public static bool ManagePanelVisible { get; set; } = true;
        public static bool NewInterfaceVisible { get; set; } = true;
        public static bool DiagnosticVisible { get; set; }
        public static bool DevMonitorDateTimeView { get; set; }
        public static int DevMonitorSplitterDistance { get; set; } = -1;

        /// <summary>upper-case substrings that colour a COM-monitor line</summary>
        public static List<string> lstBlue { get; set; } = new List<string>();
        public static List<string> lstGreen { get; set; } = new List<string>();
        public static List<string> lstRed { get; set; } = new List<string>();

        /// <summary>
        /// The properties are get-only, so Read calls GetFromIni on these same instances instead of
        /// replacing them.
        /// </summary>
        public static PosSize Form_Main { get; } = new PosSize(-1, -1, -1, -1);
        public static PosSize Form_Archive { get; } = new PosSize(-1, -1, -1, -1);
        public static PosSize Form_Filter { get; } = new PosSize(-1, -1, -1, -1);
        public static PosSize Form_Interval { get; } = new PosSize(-1, -1, -1, -1);
        public static PosSize Form_Sett { get; } = new PosSize(-1, -1, -1, -1);

        /// <summary>
        /// Fixed colours that are neither read from nor written to the ini file.
        /// </summary>
        private static readonly Dictionary<ObjectStyleEnum, ObjectStyle> mObjectStyles = new Dictionary<ObjectStyleEnum, ObjectStyle>
        {
            { ObjectStyleEnum.caption_window, new ObjectStyle { BackColor = ColorTranslator.FromHtml("#1F5C99"), FontColor = Color.White } },
            { ObjectStyleEnum.caption_level1, new ObjectStyle { BackColor = ColorTranslator.FromHtml("#CEE9F8"), BackColorDisabled = SystemColors.Control } },
            { ObjectStyleEnum.caption_level2, new ObjectStyle { BackColor = ColorTranslator.FromHtml("#DEF2FC"), BackColorDisabled = SystemColors.Control, FontColorDisabled = SystemColors.GrayText } },
            { ObjectStyleEnum.panel_com_port, new ObjectStyle { BackColor = ColorTranslator.FromHtml("#F0F6FB") } },
            { ObjectStyleEnum.panel_configuration, new ObjectStyle { BackColor = ColorTranslator.FromHtml("#F0F6FB") } },
            { ObjectStyleEnum.template_selected_label, new ObjectStyle { BackColor = ColorTranslator.FromHtml("#FFF2CC"), FontColor = SystemColors.ControlText } },
            { ObjectStyleEnum.toggle_switch, new ObjectStyle { BackColorOn = Color.LimeGreen, BackColorOff = Color.Silver } },
        };

        /// <summary>
        /// Runs Load once, before the first use of any Settings member. Errors inside Load are
        /// caught and written to the console, so a missing or damaged file leaves the defaults.
        /// </summary>
        static Settings()
        {
            Load();
        }

        public static ObjectStyle GetObjectStyle(ObjectStyleEnum style)
        {
            // A style not in the table gets a new default ObjectStyle instead of an error.
            return mObjectStyles.TryGetValue(style, out ObjectStyle os) ? os : new ObjectStyle();
        }

        public static string GetCaptionMainForm()
        {
            return $"{FactoryStylized.Factory} LoggerService" + (Manufacture ? " (производство)" : "");
        }

        public static Font GetFont(Font font)
        {
            // A scale within 0.01 of 1 returns the same font object. Any other scale makes a new
            // Font of Size × FontScale in the same family and style, e.g. 8.25 pt at 1.2 gives 9.9
            // pt. Each call scales the font it is given, so UpdateFont applied twice to one form
            // scales it twice.
            return Math.Abs(FontScale - 1f) < 0.01f ? font : new Font(font.FontFamily, font.Size * FontScale, font.Style);
        }

        public static void UpdateFont(Form form)
        {
            form.Font = GetFont(form.Font);
        }

        public static void UpdateControlsFont(params Control[] controls)
        {
            foreach (var c in controls)
                if (c != null) c.Font = GetFont(c.Font);
        }

        public static void SaveSettings() => Save();

        /// <summary>
        /// Implemented in the other parts of Settings. A hook with no implementing part is a call
        /// that does nothing.
        /// </summary>
        static partial void LoadForms(IniData data);
        static partial void SaveForms(IniData data);
        static partial void LoadFilters(IniData data);
        static partial void SaveFilters(IniData data);

        public static void Load()
        {
            IniData data = null;
            try
            {
                // A missing file is not an error: data stays null and Load returns, keeping the
                // current values.
                if (File.Exists(FilePath)) data = new FileIniDataParser().ReadFile(FilePath);
            }
            catch (Exception e)
            {
                Console.Write(e.Message);
            }
            if (data == null) return;
            try
            {
                Read(data);
            }
            catch (Exception e)
            {
                // a damaged value keeps the defaults of what follows it
                Console.Write(e.Message);
            }
        }

        private static void Read(IniData data)
        {
            var main = data["main"];
            // Flags are stored as "1"/"0". The false-by-default ones become true only for "1", and
            // TableShowGroup, ManagePanelVisible and NewInterfaceVisible become false only for
            // "0". Any other text or a missing key therefore keeps each default.
            Manufacture = main["Manufacture"] == "1";
            Factory = main["Factory"] == "1";
            InfoViewNoShowDB = ToInt(main["InfoViewNoShowDB"], 0);
            InfoViewNoShowVersionAll = ToInt(main["InfoViewNoShowVersionAll"], 0);
            MeasurePeriodCloseArchive = ToInt(main["MeasurePeriodCloseArchive"], 0);
            // Parsed in the invariant culture, as Save writes it. Zero, a negative number or
            // unparsable text keeps the current scale.
            if (float.TryParse(main["FontScale"], NumberStyles.Float, CultureInfo.InvariantCulture, out float scale) && scale > 0) FontScale = scale;
            // Only a null falls back to "Name"; an empty string is kept as it is.
            TableColSortName = main["TableColSortName"] ?? "Name";
            TableColSortType = (ColSortTypeEnum)ToInt(main["TableColSortType"], 0);
            TableStyleView = main["TableStyleView"] == "1";
            TableShowGroup = main["TableShowGroup"] != "0";
            ManagePanelVisible = main["ManagePanelVisible"] != "0";
            NewInterfaceVisible = main["NewInterfaceVisible"] != "0";
            DiagnosticVisible = main["DiagnosticVisible"] == "1";
            DevMonitorDateTimeView = main["DevMonitorDateTimeView"] == "1";
            DevMonitorSplitterDistance = ToInt(main["DevMonitorSplitterDistance"], -1);

            var monitor = data["monitor"];
            // Split on ';' with empty pieces dropped, so a substring cannot contain ';' and "A;;B"
            // gives [A, B].
            lstBlue = ToList(monitor["lstBlue"]);
            lstGreen = ToList(monitor["lstGreen"]);
            lstRed = ToList(monitor["lstRed"]);

            var pos = data["position"];
            Form_Main.GetFromIni(pos["Form_Main"]);
            Form_Archive.GetFromIni(pos["Form_Archive"]);
            Form_Filter.GetFromIni(pos["Form_Filter"]);
            Form_Interval.GetFromIni(pos["Form_Interval"]);
            Form_Sett.GetFromIni(pos["Form_Sett"]);

            MainTableColumnSetting.Clear();
            // Reads repeated [name,visible,width,displayIndex] groups, where the name has no comma
            // or ']'. For example, "[Name,1,120,0][Group,0,80,1]" gives two settings, and text
            // outside the brackets is skipped. Save writes each setting's ToString, which must
            // give this form to be read back. A number too large for int makes int.Parse throw,
            // and Load catches that with this list partly filled.
            foreach (Match m in Regex.Matches(main["MainTableColumnSetting"] ?? "", @"\[([^,\]]*),(-?\d+),(-?\d+),(-?\d+)\]"))
            {
                MainTableColumnSetting.Add(new TableColumnSetting
                {
                    Name = m.Groups[1].Value,
                    Visible = int.Parse(m.Groups[2].Value),
                    Width = int.Parse(m.Groups[3].Value),
                    DisplayIndex = int.Parse(m.Groups[4].Value),
                });
            }

            DeviceSetts.Clear();
            // Each key of the devices section becomes one device setting; a value that is not an
            // integer gives 0.
            foreach (var key in data["devices"])
                DeviceSetts[key.KeyName] = new DeviceSetting { InfoViewNoShowVersion = ToInt(key.Value, 0) };

            ReportArchiveCsvDict.Clear();
            // Unlike the monitor lists, empty pieces are kept, so an empty value gives one empty
            // string, and Save's Join writes it back the same way.
            foreach (var key in data["report_archive_csv"])
                ReportArchiveCsvDict[key.KeyName] = (key.Value ?? "").Split(';').ToList();

            // Called last, so an exception in any earlier step skips the graph and filter settings
            // as well.
            LoadForms(data);
            LoadFilters(data);
        }

        public static void Save()
        {
            // Every value is taken from the current properties, so call Save only after Load has
            // run.
            var data = new IniData();
            var main = data["main"];
            main["Manufacture"] = Manufacture ? "1" : "0";
            main["Factory"] = Factory ? "1" : "0";
            main["InfoViewNoShowDB"] = InfoViewNoShowDB.ToString();
            main["InfoViewNoShowVersionAll"] = InfoViewNoShowVersionAll.ToString();
            main["MeasurePeriodCloseArchive"] = MeasurePeriodCloseArchive.ToString();
            // Invariant culture keeps the dot, e.g. 1.25 stays "1.25" in any locale, so Read can
            // parse it back.
            main["FontScale"] = FontScale.ToString(CultureInfo.InvariantCulture);
            main["TableColSortName"] = TableColSortName ?? "";
            main["TableColSortType"] = ((int)TableColSortType).ToString();
            main["TableStyleView"] = TableStyleView ? "1" : "0";
            main["TableShowGroup"] = TableShowGroup ? "1" : "0";
            main["ManagePanelVisible"] = ManagePanelVisible ? "1" : "0";
            main["NewInterfaceVisible"] = NewInterfaceVisible ? "1" : "0";
            main["DiagnosticVisible"] = DiagnosticVisible ? "1" : "0";
            main["DevMonitorDateTimeView"] = DevMonitorDateTimeView ? "1" : "0";
            main["DevMonitorSplitterDistance"] = DevMonitorSplitterDistance.ToString();
            main["MainTableColumnSetting"] = string.Concat(MainTableColumnSetting.Select(x => x.ToString()));

            var monitor = data["monitor"];
            monitor["lstBlue"] = string.Join(";", lstBlue ?? new List<string>());
            monitor["lstGreen"] = string.Join(";", lstGreen ?? new List<string>());
            monitor["lstRed"] = string.Join(";", lstRed ?? new List<string>());

            var pos = data["position"];
            pos["Form_Main"] = Form_Main.ToString();
            pos["Form_Archive"] = Form_Archive.ToString();
            pos["Form_Filter"] = Form_Filter.ToString();
            pos["Form_Interval"] = Form_Interval.ToString();
            pos["Form_Sett"] = Form_Sett.ToString();

            foreach (var pair in DeviceSetts)
                data["devices"][pair.Key] = pair.Value.InfoViewNoShowVersion.ToString();
            foreach (var pair in ReportArchiveCsvDict)
                data["report_archive_csv"][pair.Key] = string.Join(";", pair.Value);

            SaveForms(data);
            SaveFilters(data);

            try
            {
                // A write failure is only written to the console; the caller gets no error and the
                // old file may stay.
                new FileIniDataParser().WriteFile(FilePath, data, System.Text.Encoding.UTF8);
            }
            catch (Exception e)
            {
                Console.Write(e.Message);
            }
        }

        /// <summary>
        /// Null or non-integer text gives def, e.g. "abc" with def -1 gives -1.
        /// </summary>
        private static int ToInt(string s, int def) => int.TryParse(s, out int v) ? v : def;

        private static List<string> ToList(string s) =>
            (s ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
    }
}
