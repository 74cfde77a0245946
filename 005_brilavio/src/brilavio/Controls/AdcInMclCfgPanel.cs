/*
 * A WinForms panel for editing one analog input channel's settings, stored as an MCKCfgAngIn
 * record. SetValue first stores the context flags and configuration version, then fills every
 * control from the record and sets which rows are shown. GetValue reads the controls back into a
 * new record and throws FormatException when a number cannot be parsed or a range is reversed. The
 * mask properties filter the device, signal and measurer drop-downs, and the device handler
 * recomputes which optional rows are visible. SetControlVisible and UpdateCtlTopPos re-stack the
 * visible rows and resize the control; they run after any change that affects visibility.
 */
namespace brilavio.Controls
{
    using brilavio.Controls.RegSettings;
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Util;

    public partial class AdcInMclCfgPanel : UserControl, RegSettings.ChannelConfigInterface
    {
        /// <summary>
        /// Identifies this channel in the ChannelNameChanged and ChannelOnOffChanged events, so the
        /// host can tell panels apart.
        /// </summary>
        public int Connector { get; set; }
        /// <summary>
        /// When either this flag or TemplateItem is set, SetControlVisible hides the channel name
        /// box and all four message boxes.
        /// </summary>
        private bool FromFileItem;
        private bool TemplateItem;
        /// <summary>
        /// SetControlVisible shows the archive row only when this is 2000 or more.
        /// </summary>
        public int CfgVersion { get; set; }
        public ushort AAA { get; set; }
        public byte BB { get; set; }
        public int HH { get; set; }
        public event Action<int, string> ChannelNameChanged;
        public event Action<int, bool> ChannelOnOffChanged;
        /// <summary>
        /// Set by the device handler and by SetValue; read by SetControlVisible to show or hide the
        /// measurer row and the signal and min/max rows.
        /// </summary>
        private bool MeasurerVisible = false;
        private bool SignalVisible = false;
        /// <summary>
        /// Assigning replaces the shared static list for every instance, then re-filters this
        /// panel's measurer combo with the current TMetersMask.
        /// </summary>
        public string[] TMeter { get => mTMeter; set { mTMeter = value; SetMask(value, mTMetersMask, mCtlMeasurerVal, false); } }
        private int mDeviceTypeMask = 0x000F;
        private int mSignalsMask = 0;
        private byte mTMetersMask = 0x07;
        /// <summary>
        /// The position in this array is the measurer code that GetValue stores and SetValue reads
        /// back, so reordering entries changes the meaning of stored codes.
        /// </summary>
        public static string[] mTMeter = new string[] { "Датчик", "TR Pt100 (3line)", "TP J", "TR Pt500", "TR Pt1000" };
        /// <summary>
        /// The position here is the stored signal code in the same way, and the device handler
        /// relies on entries 0 and 1 for its two fixed signal choices.
        /// </summary>
        public static string[] mSignals = new string[] { "0.4...2 В", "4...20 мА", "0.2...1 B", "0.2...2 B", "0...2 B", "0...10 B" };
        /// <summary>
        /// Linear rescale of fMe from the range [fMin, fMax] to [eMin, eMax]; for example (0, 100,
        /// 4, 20, 12) gives 0 + 100*8/16 = 50. If fMax equals fMin, the float division yields
        /// infinity or NaN instead of throwing.
        /// </summary>
        private static float Calculate(float eMin, float eMax, float fMin, float fMax, float fMe)
        {
            return eMin + (eMax - eMin) * (fMe - fMin) / (fMax - fMin);
        }

        /// <summary>
        /// Rebuilds the combo from list, keeping item i only when bit i of mask is set (all keeps
        /// every item); mask 0x05 keeps items 0 and 2. The previous text is restored if it survives
        /// the filter; otherwise the first item is selected, and an empty result leaves the combo
        /// with nothing selected.
        /// </summary>
        private void SetMask(string[] list, int mask, ComboBox combo, bool all)
        {
            string s = combo.Text;
            System.Collections.Generic.List<string> l = new System.Collections.Generic.List<string>(list.Length);
            for (int i = 0; i < list.Length; i++)
            {
                if (all)
                {
                    l.Add(list[i]);
                    continue;
                }
                if ((mask & (1 << i)) != 0)
                    l.Add(list[i]);
            }
            combo.Items.Clear();
            combo.Items.AddRange(l.ToArray());
            if (l.Contains(s))
                combo.Text = s;
            else if (l.Count > 0) combo.SelectedIndex = 0;
        }

