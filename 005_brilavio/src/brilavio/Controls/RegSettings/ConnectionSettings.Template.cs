/*
 * Moves connection settings between a saved configuration template, the on-screen controls and a
 * device configuration (RgConfig). GetValueCfgTemplateParams copies each template value that is
 * present into its control, mapping stored numbers to display text through the GlobalParam tables.
 * VerifyAndSetTemplateToLogger checks the template against the device identifier and software
 * version, then copies only the active fields into rgCfg. SetControlVisible shows, hides, enables
 * and disables controls from the current mode and passes its flags to UpdateCtlTopPos for layout.
 * The methods share the control's fields: mChnlType, mSchType, mProtocol, mProtocol2, AAA, BB and
 * HH.
 */
namespace brilavio.Controls.RegSettings
{
  using System;
  using System.ComponentModel.Design;
  using System.IO.Ports;
  using System.Linq;
  using System.Windows.Forms;


  using IPAddressControlLib;
  using Util;


  public partial class ConnectionSettings : UserControl, VerifyConfigInterface, CfgVersionInterface, ConnectionConfigInterface
  {
    /// <summary>
    /// Reads from the cfgTemplateParams field, not a parameter. A key that GetValue returns as null
    /// is skipped, so its control keeps its old value. A present value that is not in the expected
    /// format makes int.Parse or bool.Parse throw, and the controls set before that keep their new
    /// values.
    /// </summary>
    private void GetValueCfgTemplateParams()
    {
      // The template stores the channel mode as an integer. The control shows the dictChnlType key
      // whose value equals that integer, which is a reverse lookup by value.
      var tmpvalue = cfgTemplateParams.GetValue("chnlType");
      if (tmpvalue != null)
      {
        int channelServerType = int.Parse(tmpvalue);
        this.mCtlTtTypeVal.Text = GlobalParam.dictChnlType.Where(x => x.Value == channelServerType).FirstOrDefault().Key;
      }
      // Writes the same control as the chnlType key above. When the template holds both keys, this
      // later one decides the text.
      tmpvalue = cfgTemplateParams.GetValue("channelServerType");
      if (tmpvalue != null)
      {
        int channelServerType = int.Parse(tmpvalue);
        this.mCtlTtTypeVal.Text = GlobalParam.dictChnlType.Where(x => x.Value == channelServerType).FirstOrDefault().Key;
      }

      // bool.Parse accepts only "True" or "False", ignoring case, so a stored "1" would throw
      // here. The modem flags further down use 1 and 0 instead.
      tmpvalue = cfgTemplateParams.GetValue("uartDiagInfo");
      if (tmpvalue != null)
        this.mCtlUartDiagInfoEn.Checked = bool.Parse(tmpvalue);

      // The stored number is an index into the GlobalParam table, and the control shows the text
      // it maps to. The next few keys follow the same pattern.
      tmpvalue = cfgTemplateParams.GetValue("splitter");
      if (tmpvalue != null)
        this.mCtlSplitterInterfaceVal.Text = GlobalParam.dictSplitterInterface[int.Parse(tmpvalue)];

      tmpvalue = cfgTemplateParams.GetValue("valvora_slave");
      if (tmpvalue != null)
        this.mCtlModbusAddressSlaveVal.Text = GlobalParam.dictModbusAddressSlave[int.Parse(tmpvalue)];

      tmpvalue = cfgTemplateParams.GetValue("prx_modbus_source");
      if (tmpvalue != null)
        this.mCtlModbusSrcVal.Text = GlobalParam.dictModbusSrc[int.Parse(tmpvalue)];

      tmpvalue = cfgTemplateParams.GetValue("prx_angcntdsc_in");
      if (tmpvalue != null)
        this.mCtlAngCntDscInVal.Checked = bool.Parse(tmpvalue);

      tmpvalue = cfgTemplateParams.GetValue("prx_modbus_in");
      if (tmpvalue != null)
        this.mCtlModbusInVal.Checked = bool.Parse(tmpvalue);

      tmpvalue = cfgTemplateParams.GetValue("prx_tech_in");
      if (tmpvalue != null)
        this.mCtlModbusTechVal.Checked = bool.Parse(tmpvalue);

      tmpvalue = cfgTemplateParams.GetValue("prx_modbus_period");
      if (tmpvalue != null)
        this.mCtlModbusPeriodVal.Text = GlobalParam.dictModbusPeriod[int.Parse(tmpvalue)];
      tmpvalue = cfgTemplateParams.GetValue("prx_modbus_timeout");
      if (tmpvalue != null)
        this.mCtlModbusTimeoutVal.Text = GlobalParam.dictModbusTimeout[int.Parse(tmpvalue)];
      tmpvalue = cfgTemplateParams.GetValue("prx_modbus_cnt_pooling");
      // The polling count is shown exactly as stored, with no table lookup.
      if (tmpvalue != null)
        this.mCtlModbusCntVal.Text = tmpvalue;

      tmpvalue = cfgTemplateParams.GetValue("chnlServerPort");
      if (tmpvalue != null)
      {
        mCtlTtDevicePortVal.Text = tmpvalue;
      }

      tmpvalue = cfgTemplateParams.GetValue("chnlDeviceIp");
      if (tmpvalue != null)
      {
        // The value has the form "first;second", and index 1 is the part after the semicolon.
        string[] strTmp = tmpvalue.Split(';');
        mCtlTtDevicePortVal.Text = strTmp[1];
      }

      tmpvalue = cfgTemplateParams.GetValue("chnlDevicePort");
      if (tmpvalue != null)
      {
        mCtlTtDevicePortVal.Text = tmpvalue;
      }

      tmpvalue = cfgTemplateParams.GetValue("chnlIp");
      if (tmpvalue != null)
      {
        string[] strTmp = tmpvalue.Split(';');
        // Index 0 is the IPv4 address packed into a signed int. BitConverter.GetBytes uses machine
        // byte order. On a little-endian machine, "16777343;80" gives the bytes 127,0,0,1 and port
        // "80".
        this.mCtlTtAddrIp.SetAddressBytes(BitConverter.GetBytes(int.Parse(strTmp[0])));
        mCtlTtAddrPort.Text = strTmp[1];
      }

      tmpvalue = cfgTemplateParams.GetValue("chnlTimeout");
      // The timeout number is mapped to display text through TcloseDict.
      if (tmpvalue != null)
        this.mCtlTtTclose.Text = GlobalParam.TcloseDict.GetValue(int.Parse(tmpvalue), false);

      tmpvalue = cfgTemplateParams.GetValue("chnlProtocol");
      if (tmpvalue != null)
      {
        mCtlTtProtocol.Text = GlobalParam.GetDictValue(int.Parse(tmpvalue), GlobalParam.dictProtocolType);
        // mProtocol is taken back from the text just shown, so it holds the table id of the
        // displayed protocol. SetControlVisible reads it to decide whether the modem group
        // appears.
        mProtocol = GlobalParam.GetDictId(mCtlTtProtocol.Text, GlobalParam.dictProtocolType);
      }

      tmpvalue = cfgTemplateParams.GetValue("prx[0].chnlIp");
      if (tmpvalue != null)
      {
        string[] strTmp = tmpvalue.Split(';');
        // Same "ip;port" layout as chnlIp, applied to the second channel, prx[0].
        this.mCtlTtAddrIp2.SetAddressBytes(BitConverter.GetBytes(int.Parse(strTmp[0])));
        mCtlTtAddrPort2.Text = strTmp[1];
      }

      tmpvalue = cfgTemplateParams.GetValue("prx[0].chnlTimeout");
      if (tmpvalue != null)
        this.mCtlTtTclose2.Text = GlobalParam.TcloseDict.GetValue(int.Parse(tmpvalue), false);

      tmpvalue = cfgTemplateParams.GetValue("prx[0].chnlProtocol");
      if (tmpvalue != null)
      {
        mCtlTtProtocol2.Text = GlobalParam.GetDictValue(int.Parse(tmpvalue), GlobalParam.dictProtocolType);
        // Feeds mProtocol2, which SetControlVisible also reads for the modem group.
        mProtocol2 = GlobalParam.GetDictId(mCtlTtProtocol2.Text, GlobalParam.dictProtocolType);
      }

      tmpvalue = cfgTemplateParams.GetValue("modemSendID");
      // Only the integer 1 ticks the box. Any other integer clears it.
      if (tmpvalue != null)
        mCtlSendIdVal.Checked = int.Parse(tmpvalue) == 1 ? true : false;

      tmpvalue = cfgTemplateParams.GetValue("modemSendIMEI");
      if (tmpvalue != null)
        mCtlSendIMEIVal.Checked = int.Parse(tmpvalue) == 1 ? true : false;

      tmpvalue = cfgTemplateParams.GetValue("modemSendRSSI");
      if (tmpvalue != null)
        mCtlSendRSSIVal.Checked = int.Parse(tmpvalue) == 1 ? true : false;

      tmpvalue = cfgTemplateParams.GetValue("modemRecvID");
      if (tmpvalue != null)
      {
        // The value has the form "userId;flag". The text before the semicolon is the user id, and
        // a flag of 1 ticks the receive box.
        string[] strTmp = tmpvalue.Split(';');
        mCtlChnlUserIdVal.Value = strTmp[0];
        mCtlRecvUserIdVal.Checked = int.Parse(strTmp[1]) == 1 ? true : false;
      }
    }

