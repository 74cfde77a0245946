/*
 * Builds a tabbed editor for one device configuration and checks it. Init picks which tab pages to
 * show from the device's codes and template flags and records the surviving pages in tabSequence.
 * FillUI then loads each settings control from the shared RgConfig and wires their change events
 * so a change in one control reaches the others. VerifyAndSet later walks the same pages in order,
 * lets every control write its fields back into that RgConfig, and then runs cross-field checks.
 * Switching tabs re-verifies silently and refreshes the newly shown page, so all pages keep
 * editing one config object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using brilavio;

namespace brilavio.Controls.RegSettings
{
    public partial class RgConfigPanel : UserControl, CollapsePanel
    {
        public event EventHandler<EventArgs> CollapseChanged;
        /// <summary>
        /// Ordered list of the pages that every loop in this class visits; pages removed in Init
        /// are neither filled, verified nor notified, and verification errors come from the
        /// earliest failing page in this order.
        /// </summary>
        public List<TabPage> tabSequence;
        /// <summary>
        /// Expanded height restored by Collapsed; the collapsed height is taken from the caption
        /// panel instead.
        /// </summary>
        private const int RgConfigHeightDefault = 980;
        /// <summary>
        /// Set only at the end of FillUI; tab switching and ForceVerifyConfig do nothing until
        /// then, so they never run against an unfilled UI.
        /// </summary>
        public bool inited = false;
        /// <summary>
        /// Version number passed to every control's VerifyAndSet; it stays 0 until
        /// CfgVersionChanged stores a new one.
        /// </summary>
        int CfgVersion = 0;

        protected string mValidatingError;
        /// <summary>
        /// Every assignment raises ValidatingErrorDetected, including the empty string set after a
        /// successful check, so listeners must read the value to tell success from failure.
        /// </summary>
        public string ValidatingError
        {
            get { return mValidatingError; }
            protected set 
            { 
                mValidatingError = value;

                if (ValidatingErrorDetected != null)
                    ValidatingErrorDetected(this, new EventArgs());
            }
        }

        /// <summary>
        /// Defaults that Init overwrites; mAAA is later passed to RgConfig.IsWifi during
        /// verification.
        /// </summary>
        Byte mBB = 0xFF, mHH = 0;
        RgConfig mCfg;
        Registrator mRg;
        UInt16 mAAA = 0x120;

        public event EventHandler<EventArgs> ValidatingErrorDetected;

        /// <summary>
        /// InitializeComponent must run first because the font and colour calls below work on the
        /// designer-created controls.
        /// </summary>
        public RgConfigPanel()
        {
            InitializeComponent();
            Settings.UpdateControlsFont(new Control[] { mCtlLabel });
            SetStyle();
        }

        /// <summary>
        /// Colours every page in the tab control, which at construction time still holds all nine
        /// pages.
        /// </summary>
        public void SetStyle()
        {
            foreach (Control ctl in mCtlTabs.TabPages)
            {
                FactoryStylized.SetControlColor(ctl, ObjectStyleEnum.panel_configuration, false);
            }
        }

        /// <summary>
        /// Must be called before FillUI: it stores the device and config, pushes the same codes
        /// into every settings control, and removes tabs that do not apply. Both the tab control
        /// and tabSequence are trimmed together so the visible pages and the pages later filled and
        /// verified stay in step.
        /// </summary>
        public void Init(Registrator rg, RgConfig cfg, UInt16 AAA, Byte BB, Byte HH)
        {
            mRg = rg;
            var ctl = this.mCtlRgDigitalPanel;
            // Chained assignment runs right to left, so the argument lands in mBB and then in each
            // child panel; all panels end up with the same value.
            ctl.BB = mCtlRgCounterPanel.BB = mCtlRgAnalogPanel.BB = mCtlRgConnectionPanel.BB = mCtlRgBasicPanel.BB = mCtlRgTimeSettingPanel.BB = mCtlSimSettingsPanel.BB = mCtlSmsAlarmSettingsPanel.BB = mBB = BB;
            ctl = this.mCtlRgDigitalPanel;
            ctl.HH = mCtlRgCounterPanel.HH = mCtlRgAnalogPanel.HH = mCtlRgConnectionPanel.HH = mCtlRgBasicPanel.HH = mCtlSimSettingsPanel.HH = mCtlSmsAlarmSettingsPanel.HH = mCtlRgTimeSettingPanel.HH = mHH = HH;
            ctl = this.mCtlRgDigitalPanel;
            ctl.AAA = mCtlRgCounterPanel.AAA = mCtlRgAnalogPanel.AAA = mCtlRgBasicPanel.AAA = mCtlRgTimeSettingPanel.AAA = mCtlSimSettingsPanel.AAA = mCtlSmsAlarmSettingsPanel.AAA = mCtlRgConnectionPanel.AAA = mAAA = AAA;
            // Only the connection panel receives the device uid.
            mCtlRgConnectionPanel.Uid = rg.mPassport.uid;

            // Starts with all nine pages in designer order; the branches below only remove pages.
            // List.Remove on a page already gone just returns false, so overlapping removals are
            // harmless for this list.
            tabSequence = new List<TabPage> { tab_Sim, tab_Basic, tab_Connection, tab_Time, tab_Digital, tab_Counter, tab_Analog, tab_Modbus, tab_SMSAlarm }; 
            
            // The panel keeps this same object; FillUI loads from it and VerifyAndSet writes into
            // it.
            mCfg = cfg;

            // Remote template example: Digital and Modbus go, leaving Sim, Basic, Connection,
            // Time, Counter, Analog, SMSAlarm; with IsModem also true, Counter goes and Basic
            // moves to index 2, giving Sim, Connection, Basic, Time, Analog, SMSAlarm.
            if (rg.cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                mCtlTabs.TabPages.Remove(this.tab_Digital);
                tabSequence.Remove(this.tab_Digital);
                mCtlTabs.TabPages.Remove(this.tab_Modbus);
                tabSequence.Remove(this.tab_Modbus);
                if (rg.cfgTemplateParams.IsModem)
                {
                    mCtlTabs.TabPages.Remove(this.tab_Counter);
                    tabSequence.Remove(this.tab_Counter);
                    mCtlTabs.TabPages.Remove(this.tab_Basic);
                    // Removing and reinserting only moves Basic in the tab strip; tabSequence
                    // keeps Basic in second place, so fill and verify order is unchanged.
                    mCtlTabs.TabPages.Insert(2, tab_Basic);
                    this.tab_Basic.Text = "Удаленная настройка";
                    this.tab_Connection.Text = "Связь";
                }
            }
            else if (RgConfig.IsModem(AAA, BB))
            {
                if (!RgConfig.Is_4Dx(AAA))
                {
                    mCtlTabs.TabPages.Remove(this.tab_Counter);
                    tabSequence.Remove(this.tab_Counter);
                    if (!RgConfig.IsModbus(AAA, BB, HH))
                    {
                        mCtlTabs.TabPages.Remove(this.tab_Modbus);
                        tabSequence.Remove(this.tab_Modbus);
                    }

                    // Any one of the three DscSettings checks is enough to drop the Digital page.
                    if ((DscSettings.get_arrBBwithDsc00(AAA, BB, HH)) ||
                        (DscSettings.get_arrBBwithDsc5(AAA, BB, HH)) ||
                        (DscSettings.get_arrBBwithDsc345(AAA, BB, HH)))
                    {
                        mCtlTabs.TabPages.Remove(this.tab_Digital);
                        tabSequence.Remove(this.tab_Digital);
                    }
                }

                mCtlTabs.TabPages.Remove(this.tab_Basic);
                mCtlTabs.TabPages.Insert(2, tab_Basic);
                this.tab_Basic.Text = "Удаленная настройка";
                this.tab_Connection.Text = "Связь";
            }
            else if (RgConfig.IsVirtual(AAA, BB))
            {
                mCtlTabs.TabPages.Remove(this.tab_Sim);
                tabSequence.Remove(this.tab_Sim);
                mCtlTabs.TabPages.Remove(this.tab_Basic);
                tabSequence.Remove(this.tab_Basic);
                mCtlTabs.TabPages.Remove(this.tab_SMSAlarm);
                tabSequence.Remove(this.tab_SMSAlarm);
                mCtlTabs.TabPages.Remove(this.tab_Counter);
                tabSequence.Remove(this.tab_Counter);
                mCtlTabs.TabPages.Remove(this.tab_Analog);
                tabSequence.Remove(this.tab_Analog);

                mCtlTabs.TabPages.Remove(this.tab_Digital);
                tabSequence.Remove(this.tab_Digital);
                this.tab_Connection.Text = "Связь";
            }
            else
            {
                // For this code pair only Time, Digital and Modbus can remain, and the checks
                // below may remove those two as well.
                if (RgConfig.IsAAABB_11599(AAA, BB))
                {
                    mCtlTabs.TabPages.Remove(tab_Sim);
                    tabSequence.Remove(tab_Sim);
                    mCtlTabs.TabPages.Remove(tab_Basic);
                    tabSequence.Remove(tab_Basic);
                    mCtlTabs.TabPages.Remove(tab_Connection);
                    tabSequence.Remove(tab_Connection);
                    mCtlTabs.TabPages.Remove(tab_SMSAlarm);
                    tabSequence.Remove(tab_SMSAlarm);
                    mCtlTabs.TabPages.Remove(this.tab_Counter);
                    tabSequence.Remove(this.tab_Counter);
                    mCtlTabs.TabPages.Remove(this.tab_Analog);
                    tabSequence.Remove(this.tab_Analog);
                }

                // Modbus stays if either IsModbus or IsAAABB_xx6xx is true.
                if (!RgConfig.IsModbus(AAA, BB, HH) && !RgConfig.IsAAABB_xx6xx(AAA, HH))
                {
                    mCtlTabs.TabPages.Remove(this.tab_Modbus);
                    tabSequence.Remove(this.tab_Modbus);
                }
                // May repeat a Counter removal already made above.
                if (CntSettings.get_arrBBwithCt00(AAA, BB, HH))
                {
                    mCtlTabs.TabPages.Remove(this.tab_Counter);
                    tabSequence.Remove(this.tab_Counter);
                }
                if ((DscSettings.get_arrBBwithDsc00(AAA, BB, HH)) ||
                    (DscSettings.get_arrBBwithDsc5(AAA, BB, HH)) ||
                    (DscSettings.get_arrBBwithDsc345(AAA, BB, HH)))
                {
                    mCtlTabs.TabPages.Remove(this.tab_Digital);
                    tabSequence.Remove(this.tab_Digital);
                }
            }
        }
        /// <summary>
        /// Each settings control on a kept page gets a deep copy through Preload and the live mCfg
        /// through FillUI, so edits made in FillUI and later VerifyAndSet reach the shared object
        /// while Preload sees an independent snapshot.
        /// </summary>
        public void FillUI()
        {
            // A serialize then deserialize round trip produces a separate object with the same
            // content.
            RgConfig rgCfg = RgConfig.DeSerialize(RgConfig.Serialize(mCfg));
            foreach (TabPage page in tabSequence)
            {
                foreach (Control ctl in page.Controls)
                {
                    if (ctl is VerifyConfigInterface)
                    {
                        ((VerifyConfigInterface)ctl).Preload(mRg, rgCfg);
                        ((VerifyConfigInterface)ctl).FillUI(mRg, mCfg);
                    }

                    // Handlers are added on every FillUI call, so each call adds one more
                    // subscription per control.
                    if (ctl is ChannelConfigInterface)
                        ((ChannelConfigInterface)ctl).ChannelNameChanged += new Action<int, string>(ChannelNameChangedInPanel);
                    if (ctl is AngConfigInterface)
                        ((AngConfigInterface)ctl).AngDelayChanged += new Action<int>(AngDelayChangedInPanel);
                    if (ctl is ConnectionConfigInterface)
                        ((ConnectionConfigInterface)ctl).ChnlTypeChanged += new Action<int>(ChnlTypeChangedInPanel);
                        
                }
            }

            // Tab caption depends on the schedule type just loaded, so it is set after the
            // controls are filled.
            SetTabPageName(mCfg);

            // Marks the panel ready for tab-switch and forced verification.
            inited = true;
        }
        public event Action<int, string> ChannelNameChanged;

        /// <summary>
        /// Public entry: runs the full checks, including dialogs and cross-field rules, with the
        /// panel's current CfgVersion.
        /// </summary>
        public bool VerifyAndSet(out RgConfig outRgCfg, bool isSaving)
        {
            return VerifyAndSet(out outRgCfg, false, CfgVersion, isSaving);
        }

        /// <summary>
        /// Remote configuration templates get only the per-control pass; any other device also gets
        /// the device-specific checks keyed by its uid.
        /// </summary>
        public bool VerifyAndSet(out RgConfig outRgCfg, bool internalInvoke, int ss, bool isSaving)
        {
            if (mRg.cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                return TemplateVerifyAndSet(out outRgCfg, internalInvoke, CfgVersion, isSaving);
            }
            return RgVerifyAndSet(mRg.mPassport.uid, out outRgCfg, internalInvoke, CfgVersion, isSaving);
        }
        /// <summary>
        /// First every control writes its fields into mCfg and may veto; then, unless the uid is
        /// virtual or internalInvoke is true, cross-field rules run in a fixed order and the first
        /// failure sets ValidatingError and returns false. outRgCfg always receives mCfg, even on
        /// failure.
        /// </summary>
        public bool RgVerifyAndSet(string uin, out RgConfig outRgCfg, bool internalInvoke, int ss, bool isSaving)
        {
            // Stops at the first control that rejects its input and copies that control's message.
            foreach (TabPage page in tabSequence)
            {
                foreach (Control ctl in page.Controls)
                {
                    if (ctl is VerifyConfigInterface)
                    {
                        VerifyConfigInterface verifyCtl = ctl as VerifyConfigInterface;
                        if (verifyCtl != null)
                        {
                            if (!verifyCtl.VerifyAndSet(ref mCfg, ss, isSaving))
                            {
                                ValidatingError = verifyCtl.ValidatingError;
                                outRgCfg = mCfg;
                                return false;
                            }
                        }
                    }
                }
            }

            // Virtual devices skip every check below.
            if (RgConfig.IsVirtual(uin))
            {
                ValidatingError = "";
                outRgCfg = mCfg;
                return true;
            }

            // Internal calls from tab switching and ForceVerifyConfig skip the following checks,
            // so they never show a message box or a confirmation dialog.
            if (!internalInvoke)
            {
                // Only this check shows a message box besides setting ValidatingError, which
                // receives the short form.
                CheckArchiveSizeResult sizeResult = RgConfig.CheckArchiveSize(uin, mCfg, ss);
                if (!sizeResult.Result)
                {
                    FormMessageBox.Show(sizeResult.Message, "Сообщение");

                    ValidatingError = sizeResult.ShortMessage;
                    outRgCfg = mCfg;
                    return false;
                }
                if (RgConfig.GraterSheduleType(mCfg.arcSchedule.type, mCfg.timeSyncPeriod))
                {
                    string message = "Необходимо увеличить период синхронизации \r\n" +
                        "времени до периода связи (синхронизация времени \r\n" +
                        "не может происходить чаще чем выход логгера на связи).";
                    ValidatingError = message;
                    outRgCfg = mCfg;
                    return false;
                }

                // isLogic must be false for the phone check below to fail, so that check only
                // applies with comnType 1 to 5.
                bool isLogic = RgConfig.IsWifi(mAAA);

                // Example: comnType 3, both SIM phone numbers empty and ss 40 fails; ss 43 or ss
                // 1063 passes, because the check is limited to ss below 43 or from 1000 to 1062.
                if (mCfg.comnType >= 1 && mCfg.comnType <= (isLogic? 7 : 5) && 
                        string.IsNullOrEmpty(mCfg.simCard[0].phone) && 
                        string.IsNullOrEmpty(mCfg.simCard[1].phone) &&
                        !isLogic &&
                        !mRg.cfgTemplateParams.IsRemoteCfgTemplate && (ss < 43 || (ss>999 && ss<1063))
                        )
                {
                    ValidatingError = "Для выбранного типа связи необходимо задать номер телефона SIM-карты на вкладке 'Связь'";
                    outRgCfg = mCfg;
                    return false;
                }

                // Data-server phone is required for comnType 1 or 4 unless the device is Wi-Fi.
                if ((mCfg.comnType == 1 || mCfg.comnType == 4) && string.IsNullOrEmpty(mCfg.dcPhone) && !isLogic)
                {
                    ValidatingError = "Для выбранного типа связи необходимо задать номер телефона Сервера данных на вкладке 'Связь'";
                    outRgCfg = mCfg;
                    return false;
                }

                // For comnType 2 or 3 a zero IP or a zero port both count as missing.
                if ((mCfg.comnType == 2 || mCfg.comnType == 3) && (mCfg.dcIp == 0 || mCfg.dcPort == 0))
                {
                    ValidatingError = "Для выбранного типа связи необходимо задать корректные значения (не 0) IP и порта Сервера данных на вкладке 'Связь'";
                    outRgCfg = mCfg;
                    return false;
                }

                // The second server address is required only when typeServer is 1.
                if ((mCfg.comnType == 2 || mCfg.comnType == 3) && mCfg.typeServer == 1 && (mCfg.dcIp2 == 0 || mCfg.dcPort2 == 0))
                {
                    ValidatingError = "Для выбранного типа связи необходимо задать корректные значения (не 0) IP и порта Сервера обновлений на вкладке 'Связь'";
                    outRgCfg = mCfg;
                    return false;
                }

                if (mCfg.comnType == 5 && string.IsNullOrEmpty(mCfg.userPhone) && !isLogic)
                {
                    ValidatingError = "Для выбранного типа связи необходимо задать номер телефона пользователя на вкладке 'Связь'";
                    outRgCfg = mCfg;
                    return false;
                }

                // Applies only to schedule type 2; each input group fails only if at least one of
                // its inputs is enabled, so an oversize period on fully disabled inputs passes.
                if ((mCfg.arcSchedule.type == 2) &&
                    ((mCfg.cntPeriod > mCfg.arcSchedule.period) ||
                    ((!mCfg.angPeriodInSec) && (mCfg.angPeriod > mCfg.arcSchedule.period))))
                {
                    if ((mCfg.cntPeriod > mCfg.arcSchedule.period) &&
                        (mCfg.cnt.Any(x => x.enabled)))
                    {
                        ValidatingError =
                            string.Format("Период измерения счетных входов {0} превышает период передачи данных {1}",
                                 CntSettings.CntPeriodDict[(int)mCfg.cntPeriod], ScheduleSettings.PeriodDict[(int)mCfg.arcSchedule.period]);
                        outRgCfg = mCfg;
                        return false;
                    }
                    if ((!mCfg.angPeriodInSec) && (mCfg.angPeriod > mCfg.arcSchedule.period) &&
                         (mCfg.ang.Any(x => x.enabled)))
                    {
                        // The analog lookup key is angPeriod multiplied by 60, e.g. angPeriod 5
                        // looks up key 300, while the counter lookup uses cntPeriod directly.
                        ValidatingError =
                            string.Format("Период измерения аналоговых входов {0} превышает период передачи данных {1}",
                                 AdcSettings.AngPeriodDict[(int)mCfg.angPeriod * 60], ScheduleSettings.PeriodDict[(int)mCfg.arcSchedule.period]);
                        outRgCfg = mCfg;
                        return false;
                    }
                }
                // Builds the counter list from flagged indices, e.g. flags on counters 0 and 2
                // give "CT1  CT3 ", with a double space because each item ends in a space and Join
                // adds another.
                if (mCfg.cnt.Any(x => x.initValueEnabled) && !mRg.cfgTemplateParams.IsRemoteCfgTemplate)
                {
                    string initCnts = string.Join(" ", mCfg.cnt.Select((x, i) => new { index = i, initValueEnabled = x.initValueEnabled })
                                                               .Where(x => x.initValueEnabled)
                                                               .Select(x => $"CT{x.index + 1} "));

                    var result = FormMessageBox.Show($"Вы действительно хотите установить\r\nновые значения счетчиков [{initCnts}]?", FormMessageBoxButtons.YesNoCancel);
                    if (result.Result == DialogResult.Cancel)
                    {
                        outRgCfg = mCfg;
                        return false;
                    }

                    // No keeps the save going but clears every counter's initial-value flag;
                    // Cancel aborts with the flags untouched; Yes keeps them as set.
                    if (result.Result == DialogResult.No)
                    {
                        for (int i = 0; i < mCfg.cnt.Length; i++)
                        {
                            mCfg.cnt[i].initValueEnabled = false;
                        }
                    }
                }
                // Same three-way choice for the battery charge value: Cancel aborts, No clears
                // only this flag and continues.
                if (mCfg.angC.initChargeValueEnabled && !mRg.cfgTemplateParams.IsRemoteCfgTemplate)
                {
                    var result = FormMessageBox.Show($"Вы действительно хотите установить новое значение\r\nостаточной емкости батареи {mCfg.angC.initChargeValue}%?", FormMessageBoxButtons.YesNoCancel);
                    if (result.Result == DialogResult.Cancel)
                    {
                        outRgCfg = mCfg;
                        return false;
                    }

                    if (result.Result == DialogResult.No)
                    {
                        mCfg.angC.initChargeValueEnabled = false;
                    }
                }
            }

            // Reached when all checks pass or were skipped; clearing the error still raises
            // ValidatingErrorDetected.
            ValidatingError = "";
            outRgCfg = mCfg;
            return true;
        }
        /// <summary>
        /// Template path: only the per-control pass runs, with no uid-based checks or dialogs.
        /// </summary>
        public bool TemplateVerifyAndSet(out RgConfig outRgCfg, bool internalInvoke, int ss, bool isSaving)
        {
            foreach (TabPage page in tabSequence)
            {
                foreach (Control ctl in page.Controls)
                {
                    if (ctl is VerifyConfigInterface)
                    {
                        VerifyConfigInterface verifyCtl = ctl as VerifyConfigInterface;
                        if (verifyCtl != null)
                        {
                            if (!verifyCtl.VerifyAndSet(ref mCfg, ss, isSaving))
                            {
                                ValidatingError = verifyCtl.ValidatingError;
                                outRgCfg = mCfg;
                                return false;
                            }
                        }
                    }
                }
            }
            ValidatingError = "";
            outRgCfg = mCfg;
            return true;
        }
        bool mCollapsed = false;
        /// <summary>
        /// Setting the same value again does nothing and raises no event.
        /// </summary>
        public bool Collapsed
        {
            get
            {
                return mCollapsed;
            }
            set
            {
                if (mCollapsed != value)
                {
                    mCollapsed = value;
                    // Collapsed height is the caption panel's bottom edge, 0 + 28 = 28 with the
                    // designer layout; expanded height is the 980 constant.
                    Height = mCollapsed ? this.RgConfigCaptionPanel.Top + this.RgConfigCaptionPanel.Height : RgConfigHeightDefault;
                    SetCaptionStyle();
                    CollapseChanged?.Invoke(this, new EventArgs());
                }
            }
        }

        private void mCtlCollapse_Click(object sender, EventArgs e)
        {
            Collapsed = !Collapsed;
        }

        /// <summary>
        /// Writes the verified result back into mCfg through the out parameter and notifies
        /// VerifyChanged whether or not verification passed.
        /// </summary>
        public void ForceVerifyConfig()
        {
            if(!inited)
                return;

            VerifyAndSet(out mCfg, true, CfgVersion, false);
            VerifyChanged?.Invoke(mCfg);
        }
        public event Action<RgConfig> VerifyChanged;
        /// <summary>
        /// Runs before the new tab is shown; the selection goes ahead whether or not verification
        /// passes, but only a passing check refreshes the target page from mCfg.
        /// </summary>
        private void mCtlTabs_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (!inited)
                return;
            if (VerifyAndSet(out mCfg, true, CfgVersion, false))
            {
                foreach (Control ctl in e.TabPage.Controls)
                    if (ctl is VerifyConfigInterface)
                        ((VerifyConfigInterface)ctl).FillUI(mRg, mCfg);
            }
            // These steps run on every tab change once the panel has been filled.
            SetTabPageName(mCfg);
            ScrollChanged?.Invoke(this, new EventArgs());
            VerifyChanged?.Invoke(mCfg);
        }

        /// <summary>
        /// Remote templates keep the designer caption. Example: a from-file item with schedule type
        /// 2 gets "SMS" only; an online, non-template device with type 5 gets "E-mail" only; an
        /// offline item with type 5 gets neither, leaving the bare prefix and a trailing space.
        /// </summary>
        private void SetTabPageName(RgConfig rgCfg)
        {
            if (mRg.cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                return;
            }
            // E-mail is offered only for items that are not from a file, not templates, and when
            // the database connection mode is on.
            bool fromfileOrOffline = mRg.FromFileItem || !DataBaseOperator.DBConnectionMode;
            bool isTemplate = mRg.TemplateItem;

            bool isSms      = rgCfg.arcSchedule.type != 5;
            bool isEmail    = !(fromfileOrOffline || isTemplate);

            tab_SMSAlarm.Text = $"Уведомления {( isSms && isEmail ? "SMS/E-mail" : isEmail ? "E-mail" : isSms ? "SMS" : "" )}";
        }

        public event EventHandler<EventArgs> ScrollChanged;
        /// <summary>
        /// Stores the version for later VerifyAndSet calls and pushes it to every control on the
        /// kept pages that implements CfgVersionInterface.
        /// </summary>
        public void CfgVersionChanged(int newVersion)
        {
            CfgVersion = newVersion;
            foreach (TabPage page in tabSequence)
            {
                foreach (Control ctl in page.Controls)
                {
                    if (ctl is CfgVersionInterface)
                    {
                        var updateCtl = ctl as CfgVersionInterface;
                        updateCtl.UpdateCfgVersion(newVersion);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the name into the shared config first, then lets every channel control on kept
        /// pages update its display.
        /// </summary>
        public void UpdateChannelName(int connector, string channelName)
        {
            // Before Init there is no config, so the call is ignored.
            if (mCfg == null)
                return;

            RgConfig.SetChannelNameToCfg(mCfg, connector, channelName);

            foreach (TabPage page in tabSequence)
            {
                foreach (Control ctl in page.Controls)
                {
                    if (ctl is ChannelConfigInterface)
                        (ctl as ChannelConfigInterface).UpdateChannelName(connector, channelName);
                }
            }
        }
        /// <summary>
        /// Forwards a rename made inside a child control to this panel's own listeners.
        /// </summary>
        void ChannelNameChangedInPanel(int connector, string channelName)
        {
            ChannelNameChanged?.Invoke(connector, channelName);
        }

        /// <summary>
        /// Does nothing unless the device is a remote configuration template; otherwise asks each
        /// verifying control to refresh its template view.
        /// </summary>
        public void RefreshTemplateUI()
        {
            if (mRg?.cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                foreach (TabPage page in tabSequence)
                {
                    foreach (Control ctl in page.Controls)
                    {
                        if (ctl is VerifyConfigInterface)
                        {
                            ((VerifyConfigInterface)ctl).RefreshTemplateUI();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks a template against a device config without touching mCfg: stops at the first
        /// control that rejects, passing back its message through validatingError, and returns true
        /// with an empty message when every control accepts or none exist.
        /// </summary>
        public bool VerifyAndSetTemplateToLogger(RemoteCfgTemplateParams cfgTemplateParams, 
                                                string uin, int ss, RgConfig templateCfg, RgConfig rgCfg, out string validatingError)
        {
            validatingError = "";
            foreach (TabPage page in tabSequence)
            {
                foreach (Control ctl in page.Controls)
                {
                    if (ctl is VerifyConfigInterface)
                    {
                        if (!((VerifyConfigInterface)ctl).VerifyAndSetTemplateToLogger(cfgTemplateParams, uin, ss, templateCfg, rgCfg, out validatingError))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;

        }

        /// <summary>
        /// Caption uses the disabled look while collapsed.
        /// </summary>
        void SetCaptionStyle()
        {
            FactoryStylized.SetControlColor(RgConfigCaptionPanel, ObjectStyleEnum.caption_level1, Collapsed ? TypeControlEvent.Disabled : TypeControlEvent.None);
        }
        /// <summary>
        /// Relays an analog delay change from one control to all controls on kept pages that
        /// implement AngUpdateInterface.
        /// </summary>
        void AngDelayChangedInPanel(int angDelay)
        {
            foreach (TabPage page in tabSequence)
            {
                foreach (Control ctl in page.Controls)
                {
                    if (ctl is AngUpdateInterface)
                    {
                        var updateCtl = ctl as AngUpdateInterface;
                        updateCtl.UpdateAngDelay(angDelay);
                    }
                }
            }
        }

        /// <summary>
        /// Relays a channel-type change from the connection control to all controls on kept pages
        /// that implement ConnectionUpdateInterface.
        /// </summary>
        void ChnlTypeChangedInPanel(int value)
        {
            foreach (TabPage page in tabSequence)
            {
                foreach (Control ctl in page.Controls)
                {
                    if (ctl is ConnectionUpdateInterface)
                    {
                        var updateCtl = ctl as ConnectionUpdateInterface;
                        updateCtl.UpdateChnlType(value);
                    }
                }
            }
        }
    }
}