        /// <summary>
        /// Only a changed value re-filters the device combo. The values 0xFFFE and 0xFFFF show
        /// every device type and ignore the individual bits.
        /// </summary>
        public int DeviceTypeMask { get => mDeviceTypeMask; set { if (mDeviceTypeMask != value) { mDeviceTypeMask = value; bool all = mDeviceTypeMask == 0xFFFE || mDeviceTypeMask == 0xFFFF; SetMask(DataBaseOperator.arrDeviceTypeView, mDeviceTypeMask, mCtlDeviceVal, all); } } }
        /// <summary>
        /// Values 0 to 2 are also read by the device handler and SetValue as a fixed-signal mode
        /// rather than a bit mask.
        /// </summary>
        public int SignalsMask { get => mSignalsMask; set { if (mSignalsMask != value) { mSignalsMask = value; SetMask(mSignals, mSignalsMask, mCtlSignalVal, false); } } }
        public byte TMetersMask { get => mTMetersMask; set { if (mTMetersMask != value) { mTMetersMask = (byte)(value & 0xFF); SetMask(mTMeter, value, mCtlMeasurerVal, false); } } }
        public AdcInMclCfgPanel()
        {
            // InitializeComponent must run first, because everything below uses the
            // designer-created controls.
            InitializeComponent();


            Settings.UpdateControlsFont(new Control[] {mCtlChannelNameVal,
                    mCtlConsLessMsg, mCtlConsMoreMsg, mCtlChangeLessMsg, mCtlChangeMoreMsg,
                    mCtlConsCommitHowVal, mCtlChangeCommitHowVal
            });
            SetStyle();
            // The starting masks are 0x000F and 0x07, so setting 0 counts as a change and clears
            // the device and measurer combos until the host assigns real masks.
            DeviceTypeMask = 0;
            TMetersMask = 0;
            mCtlToolTip.SetToolTip(mCtlChannelNameVal, "Имя входа");
            FactoryStylized.AlarmMsgSetPlaceText(mCtlChangeLessMsg, mCtlToolTip);
            FactoryStylized.AlarmMsgSetPlaceText(mCtlChangeMoreMsg, mCtlToolTip);
            FactoryStylized.AlarmMsgSetPlaceText(mCtlConsLessMsg, mCtlToolTip);
            FactoryStylized.AlarmMsgSetPlaceText(mCtlConsMoreMsg, mCtlToolTip);



            mCtlArchiveVal.Items.Clear();
            // Archive names are added in ascending key order, so each combo position follows the
            // dictionary key order.
            mCtlArchiveVal.Items.AddRange(GlobalParam.dictArchiveType
                    .OrderBy(x => x.Key)
                    .Select(x => x.Value)
                    .ToArray());

        }

        /// <summary>
        /// Reads and writes the caption of the on/off checkbox, not the name text box; null is
        /// stored as an empty string.
        /// </summary>
        public string ChannelName { get => mCtlOnOfVal.Text; set { if (value == null) value = ""; mCtlOnOfVal.Text = value; } }
        private void mCtlOnOfVal_CheckedChanged(object sender, EventArgs e)
        {
            // Disables the whole settings area while the channel is off, recolours the caption,
            // then notifies listeners.
            mCtlPanel.Enabled = mCtlOnOfVal.Checked;
            SetCaptionStyle();
            ChannelOnOffChanged?.Invoke(Connector, mCtlOnOfVal.Checked);
        }

        /// <summary>
        /// Refreshes units for the selected device type and recomputes the signal and measurer
        /// visibility before re-laying out the panel.
        /// </summary>
        private void mCtlDeviceVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            int id = DataBaseOperator.GetDeviceTypeId(((ComboBox)sender).Text);
            string[] names = null;
            // With mask 0x0080 the unit list is limited to the single name UnitDict[5].
            if (DeviceTypeMask == 0x0080)
            {
                names = new string[] { DataBaseOperator.UnitDict[5] };
            }
            DataBaseOperator.RefreshUnit(id, mCtlUnitVal, names);

