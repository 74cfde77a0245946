/*
 * Edits the analog-input section of an RgConfig in a WinForms control: a shared measurement period
 * and delay, six external channel panels, and two internal panels for temperature and battery.
 * Preload must run before FillUI. FillUI fills either a per-device view, shaped by AAA, BB, HH,
 * CfgVersion, schedule and link type, or a reduced template view. VerifyAndSet writes the edits
 * back into the config, and VerifyAndSetTemplateToLogger checks a template against one device's
 * limits. A row of buttons chooses which of the stacked panels is shown, and the button captions
 * follow each channel's on/off state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Custom_UC;
using Util;

namespace brilavio.Controls.RegSettings
{
    /// <summary>
    /// Implements the four configuration interfaces used by the settings host. RgFillUI and
    /// RgVerifyAndSet cache the schedule and link type, and UpdateCfgVersion reuses them later to
    /// rebuild the lists without a config.
    /// </summary>
    public class AdcSettings : UserControl, VerifyConfigInterface, ChannelConfigInterface, CfgVersionInterface,
        AngConfigInterface
    {
        /// <summary>
        /// Index into mAdcInButtons, in AdcInNum order, of the selected button. The value -1 means
        /// nothing is selected, which hides the common period/delay panel and every channel panel
        /// in AdcInPanelView.
        /// </summary>
        private int mAdcSetIdx = -1;
        /// <summary>
        /// The six external channel panels in a fixed order. Index ch is turned into a slot of
        /// rgCfg.ang through GlobalParam.AngMapIndex[ch] when loading and saving, and
        /// UpdateChannelName looks up the same index, so this order and that map must change
        /// together.
        /// </summary>
        private readonly AdcInMclCfgPanel[] mChPanels;
        /// <summary>
        /// A2, A6, A7, A11 and A12 are built in the constructor and added to Controls there; only
        /// A1 comes from InitializeComponent.
        /// </summary>
        private readonly AdcInMclCfgPanel mCtlAdcIn2;
        private readonly AdcInMclCfgPanel mCtlAdcIn6;
        private readonly AdcInMclCfgPanel mCtlAdcIn7;
        private readonly AdcInMclCfgPanel mCtlAdcIn11;
        private readonly AdcInMclCfgPanel mCtlAdcIn12;
        /// <summary>
        /// One ButtonIn per selector button in AdcInNum order (A1, A2, A6, A7, A11, A12, T, V). The
        /// view methods set only the wrapper's Visible flag, and RgFillUI or TemplateFillUI later
        /// copy it onto the real button.
        /// </summary>
        private readonly List<ButtonIn> mAdcInButtons;
        /// <summary>
        /// Message of the FormatException caught while reading the channel panels in
        /// RgVerifyAndSet, exposed through ValidatingError; it stays null until such a failure.
        /// </summary>
        private string mValidatingError = null;

        /// <summary>
        /// Set by Preload. FillUI dereferences it directly, while VerifyAndSet, the combo-box
        /// handlers and UpdateCfgVersion use ?. and so tolerate a missing Preload.
        /// </summary>
        private RemoteCfgTemplateParams cfgTemplateParams;
        /// <summary>
        /// Baseline config kept by Preload. In template mode the period and delay handlers compare
        /// the chosen value against it to decide between marking the template parameter as set or
        /// removing it.
        /// </summary>
        private RgConfig defRgCfg;
        /// <summary>
        /// Becomes true only at the end of FillUI. Until then the period handler ignores changes,
        /// the template branch of the delay handler is skipped, and UpdateCfgVersion only stores
        /// the version.
        /// </summary>
        private bool inited;
        /// <summary>
        /// Last value passed to UpdateCfgVersion. It decides whether the TCP branch of RgFillPeriod
        /// offers sub-minute periods, which battery types are allowed, and which signal and meter
        /// masks are chosen.
        /// </summary>
        private int CfgVersion;
        /// <summary>
        /// Cached from rgCfg.arcSchedule and rgCfg.comnType by RgFillUI and RgVerifyAndSet, so
        /// UpdateCfgVersion can call RgFillPeriod again with the same limits.
        /// </summary>
        private ScheduleSettings.SchType SchType;
        private ushort SchPeriod;
        private GlobalParam.ComnType ComnType;

        private System.ComponentModel.IContainer components = null;
        private ColorComboBox mCtlDelayVal;
        private Label mCtlDelay;
        private Label mCtlPeriod;
        private AdcInMclCfgPanel mCtlAdcIn1;
        private AdcIntTmpMclCfgPanel mCtlAdcIntTmp;
        private AdcIntVccMclCfgPanel mCtlAdcIntVcc;
        private Panel mCtlCommon;
        private ToolTip mCtlToolTip;
        private Button AdcInVccButton;
        private Button AdcInTmpButton;
        private Button AdcIn7Button;
        private Button AdcIn6Button;
        private Button AdcIn2Button;
        private Button AdcIn1Button;
        private ColorComboBox mCtlPeriodVal;
        private Button AdcIn12Button;
        private Button AdcIn11Button;
        private Button btnHelp;
        private Label labelTabName;

        /// <summary>
        /// Re-raised from any channel panel whose name changes, carrying that panel's connector and
        /// the new name.
        /// </summary>
        public event Action<int, string> ChannelNameChanged;
        /// <summary>
        /// Raised with the new delay in milliseconds when RgConfig.Is_4Dx(AAA) holds, template mode
        /// is off and the selected delay is not 0.
        /// </summary>
        public event Action<int> AngDelayChanged;

        /// <summary>
        /// Copied from the Registrator in RgFillUI and passed to every panel's SetValue.
        /// </summary>
        private bool TemplateItem { get; set; }
        private bool FromFileItem { get; set; }

        /// <summary>
        /// Write-only from outside; the host must set AAA, BB and HH before FillUI, because the
        /// button layout, the masks and the delay choices are all chosen from them. The constructor
        /// starts BB at 255.
        /// </summary>
        public ushort AAA { private get; set; }
        public byte BB { private get; set; }
        public byte HH { private get; set; }

        /// <summary>
        /// Wraps the selector buttons, applies fonts and styles, and creates the five code-built
        /// channel panels with their connector numbers. It then stacks every channel panel at A1's
        /// position and hooks the name and on/off events, so button captions follow the panels.
        /// </summary>
        public AdcSettings()
        {
            InitializeComponent();

            #region Update Font In Controls

            // The order here must equal AdcInNum, because the view methods and AdcInPanelView
            // index this list with the enum values.
            mAdcInButtons = new List<ButtonIn>
            {
                new ButtonIn {Obj = AdcIn1Button},
                new ButtonIn {Obj = AdcIn2Button},
                new ButtonIn {Obj = AdcIn6Button},
                new ButtonIn {Obj = AdcIn7Button},
                new ButtonIn {Obj = AdcIn11Button},
                new ButtonIn {Obj = AdcIn12Button},
                new ButtonIn {Obj = AdcInTmpButton},
                new ButtonIn {Obj = AdcInVccButton}
            };

            // Only the eight selector buttons and the tab title are passed to
            // Settings.UpdateControlsFont.
            Control[] controls = mAdcInButtons.Select(x => x.Obj).ToArray();
            Settings.UpdateControlsFont(controls);
            Settings.UpdateControlsFont(new[] {labelTabName});

            #endregion

            SetStyle();

            // Connectors 48, 49, 53, 54, 58 and 59 are the values RefreshAdcButton switches on, so
            // each panel's ChannelOnOffChanged reaches its own button. UpdateChannelName splits
            // them into a high nibble of 3 and low nibbles 0, 1, 5, 6, 10 and 11 (for example 59
            // is 0x3B).
            mCtlAdcIn1.Connector = 48;
            mCtlAdcIn2 = new AdcInMclCfgPanel
            {
                ChannelName = "A2",
                Connector = 49
            };
            mCtlAdcIn6 = new AdcInMclCfgPanel
            {
                ChannelName = "A6",
                Connector = 53
            };
            mCtlAdcIn7 = new AdcInMclCfgPanel
            {
                ChannelName = "A7",
                Connector = 54
            };
            mCtlAdcIn11 = new AdcInMclCfgPanel
            {
                ChannelName = "A11",
                Connector = 58
            };
            mCtlAdcIn12 = new AdcInMclCfgPanel
            {
                ChannelName = "A12",
                Connector = 59
            };
         

            // The temperature panel takes the common panel's top instead of A1's, so it overlaps
            // the period/delay area; AdcInPanelView hides the common panel whenever T is selected.
            mCtlAdcIntTmp.Top = mCtlCommon.Top;
            mCtlAdcIntTmp.Left = mCtlAdcIn1.Left;
            // Connectors 8 and 7 of the internal panels replace the 0 set in InitializeComponent;
            // RefreshAdcButton ignores 0 but maps 8 to the T button and 7 to the battery button.
            mCtlAdcIntTmp.Connector = 8;
            mCtlAdcIntTmp.ChannelOnOffChanged += ChannelOnOffChangedInternal;

            mCtlAdcIntVcc.Top = mCtlCommon.Top;
            // The battery panel sits one pixel to the right of the temperature panel, because
            // AdcInPanelView can show both at once.
            mCtlAdcIntVcc.Left = mCtlAdcIntTmp.Left + mCtlAdcIntTmp.Width + 1;
            mCtlAdcIntVcc.Connector = 7;
            mCtlAdcIntVcc.ChannelOnOffChanged += ChannelOnOffChangedInternal;
            // The battery panel's enable flag is forwarded to the temperature panel's
            // ForcedEnable, so switching the battery channel also drives that property of the
            // temperature panel.
            mCtlAdcIntVcc.OnEnable += (s, e) => mCtlAdcIntTmp.ForcedEnable = e.Parameter;

            mChPanels = new[] { mCtlAdcIn1, mCtlAdcIn2, mCtlAdcIn6, mCtlAdcIn7, mCtlAdcIn11, mCtlAdcIn12 };
            for (int ch = 0; ch < mChPanels.Length; ch++)
            {
                // All six panels share one position, and only the one whose index matches
                // mAdcSetIdx is visible at a time.
                mChPanels[ch].Top = mCtlAdcIn1.Top;
                mChPanels[ch].Left = mCtlAdcIn1.Left;
                mChPanels[ch].ChannelNameChanged += ChannelNameChangedInternal;
                mChPanels[ch].ChannelOnOffChanged += ChannelOnOffChangedInternal;
                // Index 0 is A1, which InitializeComponent already added to Controls, so only the
                // five code-built panels are added here.
                if (ch > 0) Controls.Add(mChPanels[ch]);
            }

            //Заполнение списка задержки включения входов
            mCtlDelayVal.Items.Clear();
            // Starts with every delay sorted by milliseconds; RgFillDelay later narrows the list
            // per device and period.
            mCtlDelayVal.Items.AddRange(AngDelayDict.OrderBy(x => x.Key).Select(x => x.Value).ToArray());

            // Placeholder BB until the host writes the real value before FillUI.
            BB = 255;
            //event
            mCtlPeriod.Click += MCtlLabel_Click;
            // Clicks on the period and delay labels go to ChangeStateCfgTemplateParams with Click,
            // which does nothing outside template mode.
            mCtlDelay.Click += MCtlLabel_Click;
        }

        #region Config Template

        /// <summary>
        /// Maps a connector to its selector button and caption, then redraws that button with the
        /// on/off state. A connector not listed here, such as the 0 that the internal panels have
        /// before the constructor runs, leaves every button unchanged.
        /// </summary>
        private void RefreshAdcButton(int connector, bool enabled)
        {
            switch (connector)
            {
                case 48:
                    FactoryStylized.RefreshButtonIn(AdcIn1Button, "A1", enabled, true);
                    break;
                case 49:
                    FactoryStylized.RefreshButtonIn(AdcIn2Button, "A2", enabled, true);
                    break;
                case 53:
                    FactoryStylized.RefreshButtonIn(AdcIn6Button, "A6", enabled, true);
                    break;
                case 54:
                    FactoryStylized.RefreshButtonIn(AdcIn7Button, "A7", enabled, true);
                    break;
                case 58:
                    FactoryStylized.RefreshButtonIn(AdcIn11Button, "A11", enabled, true);
                    break;
                case 59:
                    FactoryStylized.RefreshButtonIn(AdcIn12Button, "A12", enabled, true);
                    break;
                case 8:
                    FactoryStylized.RefreshButtonIn(AdcInTmpButton, "T°C", enabled, true);
                    break;
                case 7:
                    FactoryStylized.RefreshButtonIn(AdcInVccButton, "Бат%", enabled, true);
                    break;
            }
        }

        private void MCtlLabel_Click(object sender, EventArgs e)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.Click);
        }

        /// <summary>
        /// Re-applies template colouring to both labels through ChangeStateCfgTemplateParams with
        /// SetColor; TemplateFillUI calls it after restoring the stored template values.
        /// </summary>
        public void RefreshTemplateUI()
        {
            SetColored(mCtlPeriod);
            SetColored(mCtlDelay);
        }

        private void SetColored(Label sender)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.SetColor);
        }

        /// <summary>
        /// Acts only in template mode. It builds a RemoteCfgTemplateParam for the label passed as
        /// sender and hands it, with the change kind, to cfgTemplateParams. The section name joins
        /// a fixed section title and the label text with a dot. The period is stored as its
        /// AngPeriodDict key in seconds ("5 мин" becomes 300) and the delay as its AngDelayDict key
        /// in milliseconds, while StrValue keeps the visible text. sender must be mCtlPeriod or
        /// mCtlDelay.
        /// </summary>
        private void ChangeStateCfgTemplateParams(
            object sender,
            RemoteCfgTemplateParams.TypeChangeState type)
        {
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                var sectionName = string.Format("{0}.{1}", "Аналоговые входы", ((Label)sender).Text);
                var nameParam = "";
                var valParam = "";
                object valueParam = null;
                var index = 0;
                if (sender == mCtlPeriod)
                {
                    nameParam = "angPeriod";
                    index = GlobalParam.dictTemplateCode[nameParam];
                    valParam = mCtlPeriodVal.Text;
                    // Value is the numeric key in seconds, which GetValueCfgTemplateParams later
                    // parses back with int.Parse.
                    valueParam = AngPeriodDict.GetKey(mCtlPeriodVal.Text);
                }
                if (sender == mCtlDelay)
                {
                    nameParam = "angDelay";
                    index = GlobalParam.dictTemplateCode[nameParam];
                    valParam = mCtlDelayVal.Text;
                    // The ushort cast keeps the delay in the same type as RgConfig.angDelay; all
                    // AngDelayDict keys, up to 65535, fit.
                    valueParam = (ushort)AngDelayDict.GetKey(mCtlDelayVal.Text, false);
                }

                cfgTemplateParams.ChangeState(sender, nameParam, new RemoteCfgTemplateParam()
                {
                    Index = index,
                    StrName = sectionName,
                    StrValue = valParam,
                    Value = valueParam.ToString()
                }, type);
            }
        }

        /// <summary>
        /// Restores the combos from stored template values, which ChangeStateCfgTemplateParams
        /// saved as numeric keys. Each value is parsed with int.Parse and turned back into display
        /// text. A parameter with no stored value (null) leaves its combo unchanged.
        /// </summary>
        private void GetValueCfgTemplateParams()
        {
            var valueParam = cfgTemplateParams.GetValue("angPeriod");
            if (valueParam != null)
                mCtlPeriodVal.Text = AngPeriodDict.GetValue(int.Parse(valueParam));
            valueParam = cfgTemplateParams.GetValue("angDelay");
            if (valueParam != null)
                mCtlDelayVal.Text = AngDelayDict.GetValue(int.Parse(valueParam), false);
        }

        #endregion
        
        /// <summary>
        /// Applies the active template period and delay to rgCfg for the device named by uin,
        /// checks the result against that device's limits, and returns false with a message on the
        /// first violation. The local AAA, BB and HH come from uin and hide the properties of the
        /// same names. Devices where IsVirtual holds, or whose codes are in the 3-4-5 or 3-4-5-T
        /// lists, are accepted unchanged. Violations are reported only when an external channel is
        /// enabled; otherwise an over-long period or delay is clamped.
        /// </summary>
        public bool VerifyAndSetTemplateToLogger(RemoteCfgTemplateParams cfgTemplateParams, string uin, int ss,
            RgConfig templateCfg, RgConfig rgCfg, out string validatingError)
        {
            validatingError = "";
            //получить AAA и BB для сравнения условий работы каналов
            var AAA = RgConfig.GetAAA(uin);
            var BB = RgConfig.GetBB(uin);
            var HH = RgConfig.GetHH(uin);
            if (RgConfig.IsVirtual(AAA, BB))
            {
                return true;
            }
            if (get_arrBBwithAng345(AAA, BB, HH))
            {
                return true;
            }
            if (get_arrBBwithAng345T(AAA, BB, HH))
            {
                return true;
            }

            if (cfgTemplateParams.IsActive("angPeriod"))
            {
                // The period and its unit flag are copied together, so the value is never read in
                // the wrong unit.
                rgCfg.angPeriod = templateCfg.angPeriod;
                rgCfg.angPeriodInSec = templateCfg.angPeriodInSec;
            }

            // Only the external channels in rgCfg.ang count here; the internal angT and angC
            // channels do not.
            var isEnabled = rgCfg.ang.Any(x => x.enabled);
            // Period in seconds for the messages and the delay check; for example angPeriod 5 with
            // angPeriodInSec false gives 300.
            var period = rgCfg.angPeriodInSec ? rgCfg.angPeriod : rgCfg.angPeriod * 60;
            // A sub-minute period (angPeriodInSec) needs ss of at least 44, comnType 2, and
            // schedule type 2 or 5. Each of the three checks below returns its own message, built
            // from AngPeriodDict[60] and the current period.
            if (isEnabled && rgCfg.angPeriodInSec && ss < 44)
            {
                validatingError =
                    $"Для версии прошивки менее 44 допустим период измерения аналоговых входов от '{AngPeriodDict[60]}', задан '{AngPeriodDict[period]}'";
                return false;
            }

            if (isEnabled && rgCfg.angPeriodInSec && rgCfg.comnType != 2)
            {
                validatingError =
                    $"Для типа связи '{BasicSettings.dictTypeConnection.FirstOrDefault(x => x.Value.Item2 == rgCfg.comnType).Key}' допустим период измерения аналоговых входов от '{AngPeriodDict[60]}', задан '{AngPeriodDict[period]}'";
                return false;
            }

            if (isEnabled && rgCfg.angPeriodInSec &&
                rgCfg.arcSchedule.type != 2 && rgCfg.arcSchedule.type != 5)
            {
                validatingError =
                    $"Для типа передачи данных '{ScheduleSettings.SchTypeDict[(ScheduleSettings.SchType) rgCfg.arcSchedule.type]}' допустим период измерения аналоговых входов от '{AngPeriodDict[60]}', задан '{AngPeriodDict[period]}'";
                return false;
            }

            // With schedule type 2 and a period in minutes, the measurement period may not exceed
            // the schedule period. For example, 30 against 15 fails when a channel is enabled;
            // otherwise angPeriod becomes 15 and period becomes 900, so the delay check below uses
            // the clamped value.
            if (rgCfg.arcSchedule.type == 2 && !rgCfg.angPeriodInSec &&
                rgCfg.angPeriod > rgCfg.arcSchedule.period)
            {
                if (isEnabled)
                {
                    validatingError =
                        $"Период измерения аналоговых входов '{AngPeriodDict[period]}' превышает период передачи данных '{ScheduleSettings.PeriodDict[rgCfg.arcSchedule.period]}'";
                    return false;
                }

                rgCfg.angPeriod = rgCfg.arcSchedule.period;
                period = rgCfg.angPeriod * 60;
            }


            if (cfgTemplateParams.IsActive("angDelay"))
            {
                // For Is_4D0xx devices a template delay is accepted only if it is 0 or 65535; any
                // other value rejects the template before rgCfg.angDelay is touched.
                if (RgConfig.Is_4D0xx(AAA) && templateCfg.angDelay != 65535 && templateCfg.angDelay != 0)
                {
                    validatingError =
                        $"Задержка измерения аналоговых входов '{AngDelayDict[templateCfg.angDelay]}' для устройства '{uin}' недопустима. Допустимые значения:'{AngDelayDict[0]}','{AngDelayDict[65535]}'.";
                    return false;
                }

                rgCfg.angDelay = templateCfg.angDelay;
            }

            // Checked only in seconds mode: a delay other than 65535, in milliseconds, must stay
            // below the period times 1000. With period 10, a delay of 10000 or more fails when a
            // channel is enabled; otherwise the delay resets to 1000.
            if (rgCfg.angPeriodInSec && rgCfg.angDelay != 65535 &&
                rgCfg.angDelay >= period * 1000)
            {
                if (isEnabled)
                {
                    validatingError =
                        $"Задержка измерения аналоговых входов '{AngDelayDict[rgCfg.angDelay]}' превышает период измерения аналоговых входов '{AngPeriodDict[period]}'";
                    return false;
                }

                rgCfg.angDelay = 1000;
            }

            return true;
        }

        /// <summary>
        /// Returns the message stored by RgVerifyAndSet. VerifyAndSetTemplateToLogger does not set
        /// it and reports through its out parameter instead.
        /// </summary>
        public string ValidatingError
        {
            get { return mValidatingError; }
        }


        /// <summary>
        /// Rebuilds the period list from AngPeriodDict, whose keys are in seconds, to fit the
        /// schedule and link type. NcountThruDay caps the keys at schPeriod minutes: with schPeriod
        /// 15 the cap is 900 s, giving 1 s to 15 min when CfgVersion is at least 44 with TCP, and
        /// otherwise 1 min to 15 min. Always offers only periods up to 30 s, and any other schedule
        /// type only periods above 30 s.
        /// </summary>
        private void RgFillPeriod(GlobalParam.ComnType comnType, ScheduleSettings.SchType schType, int schPeriod)
        {
            var oldValue = mCtlPeriodVal.Text;
            mCtlPeriodVal.Items.Clear();

            switch (schType)
            {
                case ScheduleSettings.SchType.NcountThruDay:
                    if (CfgVersion >= 44 && comnType == GlobalParam.ComnType.TCP)
                    {
                        mCtlPeriodVal.Items.AddRange(AngPeriodDict.Where(x => x.Key <= schPeriod * 60).OrderBy(x => x.Key)
                            .Select(x => x.Value).ToArray());
                    }
                    else
                    {
                        mCtlPeriodVal.Items.AddRange(AngPeriodDict.Where(x => x.Key > 30 && x.Key <= schPeriod * 60)
                            .OrderBy(x => x.Key).Select(x => x.Value).ToArray());
                    }
                    break;
                case ScheduleSettings.SchType.Always:
                    mCtlPeriodVal.Items.AddRange(AngPeriodDict.Where(x => x.Key <= 30).OrderBy(x => x.Key).Select(x => x.Value).ToArray());
                    break;
                default: //если по расписанию - период >30 c
                    mCtlPeriodVal.Items.AddRange(AngPeriodDict.Where(x => x.Key > 30).OrderBy(x => x.Key).Select(x => x.Value).ToArray());
                    break;
            }

            // If the old text is no longer offered, the first item with a larger key wins, since
            // items are ascending: "10 сек" under the above-30 s rule becomes "1 мин". If no key
            // is larger, the last (longest) item is selected.
            if (mCtlPeriodVal.Items.Contains(oldValue))
            {
                mCtlPeriodVal.Text = oldValue;
            }
            else
            {
                var oldKey = AngPeriodDict.GetKey(oldValue);
                foreach (string val in mCtlPeriodVal.Items)
                {
                    int newKey = AngPeriodDict.GetKey(val);
                    if (newKey > oldKey)
                    {
                        mCtlPeriodVal.Text = val;
                        return;
                    }
                }

                mCtlPeriodVal.SelectedIndex = mCtlPeriodVal.Items.Count - 1;
            }
        }
        /// <summary>
        /// The template view offers every period regardless of device and then tries to restore the
        /// previous text.
        /// </summary>
        private void TemplateFillPeriod()
        {
            var oldValue = mCtlPeriodVal.Text;
            mCtlPeriodVal.Items.Clear();
            mCtlPeriodVal.Items.AddRange(AngPeriodDict.OrderBy(x => x.Key).Select(x => x.Value).ToArray());
            mCtlPeriodVal.Text = oldValue;
        }
        /// <summary>
        /// Rebuilds the delay list from the period currently shown, so it must run after the period
        /// combo holds its final value. Devices where Is_4Dx(AAA) holds get only 0 and 65535. Other
        /// devices never get 0, and their finite delays must be under period times 1000 ms: a 1 s
        /// period leaves 50, 100 and 200 ms plus 65535.
        /// </summary>
        private void RgFillDelay()
        {
            var angPeriod = AngPeriodDict.GetKey(mCtlPeriodVal.Text, false);
            var oldValue = mCtlDelayVal.Text;
            mCtlDelayVal.Items.Clear();

            if (RgConfig.Is_4Dx(AAA))
            {
                mCtlDelayVal.Items.AddRange(
                    AngDelayDict.Where(x => x.Key == 0 || x.Key == 65535)
                        .OrderBy(x => x.Key).Select(x => x.Value).ToArray());
            }
            else
            {
                mCtlDelayVal.Items.AddRange(AngDelayDict
                    .Where(x => x.Key != 0 && (x.Key == 65535 || x.Key < angPeriod * 1000))
                    .OrderBy(x => x.Key)
                    .Select(x => x.Value)
                    .ToArray());
            }

            if (mCtlDelayVal.Items.Contains(oldValue))
            {
                mCtlDelayVal.Text = oldValue;
            }
            else
            {
                // The list is sorted with 65535 last, so Count - 2 is the longest finite delay
                // (200 ms in the 1 s example). For the two-entry Is_4Dx list it is index 0, the
                // delay 0.
                mCtlDelayVal.SelectedIndex = mCtlDelayVal.Items.Count - 2;
            }
        }

        /// <summary>
        /// Must run before FillUI. It keeps the Registrator's template parameters and uses rgCfg as
        /// the baseline for the template-mode change handlers.
        /// </summary>
        public void Preload(Registrator rg, RgConfig rgCfg)
        {
            cfgTemplateParams = rg.cfgTemplateParams;
            defRgCfg = rgCfg;
        }

        /// <summary>
        /// inited is set only after filling, so while combo text is being set the period handler
        /// does nothing and the delay handler records no template changes.
        /// </summary>
        public void FillUI(Registrator rg, RgConfig rgCfg)
        {
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                TemplateFillUI(rgCfg);
            }
            else
            {
                RgFillUI(rg, rgCfg);
            }

            inited = true;
        }

        /// <summary>
        /// The order of steps matters. Period list, then period text, then delay list (which reads
        /// the period), then delay text; device masks before any panel SetValue. Then the first
        /// matching button layout, each channel panel's values and captions, and finally visibility
        /// and selection.
        /// </summary>
        public void RgFillUI(Registrator rg, RgConfig rgCfg)
        {
            // FromFileItem is also true whenever DataBaseOperator.DBConnectionMode is false.
            FromFileItem = rg.FromFileItem || !DataBaseOperator.DBConnectionMode;
            TemplateItem = rg.TemplateItem;

            SchType = (ScheduleSettings.SchType) rgCfg.arcSchedule.type;
            SchPeriod = rgCfg.arcSchedule.period;
            ComnType = (GlobalParam.ComnType) rgCfg.comnType;

            RgFillPeriod(ComnType, SchType, SchPeriod);

            // The stored period is converted to seconds for the lookup: 5 in minutes gives 300 and
            // the text "5 мин".
            var angPeriod = rgCfg.angPeriodInSec ? rgCfg.angPeriod : rgCfg.angPeriod * 60;
            mCtlPeriodVal.Text = AngPeriodDict.GetValue(angPeriod);

            RgFillDelay();

            mCtlDelayVal.Text = AngDelayDict.GetValue(rgCfg.angDelay, false);

            #region Mcl Boards
            //определяем состав входов в зависимости от устройства
            GetMaskDeviceAndMeter();

            
            //внутренние входы
            mCtlAdcIntTmp.SetValue(rgCfg.angT, FromFileItem, TemplateItem, CfgVersion);
            // Temperature uses only connector 8's button; its panel value and button caption both
            // come from rgCfg.angT.
            RefreshAdcButton(mCtlAdcIntTmp.Connector, rgCfg.angT.enabled);
            mCtlAdcIntVcc.BattTypeDef = RgConfig.GetDefaultBattType(BB);
            // The battery type mask is 0xF7 when CfgVersion is above 44 and either at most 999 or
            // at least 2000, otherwise 0x37. So 50 gives 0xF7, 1500 gives 0x37 and 2001 gives
            // 0xF7; UpdateCfgVersion repeats this rule.
            mCtlAdcIntVcc.BattTypeMask = (CfgVersion > 44 && (CfgVersion <= 999 || CfgVersion >= 2000)) ? (byte)0xF7 : (byte)0x37;
            mCtlAdcIntVcc.SetValue(rgCfg.angC, FromFileItem, TemplateItem, BB, CfgVersion);
            RefreshAdcButton(mCtlAdcIntVcc.Connector, rgCfg.angC.enabled);
            #endregion

            // The first matching device list wins, so a code present in two lists takes the
            // earlier layout. If none matches, the default layout shows every button except A11
            // and A12.
            if (get_arrBBwithAng345(AAA, BB, HH))
            {
                AdcInButtonView_Adc345();
            }
            else if (get_arrBBwithAng345T(AAA, BB, HH))
            {
                AdcInButtonView_Adc345T();
            }
            else if (get_arrBBwithAng16(AAA, BB, HH))
            {
                AdcInButtonView_Adc16();
            }
            else if (get_arrBBwithAng1345TV(AAA, BB, HH))
            {
                AdcInButtonView_Adc1345TV();
            }
            else if (get_arrBBwithAng12345(AAA, BB, HH))
            {
                AdcInButtonView_Adc12345();
            }
            else if (get_arrBBwithAng345_11_12_TV(AAA, BB, HH))
            {
                AdcInButtonView_Adc345_11_12_TV();
            }
            else if (get_arrBBwithAng345_11_TV(AAA, BB, HH))
            {
                AdcInButtonView_Adc345_11_TV();
            }
            else if (get_arrBBwithAng345_11_12_T(AAA, BB, HH))
            {
                AdcInButtonView_Adc345_11_12_T();
            }
            else if (get_arrBBwithAng345_12_T(AAA, BB, HH))
            {
                AdcInButtonView_Adc345_12_T();
            }
            else
            {
                AdcInButtonView_AdcDefault();
            }

            #region Mcl Boards
            for (var ch = 0; ch < mChPanels.Length; ch++)
            {
                if (mChPanels[ch] != null)
                {
                    // Panel ch reads rgCfg.ang[AngMapIndex[ch]] and passes AAA, BB, HH and
                    // CfgVersion along; the button caption reflects the same slot's enabled flag.
                    mChPanels[ch].SetValue(rgCfg.ang[GlobalParam.AngMapIndex[ch]], FromFileItem, TemplateItem, AAA, BB, HH, CfgVersion);
                    RefreshAdcButton(mChPanels[ch].Connector, rgCfg.ang[GlobalParam.AngMapIndex[ch]].enabled);
                }
            }
            #endregion

            foreach (var adc in mAdcInButtons)
            {
                // Here the ButtonIn flags chosen by the layout method become the real buttons'
                // Visible values.
                adc.Obj.Visible = adc.Visible;
            }
            // The previous selection is re-checked by GlobalParam.CheckVisibleButtonIn against the
            // visible buttons; the returned index, if not -1, is highlighted.
            mAdcSetIdx = GlobalParam.CheckVisibleButtonIn(mAdcInButtons, mAdcSetIdx);
            if (mAdcSetIdx > -1) FactoryStylized.SelectedButtons(mAdcInButtons, mAdcInButtons[mAdcSetIdx].Obj);

            AdcInPanelView();
        }

        /// <summary>
        /// Shows only the panel that matches mAdcSetIdx. The T and V buttons share index T, and the
        /// battery panel appears next to the temperature panel only when the V button is visible in
        /// the current layout. The common period/delay panel shows for the external indexes 0 to 5
        /// and hides for T and for -1.
        /// </summary>
        private void AdcInPanelView()
        {
            mCtlAdcIn1.Visible = mAdcSetIdx == (int) AdcInNum.In1;
            mCtlAdcIn2.Visible = mAdcSetIdx == (int) AdcInNum.In2;
            mCtlAdcIn6.Visible = mAdcSetIdx == (int) AdcInNum.In6;
            mCtlAdcIn7.Visible = mAdcSetIdx == (int) AdcInNum.In7;
            mCtlAdcIn11.Visible = mAdcSetIdx == (int) AdcInNum.In11;
            mCtlAdcIn12.Visible = mAdcSetIdx == (int) AdcInNum.In12;
            mCtlAdcIntTmp.Visible = mAdcSetIdx == (int) AdcInNum.T;
            mCtlAdcIntVcc.Visible = (mAdcSetIdx == (int) AdcInNum.T && mAdcInButtons[(int) AdcInNum.V].Visible);
            mCtlCommon.Visible = (mAdcSetIdx > -1) && (mAdcSetIdx < (int) AdcInNum.T);
        }

        private void AdcInButtonChangeVisible(bool value)
        {
            // Sets the Visible flag of all eight wrappers to one value without moving any button.
            for (int i = 0; i < mAdcInButtons.Count; i++)
            {
                mAdcInButtons[i].Visible = value;
            }
        }

        /// <summary>
        /// Starts from ChangeVisibleButtonIn(false), turns on T and V, and moves those two buttons
        /// into A1's and A2's positions so the row starts at the left edge.
        /// </summary>
        private void AdcInButtonView_Adc345()
        {
            GlobalParam.ChangeVisibleButtonIn(mAdcInButtons, false);
            mAdcInButtons[(int) AdcInNum.In11].Visible = false;
            mAdcInButtons[(int) AdcInNum.In12].Visible = false;
            mAdcInButtons[(int) AdcInNum.T].Visible = true;
            mAdcInButtons[(int) AdcInNum.V].Visible = true;
            AdcInTmpButton.Left = AdcIn1Button.Left;
            AdcInVccButton.Left = AdcIn2Button.Left;
        }

        //345 для МСК455 
        private void AdcInButtonView_Adc345T()
        {
            // Same as the 3-4-5 layout but without the battery button; T moves into A1's position.
            GlobalParam.ChangeVisibleButtonIn(mAdcInButtons, false);
            mAdcInButtons[(int) AdcInNum.In11].Visible = false;
            mAdcInButtons[(int) AdcInNum.In12].Visible = false;
            mAdcInButtons[(int) AdcInNum.T].Visible = true;
            AdcInTmpButton.Left = AdcIn1Button.Left;
        }

        /// <summary>
        /// Starts with all buttons on and hides A2, A7, A11 and A12. A6 moves to A2's spot (59), T
        /// goes 6 px past it (59 + 50 + 6 = 115), and V takes A7's spot.
        /// </summary>
        private void AdcInButtonView_Adc16()
        {
            GlobalParam.ChangeVisibleButtonIn(mAdcInButtons, true);
            mAdcInButtons[(int) AdcInNum.In2].Visible = false;
            mAdcInButtons[(int) AdcInNum.In7].Visible = false;
            mAdcInButtons[(int) AdcInNum.In11].Visible = false;
            mAdcInButtons[(int) AdcInNum.In12].Visible = false;
            AdcIn6Button.Left = AdcIn2Button.Left;
            AdcInTmpButton.Left = AdcIn6Button.Left + AdcIn6Button.Width + 6;
            AdcInVccButton.Left = AdcIn7Button.Left;
        }

        /// <summary>
        /// Starts with all buttons on and hides every external input except A1; T and V move into
        /// A2's and A6's positions.
        /// </summary>
        private void AdcInButtonView_Adc1345TV()
        {
            GlobalParam.ChangeVisibleButtonIn(mAdcInButtons, true);
            mAdcInButtons[(int) AdcInNum.In2].Visible = false;
            mAdcInButtons[(int) AdcInNum.In6].Visible = false;
            mAdcInButtons[(int) AdcInNum.In7].Visible = false;
            mAdcInButtons[(int) AdcInNum.In11].Visible = false;
            mAdcInButtons[(int) AdcInNum.In12].Visible = false;
            AdcInTmpButton.Left = AdcIn2Button.Left;
            AdcInVccButton.Left = AdcIn6Button.Left;
        }

        /// <summary>
        /// Starts with all buttons on and hides A6, A7, A11 and A12; T and V move into A6's and
        /// A7's positions right after A2.
        /// </summary>
        private void AdcInButtonView_Adc12345()
        {
            GlobalParam.ChangeVisibleButtonIn(mAdcInButtons, true);
            mAdcInButtons[(int) AdcInNum.In6].Visible = false;
            mAdcInButtons[(int) AdcInNum.In7].Visible = false;
            mAdcInButtons[(int) AdcInNum.In11].Visible = false;
            mAdcInButtons[(int) AdcInNum.In12].Visible = false;
            AdcInTmpButton.Left = AdcIn6Button.Left;
            AdcInVccButton.Left = AdcIn7Button.Left;
        }

        /// <summary>
        /// Starts with all buttons off and shows A11, A12, T and V in the first four positions.
        /// </summary>
        private void AdcInButtonView_Adc345_11_12_TV()
        {
            GlobalParam.ChangeVisibleButtonIn(mAdcInButtons, false);
            mAdcInButtons[(int) AdcInNum.In11].Visible = true;
            mAdcInButtons[(int) AdcInNum.In12].Visible = true;
            mAdcInButtons[(int) AdcInNum.T].Visible = true;
            mAdcInButtons[(int) AdcInNum.V].Visible = true;
            AdcIn11Button.Left = AdcIn1Button.Left;
            AdcIn12Button.Left = AdcIn2Button.Left;
            AdcInTmpButton.Left = AdcIn6Button.Left;
            AdcInVccButton.Left = AdcIn7Button.Left;
        }

        /// <summary>
        /// Starts with all buttons off and shows A11, T and V in the first three positions.
        /// </summary>
        private void AdcInButtonView_Adc345_11_TV()
        {
            GlobalParam.ChangeVisibleButtonIn(mAdcInButtons, false);
            mAdcInButtons[(int) AdcInNum.In11].Visible = true;
            mAdcInButtons[(int) AdcInNum.T].Visible = true;
            mAdcInButtons[(int) AdcInNum.V].Visible = true;
            AdcIn11Button.Left = AdcIn1Button.Left;
            AdcInTmpButton.Left = AdcIn2Button.Left;
            AdcInVccButton.Left = AdcIn6Button.Left;
        }

        /// <summary>
        /// Starts with all buttons off and shows A11, A12 and T in the first three positions.
        /// </summary>
        private void AdcInButtonView_Adc345_11_12_T()
        {
            GlobalParam.ChangeVisibleButtonIn(mAdcInButtons, false);
            mAdcInButtons[(int) AdcInNum.In11].Visible = true;
            mAdcInButtons[(int) AdcInNum.In12].Visible = true;
            mAdcInButtons[(int) AdcInNum.T].Visible = true;
            AdcIn11Button.Left = AdcIn1Button.Left;
            AdcIn12Button.Left = AdcIn2Button.Left;
            AdcInTmpButton.Left = AdcIn6Button.Left;
        }

        /// <summary>
        /// Starts with all buttons off and shows A12 and T in the first two positions.
        /// </summary>
        private void AdcInButtonView_Adc345_12_T()
        {
            GlobalParam.ChangeVisibleButtonIn(mAdcInButtons, false);
            mAdcInButtons[(int) AdcInNum.In12].Visible = true;
            mAdcInButtons[(int) AdcInNum.T].Visible = true;
            AdcIn12Button.Left = AdcIn1Button.Left;
            AdcInTmpButton.Left = AdcIn2Button.Left;
        }

        private void AdcInButtonView_AdcDefault()
        {
            // Default layout: all buttons except A11 and A12, at their InitializeComponent
            // positions.
            GlobalParam.ChangeVisibleButtonIn(mAdcInButtons, true);
            mAdcInButtons[(int) AdcInNum.In11].Visible = false;
            mAdcInButtons[(int) AdcInNum.In12].Visible = false;
        }

        /// <summary>
        /// Template view. It offers the full period list, takes period and delay from rgCfg, and
        /// hides every channel panel and selector button. It moves the common panel up, then lets
        /// stored template values override both combos and recolours the labels. The delay list
        /// keeps the full set filled in the constructor.
        /// </summary>
        public void TemplateFillUI(RgConfig rgCfg)
        {
            TemplateFillPeriod();

            var angPeriod = rgCfg.angPeriodInSec ? rgCfg.angPeriod : rgCfg.angPeriod * 60;
            mCtlPeriodVal.Text = AngPeriodDict.GetValue(angPeriod);

            mCtlDelayVal.Text = AngDelayDict.GetValue(rgCfg.angDelay, false);

            for (var ch = 0; ch < mChPanels.Length; ch++)
            {
                if (mChPanels[ch] != null)
                {
                    mChPanels[ch].Visible = false;
                }
            }
            mCtlAdcIntTmp.Visible = false;
            mCtlAdcIntVcc.Visible = false;
            AdcInButtonView_Template();

            foreach (var adc in mAdcInButtons)
            {
                adc.Obj.Visible = adc.Visible;
            }

            GetValueCfgTemplateParams();
            RefreshTemplateUI();
        }

        private void AdcInButtonView_Template()
        {
            GlobalParam.ChangeVisibleButtonIn(mAdcInButtons, false);
            // With no selector buttons shown, the common panel moves up to the button row.
            mCtlCommon.Top = AdcIn1Button.Top;
        }

        #region Define channel states

        /// <summary>
        /// Is_4Dx is tested before Is_4xx, so a code that passes both takes the 4Dx branch; after
        /// those two, HH of 20 or more picks the HH20 tables.
        /// </summary>
        private void GetMaskDeviceAndMeter()
        {
            if (RgConfig.Is_4Dx(AAA))
            {
                GetMaskDeviceAndMeter_4Dx();
            }
            else if (RgConfig.Is_4xx(AAA))
            {
                GetMaskDeviceAndMeter_4xx();
            }
            else if (HH >= 20)
                GetMaskDeviceAndMeter_HH20();
            else
                GetMaskDeviceAndMeter_HH0_19();
        }
        /// <summary>
        /// Chooses the panels' signal mask from the device type mask. 32 or 65535 gives 2, and any
        /// unlisted value gives 2 as well. 65534 gives 1 unless xB is 1 with HH20 set: ss from 56
        /// to 999 then gives 29, and ss from 54 to 999 or at least 2000 gives 13. For example ss 55
        /// gives 13, ss 2005 gives 13, and HH20 false always gives 1.
        /// </summary>
        private byte GetSignalMask(int deviceTypeMask, int xB, bool HH20, int ss)
        {
            switch (deviceTypeMask)
            {
                case 32:
                case 65535:
                    return 2;

                case 65534:
                {
                        if (xB == 1)
                        {
                            if (HH20 && (ss >= 56 && ss <= 999))
                                return 29;
                        }
                        if (xB == 1)
                        {
                            if (HH20 && (ss >= 54 && ss <= 999 || ss >= 2000))
                                return 13;
                        }
                        return 1;
                }
            }
            return 2;
        }


    /// <summary>
    /// For HH below 20, masks are set in two groups: A1, A2, A11, A12, then A6, A7. xB is the low
    /// nibble of BB, but exact BB codes are tested first: BB 83 has xB 3 yet gets 65534. Both 65535
    /// and 65534 have bit 128 set, so they also receive a temperature meter mask, while 32 and 0 do
    /// not.
    /// </summary>
    private void GetMaskDeviceAndMeter_HH0_19()
    {
            var xB = BB & 0x0F;
            var deviceTypeMask = BB == 83 ? 65534 :
                                 xB == 1 ? 65534 :
                                 xB == 2 ? 65535 :
                                 xB == 3 ? 128 :
                                 xB == 4 ? 65535 :
                                 xB == 5 ? 128 :
                                 xB == 6 ? 65535 : 0x00;


            //Задать битовые маски видимых элементов в объектах mCtlAdcIn1, mCtlAdcIn2, mCtlAdcIn11, mCtlAdcIn12
            var signalsMask = GetSignalMask(deviceTypeMask, xB, false, CfgVersion);
            mCtlAdcIn1.SignalsMask = signalsMask;
            mCtlAdcIn2.SignalsMask = signalsMask;
            mCtlAdcIn11.SignalsMask = signalsMask;
            mCtlAdcIn12.SignalsMask = signalsMask;
            mCtlAdcIn1.DeviceTypeMask = deviceTypeMask;
            mCtlAdcIn2.DeviceTypeMask = deviceTypeMask;
            mCtlAdcIn11.DeviceTypeMask = deviceTypeMask;
            mCtlAdcIn12.DeviceTypeMask = deviceTypeMask;

            if ((deviceTypeMask & 128) != 0)//визуализация доступных датчиков температуры для канала
            {
                // The meter mask is chosen by the same BB-then-nibble order; with BB 83 the A1
                // group gets 1.
                var meterMask = (byte)(BB == 83 ? 1 :
                                       xB == 1 ? 1 :
                                       xB == 2 ? 1 :
                                       xB == 3 ? 2 :
                                       xB == 4 ? 1 :
                                       xB == 5 ? 4 :
                                       xB == 6 ? 1 : 0);

                mCtlAdcIn1.TMetersMask = meterMask;
                mCtlAdcIn2.TMetersMask = meterMask;
                mCtlAdcIn11.TMetersMask = meterMask;
                mCtlAdcIn12.TMetersMask = meterMask;
            }

            //по А6 А7
            deviceTypeMask = BB == 81 ? 65534 :
                             BB == 82 ? 65535 :
                             BB == 83 ? 128 :
                             xB == 4 ? 128 :
                             xB == 6 ? 65535 :
                             0x00;

            //Задать битовые маски видимых элементов в объектах mCtlAdcIn6, mCtlAdcIn7
            signalsMask = GetSignalMask(deviceTypeMask, xB, false, CfgVersion);
            // A6 and A7 share one mask pair; with BB 83 their device mask is 128, so the meter
            // mask below becomes 8.
            mCtlAdcIn6.SignalsMask = signalsMask;
            mCtlAdcIn7.SignalsMask = signalsMask;
            mCtlAdcIn6.DeviceTypeMask = deviceTypeMask;
            mCtlAdcIn7.DeviceTypeMask = deviceTypeMask;

            if ((deviceTypeMask & 128) != 0)//визуализация доступных датчиков температуры для канала
            {
                var meterMask = (byte)(BB == 83 ? 8 :
                                       xB == 4 ? 8 :
                                       xB == 6 ? 1 : 0);

                mCtlAdcIn6.TMetersMask = meterMask;
                mCtlAdcIn7.TMetersMask = meterMask;
            }
    }

        /// <summary>
        /// For HH of 20 or more, exact BB codes are tested before the low nibble. For example BB
        /// 162 has xB 2 but gets device mask 32, which gives signal mask 2 and no meter mask, and 0
        /// for A6 and A7. tpMeter is 26 when CfgVersion is at least 51 and either at most 999 or at
        /// least 2000, otherwise 8.
        /// </summary>
        private void GetMaskDeviceAndMeter_HH20()
        {
            var xB = BB & 0x0F;
            var tpMeter = (CfgVersion >= 51 && (CfgVersion <= 999 || CfgVersion >= 2000)) ? 26 : 8;
            var deviceTypeMask = BB == 81 ? 65534 :
                                 BB == 82 ? 65535 :
                                 BB == 83 ? 65534 :
                                 BB == 84 ? 65535 :
                                 BB == 51 ? 128 :
                                 BB == 52 ? 65535 :
                                 BB == 53 ? 128 :
                                 BB == 54 ? 65535 :
                                 BB == 55 ? 0 :
                                 BB == 162 ? 32 :
                                 BB == 178 ? 32 :
                                 BB == 168 ? 32 :
                                 BB == 184 ? 32 :
                                 BB == 90 ? 65534 :
                                 xB == 1 ? 65534 :
                                 xB == 2 ? 65535 :
                                 xB == 3 ? 65534 :
                                 xB == 4 ? 65535 :
                                 xB == 5 ? 65535 :
                                 xB == 6 ? 128 :
                                 xB == 7 ? 65535 :
                                 xB == 8 ? 65535 :
                                 xB == 10 ? 65535 : 0x00;


            //Задать битовые маски видимых элементов в объектах mCtlAdcIn1, mCtlAdcIn2, mCtlAdcIn11, mCtlAdcIn12
            var signalsMask = GetSignalMask(deviceTypeMask, xB, true, CfgVersion);
            mCtlAdcIn1.SignalsMask = signalsMask;
            mCtlAdcIn2.SignalsMask = signalsMask;
            mCtlAdcIn11.SignalsMask = signalsMask;
            mCtlAdcIn12.SignalsMask = signalsMask;
            mCtlAdcIn1.DeviceTypeMask = deviceTypeMask;
            mCtlAdcIn2.DeviceTypeMask = deviceTypeMask;
            mCtlAdcIn11.DeviceTypeMask = deviceTypeMask;
            mCtlAdcIn12.DeviceTypeMask = deviceTypeMask;

            if ((deviceTypeMask & 128) != 0)//визуализация доступных датчиков температуры для канала
            {
                // Meter mask for A1, A2, A11 and A12, again exact BB first; xB 6 takes tpMeter, so
                // it follows CfgVersion.
                var meterMask = (byte)(BB == 81 ? 1 :
                                       BB == 82 ? 1 :
                                       BB == 83 ? 1 :
                                       BB == 84 ? 1 :
                                       BB == 49 ? 1 :
                                       BB == 50 ? 1 :
                                       BB == 51 ? 2 :
                                       BB == 52 ? 1 :
                                       BB == 53 ? 4 :
                                       BB == 54 ? 1 :
                                       BB == 55 ? 0 :
                                       xB == 1 ? 1 :
                                       xB == 2 ? 1 :
                                       xB == 3 ? 1 :
                                       xB == 4 ? 1 :
                                       xB == 5 ? 1 :
                                       xB == 6 ? tpMeter :
                                       xB == 7 ? 1 :
                                       xB == 8 ? 1 :
                                       xB == 10 ? 1 : 0);

                mCtlAdcIn1.TMetersMask = meterMask;
                mCtlAdcIn2.TMetersMask = meterMask;
                mCtlAdcIn11.TMetersMask = meterMask;
                mCtlAdcIn12.TMetersMask = meterMask;
            }

            //по А6 А7
            deviceTypeMask = BB == 81 ? 65534 :
                             BB == 82 ? 65535 :
                             BB == 83 ? 128 :
                             BB == 84 ? 128 :
                             BB == 49 ? 0 :
                             BB == 50 ? 0 :
                             BB == 51 ? 0 :
                             BB == 52 ? 128 :
                             BB == 53 ? 0 :
                             BB == 54 ? 65535 :
                             BB == 55 ? 0 :
                             BB == 162 ? 0 :
                             BB == 178 ? 0 :
                             BB == 168 ? 128 :
                             BB == 184 ? 128 :
                             xB == 1 ? 65534 :
                             xB == 2 ? 65535 :
                             xB == 3 ? 128 :
                             xB == 4 ? 128 :
                             xB == 5 ? 65535 :
                             xB == 6 ? 128 :
                             xB == 7 ? 65535 :
                             xB == 8 ? 128 :
                             0x00;

            //Задать битовые маски видимых элементов в объектах mCtlAdcIn6, mCtlAdcIn7
            signalsMask = GetSignalMask(deviceTypeMask, xB, true, CfgVersion);
            // With device mask 0, as for BB 162, GetSignalMask returns 2 and no meter mask is set.
            mCtlAdcIn6.SignalsMask = signalsMask;
            mCtlAdcIn7.SignalsMask = signalsMask;
            mCtlAdcIn6.DeviceTypeMask = deviceTypeMask;
            mCtlAdcIn7.DeviceTypeMask = deviceTypeMask;

            if ((deviceTypeMask & 128) != 0)//визуализация доступных датчиков температуры для канала
            {
                // For A6 and A7, nibbles 3, 4, 6 and 8 take tpMeter, while exact codes such as 83,
                // 84 and 52 give 8.
                var meterMask = (byte)(BB == 81 ? 0 :
                                       BB == 82 ? 0 :
                                       BB == 83 ? 8 :
                                       BB == 84 ? 8 :
                                       BB == 49 ? 0 :
                                       BB == 50 ? 0 :
                                       BB == 51 ? 0 :
                                       BB == 52 ? 8 :
                                       BB == 53 ? 0 :
                                       BB == 54 ? 1 :
                                       BB == 55 ? 0 :
                                       xB == 1 ? 1 :
                                       xB == 2 ? 1 :
                                       xB == 3 ? tpMeter :
                                       xB == 4 ? tpMeter :
                                       xB == 5 ? 1 :
                                       xB == 6 ? tpMeter :
                                       xB == 7 ? 1 :
                                       xB == 8 ? tpMeter :
                                       xB == 10 ? 1 : 0);

                mCtlAdcIn6.TMetersMask = meterMask;
                mCtlAdcIn7.TMetersMask = meterMask;
            }
        }

        /// <summary>
        /// Both groups get device mask 0, so GetSignalMask falls to its default and every panel's
        /// signal mask becomes 2.
        /// </summary>
        private void GetMaskDeviceAndMeter_4xx()
        {
            var xB = BB & 0x0F;
            var deviceTypeMask = 0;

            //Задать битовые маски видимых элементов в объектах mCtlAdcIn1, mCtlAdcIn2, mCtlAdcIn11, mCtlAdcIn12
            var signalsMask = GetSignalMask(deviceTypeMask, xB, true, CfgVersion);
            mCtlAdcIn1.SignalsMask = signalsMask;
            mCtlAdcIn2.SignalsMask = signalsMask;
            mCtlAdcIn11.SignalsMask = signalsMask;
            mCtlAdcIn12.SignalsMask = signalsMask;
            mCtlAdcIn1.DeviceTypeMask = deviceTypeMask;
            mCtlAdcIn2.DeviceTypeMask = deviceTypeMask;
            mCtlAdcIn11.DeviceTypeMask = deviceTypeMask;
            mCtlAdcIn12.DeviceTypeMask = deviceTypeMask;

            if ((deviceTypeMask & 128) != 0)//визуализация доступных датчиков температуры для канала
            {
                var meterMask = 0;

                mCtlAdcIn1.TMetersMask = (byte)meterMask;
                mCtlAdcIn2.TMetersMask = (byte)meterMask;
                mCtlAdcIn11.TMetersMask = (byte)meterMask;
                mCtlAdcIn12.TMetersMask = (byte)meterMask;
            }

            //по А6 А7
            deviceTypeMask = 0;

            //Задать битовые маски видимых элементов в объектах mCtlAdcIn6, mCtlAdcIn7
            signalsMask = GetSignalMask(deviceTypeMask, xB, true, CfgVersion);
            mCtlAdcIn6.SignalsMask = signalsMask;
            mCtlAdcIn7.SignalsMask = signalsMask;
            mCtlAdcIn6.DeviceTypeMask = deviceTypeMask;
            mCtlAdcIn7.DeviceTypeMask = deviceTypeMask;

            if ((deviceTypeMask & 128) != 0)//визуализация доступных датчиков температуры для канала
            {
                var meterMask = 0;

                mCtlAdcIn6.TMetersMask = (byte)meterMask;
                mCtlAdcIn7.TMetersMask = (byte)meterMask;
            }
        }

        /// <summary>
        /// Only A11 and A12 are set, with signal mask 34 and device mask 65535; that device mask
        /// has bit 128, so their meter mask is 0. A1, A2, A6 and A7 keep whatever masks they had
        /// before.
        /// </summary>
        private void GetMaskDeviceAndMeter_4Dx()
        {
            //Задать битовые маски видимых элементов в объектах mCtlAdcIn11, mCtlAdcIn12
            var deviceTypeMask = 65535;
            var signalsMask = (byte)34;
            mCtlAdcIn11.SignalsMask = signalsMask;
            mCtlAdcIn12.SignalsMask = signalsMask;
            mCtlAdcIn11.DeviceTypeMask = deviceTypeMask;
            mCtlAdcIn12.DeviceTypeMask = deviceTypeMask;

            if ((deviceTypeMask & 128) != 0)//визуализация доступных датчиков температуры для канала
            {
                var meterMask = 0;
                mCtlAdcIn11.TMetersMask = (byte)meterMask;
                mCtlAdcIn12.TMetersMask = (byte)meterMask;
            }
        }

        #endregion

        public bool VerifyAndSet(ref RgConfig rgCfg, int ss, bool isSaving)
        {
            // Takes the template path only when Preload stored template parameters whose
            // IsRemoteCfgTemplate is true; otherwise it takes the device path.
            return cfgTemplateParams?.IsRemoteCfgTemplate == true ? TemplateVerifyAndSet(ref rgCfg, ss) : RgVerifyAndSet(ref rgCfg, ss);
        }

        /// <summary>
        /// Leaves virtual devices unchanged. Otherwise it caches schedule and link type and refills
        /// both lists, so a choice the current limits no longer allow is replaced by the fallback
        /// in RgFillPeriod or RgFillDelay before it is saved. It then writes period, delay, every
        /// channel panel and both internal panels into rgCfg.
        /// </summary>
        private bool RgVerifyAndSet(ref RgConfig rgCfg, int ss)
        {
            if (RgConfig.IsVirtual(AAA, BB))
            {
                return true;
            }

            SchType = (ScheduleSettings.SchType) rgCfg.arcSchedule.type;
            SchPeriod = rgCfg.arcSchedule.period;
            ComnType = (GlobalParam.ComnType) rgCfg.comnType;

            RgFillPeriod(ComnType, SchType, SchPeriod);
            RgFillDelay();

            var angPeriod = AngPeriodDict.GetKey(mCtlPeriodVal.Text);
            // Keys below 60 are stored in seconds and the rest in whole minutes: 30 stays 30 s, 60
            // becomes 1 min and 3600 becomes 60 min.
            rgCfg.angPeriodInSec = angPeriod < 60;
            rgCfg.angPeriod = (ushort) (rgCfg.angPeriodInSec ? angPeriod : angPeriod / 60);

            rgCfg.angDelay = (ushort) AngDelayDict.GetKey(mCtlDelayVal.Text, false);

            try
            {
                for (var ch = 0; ch < mChPanels.Length; ch++)
                {
                    if (mChPanels[ch] != null)
                    {
                        // Panel ch writes back into the same AngMapIndex slot it was loaded from.
                        // If one panel throws, the panels before it have already been written into
                        // rgCfg.
                        rgCfg.ang[GlobalParam.AngMapIndex[ch]] = mChPanels[ch].GetValue();
                    }
                }
                rgCfg.angT = mCtlAdcIntTmp.GetValue();
                rgCfg.angC = mCtlAdcIntVcc.GetValue();
            }
            catch (FormatException ex)
            {
                // The message is kept for ValidatingError, shown in a message box, and the method
                // returns false.
                mValidatingError = ex.Message;
                FormMessageBox.Show(mValidatingError, "Сообщение"); 
                return false;
            }

            return true;
        }

        /// <summary>
        /// In template mode only the period and delay are written, with the same seconds-or-minutes
        /// split; channel panels are not read and the method always returns true.
        /// </summary>
        private bool TemplateVerifyAndSet(ref RgConfig rgCfg, int ss)
        {
            var angPeriod = AngPeriodDict.GetKey(mCtlPeriodVal.Text);
            rgCfg.angPeriodInSec = angPeriod < 60;
            rgCfg.angPeriod = (ushort) (rgCfg.angPeriodInSec ? angPeriod : angPeriod / 60);

            rgCfg.angDelay = (ushort) AngDelayDict.GetKey(mCtlDelayVal.Text, false);

            return true;
        }

        /// <summary>
        /// Routes a name change to the matching panel. For connector 53 (0x35), deviceId is 3 and
        /// chNum is 5. The index of 5 in AngMapIndex picks the panel, and a connector with any
        /// other high nibble, or a number missing from the map, is ignored.
        /// </summary>
        public void UpdateChannelName(int connector, string channelName)
        {
            var deviceId = connector >> 4;
            var chNum = connector & 0xF;
            if (deviceId != 3) return;
            var mapIdx = Array.IndexOf(GlobalParam.AngMapIndex, chNum);
            if (mapIdx <= -1) return;
            mChPanels[mapIdx].UpdateChannelName(connector, channelName);
        }

        /// <summary>
        /// Forwards the panel's event to this control's ChannelNameChanged subscribers, if any.
        /// </summary>
        private void ChannelNameChangedInternal(int connector, string channelName)
        {
            ChannelNameChanged?.Invoke(connector, channelName);
        }

        private void ChannelOnOffChangedInternal(int connector, bool enabled)
        {
            // Each panel's on/off change redraws its own selector button through the connector
            // mapping in RefreshAdcButton.
            RefreshAdcButton(connector, enabled);
        }

        /// <summary>
        /// In template mode after FillUI, the delay is marked as set when it differs from
        /// defRgCfg.angDelay and removed when it matches. Otherwise, for Is_4Dx devices, every
        /// nonzero choice is announced through AngDelayChanged.
        /// </summary>
        private void mCtlDelayVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            var angDelay = AngDelayDict.GetKey(mCtlDelayVal.Text, false);

            if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
            {
                if (defRgCfg.angDelay != angDelay)
                {
                    ChangeStateCfgTemplateParams(mCtlDelay, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlDelay, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
            else
            {
                if (RgConfig.Is_4Dx(AAA) && angDelay != 0)
                {
                    AngDelayChanged?.Invoke(angDelay);
                }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Static help text shown in a message box; it involves no configuration state.
            var msg = "Настройка опроса внешних аналоговых входов устройства PRIROTEC " +
                      "\r\n" +
                      "для подключенных аналоговых датчиков давления, температуры," +
                      "\r\n" +
                      "уровня и внутренних входов измерения температуры и " +
                      "\r\n" +
                      "остаточной емкости батареи (при ее наличии).";
            FormMessageBox.Show(msg, "Справка");
        }

        private void AdcInButton_Click(object sender, EventArgs e)
        {
            // The button that was clicked becomes the selection. The temperature and battery
            // buttons both map to T, because their panels are shown together.
            if (sender == AdcIn1Button) mAdcSetIdx = (int) AdcInNum.In1;
            if (sender == AdcIn2Button) mAdcSetIdx = (int) AdcInNum.In2;
            if (sender == AdcIn6Button) mAdcSetIdx = (int) AdcInNum.In6;
            if (sender == AdcIn7Button) mAdcSetIdx = (int) AdcInNum.In7;
            if (sender == AdcIn11Button) mAdcSetIdx = (int) AdcInNum.In11;
            if (sender == AdcIn12Button) mAdcSetIdx = (int) AdcInNum.In12;
            if (sender == AdcInTmpButton) mAdcSetIdx = (int) AdcInNum.T;
            if (sender == AdcInVccButton) mAdcSetIdx = (int) AdcInNum.T;
            FactoryStylized.SelectedButtons(mAdcInButtons, sender);
            AdcInPanelView();
        }

        /// <summary>
        /// Ignored until FillUI has finished. In template mode the period, converted to seconds, is
        /// compared with the baseline to set or remove the template parameter. Otherwise the delay
        /// list is rebuilt, because the finite delays allowed depend on the period.
        /// </summary>
        private void mCtlPeriodVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inited) return;
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                var angPeriod1 = defRgCfg.angPeriodInSec ? defRgCfg.angPeriod : defRgCfg.angPeriod * 60;
                if (angPeriod1 != AngPeriodDict.GetKey(mCtlPeriodVal.Text))
                {
                    ChangeStateCfgTemplateParams(mCtlPeriod, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlPeriod, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
            else
            {
                RgFillDelay();
            }
        }

        /// <summary>
        /// Passes the eight selector buttons and both combo boxes to FactoryStylized.ControlEvent;
        /// the constructor calls it once.
        /// </summary>
        public void SetStyle()
        {
            FactoryStylized.ControlEvent(AdcIn1Button);
            FactoryStylized.ControlEvent(AdcIn2Button);
            FactoryStylized.ControlEvent(AdcIn6Button);
            FactoryStylized.ControlEvent(AdcIn7Button);
            FactoryStylized.ControlEvent(AdcIn11Button);
            FactoryStylized.ControlEvent(AdcIn12Button);
            FactoryStylized.ControlEvent(AdcInTmpButton);
            FactoryStylized.ControlEvent(AdcInVccButton);
            FactoryStylized.ControlEvent(mCtlPeriodVal);
            FactoryStylized.ControlEvent(mCtlDelayVal);
        }

        /// <summary>
        /// Always stores the version. After FillUI, and outside template mode, it rebuilds the
        /// period list from the cached schedule and link type, resets the battery mask, recomputes
        /// the device masks and pushes the version into every external panel. The delay list and
        /// the button layout are left as they are.
        /// </summary>
        public void UpdateCfgVersion(int newVersion)
        {
            CfgVersion = newVersion;

            if (!inited) return;
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true) return;

            RgFillPeriod(ComnType, SchType, SchPeriod);
            mCtlAdcIntVcc.BattTypeMask = (CfgVersion > 44 && (CfgVersion <= 999 || CfgVersion >= 2000)) ? (byte)0xF7 : (byte)0x37;
            GetMaskDeviceAndMeter();

            for (var ch = 0; ch < mChPanels.Length; ch++)
            {
                mChPanels[ch].UpdateCfgVersion(CfgVersion);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the tooltip created in InitializeComponent and is disposed only
            // when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed controls: the common panel with the period and delay combos, the A1
        /// panel, the two internal panels and the eight selector buttons. The period items set here
        /// are replaced later by RgFillPeriod or TemplateFillPeriod.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mCtlDelayVal = new Custom_UC.ColorComboBox();
            this.mCtlDelay = new System.Windows.Forms.Label();
            this.mCtlPeriod = new System.Windows.Forms.Label();
            this.mCtlCommon = new System.Windows.Forms.Panel();
            this.mCtlPeriodVal = new Custom_UC.ColorComboBox();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mCtlAdcIntVcc = new AdcIntVccMclCfgPanel();
            this.mCtlAdcIntTmp = new AdcIntTmpMclCfgPanel();
            this.mCtlAdcIn1 = new AdcInMclCfgPanel();
            this.AdcInVccButton = new System.Windows.Forms.Button();
            this.AdcInTmpButton = new System.Windows.Forms.Button();
            this.AdcIn7Button = new System.Windows.Forms.Button();
            this.AdcIn6Button = new System.Windows.Forms.Button();
            this.AdcIn2Button = new System.Windows.Forms.Button();
            this.AdcIn1Button = new System.Windows.Forms.Button();
            this.AdcIn12Button = new System.Windows.Forms.Button();
            this.AdcIn11Button = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.labelTabName = new System.Windows.Forms.Label();
            this.mCtlCommon.SuspendLayout();
            this.SuspendLayout();

            ((System.Windows.Forms.ComboBox)this.mCtlDelayVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlDelayVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlDelayVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlDelayVal.FormattingEnabled = true;
            this.mCtlDelayVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlDelayVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlDelayVal.IntegralHeight = false;
            this.mCtlDelayVal.Location = new System.Drawing.Point(224, 29);
            this.mCtlDelayVal.Name = "mCtlDelayVal";
            this.mCtlDelayVal.Size = new System.Drawing.Size(213, 23);
            this.mCtlDelayVal.TabIndex = 3;
            this.mCtlDelayVal.SelectedIndexChanged += new System.EventHandler(this.mCtlDelayVal_SelectedIndexChanged);

            this.mCtlDelay.AutoSize = true;
            this.mCtlDelay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlDelay.Location = new System.Drawing.Point(3, 33);
            this.mCtlDelay.Name = "mCtlDelay";
            this.mCtlDelay.Size = new System.Drawing.Size(149, 17);
            this.mCtlDelay.TabIndex = 0;
            this.mCtlDelay.Text = "Задержка измерения";

            this.mCtlPeriod.AutoSize = true;
            this.mCtlPeriod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlPeriod.Location = new System.Drawing.Point(3, 7);
            this.mCtlPeriod.Name = "mCtlPeriod";
            this.mCtlPeriod.Size = new System.Drawing.Size(182, 17);
            this.mCtlPeriod.TabIndex = 0;
            this.mCtlPeriod.Text = "Период измерения входов";

            this.mCtlCommon.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlCommon.Controls.Add(this.mCtlPeriodVal);
            this.mCtlCommon.Controls.Add(this.mCtlPeriod);
            this.mCtlCommon.Controls.Add(this.mCtlDelay);
            this.mCtlCommon.Controls.Add(this.mCtlDelayVal);
            this.mCtlCommon.Location = new System.Drawing.Point(3, 78);
            this.mCtlCommon.Name = "mCtlCommon";
            this.mCtlCommon.Size = new System.Drawing.Size(528, 55);
            this.mCtlCommon.TabIndex = 0;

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
            this.mCtlPeriodVal.Location = new System.Drawing.Point(224, 4);
            this.mCtlPeriodVal.Name = "mCtlPeriodVal";
            this.mCtlPeriodVal.Size = new System.Drawing.Size(213, 23);
            this.mCtlPeriodVal.TabIndex = 4;
            this.mCtlPeriodVal.SelectedIndexChanged += new System.EventHandler(this.mCtlPeriodVal_SelectedIndexChanged);

            this.mCtlToolTip.AutomaticDelay = 100;
            this.mCtlToolTip.AutoPopDelay = 5000;
            this.mCtlToolTip.InitialDelay = 100;
            this.mCtlToolTip.ReshowDelay = 20;
            this.mCtlToolTip.ShowAlways = true;
            this.mCtlToolTip.UseAnimation = false;
            this.mCtlToolTip.UseFading = false;

            this.mCtlAdcIntVcc.BattTypeDef = 0;
            this.mCtlAdcIntVcc.BattTypeMask = 15;
            this.mCtlAdcIntVcc.ChannelName = "Бат% (остаточная емкость батареи)";
            this.mCtlAdcIntVcc.Connector = 0;
            this.mCtlAdcIntVcc.Location = new System.Drawing.Point(875, 78);
            this.mCtlAdcIntVcc.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlAdcIntVcc.Name = "mCtlAdcIntVcc";
            this.mCtlAdcIntVcc.Size = new System.Drawing.Size(270, 264);
            this.mCtlAdcIntVcc.TabIndex = 9;
            this.mCtlAdcIntVcc.Visible = false;

            this.mCtlAdcIntTmp.ChannelName = "T°C (температура внутри корпуса)";
            this.mCtlAdcIntTmp.Connector = 0;
            this.mCtlAdcIntTmp.ForcedEnable = false;
            this.mCtlAdcIntTmp.Location = new System.Drawing.Point(597, 78);
            this.mCtlAdcIntTmp.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlAdcIntTmp.Name = "mCtlAdcIntTmp";
            this.mCtlAdcIntTmp.Size = new System.Drawing.Size(265, 264);
            this.mCtlAdcIntTmp.TabIndex = 8;
            this.mCtlAdcIntTmp.Visible = false;

            this.mCtlAdcIn1.AAA = 0;
            this.mCtlAdcIn1.BB = 0;
            this.mCtlAdcIn1.CfgVersion = 0;
            this.mCtlAdcIn1.ChannelName = "A1";
            this.mCtlAdcIn1.Connector = 0;
            this.mCtlAdcIn1.DeviceTypeMask = 0;
            this.mCtlAdcIn1.HH = 0;
            this.mCtlAdcIn1.Location = new System.Drawing.Point(3, 135);
            this.mCtlAdcIn1.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlAdcIn1.Name = "mCtlAdcIn1";
            this.mCtlAdcIn1.SignalsMask = 0;
            this.mCtlAdcIn1.Size = new System.Drawing.Size(530, 480);
            this.mCtlAdcIn1.TabIndex = 6;
            this.mCtlAdcIn1.TMeter = new string[] {
            "Датчик",
            "TR Pt100 (3line)",
            "TP J",
            "TR Pt500",
            "TR Pt1000"};
            this.mCtlAdcIn1.TMetersMask = 3;

            this.AdcInVccButton.FlatAppearance.BorderSize = 0;
            this.AdcInVccButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AdcInVccButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AdcInVccButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AdcInVccButton.Location = new System.Drawing.Point(283, 35);
            this.AdcInVccButton.Name = "AdcInVccButton";
            this.AdcInVccButton.Size = new System.Drawing.Size(50, 40);
            this.AdcInVccButton.TabIndex = 30;
            this.AdcInVccButton.Tag = "";
            this.AdcInVccButton.Text = "V\r\nоткл";
            this.AdcInVccButton.UseVisualStyleBackColor = false;
            this.AdcInVccButton.Click += new System.EventHandler(this.AdcInButton_Click);

            this.AdcInTmpButton.FlatAppearance.BorderSize = 0;
            this.AdcInTmpButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AdcInTmpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AdcInTmpButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AdcInTmpButton.Location = new System.Drawing.Point(227, 35);
            this.AdcInTmpButton.Name = "AdcInTmpButton";
            this.AdcInTmpButton.Size = new System.Drawing.Size(50, 40);
            this.AdcInTmpButton.TabIndex = 29;
            this.AdcInTmpButton.Tag = "";
            this.AdcInTmpButton.Text = "T\r\nоткл";
            this.AdcInTmpButton.UseVisualStyleBackColor = false;
            this.AdcInTmpButton.Click += new System.EventHandler(this.AdcInButton_Click);

            this.AdcIn7Button.FlatAppearance.BorderSize = 0;
            this.AdcIn7Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AdcIn7Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AdcIn7Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AdcIn7Button.Location = new System.Drawing.Point(171, 35);
            this.AdcIn7Button.Name = "AdcIn7Button";
            this.AdcIn7Button.Size = new System.Drawing.Size(50, 40);
            this.AdcIn7Button.TabIndex = 28;
            this.AdcIn7Button.Tag = "";
            this.AdcIn7Button.Text = "A7\r\nоткл";
            this.AdcIn7Button.UseVisualStyleBackColor = false;
            this.AdcIn7Button.Click += new System.EventHandler(this.AdcInButton_Click);

            this.AdcIn6Button.FlatAppearance.BorderSize = 0;
            this.AdcIn6Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AdcIn6Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AdcIn6Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AdcIn6Button.Location = new System.Drawing.Point(115, 35);
            this.AdcIn6Button.Name = "AdcIn6Button";
            this.AdcIn6Button.Size = new System.Drawing.Size(50, 40);
            this.AdcIn6Button.TabIndex = 27;
            this.AdcIn6Button.Tag = "";
            this.AdcIn6Button.Text = "A6\r\nоткл";
            this.AdcIn6Button.UseVisualStyleBackColor = false;
            this.AdcIn6Button.Click += new System.EventHandler(this.AdcInButton_Click);

            this.AdcIn2Button.FlatAppearance.BorderSize = 0;
            this.AdcIn2Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AdcIn2Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AdcIn2Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AdcIn2Button.Location = new System.Drawing.Point(59, 35);
            this.AdcIn2Button.Name = "AdcIn2Button";
            this.AdcIn2Button.Size = new System.Drawing.Size(50, 40);
            this.AdcIn2Button.TabIndex = 26;
            this.AdcIn2Button.Tag = "";
            this.AdcIn2Button.Text = "A2\r\nоткл";
            this.AdcIn2Button.UseVisualStyleBackColor = false;
            this.AdcIn2Button.Click += new System.EventHandler(this.AdcInButton_Click);

            this.AdcIn1Button.FlatAppearance.BorderSize = 0;
            this.AdcIn1Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AdcIn1Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AdcIn1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AdcIn1Button.Location = new System.Drawing.Point(3, 35);
            this.AdcIn1Button.Name = "AdcIn1Button";
            this.AdcIn1Button.Size = new System.Drawing.Size(50, 40);
            this.AdcIn1Button.TabIndex = 25;
            this.AdcIn1Button.Tag = "";
            this.AdcIn1Button.Text = "A1\r\nоткл";
            this.AdcIn1Button.UseVisualStyleBackColor = false;
            this.AdcIn1Button.Click += new System.EventHandler(this.AdcInButton_Click);

            this.AdcIn12Button.FlatAppearance.BorderSize = 0;
            this.AdcIn12Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AdcIn12Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AdcIn12Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AdcIn12Button.Location = new System.Drawing.Point(395, 35);
            this.AdcIn12Button.Name = "AdcIn12Button";
            this.AdcIn12Button.Size = new System.Drawing.Size(50, 40);
            this.AdcIn12Button.TabIndex = 32;
            this.AdcIn12Button.Tag = "";
            this.AdcIn12Button.Text = "A12\r\nоткл";
            this.AdcIn12Button.UseVisualStyleBackColor = false;
            this.AdcIn12Button.Click += new System.EventHandler(this.AdcInButton_Click);

            this.AdcIn11Button.FlatAppearance.BorderSize = 0;
            this.AdcIn11Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.AdcIn11Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.AdcIn11Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.AdcIn11Button.Location = new System.Drawing.Point(339, 35);
            this.AdcIn11Button.Name = "AdcIn11Button";
            this.AdcIn11Button.Size = new System.Drawing.Size(50, 40);
            this.AdcIn11Button.TabIndex = 31;
            this.AdcIn11Button.Tag = "";
            this.AdcIn11Button.Text = "A11\r\nоткл";
            this.AdcIn11Button.UseVisualStyleBackColor = false;
            this.AdcIn11Button.Click += new System.EventHandler(this.AdcInButton_Click);

            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHelp.Location = new System.Drawing.Point(448, 2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(81, 25);
            this.btnHelp.TabIndex = 39;
            this.btnHelp.Text = "Справка";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);

            this.labelTabName.AutoSize = true;
            this.labelTabName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelTabName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.labelTabName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTabName.Location = new System.Drawing.Point(194, 6);
            this.labelTabName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTabName.Name = "labelTabName";
            this.labelTabName.Size = new System.Drawing.Size(146, 17);
            this.labelTabName.TabIndex = 38;
            this.labelTabName.Text = "Аналоговые входы";

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.labelTabName);
            this.Controls.Add(this.AdcIn12Button);
            this.Controls.Add(this.AdcIn11Button);
            this.Controls.Add(this.AdcInVccButton);
            this.Controls.Add(this.AdcInTmpButton);
            this.Controls.Add(this.AdcIn7Button);
            this.Controls.Add(this.AdcIn6Button);
            this.Controls.Add(this.AdcIn2Button);
            this.Controls.Add(this.AdcIn1Button);
            this.Controls.Add(this.mCtlCommon);
            this.Controls.Add(this.mCtlAdcIntVcc);
            this.Controls.Add(this.mCtlAdcIntTmp);
            this.Controls.Add(this.mCtlAdcIn1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AdcSettings";
            this.Size = new System.Drawing.Size(535, 615);
            this.mCtlCommon.ResumeLayout(false);
            this.mCtlCommon.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Delay choices keyed in milliseconds. The keys 0 and 65535 are special entries whose
        /// labels mean source off and source permanently on, and the finite keys run from 50 to
        /// 55000.
        /// </summary>
        public static readonly Dictionary<int, string> AngDelayDict = new Dictionary<int, string>
        {
            {0, "Источник ВЫКЛ."},
            {50, "50 мс"},
            {100, "100 мс"},
            {200, "200 мс"},
            {1000, "1 сек"},
            {5000, "5 сек"},
            {10000, "10 сек"},
            {20000, "20 сек"},
            {30000, "30 сек"},
            {55000, "55 сек"},
            {65535, "Источник постоянно ВКЛ."}
        };

        /// <summary>
        /// Period choices keyed in seconds, from 1 s to 86400 s (one day); keys below 60 are stored
        /// in seconds mode and the others as whole minutes.
        /// </summary>
        public static readonly Dictionary<int, string> AngPeriodDict = new Dictionary<int, string>
        {
            {1, "1 сек"},
            {5, "5 сек"},
            {10, "10 сек"},
            {15, "15 сек"},
            {30, "30 сек"},
            {60, "1 мин"},
            {300, "5 мин"},
            {600, "10 мин"},
            {900, "15 мин"},
            {1800, "30 мин"},
            {3600, "1 час"},
            {7200, "2 часа"},
            {10800, "3 часа"},
            {14400, "4 часа"},
            {21600, "6 часов"},
            {28800, "8 часов"},
            {43200, "12 часов"},
            {86400, "1 день"}
        };

        /// <summary>
        /// Indexes of mAdcInButtons; the temperature and battery buttons share T as the selection
        /// index, while V is used only to test the battery button's visibility.
        /// </summary>
        private enum AdcInNum
        {
            In1 = 0,
            In2 = 1,
            In6 = 2,
            In7 = 3,
            In11 = 4,
            In12 = 5,
            T = 6,
            V = 7
        }

        /// <summary>
        /// измерительные линии с аналоговыми входами 3-4-5
        /// </summary>
        public static bool get_arrBBwithAng345(ushort mAAA, byte mBB, int mHH)
        {
            // For Is_4xx codes the key packs AAA above an 8-bit BB, (mAAA << 8) | mBB, and is
            // looked up in a packed table; other codes look up BB alone in the HH-dependent list.
            if (RgConfig.Is_4xx(mAAA))
            {
                return arr_4xx_withAng345.Contains((mAAA << 8) | mBB);
            }
            if (mHH < 20)
                return arrBBwithAng345_HH0_19.Contains(mBB);
            return  arrBBwithAng345_HH20.Contains(mBB);
        }
        /// <summary>
        /// измерительные линии с аналоговыми входами 3-4-5-T
        /// </summary>
        public static bool get_arrBBwithAng345T(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA))
            {
                // Same packed AAA and BB key as the 3-4-5 test, checked against the 3-4-5-T table.
                return arr_4xx_withAng345T.Contains((mAAA << 8) | mBB);
            }
            if (mHH < 20)
                return false;
            return arrBBwithAng345T_HH20.Contains(mBB);
        }

        /// <summary>
        /// измерительные линии с аналоговыми входами 1-3-4-5-T-V
        /// </summary>
        public static bool get_arrBBwithAng1345TV(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA))
            {
                return false;
            }
            if (mHH < 20)
                return false;

            // Only BB codes with HH of 20 or more can match; Is_4xx codes and HH below 20 never
            // do.
            return arrBBwithAng1345TV_HH20.Contains(mBB);
        }

        /// <summary>
        /// измерительные линии с аналоговыми входами 1-2-3-4-5
        /// </summary>
        public static bool get_arrBBwithAng12345(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA))
            {
                return false;
            }
            if (mHH < 20)
                return arrBBwithAng12345_HH0_19.Contains(mBB);
            // HH below 20 and HH of 20 or more use separate BB lists, so the same BB can give
            // different layouts.
            return arrBBwithAng12345_HH20.Contains(mBB);
        }

        /// <summary>
        /// измерительные линии с аналоговыми входами 1-2-3-4-5-6-7
        /// </summary>
        public static bool get_arrBBwithAng1234567(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA))
            {
                return false;
            }
            if (mHH < 20)
                return arrBBwithAng1234567_HH0_19.Contains(mBB);
            // Same HH split as the other tests; RgFillUI does not call this test when choosing a
            // layout.
            return arrBBwithAng1234567_HH20.Contains(mBB);
        }

        /// <summary>
        /// измерительные линии с аналоговыми входами 1-6
        /// </summary>
        public static bool get_arrBBwithAng16(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA))
            {
                return false;
            }
            if (mHH < 20)
                return false;

            // Only BB codes with HH of 20 or more can match this list.
            return arrBBwithAng16_HH20.Contains(mBB);
        }

        /// <summary>
        /// измерительные линии с аналоговыми входами 3-4-5-11-12-T-V
        /// </summary>
        public static bool get_arrBBwithAng345_11_12_TV(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA))
            {
                return false;
            }
            if (mHH < 20)
                return false;

            return arrBBwithAng345_11_12_TV_HH20.Contains(mBB);
        }

        /// <summary>
        /// измерительные линии с аналоговыми входами 3-4-5-11-T-V
        /// </summary>
        public static bool get_arrBBwithAng345_11_TV(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA))
            {
                return false;
            }
            if (mHH < 20)
                return false;

            return arrBBwithAng345_11_TV_HH20.Contains(mBB);
        }

        /// <summary>
        /// измерительные линии с аналоговыми входами 3-4-5-11-12-T
        /// </summary>
        public static bool get_arrBBwithAng345_11_12_T(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4Dx(mAAA))
            {
                // This test uses Is_4Dx, not Is_4xx, and checks the packed AAA and BB key; every
                // other code returns false.
                return arr_4xx_withAng345_11_12_T.Contains((mAAA << 8) | mBB);
            }
            if (mHH < 20)
                return false;
            
            return false;
        }

        /// <summary>
        /// измерительные линии с аналоговыми входами 3-4-5-12-T
        /// </summary>
        public static bool get_arrBBwithAng345_12_T(ushort mAAA, byte mBB, int mHH)
        {
            // Is_4Dx codes never match; with HH below 20 the BB list is consulted, and with HH of
            // 20 or more the result is always false.
            if (RgConfig.Is_4Dx(mAAA))
            {
                return false;
            }
            if (mHH < 20)
                return arrBBwithAng345_12_T_HH0_19.Contains(mBB);

            return false;
        }

        #region Static fields

        /// <summary>
        /// BB lookup tables for HH below 20. The byte BB is widened to int for Contains, so entries
        /// must be in the range 0 to 255.
        /// </summary>
        private static int[] arrBBwithAng345_HH0_19 =
        {
            0, 7, 16, 23, 32, 39, 55, 64, 80
        };

        private static int[] arrBBwithAng12345_HH0_19 =
        {
            1, 2, 3, 5, 17, 18, 19, 21, 33, 34, 35, 37, 49, 50, 51, 53
        };

        private static int[] arrBBwithAng1234567_HH0_19 =
        {
            4, 6, 20, 22, 36, 38, 52, 54, 81, 82, 83, 84
        };

        private static int[] arrBBwithAng345_12_T_HH0_19 =
        {
            65
        };

        /// <summary>
        /// BB lookup tables for HH of 20 or more, read by the get_arrBBwith... tests above.
        /// </summary>
        private static int[] arrBBwithAng345_HH20=
        {
            0, 9, 16, 25, 32, 41, 55, 64, 80, 96, 153, 224, 169, 185
        };

        private static int[] arrBBwithAng1345TV_HH20 =
        {
            162, 178
        };
        private static int[] arrBBwithAng345T_HH20 =
        {
            105, 121, 137, 201, 233
        };

        private static int[] arrBBwithAng12345_HH20 =
        {
            49, 50, 51, 53
        };

        private static int[] arrBBwithAng1234567_HH20 =
        {
            1, 2, 3, 4, 5, 6, 7, 8,
            17, 18, 19, 20, 21, 22, 23, 24,
            33, 34, 35, 36, 37, 38, 39, 40,
            52, 54, 81, 82, 83, 84,
            97, 98, 99, 100, 101, 102, 103, 104,
            225, 226, 227, 228, 229, 230, 231, 232
        };

        private static int[] arrBBwithAng16_HH20 =
        {
            149, 152, 168, 184
        };

        private static int[] arrBBwithAng345_11_12_TV_HH20 =
        {
            10, 42
        };
        private static int[] arrBBwithAng345_11_TV_HH20 = 
        {
            90
        };
        /// <summary>
        /// Packed (AAA &lt;&lt; 8) | BB keys for the Is_4xx and Is_4Dx tests; BB takes the low 8
        /// bits and AAA the rest.
        /// </summary>
        private static int[] arr_4xx_withAng345 =
        {
            323600, 323601
        };
        private static int[] arr_4xx_withAng345T =
        {
            315433, 315449, 315465, 315481
        };

        private static int[] arr_4xx_withAng345_11_12_T =
        {
            315424, 315425, 315426, 315428, 315429, 315430,
            315440, 315441, 315442, 315444, 315445, 315446,
            315456, 315457, 315458, 315460, 315461, 315462,
            315472, 315473, 315474, 315476, 315477, 315478,
            315681, 315685, 315697, 315701, 315713, 315717, 315729, 315733
        };

        #endregion
    }
}
