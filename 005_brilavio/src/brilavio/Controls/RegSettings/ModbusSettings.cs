/*
 * Provides a WinForms settings page for a logger's digital (Modbus) inputs: a common block
 * (splitter interface, protocol, UART frame, poll period, measurement delay, response timeout)
 * above a row of up to 16 device buttons and a per-device panel (modbusDevSett). Preload stores
 * the template parameters, then FillUI sets the device-type flags from the unit id, fills the
 * combo lists, copies the RgConfig values into the controls and arranges the layout for the chosen
 * protocol and splitter. The inited flag keeps the SelectedIndexChanged handlers quiet while
 * controls are filled programmatically. VerifyAndSet writes the controls back into the RgConfig
 * and checks the enabled-parameter limit. The device panel holds one device at a time, indexed by
 * mSetIdx, and is saved back into mRgCfg.modbus before another device is shown. The common
 * settings plus the device array can also be saved to or loaded from a template file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Util;

namespace brilavio.Controls.RegSettings
{
    /// <summary>
    /// Implements VerifyConfigInterface and CfgVersionInterface, so the host calls Preload, FillUI,
    /// VerifyAndSet and UpdateCfgVersion; most methods read and change mRgCfg, the config passed to
    /// the last FillUI.
    /// </summary>
    public class ModbusSettings : UserControl, VerifyConfigInterface, CfgVersionInterface
    {
        /// <summary>
        /// Numeric values are stored as a byte in modbusCommon.protocol and double as the keys of
        /// dictProtocol.
        /// </summary>
        public enum ModbusProtocolEnum
        {
            ModBusRTU = 0,
            Senson = 1,
            ModBusRTU_AquaMP = 2,
            SGBM = 3
        }
        /// <summary>
        /// Keys match ModbusProtocolEnum. Text is mapped back to a key with GetKey, so each display
        /// label must stay unique.
        /// </summary>
        public static readonly Dictionary<Int32, String> dictProtocol = new Dictionary<Int32, String> { { 0, "ModBus RTU" }, { 1, "СЕНСОН" }, { 2, "ModBus RTU (АКВА МП)" }, { 3, "СГБМ" } };
        /// <summary>
        /// Keys are delays in milliseconds. The 65535 (0xFFFF) entry is special:
        /// RgFillDependsPeriod keeps it whatever the period, and RgSetDelay11599DependsPeriod
        /// forces it for short periods.
        /// </summary>
        public static readonly Dictionary<Int32, String> dictDelay = new Dictionary<Int32, String> { { 0, "0 мс" }, { 50, "50 мс" }, { 100, "100 мс" }, { 200, "200 мс" }, { 500, "500 мс" }, { 1000, "1 сек" }, { 5000, "5 сек" }, { 10000, "10 сек" }, { 20000, "20 сек" }, { 30000, "30 сек" }, { 55000, "55 сек" }, { 65535, "Источник постоянно ВКЛ." } };
        /// <summary>
        /// Keys are poll periods in seconds, from 1 s to 86400 s; RgVerifyAndSet stores values of
        /// 60 and above in minutes.
        /// </summary>
        public static readonly Dictionary<Int32, String> dictPeriod = new Dictionary<Int32, String> { { 1, "1 сек" }, { 5, "5 сек" }, { 10, "10 сек" }, { 15, "15 сек" }, { 30, "30 сек" }, { 60, "1 мин" }, { 300, "5 мин" }, { 600, "10 мин" }, { 900, "15 мин" }, { 1800, "30 мин" }, { 3600, "1 час" }, { 7200, "2 часа" }, { 10800, "3 часа" }, { 14400, "4 часа" }, { 21600, "6 часов" }, { 28800, "8 часов" }, { 43200, "12 часов" }, { 86400, "1 день" } };
        /// <summary>
        /// Keys are response timeouts in milliseconds; RgFillDependsPeriod keeps only those shorter
        /// than the poll period.
        /// </summary>
        public static readonly Dictionary<Int32, String> dictTimeout = new Dictionary<Int32, String> { { 10, "10 мс" }, { 50, "50 мс" }, { 100, "100 мс" }, { 200, "200 мс" }, { 500, "500 мс" }, { 1000, "1 сек" }, { 5000, "5 сек" }, { 10000, "10 сек" }, { 15000, "15 сек" }, { 30000, "30 сек" }, { 60000, "1 мин" } };

        public byte BB { private get; set; }
        public byte HH { private get; set; }

        /// <summary>
        /// Device buttons in order 1..16, so list index i is device slot i of RgConfig.modbus;
        /// filled in the constructor after InitializeComponent.
        /// </summary>
        private readonly List<Button> mButtons;
        private RemoteCfgTemplateParams cfgTemplateParams;
        private RgConfig mRgCfg;
        /// <summary>
        /// Index of the device shown in modbusDevSett; -1 means none yet, which RgVerifyAndSet and
        /// DeviceButton_Click check before saving the panel.
        /// </summary>
        private Int32 mSetIdx = -1;
        /// <summary>
        /// False while FillUI is running; event handlers return early so programmatic combo changes
        /// do not trigger refilling or config changes.
        /// </summary>
        private Boolean inited;
        private String uin;
        /// <summary>
        /// Number of buttons that ModbusRTUCommonView shows or hides; buttons beyond it keep the
        /// visibility set in the designer (hidden).
        /// </summary>
        private Int32 mButtons_Count = 8;
        /// <summary>
        /// Schedule values cached from the config so the splitter change handler can rebuild the
        /// period list without the RgConfig.
        /// </summary>
        private ScheduleSettings.SchType SchType;
        private UInt16 SchPeriod;
        private GlobalParam.ComnType ComnType;
        private String mValidatingError = null;
        /// <summary>
        /// Config/firmware version received through UpdateCfgVersion; gates which protocols,
        /// splitters and panels are offered.
        /// </summary>
        private Int32 CfgVersion;
        private GlobalParam.SplitterInterfaceEnum SplitterInterfaceType;
        private Boolean FromFileItem;
        private Boolean TemplateItem;
        private Boolean IsAAABB_xx6xx;
        private Boolean IsModbus;
        private Boolean IsAAABB_11599;
        private Boolean IsAAABB_125x9;
        private Boolean IsVirtual;
        private Boolean SplitterInterfaceVisible;

        private System.Windows.Forms.Label mCtlDelay;
        private System.Windows.Forms.Label mCtlTimeout;
        private System.Windows.Forms.Panel mCtlCommon;
        private System.Windows.Forms.ToolTip mCtlToolTip;
        private Custom_UC.ColorComboBox mCtlTimeoutVal;
        private ModbusDeviceMclCfgPanel modbusDevSett;
        private Custom_UC.ColorComboBox mCtlProtocolVal;
        private System.Windows.Forms.Label mCtlProtocolLbl;
        private Custom_UC.ColorComboBox mCtlPeriodVal;
        private System.Windows.Forms.Label mCtlPeriod;
        private System.Windows.Forms.Panel mCtlPanelButtons;
        private System.Windows.Forms.Button ModbusDev16Button;
        private System.Windows.Forms.Button ModbusDev8Button;
        private System.Windows.Forms.Button ModbusDev15Button;
        private System.Windows.Forms.Button ModbusDev7Button;
        private System.Windows.Forms.Button ModbusDev13Button;
        private System.Windows.Forms.Button ModbusDev12Button;
        private System.Windows.Forms.Button ModbusDev11Button;
        private System.Windows.Forms.Button ModbusDev10Button;
        private System.Windows.Forms.Button ModbusDev9Button;
        private System.Windows.Forms.Button ModbusDev6Button;
        private System.Windows.Forms.Button ModbusDev5Button;
        private System.Windows.Forms.Button ModbusDev4Button;
        private System.Windows.Forms.Button ModbusDev3Button;
        private System.Windows.Forms.Button ModbusDev2Button;
        private System.Windows.Forms.Button ModbusDev1Button;
        private Custom_UC.ColorComboBox mCtlDelayVal;
        private System.Windows.Forms.GroupBox mCtlUartGroup;
        private System.Windows.Forms.Label mCtlUartStandartLbl;
        private Custom_UC.ColorComboBox mCtlUartStandartVal;
        private Custom_UC.ColorComboBox mCtlUartParityVal;
        private Custom_UC.ColorComboBox mCtlUartBaudrateVal;
        private Custom_UC.ColorComboBox mCtlUartStopBitsVal;
        private Custom_UC.ColorComboBox mCtlUartDataBitsVal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button ModbusDev14Button;
        private System.Windows.Forms.Label mCtlInformation;
        private System.Windows.Forms.Button ModbusSaveTemplateButton;
        private System.Windows.Forms.Button ModbusOpenTemplateButton;
        private Custom_UC.ColorComboBox mCtlSplitterInterfaceVal;
        private System.Windows.Forms.Label mCtlSplitterInterfaceLbl;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label labelTabName;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates the buttons and combos that the
        /// rest of the constructor uses.
        /// </summary>
        public ModbusSettings()
        {
            InitializeComponent();

            mButtons = new List<Button> { ModbusDev1Button, ModbusDev2Button, ModbusDev3Button, ModbusDev4Button, ModbusDev5Button, ModbusDev6Button, ModbusDev7Button, ModbusDev8Button, ModbusDev9Button, ModbusDev10Button, ModbusDev11Button, ModbusDev12Button, ModbusDev13Button, ModbusDev14Button, ModbusDev15Button, ModbusDev16Button };

            Settings.UpdateControlsFont(mButtons.ToArray());
            Settings.UpdateControlsFont(new Control[] { labelTabName });

            SetStyle();

            // fill combobox
            ServiceInternal.FillCombobox(dictDelay.OrderBy(x => x.Key).Select(x => x.Value).ToArray(), mCtlDelayVal);
            // The period and timeout lists start as full lists sorted by key; FillUI and the event
            // handlers later narrow them to the allowed ranges.
            ServiceInternal.FillCombobox(dictPeriod.OrderBy(x => x.Key).Select(x => x.Value).ToArray(), mCtlPeriodVal);
            ServiceInternal.FillCombobox(dictTimeout.OrderBy(x => x.Key).Select(x => x.Value).ToArray(), mCtlTimeoutVal);
            ServiceInternal.FillCombobox(GlobalParam.sUartBaud.Select(x => x.ToString()).ToArray(), mCtlUartBaudrateVal);
            ServiceInternal.FillCombobox(GlobalParam.sUartParity.Select(x => x.ToString()).ToArray(), mCtlUartParityVal);
            // Keeps the button state in step when the device panel turns a device on or off.
            modbusDevSett.ChannelOnOffChanged += ChannelOnOffChangedInternal;

            BB = 0xFF;
            // No device is selected until RgFillUI picks one.
            mSetIdx = -1;
        }

        /// <summary>
        /// Checks a remote template against the logger's limit: the SoftVersion string is turned
        /// into a firmware id and passed as ss to CheckModbusParameterCount. With no SoftVersion
        /// the check is skipped and true is returned; validatingError starts empty, so on success
        /// callers get an empty string.
        /// </summary>
        public bool VerifyAndSetTemplateToLogger(RemoteCfgTemplateParams cfgTemplateParams, string uin, int ss, RgConfig templateCfg, RgConfig rgCfg, out string validatingError)
        {
            validatingError = "";

            int SoftVersion;
            string SoftVerStr = cfgTemplateParams.GetValue("SoftVersion");
            if (SoftVerStr != null)
            {
                SoftVersion = GlobalParam.GetDictFwId(SoftVerStr);

                if (!CheckModbusParameterCount(uin, SoftVersion, rgCfg, ref validatingError))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Message from the last failed parameter-count check in RgVerifyAndSet; it is only written
        /// when the check fails.
        /// </summary>
        public String ValidatingError
        {
            get { return mValidatingError; }
        }

        /// <summary>
        /// Rebuilds the period list for the archive schedule and keeps the nearest usable
        /// selection. NcountThruDay allows periods up to schPeriod*60 s, Always up to 60 s, and
        /// with the R2 RS232 splitter both drop periods below 60 s. Example: schPeriod 15 gives 1
        /// s..900 s; a previous "30 мин" (1800) is not kept and no item exceeds it, so the last
        /// item (900 s) is selected. A previous "5 сек" under RS232 falls to the first larger item,
        /// 60 s.
        /// </summary>
        private void RgFillPeriod(GlobalParam.ComnType comnType, ScheduleSettings.SchType schType, int schPeriod, GlobalParam.SplitterInterfaceEnum splitter)
        {
            String comboBoxPeriodPrevItem = mCtlPeriodVal.Text;
            mCtlPeriodVal.Items.Clear();

            switch (schType)
            {
                case ScheduleSettings.SchType.NcountThruDay:
                    mCtlPeriodVal.Items.AddRange(dictPeriod.Where(x => (splitter != GlobalParam.SplitterInterfaceEnum.R2_UART_RS232 || x.Key >= 60) && (x.Key <= schPeriod * 60)).OrderBy(x => x.Key).Select(x => x.Value).ToArray());
                    break;
                case ScheduleSettings.SchType.Always:
                    mCtlPeriodVal.Items.AddRange(dictPeriod.Where(x => (splitter != GlobalParam.SplitterInterfaceEnum.R2_UART_RS232 || x.Key >= 60) && (x.Key <= 60)).OrderBy(x => x.Key).Select(x => x.Value).ToArray());
                    break;
                default:
                    // Other schedule types allow only periods over 30 s, with no splitter filter.
                    mCtlPeriodVal.Items.AddRange(dictPeriod.Where(x => x.Key > 30).OrderBy(x => x.Key).Select(x => x.Value).ToArray());
                    break;
            }
            if (mCtlPeriodVal.Items.Contains(comboBoxPeriodPrevItem))
            {
                mCtlPeriodVal.Text = comboBoxPeriodPrevItem;
            }
            else
            {
                // Previous text is not in the new list: pick the first item longer than the old
                // period, otherwise the last (longest) item below.
                int prevItemPeriod = dictPeriod.GetKey(comboBoxPeriodPrevItem, true);

                foreach (var item in mCtlPeriodVal.Items)
                {
                    int currItemPeriod = dictPeriod.GetKey((string)item, true);

                    if (currItemPeriod > prevItemPeriod)
                    {
                        mCtlPeriodVal.Text = (string)item;

                        return;
                    }
                }

                mCtlPeriodVal.SelectedIndex = mCtlPeriodVal.Items.Count - 1;
            }
        }

        /// <summary>
        /// Same selection rule as RgFillPeriod, but this device type always gets the full period
        /// list regardless of schedule or splitter.
        /// </summary>
        private void RgFillPeriod_AAABB_11599()
        {
            String comboBoxPeriodPrevItem = mCtlPeriodVal.Text;
            mCtlPeriodVal.Items.Clear();

            mCtlPeriodVal.Items.AddRange(dictPeriod.OrderBy(x => x.Key).Select(x => x.Value).ToArray());

            if (mCtlPeriodVal.Items.Contains(comboBoxPeriodPrevItem))
            {
                mCtlPeriodVal.Text = comboBoxPeriodPrevItem;
            }
            else
            {
                int prevItemPeriod = dictPeriod.GetKey(comboBoxPeriodPrevItem, true);

                foreach (var item in mCtlPeriodVal.Items)
                {
                    int currItemPeriod = dictPeriod.GetKey((string)item, true);

                    if (currItemPeriod > prevItemPeriod)
                    {
                        mCtlPeriodVal.Text = (string)item;

                        return;
                    }
                }

                mCtlPeriodVal.SelectedIndex = mCtlPeriodVal.Items.Count - 1;
            }
        }

        /// <summary>
        /// Refilters the delay list for the current period; this device type then overrides the
        /// delay by the period rule.
        /// </summary>
        private void RgFillDelay()
        {
            RgFillDependsPeriod(mCtlDelayVal, dictDelay);

            if (IsAAABB_11599)
            {
                RgSetDelay11599DependsPeriod();
            }
        }

        private void RgFillTimeout()
        {
            RgFillDependsPeriod(mCtlTimeoutVal, dictTimeout);
        }

        /// <summary>
        /// Keeps entries shorter than the poll period (period in seconds times 1000 ms) plus the
        /// 65535 entry. Example: period 10 s keeps delays 0..5000 and 65535. If the old text is
        /// gone, dictDelay selects Count-2, the longest finite delay, because 65535 sorts last;
        /// dictTimeout has no 65535 entry, so Count-1 is its longest timeout. The period combo must
        /// already be filled, since its text supplies the limit.
        /// </summary>
        private void RgFillDependsPeriod(ComboBox obj, Dictionary<int, string> dict)
        {
            int Period = dictPeriod.GetKey(mCtlPeriodVal.Text);
            string comboBoxPrevItem = obj.Text;
            obj.Items.Clear();

            obj.Items.AddRange(dict.Where(x => x.Key == ushort.MaxValue || x.Key < Period * 1000).OrderBy(x => x.Key).Select(x => x.Value).ToArray());

            if (obj.Items.Contains(comboBoxPrevItem))
            {
                obj.Text = comboBoxPrevItem;
            }
            else
            {
                obj.SelectedIndex = dict.ContainsKey(0xFFFF) ? obj.Items.Count - 2 : obj.Items.Count - 1;
            }
        }

        /// <summary>
        /// For periods of 10 s or less the delay is always the 65535 entry. Above 10 s a
        /// non-manufacture user always gets 1000 ms, while in manufacture mode 1000 ms only
        /// replaces the 65535 entry and any other choice stays.
        /// </summary>
        private void RgSetDelay11599DependsPeriod()
        {
            int Period = dictPeriod.GetKey(mCtlPeriodVal.Text);

            if (!Settings.Manufacture)
            {
                if (Period <= 10)
                {
                    mCtlDelayVal.Text = dictDelay[0xFFFF];
                }
                else
                {
                    mCtlDelayVal.Text = dictDelay[1000];
                }
            }
            else
            {
                if (Period <= 10)
                {
                    mCtlDelayVal.Text = dictDelay[0xFFFF];
                }
                else
                {
                    if (mCtlDelayVal.Text.Equals(dictDelay[0xFFFF]))
                    {
                        mCtlDelayVal.Text = dictDelay[1000];
                    }
                }
            }
        }

        /// <summary>
        /// Offered protocols depend on the device flags and on CfgVersion: plain ModBus RTU for the
        /// 11599, 125x9 and virtual types; RTU plus AquaMP and SGBM for Modbus devices when
        /// supported; Senson plus optional SGBM for xx6xx. If no flag is set, the combo is left as
        /// it was.
        /// </summary>
        private void RgFillModbusProtocol()
        {
            List<string> Protocol = new List<string>() { };

            if (IsAAABB_11599 || IsAAABB_125x9 || IsVirtual)
            {
                Protocol.Add(dictProtocol[(int)ModbusProtocolEnum.ModBusRTU]);
                ServiceInternal.FillCombobox(Protocol.ToArray(), mCtlProtocolVal);
            }
            else if (IsModbus)
            {
                Protocol.Add(dictProtocol[(int)ModbusProtocolEnum.ModBusRTU]);
                if (GlobalParam.AquaMP_SGBMSupply(CfgVersion))
                {
                    Protocol.Add(dictProtocol[(int)ModbusProtocolEnum.ModBusRTU_AquaMP]);
                    Protocol.Add(dictProtocol[(int)ModbusProtocolEnum.SGBM]);
                }
                ServiceInternal.FillCombobox(Protocol.ToArray(), mCtlProtocolVal);
            }
            else if (IsAAABB_xx6xx)
            {
                Protocol.Add(dictProtocol[(int)ModbusProtocolEnum.Senson]);
                if (GlobalParam.AquaMP_SGBMSupply(CfgVersion))
                {
                    Protocol.Add(dictProtocol[(int)ModbusProtocolEnum.SGBM]);
                }
                ServiceInternal.FillCombobox(Protocol.ToArray(), mCtlProtocolVal);
            }
        }

        /// <summary>
        /// NO_SPLITTER is always offered; R1 is checked first, so R2 is added only when R1 is not
        /// supported.
        /// </summary>
        private void RgFillSplitterInterface()
        {
            List<string> SplitterInterface =
                new List<string>() {
                GlobalParam.dictSplitterInterface[(int)GlobalParam.SplitterInterfaceEnum.NO_SPLITTER]
                };

            if (GlobalParam.IsSplitterInterfaceR1Supply(uin, CfgVersion))
            {
                SplitterInterface.Add(GlobalParam.dictSplitterInterface[(int)GlobalParam.SplitterInterfaceEnum.R1_UART_TTL]);
            }
            else if (GlobalParam.IsSplitterInterfaceR2Supply(uin, CfgVersion))
            {
                SplitterInterface.Add(GlobalParam.dictSplitterInterface[(int)GlobalParam.SplitterInterfaceEnum.R2_UART_RS232]);
            }

            ServiceInternal.FillCombobox(SplitterInterface.ToArray(), mCtlSplitterInterfaceVal);
        }

        public void RefreshTemplateUI()
        {
        }

        /// <summary>
        /// Must run before FillUI, which reads cfgTemplateParams without a null check.
        /// </summary>
        public void Preload(Registrator rg, RgConfig rgCfg)
        {
            cfgTemplateParams = rg.cfgTemplateParams;
        }

        /// <summary>
        /// inited stays false for the whole fill, so the combo change handlers do nothing until
        /// every control holds its config value.
        /// </summary>
        public void FillUI(Registrator rg, RgConfig rgCfg)
        {
            inited = false;
            mRgCfg = rgCfg;

            uin = rg.mPassport.uid;

            // For a remote config template, TemplateFillUI runs instead and the device flags are
            // not set.
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                TemplateFillUI(rgCfg);
            }
            else
            {
                RgFillUI_Common(rg);
                RgFillUI();
            }

            inited = true;
        }

        /// <summary>
        /// Must run before RgFillUI, which branches on the flags set here;
        /// LoadModbusTemplateFromFile relies on them still being set from the last FillUI.
        /// </summary>
        public void RgFillUI_Common(Registrator rg)
        {
            // The item is treated as from a file either when it was loaded from a file or when
            // there is no database connection.
            FromFileItem = (rg.FromFileItem || !DataBaseOperator.DBConnectionMode);
            TemplateItem = rg.TemplateItem;
            {
                IsAAABB_11599 = RgConfig.IsAAABB_11599(uin);
                IsAAABB_125x9 = RgConfig.IsAAABB_125x9(uin);
                IsAAABB_xx6xx = RgConfig.IsAAABB_xx6xx(uin);
                IsModbus = RgConfig.IsModbus(uin);
                IsVirtual = RgConfig.IsVirtual(uin);
            }
        }

        /// <summary>
        /// The splitter and protocol lists are filled first because the per-type fill methods
        /// select values only if they are already in these lists.
        /// </summary>
        public void RgFillUI()
        {
            RgFillSplitterInterface();
            RgFillModbusProtocol();

            SplitterInterfaceVisible = Settings.Manufacture;
            mCtlSplitterInterfaceLbl.Visible = SplitterInterfaceVisible;
            mCtlSplitterInterfaceVal.Visible = SplitterInterfaceVisible;
            if (!SplitterInterfaceVisible)
            {
                // With the splitter row hidden, the protocol row moves up into its place and the
                // label is centred on the combo: height 23 and label 17 give an offset of 3 px.
                mCtlProtocolVal.Top = mCtlSplitterInterfaceVal.Top;
                mCtlProtocolLbl.Top = mCtlProtocolVal.Top + ((mCtlProtocolVal.Height - mCtlProtocolLbl.Height) / 2);
            }

            // common
            if (IsAAABB_11599)
            {
                AAABB_11599FillUI(mRgCfg);
            }
            else if (IsAAABB_xx6xx)
            {
                AAABB_xx6xxFillUI(mRgCfg);
                CustomFillUi();
            }
            else if (IsVirtual)
            {
                ModbusFillUI(mRgCfg);
            }
            else if (IsModbus)
            {
                ModbusFillUI(mRgCfg);
                CustomFillUi();
            }

            // button
            mSetIdx = 0;
            mButtons.SelectedButtons(mButtons[mSetIdx]);
            // Assumes at most 16 entries in modbus, one per button; each button is redrawn with
            // its enabled state.
            for (int i = 0; i < mRgCfg.modbus.Length; i++)
            {
                mButtons[i].RefreshButtonIn(mButtons[i].Text, mRgCfg.modbus[i].enabled);
            }

            // The protocol-specific layout is applied only when the device panels are shown.
            if (DevicePanelVisibleCheck(mRgCfg.chnlSchedule.type))
            {
                CustomView();
            }

            // device setting
            ModbusDevSettSetValue();
        }

        /// <summary>
        /// Copies the common Modbus settings from rgCfg into the controls and selects the first
        /// enabled device. Period, delay and timeout are filled in that order because each later
        /// list is filtered by the period already selected.
        /// </summary>
        public void ModbusFillUI(RgConfig rgCfg)
        {
            // An unknown splitter byte in the config itself is reset to NO_SPLITTER, so the
            // dictionary lookup below cannot fail.
            if (!GlobalParam.dictSplitterInterface.ContainsKey(rgCfg.modbusCommon.splitter))
            {
                rgCfg.modbusCommon.splitter = (byte)GlobalParam.SplitterInterfaceEnum.NO_SPLITTER;
            }
            if (mCtlSplitterInterfaceVal.Items.Contains(GlobalParam.dictSplitterInterface[(int)rgCfg.modbusCommon.splitter]))
            {
                mCtlSplitterInterfaceVal.Text = GlobalParam.dictSplitterInterface[(int)rgCfg.modbusCommon.splitter];
            }
            // The protocol byte must be a dictProtocol key (0–3); the Dictionary indexer throws
            // otherwise. The text is set only if the protocol list offers it.
            if (mCtlProtocolVal.Items.Contains(dictProtocol[(int)rgCfg.modbusCommon.protocol]))
            {
                mCtlProtocolVal.Text = dictProtocol[(int)rgCfg.modbusCommon.protocol];
            }

            ServiceInternal.FillCombobox(GlobalParam.dictUartStandart.Where(x => x.Key == 1).Select(x => x.Value).ToArray(), mCtlUartStandartVal);
            mCtlUartStandartVal.Text = GlobalParam.dictUartStandart[1];
            // Values smaller than the sUartBaud length are read as an index into that table;
            // larger values are shown as the raw rate. RgVerifyAndSet stores the parsed rate, so
            // both forms occur.
            mCtlUartBaudrateVal.Text = rgCfg.modbusCommon.uartBaudrate < GlobalParam.sUartBaud.Length ? GlobalParam.sUartBaud[rgCfg.modbusCommon.uartBaudrate].ToString() : rgCfg.modbusCommon.uartBaudrate.ToString();
            GlobalParam.SetUartFormat(8, rgCfg.modbusCommon.uartParity, rgCfg.modbusCommon.uartStopbits, mCtlUartDataBitsVal, mCtlUartParityVal, mCtlUartStopBitsVal);

            // modbus dev setting, select 1 active
            mSetIdx = rgCfg.modbus.Select((x, i) => new { enabled = x.enabled, index = i }).FirstOrDefault(x => x.enabled)?.index ?? 0;
            mButtons.SelectedButtons(mButtons[mSetIdx]);

            SchType = (ScheduleSettings.SchType)rgCfg.arcSchedule.type;
            SchPeriod = rgCfg.arcSchedule.period;
            ComnType = (GlobalParam.ComnType)rgCfg.comnType;
            SplitterInterfaceType = (GlobalParam.SplitterInterfaceEnum)rgCfg.modbusCommon.splitter;
            RgFillPeriod(ComnType, SchType, SchPeriod, SplitterInterfaceType);
            // The period is stored in seconds when periodInSec is set, otherwise in minutes:
            // period 5 with the flag clear becomes 300, the "5 мин" entry.
            int Period = mRgCfg.modbusCommon.periodInSec ? mRgCfg.modbusCommon.period : mRgCfg.modbusCommon.period * 60;
            mCtlPeriodVal.Text = dictPeriod.GetValue(Period);

            RgFillDependsPeriod(mCtlDelayVal, dictDelay);
            mCtlDelayVal.Text = dictDelay.GetValue(mRgCfg.modbusCommon.delay);

            RgFillTimeout();
            mCtlTimeoutVal.Text = dictTimeout.GetValue(mRgCfg.modbusCommon.timeout);
        }

        /// <summary>
        /// Same flow as ModbusFillUI, but with UART standard entry 6 and no baud or frame values
        /// from the config. The splitter byte is not normalised first here.
        /// </summary>
        public void AAABB_xx6xxFillUI(RgConfig rgCfg)
        {
            if (mCtlSplitterInterfaceVal.Items.Contains(GlobalParam.dictSplitterInterface[(int)rgCfg.modbusCommon.splitter]))
            {
                mCtlSplitterInterfaceVal.Text = GlobalParam.dictSplitterInterface[(int)rgCfg.modbusCommon.splitter];
            }
            if (mCtlProtocolVal.Items.Contains(dictProtocol[(int)rgCfg.modbusCommon.protocol]))
            {
                mCtlProtocolVal.Text = dictProtocol[(int)rgCfg.modbusCommon.protocol];
            }

            ServiceInternal.FillCombobox(GlobalParam.dictUartStandart.Where(x => x.Key == 6).Select(x => x.Value).ToArray(), mCtlUartStandartVal);
            mCtlUartStandartVal.Text = GlobalParam.dictUartStandart[6];

            SchType = (ScheduleSettings.SchType)rgCfg.arcSchedule.type;
            SchPeriod = rgCfg.arcSchedule.period;
            ComnType = (GlobalParam.ComnType)rgCfg.comnType;
            SplitterInterfaceType = (GlobalParam.SplitterInterfaceEnum)rgCfg.modbusCommon.splitter;
            RgFillPeriod(ComnType, SchType, SchPeriod, SplitterInterfaceType);
            int Period = mRgCfg.modbusCommon.periodInSec ? mRgCfg.modbusCommon.period : mRgCfg.modbusCommon.period * 60;
            mCtlPeriodVal.Text = dictPeriod.GetValue(Period);

            RgFillDependsPeriod(mCtlDelayVal, dictDelay);
            mCtlDelayVal.Text = dictDelay.GetValue(mRgCfg.modbusCommon.delay);

            RgFillTimeout();
            mCtlTimeoutVal.Text = dictTimeout.GetValue(mRgCfg.modbusCommon.timeout);
        }

        /// <summary>
        /// Applies the fixed UART settings of the selected protocol; the 11599 and virtual types
        /// and plain ModBus RTU keep the current values.
        /// </summary>
        public void CustomFillUi()
        {
            if (IsAAABB_11599 || IsVirtual)
            {

            }
            else
            {
                int protocol = dictProtocol.GetKey(mCtlProtocolVal.Text);

                switch ((ModbusProtocolEnum)protocol)
                {
                    case ModbusProtocolEnum.Senson:
                        SensonFillUi();
                        break;
                    case ModbusProtocolEnum.SGBM:
                        SGBMFillUi();
                        break;
                    case ModbusProtocolEnum.ModBusRTU:
                        break;
                    case ModbusProtocolEnum.ModBusRTU_AquaMP:
                        ModbusRTU_AquaMPFillUi();
                        break;
                }
            }
        }

        /// <summary>
        /// Arranges controls for the device type, protocol and splitter; plain ModBus RTU and
        /// AquaMP differ only in which UART controls are editable.
        /// </summary>
        public void CustomView()
        {
            if (IsAAABB_11599)
            {

            }
            else if (IsVirtual)
            {
                VirtualCommonView();
            }
            else
            {
                int protocol = dictProtocol.GetKey(mCtlProtocolVal.Text);
                int splitter = GlobalParam.dictSplitterInterface.GetKey(mCtlSplitterInterfaceVal.Text);

                switch ((ModbusProtocolEnum)protocol)
                {
                    case ModbusProtocolEnum.Senson:
                        SensonSGBMCommonView(splitter);
                        break;
                    case ModbusProtocolEnum.SGBM:
                        SensonSGBMCommonView(splitter);
                        break;
                    case ModbusProtocolEnum.ModBusRTU:
                        ModbusRTUView();
                        break;
                    case ModbusProtocolEnum.ModBusRTU_AquaMP:
                        ModbusRTU_AquaMPView();
                        break;
                }
            }
        }

        /// <summary>
        /// Senson uses a fixed frame: baud table entry 3, 8 data bits and the fixed parity and
        /// stop-bit arguments; SensonSGBMCommonView makes these read-only.
        /// </summary>
        public void SensonFillUi()
        {
            mCtlUartBaudrateVal.Text = GlobalParam.sUartBaud[3].ToString();
            GlobalParam.SetUartFormat(8, 0, 1, mCtlUartDataBitsVal, mCtlUartParityVal, mCtlUartStopBitsVal);
        }

        public void SGBMFillUi()
        {
            mCtlUartBaudrateVal.Text = GlobalParam.sUartBaud[0].ToString();
            GlobalParam.SetUartFormat(8, 0, 1, mCtlUartDataBitsVal, mCtlUartParityVal, mCtlUartStopBitsVal);
        }

        /// <summary>
        /// DevicePanelVisibleCheck hides the common block for virtual devices, so the buttons take
        /// its place and the device panel follows directly below.
        /// </summary>
        public void VirtualCommonView()
        {
            mCtlPanelButtons.Top = mCtlCommon.Top;
            modbusDevSett.Top = mCtlPanelButtons.Top + mCtlPanelButtons.Height;
        }

        /// <summary>
        /// With the R1 TTL splitter only buttons 1 and 2 are shown, for two devices; otherwise the
        /// button row is hidden and the device panel moves up under the common block.
        /// </summary>
        public void SensonSGBMCommonView(int splitter)
        {
            mCtlUartBaudrateVal.Enabled = false;
            mCtlUartDataBitsVal.Enabled = false;
            mCtlUartParityVal.Enabled = false;
            mCtlUartStopBitsVal.Enabled = false;

            if (splitter == (int)GlobalParam.SplitterInterfaceEnum.R1_UART_TTL)
            {
                for (int i = 0; i < mButtons.Count(); i++)
                {
                    mButtons[i].Visible = (i < 2);
                }
                mCtlPanelButtons.Visible = true;
                modbusDevSett.Top = mCtlPanelButtons.Top + mCtlPanelButtons.Height;
            }
            else
            {
                for (int i = 0; i < mButtons.Count(); i++)
                {
                    mButtons[i].Visible = false;
                }
                mCtlPanelButtons.Visible = false;
                modbusDevSett.Top = mCtlCommon.Top + mCtlCommon.Height;
            }
        }

        /// <summary>
        /// Plain RTU lets the user change baud rate, parity and stop bits; data bits stay locked.
        /// </summary>
        public void ModbusRTUView()
        {
            mCtlUartBaudrateVal.Enabled = true;
            mCtlUartDataBitsVal.Enabled = false;
            mCtlUartParityVal.Enabled = true;
            mCtlUartStopBitsVal.Enabled = true;

            ModbusRTUCommonView();
        }

        /// <summary>
        /// AquaMP frame: baud table entry 3, 8 data bits, parity 0 and stop-bit argument 2.
        /// </summary>
        public void ModbusRTU_AquaMPFillUi()
        {
            mCtlUartBaudrateVal.Text = GlobalParam.sUartBaud[3].ToString();
            GlobalParam.SetUartFormat(8, 0, 2, mCtlUartDataBitsVal, mCtlUartParityVal, mCtlUartStopBitsVal);
        }

        public void ModbusRTU_AquaMPView()
        {
            // фиксированный кадр АКВА МП
            mCtlUartBaudrateVal.Enabled = false;
            mCtlUartDataBitsVal.Enabled = false;
            mCtlUartParityVal.Enabled = false;
            mCtlUartStopBitsVal.Enabled = false;

            ModbusRTUCommonView();
        }

        /// <summary>
        /// Only the first mButtons_Count (8) buttons are toggled, and the button row is hidden when
        /// CfgVersion does not support Modbus.
        /// </summary>
        public void ModbusRTUCommonView()
        {
            bool isModBusRTUSupported = GlobalParam.ModbusSupply(CfgVersion);
            mCtlPanelButtons.Visible = isModBusRTUSupported;
            for (int i = 0; i < mButtons_Count; i++)
            {
                mButtons[i].Visible = isModBusRTUSupported;
            }
            modbusDevSett.Top = mCtlPanelButtons.Top + mCtlPanelButtons.Height;
        }

        /// <summary>
        /// This device type gets a reduced page: no splitter, protocol, template buttons, UART
        /// group, button row or timeout, and a fixed RTU frame. The period and delay rows are
        /// restacked from the top with 5 px gaps: with 23 px combos the period sits at 5, the delay
        /// at 33, and the common block becomes 66 px high.
        /// </summary>
        public void AAABB_11599FillUI(RgConfig rgCfg)
        {
            mCtlSplitterInterfaceVal.Text = GlobalParam.dictSplitterInterface[(int)GlobalParam.SplitterInterfaceEnum.NO_SPLITTER];
            SplitterInterfaceVisible = false;
            mCtlSplitterInterfaceLbl.Visible = SplitterInterfaceVisible;
            mCtlSplitterInterfaceVal.Visible = SplitterInterfaceVisible;

            mCtlProtocolVal.Text = dictProtocol[(int)ModbusProtocolEnum.ModBusRTU];
            mCtlProtocolLbl.Visible = false;
            mCtlProtocolVal.Visible = false;

            ModbusOpenTemplateButton.Visible = false;
            ModbusSaveTemplateButton.Visible = false;

            ServiceInternal.FillCombobox(GlobalParam.dictUartStandart.Where(x => x.Key == 1).Select(x => x.Value).ToArray(), mCtlUartStandartVal);
            mCtlUartStandartVal.Text = GlobalParam.dictUartStandart[1];

            mCtlUartBaudrateVal.Text = GlobalParam.sUartBaud[3].ToString();
            GlobalParam.SetUartFormat(8, 0, 1, mCtlUartDataBitsVal, mCtlUartParityVal, mCtlUartStopBitsVal);

            mCtlUartGroup.Visible = false;

            mCtlPanelButtons.Visible = false;

            SchType = (ScheduleSettings.SchType)rgCfg.arcSchedule.type;
            SchPeriod = rgCfg.arcSchedule.period;
            ComnType = (GlobalParam.ComnType)rgCfg.comnType;
            SplitterInterfaceType = (GlobalParam.SplitterInterfaceEnum)rgCfg.modbusCommon.splitter;
            RgFillPeriod_AAABB_11599();
            int Period = mRgCfg.modbusCommon.periodInSec ? mRgCfg.modbusCommon.period : mRgCfg.modbusCommon.period * 60;
            mCtlPeriodVal.Text = dictPeriod.GetValue(Period);

            RgFillDependsPeriod(mCtlDelayVal, dictDelay);
            mCtlDelayVal.Text = dictDelay.GetValue(mRgCfg.modbusCommon.delay);

            RgFillTimeout();
            mCtlTimeoutVal.Text = dictTimeout.GetValue(mRgCfg.modbusCommon.timeout);
            mCtlTimeout.Visible = false;
            mCtlTimeoutVal.Visible = false;

            int top = 5;
            mCtlPeriodVal.Top = top;
            mCtlPeriod.Top = mCtlPeriodVal.Top + ((mCtlPeriodVal.Height - mCtlPeriod.Height) / 2);

            top = mCtlPeriodVal.Top + mCtlPeriodVal.Height + 5;
            // Delay can only be edited in manufacture mode; otherwise RgSetDelay11599DependsPeriod
            // chooses it.
            mCtlDelay.Enabled = Settings.Manufacture;
            mCtlDelayVal.Enabled = Settings.Manufacture;
            mCtlDelayVal.Top = top;
            mCtlDelay.Top = mCtlDelayVal.Top + ((mCtlDelayVal.Height - mCtlDelay.Height) / 2);

            top = mCtlDelayVal.Top + mCtlDelayVal.Height + 5;
            mCtlCommon.Height = top + 5;
            modbusDevSett.Top = mCtlCommon.Top + mCtlCommon.Height;
        }

        /// <summary>
        /// Loads device slot mSetIdx into the device panel; mSetIdx must be a valid index into
        /// mRgCfg.modbus.
        /// </summary>
        private void ModbusDevSettSetValue()
        {
            int protocol = dictProtocol.GetKey(mCtlProtocolVal.Text);
            modbusDevSett.SetValue(mSetIdx, mRgCfg.modbus[mSetIdx], protocol, FromFileItem, TemplateItem, IsAAABB_xx6xx, IsAAABB_11599);
        }

        /// <summary>
        /// Shows or hides the common block, button row, device panel and warning label for the
        /// device type and CfgVersion. It returns false when the device panels are hidden, and
        /// callers then skip CustomView. For Modbus devices a transparent channel schedule (type
        /// above 0) without common-version support hides everything and shows a message naming that
        /// schedule.
        /// </summary>
        private Boolean DevicePanelVisibleCheck(byte chnlSchedule_type)
        {
            Boolean isModBus = IsModbus && GlobalParam.ModbusSupply(CfgVersion);
            Boolean isSenson = IsAAABB_xx6xx && GlobalParam.SensonSupply(CfgVersion);

            if (IsAAABB_11599)
            {
                if (GlobalParam.AAABB_11599Supply(CfgVersion))
                {
                    mCtlCommon.Visible = true;
                    mCtlPanelButtons.Visible = false;
                    modbusDevSett.Visible = true;
                }
                else
                {
                    mCtlCommon.Visible = false;
                    mCtlPanelButtons.Visible = false;
                    modbusDevSett.Visible = false;

                    return false;
                }
            }
            else if (IsVirtual)
            {
                mCtlCommon.Visible = false;

                return true;
            }
            else if (isModBus)
            {
                if (chnlSchedule_type > 0 && !GlobalParam.IsCommonVersionSupply(CfgVersion))
                {
                    //version is incompatible
                    mCtlCommon.Visible = false;
                    mCtlPanelButtons.Visible = false;
                    modbusDevSett.Visible = false;

                    mCtlInformation.Height = mCtlCommon.Height;
                    mCtlInformation.Text = string.Format("Цифровые устройства недоступны, \r\nт.к. включен Прозрачный канал 1 (RS1-TCP1) \r\nрасписание опроса = '{0}'", ScheduleSettings.SchTypeDict[(ScheduleSettings.SchType)chnlSchedule_type]);
                    mCtlInformation.Visible = true;

                    return false;
                }
                else
                {
                    //version is compatible
                    mCtlCommon.Visible = true;
                    mCtlPanelButtons.Visible = true;
                    modbusDevSett.Visible = true;

                    mCtlInformation.Visible = false;
                }
            }
            else if (isSenson)
            {
                mCtlCommon.Visible = true;
                mCtlPanelButtons.Visible = false;
                modbusDevSett.Visible = true;

                mCtlInformation.Visible = false;
            }
            else
            {
                mCtlCommon.Visible = false;
                mCtlPanelButtons.Visible = false;
                modbusDevSett.Visible = false;
                mCtlInformation.Visible = false;

                return false;
            }
            return true;
        }

        /// <summary>
        /// Brings the config in line with the protocol after a change. If neither Modbus nor Senson
        /// is supported, every device and measurement is switched off and device 1 is shown. For
        /// Senson and SGBM only device 1's own flag and its first measurement's flag survive. With
        /// needSetAAABB_xx6xx on an xx6xx device behind the R1 TTL splitter, devices 1 and 2 and
        /// their first measurements are switched on. User-driven changes pass true;
        /// UpdateCfgVersion passes false.
        /// </summary>
        private void ModbusDevSettRefreshView(bool needSetAAABB_xx6xx)
        {
            if (IsAAABB_11599)
            {
            }
            else
            {
                int protocol = dictProtocol.GetKey(mCtlProtocolVal.Text);

                if ((!IsModbus || !GlobalParam.ModbusSupply(CfgVersion)) && (!IsAAABB_xx6xx || !GlobalParam.SensonSupply(CfgVersion)))
                {
                    AllModbusOff(mRgCfg);
                    mSetIdx = 0;
                    ModbusDevSettSetValue();
                }
                else
                {
                    if (protocol == (int)ModbusProtocolEnum.Senson || protocol == (int)ModbusProtocolEnum.SGBM)
                    {
                        mSetIdx = 0;
                        mButtons.SelectedButtons(mButtons[mSetIdx]);

                        bool modbusDev1Enabled = mRgCfg.modbus[0].enabled;
                        bool modbusDev1Meas1Enabled = mRgCfg.modbus[0].meas[0].enabled;
                        AllModbusOff(mRgCfg);
                        mRgCfg.modbus[0].enabled = modbusDev1Enabled;
                        mRgCfg.modbus[0].meas[0].enabled = modbusDev1Meas1Enabled;
                        // Reads the SplitterInterfaceType field, so the splitter handler must
                        // update it before calling here.
                        if (needSetAAABB_xx6xx && IsAAABB_xx6xx && SplitterInterfaceType == GlobalParam.SplitterInterfaceEnum.R1_UART_TTL)
                        {
                            mRgCfg.modbus[0].enabled = true;
                            mRgCfg.modbus[0].meas[0].enabled = true;
                            mRgCfg.modbus[1].enabled = true;
                            mRgCfg.modbus[1].meas[0].enabled = true;
                        }
                        for (int i = 0; i < mRgCfg.modbus.Length; i++)
                        {
                            mButtons[i].RefreshButtonIn(mButtons[i].Text, mRgCfg.modbus[i].enabled);
                        }
                    }

                    modbusDevSett.RefreshView(mSetIdx, mRgCfg.modbus[mSetIdx], protocol, IsAAABB_xx6xx, IsAAABB_11599);
                }
            }
        }

        /// <summary>
        /// Clears the enabled flag of every device and every measurement in place.
        /// </summary>
        private void AllModbusOff(RgConfig rgCfg)
        {
            for (int i = 0; i < rgCfg.modbus.Length; i++)
            {
                rgCfg.modbus[i].enabled = false;
                for (int j = 0; j < rgCfg.modbus[i].meas.Length; j++)
                {
                    rgCfg.modbus[i].meas[j].enabled = false;
                }
            }
        }

        public void TemplateFillUI(RgConfig rgCfg)
        {
        }

        /// <summary>
        /// Remote templates go to TemplateVerifyAndSet, which returns true without changing rgCfg;
        /// all other configs are read from the controls.
        /// </summary>
        public bool VerifyAndSet(ref RgConfig rgCfg, int ss, bool isSaving)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                return TemplateVerifyAndSet(ref rgCfg, ss);
            }
            else
            {
                return RgVerifyAndSet(ref rgCfg, ss, isSaving);
            }
        }

        /// <summary>
        /// Writes the controls into rgCfg, refilters the period-dependent lists, stores the device
        /// panel into its slot and finally applies the 32-parameter limit. It returns false only
        /// when that limit is exceeded, with the message in mValidatingError.
        /// </summary>
        private bool RgVerifyAndSet(ref RgConfig rgCfg, int ss, bool isSaving)
        {
            // common
            rgCfg.modbusCommon.splitter = (byte)GlobalParam.dictSplitterInterface.GetKey(mCtlSplitterInterfaceVal.Text);
            rgCfg.modbusCommon.protocol = (byte)dictProtocol.GetKey(mCtlProtocolVal.Text);
            rgCfg.modbusCommon.uartType = (byte)GlobalParam.dictUartStandart.GetKey(mCtlUartStandartVal.Text);
            rgCfg.modbusCommon.uartBaudrate = Int32.Parse(mCtlUartBaudrateVal.Text);
            // The data-bits items are "6","7","8", so index plus 6 is the bit count.
            rgCfg.modbusCommon.uartDatabits = (byte)(mCtlUartDataBitsVal.SelectedIndex + 6);
            rgCfg.modbusCommon.uartParity = (byte)Array.IndexOf(GlobalParam.sUartParity, mCtlUartParityVal.Text);
            // Stop bits are stored as 1 for the first item and 3 for any other, the same encoding
            // ModbusFillUI passes back to SetUartFormat.
            rgCfg.modbusCommon.uartStopbits = (byte)(mCtlUartStopBitsVal.SelectedIndex == 0 ? 1 : 3);

            int period = 60;

            if (IsAAABB_11599)
            {
                // For this device type the archive schedule follows the poll period. Below one
                // hour it is NcountThruDay with period 60; otherwise the period in minutes, e.g.
                // 7200 s becomes 120. A full day (86400 s, 1440 minutes) switches the type to 1
                // instead.
                period = dictPeriod.GetKey(mCtlPeriodVal.Text, true);

                if (period < 3600)
                {
                    rgCfg.arcSchedule.type = (byte)ScheduleSettings.SchType.NcountThruDay;
                    rgCfg.arcSchedule.period = 60;
                }
                else
                {
                    UInt16 SchPeriodNew = (UInt16)(period / 60);

                    if (SchPeriodNew < 1440)
                    {
                        rgCfg.arcSchedule.period = SchPeriodNew;
                        rgCfg.arcSchedule.type = (byte)ScheduleSettings.SchType.NcountThruDay;
                    }
                    else
                    {
                        rgCfg.arcSchedule.type = 1;
                    }
                }

                // When saving as a non-manufacture user the delay is forced by the same 10 s rule
                // as RgSetDelay11599DependsPeriod.
                if (!Settings.Manufacture & isSaving)
                {
                    if (period <= 10)
                    {
                        mCtlDelayVal.Text = dictDelay[0xFFFF];
                    }
                    else
                    {
                        mCtlDelayVal.Text = dictDelay[1000];
                    }
                }
            }
            else
            {
                SchType = (ScheduleSettings.SchType)rgCfg.arcSchedule.type;
                SchPeriod = rgCfg.arcSchedule.period;
                ComnType = (GlobalParam.ComnType)rgCfg.comnType;
                SplitterInterfaceType = (GlobalParam.SplitterInterfaceEnum)rgCfg.modbusCommon.splitter;

                // Refilling before reading clamps the period, delay and timeout to what the
                // current schedule and splitter allow.
                RgFillPeriod(ComnType, SchType, SchPeriod, SplitterInterfaceType);

                RgFillDelay();
                RgFillTimeout();

                period = dictPeriod.GetKey(mCtlPeriodVal.Text, true);
            }

            // Periods under 60 s are stored in seconds, others in minutes: 30 s stays 30 with the
            // flag set, 300 s becomes 5 with the flag clear.
            rgCfg.modbusCommon.periodInSec = period < 60;
            rgCfg.modbusCommon.period = (ushort)(rgCfg.modbusCommon.periodInSec ? period : (period /= 60));
            rgCfg.modbusCommon.delay = (ushort)dictDelay.GetKey(mCtlDelayVal.Text);
            rgCfg.modbusCommon.timeout = (ushort)dictTimeout.GetKey(mCtlTimeoutVal.Text);


            // dev setting
            if (mSetIdx > -1)
            {
                // The device panel holds only the selected device, so its values are copied into
                // that slot here.
                rgCfg.modbus[mSetIdx] = modbusDevSett.GetValue();
            }
            // With the R1 TTL splitter and device 1 selected, device 2's first measurement gets
            // fixed addressing and format, plus a type and unit chosen by the Senson or SGBM
            // protocol.
            if (mSetIdx == 0 && rgCfg.modbusCommon.splitter == (byte)GlobalParam.SplitterInterfaceEnum.R1_UART_TTL)
            {
                rgCfg.modbus[1].meas[0].fmt = 0;
                rgCfg.modbus[1].meas[0].addr = 1;
                rgCfg.modbus[1].meas[0].typeReg = 0;
                rgCfg.modbus[1].meas[0].bigEnd = 0;

                if (rgCfg.modbusCommon.protocol == (byte)ModbusProtocolEnum.Senson)
                {
                    rgCfg.modbus[1].meas[0].type = 12;
                    rgCfg.modbus[1].meas[0].unit = 6;
                }
                else if (rgCfg.modbusCommon.protocol == (byte)ModbusProtocolEnum.SGBM)
                {
                    rgCfg.modbus[1].meas[0].type = 11;
                    rgCfg.modbus[1].meas[0].unit = 1;
                }
            }

            if (!IsVirtual)
            {
                // With digital devices on and no common-version support, the transparent channel
                // schedule is switched off, matching the case DevicePanelVisibleCheck reports.
                if ((RgConfig.IsModbus(uin) && GlobalParam.ModbusSupply(CfgVersion) || RgConfig.IsAAABB_xx6xx(uin) && GlobalParam.SensonSupply(CfgVersion)) && rgCfg.IsModbusOn())
                {
                    //if version is incompatible
                    if (!GlobalParam.IsCommonVersionSupply(CfgVersion))
                    {
                        rgCfg.chnlSchedule.type = 0;
                    }
                }
            }

            //verify
            if (!CheckModbusParameterCount(uin, ss, rgCfg, ref mValidatingError))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only Modbus units on firmware where IsModbusPorogEnable(ss) is true are limited, to 32
        /// enabled measurements. Example: three enabled devices with 12 enabled measurements each
        /// give 36 and fail; the message reports the count.
        /// </summary>
        public static bool CheckModbusParameterCount(string uin, int ss, RgConfig rgCfg, ref string validatingError)
        {
            if (RgConfig.IsModbus(uin))
            {
                if (RgConfig.IsModbusPorogEnable(ss))
                {
                    int ModbusParameterCount = GetModbusParameterCount(rgCfg);

                    if (ModbusParameterCount > 32)
                    {
                        validatingError = $"Для версии ПО 1200-60, 1290-95, 4D02-10 и старше допустимо включать не более 32 цифровых параметров на вкладке 'Цифровые устройства', сейчас включено {ModbusParameterCount}.";
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Counts enabled measurements of enabled devices only; measurements of a disabled device
        /// are not counted even if flagged.
        /// </summary>
        private static int GetModbusParameterCount(RgConfig rgCfg)
        {
            int ModbusParameterCount = 0;

            for (Int32 i = 0; i < rgCfg.modbus.Length; i++)
            {
                if (rgCfg.modbus[i].enabled)
                {
                    for (int j = 0; j < rgCfg.modbus[i].meas.Length; j++)
                    {
                        if (rgCfg.modbus[i].meas[j].enabled)
                        {
                            ModbusParameterCount++;
                        }
                    }
                }
            }

            return ModbusParameterCount;
        }

        private bool TemplateVerifyAndSet(ref RgConfig rgCfg, int ss)
        {
            return true;
        }

        /// <summary>
        /// The panel's current values are saved into the old slot before switching, or edits to
        /// that device would be lost; clicking the selected button does nothing.
        /// </summary>
        private void DeviceButton_Click(object sender, EventArgs e)
        {
            Int32 idx = mButtons.IndexOf(sender as Button);

            // Ничего не поменялось?
            if (idx == mSetIdx)
            {
                return;
            }
            else
            {
                if (mSetIdx > -1)
                {
                    mRgCfg.modbus[mSetIdx] = modbusDevSett.GetValue();
                }

                mSetIdx = idx;

                mButtons.SelectedButtons(sender);

                ModbusDevSettSetValue();
            }
        }

        /// <summary>
        /// A new period changes which delays and timeouts are allowed, so those lists are
        /// refiltered; this device type has no visible timeout, so it refilters only the delay.
        /// </summary>
        private void mCtlPeriodVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inited)
            {
                return;
            }

            if (!(cfgTemplateParams?.IsRemoteCfgTemplate ?? false))
            {
                if (IsAAABB_11599)
                {
                    RgFillDelay();
                }
                else
                {
                    RgFillDelay();
                    RgFillTimeout();
                }
            }
        }

        public void SetStyle()
        {
            foreach (Button lButton in mButtons)
            {
                FactoryStylized.ControlEvent(lButton);
            }

            FactoryStylized.ControlEvent(mCtlSplitterInterfaceVal);
            FactoryStylized.ControlEvent(mCtlProtocolVal);
            FactoryStylized.ControlEvent(mCtlUartStandartVal);
            FactoryStylized.ControlEvent(mCtlUartBaudrateVal);
            FactoryStylized.ControlEvent(mCtlUartDataBitsVal);
            FactoryStylized.ControlEvent(mCtlUartParityVal);
            FactoryStylized.ControlEvent(mCtlUartStopBitsVal);
            FactoryStylized.ControlEvent(mCtlPeriodVal);
            FactoryStylized.ControlEvent(mCtlDelayVal);
            FactoryStylized.ControlEvent(mCtlTimeoutVal);
        }

        /// <summary>
        /// id indexes mButtons directly, so it must be in 0..15.
        /// </summary>
        private void ChannelOnOffChangedInternal(Int32 id, Boolean enabled)
        {
            mButtons[id].RefreshButtonIn(mButtons[id].Text, enabled);
        }

        #region Verify

        /// <summary>
        /// Order matters: fixed UART values are applied first, then their controls are enabled or
        /// locked, then the device flags are adjusted for the new protocol.
        /// </summary>
        private void mCtlProtocolVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inited)
            {
                return;
            }

            CustomFillUi();
            CustomView();

            ModbusDevSettRefreshView(true);
        }

        #endregion

        /// <summary>
        /// The version is stored and forwarded before the inited check, so it is current when
        /// FillUI later runs. After FillUI it refills the protocol and splitter lists and adjusts
        /// measurement byte-order values.
        /// </summary>
        public void UpdateCfgVersion(int newVersion)
        {
            CfgVersion = newVersion;
            modbusDevSett.UpdateCfgVersion(newVersion);
            if (!inited)
            {
                return;
            }

            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                return;
            }

            RgFillSplitterInterface();
            RgFillModbusProtocol();

            for (int i = 0; i < mRgCfg.modbus.Length; i++)
            {
                for (int j = 0; j < mRgCfg.modbus[i].meas.Length; j++)
                {
                    // For versions below 49, byte-order values above 1 drop by 2 (3 becomes 1, 2
                    // becomes 0), and float IEEE measurements with value 0 become 1.
                    if (CfgVersion < 49)
                    {
                        if (mRgCfg.modbus[i].meas[j].bigEnd > 1)
                        {
                            mRgCfg.modbus[i].meas[j].bigEnd -= 2;
                        }
                        else if (mRgCfg.modbus[i].meas[j].fmt == (int)GlobalParam.ModbusDataFormatEnum.FloatIEEE && mRgCfg.modbus[i].meas[j].bigEnd == 0)
                        {
                            mRgCfg.modbus[i].meas[j].bigEnd = 1;
                        }
                    }
                }
            }

            CustomFillUi();
            if (DevicePanelVisibleCheck(mRgCfg.chnlSchedule.type))
            {
                CustomView();
            }
            ModbusDevSettRefreshView(false);
        }

        private void ModbusOpenTemplateButton_Click(object sender, EventArgs e)
        {
            OpenModbusTemplateFile();
        }

        /// <summary>
        /// The parity list is refilled from a mask chosen by the data-bits index; this handler has
        /// no inited guard.
        /// </summary>
        private void mCtlUartDataBitsVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServiceInternal.FillComboBox(mCtlUartParityVal, GlobalParam.sUartParity, GlobalParam.sDBitsParityMask[mCtlUartDataBitsVal.SelectedIndex]);
        }

        private void ModbusSaveTemplateButton_Click(object sender, EventArgs e)
        {
            SaveModbusTemplateToFile();
        }

        private void OpenModbusTemplateFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog()
            {
                Filter = "All Files (*.*)|*.*",
                FilterIndex = 1,
                CheckFileExists = true,
                RestoreDirectory = true
            };

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                LoadModbusTemplateFromFile(openFileDialog.FileName);
            }
        }

        /// <summary>
        /// A non-manufacture user cannot write into the factory template directory or its
        /// subdirectories; the path prefix is compared case-insensitively.
        /// </summary>
        private void SaveModbusTemplateToFile()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                Filter = "All Files (*.template)|*.template",
                FilterIndex = 1,
                RestoreDirectory = true,
                AddExtension = true,
                DefaultExt = "template",
                OverwritePrompt = true
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string dirName = Path.GetDirectoryName(saveFileDialog.FileName);

                if (!Settings.Manufacture && dirName.StartsWith(GlobalParam.ModbusTemplateFactoryPath, StringComparison.InvariantCultureIgnoreCase))
                {
                    FormMessageBox.Show($"Запись в каталог '{GlobalParam.ModbusTemplateFactoryPath}' и его подкаталоги не разрешена.", FormMessageBoxButtons.OK);
                }
                else
                {
                    WriteModbusTemplateToFile(saveFileDialog.FileName);

                    FormMessageBox.Show($"Шаблон '{Path.GetFileName(saveFileDialog.FileName)}' успешно сохранен.", FormMessageBoxButtons.OK);
                }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string msg = $"Настройка опроса цифровых датчиков, счётчиков, контроллеров,{Environment.NewLine}подключенных к устройству {"PRIROTEC"} по RS-485 ModBus RTU.";

            FormMessageBox.Show(msg, "Справка");
        }

        /// <summary>
        /// The splitter affects the allowed periods (RS232 drops sub-minute ones), the visible
        /// buttons and the device flags, so all three are redone here.
        /// </summary>
        private void mCtlSplitterInterfaceVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inited)
            {
                return;
            }

            SplitterInterfaceType = (GlobalParam.SplitterInterfaceEnum)GlobalParam.dictSplitterInterface.GetKey(mCtlSplitterInterfaceVal.Text);
            RgFillPeriod(ComnType, SchType, SchPeriod, SplitterInterfaceType);

            // перерисовка контролов
            CustomView();
            ModbusDevSettRefreshView(true);
        }

        /// <summary>
        /// The loaded template replaces the common settings and the device array of mRgCfg, then
        /// RgFillUI redraws them; inited stays true during this refill.
        /// </summary>
        private void LoadModbusTemplateFromFile(string fileName)
        {
            ModbusTemplate modbusTemplate = Serializer.Deserialize<ModbusTemplate>(fileName);
            mRgCfg.modbusCommon = modbusTemplate.modbusCommon;
            mRgCfg.modbus = modbusTemplate.modbus;

            RgFillUI();
        }

        /// <summary>
        /// RgVerifyAndSet runs first so the file holds the current control values; CfgVersion is
        /// passed as its ss argument.
        /// </summary>
        private void WriteModbusTemplateToFile(string fileName)
        {
            RgVerifyAndSet(ref mRgCfg, CfgVersion, true);

            ModbusTemplate modbusTemplate = new ModbusTemplate()
            {
                modbus = mRgCfg.modbus,
                modbusCommon = mRgCfg.modbusCommon
            };

            Serializer.Serialize(modbusTemplate, fileName);
        }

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
        /// The designer puts placeholder items into the period and timeout combos; the constructor
        /// and the fill methods replace them at run time, so those designer lists are never used
        /// for selection.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mCtlDelay = new System.Windows.Forms.Label();
            this.mCtlTimeout = new System.Windows.Forms.Label();
            this.mCtlCommon = new System.Windows.Forms.Panel();
            this.mCtlSplitterInterfaceVal = new Custom_UC.ColorComboBox();
            this.mCtlSplitterInterfaceLbl = new System.Windows.Forms.Label();
            this.ModbusSaveTemplateButton = new System.Windows.Forms.Button();
            this.ModbusOpenTemplateButton = new System.Windows.Forms.Button();
            this.mCtlUartGroup = new System.Windows.Forms.GroupBox();
            this.mCtlUartStandartLbl = new System.Windows.Forms.Label();
            this.mCtlUartStandartVal = new Custom_UC.ColorComboBox();
            this.mCtlUartParityVal = new Custom_UC.ColorComboBox();
            this.mCtlUartBaudrateVal = new Custom_UC.ColorComboBox();
            this.mCtlUartStopBitsVal = new Custom_UC.ColorComboBox();
            this.mCtlUartDataBitsVal = new Custom_UC.ColorComboBox();
            this.mCtlPeriodVal = new Custom_UC.ColorComboBox();
            this.mCtlPeriod = new System.Windows.Forms.Label();
            this.mCtlProtocolVal = new Custom_UC.ColorComboBox();
            this.mCtlProtocolLbl = new System.Windows.Forms.Label();
            this.mCtlTimeoutVal = new Custom_UC.ColorComboBox();
            this.mCtlDelayVal = new Custom_UC.ColorComboBox();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mCtlPanelButtons = new System.Windows.Forms.Panel();
            this.ModbusDev14Button = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.ModbusDev16Button = new System.Windows.Forms.Button();
            this.ModbusDev8Button = new System.Windows.Forms.Button();
            this.ModbusDev15Button = new System.Windows.Forms.Button();
            this.ModbusDev7Button = new System.Windows.Forms.Button();
            this.ModbusDev13Button = new System.Windows.Forms.Button();
            this.ModbusDev12Button = new System.Windows.Forms.Button();
            this.ModbusDev11Button = new System.Windows.Forms.Button();
            this.ModbusDev10Button = new System.Windows.Forms.Button();
            this.ModbusDev9Button = new System.Windows.Forms.Button();
            this.ModbusDev6Button = new System.Windows.Forms.Button();
            this.ModbusDev5Button = new System.Windows.Forms.Button();
            this.ModbusDev4Button = new System.Windows.Forms.Button();
            this.ModbusDev3Button = new System.Windows.Forms.Button();
            this.ModbusDev2Button = new System.Windows.Forms.Button();
            this.ModbusDev1Button = new System.Windows.Forms.Button();
            this.mCtlInformation = new System.Windows.Forms.Label();
            this.modbusDevSett = new brilavio.Controls.ModbusDeviceMclCfgPanel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.labelTabName = new System.Windows.Forms.Label();
            this.mCtlCommon.SuspendLayout();
            this.mCtlUartGroup.SuspendLayout();
            this.mCtlPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlDelay
            // 
            this.mCtlDelay.AutoSize = true;
            this.mCtlDelay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlDelay.Location = new System.Drawing.Point(8, 176);
            this.mCtlDelay.Name = "mCtlDelay";
            this.mCtlDelay.Size = new System.Drawing.Size(149, 17);
            this.mCtlDelay.TabIndex = 0;
            this.mCtlDelay.Text = "Задержка измерения";
            // 
            // mCtlTimeout
            // 
            this.mCtlTimeout.AutoSize = true;
            this.mCtlTimeout.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlTimeout.Location = new System.Drawing.Point(8, 150);
            this.mCtlTimeout.Name = "mCtlTimeout";
            this.mCtlTimeout.Size = new System.Drawing.Size(125, 17);
            this.mCtlTimeout.TabIndex = 0;
            this.mCtlTimeout.Text = "Ожидание ответа";
            // 
            // mCtlCommon
            // 
            this.mCtlCommon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlCommon.Controls.Add(this.mCtlSplitterInterfaceVal);
            this.mCtlCommon.Controls.Add(this.mCtlSplitterInterfaceLbl);
            this.mCtlCommon.Controls.Add(this.ModbusSaveTemplateButton);
            this.mCtlCommon.Controls.Add(this.ModbusOpenTemplateButton);
            this.mCtlCommon.Controls.Add(this.mCtlUartGroup);
            this.mCtlCommon.Controls.Add(this.mCtlPeriodVal);
            this.mCtlCommon.Controls.Add(this.mCtlPeriod);
            this.mCtlCommon.Controls.Add(this.mCtlProtocolVal);
            this.mCtlCommon.Controls.Add(this.mCtlProtocolLbl);
            this.mCtlCommon.Controls.Add(this.mCtlTimeoutVal);
            this.mCtlCommon.Controls.Add(this.mCtlTimeout);
            this.mCtlCommon.Controls.Add(this.mCtlDelay);
            this.mCtlCommon.Controls.Add(this.mCtlDelayVal);
            this.mCtlCommon.Location = new System.Drawing.Point(0, 30);
            this.mCtlCommon.Name = "mCtlCommon";
            this.mCtlCommon.Size = new System.Drawing.Size(528, 200);
            this.mCtlCommon.TabIndex = 0;
            // 
            // mCtlSplitterInterfaceVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlSplitterInterfaceVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlSplitterInterfaceVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlSplitterInterfaceVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSplitterInterfaceVal.FormattingEnabled = true;
            this.mCtlSplitterInterfaceVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlSplitterInterfaceVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlSplitterInterfaceVal.Location = new System.Drawing.Point(11, 22);
            this.mCtlSplitterInterfaceVal.Name = "mCtlSplitterInterfaceVal";
            this.mCtlSplitterInterfaceVal.Size = new System.Drawing.Size(372, 23);
            this.mCtlSplitterInterfaceVal.TabIndex = 48;
            this.mCtlSplitterInterfaceVal.SelectedIndexChanged += new System.EventHandler(this.mCtlSplitterInterfaceVal_SelectedIndexChanged);
            // 
            // mCtlSplitterInterfaceLbl
            // 
            this.mCtlSplitterInterfaceLbl.AutoSize = true;
            this.mCtlSplitterInterfaceLbl.Location = new System.Drawing.Point(8, 3);
            this.mCtlSplitterInterfaceLbl.Name = "mCtlSplitterInterfaceLbl";
            this.mCtlSplitterInterfaceLbl.Size = new System.Drawing.Size(366, 17);
            this.mCtlSplitterInterfaceLbl.TabIndex = 47;
            this.mCtlSplitterInterfaceLbl.Text = "Разветвитель интерфейса (для логгеров типа R1, R2)";
            // 
            // ModbusSaveTemplateButton
            // 
            this.ModbusSaveTemplateButton.FlatAppearance.BorderSize = 0;
            this.ModbusSaveTemplateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusSaveTemplateButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusSaveTemplateButton.Location = new System.Drawing.Point(386, 47);
            this.ModbusSaveTemplateButton.Name = "ModbusSaveTemplateButton";
            this.ModbusSaveTemplateButton.Size = new System.Drawing.Size(140, 25);
            this.ModbusSaveTemplateButton.TabIndex = 46;
            this.ModbusSaveTemplateButton.Tag = "";
            this.ModbusSaveTemplateButton.Text = "сохранить шаблон";
            this.ModbusSaveTemplateButton.UseVisualStyleBackColor = false;
            this.ModbusSaveTemplateButton.Click += new System.EventHandler(this.ModbusSaveTemplateButton_Click);
            // 
            // ModbusOpenTemplateButton
            // 
            this.ModbusOpenTemplateButton.FlatAppearance.BorderSize = 0;
            this.ModbusOpenTemplateButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusOpenTemplateButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusOpenTemplateButton.Location = new System.Drawing.Point(386, 21);
            this.ModbusOpenTemplateButton.Name = "ModbusOpenTemplateButton";
            this.ModbusOpenTemplateButton.Size = new System.Drawing.Size(140, 25);
            this.ModbusOpenTemplateButton.TabIndex = 45;
            this.ModbusOpenTemplateButton.Tag = "";
            this.ModbusOpenTemplateButton.Text = "открыть шаблон";
            this.ModbusOpenTemplateButton.UseVisualStyleBackColor = false;
            this.ModbusOpenTemplateButton.Click += new System.EventHandler(this.ModbusOpenTemplateButton_Click);
            // 
            // mCtlUartGroup
            // 
            this.mCtlUartGroup.Controls.Add(this.mCtlUartStandartLbl);
            this.mCtlUartGroup.Controls.Add(this.mCtlUartStandartVal);
            this.mCtlUartGroup.Controls.Add(this.mCtlUartParityVal);
            this.mCtlUartGroup.Controls.Add(this.mCtlUartBaudrateVal);
            this.mCtlUartGroup.Controls.Add(this.mCtlUartStopBitsVal);
            this.mCtlUartGroup.Controls.Add(this.mCtlUartDataBitsVal);
            this.mCtlUartGroup.Location = new System.Drawing.Point(3, 72);
            this.mCtlUartGroup.Name = "mCtlUartGroup";
            this.mCtlUartGroup.Size = new System.Drawing.Size(519, 46);
            this.mCtlUartGroup.TabIndex = 36;
            this.mCtlUartGroup.TabStop = false;
            this.mCtlUartGroup.Text = "UART";
            // 
            // mCtlUartStandartLbl
            // 
            this.mCtlUartStandartLbl.AutoSize = true;
            this.mCtlUartStandartLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlUartStandartLbl.Location = new System.Drawing.Point(5, 19);
            this.mCtlUartStandartLbl.Name = "mCtlUartStandartLbl";
            this.mCtlUartStandartLbl.Size = new System.Drawing.Size(71, 17);
            this.mCtlUartStandartLbl.TabIndex = 0;
            this.mCtlUartStandartLbl.Text = "Стандарт";
            // 
            // mCtlUartStandartVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlUartStandartVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUartStandartVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUartStandartVal.Enabled = false;
            this.mCtlUartStandartVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlUartStandartVal.FormattingEnabled = true;
            this.mCtlUartStandartVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUartStandartVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUartStandartVal.Location = new System.Drawing.Point(79, 16);
            this.mCtlUartStandartVal.Name = "mCtlUartStandartVal";
            this.mCtlUartStandartVal.Size = new System.Drawing.Size(133, 23);
            this.mCtlUartStandartVal.TabIndex = 7;
            // 
            // mCtlUartParityVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlUartParityVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUartParityVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUartParityVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlUartParityVal.FormattingEnabled = true;
            this.mCtlUartParityVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUartParityVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUartParityVal.Location = new System.Drawing.Point(388, 16);
            this.mCtlUartParityVal.Name = "mCtlUartParityVal";
            this.mCtlUartParityVal.Size = new System.Drawing.Size(55, 23);
            this.mCtlUartParityVal.TabIndex = 10;
            // 
            // mCtlUartBaudrateVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlUartBaudrateVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUartBaudrateVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUartBaudrateVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlUartBaudrateVal.FormattingEnabled = true;
            this.mCtlUartBaudrateVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUartBaudrateVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUartBaudrateVal.Location = new System.Drawing.Point(224, 16);
            this.mCtlUartBaudrateVal.Name = "mCtlUartBaudrateVal";
            this.mCtlUartBaudrateVal.Size = new System.Drawing.Size(91, 23);
            this.mCtlUartBaudrateVal.TabIndex = 8;
            // 
            // mCtlUartStopBitsVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlUartStopBitsVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUartStopBitsVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUartStopBitsVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlUartStopBitsVal.FormattingEnabled = true;
            this.mCtlUartStopBitsVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUartStopBitsVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUartStopBitsVal.Items.AddRange(new object[] {
            "1",
            "2"});
            this.mCtlUartStopBitsVal.Location = new System.Drawing.Point(451, 16);
            this.mCtlUartStopBitsVal.Name = "mCtlUartStopBitsVal";
            this.mCtlUartStopBitsVal.Size = new System.Drawing.Size(55, 23);
            this.mCtlUartStopBitsVal.TabIndex = 11;
            // 
            // mCtlUartDataBitsVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlUartDataBitsVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUartDataBitsVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUartDataBitsVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlUartDataBitsVal.FormattingEnabled = true;
            this.mCtlUartDataBitsVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUartDataBitsVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUartDataBitsVal.Items.AddRange(new object[] {
            "6",
            "7",
            "8"});
            this.mCtlUartDataBitsVal.Location = new System.Drawing.Point(325, 16);
            this.mCtlUartDataBitsVal.Name = "mCtlUartDataBitsVal";
            this.mCtlUartDataBitsVal.Size = new System.Drawing.Size(55, 23);
            this.mCtlUartDataBitsVal.TabIndex = 9;
            this.mCtlUartDataBitsVal.SelectedIndexChanged += new System.EventHandler(this.mCtlUartDataBitsVal_SelectedIndexChanged);
            // 
            // mCtlPeriodVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlPeriodVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlPeriodVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlPeriodVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlPeriodVal.FormattingEnabled = true;
            this.mCtlPeriodVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlPeriodVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlPeriodVal.IntegralHeight = false;
            this.mCtlPeriodVal.Items.AddRange(new object[] {
            "50 мс",
            "100 мс",
            "200 мс",
            "1 сек",
            "5 сек",
            "10 сек",
            "20 сек",
            "30 сек",
            "55 сек",
            "Источник постоянно ВКЛ."});
            this.mCtlPeriodVal.Location = new System.Drawing.Point(173, 121);
            this.mCtlPeriodVal.Name = "mCtlPeriodVal";
            this.mCtlPeriodVal.Size = new System.Drawing.Size(210, 23);
            this.mCtlPeriodVal.TabIndex = 30;
            this.mCtlPeriodVal.SelectedIndexChanged += new System.EventHandler(this.mCtlPeriodVal_SelectedIndexChanged);
            // 
            // mCtlPeriod
            // 
            this.mCtlPeriod.AutoSize = true;
            this.mCtlPeriod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlPeriod.Location = new System.Drawing.Point(8, 124);
            this.mCtlPeriod.Name = "mCtlPeriod";
            this.mCtlPeriod.Size = new System.Drawing.Size(114, 17);
            this.mCtlPeriod.TabIndex = 29;
            this.mCtlPeriod.Text = "Частота опроса";
            // 
            // mCtlProtocolVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlProtocolVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlProtocolVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlProtocolVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlProtocolVal.FormattingEnabled = true;
            this.mCtlProtocolVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlProtocolVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlProtocolVal.Location = new System.Drawing.Point(81, 48);
            this.mCtlProtocolVal.Name = "mCtlProtocolVal";
            this.mCtlProtocolVal.Size = new System.Drawing.Size(302, 23);
            this.mCtlProtocolVal.TabIndex = 28;
            this.mCtlProtocolVal.SelectedIndexChanged += new System.EventHandler(this.mCtlProtocolVal_SelectedIndexChanged);
            // 
            // mCtlProtocolLbl
            // 
            this.mCtlProtocolLbl.AutoSize = true;
            this.mCtlProtocolLbl.Location = new System.Drawing.Point(8, 51);
            this.mCtlProtocolLbl.Name = "mCtlProtocolLbl";
            this.mCtlProtocolLbl.Size = new System.Drawing.Size(72, 17);
            this.mCtlProtocolLbl.TabIndex = 27;
            this.mCtlProtocolLbl.Text = "Протокол";
            // 
            // mCtlTimeoutVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlTimeoutVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTimeoutVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTimeoutVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTimeoutVal.FormattingEnabled = true;
            this.mCtlTimeoutVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTimeoutVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTimeoutVal.IntegralHeight = false;
            this.mCtlTimeoutVal.Items.AddRange(new object[] {
            "50 мс",
            "100 мс",
            "200 мс",
            "1 сек",
            "5 сек",
            "10 сек",
            "20 сек",
            "30 сек",
            "55 сек",
            "Источник постоянно ВКЛ."});
            this.mCtlTimeoutVal.Location = new System.Drawing.Point(172, 147);
            this.mCtlTimeoutVal.Name = "mCtlTimeoutVal";
            this.mCtlTimeoutVal.Size = new System.Drawing.Size(211, 23);
            this.mCtlTimeoutVal.TabIndex = 4;
            // 
            // mCtlDelayVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlDelayVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlDelayVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlDelayVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlDelayVal.FormattingEnabled = true;
            this.mCtlDelayVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlDelayVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlDelayVal.IntegralHeight = false;
            this.mCtlDelayVal.Location = new System.Drawing.Point(172, 173);
            this.mCtlDelayVal.Name = "mCtlDelayVal";
            this.mCtlDelayVal.Size = new System.Drawing.Size(211, 23);
            this.mCtlDelayVal.TabIndex = 3;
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
            // mCtlPanelButtons
            // 
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev14Button);
            this.mCtlPanelButtons.Controls.Add(this.label1);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev16Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev8Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev15Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev7Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev13Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev12Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev11Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev10Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev9Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev6Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev5Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev4Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev3Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev2Button);
            this.mCtlPanelButtons.Controls.Add(this.ModbusDev1Button);
            this.mCtlPanelButtons.Location = new System.Drawing.Point(0, 230);
            this.mCtlPanelButtons.Name = "mCtlPanelButtons";
            this.mCtlPanelButtons.Size = new System.Drawing.Size(528, 50);
            this.mCtlPanelButtons.TabIndex = 44;
            // 
            // ModbusDev14Button
            // 
            this.ModbusDev14Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev14Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev14Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev14Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev14Button.Location = new System.Drawing.Point(419, 21);
            this.ModbusDev14Button.Name = "ModbusDev14Button";
            this.ModbusDev14Button.Size = new System.Drawing.Size(30, 25);
            this.ModbusDev14Button.TabIndex = 63;
            this.ModbusDev14Button.Tag = "";
            this.ModbusDev14Button.Text = "14";
            this.ModbusDev14Button.UseVisualStyleBackColor = false;
            this.ModbusDev14Button.Visible = false;
            this.ModbusDev14Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(8, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(164, 17);
            this.label1.TabIndex = 62;
            this.label1.Text = "Доступные устройства:";
            // 
            // ModbusDev16Button
            // 
            this.ModbusDev16Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev16Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev16Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev16Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev16Button.Location = new System.Drawing.Point(489, 21);
            this.ModbusDev16Button.Name = "ModbusDev16Button";
            this.ModbusDev16Button.Size = new System.Drawing.Size(30, 25);
            this.ModbusDev16Button.TabIndex = 61;
            this.ModbusDev16Button.Tag = "";
            this.ModbusDev16Button.Text = "16";
            this.ModbusDev16Button.UseVisualStyleBackColor = false;
            this.ModbusDev16Button.Visible = false;
            this.ModbusDev16Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev8Button
            // 
            this.ModbusDev8Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev8Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev8Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev8Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev8Button.Location = new System.Drawing.Point(219, 21);
            this.ModbusDev8Button.Name = "ModbusDev8Button";
            this.ModbusDev8Button.Size = new System.Drawing.Size(25, 25);
            this.ModbusDev8Button.TabIndex = 60;
            this.ModbusDev8Button.Tag = "";
            this.ModbusDev8Button.Text = "8";
            this.ModbusDev8Button.UseVisualStyleBackColor = false;
            this.ModbusDev8Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev15Button
            // 
            this.ModbusDev15Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev15Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev15Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev15Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev15Button.Location = new System.Drawing.Point(454, 21);
            this.ModbusDev15Button.Name = "ModbusDev15Button";
            this.ModbusDev15Button.Size = new System.Drawing.Size(30, 25);
            this.ModbusDev15Button.TabIndex = 59;
            this.ModbusDev15Button.Tag = "";
            this.ModbusDev15Button.Text = "15";
            this.ModbusDev15Button.UseVisualStyleBackColor = false;
            this.ModbusDev15Button.Visible = false;
            this.ModbusDev15Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev7Button
            // 
            this.ModbusDev7Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev7Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev7Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev7Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev7Button.Location = new System.Drawing.Point(189, 21);
            this.ModbusDev7Button.Name = "ModbusDev7Button";
            this.ModbusDev7Button.Size = new System.Drawing.Size(25, 25);
            this.ModbusDev7Button.TabIndex = 58;
            this.ModbusDev7Button.Tag = "";
            this.ModbusDev7Button.Text = "7";
            this.ModbusDev7Button.UseVisualStyleBackColor = false;
            this.ModbusDev7Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev13Button
            // 
            this.ModbusDev13Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev13Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev13Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev13Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev13Button.Location = new System.Drawing.Point(384, 21);
            this.ModbusDev13Button.Name = "ModbusDev13Button";
            this.ModbusDev13Button.Size = new System.Drawing.Size(30, 25);
            this.ModbusDev13Button.TabIndex = 56;
            this.ModbusDev13Button.Tag = "";
            this.ModbusDev13Button.Text = "13";
            this.ModbusDev13Button.UseVisualStyleBackColor = false;
            this.ModbusDev13Button.Visible = false;
            this.ModbusDev13Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev12Button
            // 
            this.ModbusDev12Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev12Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev12Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev12Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev12Button.Location = new System.Drawing.Point(349, 21);
            this.ModbusDev12Button.Name = "ModbusDev12Button";
            this.ModbusDev12Button.Size = new System.Drawing.Size(30, 25);
            this.ModbusDev12Button.TabIndex = 55;
            this.ModbusDev12Button.Tag = "";
            this.ModbusDev12Button.Text = "12";
            this.ModbusDev12Button.UseVisualStyleBackColor = false;
            this.ModbusDev12Button.Visible = false;
            this.ModbusDev12Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev11Button
            // 
            this.ModbusDev11Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev11Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev11Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev11Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev11Button.Location = new System.Drawing.Point(314, 21);
            this.ModbusDev11Button.Name = "ModbusDev11Button";
            this.ModbusDev11Button.Size = new System.Drawing.Size(30, 25);
            this.ModbusDev11Button.TabIndex = 54;
            this.ModbusDev11Button.Tag = "";
            this.ModbusDev11Button.Text = "11";
            this.ModbusDev11Button.UseVisualStyleBackColor = false;
            this.ModbusDev11Button.Visible = false;
            this.ModbusDev11Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev10Button
            // 
            this.ModbusDev10Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev10Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev10Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev10Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev10Button.Location = new System.Drawing.Point(279, 21);
            this.ModbusDev10Button.Name = "ModbusDev10Button";
            this.ModbusDev10Button.Size = new System.Drawing.Size(30, 25);
            this.ModbusDev10Button.TabIndex = 53;
            this.ModbusDev10Button.Tag = "";
            this.ModbusDev10Button.Text = "10";
            this.ModbusDev10Button.UseVisualStyleBackColor = false;
            this.ModbusDev10Button.Visible = false;
            this.ModbusDev10Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev9Button
            // 
            this.ModbusDev9Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev9Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev9Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev9Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev9Button.Location = new System.Drawing.Point(249, 21);
            this.ModbusDev9Button.Name = "ModbusDev9Button";
            this.ModbusDev9Button.Size = new System.Drawing.Size(25, 25);
            this.ModbusDev9Button.TabIndex = 52;
            this.ModbusDev9Button.Tag = "";
            this.ModbusDev9Button.Text = "9";
            this.ModbusDev9Button.UseVisualStyleBackColor = false;
            this.ModbusDev9Button.Visible = false;
            this.ModbusDev9Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev6Button
            // 
            this.ModbusDev6Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev6Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev6Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev6Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev6Button.Location = new System.Drawing.Point(159, 21);
            this.ModbusDev6Button.Name = "ModbusDev6Button";
            this.ModbusDev6Button.Size = new System.Drawing.Size(25, 25);
            this.ModbusDev6Button.TabIndex = 49;
            this.ModbusDev6Button.Tag = "";
            this.ModbusDev6Button.Text = "6";
            this.ModbusDev6Button.UseVisualStyleBackColor = false;
            this.ModbusDev6Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev5Button
            // 
            this.ModbusDev5Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev5Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev5Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev5Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev5Button.Location = new System.Drawing.Point(129, 21);
            this.ModbusDev5Button.Name = "ModbusDev5Button";
            this.ModbusDev5Button.Size = new System.Drawing.Size(25, 25);
            this.ModbusDev5Button.TabIndex = 48;
            this.ModbusDev5Button.Tag = "";
            this.ModbusDev5Button.Text = "5";
            this.ModbusDev5Button.UseVisualStyleBackColor = false;
            this.ModbusDev5Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev4Button
            // 
            this.ModbusDev4Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev4Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev4Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev4Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev4Button.Location = new System.Drawing.Point(99, 21);
            this.ModbusDev4Button.Name = "ModbusDev4Button";
            this.ModbusDev4Button.Size = new System.Drawing.Size(25, 25);
            this.ModbusDev4Button.TabIndex = 47;
            this.ModbusDev4Button.Tag = "";
            this.ModbusDev4Button.Text = "4";
            this.ModbusDev4Button.UseVisualStyleBackColor = false;
            this.ModbusDev4Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev3Button
            // 
            this.ModbusDev3Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev3Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev3Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev3Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev3Button.Location = new System.Drawing.Point(69, 21);
            this.ModbusDev3Button.Name = "ModbusDev3Button";
            this.ModbusDev3Button.Size = new System.Drawing.Size(25, 25);
            this.ModbusDev3Button.TabIndex = 46;
            this.ModbusDev3Button.Tag = "";
            this.ModbusDev3Button.Text = "3";
            this.ModbusDev3Button.UseVisualStyleBackColor = false;
            this.ModbusDev3Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev2Button
            // 
            this.ModbusDev2Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev2Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev2Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev2Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev2Button.Location = new System.Drawing.Point(39, 21);
            this.ModbusDev2Button.Name = "ModbusDev2Button";
            this.ModbusDev2Button.Size = new System.Drawing.Size(25, 25);
            this.ModbusDev2Button.TabIndex = 45;
            this.ModbusDev2Button.Tag = "";
            this.ModbusDev2Button.Text = "2";
            this.ModbusDev2Button.UseVisualStyleBackColor = false;
            this.ModbusDev2Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // ModbusDev1Button
            // 
            this.ModbusDev1Button.FlatAppearance.BorderSize = 0;
            this.ModbusDev1Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ModbusDev1Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ModbusDev1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ModbusDev1Button.Location = new System.Drawing.Point(9, 21);
            this.ModbusDev1Button.Name = "ModbusDev1Button";
            this.ModbusDev1Button.Size = new System.Drawing.Size(25, 25);
            this.ModbusDev1Button.TabIndex = 44;
            this.ModbusDev1Button.Tag = "";
            this.ModbusDev1Button.Text = "1";
            this.ModbusDev1Button.UseVisualStyleBackColor = false;
            this.ModbusDev1Button.Click += new System.EventHandler(this.DeviceButton_Click);
            // 
            // mCtlInformation
            // 
            this.mCtlInformation.ForeColor = System.Drawing.Color.Red;
            this.mCtlInformation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlInformation.Location = new System.Drawing.Point(0, 30);
            this.mCtlInformation.Name = "mCtlInformation";
            this.mCtlInformation.Size = new System.Drawing.Size(535, 16);
            this.mCtlInformation.TabIndex = 45;
            this.mCtlInformation.Text = "[information]";
            this.mCtlInformation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.mCtlInformation.Visible = false;
            // 
            // modbusDevSett
            // 
            this.modbusDevSett.DeviceId = 0;
            this.modbusDevSett.Location = new System.Drawing.Point(0, 280);
            this.modbusDevSett.Margin = new System.Windows.Forms.Padding(0);
            this.modbusDevSett.Name = "modbusDevSett";
            this.modbusDevSett.Size = new System.Drawing.Size(530, 592);
            this.modbusDevSett.TabIndex = 31;
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHelp.Location = new System.Drawing.Point(447, 2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(81, 25);
            this.btnHelp.TabIndex = 47;
            this.btnHelp.Text = "Справка";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // labelTabName
            // 
            this.labelTabName.AutoSize = true;
            this.labelTabName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelTabName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.labelTabName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTabName.Location = new System.Drawing.Point(196, 6);
            this.labelTabName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTabName.Name = "labelTabName";
            this.labelTabName.Size = new System.Drawing.Size(136, 17);
            this.labelTabName.TabIndex = 46;
            this.labelTabName.Text = "Цифровые входы";
            // 
            // ModbusSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.labelTabName);
            this.Controls.Add(this.mCtlPanelButtons);
            this.Controls.Add(this.modbusDevSett);
            this.Controls.Add(this.mCtlCommon);
            this.Controls.Add(this.mCtlInformation);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ModbusSettings";
            this.Size = new System.Drawing.Size(535, 874);
            this.mCtlCommon.ResumeLayout(false);
            this.mCtlCommon.PerformLayout();
            this.mCtlUartGroup.ResumeLayout(false);
            this.mCtlUartGroup.PerformLayout();
            this.mCtlPanelButtons.ResumeLayout(false);
            this.mCtlPanelButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
