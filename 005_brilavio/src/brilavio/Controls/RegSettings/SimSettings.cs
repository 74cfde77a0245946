/*
 * Edits the SIM-card settings page of a device configuration: two SimCard sub-controls plus
 * optional NB-IoT, LTE/GPRS and GSM band rows. It works in two modes chosen by
 * cfgTemplateParams.IsRemoteCfgTemplate. In normal mode it shows only the rows the device
 * identifiers allow and writes back only that group. In template mode it shows every row and
 * records each change against the baseline config as a template parameter. The caller must run
 * Preload before FillUI, because FillUI and the change handlers read the stored template
 * parameters and baseline. Band combo boxes show dictionary values ordered by key, so a combo
 * position maps to a band key through that ordering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using system = brilavio.Controls.RegSettings.GlobalParam;
using prms = brilavio.RemoteCfgTemplateParams;

namespace brilavio.Controls.RegSettings
{
    public partial class SimSettings : UserControl, VerifyConfigInterface, CfgVersionInterface, ConnectionUpdateInterface
    {

        /// <summary>
        /// Prefix for template parameter keys; FillUI sets it, so keys built before FillUI lack it.
        /// </summary>
        string groupName;
        /// <summary>
        /// Band tables behind the three band combo boxes. Item i of a combo is the i-th entry when
        /// the table is sorted by key. The NB-IoT and GSM tables may stay null, and every lookup
        /// checks for that.
        /// </summary>
        Dictionary<int, string> NbIot_BandDict;
        Dictionary<int, string> LTE_BandDict;
        Dictionary<int, string> GSM_BandDict;
        /// <summary>
        /// Read by UpdateCtlTopPos to size the SIM group box for one or two cards.
        /// </summary>
        bool SIM2_Visible;

        /// <summary>
        /// Each flag records which band row RgFillUI or UpdateCfgVersion showed. UpdateCtlTopPos
        /// stacks only the rows whose flag is true.
        /// </summary>
        bool NbIot_BandVisible,
             GSM_BandVisible,
             LTE_BandVisible;

        /// <summary>
        /// Set by UpdateCfgVersion; LTEBandSupply and GSM_BandSupply read it to decide whether the
        /// LTE and GSM rows may be shown.
        /// </summary>
        int CfgVersion;
        /// <summary>
        /// Filled only when reading a SimCard throws; ValidatingError exposes it to the caller.
        /// </summary>
        string mValidatingError;

        /// <summary>
        /// Fonts and styling are applied before the first layout pass so that the label heights
        /// used for centring are final. The five row labels are wired to the template click
        /// handler, and the remote-template check inside that handler makes clicks inert in normal
        /// mode.
        /// </summary>
        public SimSettings()
        {
            this.InitializeComponent();
            Settings.UpdateControlsFont(labelTabName);
            mCtlNBIoTVal.OnFont = Settings.GetFont(mCtlNBIoTVal.OnFont);
            mCtlNBIoTVal.OffFont = Settings.GetFont(mCtlNBIoTVal.OffFont);
            SetStyle();

            this.UpdateCtlSizeAndPos();
            mCtlNBIot.Click += MCtlLabel_Click;
            mCtlBand.Click += MCtlLabel_Click;
            mCtlLTE.Click += MCtlLabel_Click;
            mCtlLTEBand.Click += MCtlLabel_Click;
            mCtlGSMBand.Click += MCtlLabel_Click;
        }

        /// <summary>
        /// Identifiers set from outside and read by RgFillUI, RgVerifyAndSet and UpdateCfgVersion
        /// to pick which rows are shown and written.
        /// </summary>
        public ushort AAA { private get; set; }
        public byte BB { private get; set; }
        public byte HH { private get; set; }

        #region TEMPLATE

        /// <summary>
        /// Taken from the Registrator in Preload. defRgCfg is the baseline that the change handlers
        /// compare against to decide between Set and Remove.
        /// </summary>
        RemoteCfgTemplateParams cfgTemplateParams;
        RgConfig defRgCfg;

        /// <summary>
        /// Stays false until the first FillUI finishes. This keeps SelectedIndex and Checked
        /// assignments made while filling from being recorded as template changes.
        /// </summary>
        bool inited = false;

        public void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlBandVal);
            FactoryStylized.ControlEvent(mCtlLTEVal);
            FactoryStylized.ControlEvent(mCtlLTEBandVal);
            FactoryStylized.ControlEvent(mCtlGSMBandVal);
            FactoryStylized.SetControlColor(mCtlNBIoTVal, ObjectStyleEnum.toggle_switch, false);
        }

        /// <summary>
        /// Asks the template store to colour each row label by its current state. TemplateFillUI
        /// calls this after loading the stored values.
        /// </summary>
        public void RefreshTemplateUI()
        {
            SetColored(mCtlNBIot);
            SetColored(mCtlBand);
            SetColored(mCtlLTE);
            SetColored(mCtlLTEBand);
            SetColored(mCtlGSMBand);
        }

        private void MCtlLabel_Click(object sender, EventArgs e)
        {
            ChangeStateCfgTemplateParams(sender, prms.TypeChangeState.Click);
        }

        private void SetColored(Label sender)
        {
            ChangeStateCfgTemplateParams(sender, prms.TypeChangeState.SetColor);
        }

        /// <summary>
        /// Builds one template parameter from a row label and the current value of its control,
        /// then passes it to cfgTemplateParams.ChangeState together with the action type. It does
        /// nothing outside remote-template mode. The default key is the group name plus the label
        /// text, with line breaks replaced by spaces. Example: group "SIM-карты" and label
        /// "LTE/GPRS" give "SIM-карты.LTE/GPRS". The three band labels all read "Band", so their
        /// keys add a technology segment to stay distinct.
        /// </summary>
        private void ChangeStateCfgTemplateParams(object sender, prms.TypeChangeState type)
        {
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                string strTemplateKey = $"{groupName}.{((Label)sender).Text.Replace("\r\n", " ")}";
                string strTemplateValue = "";
                string strTemplateValueText = "";
                Object tempValue = null;
                int templateCode = 0;

                if (sender == mCtlNBIot)
                {
                    strTemplateValue = "nb_iot";
                    templateCode = GlobalParam.dictTemplateCode["nb_iot"];
                    strTemplateValueText = mCtlNBIoTVal.Checked ? mCtlNBIoTVal.OnText : mCtlNBIoTVal.OffText;
                    // The toggle state is stored as 1 or 0, and the visible text is the toggle's
                    // on or off caption.
                    tempValue = (byte)(mCtlNBIoTVal.Checked ? 1 : 0);
                }
                if (sender == mCtlBand)
                {
                    strTemplateValue = "nb_iotBand";
                    templateCode = GlobalParam.dictTemplateCode["nb_iotBand"];
                    strTemplateKey = $"{groupName}.{"NB-IoT"}.{((Label)sender).Text}";
                    strTemplateValueText = mCtlBandVal.Text;
                    // Turns the combo position into a band key by ranking the table by key.
                    // Example: a table with keys 20, 3 and 8 ranks them 3, 8, 20, so SelectedIndex
                    // 1 stores 8. No selection or a null table gives 0.
                    tempValue = (byte)((mCtlBandVal.SelectedIndex > -1 && NbIot_BandDict != null) ?
                                        NbIot_BandDict.OrderBy(x => x.Key)
                                        .Select((x, i) => new { index = i, value = x.Key })
                                        .FirstOrDefault(x => x.index == mCtlBandVal.SelectedIndex)?.value ?? 0
                                        :
                                        0);
                }
                if (sender == mCtlGSMBand)
                {
                    strTemplateValue = "gsm_band";
                    templateCode = GlobalParam.dictTemplateCode["gsm_band"];
                    strTemplateKey = $"{groupName}.{"GSM"}.{((Label)sender).Text}";
                    strTemplateValueText = mCtlGSMBandVal.Text;
                    tempValue = (byte)((mCtlGSMBandVal.SelectedIndex > -1 && GSM_BandDict != null) ?
                                        GSM_BandDict.OrderBy(x => x.Key)
                                        .Select((x, i) => new { index = i, value = x.Key })
                                        .FirstOrDefault(x => x.index == mCtlGSMBandVal.SelectedIndex)?.value ?? 0
                                        :
                                        0);
                }
                if( sender == mCtlLTE )
                {
                    strTemplateValue = "lte_type";
                    templateCode = GlobalParam.dictTemplateCode["lte_type"];
                    strTemplateValueText = mCtlLTEVal.Text;
                    // The LTE/GPRS mode is stored as the raw combo position, in the designer item
                    // order auto, GPRS, LTE.
                    tempValue = mCtlLTEVal.SelectedIndex;
                }

                if (sender == mCtlLTEBand)
                {
                    strTemplateValue = "lte_band";
                    templateCode = GlobalParam.dictTemplateCode["lte_band"];
                    strTemplateKey = $"{groupName}.{"LTE"}.{((Label)sender).Text}";
                    strTemplateValueText = mCtlLTEBandVal.Text;
                    tempValue = LTE_BandDict.OrderBy(x => x.Key)
                                .Select((x, i) => new { index = i, value = x.Key })
                                .FirstOrDefault(x => x.index == mCtlLTEBandVal.SelectedIndex)?.value ?? 0;
                }
                // sender is passed on as well, and strTemplateValue is the short parameter name
                // that GetValue and IsActive use elsewhere.
                cfgTemplateParams.ChangeState(sender, strTemplateValue, 
                    new RemoteCfgTemplateParam() 
                    { 
                        Index = templateCode,
                        StrName = strTemplateKey,
                        StrValue = strTemplateValueText,
                        Value = tempValue.ToString()
                    }, type);
            }
        }

        /// <summary>
        /// Does the reverse of ChangeStateCfgTemplateParams: it reads stored template values by
        /// parameter name and applies them to the controls. It must run after the band combos are
        /// filled, because band values are matched by key to a position. A stored key missing from
        /// the table selects position 0. A null value leaves the control unchanged, and a
        /// non-numeric value makes int.Parse throw.
        /// </summary>
        void GetValueCfgTemplateParams()
        {
            string templateValue = cfgTemplateParams.GetValue("nb_iot");
            if (templateValue != null)
                mCtlNBIoTVal.Checked = (int.Parse(templateValue) == 1);
            templateValue = cfgTemplateParams.GetValue("nb_iotBand");
            if (templateValue != null)
            {
                var val = int.Parse(templateValue);
                mCtlBandVal.SelectedIndex = NbIot_BandDict.OrderBy(x => x.Key)
                                            .Select((x, i) => new { index = i, value = x.Key })
                                            .FirstOrDefault(x => x.value == val)?.index ?? 0;
            }

            templateValue = cfgTemplateParams.GetValue("gsm_band");
            if (templateValue != null)
            {
                var val = int.Parse(templateValue);
                mCtlGSMBandVal.SelectedIndex = GSM_BandDict.OrderBy(x => x.Key)
                                               .Select((x, i) => new { index = i, value = x.Key })
                                               .FirstOrDefault(x => x.value == val)?.index ?? 0;
            }

            templateValue = cfgTemplateParams.GetValue("lte_type");
            // lte_type is stored as a combo position, so it is applied directly without a table
            // lookup.
            if (templateValue != null)
                mCtlLTEVal.SelectedIndex = int.Parse(templateValue);

            templateValue = cfgTemplateParams.GetValue("lte_band");
            if (templateValue != null)
            {
                var val = int.Parse(templateValue);
                mCtlLTEBandVal.SelectedIndex = LTE_BandDict.OrderBy(x => x.Key)
                                               .Select((x, i) => new { index = i, value = x.Key })
                                               .FirstOrDefault(x => x.value == val)?.index ?? 0;
            }
        }
        /// <summary>
        /// Copies each active template parameter from templateCfg into rgCfg for the device
        /// identified by uin, checking band values against what that device supports. Virtual
        /// devices return true with rgCfg untouched. Wi-Fi devices skip the whole SIM block and
        /// also return true. On the first failed check it sets validatingError and returns false.
        /// Fields already copied before that check stay changed in rgCfg.
        /// </summary>
        public bool VerifyAndSetTemplateToLogger(prms cfgTemplateParams, string uin, int ss, RgConfig templateCfg, RgConfig rgCfg, out string validatingError)
        {
            ushort aaa = RgConfig.GetAAA(uin);
            byte bb = RgConfig.GetBB(uin);
            byte hh = RgConfig.GetHH(uin);
            validatingError = "";
            if (RgConfig.IsVirtual(aaa, bb))
            {
                return true;
            }

            bool isWifi = RgConfig.IsWifi(aaa);
            if (!isWifi)
            {
                //SIM-карты : APN, аутентификация
                if (cfgTemplateParams.IsActive("sim1.apn"))
                {
                    rgCfg.simCard[0].apnName = templateCfg.simCard[0].apnName;
                }
                if (cfgTemplateParams.IsActive("sim1.apn_login"))
                {
                    rgCfg.simCard[0].apnLogin = templateCfg.simCard[0].apnLogin;
                }
                if (cfgTemplateParams.IsActive("sim1.apn_pass"))
                {
                    rgCfg.simCard[0].apnPass = templateCfg.simCard[0].apnPass;
                }
                if (cfgTemplateParams.IsActive("sim2.apn"))
                {
                    rgCfg.simCard[1].apnName = templateCfg.simCard[1].apnName;
                }
                if (cfgTemplateParams.IsActive("sim2.apn_login"))
                {
                    rgCfg.simCard[1].apnLogin = templateCfg.simCard[1].apnLogin;
                }
                if (cfgTemplateParams.IsActive("sim2.apn_pass"))
                {
                    rgCfg.simCard[1].apnPass = templateCfg.simCard[1].apnPass;
                }

                // The NB-IoT on/off flag is copied only when the device state is EnableOnOff. The
                // band is copied in every state except DisableOff.
                var stateNbIot = RgConfig.GetStateNbIot(aaa, bb);
                if (stateNbIot == RgConfig.NbIotState.EnableOnOff)
                {
                    if (cfgTemplateParams.IsActive("nb_iot"))
                    {
                        rgCfg.nb_iot = templateCfg.nb_iot;
                    }
                }
                if (stateNbIot != RgConfig.NbIotState.DisableOff)
                {
                    if (cfgTemplateParams.IsActive("nb_iotBand"))
                    {
                        Dictionary<int, string> d = RgConfig.GetNbIotBand(aaa, bb);
                        // A null band table means no NB-IoT band check or copy for this device.
                        // Otherwise the template band must be a key of the device's table.
                        if (d != null)
                        {
                            if (!d.ContainsKey(templateCfg.band))
                            {
                                validatingError = $"{groupName}. Недопустимое значение полосы NB-IoT '{cfgTemplateParams.Params["nb_iotBand"].StrValue}'";
                                return false;
                            }
                            rgCfg.band = templateCfg.band;
                        }
                    }
                }
                if (RgConfig.IsLTE_Enabled(aaa, bb))
                {
                    if (cfgTemplateParams.IsActive("lte_type"))
                    {
                        // Decides CSD from the template's channel type when that parameter is also
                        // active, otherwise from the device's current config. On devices where
                        // Is_4Dx_LTE_Enabled is true and CSD is on, only lte_type 1 is accepted.
                        bool isCsdEnabled = cfgTemplateParams.IsActive("channelServerType") ?
                                            (templateCfg.chnlCsd > 0) : (rgCfg.chnlCsd > 0);

                        if (RgConfig.Is_4Dx_LTE_Enabled(aaa, bb) && isCsdEnabled && templateCfg.lte_type!=1)
                        {
                            validatingError = $"{groupName}. Недопустимое значение полосы LTE '{cfgTemplateParams.Params["lte_type"].StrValue}' т.к. включен CSD";
                            return false;
                        }

                        rgCfg.lte_type = templateCfg.lte_type;
                    }
                    if (cfgTemplateParams.IsActive("lte_band"))
                    {
                        Dictionary<int, string> d = RgConfig.GetLTEBand();
                        // The band must exist in the LTE table. If the device has band selection
                        // off, only band 0 is accepted.
                        if (!d.ContainsKey(templateCfg.lte_band) ||
                            (!RgConfig.IsLTE_BandEnabled(aaa, bb) && templateCfg.lte_band != 0))
                        {
                            validatingError = $"{groupName}. Недопустимое значение полосы LTE '{cfgTemplateParams.Params["lte_band"].StrValue}'";
                            return false;
                        }
                        rgCfg.lte_band = templateCfg.lte_band;
                    }
                }
                if (RgConfig.IsGSM_BandEnabled(aaa, hh))
                {
                    if (cfgTemplateParams.IsActive("gsm_band"))
                    {
                        Dictionary<int, string> d = RgConfig.GetGsmBand();
                        if (!d.ContainsKey(templateCfg.gsm_band))
                        {
                            validatingError = $"{groupName}. Недопустимое значение полосы GSM '{cfgTemplateParams.Params["gsm_band"].StrValue}'";
                            return false;
                        }
                        rgCfg.gsm_band = templateCfg.gsm_band;
                    }
                }
            }
            return true;
        }
        #endregion

        public string ValidatingError
        {
            get { return mValidatingError; }
        }

        /// <summary>
        /// Must run before FillUI. It stores the template store and the baseline config and hands
        /// each SimCard its config slot, key prefix, display group and PIN template code. The local
        /// groupName here shadows the field, which FillUI sets later.
        /// </summary>
        public void Preload(Registrator rg, RgConfig rgCfg)
        {
            this.cfgTemplateParams = rg.cfgTemplateParams;
            this.defRgCfg = rgCfg;

            string groupName = "SIM-карты";
            mCtlSimCard1.Preload(rgCfg.simCard[0], cfgTemplateParams, "sim1.", $"{groupName}.{"SIM1"}", GlobalParam.dictTemplateCode["sim1.pin"]);
            mCtlSimCard2.Preload(rgCfg.simCard[1], cfgTemplateParams, "sim2.", $"{groupName}.{"SIM2"}", GlobalParam.dictTemplateCode["sim2.pin"]);
        }

        /// <summary>
        /// Picks template or device filling, then sets inited so that later control changes count
        /// as user edits.
        /// </summary>
        public void FillUI(Registrator rg, RgConfig rgCfg)
        {
            groupName = "SIM-карты";

            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                TemplateFillUI(rgCfg);
            }
            else
            {
                RgFillUI(rgCfg);
            }
            inited = true;
        }

        /// <summary>
        /// Fills the controls for a real device. The band rows are mutually exclusive: LTE wins if
        /// enabled, then GSM, and otherwise NB-IoT. Each row's visibility flag is reset first so
        /// that UpdateCtlTopPos lays out only the chosen row.
        /// </summary>
        void RgFillUI(RgConfig rgCfg)
        {
            bool isModem = RgConfig.IsModem(AAA, BB);
            mCtlSimCard1.SetValue(rgCfg.simCard[0], 1, isModem);
            mCtlSimCard2.SetValue(rgCfg.simCard[1], 2, isModem);

            // The second SIM card is hidden for Wi-Fi devices and for identifiers matched by
            // IsAAABB_xxxxA; both SimCards were still filled above.
            SIM2_Visible = true;
            if (RgConfig.IsWifi(AAA))
            {
                mCtlSimCard1.WifiEnable();
                mCtlSimCard2.WifiEnable();
                SIM2_Visible = false;
            }
            else if (RgConfig.IsAAABB_xxxxA(AAA, BB))
            {
                SIM2_Visible = false;
            }
            mCtlSimCard2.Visible = SIM2_Visible;

            #region PANELS

            NbIot_BandVisible = false;
            LTE_BandVisible = false;
            GSM_BandVisible = false;

            mCtlNBIotBandPanel.Visible = false;
            mCtlLTEBandPanel.Visible = false;
            mCtlGsmBandPanel.Visible = false;

            if (RgConfig.IsLTE_Enabled(AAA, BB))
            {
                // The LTE row is shown only if the config version supports it for this modem kind.
                LTE_BandVisible = GlobalParam.LTEBandSupply(CfgVersion, isModem);
                mCtlLTEBandPanel.Visible = LTE_BandVisible;

                // On these devices with CSD on, the mode is forced to position 1 (GPRS in the item
                // list) and locked. This matches UpdateChnlType.
                if (RgConfig.Is_4Dx(AAA) && rgCfg.chnlCsd>0)
                {
                    mCtlLTEVal.Enabled = false;
                    mCtlLTEVal.SelectedIndex = 1;
                }
                else
                {
                    // Setting SelectedIndex fires mCtlLTEVal_SelectedIndexChanged, which already
                    // updates band visibility in normal mode. The explicit SetLTEControlVisible
                    // below also covers an index that does not change and so raises no event.
                    mCtlLTEVal.SelectedIndex = rgCfg.lte_type;
                }

                mCtlLTEBandVal.Enabled = RgConfig.IsLTE_BandEnabled(AAA, BB);

                SetLTEControlVisible();

                LTE_BandDict = RgConfig.GetLTEBand();
                mCtlLTEBandVal.Items.Clear();
                mCtlLTEBandVal.Items.AddRange(
                    LTE_BandDict.OrderBy(x => x.Key).Select(x => x.Value).ToArray());

                // With band selection disabled the combo shows position 0 whatever the stored band
                // is. A stored band missing from the table also falls back to position 0.
                mCtlLTEBandVal.SelectedIndex = (RgConfig.IsLTE_BandEnabled(AAA, BB)) ?
                    LTE_BandDict.OrderBy(x => x.Key).Select((x, i) => new { index = i, value = x.Key })
                    .FirstOrDefault(x => x.value == rgCfg.lte_band)?.index ?? 0
                    : 0;
            }
            else if (RgConfig.IsGSM_BandEnabled(AAA, HH))
            {
                GSM_BandVisible = GlobalParam.GSM_BandSupply(CfgVersion);
                mCtlGsmBandPanel.Visible = GSM_BandVisible;

                GSM_BandDict = RgConfig.GetGsmBand();
                mCtlGSMBandVal.Items.Clear();
                // A null GSM table leaves the combo empty with no selection. RgVerifyAndSet then
                // writes 0.
                if (GSM_BandDict != null)
                {
                    mCtlGSMBandVal.Items.AddRange(
                        GSM_BandDict.OrderBy(x => x.Key).Select(x => x.Value).ToArray());

                    mCtlGSMBandVal.SelectedIndex = GSM_BandDict.OrderBy(x => x.Key)
                                                   .Select((x, i) => new { index = i, value = x.Key })
                                                   .FirstOrDefault(x => x.value == rgCfg.gsm_band)?.index ?? 0;
                }
            }
            else
            {
                RgConfig.NbIotState stateNbIot = RgConfig.GetStateNbIot(AAA, BB);
                // DisableOff keeps the NB-IoT row hidden and locked off. DisableOn shows it locked
                // on with the band selectable. Any other state lets the user switch NB-IoT and
                // pick the band.
                if (stateNbIot == RgConfig.NbIotState.DisableOff)
                {
                    mCtlNBIoTVal.Checked = false;
                    mCtlNBIoTVal.Enabled = false;
                    mCtlBandVal.Enabled = false;
                }
                else
                {
                    NbIot_BandVisible = true;
                    mCtlNBIotBandPanel.Visible = NbIot_BandVisible;

                    if (stateNbIot == RgConfig.NbIotState.DisableOn)
                    {
                        mCtlNBIoTVal.Checked = true;
                        mCtlNBIoTVal.Enabled = false;
                        mCtlBandVal.Enabled = true;
                    }
                    else
                    {
                        mCtlNBIoTVal.Checked = (rgCfg.nb_iot == 1);
                        mCtlNBIoTVal.Enabled = true;
                        mCtlBandVal.Enabled = true;
                    }

                    NbIot_BandDict = RgConfig.GetNbIotBand(AAA, BB);
                    mCtlBandVal.Items.Clear();
                    if (NbIot_BandDict != null)
                    {
                        mCtlBandVal.Items.AddRange(
                            NbIot_BandDict.OrderBy(x => x.Key).Select(x => x.Value).ToArray()
                            );

                        mCtlBandVal.SelectedIndex = NbIot_BandDict.OrderBy(x => x.Key)
                                                    .Select((x, i) => new { index = i, value = x.Key })
                                                    .FirstOrDefault(x => x.value == rgCfg.band)?.index ?? 0;
                    }
                }
            }
            #endregion
            // Runs after all visibility flags are final, because the stacking depends on them.
            UpdateCtlTopPos();
        }

        /// <summary>
        /// Fills every row regardless of device, since a template can target several devices. The
        /// NB-IoT table is requested with 0 in place of AAA. Defaults come from rgCfg first, then
        /// stored template values override them, labels are coloured, and the rows are stacked.
        /// </summary>
        void TemplateFillUI(RgConfig rgCfg)
        {
            mCtlSim.Visible = true;
            mCtlSimCard1.Visible = true;
            mCtlSimCard2.Visible = true;
            mCtlSimCard1.SetValue(rgCfg.simCard[0], 1, cfgTemplateParams.IsModem);
            mCtlSimCard2.SetValue(rgCfg.simCard[1], 2, cfgTemplateParams.IsModem);

            mCtlNBIoTVal.Checked = (rgCfg.nb_iot == 1);
            mCtlNBIoTVal.Enabled = true;
            mCtlBandVal.Enabled = true;

            NbIot_BandDict = RgConfig.GetNbIotBand(0, BB);
            mCtlBandVal.Items.Clear();
            if (NbIot_BandDict != null)
            {
                mCtlBandVal.Items.AddRange(
                    NbIot_BandDict.OrderBy(x => x.Key).Select(x => x.Value).ToArray()
                    );

                mCtlBandVal.SelectedIndex = NbIot_BandDict.OrderBy(x => x.Key)
                                            .Select((x, i) => new { index = i, value = x.Key })
                                            .FirstOrDefault(x => x.value == rgCfg.band)?.index ?? 0;
            }

            mCtlLTEVal.SelectedIndex = rgCfg.lte_type;
            mCtlLTEVal.Enabled = true;
            mCtlLTEBandVal.Enabled = true;

            LTE_BandDict = RgConfig.GetLTEBand();
            mCtlLTEBandVal.Items.Clear();
            mCtlLTEBandVal.Items.AddRange(
                LTE_BandDict.OrderBy(x => x.Key).Select(x => x.Value).ToArray());

            mCtlLTEBandVal.SelectedIndex = LTE_BandDict.OrderBy(x => x.Key)
                                           .Select((x, i) => new { index = i, value = x.Key })
                                           .FirstOrDefault(x => x.value == rgCfg.lte_band)?.index ?? 0;

            GSM_BandDict = RgConfig.GetGsmBand();
            mCtlGSMBandVal.Items.Clear();
            mCtlGSMBandVal.Items.AddRange(
                GSM_BandDict.OrderBy(x => x.Key).Select(x => x.Value).ToArray());

            mCtlGSMBandVal.SelectedIndex = GSM_BandDict.OrderBy(x => x.Key)
                                           .Select((x, i) => new { index = i, value = x.Key })
                                           .FirstOrDefault(x => x.value == rgCfg.gsm_band)?.index ?? 0;

            // Order matters: the combos must hold their items before stored band keys can be
            // mapped to positions.
            GetValueCfgTemplateParams();
            RefreshTemplateUI();
            UpdateCtlTopPosTemplate();
        }



        /// <summary>
        /// Writes the control values into rgCfg. A null template store counts as normal mode. It
        /// returns false with ValidatingError set when a SIM card value cannot be read.
        /// </summary>
        public bool VerifyAndSet(ref RgConfig rgCfg, int ss, bool isSaving)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                return TemplateVerifyAndSet(ref rgCfg, ss);
            }
            return RgVerifyAndSet(ref rgCfg, ss);
        }

        /// <summary>
        /// Virtual devices are accepted without reading the controls. Only the band group chosen by
        /// RgFillUI's branch order (LTE, then GSM, then NB-IoT) is written, so the other band
        /// fields of rgCfg keep their values.
        /// </summary>
        public bool RgVerifyAndSet(ref RgConfig rgCfg, int ss)
        {
            if (RgConfig.IsVirtual(AAA, BB)) { return true; }

            SimCard[] controls = new SimCard[] { mCtlSimCard1, mCtlSimCard2 };
            // Both SimCards are read even when the second is hidden. An exception message becomes
            // an error such as "SIM2 <message>", and nothing after it is written.
            for (int k = 0; k < 2; ++k)
            {
                try
                {
                    rgCfg.simCard[k] = controls[k].GetValue();
                }
                catch (Exception e)
                {
                    mValidatingError = $"SIM{(k + 1)} {e.Message}";
                    return false;
                }
            }

            if (RgConfig.IsLTE_Enabled(AAA, BB))
            {
                rgCfg.lte_type = (byte)mCtlLTEVal.SelectedIndex;
                // Maps the combo position back to a band key through the key-ordered table, then
                // casts it to byte.
                rgCfg.lte_band = (byte)((mCtlLTEBandVal.SelectedIndex > -1 && LTE_BandDict != null) ?
                   LTE_BandDict.OrderBy(x => x.Key)
                   .Select((x, i) => new { index = i, value = x.Key })
                   .FirstOrDefault(x => x.index == mCtlLTEBandVal.SelectedIndex)?.value ?? 0
                   :
                   0);
            }
            else if (RgConfig.IsGSM_BandEnabled(AAA, HH))
            {
                rgCfg.gsm_band = (byte)((mCtlGSMBandVal.SelectedIndex > -1 && GSM_BandDict != null) ?
                   GSM_BandDict.OrderBy(x => x.Key)
                   .Select((x, i) => new { index = i, value = x.Key })
                   .FirstOrDefault(x => x.index == mCtlGSMBandVal.SelectedIndex)?.value ?? 0
                   :
                   0);
            }
            else
            {
                rgCfg.nb_iot = (byte)(mCtlNBIoTVal.Checked ? 1 : 0);
                rgCfg.band = (byte)((mCtlBandVal.SelectedIndex > -1 && NbIot_BandDict != null) ?
                                    NbIot_BandDict.OrderBy(x => x.Key)
                                    .Select((x, i) => new { index = i, value = x.Key })
                                    .FirstOrDefault(x => x.index == mCtlBandVal.SelectedIndex)?.value ?? 0
                                    :
                                    0);
            }
            return true;

        }

        /// <summary>
        /// Template counterpart of RgVerifyAndSet: since every row is shown in template mode, it
        /// writes all SIM, LTE, GSM and NB-IoT fields, with no device checks.
        /// </summary>
        public bool TemplateVerifyAndSet(ref RgConfig rgCfg, int ss)
        {

            SimCard[] controls = new SimCard[] { mCtlSimCard1, mCtlSimCard2 };
            for (int k = 0; k < 2; ++k)
            {
                try
                {
                    rgCfg.simCard[k] = controls[k].GetValue();
                }
                catch (Exception e)
                {
                    mValidatingError = $"SIM{(k + 1)} {e.Message}";
                    return false;
                }
            }
            rgCfg.lte_type = (byte)mCtlLTEVal.SelectedIndex;
            rgCfg.lte_band = (byte)((mCtlLTEBandVal.SelectedIndex > -1 && LTE_BandDict != null) ?
               LTE_BandDict.OrderBy(x => x.Key)
               .Select((x, i) => new { index = i, value = x.Key })
               .FirstOrDefault(x => x.index == mCtlLTEBandVal.SelectedIndex)?.value ?? 0
               :
               0);
            rgCfg.gsm_band = (byte)((mCtlGSMBandVal.SelectedIndex > -1 && GSM_BandDict != null) ?
               GSM_BandDict.OrderBy(x => x.Key)
               .Select((x, i) => new { index = i, value = x.Key })
               .FirstOrDefault(x => x.index == mCtlGSMBandVal.SelectedIndex)?.value ?? 0
               :
               0);

            rgCfg.nb_iot = (byte)(mCtlNBIoTVal.Checked ? 1 : 0);
            rgCfg.band = (byte)((mCtlBandVal.SelectedIndex > -1 && NbIot_BandDict != null) ?
                                NbIot_BandDict.OrderBy(x => x.Key)
                                .Select((x, i) => new { index = i, value = x.Key })
                                .FirstOrDefault(x => x.index == mCtlBandVal.SelectedIndex)?.value ?? 0
                                :
                                0);
            return true;

        }

        /// <summary>
        /// The designer wires this to the panel's Resize event, so the rows are re-centred whenever
        /// the panel changes size.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            UpdateCtlSizeAndPos();
        }

        /// <summary>
        /// Centres each value control on its label: top = label top − (control height − label
        /// height) / 2, using integer division. Example: a label 17 high at top 7 and a combo 23
        /// high give 7 − 3 = 4. Each band combo's left edge is also placed 2 pixels right of its
        /// "Band" label.
        /// </summary>
        void UpdateCtlSizeAndPos()
        {
            this.mCtlBandVal.Left = this.mCtlBand.Right + 2;
            this.mCtlNBIoTVal.Top = this.mCtlNBIot.Top - (this.mCtlNBIoTVal.Height - this.mCtlNBIot.Height) / 2;
            this.mCtlBand.Top = this.mCtlNBIot.Top;
            this.mCtlBandVal.Top = this.mCtlBand.Top - (this.mCtlBandVal.Height - this.mCtlBand.Height) / 2;

            this.mCtlLTEBandVal.Left = this.mCtlLTEBand.Right + 2;
            this.mCtlLTEVal.Top = this.mCtlLTE.Top - (this.mCtlLTEVal.Height - this.mCtlLTE.Height) / 2;
            this.mCtlLTEBand.Top = this.mCtlLTE.Top;
            this.mCtlLTEBandVal.Top = this.mCtlLTEBand.Top - (this.mCtlLTEBandVal.Height - this.mCtlLTEBand.Height) / 2;

            this.mCtlGSMBandVal.Top = this.mCtlGSMBand.Top - (this.mCtlGSMBandVal.Height - this.mCtlGSMBand.Height) / 2;
        }

        /// <summary>
        /// Template layout: each SimCard gets its content height (the first plus 5), the group box
        /// ends 5 below the second card, and all three band rows follow with 5-pixel gaps.
        /// </summary>
        void UpdateCtlTopPosTemplate()
        {
            mCtlSimCard1.Height = mCtlSimCard1.GetHeightOnContent() + 5;
            mCtlSimCard2.Height = mCtlSimCard2.GetHeightOnContent();
            mCtlSim.Height = mCtlSimCard2.Top + mCtlSimCard2.Height + 5;
            mCtlNBIotBandPanel.Top = mCtlSim.Top + mCtlSim.Height + 5;
            mCtlLTEBandPanel.Top = mCtlNBIotBandPanel.Top + mCtlNBIotBandPanel.Height + 5;
            mCtlGsmBandPanel.Top = mCtlLTEBandPanel.Top + mCtlLTEBandPanel.Height + 5;
        }

        /// <summary>
        /// Device layout: the group box ends 5 below the last visible SimCard, and only the rows
        /// flagged visible are stacked beneath it with no gap between them. Example: group box top
        /// 0 and height 300 put the first visible row at 305 and the next at 335, since each row is
        /// 30 high.
        /// </summary>
        void UpdateCtlTopPos()
        {
            mCtlSimCard1.Height = mCtlSimCard1.GetHeightOnContent() + 5;
            if (SIM2_Visible)
            {
                mCtlSimCard2.Height = mCtlSimCard2.GetHeightOnContent();
                mCtlSim.Height = mCtlSimCard2.Top + mCtlSimCard2.Height + 5;
            }
            else
            {
                mCtlSim.Height = mCtlSimCard1.Top + mCtlSimCard1.Height + 5;
            }

            int top = mCtlSim.Top + mCtlSim.Height + 5;
            if (NbIot_BandVisible)
            {
                mCtlNBIotBandPanel.Top = top;
                top = mCtlNBIotBandPanel.Top + mCtlNBIotBandPanel.Height;
            }
            if (LTE_BandVisible)
            {
                mCtlLTEBandPanel.Top = top;
                top = mCtlLTEBandPanel.Top + mCtlLTEBandPanel.Height;
            }
            if (GSM_BandVisible)
            {
                mCtlGsmBandPanel.Top = top;
                top = mCtlGsmBandPanel.Top + mCtlGsmBandPanel.Height;
            }
        }

        /// <summary>
        /// In template mode after filling, it records the NB-IoT toggle as Set when it differs from
        /// the baseline and Remove when it matches again. Flipping back therefore clears the
        /// parameter. The three band and mode handlers below follow the same pattern.
        /// </summary>
        private void mCtlNBIoTVal_CheckedChanged(object sender, EventArgs e)
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (defRgCfg.nb_iot != (byte)(mCtlNBIoTVal.Checked ? 1 : 0))
                {
                    ChangeStateCfgTemplateParams(mCtlNBIot, prms.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlNBIot, prms.TypeChangeState.Remove);
                }
            }
        }

        /// <summary>
        /// Converts the new position to a band key the same way ChangeStateCfgTemplateParams does,
        /// and compares the key, not the position, with the baseline.
        /// </summary>
        private void mCtlBandVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                byte newValue = (byte)((mCtlBandVal.SelectedIndex > -1 && NbIot_BandDict != null) ?
                                    NbIot_BandDict.OrderBy(x => x.Key)
                                    .Select((x, i) => new { index = i, value = x.Key })
                                    .FirstOrDefault(x => x.index == mCtlBandVal.SelectedIndex)?.value ?? 0
                                    :
                                    0);
                if (defRgCfg.band != newValue)
                {
                    ChangeStateCfgTemplateParams(mCtlBand, prms.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlBand, prms.TypeChangeState.Remove);
                }
            }
        }

        private void mCtlLTEVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In normal mode a mode change shows or hides the LTE band selector. In template mode
            // the selector stays as it is and the change is recorded against the baseline instead.
            if (!(cfgTemplateParams?.IsRemoteCfgTemplate ?? false))
            {
                SetLTEControlVisible();
            }
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (defRgCfg.lte_type != (byte)mCtlLTEVal.SelectedIndex)
                {
                    ChangeStateCfgTemplateParams(mCtlLTE, prms.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlLTE, prms.TypeChangeState.Remove);
                }
            }
        }

        private void mCtlLTEBandVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                byte newValue = (byte)((mCtlLTEBandVal.SelectedIndex > -1 && LTE_BandDict != null) ?
                                    LTE_BandDict.OrderBy(x => x.Key)
                                    .Select((x, i) => new { index = i, value = x.Key })
                                    .FirstOrDefault(x => x.index == mCtlLTEBandVal.SelectedIndex)?.value ?? 0
                                    :
                                    0);
                if (defRgCfg.lte_band != newValue)
                {
                    ChangeStateCfgTemplateParams(mCtlLTEBand, prms.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlLTEBand, prms.TypeChangeState.Remove);
                }
            }
        }

        /// <summary>
        /// Always stores the new version, but before the first FillUI it stops there. In template
        /// mode the row visibility does not depend on the version. Otherwise the LTE and GSM rows
        /// are re-evaluated and the stack rebuilt. The LTE check here always passes true for the
        /// modem argument.
        /// </summary>
        public void UpdateCfgVersion(int newVersion)
        {
            CfgVersion = newVersion;
            if ( !inited )
                return;
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                return;
            }

            if (RgConfig.IsLTE_Enabled(AAA, BB))
            {
                LTE_BandVisible = GlobalParam.LTEBandSupply(CfgVersion, true);
                mCtlLTEBandPanel.Visible = LTE_BandVisible;
            }
            if (RgConfig.IsGSM_BandEnabled(AAA, HH))
            {
                GSM_BandVisible = GlobalParam.GSM_BandSupply(CfgVersion);
                mCtlGsmBandPanel.Visible = GSM_BandVisible;
            }
            UpdateCtlTopPos();
        }

        /// <summary>
        /// Position 1 (GPRS) hides the LTE band label and combo. Positions 0 and 2 show them. No
        /// selection (-1) leaves them as they are.
        /// </summary>
        void SetLTEControlVisible()
        {
            switch (mCtlLTEVal.SelectedIndex)
            {
                case 1:
                    mCtlLTEBand.Visible = false;
                    mCtlLTEBandVal.Visible = false;
                    break;
                case 0:
                case 2:
                    mCtlLTEBand.Visible = true;
                    mCtlLTEBandVal.Visible = true;
                    break;
            }
        }

        private void mCtlGSMBandVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                byte newValue = (byte)((mCtlGSMBandVal.SelectedIndex > -1 && GSM_BandDict != null) ?
                                    GSM_BandDict.OrderBy(x => x.Key)
                                    .Select((x, i) => new { index = i, value = x.Key })
                                    .FirstOrDefault(x => x.index == mCtlGSMBandVal.SelectedIndex)?.value ?? 0
                                    :
                                    0);
                if (defRgCfg.gsm_band != newValue)
                {
                    ChangeStateCfgTemplateParams(mCtlGSMBand, prms.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlGSMBand, prms.TypeChangeState.Remove);
                }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string help = "Настройка SIM-карт: APN, аутентификация.";
            FormMessageBox.Show(help, "Справка");
        }

        /// <summary>
        /// A channel type above 1 forces the LTE/GPRS mode to position 1 and locks it, as RgFillUI
        /// does for CSD. A value of 1 or less only unlocks the combo and keeps its current
        /// selection.
        /// </summary>
        public void UpdateChnlType(int value)
        {
            if (value > 1)
            {
                mCtlLTEVal.Enabled = false;
                mCtlLTEVal.SelectedIndex = 1;
            }
            else
            {
                mCtlLTEVal.Enabled = true;
            }
        }     
    }
}