    /// <summary>
    /// Copies each active template field from templateCfg into rgCfg, checking it first against the
    /// device identifier uin and software version ss. It returns false with a message in
    /// validatingError at the first failed check. Fields copied before that failure stay changed in
    /// rgCfg. Here cfgTemplateParams is the parameter, which hides the field of the same name.
    /// </summary>
    public bool VerifyAndSetTemplateToLogger(RemoteCfgTemplateParams cfgTemplateParams, string uin, int ss, RgConfig templateCfg, RgConfig rgCfg, out string validatingError)
    {
      validatingError = "";

      // AAA, BB and HH are parts decoded from uin. They select the checks below that depend on the
      // device.
      ushort AAA = RgConfig.GetAAA(uin);
      byte BB = RgConfig.GetBB(uin);
      byte HH = RgConfig.GetHH(uin);
      var IsVirtual = RgConfig.IsVirtual(AAA, BB);


      // Runs before the ProxyOff exit, so the diagnostic flag is applied even for devices where
      // the rest is skipped.
      if (cfgTemplateParams.IsActive("uartDiagInfo"))
      {
        rgCfg.uartDiagInfoEn = true;
      }

      // For these devices the method ends with success and leaves every other rgCfg field as it
      // was.
      if (RgConfig.ProxyOff(AAA, HH))
      {
        return true;
      }

      // The checks read the mode stored in templateCfg, but the switch below applies mChnlType,
      // the mode held by this control.
      if (cfgTemplateParams.IsActive("channelServerType"))
      {
        if (templateCfg.chnlType >= 1
          && !GlobalParam.ProxyServersSupply(ss))
        {
          validatingError = string.Format(
            "{0}. {1}. \r\nДля версии ПО '{2}' недопустимый режим работы '{3}'",
            groupName, mCtlTtChannelGroupLbl.Text, ss, cfgTemplateParams.Params["channelServerType"].StrValue);
          return false;
        }
        // CSD modes are allowed only when simcom_model is 8. Any other modem model with a nonzero
        // template chnlCsd is rejected.
        if (rgCfg.simcom_model != 8
          && templateCfg.chnlCsd != 0)
        {
          validatingError = string.Format(
            "{0}. {1}. \r\nРежим '{2}' не доступен для устройства '{3}'",
            groupName, mCtlTtChannelGroupLbl.Text, cfgTemplateParams.Params["channelServerType"].StrValue, uin);
          return false;
        }

        // Each mode sets the chnlCsd/chnlType pair and clears the addresses that mode does not
        // use. For example, SMS (2) zeroes both channels' IP and port and forces protocol 0.
        // TCP/UDP (1) clears only the second channel. Unknown values fall through to GPRS/IP.
        switch (mChnlType)
        {
          case 1: // TCP/UDP
            rgCfg.chnlCsd = 0;
            rgCfg.chnlType = 1;
            rgCfg.prx[0].chnlIp = 0;
            rgCfg.prx[0].chnlPort = 0;
            rgCfg.prx[0].shd.type = 5;
            break;
          case 2: // SMS
            rgCfg.chnlCsd = 2;
            rgCfg.chnlType = 0;
            rgCfg.chnlIp = 0;
            rgCfg.chnlPort = 0;
            rgCfg.chnlSchedule.type = 5; //always
            rgCfg.chnlProtocol = 0; // ancom
            rgCfg.prx[0].chnlIp = 0;
            rgCfg.prx[0].chnlPort = 0;
            rgCfg.prx[0].shd.type = 5;
            rgCfg.prx[0].chnlProtocol = 0; // ancom
            rgCfg.valvora_slave = 0;
            break;
          case 3: // SMS + CSD
            rgCfg.chnlCsd = 2;
            rgCfg.chnlType = 0;
            rgCfg.chnlSchedule.type = 5; //always
            rgCfg.prx[0].shd.type = 5;
            rgCfg.prx[0].chnlIp = 0;
            rgCfg.prx[0].chnlPort = 0;
            break;
          case 4: // SMS + TCP/UDP
            rgCfg.chnlCsd = 2;
            rgCfg.chnlType = 1;
            rgCfg.chnlSchedule.type = 5; //always
            rgCfg.prx[0].shd.type = 5;
            break;
          case 5: // CSD/UDP
            rgCfg.chnlCsd = 3;
            rgCfg.chnlType = 0;
            rgCfg.chnlIp = 0;
            rgCfg.chnlPort = 0;
            rgCfg.chnlSchedule.type = 5; //always
            rgCfg.chnlProtocol = 0; // ancom
            rgCfg.prx[0].chnlIp = 0;
            rgCfg.prx[0].chnlPort = 0;
            rgCfg.prx[0].shd.type = 5;
            rgCfg.prx[0].chnlProtocol = 0; // ancom
            rgCfg.valvora_slave = 0;
            break;
          case 6: // CSD/IP
            rgCfg.chnlCsd = 1;
            rgCfg.chnlType = 0;
            rgCfg.chnlIp = 0;
            rgCfg.chnlPort = 0;
            rgCfg.chnlSchedule.type = 5; //always
            rgCfg.chnlProtocol = 0; // ancom
            rgCfg.prx[0].chnlIp = 0;
            rgCfg.prx[0].chnlPort = 0;
            rgCfg.prx[0].shd.type = 5;
            rgCfg.prx[0].chnlProtocol = 0; // ancom
            rgCfg.valvora_slave = 0;
            break;
          case 0: // GPRS/IP
          default:
            rgCfg.chnlCsd = 0;
            rgCfg.chnlType = 0;
            rgCfg.prx[0].shd.type = 5;
            break;
        }

        // On LTE-capable 4Dx hardware, any CSD/SMS mode (chnlCsd > 0) also sets lte_type to 1.
        if (RgConfig.Is_4Dx_LTE_Enabled(AAA, BB) && rgCfg.chnlCsd > 0)
        {
          rgCfg.lte_type = 1;
        }
      }

      // Computed from rgCfg after the switch, so all checks below follow the mode actually stored,
      // not the template.
      int tmp_chnlType = GetChnlType(rgCfg.chnlType, rgCfg.chnlCsd, rgCfg.chnlIp, rgCfg.chnlServerPort);
      if (tmp_chnlType == 0 || tmp_chnlType == 1)
      {
        // The schedule type is copied only for non-virtual devices. Period, day, weekday and time
        // below are copied whatever the device kind.
        if (cfgTemplateParams.IsActive("chnlSchType") && !IsVirtual)
        {
          // A scheduled poll (type > 0) is refused when the device has Modbus on and the version
          // is not a common version.
          if (RgConfig.IsModbus(uin) && GlobalParam.ModbusSupply(ss) && templateCfg.chnlSchedule.type > 0 && rgCfg.IsModbusOn() && !GlobalParam.IsCommonVersionSupply(ss))
          {
            validatingError = string.Format(
              "{0}. {1}. недоступен, т.к.включено цифровое устройство,\r\nнедопустимое значение расписание опроса '{2}'",
              groupName, mCtlTtTypeGroupLbl.Text, cfgTemplateParams.Params["chnlSchType"].StrValue);
            return false;
          }
          // Schedule type 5, which the switch above comments as "always", needs a common version.
          if (templateCfg.chnlSchedule.type == 5 && !GlobalParam.IsCommonVersionSupply(ss))
          {
            validatingError = string.Format(
              "{0}. {1} \r\nДля версии ПО '{2}' недопустимое значение расписания опроса '{3}'",
              groupName, mCtlTtTypeGroupLbl.Text, ss, cfgTemplateParams.Params["chnlSchType"].StrValue);
            return false;
          }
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
      }

      // A nonzero slave needs proxy Modbus support for this uin and version.
      if (cfgTemplateParams.IsActive("valvora_slave"))
      {
        if (templateCfg.valvora_slave > 0 &&
          !GlobalParam.IsProxyModbusSupply(uin, ss))
        {
          validatingError = string.Format("{0}.\r\nДля версии ПО '{1}' недопустим modbus-опрос устройства", groupName, ss);
          return false;
        }
        // In SMS (2) and CSD/IP (6) modes valvora_slave is forced to 0 whatever the template holds.
        rgCfg.valvora_slave = ((tmp_chnlType == 6) || (tmp_chnlType == 2)) ? (byte)0 : templateCfg.valvora_slave;
      }

      // The three input flags are skipped for virtual devices. Period, timeout and pooling count
      // below are copied whatever the device kind.
      if (cfgTemplateParams.IsActive("prx_angcntdsc_in") && !IsVirtual)
      {
        rgCfg.prxModbus.AngCntDscIn = templateCfg.prxModbus.AngCntDscIn;
      }
      if (cfgTemplateParams.IsActive("prx_modbus_in") && !IsVirtual)
      {
        rgCfg.prxModbus.ModbusIn = templateCfg.prxModbus.ModbusIn;
      }
      if (cfgTemplateParams.IsActive("prx_tech_in") && !IsVirtual)
      {
        rgCfg.prxModbus.Tech = templateCfg.prxModbus.Tech;
      }
      if (cfgTemplateParams.IsActive("prx_modbus_period"))
      {
        rgCfg.prxModbus.typeSchedule = templateCfg.prxModbus.typeSchedule;
      }
      if (cfgTemplateParams.IsActive("prx_modbus_timeout"))
      {
        rgCfg.prxModbus.timeout = templateCfg.prxModbus.timeout;
      }
      if (cfgTemplateParams.IsActive("prx_modbus_cnt_pooling"))
      {
        rgCfg.prxModbus.cntPooling = templateCfg.prxModbus.cntPooling;
      }

      // Device port and server address apply only in modes 0, 1, 3 and 4. In modes 2, 5 and 6 the
      // values cleared by the switch stay.
      if ((tmp_chnlType == 0 || tmp_chnlType == 1 || tmp_chnlType == 4 || tmp_chnlType == 3))
      {
        if (cfgTemplateParams.IsActive("chnlDevicePort"))
        {
          // The template key chnlDevicePort is stored in rgCfg as chnlServerPort.
          rgCfg.chnlServerPort = templateCfg.chnlServerPort;
        }
        if (cfgTemplateParams.IsActive("chnlIp"))
        {
          // One template key carries both the address and the port.
          rgCfg.chnlIp = templateCfg.chnlIp;
          rgCfg.chnlPort = templateCfg.chnlPort;
        }
      }

      if (cfgTemplateParams.IsActive("chnlTimeout"))
      {
        rgCfg.chnlTimeout = templateCfg.chnlTimeout;
      }

      if (cfgTemplateParams.IsActive("chnlProtocol") && !IsVirtual)
      {
        // With HH below 20 or a version below 2000, only protocol 0 is accepted.
        if ((HH < 20 || ss < 2000))
        {
          if (templateCfg.chnlProtocol > 0)
          {
            validatingError = string.Format(
              "{0}. {1}. \r\nДля версии ПО '{2}' недопустимое значение протокола '{3}'",
              groupName, mCtlTtTypeGroupLbl.Text, ss, cfgTemplateParams.Params["chnlProtocol"].StrValue);
            return false;
          }
        }
        rgCfg.chnlProtocol = templateCfg.chnlProtocol;
      }

      // Second channel settings apply only in mode 0 with schedule type 5, version above 999 and
      // HH of at least 20. SetControlVisible uses the same test to show the second channel group.
      if (tmp_chnlType == 0)
      {
        if (rgCfg.chnlSchedule.type == 5 && ss > 999 && HH >= 20)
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
            // Unless proxy Modbus is supported and a slave is set, the second channel must use the
            // same protocol as the main channel. rgCfg.chnlProtocol may already hold the
            // template's value from the step above.
            if (!(GlobalParam.IsProxyModbusSupply(uin, ss) && rgCfg.valvora_slave > 0))
            {
              if (templateCfg.prx[0].chnlProtocol != rgCfg.chnlProtocol)
              {
                validatingError = string.Format(
                  "{0}. {1}. \r\nДля версии ПО '{2}' недопустимое значение протокола '{3}'",
                  groupName, mCtlTtChannelGroupLbl2.Text, ss, cfgTemplateParams.Params["prx[0].chnlProtocol"].StrValue);
                return false;
              }
            }
            rgCfg.prx[0].chnlProtocol = templateCfg.prx[0].chnlProtocol;
          }
        }
      }

