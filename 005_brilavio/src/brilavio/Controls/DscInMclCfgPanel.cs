/*
 * Edits the settings of one discrete input channel and converts between those controls and a
 * RegSettings.MCKCfgDscIn record. SetValue fills the controls from a record, and GetValue builds a
 * new record from them, validating the two transition choices and packing them into one alarm
 * byte. SetControlVisible decides which blocks are shown from the source flags, the device code,
 * the connector and the config version, and UpdateCtlTopPos then stacks the visible blocks and
 * resizes the panel. The type combo's handler and SetValue both refill the transition lists, and
 * the handler re-runs the visibility pass from fields that SetValue stores, so those fields must
 * be set before the type text is written.
 */
using Custom_UC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Util;
using static brilavio.Controls.RegSettings.GlobalParam;

namespace brilavio.Controls
{
    public partial class DscInMclCfgPanel : UserControl, RegSettings.ChannelConfigInterface
    {
        /// <summary>
        /// Kept from the last SetValue call so the type-change handler can repeat the visibility
        /// pass with the same arguments.
        /// </summary>
        bool FromFileItem;
        bool TemplateItem;

        /// <summary>
        /// Set by the owner; GetValue reads the input type only for connector 39, SetValue forces
        /// the channel off for connector 40 under one condition, and both events pass this value
        /// along.
        /// </summary>
        public int Connector { get; set; }
        public event Action<int, string> ChannelNameChanged;
        public event Action<int, bool> ChannelOnOffChanged;

        /// <summary>
        /// Keys are the stored bounce values and the labels are what the combo shows; the labels
        /// give 0.3 s per key unit, e.g. 4 → 1,2 сек and 200 → 60 сек. GetValue maps the shown
        /// label back to its key, so labels must stay unique.
        /// </summary>
        public static readonly Dictionary<int, string> dictBounce = new Dictionary<int, string>()
        {
            { 0, "Выкл" },
            { 4, "1,2 сек" },
            { 20, "6 сек" },
            { 40, "12 сек" },
            { 80, "24 сек" },
            { 200, "60 сек" }
        };

        /// <summary>
        /// Only key 0 lets a transition be set to 'Ликвидация аварии'; keys 1 and 3 use only the
        /// «1» в «0» transition, and keys 2 and 4 only the «0» в «1» one.
        /// </summary>
        public static readonly Dictionary<int, string> dictTypeD8 = new Dictionary<int, string>()
        {
            { 0, "«Сухой контакт»" },
            { 1, "опрос внеш.устройства по RS-485 по переходу «1» в «0»" },
            { 2, "опрос внеш.устройства по RS-485 по переходу «0» в «1»" },
            { 3, "выход на связь вне расписания по переходу «1» в «0»" },
            { 4, "выход на связь вне расписания по переходу «0» в «1»" }
        };

        /// <summary>
        /// A transition's list index equals its key here, and GetValue and SetValue rely on that
        /// when packing the alarm byte.
        /// </summary>
        public static readonly Dictionary<int, string> dictEvent = new Dictionary<int, string>()
        {
            { 0, "Событие" },
            { 1, "Авария" },
            { 2, "Ликвидация аварии" }
        };

