/*
 * Edits one temperature input channel's configuration, a MCKCfgAngT value. SetValue copies a value
 * into the controls and then arranges their layout by config version and item kind. GetValue
 * builds a new value from the controls and throws FormatException when a limit fails validation.
 * The caption checkbox enables the inner panel, restyles the caption and raises
 * ChannelOnOffChanged with Connector. ForcedEnable keeps that checkbox checked and locked.
 */
using brilavio.Controls.RegSettings;
using System;
using System.Linq;
using System.Windows.Forms;
using Util;

namespace brilavio.Controls
{
    public partial class AdcIntTmpMclCfgPanel : UserControl
    {
        /// <summary>
        /// While true, the on/off checkbox stays checked and disabled, and SetValue ignores the
        /// stored enabled flag.
        /// </summary>
        private bool mForcedEnable = false;

        /// <summary>
        /// Sent as the first argument of ChannelOnOffChanged; this class never sets it.
        /// </summary>
        public int Connector { get; set; }

        public event Action<int, bool> ChannelOnOffChanged;

        public string ChannelName
        {
            get
            {
                return mCtlOnOfVal.Text;
            }
            set
            {
                // A null name becomes an empty string, so the checkbox text is never null.
                if (value == null)
                    value = "";
                mCtlOnOfVal.Text = value;
            }
        }

        public bool ForcedEnable
        {
            get { return mForcedEnable; }
            set
            {
                if (mForcedEnable != value)
                {
                    mForcedEnable = value;
                    // Checking happens before disabling and fires mCtlOnOfVal_CheckedChanged,
                    // which raises ChannelOnOffChanged. Turning the flag off only re-enables the
                    // box and leaves it checked.
                    if (value)
                        mCtlOnOfVal.Checked = true;
                    mCtlOnOfVal.Enabled = !value;
                }
            }
        }

        public AdcIntTmpMclCfgPanel()
        {
            InitializeComponent();
            Settings.UpdateControlsFont(mCtlConsLessMsg, mCtlConsMoreMsg);
            SetStyle();
            FactoryStylized.AlarmMsgSetPlaceText(mCtlConsLessMsg, mCtlToolTip);
            FactoryStylized.AlarmMsgSetPlaceText(mCtlConsMoreMsg, mCtlToolTip);

            // The combo lists names in key order, so item order follows the dictionary keys.
            mCtlArchiveVal.Items.Clear();
            mCtlArchiveVal.Items.AddRange(
                GlobalParam.dictArchiveType.OrderBy(x => x.Key).Select(x => x.Value).ToArray());
        }