      if (cfgTemplateParams.IsActive("modemSendID") && !IsVirtual)
      {
        // Turning on ID sending also stores uin as the device id, so the id sent matches the
        // device being configured.
        rgCfg.chnlSendId = templateCfg.chnlSendId;
        rgCfg.chnlDevId = uin;
      }
      if (cfgTemplateParams.IsActive("modemSendIMEI") && !IsVirtual)
      {
        rgCfg.chnlSendIMEI = templateCfg.chnlSendIMEI;
      }
      if (cfgTemplateParams.IsActive("modemSendRSSI") && !IsVirtual)
      {
        rgCfg.chnlSendRSSI = templateCfg.chnlSendRSSI;
      }
      if (cfgTemplateParams.IsActive("modemRecvID") && !IsVirtual)
      {
        // With receive-user-id set to 1, an empty user id is rejected.
        if (templateCfg.chnlRecvUserId == 1 && string.IsNullOrEmpty(templateCfg.chnlUserId))
        {
          validatingError = string.Format("{0}. Требуется заполнить поле '{1}'", groupName, mCtlRecvUserIdLbl.Text);
          return false;
        }

        rgCfg.chnlRecvUserId = templateCfg.chnlRecvUserId;
        rgCfg.chnlUserId = templateCfg.chnlUserId;
      }