        public DscInMclCfgPanel()
        {
            // Must run first because it creates every control used below.
            InitializeComponent();

            Settings.UpdateControlsFont(new Control[]
            {
                mCtlChannelNameVal,
                mCtlLowDescVal, mCtlHighDescVal,
                mCtlLeadingDescVal, mCtlLeadingMsg,
                mCtlTrailingDescVal, mCtlTrailingMsg
            });

            SetStyle();

            #region ToolTip

            mCtlToolTip.SetToolTip(mCtlChannelNameVal, "Имя входа");

            FactoryStylized.DescWebSetPlaceText(mCtlLowDescVal, mCtlToolTip);
            FactoryStylized.DescWebSetPlaceText(mCtlHighDescVal, mCtlToolTip);
            FactoryStylized.DescWebSetPlaceText(mCtlLeadingDescVal, mCtlToolTip);
            FactoryStylized.DescWebSetPlaceText(mCtlTrailingDescVal, mCtlToolTip);

            FactoryStylized.AlarmMsgSetPlaceText(mCtlLeadingMsg, mCtlToolTip);
            FactoryStylized.AlarmMsgSetPlaceText(mCtlTrailingMsg, mCtlToolTip);

            #endregion   

            #region Bounce

            mCtlBounceVal.Items.Clear();
            // Items are added in key order so the list reads in ascending order; dictArchiveType
            // below comes from the static import of RegSettings.GlobalParam.
            mCtlBounceVal.Items.AddRange(dictBounce.OrderBy(x => x.Key).Select(x => x.Value).ToArray());

            #endregion

            #region TypeIn
            
            mCtlTypeInVal.Items.Clear();
            mCtlTypeInVal.Items.AddRange(dictTypeD8.OrderBy(x => x.Key).Select(x => x.Value).ToArray());

            #endregion

            #region Archive_and_ModBus           
            
            mCtlArchiveVal.Items.Clear();
            mCtlArchiveVal.Items.AddRange(dictArchiveType.OrderBy(x => x.Key).Select(x => x.Value).ToArray());

            #endregion
        }

        public void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlTypeInVal);
            FactoryStylized.ControlEvent(mCtlArchiveVal);

            FactoryStylized.ControlEvent(mCtlLeadingVal);
            FactoryStylized.ControlEvent(mCtlTrailingVal);

            FactoryStylized.ControlEvent(mCtlBounceVal);

