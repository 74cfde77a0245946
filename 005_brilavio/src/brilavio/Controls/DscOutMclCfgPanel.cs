/*
 * Edits one discrete-output configuration record (MCKCfgDscOut) in a Windows Forms panel: SetValue
 * loads a record into the combo boxes and GetValue reads them back into a new record. For each of
 * the On and Off sides the choices cascade: the source type picks the list of inputs, and the
 * chosen input picks the list of events. Each step refills the next combo from static lists shared
 * by all panel instances, so the order of assignments in SetValue matters. The static UpdateAllNum
 * and UpdateDscNum rewrite the input names with on/off suffixes; panels show them once their lists
 * are reloaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using brilavio.Controls.RegSettings;
using Custom_UC;
using JCS;
using Util;
using static brilavio.Controls.RegSettings.GlobalParam;

namespace brilavio.Controls
{
    public partial class DscOutMclCfgPanel : UserControl, ChannelConfigInterface
    {
        /// <summary>
        /// Values match the keys of dictOutTypeIn and the event dictionaries: CT=0, A=1, D=2,
        /// ModbusTCP=3.
        /// </summary>
        public enum ParamId
        {
            CT,
            A,
            D,
            ModbusTCP
        }

        /// <summary>
        /// Keys are the type codes stored in typeInOn/typeInOff. SetValue offers key 3 only for 4Dx
        /// devices and keys 0..2 otherwise.
        /// </summary>
        private static readonly Dictionary<int, string> dictOutTypeIn = new Dictionary<int, string>
            {{0, "Счетный вход"}, {1, "Аналоговый вход"}, {2, "Дискретный вход"}, {3, "ModBus TCP"}};

        /// <summary>
        /// Copies of the name lists, so UpdateAllNum can add status suffixes without changing the
        /// originals.
        /// </summary>
        private static List<string> Out1NumCtInList = new List<string>(CtInNameList);
        private static List<string> Out1NumDscInList = new List<string>(DscInNameList);
        private static List<string> Out1NumAngInList = new List<string>(AngInNameList);


        private static readonly Dictionary<int, List<string>> Out1TypeNumInDict =
            new Dictionary<int, List<string>>
            {
                {0, Out1NumCtInList}, {1, Out1NumAngInList}, {2, Out1NumDscInList}
            };

        /// <summary>
        /// For each type, maps a combo position to the input number stored in numInOn/numInOff.
        /// SetValue maps back with Array.FindIndex.
        /// </summary>
        private static readonly Dictionary<int, int[]> Out1TypeNumInMapIndexDict =
            new Dictionary<int, int[]>
            {
                {0, CtMapIndex}, {1, AngMapIndex}, {2, Out1DscMapIndex}
            };

        private static readonly List<string> Out1EventDscList = new List<string>
        {
            "Контакт замкнулся",
            "Контакт разомкнулся",
        };

        /// <summary>
        /// Replaces Out1EventDscList for the third discrete input. Its event codes are stored 2
        /// higher than the combo index.
        /// </summary>
        private static readonly List<string> Out1EventDsc3List = new List<string>
        {
            "открытие корпуса",
            "закрытие корпуса",
        };

        private static readonly List<string> Out1EventCtList = new List<string>
        {
            "min",
            "ликвидация min + гистерезис",
            "max",
            "ликвидация max - гистерезис",
            "Vmin",
            "ликвидация Vmin + гистерезис",
            "Vmax",
            "ликвидация Vmax - гистерезис",
        };

        private static readonly List<string> Out1EventAngList = new List<string>
        {
            "min",
            "ликвидация min + гистерезис",
            "max",
            "ликвидация max - гистерезис",
            "Vmin",
            "ликвидация Vmin + гистерезис",
            "Vmax",
            "ликвидация Vmax - гистерезис",
        };


        /// <summary>
        /// Entry D is replaced at run time by the NumIn handlers. Because the dictionary is static,
        /// every panel instance sees the replacement.
        /// </summary>
        private static readonly Dictionary<int, List<string>> Out1TypeEventInOnDict =
            new Dictionary<int, List<string>>
            {
                {0, Out1EventCtList}, {1, Out1EventAngList}, {2, Out1EventDscList}
            };


        private static readonly Dictionary<int, List<string>> Out1TypeEventInOffDict =
            new Dictionary<int, List<string>>
            {
                {0, Out1EventCtList}, {1, Out1EventAngList}, {2, Out1EventDscList}
            };

        /// <summary>
        /// Set by SetValue. GetValue reads it to decide whether the input and event numbers are
        /// written.
        /// </summary>
        private bool is4Dx;

        public DscOutMclCfgPanel()
        {
            InitializeComponent();
            Settings.UpdateControlsFont(mCtlChannelNameVal, mCtlArchiveVal, mCtlLeadingVal,
                mCtlTrailingVal);
            SetStyle();

            mCtlArchiveVal.Items.Clear();
            // Sorted by key, so the archive items appear in key order.
            mCtlArchiveVal.Items.AddRange(dictArchiveType.OrderBy(x => x.Key).Select(x => x.Value).ToArray());
        }

        public void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlArchiveVal);
            FactoryStylized.ControlEvent(mCtlOffNumInVal);
            FactoryStylized.ControlEvent(mCtlOffTypeInVal);
            FactoryStylized.ControlEvent(mCtlOffEventVal);
            FactoryStylized.ControlEvent(mCtlOnNumInVal);
            FactoryStylized.ControlEvent(mCtlOnTypeInVal);
            FactoryStylized.ControlEvent(mCtlOnEventVal);

            SetCaptionStyle();
        }

        private void SetCaptionStyle()
        {
            // The caption is drawn as disabled while the channel checkbox is cleared.
            FactoryStylized.SetControlColor(DscOutMclCfgCaptionPanel, ObjectStyleEnum.caption_level2,
                mCtlOnOfVal.Checked ? TypeControlEvent.None : TypeControlEvent.Disabled);
        }

        /// <summary>
        /// Sent with both events so that a listener can tell which panel raised them.
        /// </summary>
        public int Connector { get; set; }

        /// <summary>
        /// The channel title is the checkbox caption. Null is stored as an empty string.
        /// </summary>
        public string ChannelName
        {
            get => mCtlOnOfVal.Text;
            set
            {
                value = value ?? "";
                mCtlOnOfVal.Text = value;
            }
        }

        private void mCtlOnOfVal_CheckedChanged(object sender, EventArgs e)
        {
            mCtlPanel.Enabled = mCtlOnOfVal.Checked;
            SetCaptionStyle();
            // Sent after the panel and caption are updated, so handlers see the new state.
            ChannelOnOffChanged?.Invoke(Connector, mCtlOnOfVal.Checked);
        }

        public MCKCfgDscOut GetValue()
        {
            var cfg = new MCKCfgDscOut();
            cfg.enabled = mCtlOnOfVal.Checked;
            cfg.channel_name = mCtlChannelNameVal.Value;
            // The archive flag is true only when the selected text maps to key 1 in
            // dictArchiveType.
            cfg.archive = GlobalParam.dictArchiveType.GetKey(mCtlArchiveVal.Text) == 1;
            cfg.alarm = 0;
            cfg.typeInOn = (byte) dictOutTypeIn.GetKey(mCtlOnTypeInVal.Text);
            cfg.typeInOff = (byte) dictOutTypeIn.GetKey(mCtlOffTypeInVal.Text);

            // In 4Dx mode the number combos are hidden and the four number fields are written as
            // 0.
            if (is4Dx)
            {
                cfg.numInOn = 0;
                cfg.numEventOn = 0;
                cfg.numInOff = 0;
                cfg.numEventOff = 0;
            }
            else
            {
                // Turns the combo position into the stored input number. For example, with type 0,
                // position i stores CtMapIndex[i].
                cfg.numInOn = (byte) Out1TypeNumInMapIndexDict[mCtlOnTypeInVal.SelectedIndex][
                    mCtlOnNumInVal.SelectedIndex];
                // For discrete type 2 with stored input number 2, the closing event (index 1) is
                // written as 3. SetValue subtracts the 2 again.
                cfg.numEventOn = cfg.typeInOn == 2 && cfg.numInOn == 2
                    ? (byte) (mCtlOnEventVal.SelectedIndex + 2)
                    : (byte) mCtlOnEventVal.SelectedIndex;
                cfg.numInOff = (byte) Out1TypeNumInMapIndexDict[mCtlOffTypeInVal.SelectedIndex][
                    mCtlOffNumInVal.SelectedIndex];
                cfg.numEventOff = cfg.typeInOff == 2 && cfg.numInOff == 2
                    ? (byte) (mCtlOffEventVal.SelectedIndex + 2)
                    : (byte) mCtlOffEventVal.SelectedIndex;
            }

            return cfg;
        }

        public void SetValue(MCKCfgDscOut value, bool fromFileItem, bool templateItem, ushort mAAA, byte mBB, int mHH,
            int cfgVersion)
        {
            // Must be set before the combos are filled, because GetValue and SetControlVisible
            // read it.
            is4Dx = RgConfig.Is_4Dx(mAAA);
            if (is4Dx)
            {
                ServiceInternal.FillCombobox(
                    dictOutTypeIn.Where(x => x.Key == 3).Select(x => x.Value).ToArray(),
                    mCtlOnTypeInVal);
                ServiceInternal.FillCombobox(
                    dictOutTypeIn.Where(x => x.Key == 3).Select(x => x.Value).ToArray(),
                    mCtlOffTypeInVal);
                mCtlOnTypeInVal.Text = dictOutTypeIn.GetValue(3);
                mCtlOffTypeInVal.Text = dictOutTypeIn.GetValue(3);
            }
            else
            {
                ServiceInternal.FillCombobox(
                    dictOutTypeIn.Where(x => x.Key < 3).Select(x => x.Value).ToArray(),
                    mCtlOnTypeInVal);
                ServiceInternal.FillCombobox(
                    dictOutTypeIn.Where(x => x.Key < 3).Select(x => x.Value).ToArray(),
                    mCtlOffTypeInVal);
                // Rebuilds both NumIn lists so that they show the latest names from UpdateAllNum.
                UpdateAllNumInList();
                // Setting Text raises SelectedIndexChanged, which refills mCtlOnNumInVal. The
                // NumIn selection that follows then refills the event list, so type, input and
                // event must be set in this order.
                mCtlOnTypeInVal.Text =
                    dictOutTypeIn.GetValue(value.typeInOn);
                var ndx = Array.FindIndex(Out1TypeNumInMapIndexDict[value.typeInOn], x => x == value.numInOn);
                // An input number that is not in the map falls back to the first entry.
                mCtlOnNumInVal.SelectedIndex = ndx > -1 ? ndx : 0;

                // Undoes the +2 offset from GetValue. A negative result (stored 0 or 1) falls back
                // to index 0.
                var eventNdx = value.typeInOn == 2 && value.numInOn == 2
                    ? value.numEventOn - 2
                    : value.numEventOn;
                mCtlOnEventVal.SelectedIndex = eventNdx > -1 ? (int) eventNdx : 0;

                mCtlOffTypeInVal.Text =
                    dictOutTypeIn.GetValue(value.typeInOff);
                ndx = Array.FindIndex(Out1TypeNumInMapIndexDict[value.typeInOff], x => x == value.numInOff);
                mCtlOffNumInVal.SelectedIndex = ndx > -1 ? ndx : 0;

                eventNdx = value.typeInOff == 2 && value.numInOff == 2
                    ? value.numEventOff - 2
                    : value.numEventOff;
                mCtlOffEventVal.SelectedIndex = eventNdx > -1 ? (int) eventNdx : 0;
            }

            mCtlOnOfVal.Checked = value.enabled;
            mCtlChannelNameVal.Value = value.channel_name;
            // Records older than version 2000 always show key 1. The archive panel is hidden for
            // them anyway.
            mCtlArchiveVal.Text = dictArchiveType.GetValue(cfgVersion < 2000
                ? 1
                : value.archive ? 1 : 0);

            SetControlVisible(fromFileItem, templateItem, is4Dx, cfgVersion);
        }
        
        public void SetControlVisible(bool fromFileItem, bool templateItem, bool is4Dx, int cfgVersion)
        {
            // The name box is hidden for records loaded from a file or from a template.
            var ChannelNameVisible = !(fromFileItem || templateItem);
            var ArchiveVisible = cfgVersion >= 2000;
            mCtlChannelNameVal.Visible = ChannelNameVisible; 

            mCtlArchivePanel.Visible = ArchiveVisible;
            mCtlOnNumInVal.Visible = !is4Dx;
            mCtlOnEventVal.Visible = !is4Dx;
            mCtlOffNumInVal.Visible = !is4Dx;
            mCtlOffEventVal.Visible = !is4Dx;

            UpdateCtlTopPos(ChannelNameVisible, ArchiveVisible);
        }
        
        /// <summary>
        /// Stacks the visible blocks from the top. With both blocks visible and the designer sizes:
        /// name at 2 (height 60) puts the archive panel at 64, and its height 29 puts On at 95.
        /// On's height 88 puts Off at 188, and Off's height 83 ends at 276. The panel height
        /// becomes 281 and the control height 30+281+5=316.
        /// </summary>
        private void UpdateCtlTopPos(bool ChannelNameVisible, bool ArchiveVisible)
        {
            var tp = 2;

            if (ChannelNameVisible)
            {
                mCtlChannelNameVal.Top = tp;
                tp = mCtlChannelNameVal.Top + mCtlChannelNameVal.Height + 2;
            }

            if (ArchiveVisible)
            {
                mCtlArchivePanel.Top = tp;
                tp = mCtlArchivePanel.Top + mCtlArchivePanel.Height + 2;
            }

            mCtlOnType.Top = tp;
            tp = mCtlOnType.Top + mCtlOnType.Height + 5;
            mCtlOffType.Top = tp;
            tp = mCtlOffType.Top + mCtlOffType.Height + 5;
            mCtlPanel.Height = tp + 5;
            Height = mCtlPanel.Top + mCtlPanel.Height + 5;
        }

        private void mCtlOnTypeInVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The previous position is kept when it still fits the new list, and otherwise becomes
            // 0. For example, index 5 is reset to 0 if the new type has only 4 inputs.
            var indx = mCtlOnNumInVal.SelectedIndex;
            mCtlOnNumInVal.Items.Clear();
            mCtlOnNumInVal.Items.AddRange(Out1TypeNumInDict[mCtlOnTypeInVal.SelectedIndex].ToArray());
            mCtlOnNumInVal.SelectedIndex = indx > -1 && indx < mCtlOnNumInVal.Items.Count ? indx : 0;
        }

        private void mCtlOffTypeInVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            var indx = mCtlOffNumInVal.SelectedIndex;
            mCtlOffNumInVal.Items.Clear();
            mCtlOffNumInVal.Items.AddRange(Out1TypeNumInDict[mCtlOffTypeInVal.SelectedIndex].ToArray());
            mCtlOffNumInVal.SelectedIndex = indx > -1 && indx < mCtlOffNumInVal.Items.Count ? indx : 0;
        }

        private void mCtlOnNumInVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            var indx = mCtlOnEventVal.SelectedIndex;
            // The event list is chosen from the combo position (2), not from the mapped input
            // number that GetValue tests.
            Out1TypeEventInOnDict[(int) ParamId.D] = mCtlOnTypeInVal.SelectedIndex == 2 && mCtlOnNumInVal.SelectedIndex == 2
                ? Out1EventDsc3List
                : Out1EventDscList;
            mCtlOnEventVal.Items.Clear();
            mCtlOnEventVal.Items.AddRange(Out1TypeEventInOnDict[mCtlOnTypeInVal.SelectedIndex].ToArray());
            // Reloading from the dictionary entry keeps the previous event position when it still
            // exists.
            mCtlOnEventVal.SelectedIndex = indx > -1 && indx < mCtlOnEventVal.Items.Count ? indx : 0;
        }

        private void mCtlOffNumInVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            var indx = mCtlOffEventVal.SelectedIndex;
            Out1TypeEventInOffDict[(int) ParamId.D] = mCtlOffTypeInVal.SelectedIndex == 2 && mCtlOffNumInVal.SelectedIndex == 2
                ? Out1EventDsc3List
                : Out1EventDscList;
            mCtlOffEventVal.Items.Clear();
            mCtlOffEventVal.Items.AddRange(Out1TypeEventInOffDict[mCtlOffTypeInVal.SelectedIndex].ToArray());
            mCtlOffEventVal.SelectedIndex = indx > -1 && indx < mCtlOffEventVal.Items.Count ? indx : 0;
        }

        /// <summary>
        /// The lists are indexed by position i, and the enabled flag is read through the map index
        /// of the same position. Combos show the new text only after they reload, for example
        /// through UpdateAllNumInList.
        /// </summary>
        public static void UpdateAllNum(RgConfig cfg, byte mBB, byte mHH)
        {
            for (var i = 0; i < Out1NumAngInList.Count(); i++)
                Out1NumAngInList[i] =
                    $"{AngInNameList[i]} {(cfg.ang[AngMapIndex[i]].enabled ? "(вкл.)" : "(откл.)")}";
            for (var i = 0; i < Out1NumCtInList.Count(); i++)
                Out1NumCtInList[i] =
                    $"{CtInNameList[i]} {(cfg.cnt[CtMapIndex[i]].enabled ? "(вкл.)" : "(откл.)")}";
            for (var i = 0; i < Out1NumDscInList.Count(); i++)
                Out1NumDscInList[i] =
                    $"{DscInNameList[i]} {(cfg.dsc[Out1DscMapIndex[i]].enabled ? "(вкл.)" : "(откл.)")}";
        }

        /// <summary>
        /// Unlike UpdateAllNum, the flags here are read by position, with no map index.
        /// </summary>
        public static void UpdateDscNum(bool[] dscEnabled)
        {
            for (var i = 0; i < Out1NumDscInList.Count(); i++)
                Out1NumDscInList[i] =
                    $"{DscInNameList[i]} {(dscEnabled[i] ? "(вкл.)" : "(откл.)")}";
        }

        /// <summary>
        /// Restores the previous positions directly after the reload. The SelectedIndexChanged
        /// handlers then refill the event lists.
        /// </summary>
        public void UpdateAllNumInList()
        {
            var tmpIndx = mCtlOnNumInVal.SelectedIndex;
            mCtlOnNumInVal.Items.Clear();
            mCtlOnNumInVal.Items.AddRange(Out1TypeNumInDict[mCtlOnTypeInVal.SelectedIndex].ToArray());
            mCtlOnNumInVal.SelectedIndex = tmpIndx;

            tmpIndx = mCtlOffNumInVal.SelectedIndex;
            mCtlOffNumInVal.Items.Clear();
            mCtlOffNumInVal.Items.AddRange(
                Out1TypeNumInDict[mCtlOffTypeInVal.SelectedIndex].ToArray());
            mCtlOffNumInVal.SelectedIndex = tmpIndx;
        }

        public void UpdateChannelName(int connector, string channel_name)
        {
            mCtlChannelNameVal.Value = channel_name;
        }

        public event Action<int, string> ChannelNameChanged;
        public event Action<int, bool> ChannelOnOffChanged;

        private void mCtlChannelNameVal_Leave(object sender, EventArgs e)
        {
            // Raised only when focus leaves the name box, not on each keystroke.
            ChannelNameChanged?.Invoke(Connector, mCtlChannelNameVal.Value);
        }
    }
}
