/*
 * A WinForms user control for editing connection settings: the channel server type, two channel
 * endpoints (address and port, close timeout, protocol), UART parameters, Modbus proxy options and
 * modem flags. The constructor fills the combo boxes from GlobalParam tables, styles the inputs
 * and routes many captions' Click events to one handler. In remote template mode, a label click
 * and RefreshTemplateUI's recoloring both go through ChangeStateCfgTemplateParams. It maps the
 * label to a template parameter ID, reads the current value from the paired input and hands the
 * result to cfgTemplateParams.ChangeState. cfgTemplateParams must be set before either path runs,
 * because it is dereferenced with no null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using brilavio.Controls.RegSettings;
using Util;

namespace brilavio.Controls.RegSettings
{
    public partial class ConnectionSettings : UserControl, VerifyConfigInterface, CfgVersionInterface, ConnectionConfigInterface
    {
        /// <summary>
        /// Start of every template parameter name built in ChangeStateCfgTemplateParams, joined to
        /// the group and label texts with dots.
        /// </summary>
        private string groupName;
        private ScheduleSettings.SchType mSchType;
        private ScheduleSettings.SchType mSchType2;
        int CfgVersion;
        int mProtocol;
        int mProtocol2;
        int mChnlType;

        string mChannelGroupLbl;
        /// <summary>
        /// Its IsRemoteCfgTemplate flag decides whether label clicks and recoloring do anything; it
        /// also receives every ChangeState call.
        /// </summary>
        RemoteCfgTemplateParams cfgTemplateParams;
        RgConfig defRgCfg;
        private bool inited;

        private bool TemplateItem;
        private bool FromFileItem;

        /// <summary>
        /// These four properties have public setters and private getters, so outside code can write
        /// them but only this class can read them.
        /// </summary>
        public ushort AAA { private get; set; }
        public byte BB { private get; set; }
        public byte HH { private get; set; }
        public string Uid { private get; set; }

        private string CSDPhone5_PlainText = "любой (пусто)/до 5 (+7... через ',')";
        private string CSDPhone1_PlainText = "задать 1 номер (+7...)";

        public event Action<int> ChnlTypeChanged;

        bool ModbusOn = false;


        /// <summary>
        /// Контроллер загружен/регион не загружен
        /// </summary>
        RgConfig mRgCfg = null;
        string mValidatingError = "";

        /// <summary>
        /// ctor
        /// </summary>
        public ConnectionSettings()
        {
            // Must run first: every later statement reaches controls that the designer code
            // creates here.
            InitializeComponent();
            Settings.UpdateControlsFont(new Control[]
            {
                this.labelTabName,
                this.mCtlTtTypeGroupLbl,
                this.mCtlModbusGroupLbl,
                this.mCtlTtChannelGroupLbl,
                this.mCtlTtChannelGroupLbl2,
                this.mCtlTtModemGroupLbl,
                this.mCtlCsdPhoneVal,
                this.mCtlChnlDevIdVal,
                this.mCtlChnlUserIdVal,
                this.mCtlModbusServiceAddrCaptionLbl,
            });
            SetStyle();

            // The schedule child control's caption; RefreshTemplateUI later forwards to the same
            // control.
            this.mCtlTtSchedule.Caption = "Расписание выхода на связь";

            // Values are sorted by dictionary key, so a combo item's position follows key order.
            // The same array fills both close-timeout combos, so the two channels offer identical
            // choices in the same order.
            var items = GlobalParam.TcloseDict.OrderBy(x => x.Key).Select(x => x.Value).ToArray();
            this.mCtlTtTclose.Items.Clear();
            this.mCtlTtTclose.Items.AddRange(items);
            this.mCtlTtTclose2.Items.Clear();
            this.mCtlTtTclose2.Items.AddRange(items);

            // The baud and parity lists go into the first and second UART combos in one pass, so
            // both get matching item order.
            foreach (int value in GlobalParam.sUartBaud)
            {
                this.mCtlUartBaudrate.Items.Add(value);
                this.mCtlUartBaudrate2.Items.Add(value);
            }
            foreach (string s in GlobalParam.sUartParity)
            {
                this.mCtlUartParity.Items.Add(s);
                this.mCtlUartParity2.Items.Add(s);
            }

            // The Modbus period and timeout lists are also ordered by key.
            // ChangeStateCfgTemplateParams maps the shown text back to its key with GetKey.
            items = GlobalParam.dictModbusPeriod
                .OrderBy(x => x.Key)
                .Select(x => x.Value).ToArray();

            ServiceInternal.FillCombobox(items, mCtlModbusPeriodVal);


            items = GlobalParam.dictModbusTimeout
                .OrderBy(x => x.Key)
                .Select(x => x.Value)
                .ToArray();
            ServiceInternal.FillCombobox(items, mCtlModbusTimeoutVal);

            // Polling counts are the strings "1" through "100". The template handler turns the
            // selected text back into a number with int.Parse.
            items = Enumerable.Range(1, 100)
                .Select(x => x.ToString())
                .ToArray();
            ServiceInternal.FillCombobox(items, mCtlModbusCntVal);


            items = GlobalParam.dictModbusSrc
            .OrderBy(x => x.Key)
            .Select(x => x.Value)
            .ToArray();
            ServiceInternal.FillCombobox(items, mCtlModbusSrcVal);

            // Each label wired here has a matching branch in ChangeStateCfgTemplateParams and the
            // same label is recolored in RefreshTemplateUI. Adding a template parameter means
            // updating all three places.
            mCtlUartDiagInfoEnLabel.Click += MCtlLabel_Click;
            mCtlSplitterInterfaceLbl.Click += MCtlLabel_Click;
            mCtlTtTypeLbl.Click += MCtlLabel_Click;

            mCtlTtDeviceAddrIpLbl.Click += MCtlLabel_Click;
            mCtlModbusAddressSlaveLbl.Click += MCtlLabel_Click;
            mCtlModbusSrcLbl.Click += MCtlLabel_Click;
            mCtlAngCntDscInLbl.Click += MCtlLabel_Click;
            mCtlModbusInLbl.Click += MCtlLabel_Click;
            mCtlModbusTechLbl.Click += MCtlLabel_Click;
            mCtlModbusPeriodLbl.Click += MCtlLabel_Click;
            mCtlModbusTimeoutLbl.Click += MCtlLabel_Click;
            mCtlModbusCntLbl.Click += MCtlLabel_Click;

            mCtlTtAddrLbl.Click += MCtlLabel_Click;
            mCtlTtTcloseLbl.Click += MCtlLabel_Click;
            mCtlTtProtocolLbl.Click += MCtlLabel_Click;

            mCtlTtAddrLbl2.Click += MCtlLabel_Click;
            mCtlTtTcloseLbl2.Click += MCtlLabel_Click;
            mCtlTtProtocolLbl2.Click += MCtlLabel_Click;

            mCtlSendIdLbl.Click += MCtlLabel_Click;
            mCtlSendIMEILbl.Click += MCtlLabel_Click;
            mCtlSendRSSILbl.Click += MCtlLabel_Click;
            mCtlRecvUserIdLbl.Click += MCtlLabel_Click;
        }
        /// <summary>
        /// Runs FactoryStylized.ControlEvent on each selector: the splitter, the Modbus combos, the
        /// channel type, both protocol and timeout combos and both UART parameter sets. The
        /// constructor calls it once, after font setup.
        /// </summary>
        public void SetStyle()
        {
            FactoryStylized.ControlEvent(this.mCtlSplitterInterfaceVal);

            FactoryStylized.ControlEvent(this.mCtlModbusAddressSlaveVal);
            FactoryStylized.ControlEvent(this.mCtlModbusSrcVal);
            FactoryStylized.ControlEvent(this.mCtlModbusPeriodVal);
            FactoryStylized.ControlEvent(this.mCtlModbusTimeoutVal);
            FactoryStylized.ControlEvent(this.mCtlModbusCntVal);

            FactoryStylized.ControlEvent(this.mCtlTtTypeVal);

            FactoryStylized.ControlEvent(this.mCtlTtProtocol);
            FactoryStylized.ControlEvent(this.mCtlTtProtocol2);
            FactoryStylized.ControlEvent(this.mCtlTtTclose);
            FactoryStylized.ControlEvent(this.mCtlTtTclose2);
            FactoryStylized.ControlEvent(this.mCtlUartParity);
            FactoryStylized.ControlEvent(this.mCtlUartBaudrate);
            FactoryStylized.ControlEvent(this.mCtlUartStopBits);
            FactoryStylized.ControlEvent(this.mCtlUartDataBits);
            FactoryStylized.ControlEvent(this.mCtlUartParity2);
            FactoryStylized.ControlEvent(this.mCtlUartBaudrate2);
            FactoryStylized.ControlEvent(this.mCtlUartStopBits2);
            FactoryStylized.ControlEvent(this.mCtlUartDataBits2);
        }
        /// <summary>
        /// Gives every template-aware label its template coloring by sending each one through the
        /// handler with the SetColor change type. The same labels get the Click type when clicked.
        /// The schedule child control refreshes itself through its own RefreshTemplateUI.
        /// </summary>
        public void RefreshTemplateUI()
        {
            SetColored(this.mCtlUartDiagInfoEnLabel);
            SetColored(this.mCtlSplitterInterfaceLbl);
            SetColored(this.mCtlTtTypeLbl);

            SetColored(this.mCtlModbusAddressSlaveLbl);
            SetColored(this.mCtlModbusSrcLbl);
            SetColored(this.mCtlAngCntDscInLbl);
            SetColored(this.mCtlModbusInLbl);
            SetColored(this.mCtlModbusTechLbl);
            SetColored(this.mCtlModbusPeriodLbl);
            SetColored(this.mCtlModbusTimeoutLbl);
            SetColored(this.mCtlModbusCntLbl);

            this.mCtlTtSchedule.RefreshTemplateUI();

            SetColored(this.mCtlTtProtocolLbl);
            SetColored(this.mCtlTtDeviceAddrIpLbl);
            SetColored(this.mCtlTtAddrLbl);
            SetColored(this.mCtlTtTcloseLbl);
            SetColored(this.mCtlTtProtocolLbl2);
            SetColored(this.mCtlTtAddrLbl2);
            SetColored(this.mCtlTtTcloseLbl2);
            SetColored(this.mCtlSendIdLbl);
            SetColored(this.mCtlSendIMEILbl);
            SetColored(this.mCtlSendRSSILbl);
            SetColored(this.mCtlRecvUserIdLbl);
        }

        /// <summary>
        /// Shared Click handler for every caption label the constructor wires. It passes the
        /// clicked label with the Click change type.
        /// </summary>
        private void MCtlLabel_Click(object sender, EventArgs e)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.Click);
        }
        /// <summary>
        /// Same path as a click, but with the SetColor change type, so ChangeState receives the
        /// identical parameter and can choose what to do.
        /// </summary>
        private void SetColored(Label sender)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.SetColor);
        }

        /// <summary>
        /// Изменение состояния шаблона конфигурации
        /// </summary>
        /// <param name="sender">Контрол, на котором меняется сотрояние шаблона</param>
        /// <param name="type">Тип изменения состояния</param>
        private void ChangeStateCfgTemplateParams(object sender, RemoteCfgTemplateParams.TypeChangeState type)
        {
            // Outside remote template mode this method does nothing, for both clicks and
            // recoloring.
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                // Default name: group plus label text, with CRLF line breaks replaced by spaces.
                // For example, label "Line one\r\nline two" in group "G" gives "G.Line one line
                // two". Most branches below overwrite it with a three-part name.
                string paramName = string.Format("{0}.{1}", groupName, (sender as Label).Text.Replace("\r\n", " "));
                string PID = "";
                string strvalue = "";
                object value = null;
                int index = 0;

                // These are separate if statements, not else-if. A sender is one label, so at most
                // one branch matches. sender must be one of the handled labels: otherwise value
                // stays null and the final value.ToString() call has nothing to convert.
                if (sender == this.mCtlUartDiagInfoEnLabel)
                {
                    PID = "uartDiagInfo";
                    index = GlobalParam.dictTemplateCode[PID];
                    // The shown text is "Вкл"/"Выкл". The value is the raw bool, so the stored
                    // Value string becomes "True" or "False".
                    strvalue = (this.mCtlUartDiagInfoEn.Checked ? "Вкл" : "Выкл");
                    value = this.mCtlUartDiagInfoEn.Checked;
                }

                if (sender == this.mCtlSplitterInterfaceLbl)
                {
                    PID = "splitter";
                    index = GlobalParam.dictTemplateCode[PID];
                    // Unlike the default, this name uses the label text unchanged, with no
                    // line-break replacement.
                    paramName = string.Format("{0}.{1}", groupName, (sender as Label).Text);
                    strvalue = this.mCtlSplitterInterfaceVal.Text;
                    // GetKey looks up the dictionary key for the shown text, and the key is stored
                    // as a byte.
                    value = (byte)GlobalParam.dictSplitterInterface.GetKey(this.mCtlSplitterInterfaceVal.Text);
                }

                if (sender == this.mCtlTtTypeLbl)
                {
                    PID = "channelServerType";
                    index = GlobalParam.dictTemplateCode[PID];
                    strvalue = this.mCtlTtTypeVal.Text;
                    // Indexes dictChnlType directly by the shown text instead of using GetKey.
                    value = GlobalParam.dictChnlType[this.mCtlTtTypeVal.Text];
                }

                if (sender == this.mCtlModbusAddressSlaveLbl)
                {
                    PID = "valvora_slave";
                    index = GlobalParam.dictTemplateCode[PID];
                    // The Modbus parameters nest one level deeper: group, then the Modbus group
                    // label, then the field label.
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlModbusGroupLbl.Text, (sender as Label).Text);
                    strvalue = this.mCtlModbusAddressSlaveVal.Text;
                    value = (byte)GlobalParam.dictModbusAddressSlave.GetKey(this.mCtlModbusAddressSlaveVal.Text);
                }
                if (sender == this.mCtlModbusSrcLbl)
                {
                    PID = "prx_modbus_source";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlModbusGroupLbl.Text, (sender as Label).Text);
                    strvalue = this.mCtlModbusSrcVal.Text;
                    // The period, timeout and source keys are stored without a byte cast, unlike
                    // the splitter and slave address.
                    value = GlobalParam.dictModbusSrc.GetKey(this.mCtlModbusSrcVal.Text);
                }
                if (sender == this.mCtlAngCntDscInLbl)
                {
                    PID = "prx_angcntdsc_in";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlModbusGroupLbl.Text, (sender as Label).Text);
                    strvalue = (this.mCtlAngCntDscInVal.Checked ? "Вкл" : "Выкл");
                    value = this.mCtlAngCntDscInVal.Checked;
                }
                if (sender == this.mCtlModbusInLbl)
                {
                    PID = "prx_modbus_in";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlModbusGroupLbl.Text, (sender as Label).Text);
                    strvalue = (this.mCtlModbusInVal.Checked ? "Вкл" : "Выкл");
                    value = this.mCtlModbusInVal.Checked;
                }
                if (sender == this.mCtlModbusTechLbl)
                {
                    PID = "prx_tech_in";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlModbusGroupLbl.Text, (sender as Label).Text);
                    strvalue = (this.mCtlModbusTechVal.Checked ? "Вкл" : "Выкл");
                    value = this.mCtlModbusTechVal.Checked;
                }
                if (sender == this.mCtlModbusPeriodLbl)
                {
                    PID = "prx_modbus_period";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlModbusGroupLbl.Text, (sender as Label).Text);
                    strvalue = this.mCtlModbusPeriodVal.Text;
                    value = GlobalParam.dictModbusPeriod.GetKey(this.mCtlModbusPeriodVal.Text);
                }
                if (sender == this.mCtlModbusTimeoutLbl)
                {
                    PID = "prx_modbus_timeout";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlModbusGroupLbl.Text, (sender as Label).Text);
                    strvalue = this.mCtlModbusTimeoutVal.Text;
                    value = GlobalParam.dictModbusTimeout.GetKey(this.mCtlModbusTimeoutVal.Text);
                }
                if (sender == this.mCtlModbusCntLbl)
                {
                    PID = "prx_modbus_cnt_pooling";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlModbusGroupLbl.Text, (sender as Label).Text);
                    strvalue = this.mCtlModbusCntVal.Text;
                    // The text must parse as an integer. The combo holds only "1".."100", so a
                    // selected item always parses.
                    value = int.Parse(this.mCtlModbusCntVal.Text);
                }

                if (sender == this.mCtlTtAddrLbl)
                {
                    PID = "chnlIp";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlTtChannelGroupLbl.Text, (sender as Label).Text);
                    strvalue = string.Format("{0}:{1}", this.mCtlTtAddrIp.Text, this.mCtlTtAddrPort.Text);
                    value = string.Format("{0};{1}", BitConverter.ToInt32(this.mCtlTtAddrIp.GetAddressBytes(), 0), this.mCtlTtAddrPort.Text);
                }

                if (sender == this.mCtlTtDeviceAddrIpLbl)
                {
                    PID = "chnlDevicePort";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlTtChannelGroupLbl.Text, (sender as Label).Text);
                    strvalue = this.mCtlTtDevicePortVal.Text;
                    // The device port text is stored as is, with no conversion.
                    value = this.mCtlTtDevicePortVal.Text;
                }

                if (sender == this.mCtlTtTcloseLbl)
                {
                    PID = "chnlTimeout";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlTtChannelGroupLbl.Text, (sender as Label).Text);
                    strvalue = this.mCtlTtTclose.Text;
                    // The timeout is stored as the TcloseDict key that matches the selected text,
                    // the reverse of the constructor's key-ordered fill.
                    value = GlobalParam.TcloseDict.GetKey(this.mCtlTtTclose.Text);
                }

                if (sender == this.mCtlTtProtocolLbl)
                {
                    PID = "chnlProtocol";
                    index = GlobalParam.dictTemplateCode[PID];
                    // The protocol is named under the type group label, not the channel group
                    // label used by the address and timeout.
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlTtTypeGroupLbl.Text, (sender as Label).Text);
                    strvalue = this.mCtlTtProtocol.Text;
                    // GetDictId turns the protocol text into its dictProtocolType identifier.
                    value = GlobalParam.GetDictId(this.mCtlTtProtocol.Text, GlobalParam.dictProtocolType);
                }

                if (sender == this.mCtlTtAddrLbl2)
                {
                    // The second channel uses the same fields but with a "prx[0]." prefix on each
                    // parameter ID, and its names come from the second channel group label.
                    PID = "prx[0].chnlIp";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlTtChannelGroupLbl2.Text, (sender as Label).Text);
                    strvalue = string.Format("{0}:{1}", this.mCtlTtAddrIp2.Text, this.mCtlTtAddrPort2.Text);
                    value = string.Format("{0};{1}", BitConverter.ToInt32(this.mCtlTtAddrIp2.GetAddressBytes(), 0), this.mCtlTtAddrPort2.Text);
                }

                if (sender == this.mCtlTtTcloseLbl2)
                {
                    PID = "prx[0].chnlTimeout";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlTtChannelGroupLbl2.Text, (sender as Label).Text);
                    strvalue = this.mCtlTtTclose2.Text;
                    value = GlobalParam.TcloseDict.GetKey(this.mCtlTtTclose2.Text);
                }

                if (sender == this.mCtlTtProtocolLbl2)
                {
                    PID = "prx[0].chnlProtocol";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, this.mCtlTtChannelGroupLbl2.Text, (sender as Label).Text);
                    strvalue = this.mCtlTtProtocol2.Text;
                    value = GlobalParam.GetDictId(this.mCtlTtProtocol2.Text, GlobalParam.dictProtocolType);
                }

                if (sender == this.mCtlSendIdLbl)
                {
                    PID = "modemSendID";
                    index = GlobalParam.dictTemplateCode[PID];
                    // Modem parameters use the literal "Модем" as the middle name segment instead
                    // of a group label's text.
                    paramName = string.Format("{0}.{1}.{2}", groupName, "Модем", (sender as Label).Text);
                    strvalue = (this.mCtlSendIdVal.Checked ? "Вкл" : "Выкл");
                    // Modem flags are stored as byte 1 or 0, so Value becomes "1"/"0". Earlier
                    // checkboxes store bool and give "True"/"False".
                    value = (byte)(this.mCtlSendIdVal.Checked ? 1 : 0);
                }

                if (sender == this.mCtlSendIMEILbl)
                {
                    PID = "modemSendIMEI";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, "Модем", (sender as Label).Text);
                    strvalue = (this.mCtlSendIMEIVal.Checked ? "Вкл" : "Выкл");
                    value = (byte)(this.mCtlSendIMEIVal.Checked ? 1 : 0);
                }

                if (sender == this.mCtlSendRSSILbl)
                {
                    PID = "modemSendRSSI";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, "Модем", (sender as Label).Text);
                    strvalue = (this.mCtlSendRSSIVal.Checked ? "Вкл" : "Выкл");
                    value = (byte)(this.mCtlSendRSSIVal.Checked ? 1 : 0);
                }

                if (sender == this.mCtlRecvUserIdLbl)
                {
                    PID = "modemRecvID";
                    index = GlobalParam.dictTemplateCode[PID];
                    paramName = string.Format("{0}.{1}.{2}", groupName, "Модем", (sender as Label).Text);
                    // Combines the user ID with the receive flag. Display is "id; Вкл" with a
                    // space; the value is "id;1" with no space.
                    strvalue = string.Format("{0}; {1}", this.mCtlChnlUserIdVal.Value, (this.mCtlRecvUserIdVal.Checked ? "Вкл" : "Выкл"));
                    value = string.Format("{0};{1}", this.mCtlChnlUserIdVal.Value, (byte)(this.mCtlRecvUserIdVal.Checked ? 1 : 0));
                }
                // Every branch ends here. The value is always turned into a string, and the sender
                // and change type are passed along so ChangeState can tell a click from a recolor
                // on the same parameter.
                cfgTemplateParams.ChangeState(sender, PID, new RemoteCfgTemplateParam { Index = index, StrName = paramName, StrValue = strvalue, Value = value.ToString() }, type);
            }
        }
    }
}
