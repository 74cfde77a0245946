/*
 * A WinForms panel that edits the configuration of one pulse-counting input, identified by
 * Connector. SetValue loads an MCKCfgCntIn record into the controls, hides optional rows and
 * re-stacks the layout through SetControlVisible and UpdateCtlTopPos. GetValue reads the controls
 * back into a new record and validates each number, including that it is a multiple of the pulse
 * weight; the first failure throws a FormatException naming the channel. Toggling the caption
 * checkbox raises ChannelOnOffChanged, and leaving the name box raises ChannelNameChanged;
 * OnOffChanged and UpdateChannelName let the owner push values back. SetValue also stores
 * _namurEnabled, which GetValue reads, so SetValue should run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Custom_UC;
using MaskedTextBox;
using Newtonsoft.Json;
using brilavio.Controls.RegSettings;
using Util;

namespace brilavio.Controls
{
    public class CntInMclCfgPanel : UserControl, ChannelConfigInterface
    {
        /// <summary>
        /// Passed as the first argument of both events; SetValue also compares it with 21 when
        /// deciding whether the input may be on.
        /// </summary>
        public int Connector { get; set; }

        public event Action<int, string> ChannelNameChanged;
        public event Action<int, bool> ChannelOnOffChanged;

        /// <summary>
        /// Copied from SetValue; GetValue writes counterType only while this is true, otherwise it
        /// leaves that field unset.
        /// </summary>
        private bool _namurEnabled = false;

        /// <summary>
        /// Owns the tooltip created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CntInMclCfgPanel()
            : base()
        {
            InitializeComponent();
            Settings.UpdateControlsFont(mCtlChannelNameVal, mCtlNamurVal, mCtlArchiveVal, mCtlConsLessMsg, mCtlConsMoreMsg, mCtlChangeLessMsg, mCtlChangeMoreMsg, mCtlConsCommitHowVal, mCtlChangeCommitHowVal);
            SetStyle();
            mCtlToolTip.SetToolTip(mCtlChannelNameVal, "Имя входа");
            FactoryStylized.AlarmMsgSetPlaceText(mCtlChangeLessMsg, mCtlToolTip);
            FactoryStylized.AlarmMsgSetPlaceText(mCtlChangeMoreMsg, mCtlToolTip);
            FactoryStylized.AlarmMsgSetPlaceText(mCtlConsLessMsg, mCtlToolTip);
            FactoryStylized.AlarmMsgSetPlaceText(mCtlConsMoreMsg, mCtlToolTip);

            // Only the device types with keys 0, 11 and 25 are offered here.
            string[] deviceTypeList = 
                (from x in DataBaseOperator.DeviceTypeDict where x.Key == 0 || x.Key == 11 || x.Key == 25 select x.Value).ToArray();
            ServiceInternal.FillCombobox(deviceTypeList, mCtlDeviceVal);
            // Moving from no selection to index 0 raises SelectedIndexChanged, so the unit list is
            // filled for the first device type.
            mCtlDeviceVal.SelectedIndex = 0;
            // Index 0 is the «0» to «1» edge; GetValue and SetValue invert this index with XOR 1.
            mCtlCountByVal.SelectedIndex = 0;
            mCtlArchiveVal.Items.Clear();
            // Items are ordered by key, so an item's position follows the key order of
            // dictArchiveType.
            mCtlArchiveVal.Items.AddRange(RegSettings.GlobalParam.dictArchiveType.OrderBy(x => x.Key).Select(x => x.Value).ToArray());
        }

        public void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlUnitVal);
            FactoryStylized.ControlEvent(mCtlDeviceVal);
            FactoryStylized.ControlEvent(mCtlCountByVal);
            FactoryStylized.ControlEvent(mCtlArchiveVal);

            FactoryStylized.SetControlColor(mCtlNamurVal, ObjectStyleEnum.toggle_switch, false);
            SetCaptionStyle();
        }

        /// <summary>
        /// The caption uses the disabled style whenever the channel checkbox is cleared.
        /// </summary>
        private void SetCaptionStyle()
        {
            FactoryStylized.SetControlColor(CntInMclCfgCaptionPanel, ObjectStyleEnum.caption_level2, (mCtlOnOfVal.Checked ? 0 : TypeControlEvent.Disabled));
        }

        /// <summary>
        /// Disables the whole settings body while the channel is off, then tells the owner which
        /// connector changed.
        /// </summary>
        private void mCtlOnOfVal_CheckedChanged(object sender, EventArgs e)
        {
            mCtlPanel.Enabled = mCtlOnOfVal.Checked;
            SetCaptionStyle();
            ChannelOnOffChanged?.Invoke(Connector, mCtlOnOfVal.Checked);
        }

        /// <summary>
        /// If the value differs from the current state, CheckedChanged runs, so ChannelOnOffChanged
        /// is raised back to the caller.
        /// </summary>
        public void OnOffChanged(bool value)
        {
            mCtlOnOfVal.Checked = value;
        }

        /// <summary>
        /// The unit list depends on the device type, so it is rebuilt each time the selection
        /// changes.
        /// </summary>
        private void mCtlDeviceVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            int device = DataBaseOperator.GetDeviceTypeId(((ComboBox)sender).Text);
            DataBaseOperator.RefreshUnit(device, mCtlUnitVal, null);
        }

        /// <summary>
        /// Reads and writes the caption checkbox text, not the name box; GetValue puts this text in
        /// its error messages.
        /// </summary>
        public string ChannelName
        {
            get
            {
                return mCtlOnOfVal.Text;
            }
            set
            {
                if (value == null) value = "";
                mCtlOnOfVal.Text = value;
            }
        }

        public bool NigthConsuptionEnabled { set { mCtlConsNightEnabled.Enabled = mCtlConsNightVal.Enabled = value; } }

        /// <summary>
        /// Compares both values as whole counts of 1e-7 so floating-point remainders do not break
        /// the test. Example: v=0.3, m=0.1 gives 3000000 % 1000000 = 0, so true. v=0.05, m=0.1 is
        /// false because m exceeds v. A zero on either side always passes.
        /// </summary>
        bool Multiples(double v, double m)
        {
            if (v == 0 || m == 0) return true;
            long v10 = (long)Math.Round(v * 10000000);
            long m10 = (long)Math.Round(m * 10000000);
            if (m10 > v10) return false;
            return v10 % m10 == 0;
        }

        /// <summary>
        /// Builds a new record field by field. Checks run in screen order, and the first one that
        /// fails throws, so later fields are never read.
        /// </summary>
        public MCKCfgCntIn GetValue()
        {
            MCKCfgCntIn mckCfgCntIn = new MCKCfgCntIn();
            mckCfgCntIn.enabled = mCtlOnOfVal.Checked;
            mckCfgCntIn.channel_name = mCtlChannelNameVal.Value;
            mckCfgCntIn.deviceType = (byte)DataBaseOperator.GetDeviceTypeId(mCtlDeviceVal.Text);
            mckCfgCntIn.unit = (byte)DataBaseOperator.GetUnitId(mCtlUnitVal.Text);
            double scale;
            if (!double.TryParse(((MaskedTextBox.MaskedTextBox)mCtlScaleVal).Text, out scale))
                throw new FormatException("Неверный формат: Вес импульса [" + ChannelName + "]");
            double initValue;
            if (!double.TryParse(((MaskedTextBox.MaskedTextBox)mCtlStartVal).Text, out initValue))
                throw new FormatException("Неверный формат: Стартовое значение [" + ChannelName + "]");
            // The start value must be a whole number of pulses.
            if(!Multiples(initValue, scale))
                throw new FormatException("Стартовое значение не кратно весу импульса:  [" + ChannelName + "]");
            // The start value is stored as a pulse count. Example: 12.5 with weight 0.5 gives
            // 125000000 / 5000000 = 25. Counts above 2000000000 are rejected so the cast to int
            // fits. A weight of 0 stores 0 for both fields.
            if (scale > 0)
            {
                long initValue10 = (long)Math.Round(initValue * 10000000);
                long scale10 = (long)Math.Round(scale * 10000000);
                long initValueInt = initValue10 / scale10;
                if (initValueInt > 2000000000) throw new FormatException("Стартовое значение слишком велико для заданного веса импульса:  [" + ChannelName + "]");
                mckCfgCntIn.initValue = (int)initValueInt;
                mckCfgCntIn.scale = scale;
            }
            else
            {
                mckCfgCntIn.scale = 0;
                mckCfgCntIn.initValue = 0;
            }
            // Inverts the combo index: item 0 («0» to «1») is stored as 1, and item 1 as 0.
            mckCfgCntIn.count = (byte)(mCtlCountByVal.SelectedIndex ^ 1);
            // True only when the selected text maps to key 1.
            mckCfgCntIn.archive = RegSettings.GlobalParam.dictArchiveType.GetKey(mCtlArchiveVal.Text) == 1;
            mckCfgCntIn.consumeLessEnabled = mCtlConsLessEnabled.Checked;
            // Parses straight into the record. The multiple check that follows uses the stored
            // scale, which is 0 when the weight is 0, so it then passes.
            if(!double.TryParse(((MaskedTextBox.MaskedTextBox)mCtlConsLessVal).Text, out mckCfgCntIn.consumeLess))
                throw new FormatException("Неверный формат: Контроль Min [" + ChannelName + "]");
            if(!Multiples(mckCfgCntIn.consumeLess, mckCfgCntIn.scale))
                throw new FormatException("Значения параметра контроля не кратен весу импульса: Контроль Min [" + ChannelName + "]");
            mckCfgCntIn.consumeLessMsg = mCtlConsLessMsg.Value;
            mckCfgCntIn.consumeMoreEnabled = mCtlConsMoreEnabled.Checked;
            if (!double.TryParse(((MaskedTextBox.MaskedTextBox)mCtlConsMoreVal).Text, out mckCfgCntIn.consumeMore))
                throw new FormatException("Неверный формат: Контроль Max [ " + ChannelName + "]");
            if (!Multiples(mckCfgCntIn.consumeMore, mckCfgCntIn.scale))
                throw new FormatException("Значения параметра контроля не кратен весу импульса: Контроль Max [" + ChannelName + "]");
            mckCfgCntIn.consumeMoreMsg = mCtlConsMoreMsg.Value;
            // When both limits are on, min must not exceed max and they must be at least two
            // pulses apart. Example: weight 0.5, min 1, max 2 gives 1/0.5 = 2, which passes; max
            // 1.5 gives 1, which throws.
            if (mckCfgCntIn.consumeLessEnabled && mckCfgCntIn.consumeMoreEnabled)
            {
                if (mckCfgCntIn.consumeLess > mckCfgCntIn.consumeMore) throw new FormatException("Некорректно задан диапазон допустимых величин: Контроль Min > Max [" + ChannelName + "]");
                if ((mckCfgCntIn.consumeMore - mckCfgCntIn.consumeLess) / mckCfgCntIn.scale < 2) throw new FormatException("Разница между Контроль min и Контроль max должна быть больше 2 [" + ChannelName + "]");
            }
            // The night limit is parsed and checked even when its checkbox is cleared.
            mckCfgCntIn.consumeNightEnabled = mCtlConsNightEnabled.Checked;
            if (!double.TryParse(((MaskedTextBox.MaskedTextBox)mCtlConsNightVal).Text, out mckCfgCntIn.consumeNight))
                throw new FormatException("Неверный формат: Контроль max (ночь) [" + ChannelName + "]");
            if (!Multiples(mckCfgCntIn.consumeNight, mckCfgCntIn.scale))
                throw new FormatException("Значения параметра контроля не кратен весу импульса: Контроль max (ночь) [" + ChannelName + "]");
            // Fixed to true here, as is rateAlarm below; the event/alarm toggles are hidden and
            // never read.
            mckCfgCntIn.consumeAlarm = true;
            mckCfgCntIn.rateDecEnabled = mCtlChangeDecEnabled.Checked;
            // These boxes accept whole numbers only (Fractional is false), but the text is parsed
            // as float.
            if(!float.TryParse(mCtlChangeLessVal.Text, out mckCfgCntIn.rateDec))
                throw new FormatException("Неверный формат: Контроль MAX изменения - Уменьшение [" + ChannelName + "]");
            if (!Multiples(mckCfgCntIn.rateDec, mckCfgCntIn.scale))
                throw new FormatException("Значения параметра контроля не кратен весу импульса: Контроль MAX изменения - Уменьшение [" + ChannelName + "]");
            mckCfgCntIn.rateDecMsg = mCtlChangeLessMsg.Value;
            mckCfgCntIn.rateIncEnabled = mCtlChangeIncEnabled.Checked;
            if (!float.TryParse(mCtlChangeMoreVal.Text, out mckCfgCntIn.rateInc))
                throw new FormatException("Неверный формат: Контроль MAX изменения - Увеличение [" + ChannelName + "]");
            if (!Multiples(mckCfgCntIn.rateInc, mckCfgCntIn.scale))
                throw new FormatException("Значения параметра контроля не кратен весу импульса: Контроль MAX изменения - Увеличение [" + ChannelName + "]");
            mckCfgCntIn.rateIncMsg = mCtlChangeMoreMsg.Value;
            mckCfgCntIn.rateAlarm = true;
            if (_namurEnabled)
            {
                mckCfgCntIn.counterType = (byte)(mCtlNamurVal.Checked ? 1 : 0);
            }
            mckCfgCntIn.initValueEnabled = mCtlStartOnOffVal.Checked;
            return mckCfgCntIn;
        }

        /// <summary>
        /// Fills every control from value. fromFileItem and templateItem hide the name and message
        /// boxes, namurEnabled shows the NAMUR row, and cfgVersion controls the archive row.
        /// </summary>
        public void SetValue(MCKCfgCntIn value, bool namurEnabled, bool fromFileItem, bool templateItem, int cfgVersion, bool is4Dx, int angDelay)
        {
            _namurEnabled = namurEnabled;
            // The toggle stays off unless NAMUR is allowed and counterType is 1. On the line after
            // the comment below, a change of the channel checkbox also raises ChannelOnOffChanged.
            mCtlNamurVal.Checked = namurEnabled ? value.counterType == 1 : false;
            //Отключить первый вход при ДУ на 4-Дх МО, у НПУ не включать первый вход в компоновке 001-001
            mCtlOnOfVal.Checked = (is4Dx == false || Connector != 21 || angDelay == 0) && value.enabled;

            mCtlChannelNameVal.Value = value.channel_name;
            // Selecting the device text raises SelectedIndexChanged and refills the unit list,
            // which the unit lookup on the next line depends on.
            mCtlDeviceVal.Text = DataBaseOperator.DeviceTypeDict[value.deviceType];
            // Assumes the unit combo lists units in the same order as UnitViewDict for that
            // device; an index that is not found or out of range leaves the selection unchanged.
            int unitIndex = Array.IndexOf(DataBaseOperator.UnitViewDict[value.deviceType], DataBaseOperator.GetUnitName(value.unit));
            if ((unitIndex != -1) && unitIndex < mCtlUnitVal.Items.Count)
            {
                mCtlUnitVal.SelectedIndex = unitIndex;
            }
            ((MaskedTextBox.MaskedTextBox)mCtlScaleVal).Text = string.Format("{0:0.#######}", value.scale);
            // Same XOR 1 inversion as in GetValue, so the stored 1 shows item 0.
            mCtlCountByVal.SelectedIndex = value.count ^ 1;
            mCtlArchiveVal.Text = RegSettings.GlobalParam.dictArchiveType.GetValue(cfgVersion < 2000 ? 1 : (value.archive? 1 : 0));//номер версии введен, т.к. архт начинал работу со 2007
            mCtlConsLessEnabled.Checked = value.consumeLessEnabled;
            ((MaskedTextBox.MaskedTextBox)mCtlConsLessVal).Text = string.Format("{0:0.#######}", value.consumeLess);
            mCtlConsLessMsg.Value = value.consumeLessMsg;
            mCtlConsMoreEnabled.Checked = value.consumeMoreEnabled;
            ((MaskedTextBox.MaskedTextBox)mCtlConsMoreVal).Text = string.Format("{0:0.#######}", value.consumeMore);
            mCtlConsMoreMsg.Value = value.consumeMoreMsg;
            mCtlConsNightEnabled.Checked = value.consumeNightEnabled;
            ((MaskedTextBox.MaskedTextBox)mCtlConsNightVal).Text = string.Format("{0:0.#######}", value.consumeNight);
            mCtlConsNightMsg.Value = value.consumeNightMsg;
            mCtlChangeDecEnabled.Checked = value.rateDecEnabled;
            mCtlChangeLessVal.Text = value.rateDec.ToString();
            // If the box holds no text after assignment, it falls back to its lower limit; the
            // increase box below falls back to its upper limit.
            if (mCtlChangeLessVal.Text.Length == 0) mCtlChangeLessVal.Text = mCtlChangeLessVal.LowerLimit.ToString();
            mCtlChangeLessMsg.Value = value.rateDecMsg;
            mCtlChangeIncEnabled.Checked = value.rateIncEnabled;
            mCtlChangeMoreVal.Text = value.rateInc.ToString();
            if (mCtlChangeMoreVal.Text.Length == 0) mCtlChangeMoreVal.Text = mCtlChangeMoreVal.UpperLimit.ToString();
            mCtlChangeMoreMsg.Value = value.rateIncMsg;
            ((MaskedTextBox.MaskedTextBox)mCtlStartVal).Text = string.Format("{0:0.#######}", value.initValue * (long)Math.Round(value.scale * 10000000) / 10000000.0);
            // The start value box above is filled by reversing GetValue: pulses times the weight
            // in 1e-7 units. Example: 25 × 5000000 / 10000000.0 = 12.5.
            mCtlStartOnOffVal.Checked = value.initValueEnabled;
            // Synced by hand because CheckedChanged does not run when Checked keeps its previous
            // value.
            mCtlStartVal.Enabled = mCtlStartOnOffVal.Checked;

            // Called directly for the same reason: if a checkbox keeps its value, its handler
            // never runs and the enabled state of its boxes would be stale. The night pair is not
            // included.
            ConsCheckedChanged(mCtlConsLessEnabled, null);
            ConsCheckedChanged(mCtlConsMoreEnabled, null);
            ConsCheckedChanged(mCtlChangeDecEnabled, null);
            ConsCheckedChanged(mCtlChangeIncEnabled, null);
            SetControlVisible(fromFileItem, templateItem, namurEnabled, cfgVersion);
        }

        /// <summary>
        /// Name and message boxes are hidden for file and template items, and the archive row
        /// appears only for cfgVersion 2000 and above. Positions are then recomputed so hidden rows
        /// leave no gaps.
        /// </summary>
        void SetControlVisible(bool fromFileItem, bool templateItem, bool NamurVisible, int cfgVersion)
        {
            bool channelNameVisible = !(fromFileItem || templateItem),
                  msgVisible = !(fromFileItem || templateItem),
                  ArchiveVisible = cfgVersion >= 2000;
            mCtlNamurPanel.Visible = NamurVisible;
            mCtlChannelNameVal.Visible = channelNameVisible;
            mCtlArchivePanel.Visible = ArchiveVisible;
            mCtlConsLessMsg.Visible = msgVisible;
            mCtlConsMoreMsg.Visible = msgVisible;
            mCtlChangeLessMsg.Visible = msgVisible;
            mCtlChangeMoreMsg.Visible = msgVisible;

            UpdateCtlTopPos(channelNameVisible, NamurVisible, ArchiveVisible, msgVisible);
        }

        /// <summary>
        /// Stacks the visible optional rows from the top with 2-pixel gaps, then the device panel
        /// and both group boxes with 5-pixel gaps. Example: a visible name box 41 high at top 2
        /// puts the archive row at 45. Each group box shrinks when its message row is hidden.
        /// </summary>
        void UpdateCtlTopPos(bool ChannelNameVisible, bool NamurVisible, bool ArchiveVisible, bool MsgVisible)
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

            if (NamurVisible)
            {
                mCtlNamurPanel.Top = top;
                top = mCtlNamurPanel.Top + mCtlNamurPanel.Height + 2;
            }

            mCtlDevicePanel.Top = top;
            top = mCtlDevicePanel.Top + mCtlDevicePanel.Height + 5;
            mCtlConsumption.Top = top;

            // Measured inside the group box, from the bottom of its value row; only the min
            // message box is repositioned.
            int consumtionTop = mCtlConsLessVal.Top + mCtlConsLessVal.Height + 2;
            if (MsgVisible)
            {
                mCtlConsLessMsg.Top = consumtionTop;
                consumtionTop = mCtlConsLessMsg.Top + mCtlConsLessMsg.Height + 2;
            }
            mCtlConsumption.Height = consumtionTop + 2;

            top = mCtlConsumption.Top + mCtlConsumption.Height + 5;
            mCtlChange.Top = top;

            int changeTop = mCtlChangeLessVal.Top + mCtlChangeLessVal.Height + 2;
            if (MsgVisible)
            {
                mCtlChangeLessMsg.Top = changeTop;
                changeTop = mCtlChangeLessMsg.Top + mCtlChangeLessMsg.Height + 2;
            }
            mCtlChange.Height = changeTop + 2;

            top = mCtlChange.Top + mCtlChange.Height + 5;

            mCtlPanel.Height = top + 5;
            // The control's own height follows the body, so a parent that stacks these panels can
            // lay them out by Height.
            Height = mCtlPanel.Top + mCtlPanel.Height + 5;
        }

        private void mCtlStartOnOffVal_CheckedChanged(object sender, EventArgs e)
        {
            mCtlStartVal.Enabled = mCtlStartOnOffVal.Checked;
        }

        /// <summary>
        /// The connector argument is not used. Setting Value here does not raise
        /// ChannelNameChanged, which is raised only on Leave.
        /// </summary>
        public void UpdateChannelName(int connector, string channel_name)
        {
            mCtlChannelNameVal.Value = channel_name;
        }

        private void mCtlChannelNameVal_Leave(object sender, EventArgs e)
        {
            // Reports the edited name only when focus leaves the box, not on every keystroke.
            ChannelNameChanged?.Invoke(Connector, mCtlChannelNameVal.Value);
        }

        /// <summary>
        /// Shared handler for four checkboxes; each one enables or disables its own value box and
        /// message box.
        /// </summary>
        private void ConsCheckedChanged(object sender, EventArgs e)
        {
            bool enabled;
            if (sender == mCtlConsLessEnabled)
            {
                mCtlConsLessMsg.Enabled = mCtlConsLessVal.Enabled = enabled = mCtlConsLessEnabled.Checked;
            }
            if (sender == mCtlConsMoreEnabled)
            {
                mCtlConsMoreMsg.Enabled = mCtlConsMoreVal.Enabled = enabled = mCtlConsMoreEnabled.Checked;
            }
            if (sender == mCtlChangeDecEnabled)
            {
                mCtlChangeLessMsg.Enabled = mCtlChangeLessVal.Enabled = enabled = mCtlChangeDecEnabled.Checked;
            }
            if (sender == mCtlChangeIncEnabled)
            {
                mCtlChangeMoreMsg.Enabled = mCtlChangeMoreVal.Enabled = enabled = mCtlChangeIncEnabled.Checked;
            }
        }

        /// <summary>
        /// Disposes the component container (the tooltip) before the base control disposes its
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mCtlConsumption = new System.Windows.Forms.GroupBox();
            this.mCtlConsNightMsg = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlConsMoreMsg = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlConsLessMsg = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlConsNightEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlConsMoreEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlConsLessEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlConsNightVal = new MaskedTextBox.MaskedTextBox();
            this.mCtlConsMoreVal = new MaskedTextBox.MaskedTextBox();
            this.mCtlConsLessVal = new MaskedTextBox.MaskedTextBox();
            this.mCtlConsCommitHowVal = new JCS.ToggleSwitch();
            this.mCtlChange = new System.Windows.Forms.GroupBox();
            this.mCtlChangeMoreMsg = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlChangeLessMsg = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlChangeIncEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlChangeDecEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlChangeCommitHowVal = new JCS.ToggleSwitch();
            this.mCtlChangeMoreVal = new Custom_UC.NumericTextBox();
            this.mCtlChangeLessVal = new Custom_UC.NumericTextBox();
            this.mCtlPanel = new System.Windows.Forms.Panel();
            this.mCtlDevicePanel = new System.Windows.Forms.Panel();
            this.mCtlStartOnOffVal = new System.Windows.Forms.CheckBox();
            this.mCtlStartVal = new MaskedTextBox.MaskedTextBox();
            this.mCtlStart = new System.Windows.Forms.Label();
            this.mCtlScale = new System.Windows.Forms.Label();
            this.mCtlScaleVal = new MaskedTextBox.MaskedTextBox();
            this.mCtlCountByVal = new Custom_UC.ColorComboBox();
            this.mCtlCountBy = new System.Windows.Forms.Label();
            this.mCtlDevice = new System.Windows.Forms.Label();
            this.mCtlDeviceVal = new Custom_UC.ColorComboBox();
            this.mCtlUnitVal = new Custom_UC.ColorComboBox();
            this.mCtlNamurPanel = new System.Windows.Forms.Panel();
            this.mCtlNamurVal = new JCS.ToggleSwitch();
            this.mCtlNamur = new System.Windows.Forms.Label();
            this.mCtlArchivePanel = new System.Windows.Forms.Panel();
            this.mCtlArchiveVal = new Custom_UC.ColorComboBox();
            this.mCtlArchive = new System.Windows.Forms.Label();
            this.mCtlChannelNameVal = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.CntInMclCfgCaptionPanel = new System.Windows.Forms.Panel();
            this.mCtlOnOfVal = new System.Windows.Forms.CheckBox();
            this.mCtlConsumption.SuspendLayout();
            this.mCtlChange.SuspendLayout();
            this.mCtlPanel.SuspendLayout();
            this.mCtlDevicePanel.SuspendLayout();
            this.mCtlNamurPanel.SuspendLayout();
            this.mCtlArchivePanel.SuspendLayout();
            this.CntInMclCfgCaptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlConsumption
            // 
            this.mCtlConsumption.Controls.Add(this.mCtlConsNightMsg);
            this.mCtlConsumption.Controls.Add(this.mCtlConsMoreMsg);
            this.mCtlConsumption.Controls.Add(this.mCtlConsLessMsg);
            this.mCtlConsumption.Controls.Add(this.mCtlConsNightEnabled);
            this.mCtlConsumption.Controls.Add(this.mCtlConsMoreEnabled);
            this.mCtlConsumption.Controls.Add(this.mCtlConsLessEnabled);
            this.mCtlConsumption.Controls.Add(this.mCtlConsNightVal);
            this.mCtlConsumption.Controls.Add(this.mCtlConsMoreVal);
            this.mCtlConsumption.Controls.Add(this.mCtlConsLessVal);
            this.mCtlConsumption.Controls.Add(this.mCtlConsCommitHowVal);
            this.mCtlConsumption.Location = new System.Drawing.Point(4, 212);
            this.mCtlConsumption.Name = "mCtlConsumption";
            this.mCtlConsumption.Size = new System.Drawing.Size(523, 94);
            this.mCtlConsumption.TabIndex = 0;
            this.mCtlConsumption.TabStop = false;
            this.mCtlConsumption.Text = "Контроль уставок";
            // 
            // mCtlConsNightMsg
            // 
            this.mCtlConsNightMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.mCtlConsNightMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlConsNightMsg.Location = new System.Drawing.Point(271, 103);
            this.mCtlConsNightMsg.MaxLength = 256;
            this.mCtlConsNightMsg.Multiline = true;
            this.mCtlConsNightMsg.Name = "mCtlConsNightMsg";
            this.mCtlConsNightMsg.PlaceHolderText = "Сообщение";
            this.mCtlConsNightMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlConsNightMsg.Size = new System.Drawing.Size(249, 40);
            this.mCtlConsNightMsg.TabIndex = 31;
            this.mCtlConsNightMsg.Text = "Сообщение";
            this.mCtlConsNightMsg.Value = "";
            this.mCtlConsNightMsg.Visible = false;
            // 
            // mCtlConsMoreMsg
            // 
            this.mCtlConsMoreMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlConsMoreMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlConsMoreMsg.Location = new System.Drawing.Point(271, 51);
            this.mCtlConsMoreMsg.MaxLength = 256;
            this.mCtlConsMoreMsg.Multiline = true;
            this.mCtlConsMoreMsg.Name = "mCtlConsMoreMsg";
            this.mCtlConsMoreMsg.PlaceHolderText = "Сообщение";
            this.mCtlConsMoreMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlConsMoreMsg.Size = new System.Drawing.Size(249, 40);
            this.mCtlConsMoreMsg.TabIndex = 30;
            this.mCtlConsMoreMsg.Text = "Сообщение";
            this.mCtlConsMoreMsg.Value = "";
            // 
            // mCtlConsLessMsg
            // 
            this.mCtlConsLessMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlConsLessMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlConsLessMsg.Location = new System.Drawing.Point(2, 51);
            this.mCtlConsLessMsg.MaxLength = 256;
            this.mCtlConsLessMsg.Multiline = true;
            this.mCtlConsLessMsg.Name = "mCtlConsLessMsg";
            this.mCtlConsLessMsg.PlaceHolderText = "Сообщение";
            this.mCtlConsLessMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlConsLessMsg.Size = new System.Drawing.Size(249, 40);
            this.mCtlConsLessMsg.TabIndex = 29;
            this.mCtlConsLessMsg.Text = "Сообщение";
            this.mCtlConsLessMsg.Value = "";
            // 
            // mCtlConsNightEnabled
            // 
            this.mCtlConsNightEnabled.AutoSize = true;
            this.mCtlConsNightEnabled.Location = new System.Drawing.Point(6, 115);
            this.mCtlConsNightEnabled.Name = "mCtlConsNightEnabled";
            this.mCtlConsNightEnabled.Size = new System.Drawing.Size(100, 21);
            this.mCtlConsNightEnabled.TabIndex = 17;
            this.mCtlConsNightEnabled.Text = "max (ночь)";
            this.mCtlConsNightEnabled.UseVisualStyleBackColor = true;
            this.mCtlConsNightEnabled.Visible = false;
            // 
            // mCtlConsMoreEnabled
            // 
            this.mCtlConsMoreEnabled.AutoSize = true;
            this.mCtlConsMoreEnabled.Location = new System.Drawing.Point(271, 28);
            this.mCtlConsMoreEnabled.Name = "mCtlConsMoreEnabled";
            this.mCtlConsMoreEnabled.Size = new System.Drawing.Size(55, 21);
            this.mCtlConsMoreEnabled.TabIndex = 16;
            this.mCtlConsMoreEnabled.Text = "max";
            this.mCtlConsMoreEnabled.UseVisualStyleBackColor = true;
            this.mCtlConsMoreEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlConsLessEnabled
            // 
            this.mCtlConsLessEnabled.AutoSize = true;
            this.mCtlConsLessEnabled.Location = new System.Drawing.Point(6, 28);
            this.mCtlConsLessEnabled.Name = "mCtlConsLessEnabled";
            this.mCtlConsLessEnabled.Size = new System.Drawing.Size(52, 21);
            this.mCtlConsLessEnabled.TabIndex = 15;
            this.mCtlConsLessEnabled.Text = "min";
            this.mCtlConsLessEnabled.UseVisualStyleBackColor = true;
            this.mCtlConsLessEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlConsNightVal
            // 
            this.mCtlConsNightVal.BackColor = System.Drawing.Color.LightGray;
            this.mCtlConsNightVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlConsNightVal.Fractional = ((uint)(7u));
            this.mCtlConsNightVal.Integral = ((uint)(6u));
            this.mCtlConsNightVal.Location = new System.Drawing.Point(127, 114);
            this.mCtlConsNightVal.Masked = MaskedTextBox.Mask.Float;
            this.mCtlConsNightVal.Max = 999999F;
            this.mCtlConsNightVal.Min = 0F;
            this.mCtlConsNightVal.Name = "mCtlConsNightVal";
            this.mCtlConsNightVal.Negative = false;
            this.mCtlConsNightVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsNightVal.TabIndex = 14;
            this.mCtlConsNightVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlConsNightVal.Visible = false;
            // 
            // mCtlConsMoreVal
            // 
            this.mCtlConsMoreVal.BackColor = System.Drawing.Color.LightGray;
            this.mCtlConsMoreVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlConsMoreVal.Fractional = ((uint)(7u));
            this.mCtlConsMoreVal.Integral = ((uint)(6u));
            this.mCtlConsMoreVal.Location = new System.Drawing.Point(432, 27);
            this.mCtlConsMoreVal.Masked = MaskedTextBox.Mask.Float;
            this.mCtlConsMoreVal.Max = 999999F;
            this.mCtlConsMoreVal.Min = 0F;
            this.mCtlConsMoreVal.Name = "mCtlConsMoreVal";
            this.mCtlConsMoreVal.Negative = false;
            this.mCtlConsMoreVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsMoreVal.TabIndex = 9;
            this.mCtlConsMoreVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mCtlConsLessVal
            // 
            this.mCtlConsLessVal.BackColor = System.Drawing.Color.LightGray;
            this.mCtlConsLessVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlConsLessVal.Fractional = ((uint)(7u));
            this.mCtlConsLessVal.Integral = ((uint)(6u));
            this.mCtlConsLessVal.Location = new System.Drawing.Point(163, 27);
            this.mCtlConsLessVal.Masked = MaskedTextBox.Mask.Float;
            this.mCtlConsLessVal.Max = 999999F;
            this.mCtlConsLessVal.Min = 0F;
            this.mCtlConsLessVal.Name = "mCtlConsLessVal";
            this.mCtlConsLessVal.Negative = false;
            this.mCtlConsLessVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsLessVal.TabIndex = 8;
            this.mCtlConsLessVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mCtlConsCommitHowVal
            // 
            this.mCtlConsCommitHowVal.Location = new System.Drawing.Point(432, 2);
            this.mCtlConsCommitHowVal.Name = "mCtlConsCommitHowVal";
            this.mCtlConsCommitHowVal.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlConsCommitHowVal.OffText = "Событие";
            this.mCtlConsCommitHowVal.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlConsCommitHowVal.OnText = "Авария";
            this.mCtlConsCommitHowVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsCommitHowVal.TabIndex = 10;
            this.mCtlConsCommitHowVal.Visible = false;
            // 
            // mCtlChange
            // 
            this.mCtlChange.Controls.Add(this.mCtlChangeMoreMsg);
            this.mCtlChange.Controls.Add(this.mCtlChangeLessMsg);
            this.mCtlChange.Controls.Add(this.mCtlChangeIncEnabled);
            this.mCtlChange.Controls.Add(this.mCtlChangeDecEnabled);
            this.mCtlChange.Controls.Add(this.mCtlChangeCommitHowVal);
            this.mCtlChange.Controls.Add(this.mCtlChangeMoreVal);
            this.mCtlChange.Controls.Add(this.mCtlChangeLessVal);
            this.mCtlChange.Location = new System.Drawing.Point(4, 311);
            this.mCtlChange.Name = "mCtlChange";
            this.mCtlChange.Size = new System.Drawing.Size(525, 93);
            this.mCtlChange.TabIndex = 0;
            this.mCtlChange.TabStop = false;
            this.mCtlChange.Text = "Контроль уставок MAX изменения";
            // 
            // mCtlChangeMoreMsg
            // 
            this.mCtlChangeMoreMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlChangeMoreMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChangeMoreMsg.Location = new System.Drawing.Point(271, 50);
            this.mCtlChangeMoreMsg.MaxLength = 256;
            this.mCtlChangeMoreMsg.Multiline = true;
            this.mCtlChangeMoreMsg.Name = "mCtlChangeMoreMsg";
            this.mCtlChangeMoreMsg.PlaceHolderText = "Сообщение";
            this.mCtlChangeMoreMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlChangeMoreMsg.Size = new System.Drawing.Size(249, 40);
            this.mCtlChangeMoreMsg.TabIndex = 32;
            this.mCtlChangeMoreMsg.Text = "Сообщение";
            this.mCtlChangeMoreMsg.Value = "";
            // 
            // mCtlChangeLessMsg
            // 
            this.mCtlChangeLessMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlChangeLessMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChangeLessMsg.Location = new System.Drawing.Point(2, 50);
            this.mCtlChangeLessMsg.MaxLength = 256;
            this.mCtlChangeLessMsg.Multiline = true;
            this.mCtlChangeLessMsg.Name = "mCtlChangeLessMsg";
            this.mCtlChangeLessMsg.PlaceHolderText = "Сообщение";
            this.mCtlChangeLessMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlChangeLessMsg.Size = new System.Drawing.Size(249, 40);
            this.mCtlChangeLessMsg.TabIndex = 31;
            this.mCtlChangeLessMsg.Text = "Сообщение";
            this.mCtlChangeLessMsg.Value = "";
            // 
            // mCtlChangeIncEnabled
            // 
            this.mCtlChangeIncEnabled.AutoSize = true;
            this.mCtlChangeIncEnabled.Location = new System.Drawing.Point(271, 26);
            this.mCtlChangeIncEnabled.Name = "mCtlChangeIncEnabled";
            this.mCtlChangeIncEnabled.Size = new System.Drawing.Size(110, 21);
            this.mCtlChangeIncEnabled.TabIndex = 19;
            this.mCtlChangeIncEnabled.Text = "Увеличение";
            this.mCtlChangeIncEnabled.UseVisualStyleBackColor = true;
            this.mCtlChangeIncEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlChangeDecEnabled
            // 
            this.mCtlChangeDecEnabled.AutoSize = true;
            this.mCtlChangeDecEnabled.Location = new System.Drawing.Point(6, 26);
            this.mCtlChangeDecEnabled.Name = "mCtlChangeDecEnabled";
            this.mCtlChangeDecEnabled.Size = new System.Drawing.Size(114, 21);
            this.mCtlChangeDecEnabled.TabIndex = 18;
            this.mCtlChangeDecEnabled.Text = "Уменьшение";
            this.mCtlChangeDecEnabled.UseVisualStyleBackColor = true;
            this.mCtlChangeDecEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlChangeCommitHowVal
            // 
            this.mCtlChangeCommitHowVal.Location = new System.Drawing.Point(432, 0);
            this.mCtlChangeCommitHowVal.Name = "mCtlChangeCommitHowVal";
            this.mCtlChangeCommitHowVal.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlChangeCommitHowVal.OffText = "Событие";
            this.mCtlChangeCommitHowVal.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlChangeCommitHowVal.OnText = "Авария";
            this.mCtlChangeCommitHowVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlChangeCommitHowVal.TabIndex = 13;
            this.mCtlChangeCommitHowVal.Visible = false;
            // 
            // mCtlChangeMoreVal
            // 
            this.mCtlChangeMoreVal.BackColor = System.Drawing.Color.White;
            this.mCtlChangeMoreVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlChangeMoreVal.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlChangeMoreVal.Fractional = false;
            this.mCtlChangeMoreVal.Location = new System.Drawing.Point(432, 25);
            this.mCtlChangeMoreVal.LowerLimit = ((double)(0));
            this.mCtlChangeMoreVal.MaxLength = 6;
            this.mCtlChangeMoreVal.Name = "mCtlChangeMoreVal";
            this.mCtlChangeMoreVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlChangeMoreVal.TabIndex = 12;
            this.mCtlChangeMoreVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlChangeMoreVal.UpperLimit = ((double)(999999));
            // 
            // mCtlChangeLessVal
            // 
            this.mCtlChangeLessVal.BackColor = System.Drawing.Color.White;
            this.mCtlChangeLessVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlChangeLessVal.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlChangeLessVal.Fractional = false;
            this.mCtlChangeLessVal.Location = new System.Drawing.Point(163, 25);
            this.mCtlChangeLessVal.LowerLimit = ((double)(0));
            this.mCtlChangeLessVal.MaxLength = 6;
            this.mCtlChangeLessVal.Name = "mCtlChangeLessVal";
            this.mCtlChangeLessVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlChangeLessVal.TabIndex = 11;
            this.mCtlChangeLessVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlChangeLessVal.UpperLimit = ((double)(999999));
            // 
            // mCtlPanel
            // 
            this.mCtlPanel.Controls.Add(this.mCtlDevicePanel);
            this.mCtlPanel.Controls.Add(this.mCtlNamurPanel);
            this.mCtlPanel.Controls.Add(this.mCtlArchivePanel);
            this.mCtlPanel.Controls.Add(this.mCtlChannelNameVal);
            this.mCtlPanel.Controls.Add(this.mCtlChange);
            this.mCtlPanel.Controls.Add(this.mCtlConsumption);
            this.mCtlPanel.Location = new System.Drawing.Point(0, 30);
            this.mCtlPanel.Name = "mCtlPanel";
            this.mCtlPanel.Size = new System.Drawing.Size(530, 410);
            this.mCtlPanel.TabIndex = 0;
            // 
            // mCtlDevicePanel
            // 
            this.mCtlDevicePanel.Controls.Add(this.mCtlStartOnOffVal);
            this.mCtlDevicePanel.Controls.Add(this.mCtlStartVal);
            this.mCtlDevicePanel.Controls.Add(this.mCtlStart);
            this.mCtlDevicePanel.Controls.Add(this.mCtlScale);
            this.mCtlDevicePanel.Controls.Add(this.mCtlScaleVal);
            this.mCtlDevicePanel.Controls.Add(this.mCtlCountByVal);
            this.mCtlDevicePanel.Controls.Add(this.mCtlCountBy);
            this.mCtlDevicePanel.Controls.Add(this.mCtlDevice);
            this.mCtlDevicePanel.Controls.Add(this.mCtlDeviceVal);
            this.mCtlDevicePanel.Controls.Add(this.mCtlUnitVal);
            this.mCtlDevicePanel.Location = new System.Drawing.Point(69, 102);
            this.mCtlDevicePanel.Name = "mCtlDevicePanel";
            this.mCtlDevicePanel.Size = new System.Drawing.Size(417, 105);
            this.mCtlDevicePanel.TabIndex = 34;
            // 
            // mCtlStartOnOffVal
            // 
            this.mCtlStartOnOffVal.AutoSize = true;
            this.mCtlStartOnOffVal.Location = new System.Drawing.Point(21, 83);
            this.mCtlStartOnOffVal.Name = "mCtlStartOnOffVal";
            this.mCtlStartOnOffVal.Size = new System.Drawing.Size(18, 17);
            this.mCtlStartOnOffVal.TabIndex = 23;
            this.mCtlStartOnOffVal.UseVisualStyleBackColor = true;
            this.mCtlStartOnOffVal.CheckedChanged += new System.EventHandler(this.mCtlStartOnOffVal_CheckedChanged);
            // 
            // mCtlStartVal
            // 
            this.mCtlStartVal.BackColor = System.Drawing.Color.LightGray;
            this.mCtlStartVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlStartVal.Fractional = ((uint)(7u));
            this.mCtlStartVal.Integral = ((uint)(10u));
            this.mCtlStartVal.Location = new System.Drawing.Point(290, 80);
            this.mCtlStartVal.Masked = MaskedTextBox.Mask.Float;
            this.mCtlStartVal.Max = 100000000000F;
            this.mCtlStartVal.MaxLength = 11;
            this.mCtlStartVal.Min = 0F;
            this.mCtlStartVal.Name = "mCtlStartVal";
            this.mCtlStartVal.Negative = false;
            this.mCtlStartVal.Size = new System.Drawing.Size(92, 22);
            this.mCtlStartVal.TabIndex = 22;
            this.mCtlStartVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlStartVal.WordWrap = false;
            // 
            // mCtlStart
            // 
            this.mCtlStart.AutoSize = true;
            this.mCtlStart.Location = new System.Drawing.Point(44, 83);
            this.mCtlStart.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlStart.Name = "mCtlStart";
            this.mCtlStart.Size = new System.Drawing.Size(218, 17);
            this.mCtlStart.TabIndex = 21;
            this.mCtlStart.Text = "Стартовое значение (в ед.изм.)";
            // 
            // mCtlScale
            // 
            this.mCtlScale.AutoSize = true;
            this.mCtlScale.Location = new System.Drawing.Point(44, 58);
            this.mCtlScale.Name = "mCtlScale";
            this.mCtlScale.Size = new System.Drawing.Size(156, 17);
            this.mCtlScale.TabIndex = 18;
            this.mCtlScale.Text = "Вес импульса датчика";
            // 
            // mCtlScaleVal
            // 
            this.mCtlScaleVal.BackColor = System.Drawing.Color.LightGray;
            this.mCtlScaleVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlScaleVal.Fractional = ((uint)(7u));
            this.mCtlScaleVal.Integral = ((uint)(6u));
            this.mCtlScaleVal.Location = new System.Drawing.Point(290, 55);
            this.mCtlScaleVal.Masked = MaskedTextBox.Mask.Float;
            this.mCtlScaleVal.Max = 999999F;
            this.mCtlScaleVal.Min = 0F;
            this.mCtlScaleVal.Name = "mCtlScaleVal";
            this.mCtlScaleVal.Negative = false;
            this.mCtlScaleVal.Size = new System.Drawing.Size(92, 22);
            this.mCtlScaleVal.TabIndex = 19;
            this.mCtlScaleVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mCtlCountByVal
            // 
            this.mCtlCountByVal.BackColor = System.Drawing.SystemColors.Control;
            this.mCtlCountByVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlCountByVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlCountByVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlCountByVal.FormattingEnabled = true;
            this.mCtlCountByVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlCountByVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlCountByVal.Items.AddRange(new object[] {
            "«0» в «1»",
            "«1» в «0»"});
            this.mCtlCountByVal.Location = new System.Drawing.Point(290, 29);
            this.mCtlCountByVal.Name = "mCtlCountByVal";
            this.mCtlCountByVal.Size = new System.Drawing.Size(92, 23);
            this.mCtlCountByVal.TabIndex = 17;
            // 
            // mCtlCountBy
            // 
            this.mCtlCountBy.AutoSize = true;
            this.mCtlCountBy.Location = new System.Drawing.Point(44, 32);
            this.mCtlCountBy.Name = "mCtlCountBy";
            this.mCtlCountBy.Size = new System.Drawing.Size(152, 17);
            this.mCtlCountBy.TabIndex = 16;
            this.mCtlCountBy.Text = "Фронт счета датчика";
            // 
            // mCtlDevice
            // 
            this.mCtlDevice.AutoSize = true;
            this.mCtlDevice.Location = new System.Drawing.Point(44, 6);
            this.mCtlDevice.Name = "mCtlDevice";
            this.mCtlDevice.Size = new System.Drawing.Size(132, 17);
            this.mCtlDevice.TabIndex = 4;
            this.mCtlDevice.Text = "Параметр датчика";
            // 
            // mCtlDeviceVal
            // 
            this.mCtlDeviceVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlDeviceVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlDeviceVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlDeviceVal.FormattingEnabled = true;
            this.mCtlDeviceVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlDeviceVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlDeviceVal.IntegralHeight = false;
            this.mCtlDeviceVal.Location = new System.Drawing.Point(182, 3);
            this.mCtlDeviceVal.Name = "mCtlDeviceVal";
            this.mCtlDeviceVal.Size = new System.Drawing.Size(103, 23);
            this.mCtlDeviceVal.TabIndex = 5;
            this.mCtlDeviceVal.SelectedIndexChanged += new System.EventHandler(this.mCtlDeviceVal_SelectedIndexChanged);
            // 
            // mCtlUnitVal
            // 
            this.mCtlUnitVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUnitVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUnitVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlUnitVal.FormattingEnabled = true;
            this.mCtlUnitVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUnitVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUnitVal.IntegralHeight = false;
            this.mCtlUnitVal.Location = new System.Drawing.Point(290, 3);
            this.mCtlUnitVal.Name = "mCtlUnitVal";
            this.mCtlUnitVal.Size = new System.Drawing.Size(92, 23);
            this.mCtlUnitVal.TabIndex = 6;
            // 
            // mCtlNamurPanel
            // 
            this.mCtlNamurPanel.Controls.Add(this.mCtlNamurVal);
            this.mCtlNamurPanel.Controls.Add(this.mCtlNamur);
            this.mCtlNamurPanel.Location = new System.Drawing.Point(110, 72);
            this.mCtlNamurPanel.Name = "mCtlNamurPanel";
            this.mCtlNamurPanel.Size = new System.Drawing.Size(348, 27);
            this.mCtlNamurPanel.TabIndex = 33;
            // 
            // mCtlNamurVal
            // 
            this.mCtlNamurVal.Location = new System.Drawing.Point(249, 2);
            this.mCtlNamurVal.Name = "mCtlNamurVal";
            this.mCtlNamurVal.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlNamurVal.OffText = "Выкл";
            this.mCtlNamurVal.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlNamurVal.OnText = "Вкл";
            this.mCtlNamurVal.Size = new System.Drawing.Size(92, 22);
            this.mCtlNamurVal.TabIndex = 21;
            // 
            // mCtlNamur
            // 
            this.mCtlNamur.AutoSize = true;
            this.mCtlNamur.Location = new System.Drawing.Point(3, 5);
            this.mCtlNamur.Name = "mCtlNamur";
            this.mCtlNamur.Size = new System.Drawing.Size(58, 17);
            this.mCtlNamur.TabIndex = 20;
            this.mCtlNamur.Text = "NAMUR";
            // 
            // mCtlArchivePanel
            // 
            this.mCtlArchivePanel.Controls.Add(this.mCtlArchiveVal);
            this.mCtlArchivePanel.Controls.Add(this.mCtlArchive);
            this.mCtlArchivePanel.Location = new System.Drawing.Point(110, 43);
            this.mCtlArchivePanel.Name = "mCtlArchivePanel";
            this.mCtlArchivePanel.Size = new System.Drawing.Size(348, 27);
            this.mCtlArchivePanel.TabIndex = 32;
            // 
            // mCtlArchiveVal
            // 
            this.mCtlArchiveVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlArchiveVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlArchiveVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlArchiveVal.FormattingEnabled = true;
            this.mCtlArchiveVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlArchiveVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlArchiveVal.Location = new System.Drawing.Point(197, 2);
            this.mCtlArchiveVal.Name = "mCtlArchiveVal";
            this.mCtlArchiveVal.Size = new System.Drawing.Size(144, 23);
            this.mCtlArchiveVal.TabIndex = 38;
            // 
            // mCtlArchive
            // 
            this.mCtlArchive.AutoSize = true;
            this.mCtlArchive.Location = new System.Drawing.Point(3, 5);
            this.mCtlArchive.Name = "mCtlArchive";
            this.mCtlArchive.Size = new System.Drawing.Size(182, 17);
            this.mCtlArchive.TabIndex = 1;
            this.mCtlArchive.Text = "Ведение Архива и ModBus";
            // 
            // mCtlChannelNameVal
            // 
            this.mCtlChannelNameVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlChannelNameVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChannelNameVal.Location = new System.Drawing.Point(110, 1);
            this.mCtlChannelNameVal.MaxLength = 256;
            this.mCtlChannelNameVal.Multiline = true;
            this.mCtlChannelNameVal.Name = "mCtlChannelNameVal";
            this.mCtlChannelNameVal.PlaceHolderText = "Имя входа";
            this.mCtlChannelNameVal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlChannelNameVal.Size = new System.Drawing.Size(341, 41);
            this.mCtlChannelNameVal.TabIndex = 31;
            this.mCtlChannelNameVal.Text = "Имя входа";
            this.mCtlChannelNameVal.Value = "";
            this.mCtlChannelNameVal.Leave += new System.EventHandler(this.mCtlChannelNameVal_Leave);
            // 
            // mCtlToolTip
            // 
            this.mCtlToolTip.AutomaticDelay = 100;
            this.mCtlToolTip.AutoPopDelay = 5000;
            this.mCtlToolTip.InitialDelay = 100;
            this.mCtlToolTip.ReshowDelay = 20;
            this.mCtlToolTip.ShowAlways = true;
            this.mCtlToolTip.UseAnimation = false;
            this.mCtlToolTip.UseFading = false;
            // 
            // CntInMclCfgCaptionPanel
            // 
            this.CntInMclCfgCaptionPanel.Controls.Add(this.mCtlOnOfVal);
            this.CntInMclCfgCaptionPanel.Location = new System.Drawing.Point(0, 0);
            this.CntInMclCfgCaptionPanel.Name = "CntInMclCfgCaptionPanel";
            this.CntInMclCfgCaptionPanel.Size = new System.Drawing.Size(530, 26);
            this.CntInMclCfgCaptionPanel.TabIndex = 2;
            // 
            // mCtlOnOfVal
            // 
            this.mCtlOnOfVal.AutoSize = true;
            this.mCtlOnOfVal.BackColor = System.Drawing.Color.Transparent;
            this.mCtlOnOfVal.Checked = true;
            this.mCtlOnOfVal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mCtlOnOfVal.Location = new System.Drawing.Point(6, 4);
            this.mCtlOnOfVal.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlOnOfVal.Name = "mCtlOnOfVal";
            this.mCtlOnOfVal.Size = new System.Drawing.Size(102, 21);
            this.mCtlOnOfVal.TabIndex = 2;
            this.mCtlOnOfVal.Text = "Count Input";
            this.mCtlOnOfVal.UseVisualStyleBackColor = false;
            this.mCtlOnOfVal.CheckedChanged += new System.EventHandler(this.mCtlOnOfVal_CheckedChanged);
            // 
            // CntInMclCfgPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.CntInMclCfgCaptionPanel);
            this.Controls.Add(this.mCtlPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CntInMclCfgPanel";
            this.Size = new System.Drawing.Size(530, 449);
            this.mCtlConsumption.ResumeLayout(false);
            this.mCtlConsumption.PerformLayout();
            this.mCtlChange.ResumeLayout(false);
            this.mCtlChange.PerformLayout();
            this.mCtlPanel.ResumeLayout(false);
            this.mCtlPanel.PerformLayout();
            this.mCtlDevicePanel.ResumeLayout(false);
            this.mCtlDevicePanel.PerformLayout();
            this.mCtlNamurPanel.ResumeLayout(false);
            this.mCtlNamurPanel.PerformLayout();
            this.mCtlArchivePanel.ResumeLayout(false);
            this.mCtlArchivePanel.PerformLayout();
            this.CntInMclCfgCaptionPanel.ResumeLayout(false);
            this.CntInMclCfgCaptionPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox mCtlConsumption;
        private JCS.ToggleSwitch mCtlConsCommitHowVal;
        private MaskedTextBox.MaskedTextBox mCtlConsMoreVal;
        private MaskedTextBox.MaskedTextBox mCtlConsLessVal;
        private System.Windows.Forms.GroupBox mCtlChange;
        private JCS.ToggleSwitch mCtlChangeCommitHowVal;
        /// <summary>
        /// Integer-only entry with at most six characters and limits 0 to 999999; SetValue falls
        /// back to these limits.
        /// </summary>
        private Custom_UC.NumericTextBox mCtlChangeMoreVal;
        private Custom_UC.NumericTextBox mCtlChangeLessVal;

        private System.Windows.Forms.Panel mCtlPanel;
        private System.Windows.Forms.CheckBox mCtlConsMoreEnabled;
        private System.Windows.Forms.CheckBox mCtlConsLessEnabled;
        private System.Windows.Forms.CheckBox mCtlChangeIncEnabled;
        private System.Windows.Forms.CheckBox mCtlChangeDecEnabled;
        /// <summary>
        /// Value is read rather than Text, because the designer sets Text to the placeholder.
        /// </summary>
        private brilavio.Controls.PlaceHolderTextBox mCtlChannelNameVal;

        private brilavio.Controls.PlaceHolderTextBox mCtlConsMoreMsg;
        private brilavio.Controls.PlaceHolderTextBox mCtlConsLessMsg;
        private brilavio.Controls.PlaceHolderTextBox mCtlConsNightMsg;
        private System.Windows.Forms.CheckBox mCtlConsNightEnabled;
        private MaskedTextBox.MaskedTextBox mCtlConsNightVal;
        private brilavio.Controls.PlaceHolderTextBox mCtlChangeMoreMsg;
        private brilavio.Controls.PlaceHolderTextBox mCtlChangeLessMsg;
        private System.Windows.Forms.ToolTip mCtlToolTip;
        private System.Windows.Forms.Panel CntInMclCfgCaptionPanel;
        /// <summary>
        /// Its Checked state is the channel on/off flag, and its Text is the ChannelName property.
        /// </summary>
        private System.Windows.Forms.CheckBox mCtlOnOfVal;

        private System.Windows.Forms.Panel mCtlArchivePanel;
        private System.Windows.Forms.Label mCtlArchive;
        /// <summary>
        /// The selected text is mapped back to a key through dictArchiveType, so item texts must
        /// match that dictionary.
        /// </summary>
        private ColorComboBox mCtlArchiveVal;
        private System.Windows.Forms.Panel mCtlNamurPanel;
        /// <summary>
        /// Read by GetValue only while _namurEnabled is set.
        /// </summary>
        private JCS.ToggleSwitch mCtlNamurVal;
        private System.Windows.Forms.Label mCtlNamur;
        private System.Windows.Forms.Panel mCtlDevicePanel;
        private System.Windows.Forms.CheckBox mCtlStartOnOffVal;
        private MaskedTextBox.MaskedTextBox mCtlStartVal;
        private System.Windows.Forms.Label mCtlStart;
        private System.Windows.Forms.Label mCtlScale;
        /// <summary>
        /// Pulse weight; it sets the step for the start value and for every limit, and 0 turns
        /// those multiple checks off.
        /// </summary>
        private MaskedTextBox.MaskedTextBox mCtlScaleVal;
        private ColorComboBox mCtlCountByVal;
        private System.Windows.Forms.Label mCtlCountBy;
        private System.Windows.Forms.Label mCtlDevice;
        private ColorComboBox mCtlDeviceVal;
        private ColorComboBox mCtlUnitVal;
    }
}