            SetCaptionStyle();
        }

        private void SetCaptionStyle()
        {
            // The caption's look follows the check box, so this is called again whenever it
            // changes.
            FactoryStylized.SetControlColor(DscInMclCfgCaptionPanel,
                ObjectStyleEnum.caption_level2, mCtlOnOfVal.Checked ? TypeControlEvent.None : TypeControlEvent.Disabled);
        }

        public string ChannelName
        {
            // The channel title is the check box caption; a null name is stored as an empty
            // string.
            get { return mCtlOnOfVal.Text; }
            set
            {
                if (value == null) value = "";
                mCtlOnOfVal.Text = value;
            }
        }

        private void mCtlOnOfVal_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables the whole settings area and the event reports the new state with
            // this connector, so setting Checked from code raises ChannelOnOffChanged too when the
            // value changes.
            mCtlPanel.Enabled = mCtlOnOfVal.Checked;
            SetCaptionStyle();
            ChannelOnOffChanged?.Invoke(Connector, mCtlOnOfVal.Checked);
        }

        public RegSettings.MCKCfgDscIn GetValue()
        {
            RegSettings.MCKCfgDscIn value = new RegSettings.MCKCfgDscIn();

            value.enabled = mCtlOnOfVal.Checked;
            value.channel_name = mCtlChannelNameVal.Value;
            // Only connector 39 takes the input type from the combo; every other connector is
            // saved as type 0.
            value.typeD8 = Connector == 39 ? (byte)dictTypeD8.GetKey(mCtlTypeInVal.Text) : (byte)0;
            value.archive = dictArchiveType.GetKey(mCtlArchiveVal.Text) == 1;
            value.bounce = (byte)dictBounce.GetKey(mCtlBounceVal.Text);
         
            // 'Ликвидация аварии' (index 2) on one transition requires 'Авария' (index 1) on the
            // other, so both cannot be 2. The error is thrown as FormatException with both
            // transition names, and the caller has to catch it.
            if ((mCtlLeadingVal.SelectedIndex == 2 && mCtlTrailingVal.SelectedIndex != 1) ||
                 (mCtlTrailingVal.SelectedIndex == 2 && mCtlLeadingVal.SelectedIndex != 1))
            {
                string str = string.Format("Дискретный вход '{0}'.\r\nПереход {1} 'Ликвидация аварии'.\r\nНеобходимо задать 'Aвария' для перехода {2}.",
                                           mCtlOnOfVal.Text,
                                           (mCtlLeadingVal.SelectedIndex == 2) ? mCtlLeadingPanel.Text : mCtlTrailingPanel.Text,
                                           (mCtlLeadingVal.SelectedIndex == 2) ? mCtlTrailingPanel.Text : mCtlLeadingPanel.Text);
                throw new FormatException(str);
            }
            else
            {
                switch (value.typeD8)
                {
                    case 1:
                    case 3:// "опрос внеш.устройства по RS-485 по переходу «1» в «0»" или "выход на связь вне расписания по переходу «1» в «0»"
                        // Types 1 and 3 keep only the trailing choice, at bit 1: index 1 gives
                        // 0x02, index 0 gives 0.
                        value.alarm = (byte)(mCtlTrailingVal.SelectedIndex << 1); break;
                    case 2:
                    case 4: // "опрос внеш.устройства по RS-485 по переходу «0» в «1»" или "выход на связь вне расписания по переходу «0» в «1»"
                        // Types 2 and 4 keep only the leading choice, at bit 0, so the alarm byte
                        // is 0 or 1.
                        value.alarm = (byte)(mCtlLeadingVal.SelectedIndex); break;
                    default:// "Сухой контакт"
                        // Index 0 or 1 is stored as a bit; index 2 is stored as 0x11 for leading
                        // or 0x22 for trailing. Example: leading 2 and trailing 1 give 0x11 | 0x02
                        // = 0x13, which SetValue reads back as leading 2 and trailing 1.
                        value.alarm = (byte)(((mCtlLeadingVal.SelectedIndex < 2 ? mCtlLeadingVal.SelectedIndex : 0x11) |
                                           (mCtlTrailingVal.SelectedIndex < 2 ? mCtlTrailingVal.SelectedIndex << 1 : 0x22)));
                        break;
                }
            }
            
            value.lowLvlDesc = mCtlLowDescVal.Value;
            value.highLvlDesc = mCtlHighDescVal.Value;

            value.leadingDesc = mCtlLeadingDescVal.Value;
            value.trailingDesc = mCtlTrailingDescVal.Value;
            value.leadingMsg = mCtlLeadingMsg.Value;
            value.trailingMsg = mCtlTrailingMsg.Value;

            return value;
        }
        
        public void SetValue(RegSettings.MCKCfgDscIn value, bool fromFileItem, bool templateItem, ushort mAAA, byte mBB, int mHH, int cfgVersion, int angDelay)
        {
            #region Property

            // These fields must be set before the type text is written below, since that write can
            // raise the type-change handler, which reads them.
            AAA = mAAA;
            BB = mBB;
            HH = mHH;
            CfgVersion = cfgVersion;

            #endregion

            FromFileItem = fromFileItem;
            TemplateItem = templateItem;

            bool is_4Dx = RegSettings.RgConfig.Is_4Dx(AAA);

            // The channel is shown as off, whatever the record says, when the device code passes
            // Is_4Dx, the connector is 40 and angDelay is non-zero.
            mCtlOnOfVal.Checked = (!(is_4Dx && Connector == 40 && angDelay != 0)) ? value.enabled : false;
            
            mCtlChannelNameVal.Value = value.channel_name;

            // On a drop-down list, setting Text selects the matching item and can raise
            // mCtlTypeInVal_SelectedIndexChanged, which refills both transition lists and runs the
            // visibility pass.
            mCtlTypeInVal.Text = dictTypeD8.GetValue(value.typeD8);
            // Configs below version 2000 always show key 1, whatever the record's archive flag.
            mCtlArchiveVal.Text = dictArchiveType.GetValue((cfgVersion < 2000) ? 1 : (value.archive ? 1 : 0));
            mCtlBounceVal.Text = dictBounce.GetValue(value.bounce, true);

            // The lists are filled again here so the saved choices below are set after any refill
            // done by the type-change handler.
            string[] ItemsNoEvents = (value.typeD8 == 0x00) ? dictEvent.Select(x => x.Value).ToArray() : dictEvent.Where(x => x.Key < 2).Select(x => x.Value).ToArray();

            ServiceInternal.FillCombobox(ItemsNoEvents, mCtlLeadingVal);
            ServiceInternal.FillCombobox(ItemsNoEvents, mCtlTrailingVal);
            
            if (value.typeD8 == 0x00)
            {
                // Reverses GetValue's packing for type 0: 0x23 has both 0x22 bits set, so trailing
                // shows index 2, and 0x23 & 0x01 gives leading index 1.
                mCtlLeadingVal.SelectedIndex = ((value.alarm & 0x11) == 0x11) ? 2 : value.alarm & 0x01;
                mCtlTrailingVal.SelectedIndex = ((value.alarm & 0x22) == 0x22) ? 2 : (value.alarm & 0x02) >> 1;
            }
            else
            {
                // For other types each transition is a single bit; a transition GetValue did not
                // store reads back as index 0.
                mCtlLeadingVal.SelectedIndex = value.alarm & 0x01;
                mCtlTrailingVal.SelectedIndex = (value.alarm & 0x02) >> 1;
            }

            mCtlLowDescVal.Value = value.lowLvlDesc;
            mCtlHighDescVal.Value = value.highLvlDesc;

            mCtlLeadingDescVal.Value = value.leadingDesc;
            mCtlTrailingDescVal.Value = value.trailingDesc;
            mCtlLeadingMsg.Value = value.leadingMsg;
            mCtlTrailingMsg.Value = value.trailingMsg;

            #region SetControlVisible

            SetControlVisible(fromFileItem, templateItem, mAAA, mBB, mHH, cfgVersion);

            #endregion
        }

        public void SetControlVisible(bool fromFileItem, bool templateItem, ushort mAAA, byte mBB, int mHH, int cfgVersion)
        {
            // Channel name, level descriptions and transition texts are hidden when the item comes
            // from a file or a template.
            bool ChannelNameVisible = !(fromFileItem || templateItem);
            bool TypeInVisible = (Connector == 39) && RegSettings.RgConfig.Is_4Dx(mAAA);

            // Visibility follows the type currently shown in the combo, not the record, so a type
            // change in the UI shows or hides the transition groups.
            byte typeInText = (byte)dictTypeD8.GetKey(mCtlTypeInVal.Text);

            bool ArchiveVisible = (cfgVersion >= 2000);
            bool BounceVisible = true;

            bool LowHighVisible = !(fromFileItem || templateItem);

            // Type 0 shows both transition groups, while types 1 to 4 show only the group their
            // transition uses.
            bool LeadingVisible = (typeInText == 0x00 || typeInText == 0x02 || typeInText == 0x04);
            bool LeadingMsgVisible = !(fromFileItem || templateItem);

            bool TrailingVisible = (typeInText == 0x00 || typeInText == 0x01 || typeInText == 0x03);
            bool TrailingMsgVisible = !(fromFileItem || templateItem);

            mCtlChannelNameVal.Visible = ChannelNameVisible;

            mCtlTypeInPanel.Visible = TypeInVisible;
            mCtlArchivePanel.Visible = ArchiveVisible;
            mCtlBouncePanel.Visible = BounceVisible;

            mCtlLowDescPanel.Visible = LowHighVisible;
            mCtlHighDescPanel.Visible = LowHighVisible;

            mCtlLeadingPanel.Visible = LeadingVisible;
            mCtlTrailingPanel.Visible = TrailingVisible;

            mCtlLeadingDescVal.Visible = LeadingMsgVisible;
            mCtlLeadingMsg.Visible = LeadingMsgVisible;

            mCtlTrailingDescVal.Visible = TrailingMsgVisible;
            mCtlTrailingMsg.Visible = TrailingMsgVisible;

            UpdateCtlTopPos(ChannelNameVisible, TypeInVisible, ArchiveVisible, BounceVisible, LowHighVisible, LeadingVisible, LeadingMsgVisible, TrailingVisible, TrailingMsgVisible);
        }

        private void UpdateCtlTopPos(bool ChannelNameVisible, bool TypeInVisible, bool ArchiveVisible, bool BounceVisible, bool LowHighVisible, bool LeadingVisible, bool LeadingMsgVisible, bool TrailingVisible, bool TrailingMsgVisible)
        {
            // Each visible block is placed 2 px below the previous one, and hidden blocks keep
            // their old positions. With the designer sizes, a visible 60 px name box ends at 62,
            // so the next block starts at 64.
            int top = 2;

            if (ChannelNameVisible)
            {
                mCtlChannelNameVal.Top = top;
                top = mCtlChannelNameVal.Top + mCtlChannelNameVal.Height + 2;
            }

            if (TypeInVisible)
            {
                mCtlTypeInPanel.Top = top;
                top = mCtlTypeInPanel.Top + mCtlTypeInPanel.Height + 2;
            }

            if (ArchiveVisible)
            {
                mCtlArchivePanel.Top = top;
                top = mCtlArchivePanel.Top + mCtlArchivePanel.Height + 2;
            }

            if (BounceVisible)
            {
                mCtlBouncePanel.Top = top;
                top = mCtlBouncePanel.Top + mCtlBouncePanel.Height + 2;
            }

            if (LowHighVisible)
            {
                mCtlLowDescPanel.Top = top;
                top = mCtlLowDescPanel.Top + mCtlLowDescPanel.Height + 2;

                mCtlHighDescPanel.Top = top;
                top = mCtlHighDescPanel.Top + mCtlHighDescPanel.Height + 2;
            }

            if (LeadingVisible)
            {
                mCtlLeadingPanel.Top = top;

                // Inside the group the combo is at 0 with height 23, so the description goes at
                // 25, the message at 49, and with the message height of 40 the group becomes 93 px
                // high; with texts hidden it is 27 px.
                int _top = mCtlLeadingVal.Top + mCtlLeadingVal.Height + 2;

                if (LeadingMsgVisible)
                {
                    mCtlLeadingDescVal.Top = _top;

                    mCtlLeadingMsg.Top = mCtlLeadingDescVal.Top + mCtlLeadingDescVal.Height + 2;
                    _top = mCtlLeadingMsg.Top + mCtlLeadingMsg.Height + 2;
                }

                mCtlLeadingPanel.Height = _top + 2;
                top = mCtlLeadingPanel.Top + mCtlLeadingPanel.Height + 2;
            }

            if (TrailingVisible)
            {
                mCtlTrailingPanel.Top = top;

                int _top = mCtlTrailingVal.Top + mCtlTrailingVal.Height + 2;

                if (TrailingMsgVisible)
                {
                    mCtlTrailingDescVal.Top = _top;

                    mCtlTrailingMsg.Top = mCtlTrailingDescVal.Top + mCtlTrailingDescVal.Height + 2;
                    _top = mCtlTrailingMsg.Top + mCtlTrailingMsg.Height + 2;
                }

                mCtlTrailingPanel.Height = _top + 2;
                top = mCtlTrailingPanel.Top + mCtlTrailingPanel.Height + 2;
            }

            // The outer panel and then the control itself shrink or grow to fit the last visible
            // block, plus a 5 px margin each.
            mCtlPanel.Height = top + 5;

            this.Height = mCtlPanel.Top + mCtlPanel.Height + 5;
        }

        public void UpdateChannelName(int connector, string channel_name)
        {
            // The connector argument is not used; the text is written without raising
            // ChannelNameChanged, which only the Leave handler fires.
            mCtlChannelNameVal.Value = channel_name;
        }

        private void mCtlChannelNameVal_Leave(object sender, EventArgs e)
        {
            // The name is reported when focus leaves the box, not on each keystroke.
            ChannelNameChanged?.Invoke(Connector, mCtlChannelNameVal.Value);
        }

        public int CfgVersion { get; set; }
        public ushort AAA { get; set; }
        public byte BB { get; set; }
        public int HH { get; set; }

        private void mCtlTypeInVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A changed type resets both transition choices to the first item, so saved choices
            // are not kept across a type change.
            byte typeInText = (byte)dictTypeD8.GetKey(mCtlTypeInVal.Text); 

            // The transition lists are refilled on every type change, which selects their
            // first item.
            string[] ItemsNoEvents = (typeInText == 0x00) ? dictEvent.Select(x => x.Value).ToArray() : dictEvent.Where(x => x.Key < 2).Select(x => x.Value).ToArray();

            ServiceInternal.FillCombobox(ItemsNoEvents, mCtlLeadingVal);
            ServiceInternal.FillCombobox(ItemsNoEvents, mCtlTrailingVal);

            SetControlVisible(FromFileItem, TemplateItem, AAA, BB, HH, CfgVersion);
        }

        public void OnOffChanged(bool value)
        {
            // Raises CheckedChanged when the value differs, which echoes back through
            // ChannelOnOffChanged.
            mCtlOnOfVal.Checked = value;
        }
    }
}
