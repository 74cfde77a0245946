/*
 * Loads a connection configuration into this settings control and arranges the controls that are
 * visible. Preload stores the template parameters and default config, and it must run before
 * FillUI, because FillUI reads cfgTemplateParams without a null check. FillUI then takes either
 * the template path or RgFillUI, with the inited flag held false for the whole fill. RgFillUI
 * converts stored fields into control values, combining several fields into one channel type
 * through GetChnlType. It rebuilds each protocol combo box from a bitmask chosen by
 * RgSetProtocolData1/2, then calls SetControlVisible and CheckEnabledModemGroup. UpdateCtlTopPos
 * stacks the visible controls using a running vertical offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Util;

namespace brilavio.Controls.RegSettings
{
    public partial class ConnectionSettings : UserControl, VerifyConfigInterface, CfgVersionInterface, ConnectionConfigInterface
    {
        /// <summary>
        /// Each visible control is placed at the running offset defaultHeight, and the offset then
        /// moves to that control's bottom plus a 2-pixel gap. Hidden controls keep their old Top.
        /// The offset is in the coordinates of whichever container is being filled, so it restarts
        /// when layout moves into a nested panel and becomes a parent-relative bottom again when
        /// the container is closed. If Proxy1Visible is false, nothing is placed and
        /// panel_ProxyChannel1 ends up 22 pixels high.
        /// </summary>
        private void UpdateCtlTopPos(bool ScheduleVisible, bool UartDiagInfoVisible, bool ModbusGroupVisible, bool ModbusSrcVisible, bool ModbusPoolingSettVisible, bool ModbusPoolingAngCntDscInVisible, bool ModbusPoolingModbusInVisible, bool ModbusPoolingTechVisible, bool Proxy1Visible, bool Proxy2Visible, bool TtTypeVisible, bool isServer, bool isClient, bool CSDPhoneVisible, bool modemGroupVisible, bool splitterVisible, bool uartGroupVisible, bool uartExtDevCtlVisible, bool ModbusServiceAddrVisible, bool TcloseVisible)
        {
            // The 20-pixel start leaves room at the top of the type group. For example, a 30-pixel
            // type panel puts the next visible control at 52.
            int defaultHeight = 20;
            if (Proxy1Visible)
            {
                if (TtTypeVisible)
                {
                    mCtlTtTypePanel.Top = defaultHeight;
                    defaultHeight = mCtlTtTypePanel.Top + mCtlTtTypePanel.Height + 2;
                }

                if (ScheduleVisible)
                {
                    mCtlTtSchedule.Top = defaultHeight;
                    // The schedule control's height is recalculated from its current content
                    // before it is used to advance the offset, so the layout follows the selected
                    // schedule type.
                    var schHeight = mCtlTtSchedule.GetHeightOnContent();
                    mCtlTtSchedule.Height = schHeight + 2;
                    defaultHeight = mCtlTtSchedule.Top + mCtlTtSchedule.Height + 2;
                }

                if (UartDiagInfoVisible)
                {
                    mCtlUartDiagInfoPanel.Top = defaultHeight;
                    defaultHeight = mCtlUartDiagInfoPanel.Top + mCtlUartDiagInfoPanel.Height + 2;
                }

                if (uartExtDevCtlVisible)
                {
                    mCtlUartExtDevCtlPanel.Top = defaultHeight;
                    defaultHeight = mCtlUartExtDevCtlPanel.Top + mCtlUartExtDevCtlPanel.Height + 2;
                }

                if (splitterVisible)
                {
                    mCtlSplitterPanel.Top = defaultHeight;
                    defaultHeight = mCtlSplitterPanel.Top + mCtlSplitterPanel.Height + 2;
                }

                // The type group is sized to wrap the controls just placed. After that the offset
                // switches to the parent's coordinates: the group's bottom plus 2.
                mCtlTtTypeGroup.Height = defaultHeight + 2;
                defaultHeight = mCtlTtTypeGroup.Top + mCtlTtTypeGroup.Height + 2;

                if (ModbusGroupVisible)
                {
                    mCtlModbusGroup.Top = defaultHeight;
                    // Inside the Modbus group the offset restarts from the bottom of the
                    // slave-address panel, which is never moved. Unlike the other steps, no gap is
                    // added here.
                    defaultHeight = mCtlModbusAddressSlavePanel.Top + mCtlModbusAddressSlavePanel.Height;

                    if (ModbusSrcVisible)
                    {
                        mCtlModbusSrcPanel.Top = defaultHeight;
                        defaultHeight = mCtlModbusSrcPanel.Top + mCtlModbusSrcPanel.Height;
                    }

                    if (ModbusPoolingSettVisible)
                    {
                        mCtlModbusPoolingSettPanel.Top = defaultHeight;
                        // The pooling panel's children are positioned relative to the panel
                        // itself, so the offset restarts at 2.
                        defaultHeight = 2;

                        if (ModbusPoolingAngCntDscInVisible)
                        {
                            mCtlAngCntDscInLbl.Top = defaultHeight;
                            mCtlAngCntDscInVal.Top = defaultHeight;
                            defaultHeight = mCtlAngCntDscInLbl.Top + mCtlAngCntDscInLbl.Height + 3;
                        }

                        if (ModbusPoolingModbusInVisible)
                        {
                            mCtlModbusInLbl.Top = defaultHeight;
                            mCtlModbusInVal.Top = defaultHeight;
                            defaultHeight = mCtlModbusInLbl.Top + mCtlModbusInLbl.Height + 3;
                        }

                        if (ModbusPoolingTechVisible)
                        {
                            mCtlModbusTechVal.Top = defaultHeight;
                            mCtlModbusTechLbl.Top = defaultHeight;
                            defaultHeight = mCtlModbusTechLbl.Top + mCtlModbusTechLbl.Height + 3;
                        }

                        // The period, timeout and count rows are always placed, whatever the three
                        // flags above are. Each label is centred on its value control by integer
                        // division: with a 21-pixel value and a 13-pixel label, the label sits 4
                        // pixels lower.
                        mCtlModbusPeriodVal.Top = defaultHeight + 3;
                        mCtlModbusPeriodLbl.Top = mCtlModbusPeriodVal.Top + (mCtlModbusPeriodVal.Height - mCtlModbusPeriodLbl.Height) / 2;
                        defaultHeight = mCtlModbusPeriodVal.Top + mCtlModbusPeriodVal.Height + 2;
                        mCtlModbusTimeoutVal.Top = defaultHeight;
                        mCtlModbusTimeoutLbl.Top = mCtlModbusTimeoutVal.Top + (mCtlModbusTimeoutVal.Height - mCtlModbusTimeoutLbl.Height) / 2;
                        defaultHeight = mCtlModbusTimeoutVal.Top + mCtlModbusTimeoutVal.Height + 2;
                        mCtlModbusCntVal.Top = defaultHeight;
                        mCtlModbusCntLbl.Top = mCtlModbusCntVal.Top + (mCtlModbusCntVal.Height - mCtlModbusCntLbl.Height) / 2;
                        defaultHeight = mCtlModbusCntVal.Top + mCtlModbusCntVal.Height + 2;

                        // The panel ends 2 pixels below the count row, and the Modbus group is
                        // sized to wrap the panel.
                        mCtlModbusPoolingSettPanel.Height = mCtlModbusCntVal.Top + mCtlModbusCntVal.Height + 2;
                        mCtlModbusGroup.Height = mCtlModbusPoolingSettPanel.Top + mCtlModbusPoolingSettPanel.Height + 2;
                    }
                    else
                    {
                        // Without the pooling panel, the group ends at the bottom of the source
                        // panel, or at the bottom of the slave-address panel when the source panel
                        // is hidden.
                        mCtlModbusGroup.Height = defaultHeight;
                    }
                    defaultHeight = mCtlModbusGroup.Top + mCtlModbusGroup.Height + 2;
                }

                // Inside the channel group the offset starts below the protocol combo, which keeps
                // its designer position. The Tclose control is not moved either; it only pushes
                // the offset down when visible.
                mCtlTtChannelGroup.Top = defaultHeight;

                defaultHeight = mCtlTtProtocol.Top + mCtlTtProtocol.Height + 2;
                if (TcloseVisible)
                {
                    defaultHeight = mCtlTtTclose.Top + mCtlTtTclose.Height + 2;
                }

                // Only client channels get the remote address row. The IP and port share a row and
                // the label is centred on it.
                if (isClient)
                {
                    mCtlTtAddrIp.Top = defaultHeight;
                    mCtlTtAddrPort.Top = mCtlTtAddrIp.Top;
                    mCtlTtAddrLbl.Top = mCtlTtAddrIp.Top + (mCtlTtAddrIp.Height - mCtlTtAddrLbl.Height) / 2;
                    defaultHeight = mCtlTtAddrIp.Top + mCtlTtAddrIp.Height + 2;
                }

                if (ModbusServiceAddrVisible)
                {
                    // The caption gets 2 extra pixels above it to separate the service address
                    // block from the rows before it.
                    mCtlModbusServiceAddrCaptionLbl.Top = defaultHeight + 2;
                    defaultHeight = mCtlModbusServiceAddrCaptionLbl.Top + mCtlModbusServiceAddrCaptionLbl.Height + 2;
                    mCtlModbusServiceIpVal.Top = defaultHeight;
                    mCtlModbusServicePortVal.Top = mCtlModbusServiceIpVal.Top;
                    mCtlModbusServiceAddrLbl.Top = mCtlModbusServiceIpVal.Top + (mCtlModbusServiceIpVal.Height - mCtlModbusServiceAddrLbl.Height) / 2;
                    defaultHeight = mCtlModbusServiceIpVal.Top + mCtlModbusServiceIpVal.Height + 2;
                }

                // Server channels show the listening port and device IP on one row.
                if (isServer)
                {
                    mCtlTtDevicePortVal.Top = defaultHeight;
                    mCtlTtDeviceAddrIp.Top = mCtlTtDevicePortVal.Top;
                    mCtlTtDeviceAddrIpLbl.Top = mCtlTtDevicePortVal.Top + (mCtlTtDevicePortVal.Height - mCtlTtDeviceAddrIpLbl.Height) / 2;
                    defaultHeight = mCtlTtDevicePortVal.Top + mCtlTtDevicePortVal.Height + 2;
                }

                if (CSDPhoneVisible)
                {
                    mCtlCsdPhoneVal.Top = defaultHeight;
                    mCtlCsdPhoneLbl.Top = mCtlCsdPhoneVal.Top + (mCtlCsdPhoneVal.Height - mCtlCsdPhoneLbl.Height) / 2;
                    defaultHeight = mCtlCsdPhoneVal.Top + mCtlCsdPhoneVal.Height + 2;
                }

                if (uartGroupVisible)
                {
                    mCtlUartGroup.Top = defaultHeight;
                    // The UART group's height is taken from the bottom of its baud-rate control
                    // plus 5, so it fits its inner controls without depending on its designer
                    // height.
                    mCtlUartGroup.Height = mCtlUartBaudrate.Top + mCtlUartBaudrate.Height + 5;
                    defaultHeight = mCtlUartGroup.Top + mCtlUartGroup.Height + 2;
                }

                // Channel group 1 is closed the same way as the type group: it wraps its content,
                // and the offset returns to parent coordinates.
                mCtlTtChannelGroup.Height = defaultHeight + 2;
                defaultHeight = mCtlTtChannelGroup.Top + mCtlTtChannelGroup.Height + 2;

                if (Proxy2Visible)
                {
                    mCtlTtChannelGroup2.Top = defaultHeight;

                    // The second channel always has an address row placed below its Tclose
                    // control. It has no client/server or Tclose flags of its own.
                    mCtlTtAddrIp2.Top = mCtlTtTclose2.Top + mCtlTtTclose2.Height + 2;
                    mCtlTtAddrPort2.Top = mCtlTtAddrIp2.Top;
                    mCtlTtAddrLbl2.Top = mCtlTtAddrIp2.Top + (mCtlTtAddrIp2.Height - mCtlTtAddrLbl2.Height) / 2;
                    defaultHeight = mCtlTtAddrIp2.Top + mCtlTtAddrIp2.Height + 2;

                    // The second UART group shares the uartGroupVisible flag with the first
                    // channel.
                    if (uartGroupVisible)
                    {
                        mCtlUartGroup2.Top = defaultHeight;
                        mCtlUartGroup2.Height = mCtlUartBaudrate2.Top + mCtlUartBaudrate2.Height + 5;
                        defaultHeight = mCtlUartGroup2.Top + mCtlUartGroup2.Height + 2;
                    }
                    // Unlike channel group 1, this group gets no extra 2 pixels below its last
                    // child.
                    mCtlTtChannelGroup2.Height = defaultHeight;

                    defaultHeight = mCtlTtChannelGroup2.Top + mCtlTtChannelGroup2.Height + 2;
                }

                if (modemGroupVisible)
                {
                    mCtlTtModemGroup.Top = defaultHeight;
                    defaultHeight = mCtlTtModemGroup.Top + mCtlTtModemGroup.Height + 2;
                }
            }

            // The information control takes whatever height of this control is left below the
            // proxy panel.
            panel_ProxyChannel1.Height = defaultHeight + 2;
            mCtlInformation.Height = Height - (panel_ProxyChannel1.Top + panel_ProxyChannel1.Height);
        }

        #region Протоколы

        /// <summary>
        /// Chooses the mask passed to FillComboBox for the first protocol combo; the first matching
        /// branch wins. The mask is 2 when no branch matches, for example when HH is below 20.
        /// Worked cases: HH=20 with CfgVersion=63 gives 0b01111. HH=40 with CfgVersion=2000,
        /// valvora_slave=1 and an ioServer type gives 0b01100.
        /// </summary>
        private void RgSetProtocolData1(int valvora_slave, int typeServer)
        {
            var protData = 2;
            if (RgConfig.Is_4Dx(AAA))
            {
                // valvora_slave is the slave-address combo's SelectedIndex. Only index 0 gets the
                // full mask; -1, meaning no selection, falls into the restricted branch.
                if (valvora_slave == 0)
                {
                    protData = (0b11111);
                }
                else
                {
                    switch (typeServer)
                    {
                        // Server-type channels (plain and Simcom) get 0b01100. Every other type
                        // gets 0b01000.
                        case (int)TChnlClasses.ioServer:
                        case (int)TChnlClasses.ioCnSimcomServer:
                            protData = (0b01100);
                            break;
                        default:
                            protData = (0b01000);
                            break;
                    }
                }
            }
            else if (RgConfig.IsVirtual(AAA, BB))
            {
                // Virtual devices get a fixed six-bit mask that ignores HH, CfgVersion and the
                // slave selection.
                protData = 0b101000;
            }
            else if ((HH >= 40) && (CfgVersion >= 2000))
            {
                if (valvora_slave == 0)
                {
                    protData = (0b11111);
                }
                else
                {
                    switch (typeServer)
                    {
                        case (int)TChnlClasses.ioServer:
                        case (int)TChnlClasses.ioCnSimcomServer:
                            protData = (0b01100);
                            break;
                        default:
                            protData = (0b01000);
                            break;
                    }
                }
            }
            else if ((HH >= 20) && (CfgVersion >= 64))
            {
                protData = 0b11111;
            }
            else if ((HH >= 20) && (CfgVersion >= 63))
            {
                protData = 0b01111;
            }
            else if ((HH >= 20) && (CfgVersion > 999))
            {
                protData = 0b00011;
            }
            ServiceInternal.FillComboBox(mCtlTtProtocol, GlobalParam.dictProtocolType.Select(x => x.Value).ToArray(), protData);
        }

        /// <summary>
        /// Uses the same ladder for the second protocol combo, but with no slave-dependent
        /// restriction and no virtual branch. Virtual devices here are judged only by HH and
        /// CfgVersion.
        /// </summary>
        private void RgSetProtocolData2(int valvora_slave)
        {
            var protData = 2;
            if (RgConfig.Is_4Dx(AAA))
            {
                protData = 0b11111;
            }
            else if ((HH >= 40) && (CfgVersion >= 2000))
            {
                protData = 0b11111;
            }
            else if ((HH >= 20) && (CfgVersion >= 64))
            {
                protData = 0b11111;
            }
            else if ((HH >= 20) && (CfgVersion >= 63))
            {
                protData = 0b01111;
            }
            else if ((HH >= 20) && (CfgVersion > 999))
            {
                protData = 0b00011;
            }
            ServiceInternal.FillComboBox(mCtlTtProtocol2, GlobalParam.dictProtocolType.Select(x => x.Value).ToArray(), protData);
        }

        /// <summary>
        /// In template mode both protocol combos get the full five-bit mask, whatever the device.
        /// </summary>
        private void TemplateSetProtocolData()
        {
            var protData = 0b11111;
            ServiceInternal.FillComboBox(mCtlTtProtocol, GlobalParam.dictProtocolType.Select(x => x.Value).ToArray(), protData);
            ServiceInternal.FillComboBox(mCtlTtProtocol2, GlobalParam.dictProtocolType.Select(x => x.Value).ToArray(), protData);
        }

        #endregion

        /// <summary>
        /// Rebuilds the channel-type list for the modem model. modSim800 gets every entry; other
        /// models get only the entries whose value is below 2.
        /// </summary>
        private void RgFillChnlType(int simcom_model)
        {
            // The current text is captured before Clear, because clearing the items would lose the
            // selection.
            var confChnlTypeText = mCtlTtTypeVal.Text;
            mCtlTtTypeVal.Items.Clear();

            if ((TSimcomModem)simcom_model == TSimcomModem.modSim800)
            {
                mCtlTtTypeVal.Items.AddRange(GlobalParam.dictChnlType.Select(x => x.Key).ToArray());
            }
            else
            {
                mCtlTtTypeVal.Items.AddRange(GlobalParam.dictChnlType.Where(x => x.Value < 2).Select(x => x.Key).ToArray());
            }

            // The selection is restored only after initialisation. During FillUI, inited is false,
            // so RgFillUI sets the text itself from the config. If the old type is not in the new
            // list, the first item is chosen; an empty list leaves the text as it is.
            if (inited)
            {
                if (mCtlTtTypeVal.Items.IndexOf(confChnlTypeText) > -1)
                {
                    mCtlTtTypeVal.Text = confChnlTypeText;
                }
                else
                {
                    if (mCtlTtTypeVal.Items.Count > 0)
                    {
                        mCtlTtTypeVal.Text = mCtlTtTypeVal.Items[0].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// The parameters shadow the AAA and HH members. Entry 0 is always offered, and entry 3 is
        /// added only when the device, HH and CfgVersion support it.
        /// </summary>
        private void RgFillSplitterInterface(ushort AAA, byte HH)
        {
            var dspIo1 = new List<string>() { GlobalParam.dictSplitterInterface[0] };

            if (GlobalParam.IsSplitterInterfaceR2Supply(AAA, HH, CfgVersion))
            {
                dspIo1.Add(GlobalParam.dictSplitterInterface[3]);
            }
            ServiceInternal.FillCombobox(dspIo1.ToArray(), mCtlSplitterInterfaceVal);
        }

        private void TemplateFillSplitterInterface()
        {
            // Template mode offers both splitter interfaces unconditionally.
            var dspIo = new List<string>() { GlobalParam.dictSplitterInterface[0], GlobalParam.dictSplitterInterface[3] };
            ServiceInternal.FillCombobox(dspIo.ToArray(), mCtlSplitterInterfaceVal);
        }

        public string ValidatingError
        {
            get
            {
                return mValidatingError;
            }
        }

        /// <summary>
        /// When cfgTemplateParams is null, the null-conditional test yields false and the TCP
        /// polling group name is used. The schedule caption is built as group name, type-group
        /// label and a schedule suffix, joined with dots.
        /// </summary>
        public void Preload(Registrator rg, RgConfig rgCfg)
        {
            cfgTemplateParams = rg.cfgTemplateParams;
            defRgCfg = rgCfg;

            var groupName = cfgTemplateParams?.IsModem == true ? "Связь" : "Опрос по TCP";
            mCtlTtSchedule.Preload(rgCfg.chnlSchedule, cfgTemplateParams, "chnl", $"{groupName}.{mCtlTtTypeGroupLbl.Text}.{"Расписание"}", GlobalParam.dictTemplateCode["chnlSchType"]);
        }

        /// <summary>
        /// inited is false while controls are filled, so RgFillChnlType skips its restore step. If
        /// a fill throws, inited stays false.
        /// </summary>
        public void FillUI(Registrator rg, RgConfig rgCfg)
        {
            inited = false;
            mRgCfg = rgCfg;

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
        #region Основные параметры
        /// <summary>
        /// Combines the stored csd, type, IP and port fields into one channel-type value. csd 1 is
        /// SMS and csd 3 is XDLC. csd 2 picks a commutator mode when chnlType is 0 and a Simcom
        /// mode otherwise; a zero IP or zero server port means client. Any other csd returns
        /// chnlType unchanged. Example: csd=2, chnlType=1, chnlServerPort=0 gives csdSimcomClient.
        /// </summary>
        private int GetChnlType(int chnlType, int csd, int chnlIp, int chnlServerPort)
        {
            switch (csd)
            {
                case 1: return (int)TChnlCsd.csdSms;
                case 2:
                    {
                        if (chnlType == 0)
                        {
                            if (chnlIp == 0)
                            {
                                return (int)TChnlCsd.csdCommuticatorClient;
                            }
                            return (int)TChnlCsd.csdCommuticatorServer;
                        }
                        else
                        {
                            if (chnlServerPort == 0)
                            {
                                return (int)TChnlCsd.csdSimcomClient;
                            }
                            return (int)TChnlCsd.csdSimcomServer;
                        }
                    }
                case 3: return (int)TChnlCsd.csdXDLC;
                default:
                    return chnlType;
            }
        }

        /// <summary>
        /// Applies the forced settings for a newly chosen channel type; types not listed change
        /// nothing. The order matters: the slave selection is set before RgSetProtocolData1,
        /// because the mask depends on SelectedIndex. Each protocol list is rebuilt before its text
        /// is set and mProtocol is read back.
        /// </summary>
        private void SetChnlTypeParam(int chnlType)
        {
            switch (chnlType)
            {
                case (int)TChnlCsd.csdSms:
                case (int)TChnlCsd.csdXDLC:
                case (int)TChnlClasses.ioSimcomEmail:
                    {
                        // The schedule is read, its type forced to Always, and written back, so
                        // its other fields are kept.
                        var schedule = mCtlTtSchedule.GetValue();
                        mSchType = ScheduleSettings.SchType.Always;
                        schedule.type = (byte)mSchType;
                        mCtlTtSchedule.SetValue(schedule);

                        // Choosing entry 0 makes SelectedIndex 0, so 4Dx and HH≥40 devices get the
                        // full protocol mask.
                        mCtlModbusAddressSlaveVal.Text = GlobalParam.dictModbusAddressSlave[0];
                        RgSetProtocolData1(mCtlModbusAddressSlaveVal.SelectedIndex, chnlType);
                        mCtlTtProtocol.Text = GlobalParam.dictProtocolType[0];
                        mProtocol = GlobalParam.GetDictId(mCtlTtProtocol.Text, GlobalParam.dictProtocolType);
                        
                        RgSetProtocolData2(mCtlModbusAddressSlaveVal.SelectedIndex);
                        mCtlTtProtocol2.Text = GlobalParam.dictProtocolType[0];
                        mProtocol2 = GlobalParam.GetDictId(mCtlTtProtocol2.Text, GlobalParam.dictProtocolType);

                        break;
                    }
                case (int)TChnlClasses.ioCnSimcomServer:
                case (int)TChnlClasses.ioCnSimcomClient:
                    {
                        // Simcom channel types also force the Always schedule. The protocol text
                        // is kept, and mProtocol is re-read from whatever the rebuilt combo now
                        // shows.
                        var schedule = mCtlTtSchedule.GetValue();
                        mSchType = ScheduleSettings.SchType.Always;
                        schedule.type = (byte)mSchType;
                        mCtlTtSchedule.SetValue(schedule);

                        RgSetProtocolData1(mCtlModbusAddressSlaveVal.SelectedIndex, chnlType);
                        mProtocol = GlobalParam.GetDictId(mCtlTtProtocol.Text, GlobalParam.dictProtocolType);

                        break;
                    }
                case (int)TChnlClasses.ioServer:
                case (int)TChnlClasses.ioClient:
                    {
                        // Plain server and client types only rebuild the protocol list for their
                        // type.
                        RgSetProtocolData1(mCtlModbusAddressSlaveVal.SelectedIndex, chnlType);
                        mProtocol = GlobalParam.GetDictId(mCtlTtProtocol.Text, GlobalParam.dictProtocolType);
                        break;
                    }
            }
        }

        /// <summary>
        /// Loads every control from a device config. Order matters: the channel-type list is built
        /// before its text is set, and the slave address is selected before the protocol masks are
        /// computed.
        /// </summary>
        public void RgFillUI(Registrator rg, RgConfig rgCfg)
        {
            var isModem = RgConfig.IsModem(AAA, BB);
            var isVirtual = RgConfig.IsVirtual(AAA, BB);
            groupName = (isModem || isVirtual) ? "Связь" : "Опрос по TCP";
            labelTabName.Text = groupName;
            // The tab label is centred horizontally over the type group.
            labelTabName.Left = mCtlTtTypeGroup.Left + (mCtlTtTypeGroup.Width - labelTabName.Width) / 2;

            // Items are treated as file-based whenever there is no database connection, even if
            // the registrator itself is not file-based.
            FromFileItem = rg.FromFileItem || !DataBaseOperator.DBConnectionMode;
            TemplateItem = rg.TemplateItem;

            RgFillChnlType(rgCfg.simcom_model);
            if (isVirtual)
            {
                // Virtual devices have schedule type 5 written into the config itself before it is
                // read into mSchType.
                rgCfg.chnlSchedule.type = 5;
            }

            mSchType = (ScheduleSettings.SchType)rgCfg.chnlSchedule.type;

            // If no dictionary entry has this channel-type value, FirstOrDefault returns a default
            // pair and the combo text receives its default key.
            mChnlType = GetChnlType(rgCfg.chnlType, rgCfg.chnlCsd, rgCfg.chnlIp, rgCfg.chnlServerPort);

            mCtlTtTypeVal.Text = GlobalParam.dictChnlType.FirstOrDefault(x => x.Value == mChnlType).Key;

            // Virtual devices allow only one schedule type bit. Configs above version 999 allow
            // six bits, and older ones five.
            mCtlTtSchedule.TypeMask = isVirtual ? (byte)0b100000 : (CfgVersion > 999) ? (byte)0b111111 : (byte)0b11111;

            mCtlTtSchedule.SchTypeChanged += SchTypeChanged;

            mCtlTtSchedule.SetValue(rgCfg.chnlSchedule);

            ServiceInternal.FillCombobox(GlobalParam.dictModbusAddressSlave.Select(x => x.Value).ToArray(), mCtlModbusAddressSlaveVal);
            // The slave text is set only when the stored entry is among the items; otherwise the
            // combo keeps its state.
            if (mCtlModbusAddressSlaveVal.Items.Contains(GlobalParam.dictModbusAddressSlave[rgCfg.valvora_slave]))
            {
                mCtlModbusAddressSlaveVal.Text = GlobalParam.dictModbusAddressSlave[rgCfg.valvora_slave];
            }

            // Virtual devices force Modbus source 0 and ModbusIn on, and clear the analog/counter
            // and technical pooling options.
            mCtlModbusSrcVal.Text = GlobalParam.dictModbusSrc[isVirtual ? 0 : rgCfg.prxModbus.source];
            mCtlAngCntDscInVal.Checked = !isVirtual && rgCfg.prxModbus.AngCntDscIn;
            mCtlModbusInVal.Checked = isVirtual || rgCfg.prxModbus.ModbusIn;
            mCtlModbusTechVal.Checked = !isVirtual && rgCfg.prxModbus.Tech;
            mCtlModbusPeriodVal.Text = GlobalParam.dictModbusPeriod[rgCfg.prxModbus.typeSchedule];
            mCtlModbusTimeoutVal.Text = GlobalParam.dictModbusTimeout[rgCfg.prxModbus.timeout];
            mCtlModbusCntVal.Text = rgCfg.prxModbus.cntPooling.ToString();

            mCtlSendIdVal.Checked = rgCfg.chnlSendId == 1;
            mCtlSendIMEIVal.Checked = rgCfg.chnlSendIMEI == 1;
            mCtlSendRSSIVal.Checked = rgCfg.chnlSendRSSI == 1;
            mCtlRecvUserIdVal.Checked = rgCfg.chnlRecvUserId == 1;

            mCtlChnlDevIdVal.PlaceHolderText = TemplateItem ? "заводской ID" : Uid;
            mCtlChnlDevIdVal.Value = rgCfg.chnlDevId;
            mCtlChnlUserIdVal.Value = rgCfg.chnlUserId;
            mCtlUartDiagInfoEn.Checked = rgCfg.uartDiagInfoEn;
            // Outside manufacture mode the diagnostics checkbox can be switched on but not off
            // once it is loaded checked.
            mCtlUartDiagInfoEn.Enabled = Settings.Manufacture || !mCtlUartDiagInfoEn.Checked;
            

            // External device control is loaded only when AAA, BB and HH support it; otherwise it
            // is shown cleared.
            if (GlobalParam.UartExtDevCtlSupply(AAA, BB, HH))
            {
                mCtlUartExtDevCtlEn.Checked = rgCfg.uartExtCtlEn;
            }
            else
            {
                mCtlUartExtDevCtlEn.Checked = false;
            }

            RgFillSplitterInterface(AAA, HH);
            // An unknown splitter value is reset to 0 in the config itself, so the dictionary
            // lookups below always find a key.
            if (!GlobalParam.dictSplitterInterface.ContainsKey(rgCfg.splitter))
            {
                rgCfg.splitter = 0;
            }
            if (mCtlSplitterInterfaceVal.Items.Contains(GlobalParam.dictSplitterInterface[rgCfg.splitter]))
            {
                mCtlSplitterInterfaceVal.Text = GlobalParam.dictSplitterInterface[rgCfg.splitter];
            }

            // The protocol list is rebuilt for the loaded channel type and slave selection before
            // the stored protocol is selected and mapped back to its id.
            RgSetProtocolData1(mCtlModbusAddressSlaveVal.SelectedIndex, mChnlType);
            mCtlTtProtocol.Text = GlobalParam.dictProtocolType[rgCfg.chnlProtocol];
            mProtocol = GlobalParam.GetDictId(mCtlTtProtocol.Text, GlobalParam.dictProtocolType);

            // IPs are stored as integers and turned into bytes with BitConverter, so byte order
            // follows the machine: on little-endian hardware 0x0100A8C0 becomes 192.168.0.1.
            mCtlTtDeviceAddrIp.SetAddressBytes(BitConverter.GetBytes(rgCfg.chnlDeviceIp));
            mCtlTtDevicePortVal.Text = rgCfg.chnlServerPort.ToString();
            mCtlTtAddrIp.SetAddressBytes(BitConverter.GetBytes(rgCfg.chnlIp));
            mCtlTtAddrPort.Text = rgCfg.chnlPort.ToString();
            mCtlModbusServiceIpVal.SetAddressBytes(BitConverter.GetBytes(rgCfg.prxModbus.serviceIp));
            mCtlModbusServicePortVal.Text = rgCfg.prxModbus.servicePort.ToString();

            // SMS channels show the single D-phone. Other types show the A-phones joined with
            // commas, with blank entries dropped.
            mCtlCsdPhoneVal.Value = mChnlType == (int)TChnlCsd.csdSms ? rgCfg.chnlCsdPhoneD :
                string.Join(",", rgCfg.chnlCsdPhoneA.Select(x => x.value).Where(x => !string.IsNullOrEmpty(x.Trim())));
            mCtlTtTclose.Text = GlobalParam.TcloseDict.GetValue(rgCfg.chnlTimeout);
            CheckTtTclose(mCtlTtTclose, mSchType, mProtocol);

            // The channel 1 caption is kept in a field, while the channel 2 caption is written
            // straight to its label.
            mChannelGroupLbl = $"Прозрачный канал {1} ({GlobalParam.dictUartStandart[rgCfg.uartType]}-TCP{1})";
            mCtlTtChannelGroupLbl2.Text = $"Прозрачный канал {2} ({GlobalParam.dictUartStandart[rgCfg.uartType]}-TCP{2})";
            // IndexOf returns -1 for a baud rate not in sUartBaud, which leaves the combo with no
            // selection.
            mCtlUartBaudrate.SelectedIndex = Array.IndexOf(GlobalParam.sUartBaud, rgCfg.uartBaudrate);
            GlobalParam.SetUartFormat(rgCfg.uartDatabits, rgCfg.uartParity, rgCfg.uartStopbits, mCtlUartDataBits, mCtlUartParity, mCtlUartStopBits);

            RgSetProtocolData2(mCtlModbusAddressSlaveVal.SelectedIndex);
            mCtlTtProtocol2.Text = GlobalParam.dictProtocolType[rgCfg.prx[0].chnlProtocol];
            mCtlTtAddrIp2.SetAddressBytes(BitConverter.GetBytes(rgCfg.prx[0].chnlIp));
            mCtlTtAddrPort2.Text = rgCfg.prx[0].chnlPort.ToString();

            // The second channel's schedule is forced to always-on in the config before being read
            // into mSchType2.
            rgCfg.prx[0].shd.type = (byte)TMckChnlValueType.cmckvtAlwaysOn;
            mSchType2 = (ScheduleSettings.SchType)rgCfg.prx[0].shd.type;
            mCtlTtTclose2.Text = GlobalParam.TcloseDict.GetValue(rgCfg.prx[0].chnlTimeout);
            CheckTtTclose(mCtlTtTclose2, mSchType2, mProtocol2);
            mCtlUartBaudrate2.SelectedIndex = Array.IndexOf(GlobalParam.sUartBaud, rgCfg.prx[0].uartBaudrate);
            GlobalParam.SetUartFormat(rgCfg.prx[0].uartDatabits, rgCfg.prx[0].uartParity, rgCfg.prx[0].uartStopbits, mCtlUartDataBits2, mCtlUartParity2, mCtlUartStopBits2);

            // Modbus is on only when the device model supports it, the config version allows it
            // and the config enables it.
            ModbusOn = RgConfig.IsModbus(AAA, BB, HH) && GlobalParam.ModbusSupply(CfgVersion) && rgCfg.IsModbusOn();
            // The notice appears only for non-virtual configs below version 2000.
            mCtlInformation.Text = !((CfgVersion >= 2000) || isVirtual) ? "Прозрачный канал недоступен, т.к. включено цифровое устройство." : "";

            // Visibility and the modem group's enabled state are applied last, after every value
            // is loaded.
            SetControlVisible();
            
            CheckEnabledModemGroup();
        }
        #endregion
    }
}
