/*
 * Event handlers for a connection-settings control, each of which first checks whether
 * cfgTemplateParams marks a remote configuration template. Outside template mode, some handlers
 * write the new selection into working state (mChnlType, mProtocol2, protocol data) and then
 * refresh control visibility. In template mode, each handler compares its control's value with the
 * matching field of defRgCfg and marks the paired label Set when they differ or Remove when they
 * match. Many handlers also require inited, so filling the controls during setup records no
 * differences, but several skip that check.
 */
using Custom_UC;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Util;

namespace brilavio.Controls.RegSettings
{
	public partial class ConnectionSettings : UserControl, VerifyConfigInterface, CfgVersionInterface, ConnectionConfigInterface
	{
		/// <summary>
		/// In template mode after setup, the selected text is mapped back to a key through
		/// TcloseDict and compared with the first prx entry's chnlTimeout; if that key equals the
		/// stored default, the label's mark is removed.
		/// </summary>
		private void mCtlTtTclose2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
			{
				if (defRgCfg.prx[0].chnlTimeout == GlobalParam.TcloseDict.GetKey(mCtlTtTclose2.Text))
				{
					ChangeStateCfgTemplateParams(mCtlTtTcloseLbl2, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlTtTcloseLbl2, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlTtTypeVal_SelectedIndexChanged(object sender, EventArgs e)
		{
			// mChnlType is assigned before the inited check, so it follows the combo even while
			// the controls are being filled; later handlers such as the Modbus slave one read it.
			mChnlType = GlobalParam.dictChnlType[mCtlTtTypeVal.Text];
			if (!inited)
			{
				return;
			}
			if (cfgTemplateParams?.IsRemoteCfgTemplate != true)
			{
				SetChnlTypeParam(mChnlType);
				SetControlVisible();
				// Subscribers hear of a type change only for device models where
				// Is_4Dx_LTE_Enabled returns true; with no subscribers the null-conditional invoke
				// does nothing.
				if (RgConfig.Is_4Dx_LTE_Enabled(AAA, BB))
				{
					ChnlTypeChanged?.Invoke(mChnlType);
				}
			}
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
			{
				// The default channel type is not read from one field but computed by GetChnlType
				// from chnlType, chnlCsd, chnlIp and chnlServerPort, and that result is what the
				// selection is compared with.
				int chnlType = GetChnlType(defRgCfg.chnlType, defRgCfg.chnlCsd, defRgCfg.chnlIp, defRgCfg.chnlServerPort);
				if (chnlType == mChnlType)
				{
					ChangeStateCfgTemplateParams(mCtlTtTypeLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlTtTypeLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlSplitterInterfaceVal_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!inited)
			{
				return;
			}
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
			{
				// The displayed splitter text is turned back into its dictionary key, because
				// defRgCfg.splitter stores the key, not the text.
				int key = GlobalParam.dictSplitterInterface.GetKey(mCtlSplitterInterfaceVal.Text);
				if (defRgCfg.splitter == key)
				{
					ChangeStateCfgTemplateParams(mCtlSplitterInterfaceLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlSplitterInterfaceLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlModbusAddressSlaveVal_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The key is narrowed to a byte, so in the default unchecked context a key of 256
			// would become 0. Slave keys must stay within 0..255 to compare correctly with
			// valvora_slave.
			byte b = (byte)GlobalParam.dictModbusAddressSlave.GetKey(mCtlModbusAddressSlaveVal.Text);
			if (cfgTemplateParams?.IsRemoteCfgTemplate != true)
			{
				// The slave address is applied with the current mChnlType, so the channel-type
				// combo must already have set that field; this branch runs even before setup ends.
				RgSetProtocolData1(b, mChnlType);
				SetControlVisible();
			}
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
			{
				if (defRgCfg.valvora_slave == b)
				{
					ChangeStateCfgTemplateParams(mCtlModbusAddressSlaveLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlModbusAddressSlaveLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlAngCntDscInVal_CheckedChanged(object sender, EventArgs e)
		{
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
			{
				// Checkbox state is compared directly with the boolean stored in the Modbus
				// defaults.
				if (defRgCfg.prxModbus.AngCntDscIn == mCtlAngCntDscInVal.Checked)
				{
					ChangeStateCfgTemplateParams(mCtlAngCntDscInLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlAngCntDscInLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlModbusInVal_CheckedChanged(object sender, EventArgs e)
		{
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
			{
				if (defRgCfg.prxModbus.ModbusIn == mCtlModbusInVal.Checked)
				{
					ChangeStateCfgTemplateParams(mCtlModbusInLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlModbusInLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlModbusTechVal_CheckedChanged(object sender, EventArgs e)
		{
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
			{
				if (defRgCfg.prxModbus.Tech == mCtlModbusTechVal.Checked)
				{
					ChangeStateCfgTemplateParams(mCtlModbusTechLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlModbusTechLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlModbusPeriodVal_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This handler, like the timeout and count handlers below, has no inited check, so in
			// template mode it also marks labels while values are being loaded.
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
			{
				int key = GlobalParam.dictModbusPeriod.GetKey(mCtlModbusPeriodVal.Text);
				if (defRgCfg.prxModbus.typeSchedule == key)
				{
					ChangeStateCfgTemplateParams(mCtlModbusPeriodLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlModbusPeriodLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlModbusTimeoutVal_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
			{
				int key = GlobalParam.dictModbusTimeout.GetKey(mCtlModbusTimeoutVal.Text);
				if (defRgCfg.prxModbus.timeout == key)
				{
					ChangeStateCfgTemplateParams(mCtlModbusTimeoutLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlModbusTimeoutLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlModbusCntVal_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
			{
				// int.Parse throws FormatException if the combo text is not an integer, so every
				// item in this list must be numeric.
				int num = int.Parse(mCtlModbusCntVal.Text);
				if (defRgCfg.prxModbus.cntPooling == num)
				{
					ChangeStateCfgTemplateParams(mCtlModbusCntLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlModbusCntLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlSendIdVal_CheckedChanged(object sender, EventArgs e)
		{
			// Enabling of the ID fields is refreshed on every change, before and regardless of the
			// template and setup checks.
			CheckEnabledModemGroup();
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
			{
				// The default is stored as an int where 1 means on; for example chnlSendId 0 with
				// the box unchecked gives false == false, so the mark is removed.
				if ((defRgCfg.chnlSendId == 1) == mCtlSendIdVal.Checked)
				{
					ChangeStateCfgTemplateParams(mCtlSendIdLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlSendIdLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlSendIMEIVal_CheckedChanged(object sender, EventArgs e)
		{
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
			{
				if ((defRgCfg.chnlSendIMEI == 1) == mCtlSendIMEIVal.Checked)
				{
					ChangeStateCfgTemplateParams(mCtlSendIMEILbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlSendIMEILbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlSendRSSIVal_CheckedChanged(object sender, EventArgs e)
		{
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
			{
				if ((defRgCfg.chnlSendRSSI == 1) == mCtlSendRSSIVal.Checked)
				{
					ChangeStateCfgTemplateParams(mCtlSendRSSILbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlSendRSSILbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlRecvUserIdVal_CheckedChanged(object sender, EventArgs e)
		{
			CheckEnabledModemGroup();
			// Unlike the other send/receive checkboxes, this one is not gated on inited.
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
			{
				if ((defRgCfg.chnlRecvUserId == 1) == mCtlRecvUserIdVal.Checked)
				{
					ChangeStateCfgTemplateParams(mCtlRecvUserIdLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlRecvUserIdLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlChnlUserIdVal_Leave(object sender, EventArgs e)
		{
			// This marks the same label as the receive-user-id checkbox, so whichever of the two
			// changed last decides its state.
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
			{
				// The numeric control's Value is compared with the stored chnlUserId only when
				// focus leaves, not on every keystroke.
				if (defRgCfg.chnlUserId == mCtlChnlUserIdVal.Value)
				{
					ChangeStateCfgTemplateParams(mCtlRecvUserIdLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlRecvUserIdLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		/// <summary>
		/// In template mode the device-ID field is always disabled; otherwise it follows the
		/// send-ID checkbox, while the user-ID field follows its checkbox in both modes.
		/// </summary>
		private void CheckEnabledModemGroup()
		{
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
			{
				mCtlChnlDevIdVal.Enabled = false;
			}
			else
			{
				mCtlChnlDevIdVal.Enabled = mCtlSendIdVal.Checked;
			}
			mCtlChnlUserIdVal.Enabled = mCtlRecvUserIdVal.Checked;
		}

		private void mCtlTtProtocol2_SelectedIndexChanged(object sender, EventArgs e)
		{
			// mProtocol2 is set before any branch so both the working-state path and the template
			// comparison see the new protocol id.
			mProtocol2 = GlobalParam.GetDictId(mCtlTtProtocol2.Text, GlobalParam.dictProtocolType);
			if (cfgTemplateParams?.IsRemoteCfgTemplate != true)
			{
				SetTtProtocol2(mCtlTtProtocol2.Text);
				// The Tclose choices are checked against the schedule type and the new protocol so
				// the two combos stay consistent.
				CheckTtTclose(mCtlTtTclose2, mSchType2, mProtocol2, false);
				SetControlVisible();
			}
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
			{
				// Only the first prx entry is compared, matching the Tclose handler above.
				if (defRgCfg.prx[0].chnlProtocol == mProtocol2)
				{
					ChangeStateCfgTemplateParams(mCtlTtProtocolLbl2, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlTtProtocolLbl2, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void mCtlUartExtDevCtlEn_CheckedChanged(object sender, EventArgs e)
		{
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
			{
				if (defRgCfg.uartExtCtlEn == mCtlUartExtDevCtlEn.Checked)
				{
					ChangeStateCfgTemplateParams(mCtlUartExtDevCtlLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlUartExtDevCtlLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// Three Russian help texts are tried in order, each later match replacing the earlier
			// one: a 4Dx model without DB connection mode, or a 1xx model with CfgVersion 2000 or
			// higher, gets the second text, and a 4Dx model in DB connection mode gets the third.
			string text = string.Format("Настройка «Прозрачных каналов» для опроса \r\nДиспетчерским ПО приборов, подключенных к RS порту \r\nустройства {0}.", "PRIROTEC");
			bool flag = RgConfig.Is_4Dx(AAA);
			bool flag2 = RgConfig.Is_1xx(AAA);
			if ((flag && !DataBaseOperator.DBConnectionMode) || (flag2 && CfgVersion >= 2000))
			{
				text = string.Format("Настройка «Прозрачных каналов» для опроса Диспетчерским ПО:\r\n    - приборов, подключенных к RS порту устройства {0};\r\n    - устройства {0} по ModBusTCP.", "PRIROTEC");
			}
			if (flag && DataBaseOperator.DBConnectionMode)
			{
				text = string.Format("Настройка «Прозрачных каналов» для опроса Диспетчерским ПО\r\nили СД {0} CLOUD (по ModBus TCP):\r\n    - приборов, подключенных к RS порту устройства {0};\r\n    - устройства {0} по ModBusTCP.", "PRIROTEC");
			}
			FormMessageBox.Show(text, "Справка");
		}

		private void mCtlTtDevicePortVal_Leave(object sender, EventArgs e)
		{
			if (cfgTemplateParams?.IsRemoteCfgTemplate != true)
			{
				return;
			}
			// Text that is empty, non-numeric or outside 0..65535 fails TryParse and leaves the
			// label's mark as it was.
			if (!ushort.TryParse(mCtlTtDevicePortVal.Text, out var result))
			{
				return;
			}
			if (defRgCfg.chnlServerPort == result)
			{
				// The port comparison marks the device address label, not a separate port label.
				ChangeStateCfgTemplateParams(mCtlTtDeviceAddrIpLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
			}
			else
			{
				ChangeStateCfgTemplateParams(mCtlTtDeviceAddrIpLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
			}
		}

		private void mCtlModbusSourceVal_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The key is read from mCtlModbusSrcVal; it is only used in template mode, while
			// outside it the handler just refreshes visibility.
			int key = GlobalParam.dictModbusSrc.GetKey(mCtlModbusSrcVal.Text);
			if (cfgTemplateParams?.IsRemoteCfgTemplate != true)
			{
				SetControlVisible();
			}
			if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
			{
				if (defRgCfg.prxModbus.source == key)
				{
					ChangeStateCfgTemplateParams(mCtlModbusSrcLbl, RemoteCfgTemplateParams.TypeChangeState.Remove);
				}
				else
				{
					ChangeStateCfgTemplateParams(mCtlModbusSrcLbl, RemoteCfgTemplateParams.TypeChangeState.Set);
				}
			}
		}

		/// <summary>
		/// Standard designer disposal: owned components are released only on an explicit dispose,
		/// then the base control cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
