/*
 * Edits the communication part of a logger configuration: connection type, archive schedule, data
 * and update server addresses, phones, time shift, network quality, account list and SMS access.
 * Preload must run first to bind the template parameters and the schedule, then FillUI loads an
 * RgConfig into the controls either for one logger or for a remote configuration template, and
 * VerifyAndSet validates the controls and writes them back into an RgConfig. In template mode each
 * edit is compared with the baseline config kept from Preload and reported to
 * RemoteCfgTemplateParams as set or removed, and VerifyAndSetTemplateToLogger later copies only
 * the active template values into a concrete logger's config. In logger mode AAA, BB and
 * CfgVersion decide which connection types, boxes and schedule types are offered, and each
 * relevant change re-runs the visibility and stacking layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using brilavio.Util;
using Util;
using Newtonsoft.Json;

namespace brilavio.Controls.RegSettings
{
    public partial class BasicSettings : UserControl, VerifyConfigInterface, CfgVersionInterface
    {
        /// <summary>
        /// Connection types offered to Wi-Fi loggers. Item1 only orders the combo items; Item2 is
        /// the byte stored in RgConfig.comnType. A key maps to the same Item2 in every dictionary
        /// here, so any item taken from this list can be looked up in dictTypeConnection.
        /// </summary>
        private readonly Dictionary<string, Tuple<int, byte>> dictTypeConnectionWifi = new Dictionary<string, Tuple<int, byte>>()
        {
            { "Архив", new Tuple<int, byte>(0, 0x00) },
            { "TCP", new Tuple<int, byte>(1, 0x02) },
            { "Авария TCP", new Tuple<int, byte>(2, 0x03) }
        };
        /// <summary>
        /// Connection types offered to modem loggers when ProxyModemTcpInfoSupply holds for the
        /// version; its content matches the Wi-Fi list, so such a modem gets no SMS-based entries.
        /// </summary>
        private readonly Dictionary<string, Tuple<int, byte>> dictTypeConnectionModem = new Dictionary<string, Tuple<int, byte>>()
        {
            { "Архив", new Tuple<int, byte>(0, 0x00) },
            { "TCP", new Tuple<int, byte>(1, 0x02) },
            { "Авария TCP", new Tuple<int, byte>(2, 0x03) }
        };
        /// <summary>
        /// Full list, and the only dictionary used to turn combo text into a comnType byte and
        /// back. No entry has Item2 equal to 1, which is why a stored value of 1 is folded into 0
        /// before every reverse lookup in the fill and template code.
        /// </summary>
        public static readonly Dictionary<string, Tuple<int, byte>> dictTypeConnection = new Dictionary<string, Tuple<int, byte>>()
        {
            { "Архив", new Tuple<int, byte>(0, 0x00) },
            { "TCP", new Tuple<int, byte>(2, 0x02) },
            { "TCP+SMS", new Tuple<int, byte>(3, 0x05) },
            { "Авария TCP", new Tuple<int, byte>(4, 0x03) },
            { "Авария SMS", new Tuple<int, byte>(5, 0x04) }
        };

        /// <summary>
        /// Single-entry list for loggers where IsAAABB_11599 holds; only comnType 0 passes their
        /// checks.
        /// </summary>
        private readonly Dictionary<string, Tuple<int, byte>> dictTypeConnectionArchive = new Dictionary<string, Tuple<int, byte>>()
        {
            { "Архив", new Tuple<int, byte>(0, 0x00) }
        };

        /// <summary>
        /// Caption used as the prefix of every error message and template parameter path; set in
        /// Preload and again while filling.
        /// </summary>
        private string groupName;
        /// <summary>
        /// Template state taken from the Registrator; null until Preload runs, and FillUI
        /// dereferences it without a null check.
        /// </summary>
        private RemoteCfgTemplateParams cfgTemplateParams;
        /// <summary>
        /// Config passed to Preload and used as the baseline in template mode: an edit equal to its
        /// value removes the parameter from the template, any other value sets it.
        /// </summary>
        private RgConfig defRgCfg;

        /// <summary>
        /// False until FillUI finishes, so change events raised while the controls are being filled
        /// neither rewrite template state nor re-run the layout.
        /// </summary>
        private bool inited = false;
        /// <summary>
        /// Value from UpdateCfgVersion; while it is still 0, checks such as CfgVersion &gt;= 44
        /// fail.
        /// </summary>
        private int CfgVersion = 0;
        private ScheduleSettings.SchType mSchType = ScheduleSettings.SchType.NcountThruDay;
        /// <summary>
        /// Set from outside and read only inside this control; in logger mode AAA and BB select the
        /// connection type list, the visible boxes and the schedule mask.
        /// </summary>
        public ushort AAA { private get; set; }
        public byte BB { private get; set; }
        public byte HH { private get; set; }
        /// <summary>
        /// Exactly four ASCII letters or digits: "a1B9" matches, while "a1B" and "a1B9!" do not.
        /// </summary>
        const string pswPattern = "^[0-9A-Za-z]{4}$";

        private string mValidatingError = "";
        /// <summary>
        /// Message from the last failing RgVerifyAndSet or TemplateVerifyAndSet;
        /// VerifyAndSetTemplateToLogger returns its message through an out parameter instead.
        /// </summary>
        public String ValidatingError
        {
            get { return mValidatingError; }
        }

        /// <summary>
        /// Builds the designer controls, applies fonts and styles, then sizes the rows before any
        /// data arrives.
        /// </summary>
        public BasicSettings()
        {
            InitializeComponent();
            Settings.UpdateControlsFont(labelTabName, mCtlSmsPhoneVal);
            mCtlTimeShiftVal.OnFont = Settings.GetFont(mCtlTimeShiftVal.OnFont);
            mCtlTimeShiftVal.OffFont = Settings.GetFont(mCtlTimeShiftVal.OffFont);
            SetStyle();
            // Works here because InitializeComponent has already added every control it touches to
            // this control, so Parent is not null.
            UpdateCtlSizeAndPos();

            // Label clicks feed template state through MCtlLabel_Click; each label wired here also
            // needs a branch in ChangeStateCfgTemplateParams, which fills the parameter only for
            // labels it knows.
            mCtlComn.Click += MCtlLabel_Click;
            mCtlTypeServer.Click += MCtlLabel_Click;
            mCtlSmsDcPhone.Click += MCtlLabel_Click;
            mCtlSmsUserPhone.Click += MCtlLabel_Click;
            mCtlGprsAddr.Click += MCtlLabel_Click;
            mCtlGprsAddr2.Click += MCtlLabel_Click;
            mCtlTimeShift.Click += MCtlLabel_Click;
            mCtlGSMQuality.Click += MCtlLabel_Click;
            mCtlAccountsLabel.Click += MCtlLabel_Click;

            mCtlSmsLbl.Click += MCtlLabel_Click;
            mCtlSmsPassLbl.Click += MCtlLabel_Click;
            mCtlSmsPhoneLbl.Click += MCtlLabel_Click;
        }

        private void BasicSettings_Resize(object sender, EventArgs e)
        {
            UpdateCtlSizeAndPos();
        }
        /// <summary>
        /// Stretches the connection combo from the end of its label to 2 pixels short of the
        /// control edge, then matches the schedule width to it. With designer sizes, the label ends
        /// at 6+74=80 and a width of 401 gives the combo 401-80-2=319.
        /// </summary>
        private void UpdateCtlSizeAndPos()
        {
            mCtlComnVal.Left = mCtlComn.Right;
            mCtlComnVal.Width = mCtlComnVal.Parent.Size.Width - mCtlComn.Right - 2;
            mCtlShedule.Width = mCtlComnVal.Right - mCtlShedule.Left;
            // Only these two group boxes are widened; the other boxes keep their designer width.
            mCtlTimeShiftBox.Width = mCtlTimeShiftBox.Parent.ClientSize.Width - mCtlTimeShiftBox.Left - 2;
            mCtlAccountBox.Width = mCtlAccountBox.Parent.ClientSize.Width - mCtlAccountBox.Left - 2;

        }
        /// <summary>
        /// Hooks the shared styling onto the four colour combos and colours the toggle switch.
        /// </summary>
        public void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlComnVal);
            FactoryStylized.ControlEvent(mCtlTypeServerVal);
            FactoryStylized.ControlEvent(mCtlGSMQualityVal);
            FactoryStylized.ControlEvent(mCtlSmsVal);
            FactoryStylized.SetControlColor(mCtlTimeShiftVal, ObjectStyleEnum.toggle_switch, false);
        }

        /// <summary>
        /// Clicking a label sends a Click change for the value it labels; what Click does is
        /// decided inside RemoteCfgTemplateParams.
        /// </summary>
        private void MCtlLabel_Click(object sender, EventArgs e)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.Click);
        }

        /// <summary>
        /// Asks RemoteCfgTemplateParams to colour each label by its state, then lets the schedule
        /// colour its own labels; run it after template values are loaded so the colours match
        /// them.
        /// </summary>
        public void RefreshTemplateUI()
        {
            SetColored(mCtlComn);
            SetColored(mCtlTypeServer);
            SetColored(mCtlSmsDcPhone);
            SetColored(mCtlSmsUserPhone);
            SetColored(mCtlGprsAddr);
            SetColored(mCtlGprsAddr2);
            SetColored(mCtlTimeShift);
            SetColored(mCtlGSMQuality);
            SetColored(mCtlAccountsLabel);

            SetColored(mCtlSmsLbl);
            SetColored(mCtlSmsPassLbl);
            SetColored(mCtlSmsPhoneLbl);

            mCtlShedule.RefreshTemplateUI();
        }
        private void SetColored(Label sender)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.SetColor);
        }
        /// <summary>
        /// Builds one template parameter for the label passed as sender and hands it to
        /// cfgTemplateParams with the given change type; outside template mode it does nothing.
        /// name is the key later used by GetValue and IsActive, Index comes from
        /// GlobalParam.dictTemplateCode, StrName and StrValue are the readable path and value, and
        /// Value is the string form that GetValueCfgTemplateParams parses back.
        /// </summary>
        private void ChangeStateCfgTemplateParams(object sender, RemoteCfgTemplateParams.TypeChangeState type)
        {
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                // The default path is the group caption plus the label text; most branches below
                // insert the enclosing box caption, giving e.g. "Отправка архивов.SMS
                // настройка.Пароль".
                string strName = string.Format("{0}.{1}", groupName, ((Label)sender).Text);

                string name = "";
                string value = "";
                object val = null;
                int code = 0;

                if (sender == mCtlComn)
                {
                    name = "comnType";
                    code = GlobalParam.dictTemplateCode[name];
                    value = mCtlComnVal.Text;
                    // Stored as the comnType byte: "TCP+SMS" gives 5, so Value becomes "5". The
                    // dictionary indexer throws KeyNotFoundException if the combo text is not a
                    // key.
                    val = dictTypeConnection[mCtlComnVal.Text].Item2; ;
                }
                if (sender == mCtlTimeShift)
                {
                    name = "timeShift";
                    code = GlobalParam.dictTemplateCode[name];
                    strName = string.Format("{0}.{1}.{2}", groupName, mCtlTimeShiftBox.Text, ((Label)sender).Text);
                    value = mCtlTimeShiftVal.Checked ? mCtlTimeShiftVal.OnText : mCtlTimeShiftVal.OffText;
                    // The toggle is stored as 1 or 0, the same encoding as RgConfig.offset.
                    val = mCtlTimeShiftVal.Checked ? (byte)1 : (byte)0;
                }
                if (sender == mCtlGSMQuality)
                {
                    name = "QoS";
                    code = GlobalParam.dictTemplateCode[name];
                    strName = string.Format("{0}.{1}.{2}", groupName, mCtlTimeShiftBox.Text, ((Label)sender).Text);
                    value = mCtlGSMQualityVal.Text;
                    // A missing selection (-1) is stored as 0, the first quality entry.
                    val = (byte)(mCtlGSMQualityVal.SelectedIndex > -1 ? mCtlGSMQualityVal.SelectedIndex : 0);
                }
                if (sender == mCtlAccountsLabel)
                {
                    name = "accounts";
                    code = GlobalParam.dictTemplateCode[name];
                    value = mCtlAccountsNameVal.Text;
                    val = mCtlAccountsNameVal.Text;
                }
                if (sender == mCtlTypeServer)
                {
                    name = "typeServer";
                    code = GlobalParam.dictTemplateCode[name];
                    strName = string.Format("{0}.{1}.{2}", groupName, mCtlTypeServer.Text, ((Label)sender).Text);
                    value = mCtlTypeServerVal.Text;
                    // Stored as the selected index, 0 or 1 for the two items;
                    // GetValueCfgTemplateParams sets SelectedIndex from it.
                    val = mCtlTypeServerVal.SelectedIndex;
                }
                if (sender == mCtlSmsDcPhone)
                {
                    name = "dcPhone";
                    code = GlobalParam.dictTemplateCode[name];
                    strName = string.Format("{0}.{1}.{2}", groupName, mCtlDataC.Text, ((Label)sender).Text);
                    // The phone is trimmed both for display and for the stored value, matching the
                    // trimmed comparison in the Leave handler.
                    value = mCtlSmsDcPhoneVal.Text.Trim();
                    val = mCtlSmsDcPhoneVal.Text.Trim();
                }
                if (sender == mCtlSmsUserPhone)
                {
                    name = "userPhone";
                    code = GlobalParam.dictTemplateCode[name];
                    strName = string.Format("{0}.{1}.{2}", groupName, mCtlDataC.Text, ((Label)sender).Text);
                    value = mCtlSmsUserPhoneVal.Text.Trim();
                    val = mCtlSmsUserPhoneVal.Text.Trim();
                }
                if (sender == mCtlGprsAddr)
                {
                    name = "dcIp";
                    code = GlobalParam.dictTemplateCode[name];
                    strName = string.Format("{0}.{1}.{2}", groupName, mCtlDataC.Text, ((Label)sender).Text);
                    value = string.Format("{0}:{1}", mCtlGprsAddrIp.Text, mCtlGprsAddrPort.Text);
                    // Value is "<int>;<port>", the four address bytes read as one Int32 by
                    // BitConverter in machine byte order. If GetAddressBytes yields 10,0,0,1 on a
                    // little-endian machine, the Int32 is 16777226, and port 5000 gives
                    // "16777226;5000"; GetValueCfgTemplateParams reverses this with
                    // BitConverter.GetBytes.
                    val = string.Format("{0};{1}", BitConverter.ToInt32(mCtlGprsAddrIp.GetAddressBytes(), 0), mCtlGprsAddrPort.Text);
                }
                if (sender == mCtlGprsAddr2)
                {
                    name = "dcIp2";
                    code = GlobalParam.dictTemplateCode[name];
                    strName = string.Format("{0}.{1}.{2}", groupName, mCtlDataC2.Text, ((Label)sender).Text);
                    value = string.Format("{0}:{1}", mCtlGprsAddrIp2.Text, mCtlGprsAddrPort2.Text);
                    // Same "<int>;<port>" encoding for the second server.
                    val = string.Format("{0};{1}", BitConverter.ToInt32(mCtlGprsAddrIp2.GetAddressBytes(), 0), mCtlGprsAddrPort2.Text);
                }
                if (sender == mCtlSmsLbl)
                {
                    name = "sms";
                    code = GlobalParam.dictTemplateCode[name];
                    strName = string.Format("{0}.{1}.{2}", groupName, mCtlSmsBox.Text, ((Label)sender).Text);
                    value = mCtlSmsVal.Text;
                    // The SMS value goes through GlobalParam.dictTypeSMS rather than being the
                    // plain index.
                    val = GlobalParam.dictTypeSMS.GetKey(mCtlSmsVal.Text, false);
                }
                if (sender == mCtlSmsPassLbl)
                {
                    name = "smsPass";
                    code = GlobalParam.dictTemplateCode[name];
                    strName = string.Format("{0}.{1}.{2}", groupName, mCtlSmsBox.Text, ((Label)sender).Text);
                    value = mCtlSmsPassVal.Text;
                    val = mCtlSmsPassVal.Text;
                }
                if (sender == mCtlSmsPhoneLbl)
                {
                    name = "smsPhone";
                    code = GlobalParam.dictTemplateCode[name];
                    strName = string.Format("{0}.{1}.{2}", groupName, mCtlSmsBox.Text, ((Label)sender).Text);
                    value = mCtlSmsPhoneVal.Value;
                    // Uses Value, which the designer keeps apart from the placeholder Text.
                    val = mCtlSmsPhoneVal.Value;
                }
                // val.ToString() turns each kind of value (byte, int or string) into the string
                // form stored in the parameter.
                cfgTemplateParams.ChangeState(sender, name, new RemoteCfgTemplateParam() { Index = code, StrName = strName, StrValue = value, Value = val.ToString() }, type);
            }

        }

        /// <summary>
        /// Overwrites controls with values the template already holds, after TemplateFillUI has
        /// shown the config values; a null from GetValue leaves that control as filled. Each value
        /// is parsed in the format ChangeStateCfgTemplateParams wrote.
        /// </summary>
        private void GetValueCfgTemplateParams()
        {
            string val = cfgTemplateParams.GetValue("comnType");
            if (val != null)
            {
                byte comnType = byte.Parse(val);
                // Byte 1 has no entry in dictTypeConnection, so it is shown as "Архив" (0).
                if (comnType == 1) comnType = 0;
                mCtlComnVal.Text = dictTypeConnection.Where(x => x.Value.Item2 == comnType).FirstOrDefault().Key;
            }

            val = cfgTemplateParams.GetValue("timeShift");
            if (val != null) mCtlTimeShiftVal.Checked = int.Parse(val) == 1;
            val = cfgTemplateParams.GetValue("QoS");
            if (val != null) mCtlGSMQualityVal.SelectedIndex = int.Parse(val);
            val = cfgTemplateParams.GetValue("accounts");
            if (val != null) mCtlAccountsNameVal.Text = val;

            val = cfgTemplateParams.GetValue("typeServer");
            if (val != null) mCtlTypeServerVal.SelectedIndex = int.Parse(val);
            val = cfgTemplateParams.GetValue("dcPhone");
            if (val != null) mCtlSmsDcPhoneVal.Text = val;
            val = cfgTemplateParams.GetValue("userPhone");
            if (val != null) mCtlSmsUserPhoneVal.Text = val;
            val = cfgTemplateParams.GetValue("dcIp");
            if (val != null)
            {
                string[] dcIP = val.Split(';');
                // Splits "<int>;<port>": "16777226;5000" restores bytes 10,0,0,1 and port 5000
                // when read with the same byte order that wrote it.
                mCtlGprsAddrIp.SetAddressBytes(BitConverter.GetBytes(int.Parse(dcIP[0])));
                mCtlGprsAddrPort.Text = dcIP[1];
            }
            val = cfgTemplateParams.GetValue("dcIp2");
            if (val != null)
            {
                string[] dcIP = val.Split(';');
                mCtlGprsAddrIp2.SetAddressBytes(BitConverter.GetBytes(int.Parse(dcIP[0])));
                mCtlGprsAddrPort2.Text = dcIP[1];
            }

            val = cfgTemplateParams.GetValue("sms");
            if (val != null) mCtlSmsVal.SelectedIndex = int.Parse(val);
            val = cfgTemplateParams.GetValue("smsPass");
            if (val != null) mCtlSmsPassVal.Text = val;
            val = cfgTemplateParams.GetValue("smsPhone");
            if (val != null) mCtlSmsPhoneVal.Value = val;
        }

        /// <summary>
        /// Applies a template to one logger's config: for each active template parameter the value
        /// is copied from templateCfg into rgCfg, and the merged result is checked against that
        /// logger's type and ss. Steps run in dependency order: comnType first, since the Wi-Fi,
        /// archive, schedule and server checks read rgCfg.comnType, and the schedule type before
        /// the schedule check. Returns false with validatingError at the first failure; fields
        /// copied before it stay in rgCfg.
        /// </summary>
        public bool VerifyAndSetTemplateToLogger(RemoteCfgTemplateParams cfgTemplateParams, string uin, int ss, RgConfig templateCfg, RgConfig rgCfg, out string validatingError)
        {
            validatingError = "";
            // The logger type values come from the uin argument rather than from the AAA and BB
            // properties of this control.
            ushort aaa = RgConfig.GetAAA(uin);
            byte bb = RgConfig.GetBB(uin);
            byte hh = RgConfig.GetHH(uin);

            // Virtual loggers accept any template and receive no changes.
            if (RgConfig.IsVirtual(aaa, bb)) return true;

            if (cfgTemplateParams.IsActive("comnType"))
            {
                // The template type must be one this logger would be offered in logger mode: a
                // Wi-Fi logger's list lacks "TCP+SMS", so template byte 5 is rejected for it.
                string[] items = GetComnTypeItems(aaa, bb, ss);
                string key = dictTypeConnection.Where(x => x.Value.Item2 == templateCfg.comnType).FirstOrDefault().Key;
                if (!items.Contains(key))
                {
                    validatingError = string.Format("{0}. Задан недопустимый тип связи '{1}'", groupName, key);
                    return false;
                }
                rgCfg.comnType = templateCfg.comnType;
            }

            // Also runs when comnType is not in the template, so a Wi-Fi logger's own stored type
            // is checked too.
            if (RgConfig.IsWifi(aaa) && !dictTypeConnectionWifi.Any(x => x.Value.Item2 == rgCfg.comnType))
            {
                validatingError = string.Format("{0}. Для WiFi задан недопустимый тип связи '{1}'", groupName, dictTypeConnection.Where(x => x.Value.Item2 == rgCfg.comnType).FirstOrDefault().Key);
                return false;
            }

            if (RgConfig.IsAAABB_11599(aaa, bb) && !dictTypeConnectionArchive.Any(x => x.Value.Item2 == rgCfg.comnType))
            {
                validatingError = string.Format("{0}. Логгер AAABB=11599, 4F01(0/1). Задан недопустимый тип связи '{1}'", groupName, dictTypeConnection.Where(x => x.Value.Item2 == rgCfg.comnType).FirstOrDefault().Key);
                return false;
            }

            // Copied before the schedule check below so that check sees the merged type.
            if (cfgTemplateParams.IsActive("arcSchType"))
            {
                rgCfg.arcSchedule.type = templateCfg.arcSchedule.type;
            }
            // проверка расписания
            if (rgCfg.comnType != 2 && rgCfg.arcSchedule.type == (byte)ScheduleSettings.SchType.Always)
            {
                // Schedule type Always is accepted only with comnType 2 ("TCP") and, in the next
                // check, only when ss is at least 44.
                validatingError = string.Format("{0}. Для типа связи '{1}' задан недопустимый тип расписания '{2}'", groupName, dictTypeConnection.Where(x => x.Value.Item2 == rgCfg.comnType).FirstOrDefault().Key,
                                                                                                           ScheduleSettings.SchTypeDict[(ScheduleSettings.SchType)rgCfg.arcSchedule.type]);
                return false;
            }
            if (ss < 44 && rgCfg.arcSchedule.type == (byte)ScheduleSettings.SchType.Always)
            {
                validatingError = string.Format("{0}. Для версии прошивки менее 44 задан недопустимый тип расписания '{1}'", groupName,
                                                                                                           ScheduleSettings.SchTypeDict[(ScheduleSettings.SchType)rgCfg.arcSchedule.type]);
                return false;
            }

            // Period, day, weekday and time are copied one by one, so a template can change part
            // of the schedule and keep the rest.
            if (cfgTemplateParams.IsActive("arcSchPeriod"))
            {
                rgCfg.arcSchedule.period = templateCfg.arcSchedule.period;
            }
            if (cfgTemplateParams.IsActive("arcSchDay"))
            {
                rgCfg.arcSchedule.day = templateCfg.arcSchedule.day;
            }
            if (cfgTemplateParams.IsActive("arcSchWeek"))
            {
                rgCfg.arcSchedule.weekday = templateCfg.arcSchedule.weekday;
            }
            if (cfgTemplateParams.IsActive("arcSchTime"))
            {
                rgCfg.arcSchedule.time = templateCfg.arcSchedule.time;
            }


            // These three values are copied without checks.
            if (cfgTemplateParams.IsActive("timeShift"))
            {
                rgCfg.offset = templateCfg.offset;
            }
            if (cfgTemplateParams.IsActive("QoS"))
            {
                rgCfg.QoS = templateCfg.QoS;
            }
            if (cfgTemplateParams.IsActive("accounts"))
            {
                rgCfg.accounts = templateCfg.accounts;
            }
            // данные для связи через сервера
            if (rgCfg.comnType != 0) // не архив
            {
                // For loggers where IsModem_1xxx9 holds, the phone fields are neither copied nor
                // required, and the IP error names the update server instead of the data server.
                // Archive type 0 skips this whole block.
                bool IsMod_1xxx9 = RgConfig.IsModem_1xxx9(aaa, bb);
                string strNormComnMess = string.Format("{0}. Для выбранного типа связи '{1}' необходимо задать ", groupName, dictTypeConnection.Where(x => x.Value.Item2 == rgCfg.comnType).FirstOrDefault().Key);
                if (cfgTemplateParams.IsActive("typeServer"))
                {
                    // A two-server setting (index 1) is refused when
                    // GlobalParam.TwoServersSupply(ss) is false.
                    if (templateCfg.typeServer == 1 && !GlobalParam.TwoServersSupply(ss))
                    {
                        validatingError = string.Format("{0}. Недопустимое значение типов серверов '{1}'", groupName, cfgTemplateParams.Params["typeServer"].StrValue);
                        return false;
                    }
                    rgCfg.typeServer = templateCfg.typeServer;
                }
                if (cfgTemplateParams.IsActive("dcPhone") && !IsMod_1xxx9)
                {
                    rgCfg.dcPhone = templateCfg.dcPhone;
                }
                // Checked after the copy, so an empty dcPhone fails even when the template does
                // not set it but the merged type is an SMS type.
                if (GlobalParam.IsSMS(rgCfg.comnType) && !IsMod_1xxx9)
                {
                    if (string.IsNullOrEmpty(rgCfg.dcPhone))
                    {
                        validatingError = strNormComnMess + string.Format("номер телефона 'Сервера данных' на вкладке '{0}'", groupName);
                        return false;
                    }
                }
                if (cfgTemplateParams.IsActive("userPhone") && !IsMod_1xxx9)
                {
                    rgCfg.userPhone = templateCfg.userPhone;
                }
                // Type 5 is "TCP+SMS", which needs a user phone.
                if (rgCfg.comnType == 5 && !IsMod_1xxx9)
                {
                    if (string.IsNullOrEmpty(rgCfg.userPhone))
                    {
                        validatingError = strNormComnMess + string.Format("номер телефона пользователя на вкладке '{0}'", groupName);
                        return false;
                    }
                }
                // Address and port are copied as a pair under the single "dcIp" key, and only for
                // GPRS types.
                if (cfgTemplateParams.IsActive("dcIp") && GlobalParam.IsGPRS(rgCfg.comnType))
                {
                    rgCfg.dcIp = templateCfg.dcIp;
                    rgCfg.dcPort = templateCfg.dcPort;
                }
                // The second server is copied only when the merged typeServer is 1, so typeServer
                // has to be applied first.
                if (cfgTemplateParams.IsActive("dcIp2") && GlobalParam.IsGPRS(rgCfg.comnType) && (rgCfg.typeServer == 1))
                {
                    rgCfg.dcIp2 = templateCfg.dcIp2;
                    rgCfg.dcPort2 = templateCfg.dcPort2;
                }

                // A zero address or port is an error only when one of the related keys is active,
                // so a logger whose server settings the template does not touch keeps its own
                // values unchecked.
                if ((cfgTemplateParams.IsActive("comnType") || cfgTemplateParams.IsActive("dcIp") || cfgTemplateParams.IsActive("dcPort")) &&                           
                    (GlobalParam.IsGPRS(rgCfg.comnType) && (rgCfg.dcIp == 0 || rgCfg.dcPort == 0)))
                {
                    validatingError = strNormComnMess + "корректные значения (не 0) IP и порта " + string.Format("'Сервера {1}' на вкладке '{0}'", groupName, IsMod_1xxx9 ? "обновлений" : "данных");
                    return false;
                }

                if ((cfgTemplateParams.IsActive("comnType") || cfgTemplateParams.IsActive("dcIp2") || cfgTemplateParams.IsActive("dcPort2")) &&
                    (GlobalParam.IsGPRS(rgCfg.comnType) && (rgCfg.typeServer == 1) &&
                    (rgCfg.dcIp2 == 0 || rgCfg.dcPort2 == 0)))
                {
                    validatingError = strNormComnMess + "корректные значения (не 0) IP и порта " + string.Format("'Сервера обновлений' на вкладке '{0}'", groupName);
                    return false;
                }
            }

            // 4DxJ
            bool bRes = (RgConfig.Is_4Dx(aaa) && (ss >= GlobalParam.defaultSS_4Dx04));
            // The SMS block applies only when Is_4Dx holds for aaa and ss reaches
            // GlobalParam.defaultSS_4Dx04; otherwise sms, smsPass and smsPhone stay as they were.
            if (bRes)
            {
                if (cfgTemplateParams.IsActive("sms"))
                {
                    rgCfg.sms = templateCfg.sms;
                }
                if (cfgTemplateParams.IsActive("smsPass"))
                {
                    string smsPass = templateCfg.smsPass.Trim();
                    // Any trimmed password that is not exactly four of [0-9A-Za-z] fails, empty
                    // included: "ab1" fails on length, "ab1!" on the pattern.
                    if (smsPass.Length != 4 || (smsPass.Length != 0 && !Regex.IsMatch(smsPass, pswPattern)))
                    {
                        validatingError = string.Format("{0}. Неверный формат SMS пароля (4 символа [0-9A-Za-z])", groupName);
                        return false;
                    }
                    rgCfg.smsPass = smsPass;
                }
                if (cfgTemplateParams.IsActive("smsPhone"))
                {
                    // Blank entries are dropped before joining, so slots holding one number and
                    // two blanks send just that number; CheckGroupPhone returns success, the error
                    // text and the accepted numbers.
                    var validPhones = GlobalParam.CheckGroupPhone(groupName, "SMS", string.Join(",", templateCfg.smsPhone.Select(x => x.value).Where(x => !string.IsNullOrEmpty(x.Trim()))));
                    if (!validPhones.Item1)
                    {
                        validatingError = validPhones.Item2;
                        return false;
                    }
                    // Every slot is rewritten: with five slots and two accepted numbers, slots 0
                    // and 1 get them and slots 2 to 4 become empty.
                    for (int i = 0; i < rgCfg.smsPhone.Length; i++)
                    {
                        rgCfg.smsPhone[i].value = validPhones.Item3.Length > i ? validPhones.Item3[i] : "";
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Must run before FillUI: stores the template state and the baseline config, picks the
        /// caption by IsModem, and gives the schedule control its part with the "arc" prefix and
        /// the template code of "arcSchType".
        /// </summary>
        public void Preload(Registrator rg, RgConfig rgCfg)
        {
            cfgTemplateParams = rg.cfgTemplateParams;
            defRgCfg = rgCfg;
            // A null cfgTemplateParams picks the archive caption; RgFillUI later recomputes the
            // caption from AAA and BB.
            groupName = cfgTemplateParams?.IsModem == true ? "Удаленная настройка" : "Отправка архивов";
            mCtlShedule.Preload(rgCfg.arcSchedule, cfgTemplateParams, "arc", string.Format("{0}.Расписание", groupName), GlobalParam.dictTemplateCode["arcSchType"]);

        }
        /// <summary>
        /// Chooses template or logger filling, then sets inited so later control events are
        /// handled.
        /// </summary>
        public void FillUI(Registrator rg, RgConfig rgCfg)
        {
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
        /// Fills the controls from one logger's config using AAA, BB and CfgVersion, which need to
        /// be set before this call.
        /// </summary>
        private void RgFillUI(RgConfig rgCfg)
        {
            bool IsModem = RgConfig.IsModem(AAA, BB);
            groupName = IsModem ? "Удаленная настройка" : "Отправка архивов";
            labelTabName.Text = groupName;
            // Centres the caption over the schedule: widths 393 and 144 give Left = 0 +
            // (393-144)/2 = 124.
            labelTabName.Left = mCtlShedule.Left + (mCtlShedule.Width - labelTabName.Width) / 2;

            // The items are rebuilt before selecting; inited is still false here, so
            // RefreshComnTypeItems does not choose a selection itself.
            RefreshComnTypeItems();

            // Writes back into the passed config: a stored 1 becomes 0 in rgCfg.
            if (rgCfg.comnType == 1) rgCfg.comnType = 0;
            string sKey = dictTypeConnection.Where(x => x.Value.Item2 == rgCfg.comnType).FirstOrDefault().Key;
            // Falls back to the first offered item when the stored type is not in this logger's
            // list, e.g. an SMS type on a Wi-Fi logger.
            if (mCtlComnVal.Items.Contains(sKey)) mCtlComnVal.Text = sKey; else mCtlComnVal.SelectedIndex = 0;

            mSchType = (ScheduleSettings.SchType)rgCfg.arcSchedule.type;
            mCtlShedule.DayMin = ( rgCfg.arcType == 1);
            // Needs the combo text set just above, since the mask depends on the selected type.
            SetSheduleTypeMask();
            mCtlShedule.SchTypeChanged += SchTypeChanged;

            mCtlShedule.SetValue(rgCfg.arcSchedule);

            mCtlSmsDcPhoneVal.Text = rgCfg.dcPhone;
            mCtlSmsUserPhoneVal.Text = rgCfg.userPhone;
            mCtlGprsAddrIp.SetAddressBytes(BitConverter.GetBytes(rgCfg.dcIp));
            mCtlGprsAddrPort.Text = rgCfg.dcPort.ToString();
            mCtlGprsAddrIp2.SetAddressBytes(BitConverter.GetBytes(rgCfg.dcIp2));
            mCtlGprsAddrPort2.Text = rgCfg.dcPort2.ToString();

            mCtlTypeServerVal.SelectedIndex = rgCfg.typeServer;

            mCtlTimeShiftVal.Checked = rgCfg.offset == 1;
            // The combo has three entries, so a QoS of 3 or more is shown as index 0.
            mCtlGSMQualityVal.SelectedIndex = rgCfg.QoS >= 3 ? 0 : rgCfg.QoS;
            mCtlAccountsNameVal.Text = rgCfg.accounts;

            mCtlSmsVal.SelectedIndex = rgCfg.sms;
            mCtlSmsPassVal.Text = rgCfg.smsPass;
            mCtlSmsPhoneVal.Value = string.Join(",", rgCfg.smsPhone.Select(x => x.value).Where(x => !string.IsNullOrEmpty(x.Trim())));

            // Runs last so visibility and layout are computed from the filled combos.
            SetControlVisible(AAA, BB);
        }

        /// <summary>
        /// Template mode offers the full connection list and shows every box regardless of logger
        /// type, then overlays values stored in the template and colours the labels.
        /// </summary>
        private void TemplateFillUI(RgConfig rgCfg)
        {
            groupName = cfgTemplateParams?.IsModem == true ? "Удаленная настройка" : "Отправка архивов";
            labelTabName.Text = groupName;

            // All five types are listed so a template can set any of them; each logger's limits
            // are checked later in VerifyAndSetTemplateToLogger.
            mCtlComnVal.Items.Clear();
            mCtlComnVal.Items.AddRange(dictTypeConnection.OrderBy(x => x.Value.Item1).Select(x => x.Key).ToArray());
            if (rgCfg.comnType == 1) rgCfg.comnType = 0;
            mCtlComnVal.Text = dictTypeConnection.Where(x => x.Value.Item2 == rgCfg.comnType).FirstOrDefault().Key;

            mCtlShedule.SetValue(rgCfg.arcSchedule);
            mCtlShedule.DayMin = (rgCfg.arcType == 1);
            // Mask 0x1E for modem templates, 0x3E otherwise; passed to the schedule control as is.
            mCtlShedule.TypeMask = (cfgTemplateParams.IsModem)? (byte)0x1E: (byte)0x3E;
            mCtlShedule.SchTypeChanged += SchTypeChanged;

            mCtlTimeShiftBox.Visible = true;
            mCtlTimeShiftVal.Checked = rgCfg.offset == 1;
            mCtlGSMQualityVal.SelectedIndex = rgCfg.QoS >= 3 ? 0 : rgCfg.QoS;
            mCtlAccountsNameVal.Text = rgCfg.accounts;

            mCtlSmsDcPhoneVal.Text = rgCfg.dcPhone;
            mCtlSmsUserPhoneVal.Text = rgCfg.userPhone;
            mCtlGprsAddrIp.SetAddressBytes(BitConverter.GetBytes(rgCfg.dcIp));
            mCtlGprsAddrPort.Text = rgCfg.dcPort.ToString();
            mCtlTypeServerVal.SelectedIndex = rgCfg.typeServer;
            mCtlGprsAddrIp2.SetAddressBytes(BitConverter.GetBytes(rgCfg.dcIp2));
            mCtlGprsAddrPort2.Text = rgCfg.dcPort2.ToString();

            mCtlSmsVal.SelectedIndex = rgCfg.sms;
            mCtlSmsPassVal.Text = rgCfg.smsPass;
            mCtlSmsPhoneVal.Value = string.Join(",", rgCfg.smsPhone.Select(x => x.value).Where(x => !string.IsNullOrEmpty(x.Trim())));

            // Follows the config values so template values win, and precedes RefreshTemplateUI so
            // the colours reflect them.
            GetValueCfgTemplateParams();
            RefreshTemplateUI();
            // All boxes are visible; passing false for isModem_1xxx9 keeps the combined server
            // caption.
            SetControlVisibleInternal(true, true, true, true, true, false, true, true);
        }

        /// <summary>
        /// Dispatches on template mode; a null cfgTemplateParams counts as logger mode.
        /// </summary>
        public bool VerifyAndSet(ref RgConfig rgCfg, int ss, bool isSaving)
        {
            return cfgTemplateParams?.IsRemoteCfgTemplate == true ? TemplateVerifyAndSet(ref rgCfg, ss) : RgVerifyAndSet(ref rgCfg, ss);
        }
        /// <summary>
        /// Reads the controls into rgCfg for one logger, checking in this order: Wi-Fi and AAABB
        /// 11599 limits on the type, the schedule type, phones, the data server, the server type,
        /// the second server, then the SMS block. The first failure sets mValidatingError and
        /// returns false; fields written before it, including comnType and the schedule, stay in
        /// rgCfg.
        /// </summary>
        public bool RgVerifyAndSet(ref RgConfig rgCfg, int ss)
        {
            if (RgConfig.IsVirtual(AAA, BB)) return true;

            MCKCfgSchedule schedule = mCtlShedule.GetValue();
            // Throws KeyNotFoundException if the combo text is not a dictTypeConnection key.
            byte comnType = dictTypeConnection[mCtlComnVal.Text].Item2;
            rgCfg.comnType = comnType;
            rgCfg.arcSchedule = schedule;
            rgCfg.offset = (byte)(mCtlTimeShiftVal.Checked ? 1 : 0);
            rgCfg.QoS = (byte)(mCtlGSMQualityVal.SelectedIndex > -1 ? mCtlGSMQualityVal.SelectedIndex : 0);
            rgCfg.accounts = mCtlAccountsNameVal.Text;

            // Repeats the filtering done by GetComnTypeItems as a check on the value actually
            // written.
            if ((RgConfig.IsWifi(AAA) && !dictTypeConnectionWifi.Any(x => x.Value.Item2 == comnType)) )
            {
                mValidatingError = string.Format("{0}. Для WiFi задан недопустимый тип связи '{1}'", groupName, dictTypeConnection.Where(x => x.Value.Item2 == comnType).FirstOrDefault().Key);
                return false;
            }

            if( (RgConfig.IsAAABB_11599(AAA, BB) && !dictTypeConnectionArchive.Any(x => x.Value.Item2 == comnType)))
            {
                mValidatingError = string.Format("{0}. Логгер AAABB=11599, 4F01(0/1). Задан недопустимый тип связи '{1}'", groupName, dictTypeConnection.Where(x => x.Value.Item2 == comnType).FirstOrDefault().Key);
                return false;
            }

            // проверка расписания
            if (rgCfg.comnType != 2 && rgCfg.arcSchedule.type == (byte)ScheduleSettings.SchType.Always)
            {
                mValidatingError = string.Format("{0}. Для типа связи '{1}' задан недопустимый тип расписания '{2}'", groupName, dictTypeConnection.Where(x => x.Value.Item2 == comnType).FirstOrDefault().Key,
                                                                                                           ScheduleSettings.SchTypeDict[(ScheduleSettings.SchType)rgCfg.arcSchedule.type]);
                return false;
            }
            if (ss < 44 && rgCfg.arcSchedule.type == (byte)ScheduleSettings.SchType.Always)
            {
                mValidatingError = string.Format("{0}. Для версии прошивки менее 44 задан недопустимый тип расписания '{1}'", groupName,
                                                                                                           ScheduleSettings.SchTypeDict[(ScheduleSettings.SchType)rgCfg.arcSchedule.type]);
                return false;
            }

            // Archive type 0 skips all server and phone checks and leaves those fields unchanged.
            if (rgCfg.comnType != 0)
            {
                bool IsMod_1xxx9 = RgConfig.IsModem_1xxx9(AAA, BB);
                string strNormComnMess = string.Format("{0}. Для выбранного типа связи '{1}' необходимо задать ",groupName, dictTypeConnection.Where(x => x.Value.Item2 == comnType).FirstOrDefault().Key);
                // Phones are read only for non-Wi-Fi loggers outside the IsModem_1xxx9 case;
                // otherwise rgCfg keeps its previous dcPhone and userPhone.
                if (!RgConfig.IsWifi(AAA))
                {
                    if (!IsMod_1xxx9)
                    {
                        string p = mCtlSmsDcPhoneVal.Text.Trim();
                        // Empty is allowed at this point; otherwise the text must be "+" and 10 to
                        // 15 digits, so "+12345678901" passes and "12345678901" fails for lacking
                        // the plus.
                        if (p.Length != 0 && !Regex.IsMatch(p, @"^\+\d{10,15}$"))
                        {
                            mValidatingError = string.Format("{0}. Неверный формат номера телефона 'Сервера данных'", groupName);
                            return false;
                        }

                        // An empty phone is rejected only for SMS connection types.
                        if (GlobalParam.IsSMS(rgCfg.comnType) && string.IsNullOrEmpty(p))
                        {
                            mValidatingError = strNormComnMess + string.Format("номер телефона 'Сервера данных' на вкладке '{0}'", groupName);
                            return false;
                        }

                        rgCfg.dcPhone = p;

                        p = mCtlSmsUserPhoneVal.Text.Trim();
                        if (p.Length != 0 && !Regex.IsMatch(p, @"^\+\d{10,15}$"))
                        {
                            mValidatingError = string.Format("{0}. Неверный формат номера телефона пользователя", groupName);
                            return false;
                        }
                        if (rgCfg.comnType == 5 && string.IsNullOrEmpty(p))
                        {
                            mValidatingError = strNormComnMess + string.Format("номер телефона пользователя на вкладке '{0}'", groupName);
                            return false;
                        }
                        rgCfg.userPhone = p;
                    }
                }

                // The address is read for every non-archive type, even when the IP row is
                // disabled.
                rgCfg.dcIp = BitConverter.ToInt32(mCtlGprsAddrIp.GetAddressBytes(), 0);
                // ushort.TryParse rejects empty text and anything over 65535, e.g. "70000".
                if (!ushort.TryParse(mCtlGprsAddrPort.Text, out rgCfg.dcPort))
                {
                    mValidatingError = string.Format("{0}. {1}", groupName, IsMod_1xxx9 ? "Неверный формат TCP порта 'Сервера обновлений'" : "Неверный формат TCP порта 'Сервера данных'");
                    return false;
                }

                if (GlobalParam.IsGPRS(rgCfg.comnType) && (rgCfg.dcIp == 0 || rgCfg.dcPort == 0))
                {
                    mValidatingError = strNormComnMess + "корректные значения (не 0) IP и порта " + string.Format("'Сервера {1}' на вкладке '{0}'", groupName, IsMod_1xxx9 ? "обновлений" : "данных");
                    return false;  
                }
                // Checked against ss here, while the visibility of the server type row uses
                // CfgVersion.
                if ((mCtlTypeServerVal.SelectedIndex == 1 && !GlobalParam.TwoServersSupply(ss)))
                {
                    mValidatingError = string.Format("{0}. Недопустимое значение типов серверов '{1}'", groupName, mCtlTypeServerVal.Text);
                    return false;
                }
                rgCfg.typeServer = mCtlTypeServerVal.SelectedIndex;
                // The second server is read and checked only for GPRS with typeServer 1; otherwise
                // dcIp2 and dcPort2 keep their previous values.
                if (GlobalParam.IsGPRS(rgCfg.comnType) && (rgCfg.typeServer == 1)) // для GPRS
                {
                    rgCfg.dcIp2 = BitConverter.ToInt32(mCtlGprsAddrIp2.GetAddressBytes(), 0);
                    if (!ushort.TryParse(mCtlGprsAddrPort2.Text, out rgCfg.dcPort2))
                    {
                        mValidatingError = string.Format("{0}. Неверный формат TCP порта 'Сервера обновлений'", groupName);
                        return false;
                    }

                    if ((rgCfg.typeServer == 1 && (rgCfg.dcIp2 == 0 || rgCfg.dcPort2 == 0)))
                    {
                        mValidatingError = strNormComnMess + "корректные значения (не 0) IP и порта " + string.Format("'Сервера обновлений' на вкладке '{0}'", groupName);
                        return false;
                    }
                }
            }
            // 4DxJ
            bool bRes = (RgConfig.Is_4Dx(AAA) && (ss >= GlobalParam.defaultSS_4Dx04));
            // Gated by AAA and ss in the same way as the template path; outside it the SMS fields
            // are not touched.
            if (bRes)
            {
                // A missing selection (-1) is stored as 0.
                rgCfg.sms = (byte)(mCtlSmsVal.SelectedIndex > -1 ? mCtlSmsVal.SelectedIndex : 0);
                string smsPass = mCtlSmsPassVal.Text.Trim();
                if (smsPass.Length != 4 || (smsPass.Length != 0 && !Regex.IsMatch(smsPass, pswPattern)))
                {  
                    mValidatingError = string.Format("{0}. Неверный формат SMS пароля (4 символа [0-9A-Za-z])", groupName);
                    return false;
                }
                rgCfg.smsPass = smsPass;

                var validPhones = GlobalParam.CheckGroupPhone(groupName, "SMS", mCtlSmsPhoneVal.Value);
                if (!validPhones.Item1)
                {
                    mValidatingError = validPhones.Item2;
                    return false;
                }
                for (int i = 0; i < rgCfg.smsPhone.Length; i++)
                {
                    rgCfg.smsPhone[i].value = validPhones.Item3.Length > i ? validPhones.Item3[i] : "";
                }
            }
            return true;
        }

        /// <summary>
        /// Template counterpart of RgVerifyAndSet: reads every control regardless of logger type,
        /// checks only formats (phones, ports, SMS password and SMS phones), and leaves the
        /// type-dependent rules to VerifyAndSetTemplateToLogger. A zero IP or port is accepted
        /// here.
        /// </summary>
        public bool TemplateVerifyAndSet(ref RgConfig rgCfg, int ss)
        {
            MCKCfgSchedule schedule = mCtlShedule.GetValue();
            rgCfg.comnType = dictTypeConnection[mCtlComnVal.Text].Item2;
            rgCfg.arcSchedule = schedule;
            rgCfg.offset = (byte)(mCtlTimeShiftVal.Checked ? 1 : 0);
            rgCfg.QoS = (byte)(mCtlGSMQualityVal.SelectedIndex > -1 ? mCtlGSMQualityVal.SelectedIndex : 0);
            rgCfg.accounts = mCtlAccountsNameVal.Text;

            string p = mCtlSmsDcPhoneVal.Text.Trim();
            if (p.Length != 0 && !Regex.IsMatch(p, @"^\+\d{10,15}$"))
            {
                mValidatingError = string.Format("{0}. Неверный формат номера телефона 'Сервера данных'", groupName);
                return false;
            }
            rgCfg.dcPhone = p;

            p = mCtlSmsUserPhoneVal.Text.Trim();
            if (p.Length != 0 && !Regex.IsMatch(p, @"^\+\d{10,15}$"))
            {
                mValidatingError = string.Format("{0}. Неверный формат номера телефона пользователя", groupName);
                return false;
            }
            rgCfg.userPhone = p;

            rgCfg.dcIp = BitConverter.ToInt32(mCtlGprsAddrIp.GetAddressBytes(), 0);
            if (!ushort.TryParse(mCtlGprsAddrPort.Text, out rgCfg.dcPort))
            {
                mValidatingError = string.Format("{0}. {1}", groupName, RgConfig.IsModem_1xxx9(AAA, BB) ? "Неверный формат TCP порта 'Сервера обновлений'" : "Неверный формат TCP порта 'Сервера данных'");
                return false;
            }
            rgCfg.typeServer = mCtlTypeServerVal.SelectedIndex;
            // The second address and port are read only when typeServer is 1.
            if (rgCfg.typeServer == 1)
            {
                rgCfg.dcIp2 = BitConverter.ToInt32(mCtlGprsAddrIp2.GetAddressBytes(), 0);
                if (!ushort.TryParse(mCtlGprsAddrPort2.Text, out rgCfg.dcPort2))
                {
                    mValidatingError = string.Format("{0}. Неверный формат TCP порта 'Сервера обновлений'", groupName);
                    return false;
                }
            }

            // Unlike logger mode, the SMS block is read with no Is_4Dx or version gate, so the
            // password must be valid in every template.
            rgCfg.sms = (byte)(mCtlSmsVal.SelectedIndex > -1 ? mCtlSmsVal.SelectedIndex : 0);
            string smsPass = mCtlSmsPassVal.Text.Trim();
            if (smsPass.Length != 4 || (smsPass.Length != 0 && !Regex.IsMatch(smsPass, pswPattern)))
            {
                mValidatingError = string.Format("{0}. Неверный формат SMS пароля (4 символа [0-9A-Za-z])", groupName);
                return false;
            }
            rgCfg.smsPass = smsPass;

            var validPhones = GlobalParam.CheckGroupPhone(groupName, "SMS", mCtlSmsPhoneVal.Value);
            if (!validPhones.Item1)
            {
                mValidatingError = validPhones.Item2;
                return false;
            }
            for (int i = 0; i < rgCfg.smsPhone.Length; i++)
            {
                rgCfg.smsPhone[i].value = validPhones.Item3.Length > i ? validPhones.Item3[i] : "";
            }
            return true;
        }

        /// <summary>
        /// Decides which rows and boxes apply to the selected type and logger, enables or disables
        /// the input controls, then leaves visibility and stacking to SetControlVisibleInternal.
        /// </summary>
        private void SetControlVisible(ushort aaa, byte bb)
        {
            bool IsModem_1xxx9 = RgConfig.IsModem_1xxx9(aaa, bb);
            byte comnType = dictTypeConnection[mCtlComnVal.Text].Item2;
            
            bool TypeServerVisible = GlobalParam.TwoServersSupply(CfgVersion) && !IsModem_1xxx9 && GlobalParam.IsGPRS(comnType);
            if(!TypeServerVisible)
            {
                // Forcing index 0 raises SelectedIndexChanged only when it was 1; the handler
                // re-enters this method once, finds index 0 already set and makes no further
                // change.
                mCtlTypeServerVal.SelectedIndex = 0;
            }
            bool ServerDataVisible = comnType != 0;
            // The update server box shows only for GPRS with the second item chosen; this reads
            // the index after the possible reset above.
            bool ServerUpdateVisible = GlobalParam.IsGPRS(comnType) && mCtlTypeServerVal.SelectedIndex == 1;
            bool TimeShiftBox_Visible = RgConfig.GetStateTimeShift(aaa, bb);
            bool SmsDcPhoneUserPhone_Visible = !IsModem_1xxx9; // все кроме 1xxx9 типа

            mCtlDataC.Enabled = (comnType != 0);
            // The data server phone is editable only for types 1 and 4; 4 is "Авария SMS" in
            // dictTypeConnection.
            mCtlSmsDcPhoneVal.Enabled = (comnType == 1) || (comnType == 4);
            mCtlGprsAddrIp.Enabled = mCtlGprsAddrPort.Enabled = GlobalParam.IsGPRS(comnType);

            mCtlDataC2.Enabled = (comnType != 0);
            mCtlGprsAddrIp2.Enabled = mCtlGprsAddrPort2.Enabled = GlobalParam.IsGPRS(comnType);

            // Wi-Fi loggers get both phone rows disabled, overriding the setting above.
            if (RgConfig.IsWifi(AAA))
            {
                mCtlSmsDcPhone.Enabled = false;
                mCtlSmsDcPhoneVal.Enabled = false;
                mCtlSmsUserPhone.Enabled = false;
                mCtlSmsUserPhoneVal.Enabled = false;
            }
            // Uses CfgVersion here, while the verify methods use their ss argument.
            bool bRes = (RgConfig.Is_4Dx(AAA) && (CfgVersion >= GlobalParam.defaultSS_4Dx04));
            SetControlVisibleInternal(true, TypeServerVisible, ServerDataVisible, ServerUpdateVisible, TimeShiftBox_Visible, IsModem_1xxx9, SmsDcPhoneUserPhone_Visible, bRes);
        }
        /// <summary>
        /// Applies visibility and the data box caption, then restacks. With the update server
        /// shown, the first box is titled as data server only and its phone rows keep their current
        /// visibility; otherwise it covers both servers, or only updates for IsModem_1xxx9, and the
        /// phone rows follow smsDcPhoneUserPhoneVisible.
        /// </summary>
        private void SetControlVisibleInternal(bool sheduleVisible, bool typeServerVisible, bool serverDataVisible, bool serverUpdateVisible, bool timeShiftBox_Visible, 
                                               bool isModem_1xxx9, bool smsDcPhoneUserPhoneVisible, bool smsBoxVisible)
        {
            mCtlTypeServerPanel.Visible = typeServerVisible;
            mCtlDataC.Visible = serverDataVisible;
            if (serverUpdateVisible)
            {
                mCtlDataC.Text = "Сервер данных";
                mCtlDataC2.Visible = true;
            }
            else
            {
                mCtlDataC.Text = isModem_1xxx9 ? "Сервер обновлений" : "Сервер данных и обновлений";
                mCtlDataC2.Visible = false;
                mCtlSmsDcPhone.Visible = smsDcPhoneUserPhoneVisible;
                mCtlSmsDcPhoneVal.Visible = smsDcPhoneUserPhoneVisible;
                mCtlSmsUserPhone.Visible = smsDcPhoneUserPhoneVisible;
                mCtlSmsUserPhoneVal.Visible = smsDcPhoneUserPhoneVisible;
            }
            mCtlTimeShiftBox.Visible = timeShiftBox_Visible;
            mCtlSmsBox.Visible = smsBoxVisible;

            UpdateCtlTopPos(sheduleVisible, typeServerVisible, serverDataVisible, serverUpdateVisible, timeShiftBox_Visible, smsDcPhoneUserPhoneVisible, smsBoxVisible);

        }
        /// <summary>
        /// Stacks the visible blocks top to bottom from just under the connection combo, 2 pixels
        /// apart in the upper part and 5 from the data box on; hidden blocks take no space. With
        /// the designer combo at Top 37 and Height 23, the first block starts at 62. The account
        /// box is always placed last.
        /// </summary>
        private void UpdateCtlTopPos(bool sheduleVisible, bool typeServerVisible, bool serverDataVisible, bool serverUpdateVisible,
                                     bool TimeShiftBox_Visible, bool smsDcPhoneUserPhoneVisible, bool smsBoxVisible)
        {
            int newTop = mCtlComnVal.Top + mCtlComnVal.Height + 2;
            if (sheduleVisible)
            {
                int heightOnContent = mCtlShedule.GetHeightOnContent();
                // The schedule height follows its content, so a schedule type change moves every
                // block below it.
                mCtlShedule.Height = heightOnContent + 2;
                mCtlShedule.Top = newTop;
                newTop = mCtlShedule.Top + mCtlShedule.Height + 2;
            }
            if (typeServerVisible)
            {
                mCtlTypeServerPanel.Top = newTop; 
                newTop = mCtlTypeServerPanel.Top + mCtlTypeServerPanel.Height + 2;
            }
            if (serverDataVisible)
            {
                mCtlDataC.Top = newTop;
                // With phone rows, the IP row sits 2 pixels below the user phone; without them it
                // moves up into the data server phone row, and the box height shrinks to fit as IP
                // Top + IP Height + 5.
                if(smsDcPhoneUserPhoneVisible)
                {
                    mCtlGprsAddrIp.Top = mCtlSmsUserPhoneVal.Top + mCtlSmsUserPhoneVal.Height + 2;
                    mCtlGprsAddrPort.Top = mCtlGprsAddrIp.Top;
                    // Centres the label on the IP control: heights 22 and 17 put it (22-17)/2 = 2
                    // pixels lower.
                    mCtlGprsAddr.Top = mCtlGprsAddrIp.Top + (mCtlGprsAddrIp.Height - mCtlGprsAddr.Height) / 2;
                }
                else
                {
                    mCtlGprsAddr.Top = mCtlSmsDcPhone.Top;
                    mCtlGprsAddrIp.Top = mCtlSmsDcPhoneVal.Top;
                    mCtlGprsAddrPort.Top = mCtlGprsAddrIp.Top;
                }
                mCtlDataC.Height = mCtlGprsAddrIp.Top + mCtlGprsAddrIp.Height + 5;
                newTop = mCtlDataC.Top + mCtlDataC.Height + 5;
            }
            if (serverUpdateVisible)
            {
                mCtlDataC2.Top = newTop;
                newTop = mCtlDataC2.Top + mCtlDataC2.Height + 5;
            }

            if (TimeShiftBox_Visible)
            {
                mCtlTimeShiftBox.Top = newTop;
                newTop = mCtlTimeShiftBox.Top + mCtlTimeShiftBox.Height + 5;
            }
            if (smsBoxVisible)
            {
                mCtlSmsBox.Top = newTop;
                newTop = mCtlSmsBox.Top + mCtlSmsBox.Height + 5;
            }
            mCtlAccountBox.Top = newTop;
        }
        /// <summary>
        /// Ignored until filled. In template mode the chosen byte is compared with the baseline:
        /// picking the baseline type removes the parameter, any other type sets it. In logger mode
        /// the boxes and the schedule mask follow the new type.
        /// </summary>
        private void mCtlComnVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inited) return;
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                if (defRgCfg.comnType == dictTypeConnection[mCtlComnVal.Text].Item2)
                {
                    ChangeStateCfgTemplateParams(mCtlComn, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlComn, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
            }
            else
            {
                SetControlVisible(AAA, BB);
                SetSheduleTypeMask();
            }
        }

        /// <summary>
        /// Template mode only: Remove when the toggle matches the baseline offset, Set otherwise.
        /// </summary>
        private void mCtlTimeShiftVal_CheckedChanged(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
            {
                if (defRgCfg.offset == (byte)(mCtlTimeShiftVal.Checked ? 1 : 0))
                {
                    ChangeStateCfgTemplateParams(mCtlTimeShift, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTimeShift, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
            }
        }

        /// <summary>
        /// Compared as the same byte TemplateVerifyAndSet would store, with -1 read as 0.
        /// </summary>
        private void mCtlGSMQualityVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
            {
                if (defRgCfg.QoS == (byte)(mCtlGSMQualityVal.SelectedIndex > -1 ? mCtlGSMQualityVal.SelectedIndex : 0))
                {
                    ChangeStateCfgTemplateParams(mCtlGSMQuality, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlGSMQuality, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
            }
        }

        /// <summary>
        /// Runs on leaving the box, not on each keystroke; the comparison is exact, with no
        /// trimming.
        /// </summary>
        private void mCtlAccountsNameVal_Leave(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                if (defRgCfg.accounts.Equals(mCtlAccountsNameVal.Text))
                {
                    ChangeStateCfgTemplateParams(mCtlAccountsLabel, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlAccountsLabel, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
            }
        }

        /// <summary>
        /// Raised by the schedule control. Template mode restacks with every block visible; logger
        /// mode re-runs SetControlVisible, which also restacks.
        /// </summary>
        private void SchTypeChanged(ScheduleSettings.SchType newSchType)
        {
            mSchType = newSchType;
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                UpdateCtlTopPos(true, true, true, true, true, true, true);
            }
            else
            {
                SetControlVisible(AAA, BB);
            }
        }

        /// <summary>
        /// Before FillUI the version is only stored, and RgFillUI uses it later. After that, logger
        /// mode rebuilds the type list, the mask and the visibility for the new version; template
        /// mode keeps its fixed full layout.
        /// </summary>
        public void UpdateCfgVersion(int newVersion)
        {
            CfgVersion = newVersion;
            if (!inited)
                return;

            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
            }
            else
            {
                RefreshComnTypeItems();
                SetSheduleTypeMask();
                SetControlVisible(AAA, BB);
            }
        }

        /// <summary>
        /// Needs the combo text to be a dictTypeConnection key. 0x3E is chosen only when IsAngIn
        /// holds, CfgVersion is at least 44 and the type byte is 2 ("TCP"); every other case gets
        /// 0x1E.
        /// </summary>
        private void SetSheduleTypeMask()
        {
            mCtlShedule.TypeMask = (RgConfig.IsAngIn(AAA ,BB) && (CfgVersion >= 44) && (dictTypeConnection[mCtlComnVal.Text].Item2 == 2) )? (byte)0x3E: (byte)0x1E;
        }

        /// <summary>
        /// Rebuilds the combo for the current AAA, BB and CfgVersion. After filling, the previous
        /// choice is kept if still offered, else the first item is taken, and setting Text raises
        /// SelectedIndexChanged, which re-runs the layout. Before filling, no selection is made
        /// here.
        /// </summary>
        private void RefreshComnTypeItems()
        {
            string oldComnType = mCtlComnVal.Text;
            mCtlComnVal.Items.Clear();
            string[] newItems = GetComnTypeItems(AAA, BB, CfgVersion);
            mCtlComnVal.Items.AddRange(newItems);
            if (inited)
            {
                if (mCtlComnVal.Items.IndexOf(oldComnType) > -1)
                {
                    mCtlComnVal.Text = oldComnType;
                }
                else
                {
                    if (mCtlComnVal.Items.Count > 0) mCtlComnVal.Text = mCtlComnVal.Items[0].ToString();
                }
            }
        }

        /// <summary>
        /// Checks run in priority order: AAABB 11599 first, then Wi-Fi, then modems with
        /// ProxyModemTcpInfoSupply(ss), else the full list. Items are sorted by Item1, so the full
        /// list reads Архив, TCP, TCP+SMS, Авария TCP, Авария SMS.
        /// </summary>
        private string[] GetComnTypeItems(ushort mAAA, byte mBB, int ss)
        {
            if(RgConfig.IsAAABB_11599(mAAA, mBB))
            {
                return dictTypeConnectionArchive.OrderBy(x => x.Value.Item1).Select(x => x.Key).ToArray();
            }
            else if (RgConfig.IsWifi(mAAA))
            {
                return dictTypeConnectionWifi.OrderBy(x => x.Value.Item1).Select(x => x.Key).ToArray();
            }
            else if (RgConfig.IsModem(mAAA, mBB) && GlobalParam.ProxyModemTcpInfoSupply(ss))
            {
                return dictTypeConnectionModem.OrderBy(x => x.Value.Item1).Select(x => x.Key).ToArray();
            }
            return dictTypeConnection.OrderBy(x => x.Value.Item1).Select(x => x.Key).ToArray();
        }

        /// <summary>
        /// Shared by the second IP and port boxes. An unparsable port leaves template state
        /// unchanged; otherwise the pair is compared with the baseline dcIp2 and dcPort2 as a unit,
        /// so changing either one sets the parameter.
        /// </summary>
        private void mCtlGprsAddrIp2_Leave(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                ushort port;
                if (!ushort.TryParse(mCtlGprsAddrPort2.Text, out port))
                {
                    return;
                }
                int ip = BitConverter.ToInt32(mCtlGprsAddrIp2.GetAddressBytes(), 0);
                if (defRgCfg.dcIp2 == ip && defRgCfg.dcPort2 == port)
                {
                    ChangeStateCfgTemplateParams(mCtlGprsAddr2, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlGprsAddr2, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
            }
        }

        /// <summary>
        /// Same pair comparison for the first server, shared by its IP and port boxes.
        /// </summary>
        private void mCtlGprsAddrIp_Leave(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                ushort port;
                if (!ushort.TryParse(mCtlGprsAddrPort.Text, out port))
                {
                    return;
                }
                int ip = BitConverter.ToInt32(mCtlGprsAddrIp.GetAddressBytes(), 0);
                if (defRgCfg.dcIp == ip && defRgCfg.dcPort == port)
                {
                    ChangeStateCfgTemplateParams(mCtlGprsAddr, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlGprsAddr, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
            }
        }

        /// <summary>
        /// Template mode compares the index with the baseline typeServer; logger mode re-runs the
        /// layout, which can show or hide the update server box.
        /// </summary>
        private void mCtlTypeServerVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inited)
                return;
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                if (defRgCfg.typeServer == mCtlTypeServerVal.SelectedIndex)
                {
                    ChangeStateCfgTemplateParams(mCtlTypeServer, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTypeServer, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
            }
            else
            {
                SetControlVisible(AAA, BB);
            }
        }

        /// <summary>
        /// Compares the trimmed text with the baseline, matching the trimmed value stored by
        /// ChangeStateCfgTemplateParams.
        /// </summary>
        private void mCtlSmsDcPhoneVal_Leave(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                if (defRgCfg.dcPhone.Equals(mCtlSmsDcPhoneVal.Text.Trim()))
                {
                    ChangeStateCfgTemplateParams(mCtlSmsDcPhone, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlSmsDcPhone, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
            }
        }

        /// <summary>
        /// Same trimmed comparison for the user phone against the baseline userPhone.
        /// </summary>
        private void mCtlSmsUserPhoneVal_Leave(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                if (defRgCfg.userPhone.Equals(mCtlSmsUserPhoneVal.Text.Trim()))
                {
                    ChangeStateCfgTemplateParams(mCtlSmsUserPhone, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlSmsUserPhone, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
            }
        }

        /// <summary>
        /// Formats the same name into both placeholders of the help text and shows it through
        /// FormMessageBox.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            string  helpText = string.Format("Настройка расписания и адрес СД {0} CLOUD \r\n"
                                           + "куда устройство {0} автоматически отправляет \r\n"
                                           + "накопленные архивы измерений и откуда забирает \r\n"
                                           + "актуальные настройки и ПО.", "PRIROTEC");
            FormMessageBox.Show(helpText, "Справка");
        }

        /// <summary>
        /// Compares the selected index, with -1 read as 0, against the baseline sms byte.
        /// </summary>
        private void mCtlSmsVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
            {
                if (defRgCfg.sms == (byte)(mCtlSmsVal.SelectedIndex > -1 ? mCtlSmsVal.SelectedIndex : 0))
                {
                    ChangeStateCfgTemplateParams(mCtlSmsLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlSmsLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
            }
        }

        /// <summary>
        /// Compared untrimmed with the baseline password.
        /// </summary>
        private void mCtlSmsPassVal_Leave(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
            {
                if (defRgCfg.smsPass == mCtlSmsPassVal.Text)
                {
                    ChangeStateCfgTemplateParams(mCtlSmsPassLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlSmsPassLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
            }
        }

        /// <summary>
        /// The baseline phones are joined the same way as when filling, blank slots dropped and
        /// commas between, so an unchanged list compares equal.
        /// </summary>
        private void mCtlSmsPhoneVal_Leave(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
            {
                string ph = string.Join(",", defRgCfg.smsPhone.Select(x => x.value).Where(x => !string.IsNullOrEmpty(x.Trim())));
                if (ph == mCtlSmsPhoneVal.Value)
                {
                    ChangeStateCfgTemplateParams(mCtlSmsPhoneLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlSmsPhoneLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
            }
        }


    }
}
