/*
 * Moves a device's connection settings between an RgConfig and the controls of this settings
 * panel, and keeps the dependent controls in step while the user edits them. TemplateFillUI loads
 * the panel for remote-config template mode. VerifyAndSet later writes the controls back into the
 * config. It branches on the mChnlType that TemplateFillUI derived, and it stops at the first bad
 * field with mValidatingError set. The fields mSchType, mSchType2, mProtocol, mProtocol2 and
 * CfgVersion are shared by the fill code, the close-timeout checks and the event handlers. In
 * remote-template mode, each handler compares a value with defRgCfg and sets or removes a change
 * mark on the field's label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Util;

namespace brilavio.Controls.RegSettings
{
  public partial class ConnectionSettings : UserControl, VerifyConfigInterface, CfgVersionInterface, ConnectionConfigInterface
  {
    /// <summary>
    /// The fill order matters. groupName, set first, is the prefix of VerifyAndSet's error
    /// messages. mProtocol, mProtocol2, mSchType and mSchType2 are assigned before the refresh,
    /// visibility and modem-group calls at the end, which run after every control holds its value.
    /// </summary>
    private void TemplateFillUI(RgConfig rgCfg)
    {
      // A null cfgTemplateParams counts as not a modem, so the TCP caption is used.
      groupName = (cfgTemplateParams?.IsModem ?? false) ? "Связь" : "Опрос по TCP";
      labelTabName.Text = groupName;
      // Centres the caption over the group. For example, with a group Left of 10, a group Width of
      // 200 and a label Width of 80, the label Left is 10 + (200 - 80) / 2 = 70.
      labelTabName.Left = mCtlTtTypeGroup.Left + (mCtlTtTypeGroup.Width - labelTabName.Width) / 2;

      mCtlTtTypeVal.Items.Clear();
      // The combo lists the keys of dictChnlType. The channel type is shown by finding the key
      // whose value equals mChnlType; when no entry matches, FirstOrDefault yields the default
      // pair and its default key.
      mCtlTtTypeVal.Items.AddRange(GlobalParam.dictChnlType.Select(x => x.Key).ToArray());

      //Schedule
      mSchType = (ScheduleSettings.SchType)rgCfg.chnlSchedule.type;

      // mChnlType is worked out from four config fields. VerifyAndSet's switch later decides which
      // fields to save from this value.
      mChnlType = GetChnlType(rgCfg.chnlType, rgCfg.chnlCsd, rgCfg.chnlIp, rgCfg.chnlServerPort);
      //Тип подключения
      mCtlTtTypeVal.Text = GlobalParam.dictChnlType.FirstOrDefault(x => x.Value == mChnlType).Key;

      ServiceInternal.FillCombobox((from val in GlobalParam.dictModbusAddressSlave select val.Value).ToArray(), mCtlModbusAddressSlaveVal);
      // The slave address text is set only when its label is one of the items that were just
      // filled into the combo.
      if (mCtlModbusAddressSlaveVal.Items.Contains(GlobalParam.dictModbusAddressSlave[rgCfg.valvora_slave]))
        mCtlModbusAddressSlaveVal.Text = GlobalParam.dictModbusAddressSlave[rgCfg.valvora_slave];

      mCtlModbusSrcVal.Text = GlobalParam.dictModbusSrc[rgCfg.prxModbus.source];
      mCtlAngCntDscInVal.Checked = rgCfg.prxModbus.AngCntDscIn;
      mCtlModbusInVal.Checked = rgCfg.prxModbus.ModbusIn;
      mCtlModbusTechVal.Checked = rgCfg.prxModbus.Tech;

      mCtlModbusPeriodVal.Text = GlobalParam.dictModbusPeriod[rgCfg.prxModbus.typeSchedule];
      mCtlModbusTimeoutVal.Text = GlobalParam.dictModbusTimeout[rgCfg.prxModbus.timeout];
      mCtlModbusCntVal.Text = rgCfg.prxModbus.cntPooling.ToString();

      // A flag shows as checked only when it is exactly 1. VerifyAndSet writes back 1 or 0, so any
      // other stored value is saved as 0.
      mCtlSendIdVal.Checked = rgCfg.chnlSendId == 1;
      mCtlSendIMEIVal.Checked = rgCfg.chnlSendIMEI == 1;
      mCtlSendRSSIVal.Checked = rgCfg.chnlSendRSSI == 1;
      mCtlRecvUserIdVal.Checked = rgCfg.chnlRecvUserId == 1;
      mCtlChnlDevIdVal.Value = "";
      mCtlChnlUserIdVal.Value = rgCfg.chnlUserId;

      // In template mode the diagnostic option is forced on and locked. VerifyAndSet copies
      // Checked into uartDiagInfoEn.
      mCtlUartDiagInfoEn.Checked = true;
      mCtlUartDiagInfoEn.Enabled = false;

      mCtlUartExtDevCtlEn.Checked = rgCfg.uartExtCtlEn;

      TemplateFillSplitterInterface();
      if (mCtlSplitterInterfaceVal.Items.Contains(GlobalParam.dictSplitterInterface[rgCfg.splitter]))
        mCtlSplitterInterfaceVal.Text = GlobalParam.dictSplitterInterface[rgCfg.splitter];

      // GetBytes and the ToInt32 calls in VerifyAndSet use the same byte order, so an address
      // round-trips unchanged. For example, 0x0100007F gives the bytes 7F 00 00 01 on a
      // little-endian machine and reads back as the same int.
      mCtlTtDeviceAddrIp.SetAddressBytes(BitConverter.GetBytes(rgCfg.chnlDeviceIp));
      mCtlTtDevicePortVal.Text = rgCfg.chnlServerPort.ToString();

      mCtlTtAddrIp.SetAddressBytes(BitConverter.GetBytes(rgCfg.chnlIp));
      mCtlTtAddrPort.Text = rgCfg.chnlPort.ToString();

      mCtlModbusServiceIpVal.SetAddressBytes(BitConverter.GetBytes(rgCfg.prxModbus.serviceIp));
      mCtlModbusServicePortVal.Text = rgCfg.prxModbus.servicePort.ToString();

      // Type 6 keeps a single phone in chnlCsdPhoneD. The other types show every entry of
      // chnlCsdPhoneA joined by commas, for example "111,222". VerifyAndSet splits the text back
      // with CheckGroupPhone.
      mCtlCsdPhoneVal.Value = (mChnlType == 6) ? rgCfg.chnlCsdPhoneD : string.Join(",", from x in rgCfg.chnlCsdPhoneA select x.value);

      mCtlTtSchedule.TypeMask = 0x3F;
      // The handler updates the schedule types and the close-timeout combos whenever the user
      // picks another schedule type.
      mCtlTtSchedule.SchTypeChanged += SchTypeChanged;
      mCtlTtSchedule.SetValue(rgCfg.chnlSchedule);
      mCtlTtTclose.Text = GlobalParam.TcloseDict.GetValue(rgCfg.chnlTimeout);

      //Протоколы
      TemplateSetProtocolData();
      mCtlTtProtocol.Text = GlobalParam.dictProtocolType[rgCfg.chnlProtocol];
      // mProtocol is read back from the text that is now shown, so it always matches the combo
      // rather than the raw config byte.
      mProtocol = GlobalParam.GetDictId(mCtlTtProtocol.Text, GlobalParam.dictProtocolType);

      //Прозрачный канал
      mCtlTtChannelGroupLbl.Text = "Прозрачный канал 1";
      mCtlTtChannelGroupLbl2.Text = "Прозрачный канал 2";

      // If the stored baud rate is not in sUartBaud, IndexOf returns -1 and the combo is left with
      // no selection.
      mCtlUartBaudrate.SelectedIndex = Array.IndexOf(GlobalParam.sUartBaud, rgCfg.uartBaudrate);
      GlobalParam.SetUartFormat(rgCfg.uartDatabits, rgCfg.uartParity, rgCfg.uartStopbits, mCtlUartDataBits, mCtlUartParity, mCtlUartStopBits);

      mCtlTtProtocol2.Text = GlobalParam.dictProtocolType[rgCfg.prx[0].chnlProtocol];
      mProtocol2 = GlobalParam.GetDictId(mCtlTtProtocol2.Text, GlobalParam.dictProtocolType);
      mCtlTtAddrIp2.SetAddressBytes(BitConverter.GetBytes(rgCfg.prx[0].chnlIp));
      mCtlTtAddrPort2.Text = rgCfg.prx[0].chnlPort.ToString();

      //По нерегламентному расписанию
      rgCfg.prx[0].shd.type = 5;
      mSchType2 = (ScheduleSettings.SchType)rgCfg.prx[0].shd.type;

      mCtlTtTclose2.Text = GlobalParam.TcloseDict.GetValue(rgCfg.prx[0].chnlTimeout);

      mCtlUartBaudrate2.SelectedIndex = Array.IndexOf(GlobalParam.sUartBaud, rgCfg.prx[0].uartBaudrate);
      GlobalParam.SetUartFormat(rgCfg.prx[0].uartDatabits, rgCfg.prx[0].uartParity, rgCfg.prx[0].uartStopbits, mCtlUartDataBits2, mCtlUartParity2, mCtlUartStopBits2);

      // These steps run after every control is filled, so they see the final values.
      GetValueCfgTemplateParams();

      RefreshTemplateUI();
      SetTemplateControlVisible();
      CheckEnabledModemGroup();
    }

    /// <summary>
    /// Applies the fixed layout used in template mode. Every flag is a constant, and the flags
    /// decide which groups are shown and how UpdateCtlTopPos stacks them.
    /// </summary>
    private void SetTemplateControlVisible()
    {
      //Тип подключения
      mCtlTtTypeGroup.Visible = true;
      bool typePanel = true;
      mCtlTtTypePanel.Visible = typePanel;
      bool schedule = true;
      mCtlTtSchedule.Visible = schedule;
      mCtlTtSchedule.Enabled = true;

      //Данные Modbus
      bool proxyModbus = true;
      bool tcpSlave = true;
      bool ft3Master = true;
      mCtlModbusGroup.Visible = proxyModbus;
      mCtlModbusGroupLbl.Visible = proxyModbus;
      mCtlModbusPoolingSettPanel.Visible = proxyModbus;
      mCtlTtProtocol2.Enabled = proxyModbus;
      mCtlTtProtocolLbl2.Enabled = proxyModbus;
      //Connection-diag-uart
      bool diagUartSet = false;
      mCtlSplitterPanel.Visible = diagUartSet;

      //Управление доп.устройствами
      bool uartExtCtrl = false;
      mCtlUartExtDevCtlPanel.Visible = uartExtCtrl;

      //Общие параметры: ID устройства, отсылать ID, отсылать IMEI, отсылать уровень сигнала GSM, Пользовательский ID
      bool common = true;
      //Отсылать идентификатор
      bool sendId = true;
      mCtlTtDeviceAddrIpLbl.Visible = sendId;
      mCtlTtDevicePortVal.Visible = sendId;
      // The device IP box is hidden, but its label stays visible and is retitled to name the port.
      // This leaves only the port field on that row.
      mCtlTtDeviceAddrIp.Visible = false;
      mCtlTtDeviceAddrIpLbl.Text = "Порт устройства";
      //Канал
      bool tcpIp = true;
      mCtlTtAddrLbl.Visible = tcpIp;
      mCtlTtAddrIp.Visible = tcpIp;
      mCtlTtAddrPort.Visible = tcpIp;


      bool proxyModbusTcpSett = false;
        mCtlModbusServiceAddrCaptionLbl.Visible = proxyModbusTcpSett;
        mCtlModbusServiceAddrLbl.Visible = proxyModbusTcpSett;
        mCtlModbusServiceIpVal.Visible = proxyModbusTcpSett;
        mCtlModbusServicePortVal.Visible = proxyModbusTcpSett;

        //CSD
        bool csdPhone = false;
        mCtlCsdPhoneLbl.Visible = csdPhone;
        mCtlCsdPhoneVal.Visible = csdPhone;

        //Канал #1
        bool modemGroup = true;
        mCtlTtModemGroup.Visible = modemGroup;
        bool firstChannel = true;
        bool secondChannel = true;
        mCtlTtChannelGroup.Visible = firstChannel;
        // The second channel group is shown only when the first one is also shown.
        mCtlTtChannelGroup2.Visible = firstChannel && secondChannel;

        //Настройки прозрачного UART #1
        bool channelUart1 = false;
        mCtlUartGroup.Visible = channelUart1;
        //Настройки прозрачного UART #2
        bool channelUart2 = false;
        mCtlUartGroup2.Visible = channelUart2;

      bool top = true;
      bool top1 = true;
      bool top2 = true;
      bool top3 = true;
      // The bools are passed by position, so this order must match UpdateCtlTopPos's parameter
      // list. Swapping two of them moves the wrong panel without any compile error.
      UpdateCtlTopPos(schedule, common, proxyModbus, tcpSlave, ft3Master, top, top1, top2, firstChannel, secondChannel, typePanel, sendId,
        tcpIp, csdPhone, modemGroup, diagUartSet, channelUart2, uartExtCtrl, proxyModbusTcpSett, top3);
    }

    /// <summary>
    /// Channel 2 is reset to Always on every change. Each close-timeout combo gets a fixed value
    /// only when its own schedule is Always. Visibility is then refreshed through the template
    /// layout or the normal layout, depending on the mode.
    /// </summary>
    private void SchTypeChanged(ScheduleSettings.SchType newSchType)
    {
      mSchType = newSchType;
      mSchType2 = ScheduleSettings.SchType.Always;
      CheckTtTclose(mCtlTtTclose, mSchType, mProtocol, mSchType == ScheduleSettings.SchType.Always);
      CheckTtTclose(mCtlTtTclose2, mSchType2, mProtocol2, mSchType2 == ScheduleSettings.SchType.Always);
      if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
        SetTemplateControlVisible();
      else
        SetControlVisible();
    }

    /// <summary>
    /// When TotsDisabled holds, the combo is locked to a fixed key: 180 from CfgVersion 65 on, and
    /// 30 below that. Otherwise the combo is editable. With bSetFixedValue and a version of at
    /// least 65 it is reset to 180; below 65 its text is left as it is. For example, CfgVersion 64
    /// with TotsDisabled true shows 30 and is disabled.
    /// </summary>
    private void CheckTtTclose(ComboBox obj, ScheduleSettings.SchType schType, int protocol, bool bSetFixedValue = false)
    {
      if (GlobalParam.TotsDisabled(schType, protocol))
      {
        obj.Text = GlobalParam.TcloseDict.GetValue(CfgVersion >= 65 ? 180 : 30);
        obj.Enabled = false;
      }
      else
      {
        if (bSetFixedValue && (CfgVersion >= 65))
          obj.Text = GlobalParam.TcloseDict.GetValue(180);
        obj.Enabled = true;
      }
    }

    /// <summary>
    /// Returns false at the first invalid field and sets mValidatingError. Because rgCfg is passed
    /// by ref, the fields written before that point stay changed. The ss argument, not CfgVersion,
    /// chooses between 180 and 30 for the timeouts near the end.
    /// </summary>
    public bool VerifyAndSet(ref RgConfig rgCfg, int ss, bool isSaving)
    {
      // For a virtual terminal outside remote-template mode, the Modbus options below are forced:
      // source 0, Modbus input on, and analog and tech options off. The checkboxes are ignored.
      bool virtualTerminal = RgConfig.IsVirtual(AAA, BB) && !cfgTemplateParams.IsRemoteCfgTemplate;

      rgCfg.uartDiagInfoEn = mCtlUartDiagInfoEn.Checked;
      rgCfg.splitter = (byte)GlobalParam.dictSplitterInterface.GetKey(mCtlSplitterInterfaceVal.Text);
      rgCfg.valvora_slave = (byte)GlobalParam.dictModbusAddressSlave.GetKey(mCtlModbusAddressSlaveVal.Text);
      rgCfg.prxModbus.source = virtualTerminal ? 0 : GlobalParam.dictModbusSrc.GetKey(mCtlModbusSrcVal.Text);
      rgCfg.prxModbus.AngCntDscIn = !virtualTerminal && mCtlAngCntDscInVal.Checked;
      rgCfg.prxModbus.ModbusIn = virtualTerminal || mCtlModbusInVal.Checked;
      rgCfg.prxModbus.Tech = !virtualTerminal && mCtlModbusTechVal.Checked;
      rgCfg.prxModbus.typeSchedule = GlobalParam.dictModbusPeriod.GetKey(mCtlModbusPeriodVal.Text);
      rgCfg.prxModbus.timeout = GlobalParam.dictModbusTimeout.GetKey(mCtlModbusTimeoutVal.Text);
      rgCfg.prxModbus.cntPooling = int.Parse(mCtlModbusCntVal.Text);

      // Both protocols are read here, before the switch. Some branches then override them with 0,
      // so this order must be kept.
      rgCfg.chnlProtocol = (byte)GlobalParam.GetDictId(mCtlTtProtocol.Text, GlobalParam.dictProtocolType);
      rgCfg.prx[0].chnlProtocol = (byte)GlobalParam.GetDictId(mCtlTtProtocol2.Text, GlobalParam.dictProtocolType);

      switch (mChnlType)
      {
        // Saves the device address and port for channel 1. Channel 2's IP and port are cleared.
        case 1:
          rgCfg.chnlCsd = 0;
          rgCfg.chnlType = 1;
          rgCfg.chnlSchedule = mCtlTtSchedule.GetValue();
          rgCfg.chnlDeviceIp = BitConverter.ToInt32(mCtlTtDeviceAddrIp.GetAddressBytes(), 0);
          // TryParse rejects text outside 0..65535; for example, "70000" fails and the method
          // returns false.
          if (!ushort.TryParse(mCtlTtDevicePortVal.Text, out rgCfg.chnlServerPort))
          {
            mValidatingError = $"{groupName}. Неверный формат TCP порта устройства канала #1";
            return false;
          }
          rgCfg.prx[0].chnlIp = 0;
          rgCfg.prx[0].chnlPort = 0;

          rgCfg.prx[0].shd.type = 5;
          break;

        case 2:
          rgCfg.chnlCsd = 2;
          rgCfg.chnlType = 0;
          rgCfg.valvora_slave = 0;
          rgCfg.chnlProtocol = 0;
          rgCfg.prx[0].chnlProtocol = 0;

          // The schedule is forced to Always, and the same assignment also updates mSchType so the
          // panel stays in step with what is saved.
          var ttSchedule = mCtlTtSchedule.GetValue();
          ttSchedule.type = (byte)(mSchType = ScheduleSettings.SchType.Always);
          rgCfg.chnlIp = 0;
          rgCfg.chnlPort = 0;
          rgCfg.chnlSchedule = ttSchedule;
          rgCfg.prx[0].chnlIp = 0;
          rgCfg.prx[0].chnlPort = 0;
          rgCfg.prx[0].shd.type = 5;

          // CheckGroupPhone returns a tuple: whether the input is valid, an error text, and the
          // split numbers.
          var mdmCSD = GlobalParam.CheckGroupPhone(groupName, "CSD", mCtlCsdPhoneVal.Value);
          if (!mdmCSD.Item1)
          {
            mValidatingError = mdmCSD.Item2;
            return false;
          }

          // Slot i of chnlCsdPhoneA gets the i-th number, and extra slots are cleared. For
          // example, with three slots and two numbers, slots 0 and 1 are filled and slot 2 is
          // cleared.
          for (int i = 0; i < rgCfg.chnlCsdPhoneA.Length; i++)
            rgCfg.chnlCsdPhoneA[i].value = (mdmCSD.Item3.Length > i) ? mdmCSD.Item3[i] : "";
          break;

        case 3:
          rgCfg.chnlCsd = 2;
          rgCfg.chnlType = 0;

          var mdmCSD_TCP = mCtlTtSchedule.GetValue();
          mdmCSD_TCP.type = (byte)(mSchType = ScheduleSettings.SchType.Always);
          rgCfg.chnlSchedule = mdmCSD_TCP;

          rgCfg.prx[0].shd.type = 5;
          int addrIp = BitConverter.ToInt32(mCtlTtAddrIp.GetAddressBytes(), 0);
          int addrIp2 = BitConverter.ToInt32(mCtlTtAddrIp2.GetAddressBytes(), 0);
          // A channel 1 IP of zero is refused before the port is checked.
          if (addrIp == 0)
          {
            mValidatingError = $"{groupName}. Необходимо задать IP адрес ПО/службы  канала #1";
            return false;
          }
          rgCfg.chnlIp = addrIp;
          if (!ushort.TryParse(mCtlTtAddrPort.Text, out rgCfg.chnlPort))
          {
            mValidatingError = $"{groupName}. Неверный формат TCP порта ПО/службы канала #1";
            return false;
          }
          rgCfg.prx[0].chnlIp = 0;
          rgCfg.prx[0].chnlPort = 0;

          var mdmCSD_PPP = GlobalParam.CheckGroupPhone(groupName, "CSD", mCtlCsdPhoneVal.Value);
          if (!mdmCSD_PPP.Item1)
          {
            mValidatingError = mdmCSD_PPP.Item2;
            return false;
          }

          for (int i = 0; i < rgCfg.chnlCsdPhoneA.Length; i++)
            rgCfg.chnlCsdPhoneA[i].value = (mdmCSD_PPP.Item3.Length > i) ? mdmCSD_PPP.Item3[i] : "";
          break;

        case 4:
          rgCfg.chnlCsd = 2;
          rgCfg.chnlType = 1;

          var mdmTCP = mCtlTtSchedule.GetValue();
          mdmTCP.type = (byte)(mSchType = ScheduleSettings.SchType.Always);
          rgCfg.chnlSchedule = mdmTCP;
          rgCfg.prx[0].shd.type = 5;

          // The port must parse and must also be non-zero. For example, "0" parses but is rejected
          // by the next check.
          if (!ushort.TryParse(mCtlTtDevicePortVal.Text, out rgCfg.chnlServerPort))
          {
            mValidatingError = $"{groupName}. Неверный формат TCP порта устройства канала #1";
            return false;
          }
          int port = BitConverter.ToInt32(mCtlTtDeviceAddrIp.GetAddressBytes(), 0);
          if (rgCfg.chnlServerPort == 0)
          {
            mValidatingError = $"{groupName}. Необходимо задать порт устройства канала #1";
            return false;
          }
          rgCfg.chnlDeviceIp = port;
          rgCfg.prx[0].chnlIp = 0;
          rgCfg.prx[0].chnlPort = 0;

          var mdmTCP_PPP = GlobalParam.CheckGroupPhone(groupName, "CSD", mCtlCsdPhoneVal.Value);
          if (!mdmTCP_PPP.Item1)
          {
            mValidatingError = mdmTCP_PPP.Item2;
            return false;
          }

          for (int i = 0; i < rgCfg.chnlCsdPhoneA.Length; i++)
            rgCfg.chnlCsdPhoneA[i].value = (mdmTCP_PPP.Item3.Length > i) ? mdmTCP_PPP.Item3[i] : "";
          break;

        case 5:
          // This branch clears the addresses and protocols and forces the schedule to Always, but
          // it has no phone list to check.
          rgCfg.chnlCsd = 3;
          rgCfg.chnlType = 0;
          rgCfg.valvora_slave = 0;
          rgCfg.chnlProtocol = 0;
          rgCfg.prx[0].chnlProtocol = 0;

          var uartRBT = mCtlTtSchedule.GetValue();
          uartRBT.type = (byte)(mSchType = ScheduleSettings.SchType.Always);
          rgCfg.chnlIp = 0;
          rgCfg.chnlPort = 0;
          rgCfg.chnlSchedule = uartRBT;
          rgCfg.prx[0].chnlIp = 0;
          rgCfg.prx[0].chnlPort = 0;
          rgCfg.prx[0].shd.type = 5;
          break;

        case 6:
          rgCfg.chnlCsd = 1;
          rgCfg.chnlType = 0;
          rgCfg.valvora_slave = 0;
          rgCfg.chnlProtocol = 0;
          rgCfg.prx[0].chnlProtocol = 0;

          var uartTCP = mCtlTtSchedule.GetValue();
          uartTCP.type = (byte)(mSchType = ScheduleSettings.SchType.Always);
          rgCfg.chnlIp = 0;
          rgCfg.chnlPort = 0;
          rgCfg.chnlSchedule = uartTCP;
          rgCfg.prx[0].chnlIp = 0;
          rgCfg.prx[0].chnlPort = 0;
          rgCfg.prx[0].shd.type = 5;

          var uartTCP_PPP = GlobalParam.CheckGroupPhone(groupName, "CSD", mCtlCsdPhoneVal.Value);
          if (!uartTCP_PPP.Item1)
          {
            mValidatingError = uartTCP_PPP.Item2;
            return false;
          }
          // Only the first number is kept, in chnlCsdPhoneD. This matches TemplateFillUI, which
          // shows chnlCsdPhoneD for type 6.
          rgCfg.chnlCsdPhoneD = (uartTCP_PPP.Item3.Length > 0) ? uartTCP_PPP.Item3[0] : "";
          break;

        default:
          rgCfg.chnlCsd = 0;
          rgCfg.chnlType = 0;
          rgCfg.chnlSchedule = mCtlTtSchedule.GetValue();
          rgCfg.chnlIp = BitConverter.ToInt32(mCtlTtAddrIp.GetAddressBytes(), 0);
          if (!ushort.TryParse(mCtlTtAddrPort.Text, out rgCfg.chnlPort))
          {
            mValidatingError = $"{groupName}. Неверный формат TCP порта канала #1";
            return false;
          }

          // Channel 2's address is kept in two cases. The first is a schedule type of 5 together
          // with either HH of at least 20 with CfgVersion above 999, or Is_4Dx(AAA). The second is
          // remote-template mode, which always keeps it. In every other case channel 2's IP and
          // port are cleared.
          var edx = (rgCfg.chnlSchedule.type == 5 && ((HH >= 20 && CfgVersion > 999) || RgConfig.Is_4Dx(AAA))) || cfgTemplateParams.IsRemoteCfgTemplate;
          if (!edx)
          {
            rgCfg.prx[0].chnlIp = 0;
            rgCfg.prx[0].chnlPort = 0;
          }
          else {
            rgCfg.prx[0].chnlIp = BitConverter.ToInt32(mCtlTtAddrIp2.GetAddressBytes(), 0);
            if (!ushort.TryParse(mCtlTtAddrPort2.Text, out rgCfg.prx[0].chnlPort))
            {
              mValidatingError = $"{groupName}. Неверный формат TCP порта канала #2";
              return false;
            }
          }

          rgCfg.prx[0].shd.type = 5;

          // The Modbus service address is saved only for protocol value 3; for other protocols the
          // stored service fields are left untouched.
          if (rgCfg.chnlProtocol == 3)
          {
            if (!ushort.TryParse(mCtlModbusServicePortVal.Text, out rgCfg.prxModbus.servicePort))
            {
              mValidatingError = $"{groupName}. Неверный формат TCP порта подключения Modbus Service к службе данных";
              return false;
            }
            rgCfg.prxModbus.serviceIp = BitConverter.ToInt32(mCtlModbusServiceIpVal.GetAddressBytes(), 0);
          }
          break;
      }

      // This check runs after the switch, so it uses the protocol value as the branch left it.
      if ((rgCfg.chnlProtocol == 4) && mCtlRecvUserIdVal.Checked && string.IsNullOrEmpty(mCtlChnlUserIdVal.Value))
      {
        mValidatingError = $"{groupName}. Требуется заполнить поле '{mCtlRecvUserIdLbl.Text}'";
        return false;
      }

      rgCfg.chnlSendId = (byte)(mCtlSendIdVal.Checked ? 1 : 0);
      rgCfg.chnlSendIMEI = (byte)(mCtlSendIMEIVal.Checked ? 1 : 0);
      rgCfg.chnlSendRSSI = (byte)(mCtlSendRSSIVal.Checked ? 1 : 0);
      rgCfg.chnlRecvUserId = (byte)(mCtlRecvUserIdVal.Checked ? 1 : 0);
      var devId = mCtlChnlDevIdVal.Value;
      // When this is not a template item, sending the ID is checked and the field is blank, Uid is
      // saved as the device ID instead.
      if (!TemplateItem && mCtlSendIdVal.Checked && string.IsNullOrEmpty(devId))
        devId = Uid;
      rgCfg.chnlDevId = devId;
      rgCfg.chnlUserId = mCtlChnlUserIdVal.Value;
      // This follows the rule in CheckTtTclose, using the saved schedule and protocol but with ss
      // as the version threshold. If the timeout is disabled, 180 (ss of 65 or more) or 30 is
      // stored; otherwise the key of the chosen text is stored.
      rgCfg.chnlTimeout = (GlobalParam.TotsDisabled((ScheduleSettings.SchType)rgCfg.chnlSchedule.type, rgCfg.chnlProtocol))
        ? (ss >= 65 ? (ushort)180 : (ushort)30)
        : (ushort)GlobalParam.TcloseDict.GetKey(mCtlTtTclose.Text);
      rgCfg.uartBaudrate = int.Parse(mCtlUartBaudrate.Text);
      // The data bits are the combo index plus 6; for example, index 2 saves 8. The stop bits are
      // 1 for index 0 and 3 for any other index.
      rgCfg.uartDatabits = (byte)(mCtlUartDataBits.SelectedIndex + 6);
      rgCfg.uartParity = (byte)Array.IndexOf(GlobalParam.sUartParity, mCtlUartParity.Text);
      rgCfg.uartStopbits = (byte)((mCtlUartStopBits.SelectedIndex == 0) ? 1 : 3);
      rgCfg.uartExtCtlEn = mCtlUartExtDevCtlEn.Checked;

      // Every branch above set prx[0].shd.type to 5, so this decision depends only on that type
      // and on channel 2's protocol.
      rgCfg.prx[0].chnlTimeout = GlobalParam.TotsDisabled((ScheduleSettings.SchType)rgCfg.prx[0].shd.type, rgCfg.prx[0].chnlProtocol)
        ? (ss >= 65 ? (ushort)180 : (ushort)30)
        : (ushort)GlobalParam.TcloseDict.GetKey(mCtlTtTclose2.Text);
      rgCfg.prx[0].uartBaudrate = int.Parse(mCtlUartBaudrate2.Text);
      rgCfg.prx[0].uartDatabits = (byte)(mCtlUartDataBits2.SelectedIndex + 6);
      rgCfg.prx[0].uartParity = (byte)Array.IndexOf(GlobalParam.sUartParity, mCtlUartParity2.Text);
      rgCfg.prx[0].uartStopbits = (byte)((mCtlUartStopBits2.SelectedIndex == 0) ? 1 : 3);

      return true;
    }

    private void mCtlUartDataBits_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The parity list is rebuilt from the mask for the selected data-bits index, so it offers
      // only the parities allowed for that width.
      ServiceInternal.FillComboBox(mCtlUartParity, GlobalParam.sUartParity, GlobalParam.sDBitsParityMask[mCtlUartDataBits.SelectedIndex]);
    }

    private void mCtlUartDataBits2_SelectedIndexChanged(object sender, EventArgs e)
    {
      ServiceInternal.FillComboBox(mCtlUartParity2, GlobalParam.sUartParity, GlobalParam.sDBitsParityMask[mCtlUartDataBits2.SelectedIndex]);
    }

    /// <summary>
    /// In normal mode, the close timeout is rechecked, channel 2 copies the protocol when the slave
    /// key is 0, and visibility is refreshed. In template mode, once inited, the label is marked
    /// only while the protocol differs from defRgCfg.
    /// </summary>
    private void mCtlTtProtocol_SelectedIndexChanged(object sender, EventArgs e)
    {
      mProtocol = GlobalParam.GetDictId(mCtlTtProtocol.Text, GlobalParam.dictProtocolType);
      if (!(cfgTemplateParams?.IsRemoteCfgTemplate ?? false))
      {
        byte ancom_slave = (byte)GlobalParam.dictModbusAddressSlave.GetKey(mCtlModbusAddressSlaveVal.Text);
        CheckTtTclose(mCtlTtTclose, mSchType, mProtocol, false);
        if (ancom_slave == 0)
        {
          SetTtProtocol2(mCtlTtProtocol.Text);
          CheckTtTclose(mCtlTtTclose2, mSchType2, mProtocol2, false);
        }
        SetControlVisible();
      }
      if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
      {
        if (defRgCfg.chnlProtocol != mProtocol)
          ChangeStateCfgTemplateParams(mCtlTtProtocolLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
        else
          ChangeStateCfgTemplateParams(mCtlTtProtocolLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
      }
    }

    /// <summary>
    /// Channel 2 is not overwritten when proxy Modbus is supported and a slave address above index
    /// 0 is chosen. mProtocol2 is re-read from the combo in every case, so it matches what is
    /// shown.
    /// </summary>
    private void SetTtProtocol2(string value)
    {
      bool poll281 = GlobalParam.IsProxyModbusSupply(Uid, CfgVersion);
      bool TCPMaster = (mCtlModbusAddressSlaveVal.SelectedIndex > 0);

      if (!((poll281) && (TCPMaster)))
        mCtlTtProtocol2.Text = value;

      mProtocol2 = GlobalParam.GetDictId(mCtlTtProtocol2.Text, GlobalParam.dictProtocolType);
    }

    public void UpdateCfgVersion(int newVersion)
    {
      // The version is stored even before inited, so the values computed later see it. The refresh
      // below is skipped until init is done, and it is always skipped in template mode.
      CfgVersion = newVersion;
      if (!inited) return;
      if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
        return;

      byte ancom_slave = (byte)GlobalParam.dictModbusAddressSlave.GetKey(mCtlModbusAddressSlaveVal.Text);
      RgSetProtocolData1(ancom_slave, mChnlType);

      // The mask depends on the version: 1000 gives 0x3F and 999 gives 0x1F.
      mCtlTtSchedule.TypeMask = (CfgVersion > 999) ? (byte)0x3F : (byte)0x1F;

      ModbusOn = RgConfig.IsModbus(AAA, BB, HH) && GlobalParam.ModbusSupply(CfgVersion) && mRgCfg.IsModbusOn();
      // Passing true resets each editable close-timeout combo to 180 when the version is at least
      // 65.
      CheckTtTclose(mCtlTtTclose, mSchType, mProtocol, true);
      CheckTtTclose(mCtlTtTclose2, mSchType2, mProtocol2, true);
      RgFillSplitterInterface(AAA, HH);
      SetControlVisible();
    }

    private void mCtlUartDiagInfoEn_CheckedChanged(object sender, EventArgs e)
    {
      if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
      {
        if (defRgCfg.uartDiagInfoEn != mCtlUartDiagInfoEn.Checked)
          ChangeStateCfgTemplateParams(mCtlUartDiagInfoEnLabel, RemoteCfgTemplateParams.TypeChangeState.Set);
        else
          ChangeStateCfgTemplateParams(mCtlUartDiagInfoEnLabel, RemoteCfgTemplateParams.TypeChangeState.Remove);
      }
      else
        mCtlUartDiagInfoEn.Enabled = Settings.Manufacture || !mCtlUartDiagInfoEn.Checked;
    }

    private void mCtlTtAddrIp_Leave(object sender, EventArgs e)
    {
      if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
      {
        // If the port text does not parse, the mark is left as it is and the IP is not compared.
        if (!ushort.TryParse(mCtlTtAddrPort.Text, out ushort port))
          return;

        var ip = BitConverter.ToInt32(mCtlTtAddrIp.GetAddressBytes(), 0);
        // The mark is set when either the IP or the port differs from the default, and removed
        // only when both match.
        if (((defRgCfg.chnlIp != ip) || (defRgCfg.chnlPort != port)))
          ChangeStateCfgTemplateParams(mCtlTtAddrLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
        else
          ChangeStateCfgTemplateParams(mCtlTtAddrLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
      }
    }

    private void mCtlTtTclose_SelectedIndexChanged(object sender, EventArgs e)
    {
      if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
      {
        // The selected text is turned back into its key and compared with the default timeout.
        if (defRgCfg.chnlTimeout != (ushort)GlobalParam.TcloseDict.GetKey(mCtlTtTclose.Text))
          ChangeStateCfgTemplateParams(mCtlTtTcloseLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
        else
          ChangeStateCfgTemplateParams(mCtlTtTcloseLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
      }
    }

    /// <summary>
    /// Works like the channel 1 handler, comparing channel 2's address and port with
    /// defRgCfg.prx[0].
    /// </summary>
    private void mCtlTtAddrIp2_Leave(object sender, EventArgs e)
    {
      if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
      {
        if (!ushort.TryParse(mCtlTtAddrPort2.Text, out ushort port))
          return;

        var ip = BitConverter.ToInt32(mCtlTtAddrIp2.GetAddressBytes(), 0);
        if (((defRgCfg.prx[0].chnlIp != ip) || (defRgCfg.prx[0].chnlPort != port)))
          ChangeStateCfgTemplateParams(mCtlTtAddrLbl2, RemoteCfgTemplateParams.TypeChangeState.Set);
        else
          ChangeStateCfgTemplateParams(mCtlTtAddrLbl2, RemoteCfgTemplateParams.TypeChangeState.Remove);
      }
    }
  }
}