        /// <summary>
        /// окрас элементов управления под выбраный стиль
        /// </summary>
        public void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlArchiveVal);
            SetCaptionStyle();
        }

        private void SetCaptionStyle()
        {
            // The caption gets the disabled style whenever the channel is unchecked.
            FactoryStylized.SetControlColor(AdcIntTmpMclCfgCaptionPanel, ObjectStyleEnum.caption_level2,
                this.mCtlOnOfVal.Checked
                ? TypeControlEvent.None
                : TypeControlEvent.Disabled
            );
        }

        public void SetValue(MCKCfgAngT value, bool fromFileItem, bool templateItem, int cfgVersion)
        {
            if (!this.ForcedEnable)
                mCtlOnOfVal.Checked = value.enabled;

            // Configs below version 2000 always show the key-1 entry, so version 1500 with archive
            // false still shows it. From 2000 on, archive true maps to key 1 and false to key 0.
            mCtlArchiveVal.Text = GlobalParam.dictArchiveType
                .GetValue(cfgVersion < 2000 ? 1 : (value.archive ? 1 : 0));

            mCtlConsLessEnabled.Checked = value.consumeLessEnabled;
            this.mCtlConsLessVal.Text = value.consumeLess.ToString();
            this.mCtlConsLessMsg.Value = value.consumeLessMsg;

            mCtlConsMoreEnabled.Checked = value.consumeMoreEnabled;
            this.mCtlConsMoreVal.Text = value.consumeMore.ToString();
            this.mCtlConsMoreMsg.Value = value.consumeMoreMsg;

            // Setting Checked to its current value raises no CheckedChanged, so these calls force
            // the value and message boxes to match the loaded checkboxes.
            ConsCheckedChanged(mCtlConsLessEnabled, null);
            ConsCheckedChanged(mCtlConsMoreEnabled, null);

            SetControlVisible(fromFileItem, templateItem, cfgVersion);
        }

        private void SetControlVisible(bool fromFileItem, bool templateItem, int cfgVersion)
        {
            bool asArchive = cfgVersion >= 2000;
            // Message boxes appear only for items that come neither from a file nor from a
            // template.
            bool isAlarmMsg = !(fromFileItem || templateItem);

            this.mCtlArchivePanel.Visible = asArchive;
            this.mCtlConsLessMsg.Visible = isAlarmMsg;
            this.mCtlConsMoreMsg.Visible = isAlarmMsg;

            UpdateCtlTopPos(asArchive, isAlarmMsg);
        }

        /// <summary>
        /// Stacks the controls top-down with 2-pixel gaps, then resizes the group box, the inner
        /// panel and this control. With the archive visible, the panel goes at 2 and is 54 high, so
        /// the group box starts at 58.
        /// </summary>
        private void UpdateCtlTopPos(bool ArchiveVisible, bool MsgVisible)
        {
            int top = 0+2;
            if (ArchiveVisible)
            {
                mCtlArchivePanel.Top = top;
                top = mCtlArchivePanel.Top + mCtlArchivePanel.Height + 2;
            }
            
            mCtlConsumption.Top = top;
            // Starts from the designer position of the min field, 27 + 22 + 2 = 51 inside the
            // group box.
            top = mCtlConsLessVal.Top + mCtlConsLessVal.Height + 2;

            if (MsgVisible)
            {
                mCtlConsLessMsg.Top = top;
                top = mCtlConsLessMsg.Top + mCtlConsLessMsg.Height + 2;
            }
            mCtlConsMoreVal.Top = top;

            top = mCtlConsMoreVal.Top + mCtlConsMoreVal.Height + 2;
            // Centres the max checkbox on its field; (22 - 21) / 2 gives 0 with integer division.
            mCtlConsMoreEnabled.Top = mCtlConsMoreVal.Top + (mCtlConsMoreVal.Height - mCtlConsMoreEnabled.Height) / 2;
            if (MsgVisible)
            {
                mCtlConsMoreMsg.Top = top;
                top = mCtlConsMoreMsg.Top + mCtlConsMoreMsg.Height + 2;
            }
            mCtlConsumption.Height = top + 2;

            top = mCtlConsumption.Top + mCtlConsumption.Height + 5;
            mCtlPanel.Height = top + 5;

            this.Height = mCtlPanel.Top + mCtlPanel.Height + 5;
        }

        public MCKCfgAngT GetValue()
        {
            MCKCfgAngT value = new MCKCfgAngT();
            value.enabled = this.mCtlOnOfVal.Checked;

            // Archive is true only when the selected text maps back to key 1.
            value.archive = GlobalParam.dictArchiveType
                .GetKey(mCtlArchiveVal.Text) == 1;

            value.consumeLessEnabled = mCtlConsLessEnabled.Checked;
            if (!float.TryParse(this.mCtlConsLessVal.Text, out value.consumeLess))
                throw new System.FormatException("Неверный формат: Контроль Min [T]");
            // Only the lower bound of min and the upper bound of max are checked here.
            if (value.consumeLess < -30)
                throw new System.FormatException("Неверное Значение: Контроль Min [T] < -30");
            value.consumeLessMsg = this.mCtlConsLessMsg.Value;

            value.consumeMoreEnabled = mCtlConsMoreEnabled.Checked;
            if (!float.TryParse(this.mCtlConsMoreVal.Text, out value.consumeMore))
                throw new System.FormatException("Неверный формат: Контроль Max [T]");
            if (value.consumeMore > 60)
                throw new System.FormatException("Неверное Значение: Контроль Max [T] > +60");

            // The order check runs only when both limits are enabled or both disabled. With min
            // 40, max 20 and both on, it throws; with just one on, it passes.
            if (value.consumeLessEnabled == value.consumeMoreEnabled && value.consumeLess > value.consumeMore)
                throw new System.FormatException("Некорректно задан диапазон допустимых величин: Контроль Min > Max [T]");

            value.consumeMoreMsg = this.mCtlConsMoreMsg.Value;

            // Alarm is always true whatever the toggle shows.
            value.alarm = true;

            return value;
        }

        private void mCtlOnOfVal_CheckedChanged(object sender, EventArgs e)
        {
            mCtlPanel.Enabled = mCtlOnOfVal.Checked;
            SetCaptionStyle();

            // Raised on every change, including those from ForcedEnable and SetValue.
            ChannelOnOffChanged?.Invoke(Connector, mCtlOnOfVal.Checked);
        }

        private void ConsCheckedChanged(object sender, EventArgs e)
        {
            // The sender is compared by reference, and any other sender changes nothing.
            if (sender == mCtlConsLessEnabled)
                mCtlConsLessMsg.Enabled = mCtlConsLessVal.Enabled = mCtlConsLessEnabled.Checked;

            if (sender == mCtlConsMoreEnabled)
                mCtlConsMoreMsg.Enabled = mCtlConsMoreVal.Enabled = mCtlConsMoreEnabled.Checked;
        }
    }
}
