/*
 * Edits the communication-channel part of an RgConfig in a WinForms UserControl, in one of two
 * modes chosen by cfgTemplateParams.IsRemoteCfgTemplate: editing a device config directly, or
 * building a remote configuration template in which each field that differs from a baseline is
 * recorded as a template parameter. Callers run Preload first, which stores the template
 * parameters and the baseline config, and then FillUI, which copies a config into the controls and
 * sets inited. UpdateCfgVersion may be called at any time, but it only re-applies the version
 * rules once inited is true. VerifyAndSet reads the controls back into an RgConfig, while
 * VerifyAndSetTemplateToLogger copies only the active template entries from a template config into
 * a target config and checks them against a software version. Visibility and layout hang on shared
 * state (CfgVersion, mSchType, mProtocol, mChnlType, HH), and SetControlVisible recomputes it
 * after each change and restacks the groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Custom_UC;
using Util;

namespace brilavio.Controls.RegSettings
{
    public partial class ProxySettings : UserControl, VerifyConfigInterface, CfgVersionInterface
    {
        /// <summary>
        /// Schedule type of channel 1, cast from chnlSchedule.type in FillUI and replaced by
        /// SchTypeChanged; it feeds the timeout rule in CheckTtTclose and the channel-2 visibility
        /// test.
        /// </summary>
        private ScheduleSettings.SchType mSchType;
        /// <summary>
        /// Schedule type of channel 2, taken from prx[0].shd.type in RgFillUI and used only for the
        /// channel-2 timeout checks.
        /// </summary>
        private ScheduleSettings.SchType mSchType2;
        /// <summary>
        /// Set only by UpdateCfgVersion; it stays 0 until that is called, so the version-gated
        /// rules treat the config as the oldest version until then.
        /// </summary>
        private int CfgVersion;
        /// <summary>
        /// Cached numeric protocol code, looked up in sPrtTypeMap from the protocol combo text;
        /// code 4 is what makes the modem group visible in SetControlVisible.
        /// </summary>
        private int mProtocol;
        /// <summary>
        /// Selected index of the channel-type combo: 0 is client and 1 is server, following the
        /// designer item order.
        /// </summary>
        private int mChnlType;
        /// <summary>
        /// Comes from the Registrator in Preload; it stays null until then, and FillUI dereferences
        /// it without a null check, so Preload must run first.
        /// </summary>
        private RemoteCfgTemplateParams cfgTemplateParams;
        /// <summary>
        /// Baseline config given to Preload; the template-mode handlers compare each edited value
        /// with it to decide between Set and Remove.
        /// </summary>
        private RgConfig defRgCfg;
        /// <summary>
        /// False until FillUI finishes, so the change handlers that test it ignore the events
        /// raised while the controls are being filled.
        /// </summary>
        private bool inited;
        /// <summary>
        /// Copied from rg.TemplateItem in RgFillUI; when true, VerifyAndSet does not fall back to
        /// Uid for an empty device id.
        /// </summary>
        private bool TemplateItem;
        /// <summary>
        /// Message of the last failed VerifyAndSet, exposed through ValidatingError; it is not
        /// cleared when a later call succeeds.
        /// </summary>
        private string mValidatingError;

        /// <summary>
        /// Write-only from outside: AAA and HH go into RgConfig.ProxyOff and the version gates
        /// below, and Uid is the device id placeholder and fallback.
        /// </summary>
        public ushort AAA { private get; set; }
        public byte BB { private get; set; }
        public byte HH { private get; set; }
        public string Uid { private get; set; }

        public ProxySettings()
        {
            // InitializeComponent must run first because every statement below reaches
            // designer-created controls.
            InitializeComponent();

            SetStyle();
            UpdateCtlSizeAndPos();

            // Orders the timeout dictionary by key and keeps only the display strings, so both
            // timeout combos list their entries in ascending key order; VerifyAndSet maps the
            // chosen text back to its key.
            var schArray = GlobalParam.TcloseDict.OrderBy(keyPair => keyPair.Key)
                .Select(keyPair => keyPair.Value).ToArray();

            // Replaces the placeholder item that the designer put in both timeout combos.
            mCtlTtTclose.Items.Clear();
            mCtlTtTclose.Items.AddRange(schArray);

            mCtlTtTclose2.Items.Clear();
            mCtlTtTclose2.Items.AddRange(schArray);

            // Both UART channels get the same baud and parity lists, so VerifyAndSet can parse
            // either combo the same way.
            foreach (var baud in GlobalParam.sUartBaud)
            {
                mCtlUartBaudrate.Items.Add(baud);
                mCtlUartBaudrate2.Items.Add(baud);
            }

            foreach (var parity in GlobalParam.sUartParity)
            {
                mCtlUartParity.Items.Add(parity);
                mCtlUartParity2.Items.Add(parity);
            }

            // In template mode a click on a parameter label toggles that parameter through
            // ChangeStateCfgTemplateParams; every label handled there gets this handler.
            mCtlUartDiagInfoEnLabel.Click += MCtlLabel_Click;
            mCtlTtTypeLbl.Click += MCtlLabel_Click;
            mCtlTtServerPortLbl.Click += MCtlLabel_Click;
            mCtlTtAddrLbl.Click += MCtlLabel_Click;
            mCtlTtTcloseLbl.Click += MCtlLabel_Click;
            mCtlTtProtocolLbl.Click += MCtlLabel_Click;

            mCtlTtAddrLbl2.Click += MCtlLabel_Click;
            mCtlTtTcloseLbl2.Click += MCtlLabel_Click;

            mCtlSendIdLbl.Click += MCtlLabel_Click;
            mCtlSendIMEILbl.Click += MCtlLabel_Click;
            mCtlSendRSSILbl.Click += MCtlLabel_Click;
            mCtlRecvUserIdLbl.Click += MCtlLabel_Click;
            
        }

        /// <summary>
        /// Passes each of the drop-down combos on both UART channels, the channel-type combo and
        /// the protocol combo to FactoryStylized.ControlEvent.
        /// </summary>
        public void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlUartParity);
            FactoryStylized.ControlEvent(mCtlUartBaudrate);
            FactoryStylized.ControlEvent(mCtlUartStopBits);
            FactoryStylized.ControlEvent(mCtlUartDataBits);

            FactoryStylized.ControlEvent(mCtlTtTypeVal);
            FactoryStylized.ControlEvent(mCtlTtProtocol);

            FactoryStylized.ControlEvent(mCtlUartParity2);
            FactoryStylized.ControlEvent(mCtlUartBaudrate2);
            FactoryStylized.ControlEvent(mCtlUartStopBits2);
            FactoryStylized.ControlEvent(mCtlUartDataBits2);
            
        }

        /// <summary>
        /// Asks ChangeStateCfgTemplateParams to recolour each parameter label from the template
        /// state, then lets the schedule control do the same for its own labels.
        /// </summary>
        public void RefreshTemplateUI()
        {
            SetColored(mCtlUartDiagInfoEnLabel);
            SetColored(mCtlTtTypeLbl);
            SetColored(mCtlTtServerPortLbl);
            SetColored(mCtlTtAddrLbl);
            SetColored(mCtlTtTcloseLbl);
            SetColored(mCtlTtProtocolLbl);

            mCtlTtSchedule.RefreshTemplateUI();

            SetColored(mCtlTtAddrLbl2);
            SetColored(mCtlTtTcloseLbl2);

            SetColored(mCtlSendIdLbl);
            SetColored(mCtlSendIMEILbl);
            SetColored(mCtlSendRSSILbl);
            SetColored(mCtlRecvUserIdLbl);
        }

        /// <summary>
        /// Forwards a label click as a Click state change; the label itself identifies the
        /// parameter.
        /// </summary>
        private void MCtlLabel_Click(object sender, EventArgs e)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.Click);
        }
        /// <summary>
        /// Used by RefreshTemplateUI to repaint a label without changing the recorded state.
        /// </summary>
        private void SetColored(Label sender)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.SetColor);
        }
        /// <summary>
        /// Основной метод для вызова RemoteCfgTemplateParams.ChangeState
        /// </summary>
        /// <param name="sender">метка параметра</param>
        /// <param name="type"></param>
        private void ChangeStateCfgTemplateParams(object sender, RemoteCfgTemplateParams.TypeChangeState type)
        {
            // Outside template mode the method does nothing, so the label handlers wired in the
            // constructor are inert when a device config is being edited.
            if(cfgTemplateParams.IsRemoteCfgTemplate)
            {
                // The default display name is "Связь." plus the label text with line breaks turned
                // into spaces; the modem and channel branches below replace it with a longer path
                // that names the group.
                string strName = $"{("Связь")}.{((Label)sender).Text.Replace("\r\n", " ")}";
                string cfgTemplateParamName = "";
                string strValue = "";
                object objValue = null;
                int index = 0;
                // The branches below are independent ifs matched by reference; each sets a fixed
                // index, the template key, the display text and the stored value. A label that
                // matches none of them still reaches ChangeState, with index 0 and an empty key.
                if (sender == mCtlTtTypeLbl)
                {
                    index = 300;
                    cfgTemplateParamName = "chnlType";
                    strValue = mCtlTtTypeVal.Text;
                    objValue = mCtlTtTypeVal.SelectedIndex;
                }
                if (sender == mCtlTtProtocolLbl)
                {
                    index = 320;
                    cfgTemplateParamName = "chnlProtocol";
                    strValue = mCtlTtProtocol.Text;
                    // Stores the numeric protocol code, not the text: the text's position in
                    // sPrtTypeSet picks the code at the same position in sPrtTypeMap, so the two
                    // arrays must stay parallel and the text must be one of sPrtTypeSet.
                    objValue = ProtocolSettings.sPrtTypeMap[Array.IndexOf(ProtocolSettings.sPrtTypeSet, mCtlTtProtocol.Text)];
                }
                if (sender == mCtlSendIdLbl)
                {
                    index = 330;
                    cfgTemplateParamName = "modemSendID";
                    strName = $"{("Связь")}.{("Модем")}.{((Label)sender).Text}";
                    strValue = mCtlSendIdVal.Checked ? "Вкл" : "Выкл";
                    // The checkbox is stored as byte 1 or 0, and GetValueCfgTemplateParams reads
                    // it back by comparing the parsed number with 1.
                    objValue = (byte)(mCtlSendIdVal.Checked ? 1 : 0);
                }
                if (sender == mCtlSendIMEILbl)
                {
                    index = 331;
                    cfgTemplateParamName = "modemSendIMEI";
                    strName = $"{("Связь")}.{("Модем")}.{((Label)sender).Text}";
                    strValue = mCtlSendIMEIVal.Checked ? "Вкл" : "Выкл";
                    objValue = (byte)(mCtlSendIMEIVal.Checked ? 1 : 0);
                }
                if (sender == mCtlSendRSSILbl)
                {
                    index = 332;
                    cfgTemplateParamName = "modemSendRSSI";
                    strName = $"{("Связь")}.{("Модем")}.{((Label)sender).Text}";
                    strValue = mCtlSendRSSIVal.Checked ? "Вкл" : "Выкл";
                    objValue = (byte)(mCtlSendRSSIVal.Checked ? 1 : 0);
                }
                if (sender == mCtlRecvUserIdLbl)
                {
                    index = 333;
                    cfgTemplateParamName = "modemRecvID";
                    strName = $"{("Связь")}.{("Модем")}.{((Label)sender).Text}";
                    // The user id and its checkbox share one template entry; the stored value is
                    // "id;flag", for example "ABC;1", which GetValueCfgTemplateParams splits on
                    // the semicolon.
                    strValue = $"{mCtlChnlUserIdVal.Value}; {(mCtlRecvUserIdVal.Checked ? "Вкл" : "Выкл")}";
                    objValue = $"{mCtlChnlUserIdVal.Value};{(byte)(mCtlRecvUserIdVal.Checked ? 1 : 0)}";
                }
                if (sender == mCtlUartDiagInfoEnLabel)
                {
                    index = 340;
                    cfgTemplateParamName = "uartDiagInfo";
                    strValue = mCtlUartDiagInfoEn.Checked ? "Вкл" : "Выкл";
                    // Stored as bool text ("True" or "False" after ToString), which is why the
                    // reader uses bool.Parse for this key only.
                    objValue = mCtlUartDiagInfoEn.Checked;
                }
                if (sender == mCtlTtTcloseLbl)
                {
                    index = 350;
                    cfgTemplateParamName = "chnlTimeout";
                    strName = $"{("Связь")}.{mCtlTtChannelGroupLbl.Text}.{((Label)sender).Text}";
                    strValue = mCtlTtTclose.Text;
                    // Stores the dictionary key of the selected display text rather than the text
                    // itself; the reader turns the key back into text with TcloseDict.GetValue.
                    objValue = GlobalParam.TcloseDict.GetKey(mCtlTtTclose.Text);
                }
                if (sender == mCtlTtAddrLbl)
                {
                    index = 351;
                    cfgTemplateParamName = "chnlIp";
                    strName = $"{("Связь")}.{mCtlTtChannelGroupLbl.Text}.{((Label)sender).Text}";
                    strValue = $"{mCtlTtAddrIp.Text}:{mCtlTtAddrPort.Text}";
                    objValue = $"{BitConverter.ToInt32(mCtlTtAddrIp.GetAddressBytes(), 0)};{mCtlTtAddrPort.Text}";
                }
                if (sender == mCtlTtServerPortLbl)
                {
                    index = 352;
                    cfgTemplateParamName = "chnlServerPort";
                    strName = $"{("Связь")}.{mCtlTtChannelGroupLbl.Text}.{((Label)sender).Text}";
                    strValue = mCtlTtServerPortVal.Text;
                    // The port is stored as the raw text; VerifyAndSet is where it is parsed as a
                    // ushort.
                    objValue = mCtlTtServerPortVal.Text;
                }


                // Channel-2 keys are prefixed "prx[0]." to match the rgCfg.prx[0] fields that
                // VerifyAndSetTemplateToLogger copies.
                if (sender == mCtlTtTcloseLbl2)
                {
                    index = 360;
                    cfgTemplateParamName = "prx[0].chnlTimeout";
                    strName = $"{("Связь")}.{mCtlTtChannelGroupLbl2.Text}.{((Label)sender).Text}";
                    strValue = mCtlTtTclose2.Text;
                    objValue = GlobalParam.TcloseDict.GetKey(mCtlTtTclose2.Text);
                }
                if (sender == mCtlTtAddrLbl2)
                {
                    index = 361;
                    cfgTemplateParamName = "prx[0].chnlIp";
                    strName = $"{("Связь")}.{mCtlTtChannelGroupLbl2.Text}.{((Label)sender).Text}";
                    strValue = $"{mCtlTtAddrIp2.Text}:{mCtlTtAddrPort2.Text}";
                    objValue = $"{BitConverter.ToInt32(mCtlTtAddrIp2.GetAddressBytes(), 0)};{mCtlTtAddrPort2.Text}";
                }
                // Value is converted with ToString, so ints, bytes and bools become their text
                // form, and a null value becomes an empty string.
                cfgTemplateParams.ChangeState(sender, cfgTemplateParamName, new RemoteCfgTemplateParam
                {
                    Index = index,
                    StrName = strName,
                    StrValue = strValue,
                    Value = objValue?.ToString() ?? ""
                }, type);
            }
        }

        /// <summary>
        /// В случае если мы открыли xml-файл с параметрами задается значение для текущего контрола
        /// </summary>
        private void GetValueCfgTemplateParams()
        {
            // Each key is read and applied only when the opened template contains it; a missing
            // key leaves the control with the value FillUI gave it. Values must be in the formats
            // written by ChangeStateCfgTemplateParams, or the Parse calls throw.
            string value = cfgTemplateParams.GetValue("uartDiagInfo");
            if (value != null) mCtlUartDiagInfoEn.Checked = bool.Parse(value);
            
            value = cfgTemplateParams.GetValue("chnlIp");
            if (value != null)
            {
                var ip = value.Split(';');
                // Reverses the packing done when the value was stored: the int goes back to bytes
                // with BitConverter.GetBytes in the same machine byte order.
                mCtlTtAddrIp.SetAddressBytes(BitConverter.GetBytes(int.Parse(ip[0])));
                mCtlTtAddrPort.Text = ip[1];
            }
            value = cfgTemplateParams.GetValue("chnlTimeout");
            if (value != null) mCtlTtTclose.Text = GlobalParam.TcloseDict.GetValue(int.Parse(value));
            value = cfgTemplateParams.GetValue("chnlProtocol");
            // The reverse of the protocol mapping: the stored code is found in sPrtTypeMap and its
            // position selects the display text from sPrtTypeSet.
            if (value != null) mCtlTtProtocol.Text = ProtocolSettings.sPrtTypeSet[Array.IndexOf(ProtocolSettings.sPrtTypeMap, byte.Parse(value))];

            value = cfgTemplateParams.GetValue("prx[0].chnlIp");
            if (value != null)
            {
                var ip = value.Split(';');
                mCtlTtAddrIp2.SetAddressBytes(BitConverter.GetBytes(int.Parse(ip[0])));
                mCtlTtAddrPort2.Text = ip[1];
            }

            value = cfgTemplateParams.GetValue("prx[0].chnlTimeout");
            if (value != null) mCtlTtTclose2.Text = GlobalParam.TcloseDict.GetValue(int.Parse(value));

            value = cfgTemplateParams.GetValue("chnlType");
            // Setting SelectedIndex raises mCtlTtTypeVal_SelectedIndexChanged, which updates
            // mChnlType but stops early because inited is still false during FillUI.
            if (value != null) mCtlTtTypeVal.SelectedIndex = int.Parse(value);

            value = cfgTemplateParams.GetValue("chnlServerPort");
            if (value != null) mCtlTtServerPortVal.Text = value;

            
            value = cfgTemplateParams.GetValue("modemSendID");
            if (value != null) mCtlSendIdVal.Checked = int.Parse(value) == 1;
            value = cfgTemplateParams.GetValue("modemSendIMEI");
            if (value != null) mCtlSendIMEIVal.Checked = int.Parse(value) == 1;
            value = cfgTemplateParams.GetValue("modemSendRSSI");
            if (value != null) mCtlSendRSSIVal.Checked = int.Parse(value) == 1;
            value = cfgTemplateParams.GetValue("modemRecvID");
            if (value != null)
            {
                // "id;flag" from the modemRecvID entry: part 0 is the user id and part 1 is 1 when
                // the checkbox was ticked.
                string[] strT = value.Split(new char[] { ';' });
                mCtlChnlUserIdVal.Value = strT[0];
                mCtlRecvUserIdVal.Checked = int.Parse(strT[1]) == 1;
            }
        }
        /// <summary>
        /// Метод устанавливает параметры шаблона в логгер
        /// </summary>
        public bool VerifyAndSetTemplateToLogger(RemoteCfgTemplateParams cfgTemplateParams, string uin, int ss, RgConfig templateCfg, RgConfig rgCfg, out string validatingError)
        {
            // HH is derived from the target's uin here instead of the HH property, so the checks
            // below use the target device's value.
            byte mHH = RgConfig.GetHH(uin);
            validatingError = "";
            // Each block copies a field only when its template entry is active. The method returns
            // at the first failed check, and the fields copied before that stay written in rgCfg.
            if (cfgTemplateParams.IsActive("uartDiagInfo"))
            {
                // The entry forces the flag on instead of copying it; template mode always shows
                // this checkbox ticked and disabled.
                rgCfg.uartDiagInfoEn = true;
            }
            if (cfgTemplateParams.IsActive("chnlType"))
            {
                // Server mode (chnlType 1) is refused for a software version ss that
                // ProxyServersSupply rejects; the message quotes the template's display text for
                // the mode.
                if (templateCfg.chnlType == 1 && !GlobalParam.ProxyServersSupply(ss))
                {
                    validatingError = $"Связь. Для версии ПО '{ss}' \r\nнедопустимый режим работы '{cfgTemplateParams.Params["chnlType"].StrValue}'";
                    return false;
                }
                rgCfg.chnlType = templateCfg.chnlType;
            }
            if (cfgTemplateParams.IsActive("chnlServerPort"))
            {
                rgCfg.chnlServerPort = templateCfg.chnlServerPort;
            }
            if (cfgTemplateParams.IsActive("chnlIp"))
            {
                rgCfg.chnlIp = templateCfg.chnlIp;
                rgCfg.chnlPort = templateCfg.chnlPort;
            }

            if (cfgTemplateParams.IsActive("chnlTimeout"))
            {
                rgCfg.chnlTimeout = templateCfg.chnlTimeout;

            }
            if (cfgTemplateParams.IsActive("chnlProtocol"))
            {
                // Any protocol other than 0 needs HH of at least 20 and ss above 59; for example
                // ss = 59 with protocol 2 fails, and ss = 60 with mHH = 20 passes.
                if ((mHH < 20 || ss <= 59) && templateCfg.chnlProtocol > 0)
                {
                    validatingError = $"Связь. {mCtlTtChannelGroupLbl.Text}. \r\nДля версии ПО '{ss}' недопустимое значение протокола '{cfgTemplateParams.Params["chnlProtocol"].StrValue}'";
                    return false;
                }
                rgCfg.chnlProtocol = templateCfg.chnlProtocol;
            }
            if (cfgTemplateParams.IsActive("chnlSchType"))
            {
                rgCfg.chnlSchedule.type = templateCfg.chnlSchedule.type;
            }
            if (cfgTemplateParams.IsActive("chnlSchPeriod"))
            {
                rgCfg.chnlSchedule.period = templateCfg.chnlSchedule.period;
            }
            if (cfgTemplateParams.IsActive("chnlSchDay"))
            {
                rgCfg.chnlSchedule.day = templateCfg.chnlSchedule.day;
            }
            if (cfgTemplateParams.IsActive("chnlSchWeek"))
            {
                rgCfg.chnlSchedule.weekday = templateCfg.chnlSchedule.weekday;
            }
            if (cfgTemplateParams.IsActive("chnlSchTime"))
            {
                rgCfg.chnlSchedule.time = templateCfg.chnlSchedule.time;
            }
            // Channel-2 values are copied only when the already updated schedule type is 5 and the
            // same version gates hold (ss > 59, mHH >= 20); otherwise the target's own prx[0]
            // values stay.
            if (rgCfg.chnlSchedule.type == 5 && ss > 59 && !(mHH < 20))
            {
                if (cfgTemplateParams.IsActive("prx[0].chnlIp"))
                {
                    rgCfg.prx[0].chnlIp = templateCfg.prx[0].chnlIp;
                    rgCfg.prx[0].chnlPort = templateCfg.prx[0].chnlPort;
                }
                if (cfgTemplateParams.IsActive("prx[0].chnlTimeout"))
                {
                    rgCfg.prx[0].chnlTimeout = templateCfg.prx[0].chnlTimeout;
                }
                if (cfgTemplateParams.IsActive("prx[0].chnlProtocol"))
                {
                    rgCfg.prx[0].chnlProtocol = templateCfg.prx[0].chnlProtocol;
                }
            }
            if (cfgTemplateParams.IsActive("modemSendID"))
            {
                rgCfg.chnlSendId = templateCfg.chnlSendId;
                // Turning on "send ID" also writes the target's uin as the device id, so each
                // device sends its own id instead of one taken from the template.
                rgCfg.chnlDevId = uin;
            }
            if (cfgTemplateParams.IsActive("modemSendIMEI"))
            {
                rgCfg.chnlSendIMEI = templateCfg.chnlSendIMEI;
            }
            if (cfgTemplateParams.IsActive("modemSendRSSI"))
            {
                rgCfg.chnlSendRSSI = templateCfg.chnlSendRSSI;
            }
            if (cfgTemplateParams.IsActive("modemRecvID"))
            {
                // The user id must not be empty when receiving it is enabled, which matches the
                // check VerifyAndSet makes in direct-edit mode.
                if (templateCfg.chnlRecvUserId == 1 && string.IsNullOrEmpty(templateCfg.chnlUserId))
                {
                    validatingError = $"Вкладка 'Связь'. Требуется заполнить поле '{mCtlRecvUserIdLbl.Text}'";
                    return false;
                }
                rgCfg.chnlRecvUserId = templateCfg.chnlRecvUserId;
                rgCfg.chnlUserId = templateCfg.chnlUserId;
            }
            return true;
        }


        /// <summary>
        /// Recomputes which controls show from the version, channel type, schedule and protocol,
        /// then restacks them; it is called after each change that affects any of these.
        /// </summary>
        private void SetControlVisible()
        {
            var isPRX = GlobalParam.ProxyServersSupply(CfgVersion);

            // When the version has no proxy-server support the type is forced back to client, and
            // the type panel is hidden so the user cannot pick server.
            if (!isPRX)
            {
                mCtlTtTypeVal.SelectedIndex = 0;
            }
            mCtlTtTypePanel.Visible = isPRX;
          
            // Client mode (index 0) shows the remote address and port, and server mode shows only
            // the local server port.
            bool isClient = (mCtlTtTypeVal.SelectedIndex == 0);
            mCtlTtServerPortLbl.Visible = !isClient;
            mCtlTtServerPortVal.Visible = !isClient;
            mCtlTtAddrLbl.Visible = isClient;
            mCtlTtAddrIp.Visible = isClient;
            mCtlTtAddrPort.Visible = isClient;

            bool tt1Visible = !RgConfig.ProxyOff(AAA, HH);
            // Channel 2 needs an Always schedule, HH of at least 20, a version above 59 and client
            // mode; it is also hidden whenever channel 1 is hidden.
            bool tt2Visible = (mSchType == ScheduleSettings.SchType.Always) && HH >= 20 && (CfgVersion > 59 && mChnlType == 0);



            mCtlTtChannelGroup.Visible = tt1Visible;
            mCtlTtChannelGroup2.Visible = tt1Visible & tt2Visible;

            // The modem options are only shown for protocol code 4, the same code for which
            // VerifyAndSet requires a user id.
            bool modemGroupVisble = mProtocol == 4;

            mCtlTtModemGroup.Visible = modemGroupVisble;

            UpdateCtlTopPos(tt1Visible, tt2Visible, isPRX, isClient, modemGroupVisble);
        }

        /// <summary>
        /// Fills the protocol combo with the entries that the version and HH allow, then recaches
        /// mProtocol from the resulting text.
        /// </summary>
        private void RgSetProtocolData()
        {
            
            // The mask starts at 2 and widens with the version when HH is at least 20; for example
            // HH = 25 with CfgVersion = 63 skips the first branch and gets 0b001111, while HH = 10
            // keeps 2 for any version. The mask is handed to ServiceInternal.FillComboBox with
            // sPrtTypeSet.
            var protocolMask = 2;
            if (HH >= 20 && CfgVersion >= 64)
                protocolMask = 0b011111;
            else if (HH >= 20 && CfgVersion >= 63)
                protocolMask = 0b001111;
            else if (HH >= 20 && CfgVersion > 59)
                protocolMask = 0b000011;

            ServiceInternal.FillComboBox(mCtlTtProtocol, ProtocolSettings.sPrtTypeSet, protocolMask);

            mProtocol = ProtocolSettings.sPrtTypeMap[Array.IndexOf(ProtocolSettings.sPrtTypeSet, mCtlTtProtocol.Text)];
        }

        /// <summary>
        /// Template mode always offers the widest mask, since the versions of the target devices
        /// are checked later in VerifyAndSetTemplateToLogger.
        /// </summary>
        private void TemplateSetProtocolData()
        {
            var protocolMask = 0b011111;

            ServiceInternal.FillComboBox(mCtlTtProtocol, ProtocolSettings.sPrtTypeSet, protocolMask);
        }

        public string ValidatingError { get { return mValidatingError; } }

        /// <summary>
        /// Must precede FillUI: it stores the template parameters and the baseline config, and
        /// passes the schedule control the key prefix "chnl", its display path and base index 310.
        /// </summary>
        public void Preload(Registrator rg, RgConfig rgCfg)
        {
            cfgTemplateParams = rg.cfgTemplateParams;
            defRgCfg = rgCfg;
            var path = $"{("Связь")}.{("Расписание")}";
            mCtlTtSchedule.Preload(rgCfg.chnlSchedule, cfgTemplateParams, "chnl", path, 310);
        }

        public void FillUI(Registrator rg, RgConfig rgCfg)
        {
            // The mode decided here stays fixed for this control; inited is set only after either
            // fill path has finished.
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                TemplateFillUI(rgCfg);
            }
            else
            {
                RgFillUI(rgCfg, rg.TemplateItem);
            }
            inited = true;
        }
        private void RgFillUI(RgConfig rgCfg, bool templateItem)
        {
            TemplateItem = templateItem;

            mChnlType = rgCfg.chnlType;
            // Setting SelectedIndex raises the type handler, but inited is still false so it only
            // records mChnlType.
            mCtlTtTypeVal.SelectedIndex = mChnlType;

            mCtlTtServerPortVal.Text = rgCfg.chnlServerPort.ToString();

            mCtlTtAddrIp.SetAddressBytes(BitConverter.GetBytes(rgCfg.chnlIp));
            mCtlTtAddrPort.Text = rgCfg.chnlPort.ToString();

            mSchType = (ScheduleSettings.SchType)rgCfg.chnlSchedule.type;

            // The 0b00111111 mask is passed to the schedule control before its value is set.
            mCtlTtSchedule.TypeMask = 0b00111111;
            mCtlTtSchedule.SchTypeChanged += SchTypeChanged;

            mCtlTtSchedule.SetValue(rgCfg.chnlSchedule);

            // The protocol list must be filled before its Text is set, because a DropDownList
            // combo can only select text that is among its items; the stored code is mapped back
            // to text through the two parallel arrays.
            RgSetProtocolData();
            var protocol = ProtocolSettings.sPrtTypeSet[Array.IndexOf(ProtocolSettings.sPrtTypeMap, rgCfg.chnlProtocol)];
            mCtlTtProtocol.Text = protocol;
            

            mCtlSendIdVal.Checked = rgCfg.chnlSendId == 1;
            mCtlSendIMEIVal.Checked = rgCfg.chnlSendIMEI == 1;
            mCtlSendRSSIVal.Checked = rgCfg.chnlSendRSSI == 1;
            mCtlRecvUserIdVal.Checked = rgCfg.chnlRecvUserId == 1;

            // Template items show a generic placeholder; otherwise the placeholder is the device's
            // own Uid, which VerifyAndSet also uses when the field is left empty.
            mCtlChnlDevIdVal.PlaceHolderText = templateItem ? "заводской ID" : Uid;
            mCtlChnlDevIdVal.Value = rgCfg.chnlDevId;
            mCtlChnlUserIdVal.Value = rgCfg.chnlUserId;

            mCtlTtTclose.Text = GlobalParam.TcloseDict.GetValue(rgCfg.chnlTimeout);
            // Runs after the stored timeout is shown so that, when the timeout is disabled for
            // this version, schedule and protocol, the forced value replaces it.
            CheckTtTclose(mCtlTtTclose, mSchType, mProtocol, false);

            // An unknown baud rate gives index -1, which leaves the combo without a selection.
            mCtlUartBaudrate.SelectedIndex = Array.IndexOf(GlobalParam.sUartBaud, rgCfg.uartBaudrate);
            GlobalParam.SetUartFormat(rgCfg.uartDatabits, rgCfg.uartParity, rgCfg.uartStopbits,
                                          mCtlUartDataBits, mCtlUartParity, mCtlUartStopBits);

            mCtlTtAddrIp2.SetAddressBytes(BitConverter.GetBytes(rgCfg.prx[0].chnlIp));
            mCtlTtAddrPort2.Text = rgCfg.prx[0].chnlPort.ToString();

            mSchType2 = (ScheduleSettings.SchType)rgCfg.prx[0].shd.type;

            mCtlTtTclose2.Text = GlobalParam.TcloseDict.GetValue(rgCfg.prx[0].chnlTimeout);
            CheckTtTclose(mCtlTtTclose2, mSchType2, mProtocol, false);

            mCtlUartBaudrate2.SelectedIndex = Array.IndexOf(GlobalParam.sUartBaud, rgCfg.prx[0].uartBaudrate);
            GlobalParam.SetUartFormat(rgCfg.prx[0].uartDatabits, rgCfg.prx[0].uartParity, rgCfg.prx[0].uartStopbits,
                                          mCtlUartDataBits2, mCtlUartParity2, mCtlUartStopBits2);

            mCtlUartDiagInfoEn.Checked = rgCfg.uartDiagInfoEn;
            // Outside manufacture mode a ticked checkbox is disabled, so the flag can be switched
            // on but not off again; the CheckedChanged handler applies the same rule.
            mCtlUartDiagInfoEn.Enabled = Settings.Manufacture || !mCtlUartDiagInfoEn.Checked;
            
            SetControlVisible();
            CheckEnabledModemGroup();
        }

        /// <summary>
        /// Fills the controls much as RgFillUI does, but hides the UART groups, uses the full
        /// protocol list, forces the diagnostics flag on, then applies the values saved in the
        /// template and lays out the groups with the fixed template layout.
        /// </summary>
        private void TemplateFillUI(RgConfig rgCfg)
        {
            mChnlType = rgCfg.chnlType;
            mCtlTtTypeVal.SelectedIndex = mChnlType;

            mCtlTtServerPortVal.Text = rgCfg.chnlServerPort.ToString();

            mCtlTtAddrIp.SetAddressBytes(BitConverter.GetBytes(rgCfg.chnlIp));
            mCtlTtAddrPort.Text = rgCfg.chnlPort.ToString();

            mSchType = (ScheduleSettings.SchType)rgCfg.chnlSchedule.type;
            
            mCtlTtSchedule.TypeMask = 0b00111111;
            mCtlTtSchedule.SchTypeChanged += SchTypeChanged;           
            mCtlTtSchedule.SetValue(rgCfg.chnlSchedule);
          
            mCtlSendIdVal.Checked = rgCfg.chnlSendId == 1;
            mCtlSendIMEIVal.Checked = rgCfg.chnlSendIMEI == 1;
            mCtlSendRSSIVal.Checked = rgCfg.chnlSendRSSI == 1;
            mCtlRecvUserIdVal.Checked = rgCfg.chnlRecvUserId == 1;

            // The device id stays empty in a template, because VerifyAndSetTemplateToLogger writes
            // each target's uin into it.
            mCtlChnlDevIdVal.Value = "";
            mCtlChnlUserIdVal.Value = rgCfg.chnlUserId;

            mCtlTtTclose.Text = GlobalParam.TcloseDict.GetValue(rgCfg.chnlTimeout);

            mCtlUartGroup.Visible = false;
            mCtlUartGroup2.Visible = false;
            // The protocol items must exist before the text below can select one.
            TemplateSetProtocolData();

            var protocol = ProtocolSettings.sPrtTypeSet[Array.IndexOf(ProtocolSettings.sPrtTypeMap, rgCfg.chnlProtocol)];
            mCtlTtProtocol.Text = protocol;

            mCtlUartBaudrate.SelectedIndex = Array.IndexOf(GlobalParam.sUartBaud, rgCfg.uartBaudrate);
            GlobalParam.SetUartFormat(rgCfg.uartDatabits, rgCfg.uartParity, rgCfg.uartStopbits,
                                          mCtlUartDataBits, mCtlUartParity, mCtlUartStopBits);

            mCtlTtAddrIp2.SetAddressBytes(BitConverter.GetBytes(rgCfg.prx[0].chnlIp));
            mCtlTtAddrPort2.Text = rgCfg.prx[0].chnlPort.ToString();


            mCtlTtTclose2.Text = GlobalParam.TcloseDict.GetValue(rgCfg.prx[0].chnlTimeout);


            mCtlUartBaudrate2.SelectedIndex = Array.IndexOf(GlobalParam.sUartBaud, rgCfg.prx[0].uartBaudrate);
            GlobalParam.SetUartFormat(rgCfg.prx[0].uartDatabits, rgCfg.prx[0].uartParity, rgCfg.prx[0].uartStopbits,
                                          mCtlUartDataBits2, mCtlUartParity2, mCtlUartStopBits2);

            mCtlUartDiagInfoEn.Checked = true;
            mCtlUartDiagInfoEn.Enabled = false;

            // Template values override the config values loaded above; RefreshTemplateUI then
            // colours the labels from the resulting template state.
            GetValueCfgTemplateParams();
            RefreshTemplateUI();

            TemplateUpdateCtlTopPos();

            CheckEnabledModemGroup();
        }
        /// <summary>
        /// Called by the schedule control when its type changes.
        /// </summary>
        private void SchTypeChanged(ScheduleSettings.SchType newSchType)
        {
            mSchType = newSchType;

            // Switching to Always passes true, so on version 65 and above the timeout is reset to
            // the 180 entry when it is not disabled.
            CheckTtTclose(mCtlTtTclose, mSchType, mProtocol, mSchType == ScheduleSettings.SchType.Always);
            CheckTtTclose(mCtlTtTclose2, mSchType, mProtocol, mSchType == ScheduleSettings.SchType.Always);
            // Template mode keeps every group shown and only restacks them; direct editing also
            // re-evaluates visibility, since channel 2 depends on the schedule type.
            if (cfgTemplateParams?.IsRemoteCfgTemplate??false)
                TemplateUpdateCtlTopPos();
            else
                SetControlVisible();
        }

        /// <summary>
        /// When TotsDisabled is true for the version, schedule and protocol, the combo is locked to
        /// the 180 entry (version 65 and above) or the 30 entry; otherwise it is unlocked and, if
        /// bSetFixedValue is set on version 65 and above, reset to 180. VerifyAndSet writes the
        /// same fixed numbers when it finds the timeout disabled.
        /// </summary>
        private void CheckTtTclose(ComboBox obj, ScheduleSettings.SchType schType, int protocol, bool bSetFixedValue)
        {
            if (GlobalParam.TotsDisabled(CfgVersion, schType, protocol))
            {
                obj.Text = GlobalParam.TcloseDict.GetValue(CfgVersion >= 65 ? 180 : 30);
                obj.Enabled = false;
            }
            else
            {
                if (bSetFixedValue && CfgVersion >= 65)
                {
                    obj.Text = GlobalParam.TcloseDict.GetValue(180);
                }
                obj.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the controls into rgCfg in a fixed order and stops at the first invalid field
        /// with a message in mValidatingError; fields assigned before the failure stay changed.
        /// </summary>
        public bool VerifyAndSet(ref RgConfig rgCfg, int cfgVersion, bool isSaving)
        {
            rgCfg.uartDiagInfoEn = mCtlUartDiagInfoEn.Checked;
            rgCfg.chnlType = mCtlTtTypeVal.SelectedIndex;
            // The server port is parsed only in server mode; ushort.TryParse refuses text such as
            // "70000" or "-1" and leaves 0 in the field.
            if (rgCfg.chnlType == 1 &&
                !ushort.TryParse(mCtlTtServerPortVal.Text, out rgCfg.chnlServerPort))
            {
                mValidatingError = "Неверный формат TCP порта сервера канала #1";
                return false;
            }
            rgCfg.chnlIp = BitConverter.ToInt32(mCtlTtAddrIp.GetAddressBytes(), 0);
            // The remote port is parsed in both modes, even when its box is hidden, so it must
            // always hold a valid value.
            if (!ushort.TryParse(mCtlTtAddrPort.Text, out rgCfg.chnlPort))
            {
                mValidatingError = "Неверный формат TCP порта UART канала #1";
                return false;
            }

            rgCfg.chnlSchedule = mCtlTtSchedule.GetValue();

            rgCfg.chnlProtocol = ProtocolSettings.sPrtTypeMap[Array.IndexOf(ProtocolSettings.sPrtTypeSet, mCtlTtProtocol.Text)];
            // With protocol 4 and "receive ID" ticked the user id must not be empty.
            if (rgCfg.chnlProtocol == 4 && mCtlRecvUserIdVal.Checked && string.IsNullOrEmpty(mCtlChnlUserIdVal.Value))
            {
                mValidatingError = $"Вкладка 'Связь'. Требуется заполнить поле '{mCtlRecvUserIdLbl.Text}'";
                return false;
            }

            rgCfg.chnlSendId = (byte)(mCtlSendIdVal.Checked ? 1 : 0);
            rgCfg.chnlSendIMEI = (byte)(mCtlSendIMEIVal.Checked ? 1 : 0);
            rgCfg.chnlSendRSSI = (byte)(mCtlSendRSSIVal.Checked ? 1 : 0);
            rgCfg.chnlRecvUserId = (byte)(mCtlRecvUserIdVal.Checked ? 1 : 0);
            string id = mCtlChnlDevIdVal.Value;
            // Outside template items, an empty device id with "send ID" ticked falls back to Uid.
            if (!TemplateItem && mCtlSendIdVal.Checked && string.IsNullOrEmpty(id))
            {
                id = Uid;
            }
            rgCfg.chnlDevId = id;
            rgCfg.chnlUserId = mCtlChnlUserIdVal.Value;
            
            // The timeout is recomputed from the saved schedule type and protocol rather than
            // trusted from the combo: when disabled it is 180 on version 65 and above, else 30, so
            // version 64 gives 30; otherwise it is the dictionary key of the selected text.
            rgCfg.chnlTimeout = GlobalParam.TotsDisabled(cfgVersion, (ScheduleSettings.SchType)rgCfg.chnlSchedule.type, rgCfg.chnlProtocol) ?
                (ushort)(cfgVersion >= 65 ? 180 : 30) : (ushort)GlobalParam.TcloseDict.GetKey(mCtlTtTclose.Text);

            rgCfg.uartBaudrate = int.Parse(mCtlUartBaudrate.Text);
            // Data-bit items are "6", "7" and "8", so index 0 gives 6 and index 2 gives 8.
            rgCfg.uartDatabits = (byte)(mCtlUartDataBits.SelectedIndex + 6);
            rgCfg.uartParity = (byte)Array.IndexOf(GlobalParam.sUartParity, mCtlUartParity.Text);
            // Stop-bit item "1" (index 0) is stored as 0b01 and item "2" as 0b11, that is 1 or 3.
            rgCfg.uartStopbits = (byte)(mCtlUartStopBits.SelectedIndex == 0 ? 0b01 : 0b11);

            rgCfg.prx[0].chnlIp = BitConverter.ToInt32(mCtlTtAddrIp2.GetAddressBytes(), 0);
            if (!ushort.TryParse(mCtlTtAddrPort2.Text, out rgCfg.prx[0].chnlPort))
            {
                mValidatingError = "Неверный формат TCP порта UART канала #2";
                return false;
            }
            // Channel 2 has no protocol selector of its own and always copies channel 1's code.
            rgCfg.prx[0].chnlProtocol = rgCfg.chnlProtocol;
            // Channel 2 uses its own schedule type from prx[0].shd, which this control does not
            // edit.
            rgCfg.prx[0].chnlTimeout = GlobalParam.TotsDisabled(cfgVersion, (ScheduleSettings.SchType)rgCfg.prx[0].shd.type, rgCfg.prx[0].chnlProtocol) ?
                (ushort)(cfgVersion >= 65 ? 180 : 30) : (ushort)GlobalParam.TcloseDict.GetKey(mCtlTtTclose2.Text);

            rgCfg.prx[0].uartBaudrate = int.Parse(mCtlUartBaudrate2.Text);
            rgCfg.prx[0].uartDatabits = (byte)(mCtlUartDataBits2.SelectedIndex + 6);
            rgCfg.prx[0].uartParity = (byte)Array.IndexOf(GlobalParam.sUartParity, mCtlUartParity2.Text);
            rgCfg.prx[0].uartStopbits = (byte)(mCtlUartStopBits2.SelectedIndex == 0 ? 0b01 : 0b11);

            return true;
        }

        /// <summary>
        /// Refills the parity list with the mask for the selected data-bit count from
        /// sDBitsParityMask.
        /// </summary>
        private void mCtlUartDataBits_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServiceInternal.FillComboBox(mCtlUartParity, GlobalParam.sUartParity, GlobalParam.sDBitsParityMask[mCtlUartDataBits.SelectedIndex]);
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            UpdateCtlSizeAndPos();
        }

        /// <summary>
        /// Aligns channel-group controls to the right edge of the protocol combo (80 + 220 = 300 in
        /// the designer), so the port box sits at 300 - 54 = 246, and the address box fills the gap
        /// between its label and the port; channel 2 copies channel 1's timeout position and width.
        /// </summary>
        private void UpdateCtlSizeAndPos()
        {
            mCtlTtAddrPort.Left = mCtlTtProtocol.Right - mCtlTtAddrPort.Width;
            mCtlTtAddrIp.Left = mCtlTtAddrLbl.Right;
            mCtlTtAddrIp.Width = mCtlTtAddrPort.Left - mCtlTtAddrLbl.Right;
            mCtlTtServerPortVal.Left = mCtlTtAddrPort.Left;
            mCtlTtTclose.Left = mCtlTtTcloseLbl.Right;
            mCtlTtTclose.Width = mCtlTtProtocol.Right - mCtlTtTcloseLbl.Right;

            mCtlTtAddrPort2.Left = mCtlTtProtocol.Right - mCtlTtAddrPort2.Width;
            mCtlTtAddrIp2.Left = mCtlTtAddrLbl2.Right;
            mCtlTtAddrIp2.Width = mCtlTtAddrPort2.Left - mCtlTtAddrLbl2.Right;
            mCtlTtTclose2.Left = mCtlTtTclose.Left;
            mCtlTtTclose2.Width = mCtlTtTclose.Width;
        }

        /// <summary>
        /// Template-mode layout: stacks the type panel, schedule, protocol panel, diagnostics panel
        /// and both channel groups with 5-pixel gaps, and shows the server port and the address one
        /// above the other, since both modes can be set in a template.
        /// </summary>
        private void TemplateUpdateCtlTopPos()
        {
            // With the designer values, the type panel at top 20 and height 33 puts the schedule
            // at 20 + 33 + 5 = 58.
            mCtlTtSchedule.Top = mCtlTtTypePanel.Top + mCtlTtTypePanel.Height + 5;
            var heigntOnContent = mCtlTtSchedule.GetHeightOnContent();
            mCtlTtSchedule.Height = heigntOnContent + 2;


            mCtlTtProtocolPanel.Top = mCtlTtSchedule.Top + mCtlTtSchedule.Height;


            // The modem group keeps its designer position here, so top 145 and height 91 place the
            // diagnostics panel at 241.
            mCtlUartDiagInfoPanel.Top = mCtlTtModemGroup.Top + mCtlTtModemGroup.Height + 5;
            mCtlTtTypeGroup.Height = mCtlUartDiagInfoPanel.Top + mCtlUartDiagInfoPanel.Height + 5;
            mCtlTtTypeGroup.Width = mCtlTtModemGroup.Left + mCtlTtModemGroup.Width + 5;


            mCtlTtChannelGroup.Top = mCtlTtTypeGroup.Top + mCtlTtTypeGroup.Height + 5;
            mCtlTtServerPortVal.Top = mCtlTtTclose.Top + mCtlTtTclose.Height + 5;
            mCtlTtServerPortLbl.Top = mCtlTtServerPortVal.Top + (mCtlTtServerPortVal.Height - mCtlTtServerPortLbl.Height) / 2;
            mCtlTtAddrIp.Top = mCtlTtServerPortVal.Top + mCtlTtServerPortVal.Height + 5;
            mCtlTtAddrPort.Top = mCtlTtAddrIp.Top;
            mCtlTtAddrLbl.Top = mCtlTtAddrIp.Top + (mCtlTtAddrIp.Height - mCtlTtAddrLbl.Height) / 2;
            mCtlTtChannelGroup.Height = mCtlTtAddrIp.Top + mCtlTtAddrIp.Height + 5;
            mCtlTtChannelGroup2.Top = mCtlTtChannelGroup.Top + mCtlTtChannelGroup.Height + 5;

            mCtlTtAddrIp2.Top = mCtlTtTclose2.Top + mCtlTtTclose2.Height + 5;
            mCtlTtAddrPort2.Top = mCtlTtAddrIp2.Top;
            mCtlTtAddrLbl2.Top = mCtlTtAddrIp2.Top + (mCtlTtAddrIp2.Height - mCtlTtAddrLbl2.Height) / 2;
            mCtlTtChannelGroup2.Height = mCtlTtAddrIp2.Top + mCtlTtAddrIp2.Height + 5;
        }


        /// <summary>
        /// Stacks only the visible groups, with 5-pixel gaps between them; it returns early when
        /// channel 1 or channel 2 is hidden, so hidden groups keep their old positions.
        /// </summary>
        private void UpdateCtlTopPos(bool Proxy1Visible, bool Proxy2Visible, bool TtTypeVisible, bool isClient, bool modemGroupVisible)
        {
            // With the type panel hidden, the schedule takes its place; otherwise it goes 5 pixels
            // below it.
            int yTop = mCtlTtTypePanel.Top;
            if (TtTypeVisible) yTop = mCtlTtTypePanel.Top + mCtlTtTypePanel.Height + 5;

            mCtlTtSchedule.Top = yTop;
            var heigntOnContent = mCtlTtSchedule.GetHeightOnContent();
            mCtlTtSchedule.Height = heigntOnContent + 2;

            mCtlTtProtocolPanel.Top = mCtlTtSchedule.Top + mCtlTtSchedule.Height;

            int yBottom = 0;
            // When the modem group shows, the type group widens to hold it; otherwise it takes the
            // width of the channel group.
            if (modemGroupVisible)
            {
                mCtlTtModemGroup.Top = mCtlTtProtocolPanel.Top + mCtlTtProtocolPanel.Height + 5;
                yBottom = mCtlTtModemGroup.Top + mCtlTtModemGroup.Height;
                mCtlTtTypeGroup.Width = mCtlTtModemGroup.Left + mCtlTtModemGroup.Width + 5;
            }
            else
            {
                yBottom = mCtlTtProtocolPanel.Top + mCtlTtProtocolPanel.Height + 5;
                mCtlTtTypeGroup.Width = mCtlTtChannelGroup.Width;
            }

            mCtlUartDiagInfoPanel.Top = yBottom;
            mCtlTtTypeGroup.Height = mCtlUartDiagInfoPanel.Top + mCtlUartDiagInfoPanel.Height + 5;

            
                int y = mCtlTtTypeGroup.Top + mCtlTtTypeGroup.Height + 5;

                if (!Proxy1Visible)
                {
                    return;
                }
                mCtlTtChannelGroup.Top = y;
                // Only one of the address row and the server-port row shows at a time, so the
                // visible one goes right under the timeout row and the UART group follows it.
                if (isClient)
                {
                    mCtlTtAddrIp.Top = mCtlTtTclose.Top + mCtlTtTclose.Height + 5;
                    mCtlTtAddrPort.Top = mCtlTtAddrIp.Top;
                    mCtlTtAddrLbl.Top = mCtlTtAddrIp.Top + (mCtlTtAddrIp.Height - mCtlTtAddrLbl.Height) / 2;
                    y = mCtlTtAddrIp.Top + mCtlTtAddrIp.Height + 5;
                }
                else
                {
                    mCtlTtServerPortVal.Top = mCtlTtTclose.Top + mCtlTtTclose.Height + 5;
                    mCtlTtServerPortLbl.Top = mCtlTtServerPortVal.Top + (mCtlTtServerPortVal.Height - mCtlTtServerPortLbl.Height) / 2;
                    y = mCtlTtServerPortVal.Top + mCtlTtServerPortVal.Height + 5;
                }
                mCtlUartGroup.Top = y;
                mCtlTtChannelGroup.Height = mCtlUartGroup.Top + mCtlUartGroup.Height + 2;
                if (!Proxy2Visible)
                    return;
                mCtlTtChannelGroup2.Top = mCtlTtChannelGroup.Top + mCtlTtChannelGroup.Height + 5;

                mCtlTtAddrIp2.Top = mCtlTtTclose2.Top + mCtlTtTclose2.Height + 5;
                mCtlTtAddrPort2.Top = mCtlTtAddrIp2.Top;
                mCtlTtAddrLbl2.Top = mCtlTtAddrIp2.Top + (mCtlTtAddrIp2.Height - mCtlTtAddrLbl2.Height) / 2;
                mCtlUartGroup2.Top = mCtlTtAddrIp2.Top + mCtlTtAddrIp2.Height + 5;
                mCtlTtChannelGroup2.Height = mCtlUartGroup2.Top + mCtlUartGroup2.Height + 2;
        }

        /// <summary>
        /// Same parity refill as for channel 1, driven by channel 2's data-bit combo.
        /// </summary>
        private void mCtlUartDataBits2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServiceInternal.FillComboBox(mCtlUartParity2, GlobalParam.sUartParity, GlobalParam.sDBitsParityMask[mCtlUartDataBits2.SelectedIndex]);
        }

        /// <summary>
        /// Keeps mProtocol in step with the combo. In direct editing it re-checks both timeouts and
        /// visibility, since the modem group and the timeout rule depend on the protocol; in
        /// template mode, once filled, it records whether the code differs from the baseline.
        /// </summary>
        private void mCtlTtProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            mProtocol = ProtocolSettings.sPrtTypeMap[Array.IndexOf(ProtocolSettings.sPrtTypeSet, mCtlTtProtocol.Text)];

            if (!(cfgTemplateParams?.IsRemoteCfgTemplate ?? false))
            {
                CheckTtTclose(mCtlTtTclose, mSchType, mProtocol, false);
                CheckTtTclose(mCtlTtTclose2, mSchType2, mProtocol, false);
                SetControlVisible();
            }
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (!(defRgCfg.chnlProtocol == ProtocolSettings.sPrtTypeMap[Array.IndexOf(ProtocolSettings.sPrtTypeSet, mCtlTtProtocol.Text)]))
                {
                    ChangeStateCfgTemplateParams(mCtlTtProtocolLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTtProtocolLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        /// <summary>
        /// The version is always stored, but before FillUI or in template mode nothing else
        /// happens. Otherwise the protocol list and both timeouts are re-evaluated, passing true so
        /// that version 65 and above resets unlocked timeouts to the 180 entry.
        /// </summary>
        public void UpdateCfgVersion(int newVersion)
        {
            CfgVersion = newVersion;

            if (!inited)
                return;

            if (cfgTemplateParams?.IsRemoteCfgTemplate??false)
                return;
            RgSetProtocolData();
            CheckTtTclose(mCtlTtTclose, mSchType, mProtocol, true);
            CheckTtTclose(mCtlTtTclose2, mSchType2, mProtocol, true);
            SetControlVisible();
        }

        /// <summary>
        /// Template mode records whether the flag differs from the baseline; direct editing locks a
        /// ticked box unless in manufacture mode.
        /// </summary>
        private void mCtlUartDiagInfoEn_CheckedChanged(object sender, EventArgs e)
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (!(defRgCfg.uartDiagInfoEn == mCtlUartDiagInfoEn.Checked))
                {
                    ChangeStateCfgTemplateParams(mCtlUartDiagInfoEnLabel, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlUartDiagInfoEnLabel, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
            else
                mCtlUartDiagInfoEn.Enabled = Settings.Manufacture || !mCtlUartDiagInfoEn.Checked;
        }

        /// <summary>
        /// Shared by the address and port boxes because both go into one entry: text that does not
        /// parse as a ushort leaves the state unchanged; otherwise the pair is compared with the
        /// baseline as a whole.
        /// </summary>
        private void mCtlTtAddrIp_Leave(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                if (!ushort.TryParse(mCtlTtAddrPort.Text, out ushort ports))
                {
                    return;
                }
                int ip = BitConverter.ToInt32(mCtlTtAddrIp.GetAddressBytes(), 0);
                if (!(defRgCfg.chnlIp == ip && defRgCfg.chnlPort == ports))
                {
                    ChangeStateCfgTemplateParams(mCtlTtAddrLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTtAddrLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        /// <summary>
        /// Compares the dictionary key of the chosen text with the baseline timeout.
        /// </summary>
        private void mCtlTtTclose_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (!(defRgCfg.chnlTimeout == (ushort)GlobalParam.TcloseDict.GetKey(mCtlTtTclose.Text)))
                {
                    ChangeStateCfgTemplateParams(mCtlTtTcloseLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTtTcloseLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }
        private void mCtlTtAddrIp2_Leave(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                if (!ushort.TryParse(mCtlTtAddrPort2.Text, out ushort ports))
                {
                    return;
                }
                int ip = BitConverter.ToInt32(mCtlTtAddrIp2.GetAddressBytes(), 0) ;
                if (!(defRgCfg.prx[0].chnlIp == ip && defRgCfg.prx[0].chnlPort == ports))
                {
                    ChangeStateCfgTemplateParams(mCtlTtAddrLbl2, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTtAddrLbl2, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        private void mCtlTtTclose2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (!(defRgCfg.prx[0].chnlTimeout == (ushort)GlobalParam.TcloseDict.GetKey(mCtlTtTclose2.Text)))
                {
                    ChangeStateCfgTemplateParams(mCtlTtTcloseLbl2, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTtTcloseLbl2, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        /// <summary>
        /// mChnlType is updated even before init, so the fill paths keep it in step by setting
        /// SelectedIndex.
        /// </summary>
        private void mCtlTtTypeVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            mChnlType = mCtlTtTypeVal.SelectedIndex;

            if (!inited)
                return;

            if (!(cfgTemplateParams?.IsRemoteCfgTemplate ?? false))
            {
                SetControlVisible();
            }
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (!(defRgCfg.chnlType == mCtlTtTypeVal.SelectedIndex))
                {
                    ChangeStateCfgTemplateParams(mCtlTtTypeLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTtTypeLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        private void mCtlTtServerPortVal_Leave(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                if (!ushort.TryParse(mCtlTtServerPortVal.Text, out ushort port))
                {
                    return;
                }
                if (!(defRgCfg.chnlServerPort == port))
                {
                    ChangeStateCfgTemplateParams(mCtlTtServerPortLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTtServerPortLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        private void mCtlSendId_CheckedChanged(object sender, EventArgs e)
        {
            CheckEnabledModemGroup();
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                // Reads as (chnlSendId == 1) == Checked, because == groups from the left, so the
                // condition is true when the baseline flag and the checkbox agree.
                if (!(defRgCfg.chnlSendId == 1 == mCtlSendIdVal.Checked))
                {
                    ChangeStateCfgTemplateParams(mCtlSendIdLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlSendIdLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        /// <summary>
        /// In template mode the device id box stays disabled because each target gets its own uin;
        /// in direct editing it follows "send ID". The user id box always follows "receive ID".
        /// </summary>
        private void CheckEnabledModemGroup()
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                mCtlChnlDevIdVal.Enabled = false;
            }
            else
            {
                mCtlChnlDevIdVal.Enabled = mCtlSendIdVal.Checked;
            }
            mCtlChnlUserIdVal.Enabled = mCtlRecvUserIdVal.Checked;
        }

        /// <summary>
        /// Unlike the other checkbox handlers this one has no inited test, so it also reports a
        /// state while FillUI sets the box.
        /// </summary>
        private void mCtlRecvUserIdVal_CheckedChanged(object sender, EventArgs e)
        {
            CheckEnabledModemGroup();
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                if (!(defRgCfg.chnlRecvUserId == 1 == mCtlRecvUserIdVal.Checked))
                {
                    ChangeStateCfgTemplateParams(mCtlRecvUserIdLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlRecvUserIdLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        private void mCtlSendIMEIVal_CheckedChanged(object sender, EventArgs e)
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (!(defRgCfg.chnlSendIMEI == 1 == mCtlSendIMEIVal.Checked))
                {
                    ChangeStateCfgTemplateParams(mCtlSendIMEILbl, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlSendIMEILbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        private void mCtlSendRSSIVal_CheckedChanged(object sender, EventArgs e)
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (!(defRgCfg.chnlSendRSSI == 1 == mCtlSendRSSIVal.Checked))
                {
                    ChangeStateCfgTemplateParams(mCtlSendRSSILbl, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlSendRSSILbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        /// <summary>
        /// The user id is part of the modemRecvID entry, so a change here is recorded against the
        /// "receive ID" label.
        /// </summary>
        private void mCtlChnlUserIdVal_Leave(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                if (!(defRgCfg.chnlUserId == mCtlChnlUserIdVal.Value))
                {
                    ChangeStateCfgTemplateParams(mCtlRecvUserIdLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlRecvUserIdLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }
    }
}