            MeasurerVisible = (id == 4);
            int signal = SignalsMask;
            // In fixed mode, 1 selects mSignals[0], 2 selects mSignals[1], and 0 hides the signal
            // row. Example: SignalsMask 1, device id 4 and TMetersMask 0x07 forces signal to 0, so
            // the signal and min/max rows are hidden.
            if (signal <= 2)
            {

                // SelectedIndex is -1 when the measurer combo is empty, which also forces signal
                // to 0.
                if (MeasurerVisible && mCtlMeasurerVal.SelectedIndex != 0)
                    signal = 0;
                if (MeasurerVisible && mTMetersMask > 1)
                    signal = 0;
                mCtlSignalVal.Text = (signal == 1) ? mSignals[0] : mSignals[1];  //4..20 mA or 0.4...2 V
            }
            // SignalVisible also controls the min/max row, because SetControlVisible passes it as
            // the min/max flag.
            SignalVisible = (signal != 0);
            SetControlVisible();
        }

        private void mCtlUnitVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            mCtlValue.Text = "Диапазон измерения, " + mCtlUnitVal.Text;
        }
        /// <summary>
        /// Builds a new record from the controls and stops at the first invalid field with a
        /// FormatException whose message contains ChannelName. A measurer or signal text not found
        /// in its array gives IndexOf -1, which the byte cast turns into 255.
        /// </summary>
        public RegSettings.MCKCfgAngIn GetValue()
        {
            RegSettings.MCKCfgAngIn item = new RegSettings.MCKCfgAngIn();
            item.enabled = mCtlOnOfVal.Checked;
            item.channel_name = mCtlChannelNameVal.Value;
            item.deviceType = (byte)DataBaseOperator.GetDeviceTypeId(mCtlDeviceVal.Text);
            item.unit = (byte)DataBaseOperator.GetUnitId(mCtlUnitVal.Text);
            item.measurer = (byte)Array.IndexOf(mTMeter, mCtlMeasurerVal.Text);
            item.signal = (byte)Array.IndexOf(mSignals, mCtlSignalVal.Text);

            // Range and rate values are parsed with the current culture, but the setpoint values
            // below use the invariant culture; each matches how SetValue formats that field.
            if (!float.TryParse(mCtlMinValue.Text, out item.minValue))
                throw new FormatException("Неверный формат: Диапазон измерения Min [" + ChannelName + "]");
            if (!float.TryParse(mCtlMaxValue.Text, out item.maxValue))
                throw new FormatException("Неверный формат: Диапазон измерения Max [" + ChannelName + "]");
                 if (item.minValue > item.maxValue)
                throw new FormatException("Некорректно задан диапазон измерения: Min > Max");

            // Stored as true only when the selected archive entry's key is 1.
            item.archive = GlobalParam.dictArchiveType.GetKey(mCtlArchiveVal.Text) == 1;

            #region consume
            item.consumeLessEnabled = mCtlConsLessEnabled.Checked;
            if (!float.TryParse(mCtlConsLessVal.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out item.consumeLess))
                throw new FormatException("Неверный формат: Контроль Min [" + ChannelName + "]");
            item.consumeLessMsg = mCtlConsLessMsg.Value;
            item.consumeMoreEnabled = mCtlConsMoreEnabled.Checked;
            if (!float.TryParse(mCtlConsMoreVal.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out item.consumeMore))
                throw new FormatException("Неверный формат: Контроль Max [" + ChannelName + "]");
            item.consumeMoreMsg = mCtlConsMoreMsg.Value;
            if (item.consumeLessEnabled == item.consumeMoreEnabled && item.consumeLess > item.consumeMore)
                throw new FormatException("Некорректно задан диапазон допустимых величин: Контроль Min > Max [" + ChannelName + "]");
            
            item.consumeAlarm = true;
            #endregion

            #region rate
            item.rateDecEnabled = mCtlChangeDecEnabled.Checked;
            if (!float.TryParse(mCtlChangeLessVal.Text, out item.rateDec))
                throw new FormatException("Неверный формат: Контроль MAX изменения - Уменьшение [" + ChannelName + "]");
            item.rateDecMsg = mCtlChangeLessMsg.Value;
            item.rateIncEnabled = mCtlChangeIncEnabled.Checked;
            if (!float.TryParse(mCtlChangeMoreVal.Text, out item.rateInc))
                throw new FormatException("Неверный формат: Контроль MAX изменения - Увеличение [" + ChannelName + "]");
            item.rateIncMsg = mCtlChangeMoreMsg.Value;
            item.rateAlarm = true;
            #endregion

            return item;
        }

        /// <summary>
        /// Store the context fields before filling the controls, because SetControlVisible at the
        /// end reads FromFileItem, TemplateItem and CfgVersion.
        /// </summary>
        public void SetValue(MCKCfgAngIn value, bool fromFileItem, bool templateItem, ushort mAAA, byte mBB, int mHH, int cfgVersion)
        {
            AAA = mAAA;
            BB = mBB;
            HH = mHH;
            CfgVersion = cfgVersion;
            FromFileItem = fromFileItem;
            TemplateItem = templateItem;

            // The signal combo is editable only in manufacture mode or when RgConfig.Is_4Dx
            // accepts AAA.
            mCtlSignalVal.Enabled = Settings.Manufacture || RgConfig.Is_4Dx(AAA);

            mCtlOnOfVal.Checked = value.enabled;
            mCtlChannelNameVal.Value = value.channel_name;
            // An unknown device type leaves the previous device selection unchanged. When the text
            // does change the selection, the device handler runs first and refills the unit combo
            // that the unit lookup below relies on.
            if (DataBaseOperator.DeviceTypeDict.ContainsKey(value.deviceType))
            {
                mCtlDeviceVal.Text = DataBaseOperator.DeviceTypeDict[value.deviceType];
            }

            SignalVisible = true;
            MeasurerVisible = true;

            // If no device is selected, both visibility flags stay true, so the signal, min/max
            // and measurer rows remain shown.
            if (mCtlDeviceVal.SelectedIndex != -1)
            {
                int id = DataBaseOperator.GetDeviceTypeId(mCtlDeviceVal.Text);
                MeasurerVisible = (id == 4);
                // Assumes the unit combo lists UnitViewDict[id] in the same order; an index
                // outside the combo's items is ignored.
                int unit_index = Array.IndexOf(DataBaseOperator.UnitViewDict[id], DataBaseOperator.GetUnitName(value.unit));
                if (unit_index != -1 && unit_index < mCtlUnitVal.Items.Count)
                    mCtlUnitVal.SelectedIndex = unit_index;
                if (mCtlMeasurerVal.Items.Count != 0)
                mCtlMeasurerVal.Text = mTMeter[value.measurer < mTMeter.Length ? value.measurer : 0];
                if (mSignalsMask <= 2)
                {
                    int sig = mSignalsMask;
                    if (MeasurerVisible && mCtlMeasurerVal.SelectedIndex != 0)
                        sig = 0;
                    if (MeasurerVisible && mTMetersMask > 1)
                        sig = 0;
                    mCtlSignalVal.Text = (sig == 1) ? mSignals[0] : mSignals[1];  //4..20 mA or 0.4...2 V
                    SignalVisible = (sig != 0);
                }
                else
                {
                    // In mask mode, the stored signal is shown only if its text is among the
                    // filtered items; otherwise the text is set to entry 0.
                    if (value.signal < mSignals.Length && mCtlSignalVal.Items.Contains(mSignals[value.signal]))
                    {
                        mCtlSignalVal.Text = mSignals[value.signal];
                    }
                    else
                    {
                        mCtlSignalVal.Text = mSignals[0];
                    }
                }

            }
            mCtlMinValue.Text = value.minValue.ToString();
            // A tiny positive maximum such as 5e-9 is shown as "0" instead of in exponent
            // notation.
            if (value.maxValue > 0 && value.maxValue < 1e-8)
            {
                value.maxValue = 0;
            }
            mCtlMaxValue.Text = value.maxValue.ToString();

            // Configurations before version 2000 always show archive key 1, whatever the record
            // holds.
            mCtlArchiveVal.Text = GlobalParam.dictArchiveType.GetValue(cfgVersion < 2000 ? 1 : (value.archive ? 1 : 0));

            mCtlConsLessEnabled.Checked = value.consumeLessEnabled;
            // Invariant-culture formatting matches the invariant parsing in GetValue, so these
            // values round-trip under any locale.
            mCtlConsLessVal.Text = value.consumeLess.ToString(CultureInfo.InvariantCulture);
            mCtlConsLessMsg.Value = value.consumeLessMsg;
            mCtlConsMoreEnabled.Checked = value.consumeMoreEnabled;
            mCtlConsMoreVal.Text = value.consumeMore.ToString(CultureInfo.InvariantCulture);
            mCtlConsMoreMsg.Value = value.consumeMoreMsg;

            mCtlChangeDecEnabled.Checked = value.rateDecEnabled;
            mCtlChangeLessVal.Text = value.rateDec.ToString();
            mCtlChangeLessMsg.Value = value.rateDecMsg;
            mCtlChangeIncEnabled.Checked = value.rateIncEnabled;
            mCtlChangeMoreVal.Text = value.rateInc.ToString();
            mCtlChangeMoreMsg.Value = value.rateIncMsg;

            // Setting Checked raises CheckedChanged only when the state changes, so each handler
            // is called directly to sync the enabled state of the value and message fields.
            ConsCheckedChanged(mCtlConsLessEnabled, null);
            ConsCheckedChanged(mCtlConsMoreEnabled, null);
            ConsCheckedChanged(mCtlChangeDecEnabled, null);
            ConsCheckedChanged(mCtlChangeIncEnabled, null);
            SetControlVisible();
        }

        public void SetControlVisible()
        {
            // The name box and the message boxes share one rule: shown only for items that come
            // neither from a file nor from a template.
            bool Chan = !FromFileItem && !TemplateItem;
            bool Msg = !FromFileItem && !TemplateItem;
            bool Arch = CfgVersion >= 2000;
            bool Sign = SignalVisible;

            mCtlChannelNameVal.Visible = Chan;
            mCtlArchivePanel.Visible = Arch;
            mCtlSignalPanel.Visible = SignalVisible;
            mCtlMeasurerPanel.Visible = MeasurerVisible;
            mCtlMinMaxPanel.Visible = Sign;
            mCtlConsLessMsg.Visible = Msg;
            mCtlConsMoreMsg.Visible = Msg;
            mCtlChangeLessMsg.Visible = Msg;
            mCtlChangeMoreMsg.Visible = Msg;

            UpdateCtlTopPos(Chan, Arch, SignalVisible, MeasurerVisible, Sign, Msg);

        }
        /// <summary>
        /// Stacks the visible rows from top 2 with a 2 px gap; the device row is always placed. The
        /// two group boxes shrink when message boxes are hidden. With every row shown and designer
        /// sizes: name 2, archive 64, signal 93, device 122, measurer 151, min/max 180, setpoints
        /// 233 (height 96), rate 334 (height 96), panel height 440, control height 475.
        /// </summary>
        private void UpdateCtlTopPos(bool ChannelNameVisible, bool ArchiveVisible, bool SignalVisible, bool MeasurerVisible, bool MinMaxVisible, bool MsgVisible)
        {
            int top = 2;
            if (ChannelNameVisible)
            {
                mCtlChannelNameVal.Top = top;
                top = mCtlChannelNameVal.Top + mCtlChannelNameVal.Height + 2;
            }
            if (ArchiveVisible)
            {
                mCtlArchivePanel.Top = top;
                top = mCtlArchivePanel.Top + mCtlArchivePanel.Height + 2;
            }
            if(SignalVisible)
            {
                mCtlSignalPanel.Top = top;
                top = mCtlSignalPanel.Top + mCtlSignalPanel.Height + 2;
            }
            mCtlDevicePanel.Top = top;
            top = mCtlDevicePanel.Top + mCtlDevicePanel.Height + 2;
            if (MeasurerVisible)
            {
                mCtlMeasurerPanel.Top = top;
                top = mCtlMeasurerPanel.Top + mCtlMeasurerPanel.Height + 2;
            }
            if (MinMaxVisible)
            {
                mCtlMinMaxPanel.Top = top;
                top = mCtlMinMaxPanel.Top + mCtlMinMaxPanel.Height + 2;
            }

            mCtlConsumption.Top = top;

            // Measured inside the group box: the value field's bottom 28+22 plus 2 gives 52, the
            // message box goes at 52, and the height becomes 52+40+2+2 = 96.
            int mCtlConsumptionHeight = mCtlConsLessVal.Top + mCtlConsLessVal.Height + 2;
            if (MsgVisible)
            {
                mCtlConsLessMsg.Top = mCtlConsumptionHeight;
                mCtlConsumptionHeight = mCtlConsLessMsg.Top + mCtlConsLessMsg.Height + 2;
            }

            mCtlConsumption.Height = mCtlConsumptionHeight + 2;
            top = mCtlConsumption.Top + mCtlConsumption.Height + 5;
            mCtlChange.Top = top;

            int mCtlRateHeight = mCtlChangeLessVal.Top + mCtlChangeLessVal.Height + 2;
            if (MsgVisible)
            {
                mCtlChangeLessMsg.Top = mCtlRateHeight;
                mCtlRateHeight = mCtlChangeLessMsg.Top + mCtlChangeLessMsg.Height + 2;
            }

            mCtlChange.Height = mCtlRateHeight + 2;
            top = mCtlChange.Top + mCtlChange.Height + 5;

            mCtlPanel.Height = top + 5;
            // The control height follows the settings panel, which sits below the caption strip.
            Height = mCtlPanel.Top + mCtlPanel.Height + 5;


        }

        public void UpdateChannelName(int connector, string channel_name)
        {
            mCtlChannelNameVal.Value = channel_name;
        }

        /// <summary>
        /// Raises ChannelNameChanged with the name box value when focus leaves the name box.
        /// </summary>
        private void mCtlChannelNameVal_Leave_1(object sender, EventArgs e)
        {
            ChannelNameChanged?.Invoke(Connector, mCtlChannelNameVal.Value);
        }

        /// <summary>
        /// Each of the four checkboxes enables or disables its own value field and message box; any
        /// other sender does nothing.
        /// </summary>
        private void ConsCheckedChanged(object sender, EventArgs e)
        {
            bool enabled;
            if (sender == mCtlConsLessEnabled)
            {
                mCtlConsLessVal.Enabled = mCtlConsLessMsg.Enabled = enabled = mCtlConsLessEnabled.Checked;
            }
            if (sender == mCtlConsMoreEnabled)
            {
                mCtlConsMoreVal.Enabled = mCtlConsMoreMsg.Enabled = enabled = mCtlConsMoreEnabled.Checked;
            }
            if (sender == mCtlChangeDecEnabled)
            {
                mCtlChangeLessVal.Enabled = mCtlChangeLessMsg.Enabled = enabled = mCtlChangeDecEnabled.Checked;
            }
            if (sender == mCtlChangeIncEnabled)
            {
                mCtlChangeMoreVal.Enabled = mCtlChangeMoreMsg.Enabled = enabled = mCtlChangeIncEnabled.Checked;
            }
        }

        public void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlUnitVal);
            FactoryStylized.ControlEvent(mCtlDeviceVal);
            FactoryStylized.ControlEvent(mCtlSignalVal);
            FactoryStylized.ControlEvent(mCtlMeasurerVal);
            FactoryStylized.ControlEvent(mCtlArchiveVal);

            SetCaptionStyle();
        }
        private void SetCaptionStyle()
        {
            // Draws the caption in the disabled style while the channel is switched off.
            FactoryStylized.SetControlColor((object)AdcInMclCfgCaptionPanel, ObjectStyleEnum.caption_level2,
                                            mCtlOnOfVal.Checked ? TypeControlEvent.None : TypeControlEvent.Disabled);
        }
        /// <summary>
        /// Re-lays out the panel because the archive row's visibility depends on CfgVersion.
        /// </summary>
        public void UpdateCfgVersion(int cfgVersion)
        {
            CfgVersion = cfgVersion;
            SetControlVisible();
        }
    }
}