      return true;
    }

    /// <summary>
    /// Works out a set of visibility flags, applies them to the controls and hands them all to
    /// UpdateCtlTopPos to rearrange the layout. A virtual device gets fixed values. Other devices
    /// get values worked out from the Modbus state, version, hardware and mode.
    /// </summary>
    private void SetControlVisible()
    {
      // Uses the control's AAA and BB fields rather than values decoded from a uin.
      var IsVirtual = RgConfig.IsVirtual(AAA, BB);

      // A slave is direct when the selected slave text maps to a key above 0. Entry 0 means no
      // slave.
      bool IsDirectAngarSlave = (byte)GlobalParam.dictModbusAddressSlave.GetKey(mCtlModbusAddressSlaveVal.Text, false) > 0;
      int IsModbusSrcLocal = GlobalParam.dictModbusSrc.GetKey(mCtlModbusSrcVal.Text, false);

      bool isAvilModBusGroup;
      bool isAvailChannel2;
      bool IsAvailChannel1;
      bool ProxyServersSupply;
      bool isScheduleVisible;
      bool isUartDiagInfoVisible;
      bool isTcloseVisible;
      bool isUartExtDevCtlVisible;
      bool isSplitterVisible;
      bool isUartGroupVisible;
      bool isAngCntDscInVisible;
      bool isModbusInVisible;
      bool isTechVisible;

      // A virtual device always shows the first channel as a Modbus channel, with no schedule,
      // second channel or UART groups.
      if (IsVirtual)
      {
        isAvilModBusGroup = true;
        isAvailChannel2 = false;
        mCtlInformation.Visible = false;
        IsAvailChannel1 = true;
        mCtlTtTypeGroup.Visible = true;
        mCtlTtChannelGroupLbl.Text = "ModBus канал 1 (ModBus-TCP1)";

        ProxyServersSupply = true;
        mCtlTtTypePanel.Visible = ProxyServersSupply;
        isScheduleVisible = false;
        mCtlTtSchedule.Visible = isScheduleVisible;
        isUartExtDevCtlVisible = false;
        isSplitterVisible = false;
        isUartGroupVisible = false;
        isUartDiagInfoVisible = false;
        isTcloseVisible = true;
        isAngCntDscInVisible = false;
        isModbusInVisible = false;
        isTechVisible = false;
      }
      else
      {
        var rgSTmTls = RgConfig.Is_4Dx(AAA);

        // The channel groups appear when Modbus is off or the version is common, unless the proxy
        // is off for this hardware.
        isAvilModBusGroup = (!ModbusOn || GlobalParam.IsCommonVersionSupply(CfgVersion)) && !RgConfig.ProxyOff(AAA, HH);
        // HH >= 0x14 is the same as HH >= 20 in VerifyAndSetTemplateToLogger's second-channel
        // test. 4Dx hardware passes whatever its HH and version.
        isAvailChannel2 = mSchType == ScheduleSettings.SchType.Always 
          && ((HH >= 0x14 && CfgVersion > 999) || rgSTmTls)
          && mChnlType == 0;

        // This notice shows exactly when Modbus blocks the groups in the rule above.
        mCtlInformation.Visible = ModbusOn && !GlobalParam.IsCommonVersionSupply(CfgVersion) && !RgConfig.ProxyOff(AAA, HH);

        //ModBus, группа настроек проксирования
        IsAvailChannel1 = isAvilModBusGroup
                          && GlobalParam.IsProxyModbusSupply(Uid, CfgVersion)
                          && (mChnlType == 0 || mChnlType == 1);
        //Main channel groupbox
        mCtlTtTypeGroup.Visible = isAvilModBusGroup;
        mCtlTtChannelGroupLbl.Text = !IsDirectAngarSlave ? mChannelGroupLbl : "ModBus канал 1 (ModBus-TCP1)";

        //Type of channel
        ProxyServersSupply = GlobalParam.ProxyServersSupply(CfgVersion);
        // Without proxy-server support, the mode box is forced to the entry whose value is 0 and
        // its panel is hidden.
        if (!ProxyServersSupply)
        {
          mCtlTtTypeVal.Text = GlobalParam.dictChnlType.Where(x => x.Value == 0).FirstOrDefault().Key;
        }
        mCtlTtTypePanel.Visible = ProxyServersSupply;

        isScheduleVisible = true;
        // The schedule always shows for non-virtual devices but can be edited only in modes 0 and
        // 1. Only those modes take schedule fields from a template.
        var avilScheduleCtl = mChnlType == 0 || mChnlType == 1;
        mCtlTtSchedule.Visible = isScheduleVisible;
        mCtlTtSchedule.Enabled = avilScheduleCtl;

        isUartExtDevCtlVisible = isAvilModBusGroup
                                 && GlobalParam.UartExtDevCtlSupply(AAA, BB, HH)
                                 && !RgConfig.IsModem(AAA, BB);
        isSplitterVisible = Settings.Manufacture && GlobalParam.IsSplitterInterfaceR2(AAA, HH);
        isUartGroupVisible = true;
        isUartDiagInfoVisible = true;
        isTcloseVisible = true;
        isAngCntDscInVisible = true;
        isModbusInVisible = true;
        isTechVisible = true;
      }

      mCtlUartDiagInfoPanel.Visible = isUartDiagInfoVisible;

      // Modes 1 and 4 show a device port, modes 0 and 3 a server address and port, and modes 2, 3,
      // 4 and 6 a CSD phone number. Mode 5 shows none of these.
      var IsIp = mChnlType == 1 || mChnlType == 4;
      var IsIpTcpClient = mChnlType == 0 || mChnlType == 3;
      var IsCsd = mChnlType == 2 || mChnlType == 6 || mChnlType == 3 || mChnlType == 4;

      mCtlTtDeviceAddrIpLbl.Visible = IsIp;
      mCtlTtDevicePortVal.Visible = IsIp;

      // The IP field appears only for a local-source direct slave in an IP mode, and never for
      // items loaded from a file or a template. The label caption changes with it.
      var isAvilDevAddrIp = IsIp && IsAvailChannel1 && IsDirectAngarSlave && IsModbusSrcLocal == 0 && !FromFileItem && !TemplateItem;
      mCtlTtDeviceAddrIp.Visible = isAvilDevAddrIp;
      mCtlTtDeviceAddrIpLbl.Text = isAvilDevAddrIp ? "IP адрес устройства" : "Порт устройства";

      mCtlTtAddrLbl.Visible = IsIpTcpClient;
      mCtlTtAddrIp.Visible = IsIpTcpClient;
      mCtlTtAddrPort.Visible = IsIpTcpClient;

      mCtlCsdPhoneLbl.Visible = IsCsd;
      mCtlCsdPhoneVal.Visible = IsCsd;
      // Modes 2, 3 and 4 use one phone placeholder and mode 6 another. Other modes leave the
      // placeholder as it was.
      if (mChnlType == 2 || mChnlType == 3 || mChnlType == 4)
      {
        FactoryStylized.MsgSetPlaceText(mCtlCsdPhoneVal, mCtlToolTip, CSDPhone5_PlainText);
      }
      if (mChnlType == 6)
      {
        FactoryStylized.MsgSetPlaceText(mCtlCsdPhoneVal, mCtlToolTip, CSDPhone1_PlainText);
      }

      mCtlTtChannelGroup.Visible = isAvilModBusGroup;
      mCtlTtChannelGroup2.Visible = isAvilModBusGroup & isAvailChannel2;

      // Protocol id 4 on either channel brings up the modem group.
      var modemOn = mProtocol == 4 || mProtocol2 == 4;
      mCtlTtModemGroup.Visible = modemOn;

      mCtlModbusGroup.Visible = IsAvailChannel1;
      mCtlModbusGroupLbl.Visible = IsAvailChannel1;

      var IsAvileModbusAddrSlave = (mChnlType == 0 || mChnlType == 1) && mSchType != ScheduleSettings.SchType.Unknown;
      mCtlModbusAddressSlaveLbl.Enabled = IsAvileModbusAddrSlave;
      mCtlModbusAddressSlaveVal.Enabled = IsAvileModbusAddrSlave;
      // When slave selection is disabled, the selection is reset to entry 0, which also makes
      // IsDirectAngarSlave false the next time this runs.
      if (!IsAvileModbusAddrSlave)
      {
        mCtlModbusAddressSlaveVal.Text = GlobalParam.dictModbusAddressSlave[0];
      }
      var isAvilModbusPoolingPanel = IsDirectAngarSlave && IsAvailChannel1 && IsAvileModbusAddrSlave && !FromFileItem && !TemplateItem;

      mCtlModbusSrcVal.Enabled = !IsVirtual;
      var isAvilModbusPoolingSettPanel = isAvilModbusPoolingPanel && IsModbusSrcLocal == 0;
      mCtlModbusPoolingSettPanel.Visible = isAvilModbusPoolingSettPanel;
      mCtlAngCntDscInLbl.Visible = isAngCntDscInVisible;
      mCtlAngCntDscInVal.Visible = isAngCntDscInVisible;
      mCtlModbusInLbl.Visible = isModbusInVisible;
      mCtlModbusInVal.Visible = isModbusInVisible;
      mCtlModbusTechVal.Visible = isTechVisible;
      mCtlModbusTechLbl.Visible = isTechVisible;

      // The service address needs mode 0, protocol 3, a direct local slave and a known schedule
      // type.
      var isAvailModbusService = IsDirectAngarSlave && IsAvailChannel1 && IsModbusSrcLocal == 0 &&
        mChnlType == 0 && mSchType != ScheduleSettings.SchType.Unknown &&
        mProtocol == 3 && !FromFileItem && !TemplateItem;

      mCtlModbusServiceAddrCaptionLbl.Visible = isAvailModbusService;
      mCtlModbusServiceAddrLbl.Visible = isAvailModbusService;
      mCtlModbusServiceIpVal.Visible = isAvailModbusService;
      mCtlModbusServicePortVal.Visible = isAvailModbusService;

      mCtlSplitterPanel.Visible = isSplitterVisible;
      mCtlUartExtDevCtlPanel.Visible = isUartExtDevCtlVisible;

      // Modes 2, 5 and 6 lock the protocol. In modes 2, 5 and 6 VerifyAndSetTemplateToLogger
      // forces protocol 0.
      mCtlTtProtocol.Enabled = mChnlType != 2 && mChnlType != 6 && mChnlType != 5;
      mCtlTtProtocolLbl.Enabled = mChnlType != 2 && mChnlType != 6 && mChnlType != 5;

      mCtlTtTcloseLbl.Visible = isTcloseVisible;
      mCtlTtTclose.Visible = isTcloseVisible;

      mCtlTtProtocol2.Enabled = IsAvailChannel1 && IsDirectAngarSlave;
      mCtlTtProtocolLbl2.Enabled = IsAvailChannel1 && IsDirectAngarSlave;

      mCtlUartGroup.Visible = isUartGroupVisible;
      mCtlUartGroup2.Visible = isUartGroupVisible;

      // Receives every visibility flag so it can place the visible controls in order. Controls set
      // directly above without a flag are not passed.
      UpdateCtlTopPos(
        isScheduleVisible,
        isUartDiagInfoVisible,
        IsAvailChannel1,
        isAvilModbusPoolingPanel,
        isAvilModbusPoolingSettPanel,
        isAngCntDscInVisible,
        isModbusInVisible,
        isTechVisible,
        isAvilModBusGroup,
        isAvailChannel2,
        ProxyServersSupply,
        IsIp, IsIpTcpClient, IsCsd, modemOn,
        isSplitterVisible,
        isUartGroupVisible,
        isUartExtDevCtlVisible,
        isAvailModbusService,
        isTcloseVisible);
    }
  }
}
