/*
 * Edits one Modbus measurement parameter of a device configuration as an MCKCfgModbusMeasure.
 * SetValue loads a record into the combo boxes, numeric boxes and alarm message boxes, and
 * GetValue reads them back, throwing FormatException on unparsable or inverted thresholds. The
 * chosen data format drives two things: the byte-order list, through GetTypeEndianDict, which also
 * depends on CfgVersion, and the limits of the six threshold boxes, through SetControlFmt. The
 * protocol passed to SetValue or RefreshView picks a view: RTU/TCP leaves the register fields
 * editable, while the two fixed protocols load preset values and hide those fields.
 * UpdateCfgVersion should come before SetValue, because SetValue reads CfgVersion and sets the
 * inited flag that lets later version changes refresh the panel.
 */
using brilavio.Controls.RegSettings;
using Custom_UC;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace brilavio.Controls
{
    /// <summary>
    /// Height is recomputed by UpdateCtlTopPos on each SetControlVisible call. Code that stacks
    /// several of these panels should therefore read Height after SetValue or UpdateCfgVersion.
    /// </summary>
    public class ModbusParameterMclCfgPanel : UserControl
    {
		/// <summary>
		/// Set only by UpdateCfgVersion. It stays 0 until then, which is below both thresholds (47
		/// and 49) tested in this class.
		/// </summary>
		private int CfgVersion;
        private int ModbusProtocol;
        /// <summary>
        /// FromFileItem and TemplateItem are set by SetValue. When either is true,
        /// SetControlVisible hides the parameter name box and the six alarm message boxes.
        /// </summary>
        private bool FromFileItem;
        private bool TemplateItem;
        private Panel mCtlPanel;
        private PlaceHolderTextBox mCtlParameterNameVal;
        private Panel MclCfgParameterCaptionPanel;
        private CheckBox mCtlOnOfVal;
        /// <summary>
        /// Keys are the fmt codes stored in MCKCfgModbusMeasure.fmt. The same keys pick the
        /// byte-order list in GetTypeEndianDict, the threshold limits in SetControlFmt and the cast
        /// in GetValueFmtToString, so a new format needs a case in all three.
        /// </summary>
        public static Dictionary<int, string> FormatDataDict = new Dictionary<int, string> { { 0, "Float32 (IEEE754)" }, 
                                                                                       { 1, "Int16" }, 
                                                                                       { 2, "Uint16" }, 
                                                                                       { 3, "Int32" }, 
                                                                                       { 4, "Uint32" }, 
                                                                                       { 5,"Uint8" } };
        /// <summary>
        /// Keys are the typeReg codes. The constructor lists them by descending key, so code 1 is
        /// the first item.
        /// </summary>
        public static Dictionary<int, string> TypeRegisterDict = new Dictionary<int, string> { { 0, "04 Read Input Registers" },
                                                                                         { 1, "03 Read Holding Registers" } };

        /// <summary>
        /// Byte-order lists used while CfgVersion is below 49. Keys are the bigEnd codes, and each
        /// code has the same label here as in the full lists below, so a stored bigEnd keeps its
        /// meaning across versions.
        /// </summary>
        public static readonly Dictionary<int, string> TypeEndianDict32_V45 = new Dictionary<int, string> { { 0, "Big endian (←[b31…b24][b23…b16][b15…b8][b7…b0])" },
                                                                                         { 1, "Little endian byte swap (←[b15…b8][b7…b0][b31…b24][b23…b16])" } };
        public static readonly Dictionary<int, string> TypeEndianDict16_V45 = new Dictionary<int, string> { { 0, "Big endian (←[b15…b8][b7…b0])" } };
        /// <summary>
        /// Holds only code 1, so a one-byte format at an older version has no entry for bigEnd 0.
        /// </summary>
        public static readonly Dictionary<int, string> TypeEndianDict8_V45 = new Dictionary<int, string> { { 1, "Low byte (←[b7…b0][b15…b8 - отбрасывается])" } };

       /// <summary>
       /// Declared with keys 0, 2, 3, 1. The combo is filled from the values without sorting, so
       /// item order follows the dictionary's enumeration rather than the codes. The code is
       /// recovered from the selected text, not from the index.
       /// </summary>
       public static readonly Dictionary<int, string> TypeEndianDict32 = new Dictionary<int, string> { { 0, "Big endian (←[b31…b24][b23…b16][b15…b8][b7…b0])" },
                                                                                          { 2, "Big endian byte swap (←[b23…b16][b31…b24][b7…b0][b15…b8])" },
                                                                                          { 3, "Little endian (←[b7…b0][b15…b8][b23…b16][b31…b24])" },
                                                                                          { 1, "Little endian byte swap (←[b15…b8][b7…b0][b31…b24][b23…b16])" } };
        public static readonly Dictionary<int, string> TypeEndianDict16 = new Dictionary<int, string> { { 0, "Big endian (←[b15…b8][b7…b0])" },
                                                                                         { 1, "Little endian (←[b7…b0][b15…b8])" } };
        /// <summary>
        /// The one-byte options state which half of the 16-bit register is kept; the label marks
        /// the other half as discarded.
        /// </summary>
        public static readonly Dictionary<int, string> TypeEndianDict8 = new Dictionary<int, string> { { 0, "High byte (←[b15…b8][b7…b0 - отбрасывается])" },
                                                                                           { 1, "Low byte (←[b7…b0][b15…b8 - отбрасывается])" } };
        /// <summary>
        /// Each threshold has an enable check box, a NumericTextBox value and a PlaceHolderTextBox
        /// message. ConsCheckedChanged ties the Enabled state of the value and message to the check
        /// box, and GetValue copies all three into the matching dp_, delta_ or delta2_ fields.
        /// </summary>
        private CheckBox mCtlChangeDecEnabled;
        private NumericTextBox mCtlChangeLessVal;
        private NumericTextBox mCtlChangeMoreVal;
        private PlaceHolderTextBox mCtlChangeLessMsg;
        private PlaceHolderTextBox mCtlChangeMoreMsg;
        private CheckBox mCtlConsLessEnabled;
        private CheckBox mCtlConsMoreEnabled;
        private NumericTextBox mCtlConsMoreVal;
        private NumericTextBox mCtlConsLessVal;
        private PlaceHolderTextBox mCtlConsNightMsg;
        private PlaceHolderTextBox mCtlConsMoreMsg;
        private PlaceHolderTextBox mCtlConsLessMsg;
        private CheckBox mCtlConsNightEnabled;
        private MaskedTextBox.MaskedTextBox mCtlConsNightVal;
        private GroupBox mCtlChange;
        private GroupBox mCtlConsumption;
        private GroupBox mCtlChange2;
        private CheckBox mCtlChange2DecEnabled;
        private NumericTextBox mCtlChange2LessVal;
        private NumericTextBox mCtlChange2MoreVal;
        private PlaceHolderTextBox mCtlChange2LessMsg;
        private PlaceHolderTextBox mCtlChange2MoreMsg;
        private CheckBox mCtlChange2IncEnabled;
        private Button btnHelpChange;
        private Button btnHelpConsumption;
        private Button btnHelpChange2;
        private CheckBox mCtlChangeIncEnabled;
        private Panel mCtlModbusParamPanel;
        private NumericTextBox mCtlAddressVal;
        /// <summary>
        /// GetValue reads these register combos by their Text, passing it to GetDictId with the
        /// matching dictionary. The item texts must therefore be the dictionary values as written.
        /// </summary>
        private ColorComboBox mCtlTypeEndianVal;
        private ColorComboBox mCtlTypeRegisterVal;
        private Label mCtlAddress;
        private ColorComboBox mCtlFormatDataVal;
        private Label mCtlParameterType;
        private ColorComboBox mCtlParameterTypeVal;
        private ColorComboBox mCtlUnitVal;
        /// <summary>
        /// Designer container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Zero-based. Captions show ParameterId + 1, and ChannelOnOffChanged carries the id
        /// unchanged.
        /// </summary>
        public int ParameterId { get; set; }

        /// <summary>
        /// Raised from mCtlOnOfVal_CheckedChanged with ParameterId and the new checked state. It
        /// also fires when SetValue, RefreshView or SensonView change Checked from code.
        /// </summary>
        public event Action<int, bool> ChannelOnOffChanged;

        /// <summary>
        /// Fills the parameter type and register type lists once. The format list stays empty until
        /// SetValue fills it.
        /// </summary>
        public ModbusParameterMclCfgPanel()
        {
            InitializeComponent();
            Settings.UpdateControlsFont(mCtlParameterNameVal);            
            SetStyle();

            ServiceInternal.FillCombobox(DataBaseOperator.arrDeviceTypeView, this.mCtlParameterTypeVal);
            // Ordered by descending key, so "03 Read Holding Registers" comes before "04 Read
            // Input Registers".
            ServiceInternal.FillCombobox(TypeRegisterDict.OrderByDescending(x => x.Key).Select(x => x.Value).ToArray(), this.mCtlTypeRegisterVal);
            
            FactoryStylized.AlarmMsgSetPlaceText(mCtlConsLessMsg);
            FactoryStylized.AlarmMsgSetPlaceText(mCtlConsMoreMsg);
            FactoryStylized.AlarmMsgSetPlaceText(mCtlChangeLessMsg);
            FactoryStylized.AlarmMsgSetPlaceText(mCtlChangeMoreMsg);
            FactoryStylized.AlarmMsgSetPlaceText(mCtlChange2LessMsg);
            FactoryStylized.AlarmMsgSetPlaceText(mCtlChange2MoreMsg);
        }

        /// <summary>
        /// Recomputes visibility from FromFileItem, TemplateItem and CfgVersion, then restacks. It
        /// does not touch the register fields that CustomView shows or hides. Called by SetValue
        /// before the protocol view is applied, and by UpdateCfgVersion once inited is set.
        /// </summary>
        public void SetControlVisible()
        {
            bool ChannelNameVisible = !FromFileItem && !TemplateItem;
            // The version decides whether the three threshold groups appear at all.
            bool MinMaxVisible = RgConfig.IsModbusPorogEnable(CfgVersion);
            bool MsgVisible = !FromFileItem && !TemplateItem;

            mCtlParameterNameVal.Visible = ChannelNameVisible;
            mCtlConsumption.Visible = MinMaxVisible;
            mCtlChange.Visible = MinMaxVisible;
            mCtlChange2.Visible = MinMaxVisible;

            mCtlConsLessMsg.Visible = MsgVisible;
            mCtlConsMoreMsg.Visible = MsgVisible;
            mCtlChangeLessMsg.Visible = MsgVisible;
            mCtlChangeMoreMsg.Visible = MsgVisible;
            mCtlChange2LessMsg.Visible = MsgVisible;
            mCtlChange2MoreMsg.Visible = MsgVisible;

            UpdateCtlTopPos(ChannelNameVisible, MinMaxVisible, MsgVisible);
        }

        /// <summary>
        /// Stacks the name box, the register panel and the three threshold groups top to bottom
        /// with 2-pixel gaps, sizes each group to its last visible row, then sizes mCtlPanel and
        /// the control. With the designer sizes and everything visible: name at 2 (height 40),
        /// register panel at 44 (height 84), setpoint group at 130. Groups hidden by
        /// SetControlVisible are still placed and still count toward the total height.
        /// </summary>
        private void UpdateCtlTopPos(bool ChannelNameVisible, bool MinMaxVisible, bool MsgVisible)
        {
            int PaneltTop = 2;
            if (ChannelNameVisible)
            {
                mCtlParameterNameVal.Top = PaneltTop;
                PaneltTop = mCtlParameterNameVal.Top + mCtlParameterNameVal.Height + 2;
            }
            this.mCtlModbusParamPanel.Top = PaneltTop;
            PaneltTop = mCtlModbusParamPanel.Top + mCtlModbusParamPanel.Height + 2;

            this.mCtlConsumption.Top = PaneltTop;
            // The row bottom is taken from the Less value box; in the designer layout the More box
            // and the check boxes share that row. Example: 27 + 22 + 2 = 51.
            int ConsL2Top = mCtlConsLessVal.Top + mCtlConsLessVal.Height + 2;
            // With messages, the message box sits at 51 and ends at 93, so the group is 95 high.
            // Without them the group ends at 51 + 2 = 53.
            if (MsgVisible)
            {
                mCtlConsLessMsg.Top = ConsL2Top;
                ConsL2Top = mCtlConsLessMsg.Top + mCtlConsLessMsg.Height + 2;
            }
            mCtlConsumption.Height = (ConsL2Top + 2);
            PaneltTop = mCtlConsumption.Top + mCtlConsumption.Height + 2;

            this.mCtlChange.Top = PaneltTop;
            int ChangeL2Top = mCtlChangeLessVal.Top + mCtlChangeLessVal.Height + 2;
            if (MsgVisible)
            {
                mCtlChangeLessMsg.Top = ChangeL2Top;
                ChangeL2Top = mCtlChangeLessMsg.Top + mCtlChangeLessMsg.Height + 2;
            }
            mCtlChange.Height = (ChangeL2Top + 2);
            PaneltTop = mCtlChange.Top + mCtlChange.Height + 2;

            this.mCtlChange2.Top = PaneltTop;
            int Change2L2Top = mCtlChange2LessVal.Top + mCtlChange2LessVal.Height + 2;
            if (MsgVisible)
            {
                mCtlChange2LessMsg.Top = Change2L2Top;
                Change2L2Top = mCtlChange2LessMsg.Top + mCtlChange2LessMsg.Height + 2;
            }
            mCtlChange2.Height = (Change2L2Top + 2);
            PaneltTop = mCtlChange2.Top + mCtlChange2.Height + 2;

            mCtlPanel.Height = (PaneltTop + 2);

            // mCtlPanel.Top is 26 from the designer, below the caption panel, or 0 after
            // AAABB_11599View; the control height follows it.
            this.Height = (mCtlPanel.Top + mCtlPanel.Height) + 2;
        }

        /// <summary>
        /// Bound to the parameter type combo. It refills the unit list for the selected type name,
        /// so a unit can only be chosen after the type. SetValue and SetCustomValue rely on this by
        /// setting the type text first.
        /// </summary>
        private void mCtlDeviceVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            int deviceTypeId = DataBaseOperator.GetDeviceTypeId(((ComboBox)sender).Text);
            DataBaseOperator.RefreshUnit(deviceTypeId, mCtlUnitVal);
        }

        /// <summary>
        /// Получить значение 
        /// </summary>
        public MCKCfgModbusMeasure GetValue()
        {
            // Reads every control into a new record. Any threshold box that does not parse in the
            // invariant culture throws FormatException naming the parameter, so callers must catch
            // it to report bad input. Values and messages of disabled thresholds are still read
            // and parsed.
            MCKCfgModbusMeasure value = new MCKCfgModbusMeasure();

            value.enabled = mCtlOnOfVal.Checked;
            value.name = mCtlParameterNameVal.Value;
            value.type = (byte)DataBaseOperator.GetDeviceTypeId(mCtlParameterTypeVal.Text);
            value.unit = (byte)DataBaseOperator.GetUnitId(mCtlUnitVal.Text);
            value.fmt = (byte)DataBaseOperator.GetDictId(mCtlFormatDataVal.Text, FormatDataDict);
            // Refills the byte-order list for the format just read, before bigEnd is taken from
            // that combo's text.
            Dictionary<int, string> TypeEndianDict = GetTypeEndianDict(value.fmt, this.CfgVersion);
            ServiceInternal.FillCombobox(TypeEndianDict.Select(x => x.Value).ToArray(), this.mCtlTypeEndianVal);
            value.bigEnd = (byte)DataBaseOperator.GetDictId(mCtlTypeEndianVal.Text, TypeEndianDict);

            value.typeReg = (byte)DataBaseOperator.GetDictId(mCtlTypeRegisterVal.Text, TypeRegisterDict);

            // UInt16.TryParse fails on empty text, negatives and values above 65535, and any
            // failure stores address 0. For example, "70000" gives 0.
            ushort addr;
            if (UInt16.TryParse(mCtlAddressVal.Text, out addr))
            {
                value.addr = addr;
            }
            else
            {
                value.addr = 0;
            }

            // Derived from the type and unit ids stored above, so those must be read first.
            value.is_counter = DataBaseOperator.ModbusParamIsCounter(value.type, value.unit);
            value.dp_min_en = mCtlConsLessEnabled.Checked;
            // Parsed in the invariant culture to match GetValueFmtToString. Text such as "1,5"
            // fails and throws.
            if (!double.TryParse(mCtlConsLessVal.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value.dp_min)) throw new FormatException("Неверный формат: Контроль уставок Min [" + value.name + "]");
            value.dp_min_msg = mCtlConsLessMsg.Value;
            value.dp_max_en = mCtlConsMoreEnabled.Checked;
            if (!double.TryParse(mCtlConsMoreVal.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value.dp_max)) throw new FormatException("Неверный формат: Контроль уставок Max [" + value.name + "]");
            value.dp_max_msg = mCtlConsMoreMsg.Value;
            // The *_alarm flags are set true whatever the check boxes say.
            value.dp_alarm = true;
            // Applies only when both flags are equal, that is both on or both off. Min on at 10
            // with max off at 5 passes; both on at 10 and 5 throws. The change thresholds get no
            // such order check.
            if ((value.dp_min_en == value.dp_max_en) && (value.dp_min > value.dp_max)) throw new FormatException("Некорректно задан диапазон допустимых величин: Контроль уставок Min > Max [" + value.name + "]");
            value.delta_min_en = mCtlChangeDecEnabled.Checked;
            if (!double.TryParse(mCtlChangeLessVal.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value.delta_min)) throw new FormatException("Неверный формат: Контроль уставок MAX изменения 1-го порядка - Уменьшение [" + value.name + "]");
            value.delta_min_msg = mCtlChangeLessMsg.Value;
            value.delta_max_en = mCtlChangeIncEnabled.Checked;
            if (!double.TryParse(mCtlChangeMoreVal.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value.delta_max)) throw new FormatException("Неверный формат: Контроль уставок MAX изменения 1-го порядка - Увеличение [" + value.name + "]");
            value.delta_max_msg = mCtlChangeMoreMsg.Value;
            value.delta_alarm = true;
            // Second-order fields mirror the first-order ones and are only parsed here, with no
            // range check.
            value.delta2_min_en = mCtlChange2DecEnabled.Checked;
            if (!double.TryParse(mCtlChange2LessVal.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value.delta2_min)) throw new FormatException("Неверный формат: Контроль уставок MAX изменения 2-го порядка - Уменьшение [" + value.name + "]");
            value.delta2_min_msg = mCtlChange2LessMsg.Value;
            value.delta2_max_en = mCtlChange2IncEnabled.Checked;
            if (!double.TryParse(mCtlChange2MoreVal.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value.delta2_max)) throw new FormatException("Неверный формат: Контроль уставок MAX изменения 2-го порядка - Увеличение [" + value.name + "]");
            value.delta2_max_msg = mCtlChange2MoreMsg.Value;
            value.delta2_alarm = true;

            return value;
        }

        /// <summary>
        /// Задать значения
        /// </summary>
        /// <param name="value">Показания измерений</param>
        public void SetValue(
            int deviceId,
            int parameterId,
            MCKCfgModbusMeasure value,
            int modbusProtocol,
            bool fromFileItem,
            bool templateItem,
            bool isAAABB_xx6xx,
            bool isAAABB_11599)
        {
            // Order matters here. ParameterId is set before Checked, so a ChannelOnOffChanged
            // raised by a state change carries the new id. FromFileItem and TemplateItem are set
            // before SetControlVisible reads them. CfgVersion is not set here, so UpdateCfgVersion
            // should run first for the byte-order list to match.
            ParameterId = parameterId;
            ModbusProtocol = modbusProtocol;
            FromFileItem = fromFileItem;
            TemplateItem = templateItem;
            // Caption numbers are one-based: deviceId 0 and parameterId 2 give "Параметр 1.3".
            string caption = string.Format("Параметр {0}.{1}", deviceId+1, ParameterId + 1);
            mCtlOnOfVal.Text = caption;
            mCtlOnOfVal.Checked = value.enabled;
            SetControlVisible();
            // A null name falls back to the caption.
            mCtlParameterNameVal.Value = value.name ?? caption;
            // An unknown type skips the type, unit, format, register and byte-order selections,
            // leaving whatever the combos held before. The address and thresholds are still
            // loaded.
            if (DataBaseOperator.DeviceTypeDict.ContainsKey(value.type))
            {
                // Setting the text of this drop-down list selects the item and raises
                // SelectedIndexChanged, so mCtlDeviceVal_SelectedIndexChanged refills the unit
                // list before the unit index below is chosen.
                mCtlParameterTypeVal.Text = DataBaseOperator.DeviceTypeDict[value.type];
                    // The unit is located by its position in UnitViewDict for this type, which
                    // must match the order of the refilled unit list. The Items.Count check guards
                    // against a shorter list, and a unit not found (-1) leaves the selection as it
                    // is.
                    var index = System.Array.IndexOf(DataBaseOperator.UnitViewDict[value.type], DataBaseOperator.GetUnitName(value.unit));
                    if ((index != -1) && (index < mCtlUnitVal.Items.Count))
                    {
                        this.mCtlUnitVal.SelectedIndex = index;
                    }
                // The format list is filled here, ascending by key. Selecting a format raises
                // mCtlFormatDataVal_SelectedIndexChanged, which refills the byte-order list and
                // applies SetControlFmt.
                ServiceInternal.FillCombobox(FormatDataDict.OrderBy(x => x.Key).Select(x => x.Value).ToArray(), this.mCtlFormatDataVal);
                mCtlFormatDataVal.Text = DataBaseOperator.GetDictValue(value.fmt, FormatDataDict);
                mCtlTypeRegisterVal.Text = DataBaseOperator.GetDictValue(value.typeReg, TypeRegisterDict);
                
                // The byte-order label is looked up in the dictionary for the stored format and
                // the current CfgVersion.
                Dictionary<int, string> TypeEndianDict = GetTypeEndianDict(value.fmt, this.CfgVersion);
                mCtlTypeEndianVal.Text = DataBaseOperator.GetDictValue(value.bigEnd, TypeEndianDict);
            }
            mCtlAddressVal.Text = value.addr.ToString();

            // AAABB_11599View hides the caption, name, register fields and threshold groups, and
            // disables type and unit. Otherwise the protocol view may overwrite type, unit,
            // format, address, register and byte order with fixed values.
            if (isAAABB_11599)
            {
                AAABB_11599View();
            }
            else
            {
                CustomView(modbusProtocol);
            }

            // Limits are applied before the threshold texts are written, so the clamp inside
            // SetControlObjFmt acts on the old texts. The new ones come from GetValueFmtToString,
            // which truncates for integer formats.
            SetControlFmt(value.fmt);
            
            mCtlConsLessEnabled.Checked = value.dp_min_en;
            mCtlConsLessVal.Text = GetValueFmtToString(value.fmt, value.dp_min);
            mCtlConsLessMsg.Value = value.dp_min_msg;
            mCtlConsMoreEnabled.Checked = value.dp_max_en;
            mCtlConsMoreVal.Text = GetValueFmtToString(value.fmt, value.dp_max);
            mCtlConsMoreMsg.Value = value.dp_max_msg;
            mCtlChangeDecEnabled.Checked = value.delta_min_en;
            mCtlChangeLessVal.Text = GetValueFmtToString(value.fmt, value.delta_min);
            mCtlChangeLessMsg.Value = value.delta_min_msg;
            mCtlChangeIncEnabled.Checked = value.delta_max_en;

             mCtlChangeMoreVal.Text = GetValueFmtToString(value.fmt, value.delta_max);

            mCtlChangeMoreMsg.Value = value.delta_max_msg;
            mCtlChange2DecEnabled.Checked = value.delta2_min_en;
    
            mCtlChange2LessVal.Text = GetValueFmtToString(value.fmt, value.delta2_min);
            mCtlChange2LessMsg.Value = value.delta2_min_msg;
            mCtlChange2IncEnabled.Checked = value.delta2_max_en;
     
            mCtlChange2MoreVal.Text = GetValueFmtToString(value.fmt, value.delta2_max);
     
            mCtlChange2MoreMsg.Value = value.delta2_max_msg;
     
            // Setting Checked to its current value raises no CheckedChanged, so the handler is
            // called directly to sync the enable state of each value and message box.
            ConsCheckedChanged(mCtlConsLessEnabled, null);
            ConsCheckedChanged(mCtlConsMoreEnabled, null);
            ConsCheckedChanged(mCtlChangeDecEnabled, null);
            ConsCheckedChanged(mCtlChangeIncEnabled, null);
            ConsCheckedChanged(mCtlChange2DecEnabled, null);
            ConsCheckedChanged(mCtlChange2IncEnabled, null);
            // From here on, UpdateCfgVersion refreshes the byte-order list and visibility instead
            // of only storing the version.
            inited = true;
        }

        /// <summary>
        /// Casts to the format's type, so integer formats drop the fraction: 12.7 with fmt 1 gives
        /// "12". Out-of-range casts in an unchecked context give no defined result, so callers pass
        /// values already within range. Unknown formats give "0". Output is in the invariant culture,
        /// the one the numeric boxes accept and double.TryParse uses in GetValue.
        /// </summary>
        private string GetValueFmtToString(int fmt, double value)
        {
            switch (fmt)
            {
                case 0:
                    return ((float)value).ToString(CultureInfo.InvariantCulture);
                case 1:
                    return ((Int16)value).ToString();
                case 2:
                    return ((UInt16)value).ToString();
                case 3:
                    return ((Int32)value).ToString();
                case 4:
                    return ((UInt32)value).ToString();
                case 5:
                    return ((byte)value).ToString();
                default:
                    return "0";
            }
        }

        /// <summary>
        /// Sets limits, length and fraction permission for the six threshold boxes by format. The
        /// two setpoint boxes allow negatives where the format does; the four change boxes always
        /// have lower limit 0, matching the magnitudes described in the help text. MaxLength fits
        /// the widest text: "-32768" is 6 characters for Int16, "-999999" is 7 for Int32. Unknown
        /// formats leave the boxes unchanged.
        /// </summary>
        private void SetControlFmt(int fmt)
        {
            // Int32 and Uint32 are capped at 999999 rather than their type range. Float32 is
            // capped at 999999.999999 with fractions allowed.
            double float32Max = 999999.999999;
            double overfloatMax = 999999;
            switch (fmt)
            {
                case 0:
                    SetControlObjFmt(mCtlConsLessVal, fmt, float32Max, -float32Max, 8, true);
                    SetControlObjFmt(mCtlConsMoreVal, fmt, float32Max, -float32Max, 8, true);
                    SetControlObjFmt(mCtlChangeLessVal, fmt, overfloatMax, 0, 7, true);
                    SetControlObjFmt(mCtlChangeMoreVal, fmt, overfloatMax, 0, 7, true);
                    SetControlObjFmt(mCtlChange2LessVal, fmt, overfloatMax, 0, 7, true);
                    SetControlObjFmt(mCtlChange2MoreVal, fmt, overfloatMax, 0, 7, true);
                    break;
                case 1:
                    SetControlObjFmt(mCtlConsLessVal, fmt, Int16.MaxValue, Int16.MinValue, 6, false);
                    SetControlObjFmt(mCtlConsMoreVal, fmt, Int16.MaxValue, Int16.MinValue, 6, false);
                    SetControlObjFmt(mCtlChangeLessVal, fmt, Int16.MaxValue, 0, 5, false);
                    SetControlObjFmt(mCtlChangeMoreVal, fmt, Int16.MaxValue, 0, 5, false);
                    SetControlObjFmt(mCtlChange2LessVal, fmt, Int16.MaxValue, 0, 5, false);
                    SetControlObjFmt(mCtlChange2MoreVal, fmt, Int16.MaxValue, 0, 5, false);
                    break;
                case 2:
                    SetControlObjFmt(mCtlConsLessVal, fmt, UInt16.MaxValue, UInt16.MinValue, 5, false);
                    SetControlObjFmt(mCtlConsMoreVal, fmt, UInt16.MaxValue, UInt16.MinValue, 5, false);
                    SetControlObjFmt(mCtlChangeLessVal, fmt, UInt16.MaxValue, 0, 5, false);
                    SetControlObjFmt(mCtlChangeMoreVal, fmt, UInt16.MaxValue, 0, 5, false);
                    SetControlObjFmt(mCtlChange2LessVal, fmt, UInt16.MaxValue, 0, 5, false);
                    SetControlObjFmt(mCtlChange2MoreVal, fmt, UInt16.MaxValue, 0, 5, false);
                    break;
                case 3:
                    SetControlObjFmt(mCtlConsLessVal, fmt, overfloatMax, -overfloatMax, 7, false);
                    SetControlObjFmt(mCtlConsMoreVal, fmt, overfloatMax, -overfloatMax, 7, false);
                    SetControlObjFmt(mCtlChangeLessVal, fmt, overfloatMax, 0, 6, false);
                    SetControlObjFmt(mCtlChangeMoreVal, fmt, overfloatMax, 0, 6, false);
                    SetControlObjFmt(mCtlChange2LessVal, fmt, overfloatMax, 0, 6, false);
                    SetControlObjFmt(mCtlChange2MoreVal, fmt, overfloatMax, 0, 6, false);
                    break;
                case 4:
                    SetControlObjFmt(mCtlConsLessVal, fmt, overfloatMax, 0, 6, false);
                    SetControlObjFmt(mCtlConsMoreVal, fmt, overfloatMax, 0, 6, false);
                    SetControlObjFmt(mCtlChangeLessVal, fmt, overfloatMax, 0, 6, false);
                    SetControlObjFmt(mCtlChangeMoreVal, fmt, overfloatMax, 0, 6, false);
                    SetControlObjFmt(mCtlChange2LessVal, fmt, overfloatMax, 0, 6, false);
                    SetControlObjFmt(mCtlChange2MoreVal, fmt, overfloatMax, 0, 6, false);
                    break;
                case 5:
                    SetControlObjFmt(mCtlConsLessVal, fmt, 255, 0, 3, false);
                    SetControlObjFmt(mCtlConsMoreVal, fmt, 255, 0, 3, false);
                    SetControlObjFmt(mCtlChangeLessVal, fmt, 255, 0, 3, false);
                    SetControlObjFmt(mCtlChangeMoreVal, fmt, 255, 0, 3, false);
                    SetControlObjFmt(mCtlChange2LessVal, fmt, 255, 0, 3, false);
                    SetControlObjFmt(mCtlChange2MoreVal, fmt, 255, 0, 3, false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// After setting the limits, clamps the current text. Unparsable text becomes "0" and the
        /// method stops there; text above UpperLimit becomes the upper limit and text below
        /// LowerLimit the lower, each formatted by GetValueFmtToString. For fmt 5, "300" becomes
        /// "255" and "-4" becomes "0".
        /// </summary>
        private void SetControlObjFmt(NumericTextBox obj, int fmt, double UpperLimit, double LowerLimit, int MaxLength, bool Fractional)
        {
            obj.UpperLimit = UpperLimit;
            obj.LowerLimit = LowerLimit;
            obj.MaxLength = MaxLength;
            obj.Fractional = Fractional;

            double value;
            // Parsed in the invariant culture, as in GetValue.
            if (!double.TryParse(obj.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                obj.Text = "0";
                return;
            }

            if (value > UpperLimit)
                obj.Text = GetValueFmtToString(fmt, UpperLimit);
            if (value < LowerLimit)
                obj.Text = GetValueFmtToString(fmt, LowerLimit);
        }

		/// <summary>
		/// Re-applies the protocol view without reloading the whole record. Only for protocols 1
		/// and 3 does it also reset the caption, name and on/off state from value. It does not call
		/// SetControlVisible, so the threshold groups keep their state.
		/// </summary>
		public void RefreshView(int deviceId, int parameterId, MCKCfgModbusMeasure value, int modbusProtocol, bool isAAABB_xx6xx, bool isAAABB_11599)
        {
			ModbusProtocol = modbusProtocol;
            if (modbusProtocol == 1 || modbusProtocol == 3)
            {
                ParameterId = parameterId;
                string caption = string.Format("Параметр {0}.{1}", deviceId + 1, ParameterId + 1);
                mCtlOnOfVal.Text = caption;
                mCtlParameterNameVal.Value = value.name ?? caption;
                mCtlOnOfVal.Checked = value.enabled;
            }
            CustomView(modbusProtocol);
        }

        /// <summary>
        /// Collapses the panel to the type and unit row: hides everything else, disables type and
        /// unit, and moves mCtlPanel to the top. The rows move up by the name box height only when
        /// that height is smaller than the type label's top, which keeps their tops non-negative.
        /// </summary>
        private void AAABB_11599View()
        {
            MclCfgParameterCaptionPanel.Visible = false;
            mCtlParameterNameVal.Visible = false;
            mCtlTypeEndianVal.Visible = false;
            mCtlTypeRegisterVal.Visible = false;
            mCtlFormatDataVal.Visible = false;
            mCtlAddress.Visible = false;
            mCtlAddressVal.Visible = false;
            mCtlConsumption.Visible = false;
            mCtlChange.Visible = false;
            mCtlChange2.Visible = false;
            mCtlParameterTypeVal.Enabled = false;
            mCtlUnitVal.Enabled = false;

            mCtlPanel.Top = 0;
            if (mCtlParameterNameVal.Height < mCtlParameterType.Top)
            {
                mCtlParameterType.Top -= mCtlParameterNameVal.Height;
                mCtlParameterTypeVal.Top -= mCtlParameterNameVal.Height;
                mCtlUnitVal.Top -= mCtlParameterNameVal.Height;
                // The panel ends 5 pixels below the unit combo. The control's own Height is not
                // recomputed here.
                mCtlPanel.Height = (mCtlUnitVal.Top + mCtlUnitVal.Height + 5);
            }
        }

        /// <summary>
        /// Codes outside 0 to 3 leave the controls as they are.
        /// </summary>
        private void CustomView(int modbusProtocol)
        {
            switch (modbusProtocol)
            {
                case 1://Senson
                    SensonView();
                    break;
                case 3://SGBM
                    SGBMView();
                    break;
                case 0://ModBus RTU
                case 2://ModBus TCP
                    ModBusRTUView();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes a fixed type, unit, Float32 format, address 1, register code 0 and byte order 0
        /// into the controls, then locks them. Below CfgVersion 47 the parameter is also switched
        /// off and cannot be switched on; this raises ChannelOnOffChanged if it was on.
        /// </summary>
        private void SensonView()
        {
            MCKCfgModbusMeasure value = new MCKCfgModbusMeasure { type = 12, unit = 6, fmt = 0, 
                addr = 1, typeReg = 0, bigEnd = 0 };
            SetCustomValue(value);
            SensonSGBMCommonView();
            if (CfgVersion < 47)
            {
                mCtlOnOfVal.Enabled = false;
                mCtlOnOfVal.Checked = false;
            }
        }

        /// <summary>
        /// Same as SensonView with a different fixed type and unit, and with no version check.
        /// Because SensonSGBMCommonView re-enables the on/off box, switching from Senson lifts its
        /// lock.
        /// </summary>
        private void SGBMView()
        {
            MCKCfgModbusMeasure value = new MCKCfgModbusMeasure { type = 11, unit = 1, fmt = 0,
                addr = 1, typeReg = 0, bigEnd = 0 };
            SetCustomValue(value);
            SensonSGBMCommonView();
        }
        
        /// <summary>
        /// Reverses SensonSGBMCommonView and the Senson version lock, so RTU and TCP can edit every
        /// register field. The values the fixed views wrote stay in the controls.
        /// </summary>
        private void ModBusRTUView()
        {
            mCtlOnOfVal.Enabled = true;
            mCtlParameterTypeVal.Enabled = true;
            mCtlUnitVal.Enabled = true;
            mCtlFormatDataVal.Visible = true;
            mCtlAddress.Visible = true;
            mCtlAddressVal.Visible = true;
            mCtlTypeEndianVal.Visible = true;
            mCtlTypeRegisterVal.Visible = true;
        }

        /// <summary>
        /// The type is set before the unit, so the unit list is refilled through the type combo's
        /// handler; it is also refilled directly by the RefreshUnit call. The DeviceTypeDict
        /// indexer throws KeyNotFoundException if the fixed type is missing. The format is set
        /// before the byte order because selecting it refills the byte-order list.
        /// </summary>
        private void SetCustomValue(MCKCfgModbusMeasure value)
        {
            mCtlParameterTypeVal.Text = DataBaseOperator.DeviceTypeDict[value.type];
            DataBaseOperator.RefreshUnit(value.type, mCtlUnitVal);   
            mCtlUnitVal.Text = DataBaseOperator.GetUnitName(value.unit);
            mCtlFormatDataVal.Text = DataBaseOperator.GetDictValue(value.fmt, FormatDataDict);
            mCtlAddressVal.Text = value.addr.ToString();
            mCtlTypeRegisterVal.Text = DataBaseOperator.GetDictValue(value.typeReg, TypeRegisterDict);

            Dictionary<int, string> TypeEndianDict = GetTypeEndianDict(value.fmt, this.CfgVersion);
            mCtlTypeEndianVal.Text = DataBaseOperator.GetDictValue(value.bigEnd, TypeEndianDict);
        }

        /// <summary>
        /// Keeps the on/off box usable but locks type and unit, and hides format, address, register
        /// and byte order, whose values the fixed views supply.
        /// </summary>
        private void SensonSGBMCommonView()
        {
            mCtlOnOfVal.Enabled = true;
            mCtlParameterTypeVal.Enabled = false;
            mCtlUnitVal.Enabled = false;
            mCtlFormatDataVal.Visible = false;
            mCtlAddress.Visible = false;
            mCtlAddressVal.Visible = false;
            mCtlTypeEndianVal.Visible = false;
            mCtlTypeRegisterVal.Visible = false;
        }
        /// <summary>
        /// Called from the constructor after the font update; public, so styling can be reapplied.
        /// </summary>
        public void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlParameterTypeVal);
            FactoryStylized.ControlEvent(mCtlUnitVal);
            FactoryStylized.ControlEvent(mCtlFormatDataVal);
            FactoryStylized.ControlEvent(mCtlTypeEndianVal);
            FactoryStylized.ControlEvent(mCtlTypeRegisterVal);
            SetCaptionStyle();

        }
        /// <summary>
        /// Colors the caption by the on/off box: normal when checked, disabled when not.
        /// mCtlOnOfVal_CheckedChanged calls it on every change.
        /// </summary>
        private void SetCaptionStyle()
        {
            FactoryStylized.SetControlColor(MclCfgParameterCaptionPanel, ObjectStyleEnum.caption_level2,
                mCtlOnOfVal.Checked ? TypeControlEvent.None : TypeControlEvent.Disabled);
        }
        /// <summary>
        /// Disabling mCtlPanel disables every control inside it at once, leaving only the caption
        /// check box usable.
        /// </summary>
        private void mCtlOnOfVal_CheckedChanged(object sender, EventArgs e)
        {
            mCtlPanel.Enabled = mCtlOnOfVal.Checked;
            SetCaptionStyle();
            ChannelOnOffChanged?.Invoke(ParameterId, mCtlOnOfVal.Checked);
        }
        /// <summary>
        /// Refills the byte-order list and re-applies the threshold limits, clamping the current
        /// texts to the new range. For example, switching to Uint8 turns a setpoint of 1000 into
        /// 255.
        /// </summary>
        private void mCtlFormatDataVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            byte fmt = (byte)DataBaseOperator.GetDictId(mCtlFormatDataVal.Text, FormatDataDict);
            Dictionary<int, string> TypeEndianDict = GetTypeEndianDict(fmt, this.CfgVersion);
            ServiceInternal.FillCombobox(TypeEndianDict.Select(x => x.Value).ToArray(), this.mCtlTypeEndianVal);
            SetControlFmt(fmt);
        }

        /// <summary>
        /// Groups formats by width: codes 0, 3 and 4 take the four-byte list, 1 and 2 the two-byte
        /// list, 5 the one-byte list, and unknown codes fall back to four bytes. Versions below 49
        /// get the reduced lists. The parameter shadows the CfgVersion field; every caller passes
        /// the field.
        /// </summary>
        private Dictionary<int, string> GetTypeEndianDict(int fmt, int CfgVersion)
        {
            if (CfgVersion < 49)
            {
                switch (fmt)
                {
                    case 0:
                    case 3:
                    case 4:
                        return TypeEndianDict32_V45;
                    case 1:
                    case 2:
                        return TypeEndianDict16_V45;
                    case 5:
                        return TypeEndianDict8_V45;
                    default:
                        return TypeEndianDict32_V45;
                }
            }
            else
            {
                switch (fmt)
                {
                    case 0:
                    case 3:
                    case 4:
                        return TypeEndianDict32;
                    case 1:
                    case 2:
                        return TypeEndianDict16;
                    case 5:
                        return TypeEndianDict8;
                    default:
                        return TypeEndianDict32;
                }
            }
        }

		/// <summary>
		/// Before SetValue has run, it only stores the version. Afterwards it refills the
		/// byte-order list for the format now selected and re-runs SetControlVisible, which may
		/// show or hide the threshold groups and restack the panel.
		/// </summary>
		public void UpdateCfgVersion(int newVersion)
        {
            CfgVersion = newVersion;

            if (!inited)
                return;
            byte fmt = (byte)DataBaseOperator.GetDictId(mCtlFormatDataVal.Text, FormatDataDict);
            Dictionary<int, string> TypeEndianDict = GetTypeEndianDict(fmt, CfgVersion);
            ServiceInternal.FillCombobox(TypeEndianDict.Select(x => x.Value).ToArray(), this.mCtlTypeEndianVal);
            SetControlVisible();
        }

        /// <summary>
        /// False until the first SetValue completes; checked by UpdateCfgVersion.
        /// </summary>
        private bool inited = false;

        /// <summary>
        /// Shared by all six threshold check boxes; each branch ties its own value box and message
        /// box to its own check box. Sender is compared by reference, so direct calls must pass the
        /// check box itself.
        /// </summary>
        private void ConsCheckedChanged(object sender, EventArgs e)
        {
            if (sender == mCtlConsLessEnabled)
            {
                mCtlConsLessVal.Enabled = mCtlConsLessMsg.Enabled = mCtlConsLessEnabled.Checked;
            }
            if (sender == mCtlConsMoreEnabled)
            {
                mCtlConsMoreVal.Enabled = mCtlConsMoreMsg.Enabled = mCtlConsMoreEnabled.Checked;
            }

            if (sender == mCtlChangeDecEnabled)
            {
                mCtlChangeLessVal.Enabled = mCtlChangeLessMsg.Enabled = mCtlChangeDecEnabled.Checked;
            }
            if (sender == mCtlChangeIncEnabled)
            {
                mCtlChangeMoreVal.Enabled = mCtlChangeMoreMsg.Enabled = mCtlChangeIncEnabled.Checked;
            }

            if (sender == mCtlChange2DecEnabled)
            {
                mCtlChange2LessVal.Enabled = mCtlChange2LessMsg.Enabled = mCtlChange2DecEnabled.Checked;
            }
            if (sender == mCtlChange2IncEnabled)
            {
                mCtlChange2MoreVal.Enabled = mCtlChange2MoreMsg.Enabled = mCtlChange2IncEnabled.Checked;
            }
        }

    /// <summary>
    /// One handler for the three help buttons, chosen by sender. The setpoint help explains the min
    /// and max alarms (X ≤ min, X ≥ max), the first-order help the difference of two successive
    /// readings, and the second-order help the difference of two successive differences. Any other
    /// sender shows an empty text.
    /// </summary>
    private void btnHelp_Click(object sender, EventArgs e)
        {
            string HelpTxt = "";
            if (sender == btnHelpConsumption)
            {
                HelpTxt = "Считанный параметр (X) сравнивается с min или max:" +
                    "\r\n    " +
                    "\r\nЕсли  X≤min, то фиксируется авария min" + 
                    "\r\nЕсли  X≥max, то фиксируется авария max";

            }
            if (sender == btnHelpChange)
            {
                HelpTxt = "Разность между двумя последовательно считанными параметрами" +
                "\r\n(из более нового считаного параметра (X2) вычитается более старый " +
                "\r\nсчитанный параметр (X1)) сравнивается с «Уменьшение 1-го порядка» " + 
                "\r\nили «Увеличение 1-го порядка»:" + 
                "\r\n" +
                "\r\nЕсли (X2-X1)≤0, то проверка на «Уменьшение 1-го порядка»: " + 
                "\r\n    если |(X2-X1)|≥«Уменьшение 1-го порядка»," +
                "\r\n    то фиксируется авария «Уменьшение 1-го порядка»." +
                "\r\n" + 
                "\r\nЕсли (X2-X1)≥ 0, то проверка на «Увеличение 1-го порядка»: " +
                "\r\n    если (X2-X1)≥ «Увеличение 1-го порядка», " + 
                "\r\n    то фиксируется авария «Увеличение 1-го порядка»";

            }
            if (sender == btnHelpChange2)
            {
                HelpTxt = "Разность между двумя последовательными дельтами считанных параметров " +
            "\r\n(из более новой дельты (X3-X2)  вычитается более старая дельта (X2-X1))" + 
            "\r\nсравнивается с «Уменьшение 2-го порядка» или «Увеличение 2-го порядка»:" + 
            "\r\n" + 
            "\r\nЕсли (X3-X2)-(X2-X1)≤0, то проверка на «Уменьшение 2-го порядка»:" + 
            "\r\n    если |(X3-X2) - (X2-X1)|≥ «Уменьшение 2-го порядка», " + 
            "\r\n    то фиксируется авария «Уменьшение 2-го порядка»." + 
            "\r\n" + 
            "\r\nЕсли (X3-X2)- (X2-X1)≥0, то проверка на «Увеличение 2-го порядка»:" + 
            "\r\n    если (X3-X2) - (X2-X1)≥ «Увеличение 2-го порядка», " + 
            "\r\n    то фиксируется авария «Увеличение 2-го порядка».";

            }
            FormMessageBox.Show(HelpTxt, "Справка");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when disposing. base.Dispose then disposes the child
            // controls held in Controls.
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
            this.mCtlPanel = new System.Windows.Forms.Panel();
            this.mCtlModbusParamPanel = new System.Windows.Forms.Panel();
            this.mCtlAddressVal = new Custom_UC.NumericTextBox();
            this.mCtlTypeEndianVal = new Custom_UC.ColorComboBox();
            this.mCtlTypeRegisterVal = new Custom_UC.ColorComboBox();
            this.mCtlAddress = new System.Windows.Forms.Label();
            this.mCtlFormatDataVal = new Custom_UC.ColorComboBox();
            this.mCtlParameterType = new System.Windows.Forms.Label();
            this.mCtlParameterTypeVal = new Custom_UC.ColorComboBox();
            this.mCtlUnitVal = new Custom_UC.ColorComboBox();
            this.mCtlChange2 = new System.Windows.Forms.GroupBox();
            this.btnHelpChange2 = new System.Windows.Forms.Button();
            this.mCtlChange2MoreMsg = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlChange2LessMsg = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlChange2IncEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlChange2DecEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlChange2MoreVal = new Custom_UC.NumericTextBox();
            this.mCtlChange2LessVal = new Custom_UC.NumericTextBox();
            this.mCtlChange = new System.Windows.Forms.GroupBox();
            this.btnHelpChange = new System.Windows.Forms.Button();
            this.mCtlChangeMoreMsg = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlChangeLessMsg = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlChangeIncEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlChangeDecEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlChangeMoreVal = new Custom_UC.NumericTextBox();
            this.mCtlChangeLessVal = new Custom_UC.NumericTextBox();
            this.mCtlConsumption = new System.Windows.Forms.GroupBox();
            this.mCtlConsMoreVal = new Custom_UC.NumericTextBox();
            this.mCtlConsLessVal = new Custom_UC.NumericTextBox();
            this.btnHelpConsumption = new System.Windows.Forms.Button();
            this.mCtlConsNightMsg = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlConsMoreMsg = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlConsLessMsg = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlConsNightEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlConsMoreEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlConsLessEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlConsNightVal = new MaskedTextBox.MaskedTextBox();
            this.mCtlParameterNameVal = new brilavio.Controls.PlaceHolderTextBox();
            this.MclCfgParameterCaptionPanel = new System.Windows.Forms.Panel();
            this.mCtlOnOfVal = new System.Windows.Forms.CheckBox();
            this.mCtlPanel.SuspendLayout();
            this.mCtlModbusParamPanel.SuspendLayout();
            this.mCtlChange2.SuspendLayout();
            this.mCtlChange.SuspendLayout();
            this.mCtlConsumption.SuspendLayout();
            this.MclCfgParameterCaptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlPanel
            // 
            this.mCtlPanel.Controls.Add(this.mCtlModbusParamPanel);
            this.mCtlPanel.Controls.Add(this.mCtlChange2);
            this.mCtlPanel.Controls.Add(this.mCtlChange);
            this.mCtlPanel.Controls.Add(this.mCtlConsumption);
            this.mCtlPanel.Controls.Add(this.mCtlParameterNameVal);
            this.mCtlPanel.Location = new System.Drawing.Point(0, 26);
            this.mCtlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlPanel.Name = "mCtlPanel";
            this.mCtlPanel.Size = new System.Drawing.Size(530, 423);
            this.mCtlPanel.TabIndex = 0;
            // 
            // mCtlModbusParamPanel
            // 
            this.mCtlModbusParamPanel.Controls.Add(this.mCtlAddressVal);
            this.mCtlModbusParamPanel.Controls.Add(this.mCtlTypeEndianVal);
            this.mCtlModbusParamPanel.Controls.Add(this.mCtlTypeRegisterVal);
            this.mCtlModbusParamPanel.Controls.Add(this.mCtlAddress);
            this.mCtlModbusParamPanel.Controls.Add(this.mCtlFormatDataVal);
            this.mCtlModbusParamPanel.Controls.Add(this.mCtlParameterType);
            this.mCtlModbusParamPanel.Controls.Add(this.mCtlParameterTypeVal);
            this.mCtlModbusParamPanel.Controls.Add(this.mCtlUnitVal);
            this.mCtlModbusParamPanel.Location = new System.Drawing.Point(3, 43);
            this.mCtlModbusParamPanel.Name = "mCtlModbusParamPanel";
            this.mCtlModbusParamPanel.Size = new System.Drawing.Size(525, 84);
            this.mCtlModbusParamPanel.TabIndex = 51;
            // 
            // mCtlAddressVal
            // 
            this.mCtlAddressVal.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlAddressVal.Fractional = false;
            this.mCtlAddressVal.Location = new System.Drawing.Point(131, 31);
            this.mCtlAddressVal.LowerLimit = 0;
            this.mCtlAddressVal.MaxLength = 5;
            this.mCtlAddressVal.Name = "mCtlAddressVal";
            this.mCtlAddressVal.Size = new System.Drawing.Size(89, 22);
            this.mCtlAddressVal.TabIndex = 58;
            this.mCtlAddressVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlAddressVal.UpperLimit = 65535D;
            // 
            // mCtlTypeEndianVal
            // 
            this.mCtlTypeEndianVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTypeEndianVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTypeEndianVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTypeEndianVal.FormattingEnabled = true;
            this.mCtlTypeEndianVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTypeEndianVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTypeEndianVal.Items.AddRange(new object[] {
            "big endian",
            "little endian byte swap"});
            this.mCtlTypeEndianVal.Location = new System.Drawing.Point(2, 58);
            this.mCtlTypeEndianVal.Name = "mCtlTypeEndianVal";
            this.mCtlTypeEndianVal.Size = new System.Drawing.Size(512, 23);
            this.mCtlTypeEndianVal.TabIndex = 57;
            // 
            // mCtlTypeRegisterVal
            // 
            this.mCtlTypeRegisterVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTypeRegisterVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTypeRegisterVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTypeRegisterVal.FormattingEnabled = true;
            this.mCtlTypeRegisterVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTypeRegisterVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTypeRegisterVal.IntegralHeight = false;
            this.mCtlTypeRegisterVal.Location = new System.Drawing.Point(226, 31);
            this.mCtlTypeRegisterVal.Name = "mCtlTypeRegisterVal";
            this.mCtlTypeRegisterVal.Size = new System.Drawing.Size(288, 23);
            this.mCtlTypeRegisterVal.TabIndex = 56;
            // 
            // mCtlAddress
            // 
            this.mCtlAddress.AutoSize = true;
            this.mCtlAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlAddress.Location = new System.Drawing.Point(1, 33);
            this.mCtlAddress.Name = "mCtlAddress";
            this.mCtlAddress.Size = new System.Drawing.Size(124, 17);
            this.mCtlAddress.TabIndex = 55;
            this.mCtlAddress.Text = "Адрес параметра";
            // 
            // mCtlFormatDataVal
            // 
            this.mCtlFormatDataVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlFormatDataVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlFormatDataVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlFormatDataVal.FormattingEnabled = true;
            this.mCtlFormatDataVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlFormatDataVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlFormatDataVal.IntegralHeight = false;
            this.mCtlFormatDataVal.Location = new System.Drawing.Point(375, 4);
            this.mCtlFormatDataVal.Name = "mCtlFormatDataVal";
            this.mCtlFormatDataVal.Size = new System.Drawing.Size(139, 23);
            this.mCtlFormatDataVal.TabIndex = 54;
            this.mCtlFormatDataVal.SelectedIndexChanged += new System.EventHandler(this.mCtlFormatDataVal_SelectedIndexChanged);
            // 
            // mCtlParameterType
            // 
            this.mCtlParameterType.AutoSize = true;
            this.mCtlParameterType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlParameterType.Location = new System.Drawing.Point(1, 7);
            this.mCtlParameterType.Name = "mCtlParameterType";
            this.mCtlParameterType.Size = new System.Drawing.Size(74, 17);
            this.mCtlParameterType.TabIndex = 53;
            this.mCtlParameterType.Text = "Параметр";
            // 
            // mCtlParameterTypeVal
            // 
            this.mCtlParameterTypeVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlParameterTypeVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlParameterTypeVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlParameterTypeVal.FormattingEnabled = true;
            this.mCtlParameterTypeVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlParameterTypeVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlParameterTypeVal.IntegralHeight = false;
            this.mCtlParameterTypeVal.Location = new System.Drawing.Point(82, 4);
            this.mCtlParameterTypeVal.Name = "mCtlParameterTypeVal";
            this.mCtlParameterTypeVal.Size = new System.Drawing.Size(190, 23);
            this.mCtlParameterTypeVal.TabIndex = 51;
            this.mCtlParameterTypeVal.SelectedIndexChanged += new System.EventHandler(this.mCtlDeviceVal_SelectedIndexChanged);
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
            this.mCtlUnitVal.Location = new System.Drawing.Point(279, 4);
            this.mCtlUnitVal.Name = "mCtlUnitVal";
            this.mCtlUnitVal.Size = new System.Drawing.Size(89, 23);
            this.mCtlUnitVal.TabIndex = 52;
            // 
            // mCtlChange2
            // 
            this.mCtlChange2.Controls.Add(this.btnHelpChange2);
            this.mCtlChange2.Controls.Add(this.mCtlChange2MoreMsg);
            this.mCtlChange2.Controls.Add(this.mCtlChange2LessMsg);
            this.mCtlChange2.Controls.Add(this.mCtlChange2IncEnabled);
            this.mCtlChange2.Controls.Add(this.mCtlChange2DecEnabled);
            this.mCtlChange2.Controls.Add(this.mCtlChange2MoreVal);
            this.mCtlChange2.Controls.Add(this.mCtlChange2LessVal);
            this.mCtlChange2.Location = new System.Drawing.Point(3, 322);
            this.mCtlChange2.Name = "mCtlChange2";
            this.mCtlChange2.Size = new System.Drawing.Size(525, 96);
            this.mCtlChange2.TabIndex = 49;
            this.mCtlChange2.TabStop = false;
            this.mCtlChange2.Text = "Контроль уставок MAX изменения 2-го порядка";
            // 
            // btnHelpChange2
            // 
            this.btnHelpChange2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelpChange2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHelpChange2.Location = new System.Drawing.Point(432, 1);
            this.btnHelpChange2.Name = "btnHelpChange2";
            this.btnHelpChange2.Size = new System.Drawing.Size(88, 25);
            this.btnHelpChange2.TabIndex = 50;
            this.btnHelpChange2.Text = "Справка";
            this.btnHelpChange2.UseVisualStyleBackColor = true;
            this.btnHelpChange2.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // mCtlChange2MoreMsg
            // 
            this.mCtlChange2MoreMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mCtlChange2MoreMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChange2MoreMsg.Location = new System.Drawing.Point(271, 53);
            this.mCtlChange2MoreMsg.MaxLength = 256;
            this.mCtlChange2MoreMsg.Multiline = true;
            this.mCtlChange2MoreMsg.Name = "mCtlChange2MoreMsg";
            this.mCtlChange2MoreMsg.PlaceHolderText = "Сообщение";
            this.mCtlChange2MoreMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlChange2MoreMsg.Size = new System.Drawing.Size(249, 40);
            this.mCtlChange2MoreMsg.TabIndex = 32;
            this.mCtlChange2MoreMsg.Text = "Сообщение";
            this.mCtlChange2MoreMsg.Value = "";
            // 
            // mCtlChange2LessMsg
            // 
            this.mCtlChange2LessMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mCtlChange2LessMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChange2LessMsg.Location = new System.Drawing.Point(2, 53);
            this.mCtlChange2LessMsg.MaxLength = 256;
            this.mCtlChange2LessMsg.Multiline = true;
            this.mCtlChange2LessMsg.Name = "mCtlChange2LessMsg";
            this.mCtlChange2LessMsg.PlaceHolderText = "Сообщение";
            this.mCtlChange2LessMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlChange2LessMsg.Size = new System.Drawing.Size(249, 40);
            this.mCtlChange2LessMsg.TabIndex = 31;
            this.mCtlChange2LessMsg.Text = "Сообщение";
            this.mCtlChange2LessMsg.Value = "";
            // 
            // mCtlChange2IncEnabled
            // 
            this.mCtlChange2IncEnabled.AutoSize = true;
            this.mCtlChange2IncEnabled.Location = new System.Drawing.Point(271, 29);
            this.mCtlChange2IncEnabled.Name = "mCtlChange2IncEnabled";
            this.mCtlChange2IncEnabled.Size = new System.Drawing.Size(150, 21);
            this.mCtlChange2IncEnabled.TabIndex = 19;
            this.mCtlChange2IncEnabled.Text = "Увеличение 2пор.";
            this.mCtlChange2IncEnabled.UseVisualStyleBackColor = true;
            this.mCtlChange2IncEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlChange2DecEnabled
            // 
            this.mCtlChange2DecEnabled.AutoSize = true;
            this.mCtlChange2DecEnabled.Location = new System.Drawing.Point(6, 29);
            this.mCtlChange2DecEnabled.Name = "mCtlChange2DecEnabled";
            this.mCtlChange2DecEnabled.Size = new System.Drawing.Size(154, 21);
            this.mCtlChange2DecEnabled.TabIndex = 18;
            this.mCtlChange2DecEnabled.Text = "Уменьшение 2пор.";
            this.mCtlChange2DecEnabled.UseVisualStyleBackColor = true;
            this.mCtlChange2DecEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlChange2MoreVal
            // 
            this.mCtlChange2MoreVal.BackColor = System.Drawing.Color.White;
            this.mCtlChange2MoreVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlChange2MoreVal.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlChange2MoreVal.Fractional = false;
            this.mCtlChange2MoreVal.Location = new System.Drawing.Point(432, 28);
            this.mCtlChange2MoreVal.LowerLimit = 0D;
            this.mCtlChange2MoreVal.MaxLength = 6;
            this.mCtlChange2MoreVal.Name = "mCtlChange2MoreVal";
            this.mCtlChange2MoreVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlChange2MoreVal.TabIndex = 12;
            this.mCtlChange2MoreVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlChange2MoreVal.UpperLimit = 999999D;
            // 
            // mCtlChange2LessVal
            // 
            this.mCtlChange2LessVal.BackColor = System.Drawing.Color.White;
            this.mCtlChange2LessVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlChange2LessVal.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlChange2LessVal.Fractional = false;
            this.mCtlChange2LessVal.Location = new System.Drawing.Point(163, 28);
            this.mCtlChange2LessVal.LowerLimit = 0D;
            this.mCtlChange2LessVal.MaxLength = 6;
            this.mCtlChange2LessVal.Name = "mCtlChange2LessVal";
            this.mCtlChange2LessVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlChange2LessVal.TabIndex = 11;
            this.mCtlChange2LessVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlChange2LessVal.UpperLimit = 999999D;
            // 
            // mCtlChange
            // 
            this.mCtlChange.Controls.Add(this.btnHelpChange);
            this.mCtlChange.Controls.Add(this.mCtlChangeMoreMsg);
            this.mCtlChange.Controls.Add(this.mCtlChangeLessMsg);
            this.mCtlChange.Controls.Add(this.mCtlChangeIncEnabled);
            this.mCtlChange.Controls.Add(this.mCtlChangeDecEnabled);
            this.mCtlChange.Controls.Add(this.mCtlChangeMoreVal);
            this.mCtlChange.Controls.Add(this.mCtlChangeLessVal);
            this.mCtlChange.Location = new System.Drawing.Point(3, 222);
            this.mCtlChange.Name = "mCtlChange";
            this.mCtlChange.Size = new System.Drawing.Size(525, 98);
            this.mCtlChange.TabIndex = 47;
            this.mCtlChange.TabStop = false;
            this.mCtlChange.Text = "Контроль уставок MAX изменения 1-го порядка";
            // 
            // btnHelpChange
            // 
            this.btnHelpChange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelpChange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHelpChange.Location = new System.Drawing.Point(432, 0);
            this.btnHelpChange.Name = "btnHelpChange";
            this.btnHelpChange.Size = new System.Drawing.Size(88, 25);
            this.btnHelpChange.TabIndex = 49;
            this.btnHelpChange.Text = "Справка";
            this.btnHelpChange.UseVisualStyleBackColor = true;
            this.btnHelpChange.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // mCtlChangeMoreMsg
            // 
            this.mCtlChangeMoreMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mCtlChangeMoreMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChangeMoreMsg.Location = new System.Drawing.Point(271, 52);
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
            this.mCtlChangeLessMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mCtlChangeLessMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChangeLessMsg.Location = new System.Drawing.Point(2, 52);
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
            this.mCtlChangeIncEnabled.Location = new System.Drawing.Point(271, 28);
            this.mCtlChangeIncEnabled.Name = "mCtlChangeIncEnabled";
            this.mCtlChangeIncEnabled.Size = new System.Drawing.Size(150, 21);
            this.mCtlChangeIncEnabled.TabIndex = 19;
            this.mCtlChangeIncEnabled.Text = "Увеличение 1пор.";
            this.mCtlChangeIncEnabled.UseVisualStyleBackColor = true;
            this.mCtlChangeIncEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlChangeDecEnabled
            // 
            this.mCtlChangeDecEnabled.AutoSize = true;
            this.mCtlChangeDecEnabled.Location = new System.Drawing.Point(6, 28);
            this.mCtlChangeDecEnabled.Name = "mCtlChangeDecEnabled";
            this.mCtlChangeDecEnabled.Size = new System.Drawing.Size(154, 21);
            this.mCtlChangeDecEnabled.TabIndex = 18;
            this.mCtlChangeDecEnabled.Text = "Уменьшение 1пор.";
            this.mCtlChangeDecEnabled.UseVisualStyleBackColor = true;
            this.mCtlChangeDecEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlChangeMoreVal
            // 
            this.mCtlChangeMoreVal.BackColor = System.Drawing.Color.White;
            this.mCtlChangeMoreVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlChangeMoreVal.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlChangeMoreVal.Fractional = false;
            this.mCtlChangeMoreVal.Location = new System.Drawing.Point(432, 27);
            this.mCtlChangeMoreVal.LowerLimit = 0D;
            this.mCtlChangeMoreVal.MaxLength = 6;
            this.mCtlChangeMoreVal.Name = "mCtlChangeMoreVal";
            this.mCtlChangeMoreVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlChangeMoreVal.TabIndex = 12;
            this.mCtlChangeMoreVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlChangeMoreVal.UpperLimit = 999999D;
            // 
            // mCtlChangeLessVal
            // 
            this.mCtlChangeLessVal.BackColor = System.Drawing.Color.White;
            this.mCtlChangeLessVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlChangeLessVal.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlChangeLessVal.Fractional = false;
            this.mCtlChangeLessVal.Location = new System.Drawing.Point(163, 27);
            this.mCtlChangeLessVal.LowerLimit = 0D;
            this.mCtlChangeLessVal.MaxLength = 15;
            this.mCtlChangeLessVal.Name = "mCtlChangeLessVal";
            this.mCtlChangeLessVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlChangeLessVal.TabIndex = 11;
            this.mCtlChangeLessVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlChangeLessVal.UpperLimit = 999999D;
            // 
            // mCtlConsumption
            // 
            this.mCtlConsumption.Controls.Add(this.mCtlConsMoreVal);
            this.mCtlConsumption.Controls.Add(this.mCtlConsLessVal);
            this.mCtlConsumption.Controls.Add(this.btnHelpConsumption);
            this.mCtlConsumption.Controls.Add(this.mCtlConsNightMsg);
            this.mCtlConsumption.Controls.Add(this.mCtlConsMoreMsg);
            this.mCtlConsumption.Controls.Add(this.mCtlConsLessMsg);
            this.mCtlConsumption.Controls.Add(this.mCtlConsNightEnabled);
            this.mCtlConsumption.Controls.Add(this.mCtlConsMoreEnabled);
            this.mCtlConsumption.Controls.Add(this.mCtlConsLessEnabled);
            this.mCtlConsumption.Controls.Add(this.mCtlConsNightVal);
            this.mCtlConsumption.Location = new System.Drawing.Point(3, 126);
            this.mCtlConsumption.Name = "mCtlConsumption";
            this.mCtlConsumption.Size = new System.Drawing.Size(523, 95);
            this.mCtlConsumption.TabIndex = 48;
            this.mCtlConsumption.TabStop = false;
            this.mCtlConsumption.Text = "Контроль уставок";
            // 
            // mCtlConsMoreVal
            // 
            this.mCtlConsMoreVal.BackColor = System.Drawing.Color.White;
            this.mCtlConsMoreVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlConsMoreVal.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlConsMoreVal.Fractional = true;
            this.mCtlConsMoreVal.Location = new System.Drawing.Point(432, 27);
            this.mCtlConsMoreVal.LowerLimit = -1000000D;
            this.mCtlConsMoreVal.MaxLength = 15;
            this.mCtlConsMoreVal.Name = "mCtlConsMoreVal";
            this.mCtlConsMoreVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsMoreVal.TabIndex = 50;
            this.mCtlConsMoreVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlConsMoreVal.UpperLimit = 1000000D;
            // 
            // mCtlConsLessVal
            // 
            this.mCtlConsLessVal.BackColor = System.Drawing.Color.White;
            this.mCtlConsLessVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlConsLessVal.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlConsLessVal.Fractional = true;
            this.mCtlConsLessVal.Location = new System.Drawing.Point(163, 27);
            this.mCtlConsLessVal.LowerLimit = -1000000D;
            this.mCtlConsLessVal.MaxLength = 15;
            this.mCtlConsLessVal.Name = "mCtlConsLessVal";
            this.mCtlConsLessVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsLessVal.TabIndex = 49;
            this.mCtlConsLessVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlConsLessVal.UpperLimit = 1000000D;
            // 
            // btnHelpConsumption
            // 
            this.btnHelpConsumption.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelpConsumption.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHelpConsumption.Location = new System.Drawing.Point(432, 0);
            this.btnHelpConsumption.Name = "btnHelpConsumption";
            this.btnHelpConsumption.Size = new System.Drawing.Size(88, 25);
            this.btnHelpConsumption.TabIndex = 48;
            this.btnHelpConsumption.Text = "Справка";
            this.btnHelpConsumption.UseVisualStyleBackColor = true;
            this.btnHelpConsumption.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // mCtlConsNightMsg
            // 
            this.mCtlConsNightMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.mCtlConsMoreMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.mCtlConsLessMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.mCtlConsNightVal.Masked = MaskedTextBox.Mask.ForceSigned;
            this.mCtlConsNightVal.Max = 999999F;
            this.mCtlConsNightVal.Min = 0F;
            this.mCtlConsNightVal.Name = "mCtlConsNightVal";
            this.mCtlConsNightVal.Negative = false;
            this.mCtlConsNightVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsNightVal.TabIndex = 14;
            this.mCtlConsNightVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlConsNightVal.Visible = false;
            // 
            // mCtlParameterNameVal
            // 
            this.mCtlParameterNameVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mCtlParameterNameVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlParameterNameVal.Location = new System.Drawing.Point(8, 0);
            this.mCtlParameterNameVal.MaxLength = 256;
            this.mCtlParameterNameVal.Multiline = true;
            this.mCtlParameterNameVal.Name = "mCtlParameterNameVal";
            this.mCtlParameterNameVal.PlaceHolderText = "Имя параметра";
            this.mCtlParameterNameVal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlParameterNameVal.Size = new System.Drawing.Size(513, 40);
            this.mCtlParameterNameVal.TabIndex = 30;
            this.mCtlParameterNameVal.Text = "Имя параметра";
            this.mCtlParameterNameVal.Value = "";
            // 
            // MclCfgParameterCaptionPanel
            // 
            this.MclCfgParameterCaptionPanel.Controls.Add(this.mCtlOnOfVal);
            this.MclCfgParameterCaptionPanel.Location = new System.Drawing.Point(8, 0);
            this.MclCfgParameterCaptionPanel.Name = "MclCfgParameterCaptionPanel";
            this.MclCfgParameterCaptionPanel.Size = new System.Drawing.Size(513, 26);
            this.MclCfgParameterCaptionPanel.TabIndex = 3;
            // 
            // mCtlOnOfVal
            // 
            this.mCtlOnOfVal.AutoSize = true;
            this.mCtlOnOfVal.BackColor = System.Drawing.Color.Transparent;
            this.mCtlOnOfVal.Checked = true;
            this.mCtlOnOfVal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mCtlOnOfVal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlOnOfVal.Location = new System.Drawing.Point(6, 4);
            this.mCtlOnOfVal.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlOnOfVal.Name = "mCtlOnOfVal";
            this.mCtlOnOfVal.Size = new System.Drawing.Size(96, 21);
            this.mCtlOnOfVal.TabIndex = 2;
            this.mCtlOnOfVal.Text = "Parameter";
            this.mCtlOnOfVal.UseVisualStyleBackColor = false;
            this.mCtlOnOfVal.CheckedChanged += new System.EventHandler(this.mCtlOnOfVal_CheckedChanged);
            // 
            // ModbusParameterMclCfgPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.MclCfgParameterCaptionPanel);
            this.Controls.Add(this.mCtlPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ModbusParameterMclCfgPanel";
            this.Size = new System.Drawing.Size(530, 453);
            this.mCtlPanel.ResumeLayout(false);
            this.mCtlPanel.PerformLayout();
            this.mCtlModbusParamPanel.ResumeLayout(false);
            this.mCtlModbusParamPanel.PerformLayout();
            this.mCtlChange2.ResumeLayout(false);
            this.mCtlChange2.PerformLayout();
            this.mCtlChange.ResumeLayout(false);
            this.mCtlChange.PerformLayout();
            this.mCtlConsumption.ResumeLayout(false);
            this.mCtlConsumption.PerformLayout();
            this.MclCfgParameterCaptionPanel.ResumeLayout(false);
            this.MclCfgParameterCaptionPanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
