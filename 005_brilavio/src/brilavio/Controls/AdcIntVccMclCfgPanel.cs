/*
 * A WinForms user control that edits one voltage-input channel record (MCKCfgAngC): on/off state,
 * battery type and count, archive mode, alarm message and initial battery charge. SetValue loads a
 * record into the controls, shows or hides panels by config version, a board byte and whether the
 * item comes from a file or template, and then restacks the visible panels. GetValue builds a new
 * record from the controls. BattTypeMask limits which battery types the list offers and supplies
 * the fallback type in SetValue. The caption checkbox enables the body and raises
 * ChannelOnOffChanged and OnEnable.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using brilavio.Controls.RegSettings;
using brilavio.Util;
using Util;

namespace brilavio.Controls
{
    public partial class AdcIntVccMclCfgPanel : UserControl
    {
        /// <summary>
        /// Each single type is one bit, and bit position i matches index i in VccName, so a mask is
        /// tested with 1 &lt;&lt; i; the two combined members list several allowed types at once.
        /// </summary>
        public enum VccList : byte
        {
            NONE = 0x01,
            ER34615M = 0x02,
            AKK_5_3Аh = 0x04,
            AKK_4Аh = 0x08,
            ER26500M = 0x10,
            ER18505M = 0x20,
            ER34615H = 0x40,
            ER26500H = 0x80,
            NONE_ER34615M_AKK_5_3Аh_ER26500M_ER18505M = 0x01 | 0x02 | 0x04 | 0x10 | 0x20,
            NONE_ER34615M_AKK_5_3Аh_ER26500M_ER18505M_ER34615H_ER26500H = 0x01 | 0x02 | 0x04 | 0x10 | 0x20 | 0x40 | 0x80,
        }

        /// <summary>
        /// Compared against the high nibble of the BB argument in SetValue; when that nibble is
        /// listed, the battery charge panel is shown.
        /// </summary>
        public static byte[] arrBxwithAng0145 = new byte[] { 0x00, 0x01, 0x04, 0x05, 0x09, 0x0a, 0x0b};

        /// <summary>
        /// Quantities run from 0 to 15 inclusive, so VccQuantityDict holds 16 entries.
        /// </summary>
        public const int maxVccQuantity = 15;
        public static readonly System.Collections.Generic.Dictionary<int, string> VccQuantityDict = new System.Collections.Generic.Dictionary<int, string>();

        //                                           0        1              2          3             4           5             6            7
        private static readonly string[] VccName = { "Без батареи", "ER34615M(14Ач)", "Аккумулятор", "Аккум-р(4Ач)", "ER26500M(6.5Ач)", "ER18505M(3.2Ач)", "ER34615H(19Ач)", "ER26500H(8.5Ач)" };

        /// <summary>
        /// Starts at 0, so the first nonzero assignment to BattTypeMask always rebuilds the type
        /// list.
        /// </summary>
        byte mBattTypeMask = 0x00;

        public byte BattTypeMask
        {
            get { return mBattTypeMask; }
            set
            {
                // Zero or unchanged masks are ignored. Example: mask 0x05 offers VccName[0] and
                // VccName[2]; the previous selection is kept if still offered, otherwise
                // VccName[BattTypeDef] is selected.
                if (mBattTypeMask != value && value != 0)
                {
                    mBattTypeMask = value;
                    var lastVcc = mCtlBattTypeVal.Text;
                    var listItems = new System.Collections.Generic.List<string>(VccName.Length);
                    for (int i = 0; i < VccName.Length; i++)
                        if ((mBattTypeMask & (1 << i)) != 0)
                            listItems.Add(VccName[i]);
                    mCtlBattTypeVal.Items.Clear();
                    mCtlBattTypeVal.Items.AddRange(listItems.ToArray());
                    if (listItems.Contains(lastVcc))
                        mCtlBattTypeVal.Text = lastVcc;
                    else
                        mCtlBattTypeVal.Text = VccName[BattTypeDef];
                }
            }
        }

        /// <summary>
        /// Runs once from the static constructor, so every panel shares the same quantity strings.
        /// </summary>
        private static void FillVccQuantity()
        {
            for (int i = 0; i <= maxVccQuantity; i++)
            {
                VccQuantityDict.Add(i, string.Format("{0}", i));
            }
        }

        static AdcIntVccMclCfgPanel()
        {
            FillVccQuantity();
        }

        public AdcIntVccMclCfgPanel()
        {
            InitializeComponent();
            Settings.UpdateControlsFont(mCtlConsLessMsg, mCtlArchiveVal, mCtlConsCommitHowVal);
            SetStyle();

            FactoryStylized.AlarmMsgSetPlaceText(mCtlConsLessMsg, mCtlToolTip);

            mCtlBattQuntityVal.Items.Clear();
            // Items are added in key order, so item i is the string for quantity i.
            mCtlBattQuntityVal.Items.AddRange(VccQuantityDict.OrderBy(x => x.Key).Select(x => x.Value).ToArray());


            mCtlArchiveVal.Items.Clear();
            mCtlArchiveVal.Items.AddRange(GlobalParam.dictArchiveType.OrderBy(x => x.Key).Select(x => x.Value).ToArray());

        }

        public byte BattTypeDef { get; set; }

        public int Connector { get; set; }

        public string ChannelName
        {
            get { return mCtlOnOfVal.Text; }
            set
            {
                // A null name is stored as empty caption text.
                if (value == null) value = "";
                mCtlOnOfVal.Text = value;
            }
        }

        public event Action<int, bool> ChannelOnOffChanged;

        public event EventHandler<ReadOnlyEventArgs<bool>> OnEnable;

        public void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlArchiveVal);
            FactoryStylized.ControlEvent(mCtlBattTypeVal);
            SetCaptionStyle();
        }

        void SetCaptionStyle()
        {
            FactoryStylized.SetControlColor(AdcIntVccMclCfgCaptionPanel, ObjectStyleEnum.caption_level2,
                            mCtlOnOfVal.Checked
                                ? TypeControlEvent.None
                                : TypeControlEvent.Disabled);

        }

        public void SetValue(MCKCfgAngC value, bool fromFileItem, bool templateItem, int BB, int cfgVersion)
        {
            mCtlOnOfVal.Checked = value.enabled;
            if (value.enabled)
            {
                // OnEnable is raised here only for enabled records; setting Checked above may
                // already have raised it through mCtlOnOfVal_CheckedChanged.
                OnEnable?.Invoke(this, new ReadOnlyEventArgs<bool>(value.enabled));
            }
            // An out-of-range battType falls back to the lowest bit set in mBattTypeMask. Example:
            // battType 9 with mask 0x06 gives index 1.
            int index = value.battType;
            if (index < 0 || index >= VccName.Length)
            {
                for (int i = 0; i < VccName.Length; i++)
                    if (((mBattTypeMask >> i) & 1) != 0)
                    {
                        index = i;
                        break;
                    }
            }
            mCtlBattTypeVal.Text = VccName[index];

            mCtlBattQuntityVal.Text = VccQuantityDict.GetValue(value.battQuantity);
            // Quantity can only be edited when a battery type other than index 0 is selected.
            mCtlBattQuntityVal.Enabled = index > 0;

            // Configs below version 2000 always show archive key 1, whatever the record holds.
            mCtlArchiveVal.Text = GlobalParam.dictArchiveType.GetValue(cfgVersion < 2000 ? 1 : (value.archive ? 1 : 0));
            mCtlConsLessMsg.Value = value.consumeLessMsg;


            // Takes the high nibble of BB. Example: BB 0x45 gives 0x04, which is listed in
            // arrBxwithAng0145, so the battery panel is shown.
            byte ReadAccum = (byte)(BB & 0xF0);
            ReadAccum = (byte)(ReadAccum >> 4);
            bool BatteryVisible = arrBxwithAng0145.Contains(ReadAccum);

            if (BatteryVisible)
            {
                mCtlBatteryOnOffVal.Checked = value.initChargeValueEnabled;
                mCtlBatteryVal.Text = value.initChargeValue.ToString();
                mCtlBatteryVal.Enabled = value.initChargeValueEnabled;
            }
            else
            {
                // With the panel hidden, the text is still set to "0" so that GetValue can parse
                // it.
                mCtlBatteryOnOffVal.Checked = false;
                mCtlBatteryVal.Text = "0";
            }
     
            SetControlVisible(fromFileItem, templateItem, BatteryVisible, cfgVersion);

        }

        private void SetControlVisible(bool fromFileItem, bool templateItem, bool BatteryVisible, int cfgVersion)
        {
            // The archive panel appears only for config version 2000 or later; the message group
            // is hidden for file and template items.
            bool ArchivacVisible = (cfgVersion >= 2000);

            bool MsgVisible = !(fromFileItem || templateItem);

            mCtlArchivePanel.Visible = ArchivacVisible;
            mCtlBatteryPanel.Visible = BatteryVisible;
            mCtlConsumption.Visible = MsgVisible;
            //После изменений по параметрам Флагов - регулировка положения панелей
            UpdateCtlTopPos(ArchivacVisible, BatteryVisible, MsgVisible);
        }

        /// <summary>
        /// Stacks the visible panels from the top with 2-pixel gaps, always placing the supply
        /// group. Example with all four visible (heights 54, 70, 52, 73): tops 2, 58, 130 and 184,
        /// TopPos 259, mCtlPanel height 264, control height 26 + 264 + 5 = 295.
        /// </summary>
        private void UpdateCtlTopPos(bool ArchiveVisible, bool BatteryVisible, bool MsgVisible)
        {
            //Начальная позиция
            int TopPos = 2;

            //определяем позиция для панелей
            if (ArchiveVisible)
            {
                mCtlArchivePanel.Top = TopPos;
                TopPos = mCtlArchivePanel.Top +
                            mCtlArchivePanel.Height + 2;
            }

            mCtlSupplyPanel.Top = TopPos;
            TopPos = mCtlSupplyPanel.Top +
                        mCtlSupplyPanel.Height + 2;

            if (BatteryVisible)
            {
                mCtlBatteryPanel.Top = TopPos;
                TopPos = mCtlBatteryPanel.Top +
                            mCtlBatteryPanel.Height + 2;
            }
            if (MsgVisible)
            {
                mCtlConsumption.Top = TopPos;
                TopPos = mCtlConsumption.Top +
                            mCtlConsumption.Height + 2;
            }

            mCtlPanel.Height = TopPos + 5;
            Height = mCtlPanel.Top + mCtlPanel.Height + 5;
        }

        public MCKCfgAngC GetValue()
        {
            var value = new MCKCfgAngC();
            value.enabled = mCtlOnOfVal.Checked;
            // battType is the position of the shown text in VccName, matching the bit order of
            // VccList.
            value.battType = (byte)Array.IndexOf(VccName, mCtlBattTypeVal.Text);
            value.battQuantity = (byte)VccQuantityDict.GetKey(mCtlBattQuntityVal.Text);

            value.archive = GlobalParam.dictArchiveType.GetKey(mCtlArchiveVal.Text) == 1;
            // alarm is always written as true; the toggle switch is not read.
            value.alarm = true;

            value.consumeLessMsg = mCtlConsLessMsg.Value;

            byte v;
            // The charge text is parsed even when the charge checkbox is off, and it must fit a
            // byte (0 to 255), otherwise a FormatException naming the channel is thrown.
            if (!byte.TryParse(mCtlBatteryVal.Text, out v))
                throw new FormatException("Неверный формат: Емкость батареи [" + ChannelName + "]");

            value.initChargeValueEnabled = mCtlBatteryOnOffVal.Checked;
            value.initChargeValue = v;

            return value;
        }

        private void mCtlOnOfVal_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the body panel disables every setting control, but not the caption
            // checkbox itself.
            mCtlPanel.Enabled = mCtlOnOfVal.Checked;
            SetCaptionStyle();
            // Listeners receive Connector, so it should be set before the user can toggle the
            // channel.
            if (ChannelOnOffChanged != null)
                ChannelOnOffChanged(Connector, mCtlOnOfVal.Checked);
            OnEnable?.Invoke(this, new ReadOnlyEventArgs<bool>(mCtlOnOfVal.Checked));
        }

        private void mCtlBattTypeVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 forces the quantity to "0"; any later listed type enables the quantity box,
            // while text not in VccName gives -1 and leaves it disabled.
            int index = Array.IndexOf(VccName, mCtlBattTypeVal.Text);
            if ( index == 0 )
            {
                mCtlBattQuntityVal.Text = VccQuantityDict.GetValue(0);
            }
            mCtlBattQuntityVal.Enabled = index > 0;
        }

        private void mCtlBatteryOnOffVal_CheckedChanged(object sender, EventArgs e)
        {
            // The charge value can only be edited while its checkbox is ticked.
            mCtlBatteryVal.Enabled = mCtlBatteryOnOffVal.Checked;
        }
    }
}
