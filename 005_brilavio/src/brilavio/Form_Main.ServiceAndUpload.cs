/*
 * Handles service control, device configuration upload and the COM port monitor for the main
 * window. Starting, stopping or restarting the service sends a frame through the service pipe and
 * then polls the service controller on a worker task, marshalling every UI change back through
 * Invoke. Uploading reads firmware and config files into CRC-tagged chunks and writes them from a
 * BackgroundWorker, blocking the modem panel until LoadBlockStop runs on completion. Monitor
 * traffic is buffered in lstMonitor under MonitorTextLock and redrawn by mMonitorTimer through
 * RefreshMonitor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using brilavio.Connector;
using brilavio.Controls;
using Protocol.Frame;
using Protocol.Frame.Mux;
using Protocol.Frame.Mid;
using ConversionExtensions;
using brilavio.Util;
using System.ServiceProcess;
using System.IO;
using brilavio.Controls.RegSettings;
using RegSettings = brilavio.Controls.RegSettings;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Util;

namespace brilavio
{
    public partial class Form_Main : Form, IModelObserver<ConfigManipulation>, IObserver
	{
		#region ProgressForm (действие касающиеся loader и config)
		/// <summary>
		/// Creates the progress window only if none exists. Clearing the field on FormClosed lets
		/// the next upload build a fresh one.
		/// </summary>
		private void CreateProgressForm(ProgressState state, string strInfo)
		{
			if (mProgressForm == null) {
				mProgressForm = new Form_Progress(state, strInfo);
				mProgressForm.FormClosed += (_s, _e) => { mProgressForm = null; };
			}
		}
		#endregion

		#region Блокирование интерфейса при загрузке/отправке по плохим каналам

		//Снятие блокировки интерфейса при загрузке/отправке по плохим каналам
		private void LoadBlockStop()
		{
			// Ends the interface block that LoadBlockPrepare set up. It stops the timer, resets
			// both progress bars, and re-enables the modem panel only while a device is still
			// connected.
			mLoadBlockOperation = LoadBlockOperation.None;

			if(mBtTimer.Enabled) mBtTimer.Stop();

			//менеджер модема
			mCtlMdmProgressBar.Visible = false;
			mCtlMdmProgressBar.Value = 0;
            mCtlMdmProgressBarNew.Visible = false;
            mCtlMdmProgressBarNew.Value = 0;

			if(mConnectedItem != null)
			{
				mCtlMdmManagePanel.Enabled = true;
            }
		}
		#endregion

		#region Сервис AcDevice

		private void mCtlSvcButton_Click(object sender, EventArgs e)
		{
			StartStopService();
		}

		private void mCtlSvcProperties_Click(object sender, EventArgs e)
		{
			OpenSvcProperties();
		}

		private void OpenSvcProperties()
		{
			// The connection string is captured before the dialog so an edit can be detected once
			// it closes.
			string odbcStr = Singleton<ProgramModel>.Instance.XmlToolModel.OdbcConStr;
			var svccfg = new Form_ServiceConfiguration();
			svccfg.ShowDialog();
			if (!odbcStr.Equals(Singleton<ProgramModel>.Instance.XmlToolModel.OdbcConStr)) {
				//новый ODBC ConnectionString
				//закрыть все соединения
				Singleton<DataBaseOperator>.Instance.CloseConnectionForcibly();

				//БД обновить все закладки
				Reload(true, false);

				//Сервис перезапустить
				RestartService();
			}
		}

		// Запуск остановка сервиса
		private void StartStopService()
		{
			// idxSvc is both the known state (0 stopped, 1 running) and the image index of the
			// buttons. The spinner is placed over the new-style button and its caption is copied
			// beside it while the task runs.
			if (mSvcController == null) return;
			mCtlSvcControlProgress.Visible = true;		// индикатор отработки
			mCtlSvcControl.Visible = false; 
			mCtlSvcControlProgressNew.Top = mCtlSvcControlNew.Top - 1; // индикатор отработки
			mCtlSvcControlProgressNew.Left = mCtlSvcControlNew.Left - 3; // индикатор отработки
			mCtlSvcControlProgressNew.Visible = true;		// индикатор отработки
			mCtlSvcControlNew.Visible = false;
			mCtlSvcProgressDesc.Visible = true;
			mCtlSvcProgressDesc.Text = mCtlSvcControlNew.Text.Trim();
			mCtlSvcProgressDesc.Top = mCtlSvcControlProgressNew.Top + (mCtlSvcControlProgressNew.Height - mCtlSvcProgressDesc.Height) / 2;
			mCtlSvcProgressDesc.Left = mCtlSvcControlProgressNew.Left + mCtlSvcControlProgressNew.Width;
			// посылаем сообщение сервису
			new Task(() => {
				mCtlSvcControlProgress.Invoke((MethodInvoker)(() => mCtlSvcControlProgress.Start()));
				mCtlSvcControlProgressNew.Invoke((MethodInvoker)(() => mCtlSvcControlProgressNew.Start()));
				try {
					// Stopped state sends service command 0 and waits up to one minute for
					// Running. Otherwise it sends 1 and waits for Stopped. idxSvc changes only if
					// the status really reached the target.
					if (idxSvc == 0) {
						// запуск 
						byte[] buf = MidFrameService.Create(mSvcController.ServiceName, 0).ToBytes();
						Singleton<ProgramModel>.Instance.PipeServiceInspector.SendMessage(buf);
						// ждем в течение минуты старт
						mSvcController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 1, 0));
						if (mSvcController.Status == ServiceControllerStatus.Running) idxSvc = 1;
					}
					else {
						// остановка
						byte[] buf = MidFrameService.Create(mSvcController.ServiceName, 1).ToBytes();
						Singleton<ProgramModel>.Instance.PipeServiceInspector.SendMessage(buf);
						// ждем в течение минуты остановки
						mSvcController.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 1, 0));
						if (mSvcController.Status == ServiceControllerStatus.Stopped) idxSvc = 0;
					}
				}
				catch (Exception ex) {
					this.Invoke((MethodInvoker)(() => {
						FormMessageBox.Show(ex.Message, "Ошибка");
					}));
				}
				mCtlSvcControlProgress.Invoke((MethodInvoker)(() => {
					mCtlSvcControl.ImageIndex = idxSvc;
					mCtlSvcControlProgress.Stop();
					mCtlSvcControlProgress.Visible = false;		// индикатор отработки
					mCtlSvcControl.Visible = true;
				}));
				mCtlSvcControlProgressNew.Invoke((MethodInvoker)(() => {
					mCtlSvcControlNew.ImageIndex = idxSvc;
					// The caption offers the opposite action to the current state.
					mCtlSvcControlNew.Text = (idxSvc == 1) ? "  остановить" : "  запустить";
					mCtlSvcControlProgressNew.Stop();
					mCtlSvcControlProgressNew.Visible = false;	// индикатор отработки
					mCtlSvcProgressDesc.Visible = false;
					mCtlSvcControlNew.Visible = true;
				}));
			}).Start();
		}
		// --------------------------------------------------------------------
		// Перезапуск сервиса
		public void RestartService()
		{
			// Returns at once when the service is already known to be stopped. A restart then
			// amounts to stopping it first and starting it again.
			if (idxSvc == 0) return;
			mCtlSvcControlProgress.Visible = true;		// индикатор отработки
			mCtlSvcControl.Visible = false;
			mCtlSvcControlProgressNew.Top = mCtlSvcControlNew.Top - 1; // индикатор отработки
			mCtlSvcControlProgressNew.Left = mCtlSvcControlNew.Left - 4; // индикатор отработки
			mCtlSvcControlProgressNew.Visible = true;		// индикатор отработки
			mCtlSvcControlNew.Visible = false;
			// посылаем сообщение сервису
			new Task(() => {
				mCtlSvcControlProgress.Invoke((MethodInvoker)(() => mCtlSvcControlProgress.Start()));
				mCtlSvcControlProgressNew.Invoke((MethodInvoker)(() => mCtlSvcControlProgressNew.Start()));
				try {
					// остановка
					byte[] buf = MidFrameService.Create(mSvcController.ServiceName, 1).ToBytes();
					Singleton<ProgramModel>.Instance.PipeServiceInspector.SendMessage(buf);
					// ждем в течение минуты остановки
					mSvcController.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 1, 0));
					if (mSvcController.Status == ServiceControllerStatus.Stopped) idxSvc = 0;
					// запуск 
					if (idxSvc == 0) {
						buf = MidFrameService.Create(mSvcController.ServiceName, 0).ToBytes();
						Singleton<ProgramModel>.Instance.PipeServiceInspector.SendMessage(buf);
						// ждем в течение минуты старт
						mSvcController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 1, 0));
						if (mSvcController.Status == ServiceControllerStatus.Running) idxSvc = 1;
					}
				}
				catch (Exception) { }
				finally
				{
					mCtlSvcControlProgress.Invoke((MethodInvoker)(() => {
						mCtlSvcControl.ImageIndex = idxSvc;
						mCtlSvcControlProgress.Stop();
						mCtlSvcControlProgress.Visible = false;		// индикатор отработки
						mCtlSvcControl.Visible = true;
					}));
					mCtlSvcControlProgressNew.Invoke((MethodInvoker)(() => {
						mCtlSvcControlNew.ImageIndex = idxSvc;
						mCtlSvcControlProgressNew.Stop();
						mCtlSvcControlProgressNew.Visible = false;	// индикатор отработки
						mCtlSvcControlNew.Visible = true;
					}));
				}
			}).Start();
		}

		#endregion

		#region Справка и панель управления

		private void mCtlHelpButton_Click(object sender, EventArgs e)
		{
			// Ctrl+click toggles manufacture mode instead of opening About. The old interface
			// stays reachable only when both Manufacture and Factory are set; otherwise the new
			// interface is forced.
			if (ModifierKeys == Keys.Control) {
				// переключение режима производства
				Settings.Manufacture = !Settings.Manufacture;
				SetCaptionMainForm();
				mCtlBtnOldInterface.Enabled = Settings.Manufacture && Settings.Factory;
				if (!Settings.Manufacture || !Settings.Factory) {
					SetNewInterface();
				}
				Singleton<Connection>.Instance.RefreshState();
			}
			else new Form_About(mVersionController).ShowDialog();
		}

		private void mCtlManagePanelCollapsed_Click(object sender, EventArgs e)
		{
			mManagePanelCollapsed = !mManagePanelCollapsed;
			ManagePanelCollapsed();
		}

		private void ManagePanelCollapsed()
		{
			// Only one of the two manage panels is shown or hidden, chosen by
			// bManagePanelNewVisible.
			mCtlManagePanelCollapse.Text = mManagePanelCollapsed ? "<" : ">";
			if (bManagePanelNewVisible) {
				mCtlManagePanelNew.Visible = !mManagePanelCollapsed;
			}
			else {
				mCtlManagePanel.Visible = !mManagePanelCollapsed;
			}
		}

		#endregion

		#region IModelObserver

		public void Raise(ConfigManipulation p, object arg)
		{
			switch (p) {
				// A newly created registrator config reloads the list and refreshes the templates
				// for the connected item. RgChanged is ignored.
				case ConfigManipulation.RgCreated:
					Reload(false, false);
					RefreshTemplatesForConnectedItem();
					break;
				case ConfigManipulation.RgChanged:
					break;
			}
		}

		#endregion

		#region IObserver

		public void Raise(MidFrame frame)
		{
			switch (frame.FrameId) {
				// Frames with these ids only raise the mNeedReload flag under objNeedReload. The
				// reload itself happens elsewhere, so this stays safe to call from the pipe
				// thread.
				case 16:
				case 20:
				case 49:
					lock (objNeedReload) {
						mNeedReload = true;
					}
					return;
			}
		}

		#endregion

		#region Загрузка настроек
		private void mCtlMdmUploadConfig_Click(object sender, EventArgs e)
		{
			UploadConfig(true);
		}

		/// <summary>
		/// checkFwSynch false forces a firmware upload even when the device firmware is in sync;
		/// this is the case when the config form calls back.
		/// </summary>
		private void UploadConfig(bool checkFwSynch)
		{
			if (mConnectedItem == null) return;

			//готовим кадры
			List<PcsDataFrame> pcs = new List<PcsDataFrame>(256);

			Registrator rg = mConnectedItem.Rg;

			string rgIdStr = null;
			byte ss_fw = 0;
			//проверяем по имени то ли выбрано
			int maxFileSizeKB = 128;
			// The config file is the first file in ConfigPath whose name starts with the device
			// uid. Its name must parse as exactly 8 hex bytes, otherwise the upload is refused.
			FileInfo[] fis = new DirectoryInfo(RegSettings.GlobalParam.ConfigPath).GetFiles(rg.mPassport.uid + "*");
			if (fis.Length != 0) {
				byte[] uidbyte = fis[0].Name.StrHEX2Bin();
				if (uidbyte != null && uidbyte.Length == 8) {
					rgIdStr = fis[0].Name;
					// Example: uidbyte[6]=0x23 and uidbyte[7]=0x45 give ss_fw = 3*10+4 = 34, and
					// IdNcfg below takes the low nibble, 5.
					ss_fw = (byte)(((uidbyte[6] & 0xF) * 10) + (uidbyte[7] >> 4)); //ss_typcfg

					string vFwName = RegSettings.GlobalParam.GetActualFwName(rgIdStr, ss_fw);

					rg.IdScfg = vFwName;
					rg.IdNcfg = (sbyte)(uidbyte[7] & 0xF);

					byte hh = RegSettings.RgConfig.GetHH(rgIdStr);
					ushort AAA = RegSettings.RgConfig.GetAAA(rgIdStr);
					bool _4xx = RegSettings.RgConfig.Is_4xx(AAA);
					// The limit applies to the firmware file only and is 192 KB when hh is at
					// least 40 or AAA is a 4xx type, otherwise 128 KB. The config file is always
					// checked against 128 KB.
					maxFileSizeKB = (hh >= 40 | _4xx) ? 192 : 128;
				}
			}
			if (rgIdStr == null) {
				FormMessageBox.Show("Can't find config file");
				return;
			}

			//сначала обновляю прошивку
			LoadBlockPrepare(false, rg.FwIsSynch && checkFwSynch ? LoadBlockOperation.uLoadConfig : LoadBlockOperation.uLoadFwConfig);

			// Apply stays disabled until the worker completes, so a second upload cannot start
			// over this one.
			mConnectedItem.CfgAllowApply = false;

			BackgroundWorker bgw = new BackgroundWorker();
			bgw.WorkerReportsProgress = true;
			bgw.DoWork += (_sender, _e) => {

				//получаем конфигуратор
				ProgramModel model = Singleton<ProgramModel>.Instance;

				//получаем адаптивный размер фрагмента
				int pcsPayloadSize = PcsDataFrame.GetMaxDataSize(model.Protocol.PayloadMaxSize);
				uint length, crc;
				//если прошивку обновлять не надо, то переходим на соединение с техн. режимом и загружаем конфигурацию
				//новая прошивка
				if (!rg.FwIsSynch || !checkFwSynch) {
					string vFwName = RegSettings.GlobalParam.GetActualFwName(rgIdStr, ss_fw);
					string filePath = Path.Combine(RegSettings.GlobalParam.FwPath, $"{vFwName}.bin");
					long fileSize = new FileInfo(filePath).Length;
					//проверяем размер
					if (fileSize > 256 * 1024) {
						FormMessageBox.Show("File size of the firmware is too large");
						return;
					}
					byte[][] ppcs = GetFilePcs(filePath, maxFileSizeKB, pcsPayloadSize, out length, out crc);
					if (ppcs == null) {
						FormMessageBox.Show("Can't get firmware");
						return;
					}
					foreach (byte[] buf in ppcs) {
						// Firmware chunks use frame type 2 and each one carries the whole file's
						// length and CRC. They are queued before the config chunks so the device
						// receives firmware first.
						pcs.Add(PcsDataFrame.Create(2, length, crc, buf));
					}
				}
				//новая конфигурация
				string filePathCfg = Path.Combine(RegSettings.GlobalParam.ConfigPath, rgIdStr);
				byte[][] pps = GetFilePcs(filePathCfg, 128, pcsPayloadSize, out length, out crc);
				if (pps == null) {
					FormMessageBox.Show("Can't get config");
					return;
				}

				foreach (byte[] buf in pps) {
					// Config chunks use frame type 0. length and crc were overwritten by this
					// second GetFilePcs call, so they describe the config file.
					pcs.Add(PcsDataFrame.Create(0, length, crc, buf));
				}

				//формируем пакеты
				IConnector connector = model.TakeConnector();

				int i = 0;
				while (i < pcs.Count) {
					// A disconnect stops the loop without setting Result, so the completion
					// handler skips CfgSended.
					if (!connector.Connected) return;
					connector.Write(model.Protocol.ToPacket(pcs[i++]));
					// Progress is the percentage of frames written. Example: frame 3 of 12 gives
					// (3/12)*100 = 25.
					int progress = (int)((i / (float)pcs.Count) * 100.0f);
					(_sender as BackgroundWorker).ReportProgress(progress);
				}
				_e.Result = true;
			};

			bgw.ProgressChanged += (_sender, _e) => {
				mCtlMdmProgressBar.Value = _e.ProgressPercentage;
                mCtlMdmProgressBarNew.Value = _e.ProgressPercentage;
                mProgressForm?.UpdateProgress(_e.ProgressPercentage);
            };

			bgw.RunWorkerCompleted += (_sender, _e) => {
				LoadBlockStop();
				// The upload counts as delivered only when no exception occurred and DoWork
				// reached Result = true. An early return for a missing file or a disconnect leaves
				// Result null.
				if (_e.Error == null && true.Equals(_e.Result)) CfgSended(rg);
				mDisconnectTimer.Start();
				//восстановление кнопки применения настроек, только если устройство ещё подключено
				if (mConnectedItem != null) mConnectedItem.CfgAllowApply = true;
			};

			bgw.RunWorkerAsync();
			// ShowDialog is posted to the UI thread from a separate task so the method returns
			// right away. The progress form is only shown if CreateProgressForm ran beforehand.
			new Task(() => {
				this.Invoke((MethodInvoker)(() => {
					mProgressForm?.ShowDialog();
				}));
			}).Start();

		}

		private void CfgSended(Registrator rg)
		{
			// Marks the registrator as sent and stores the upload in the database with ss_fw
			// recovered from the firmware name and the config number, then refreshes the list.
			rg.SendedCfg = true;
			byte ss_fw = RegSettings.GlobalParam.GetActual_ss_fw(rg.IdScfg);
			Singleton<DataBaseOperator>.Instance.SetCfgUp(rg.mPassport.uid, ss_fw, (byte)rg.IdNcfg, 2);
			Reload(false, false);
		}

		private void CfgStateChanged(string uin, byte ss_fw, byte n, DateTime dt)
		{
			// Runs on the list's UI thread. It looks up the row by uid key among visible items and
			// then among filtered-out ones, and updates it only when exactly one match is found.
			mCtlRgList.Invoke((MethodInvoker)(() => {
				var items = mCtlRgList.Items.Find(uin, false);
				if (items.Length == 0) items = mFiltered.Where(x => ((RegistratorListViewItem)x).Rg.mPassport.uid.Equals(uin)).ToArray();
				if (items != null && items.Length == 1) {
					//нашли строку
					RegistratorListViewItem item = (RegistratorListViewItem)items[0];
					string vFwName = RegSettings.GlobalParam.GetActualFwName(uin, ss_fw);
					//изменяем представление
					item.Rg.SendedCfg = false;
					item.Rg.IdScfg = vFwName;
					item.Rg.IdNcfg = (sbyte)n;
					item.Rg.dtCfgCreated = dt;
					item.RefreshSubItems(tableColumnsFull);
				}
			}));
		}


		//Чтение и разделние файла на порции (maxFileSize - максимально-допустимый размер файла в КБ)
		private byte[][] GetFilePcs(string filePath, int maxFileSize, int payloadSize, out uint length, out uint crc)
		{
			length = 0;
			// The CRC starts at all ones and is carried across chunks, so the final value,
			// inverted below, covers the whole file.
			crc = 0xFFFFFFFF;

			if (!File.Exists(filePath)) return null;
			List<byte[]> lstPcs = new List<byte[]>(8);

			try {
				using (FileStream s = new FileStream(filePath, FileMode.Open, FileAccess.Read)) {
					// maxFileSize is in KB, so 128 allows up to 131072 bytes. A larger, missing or
					// unreadable file returns null with length 0.
					if (s.Length > maxFileSize * 1024) return null;

					while (s.Length != s.Position) {
						// Every chunk is payloadSize bytes except the last. Example: a 300-byte
						// file with payloadSize 128 yields chunks of 128, 128 and 44.
						byte[] buffer = new byte[(s.Length - s.Position) >= payloadSize
							? payloadSize
							: s.Length - s.Position];
						s.Read(buffer, 0, buffer.Length);
						lstPcs.Add(buffer);
						crc = brilavio.Util.Crypt.CRC32._EDB88320.compute(crc, buffer, 0, buffer.Length);
					}

					crc ^= 0xFFFFFFFF;
					length = (uint)s.Length;
				}
			}
			catch {
				return null;
			}
			return lstPcs.ToArray();
		}
		#endregion

		public void ShowMessageWithNoDatabase()
		{
			string text = "База данных отсутствует, настройки будут загружены \r\n" +
				"только в '<device>'.\r\n" +
				"После загрузки настроек их необходимо \r\n" +
				"синхронизировать с настройками в Базе данных \r\n" +
				"на Сервере, для этого необходимо отправить \r\n" +
				"одно тестовое сообщение на Сервер. \r\n" +
				"\r\n" +
				"Без синхронизации настроек с настройками \r\n" +
				"на Сервере, в '<device>' можно загрузить \r\n" +
				"новые настройки не более 7 раз.\r\n" +
				"\r\n" +
				"Актуально для логгеров и модемов с удаленной настройкой.";

			string deviceName = "Устройство PRIROTEC";

			// The placeholder is replaced with a fixed device name before display.
			string s = text.Replace("<device>", deviceName);

			var result = FormMessageBox.Show(s, "Внимание", FormMessageBoxButtons.ShowInfo1_OK, "Больше не показывать");
			// Ticking the checkbox stores 1 in InfoViewNoShowDB so that callers can skip this
			// notice later.
			if (result.InfoChecked1) {
				Settings.InfoViewNoShowDB = 1;
			}
		}

		#region Монитор порта
		private void DevMonitorOpen()
		{
			// Connector events may arrive on another thread, so the call is re-posted to the UI
			// thread before any controls are touched.
			if(InvokeRequired) {
				this.Invoke((MethodInvoker)(() => DevMonitorOpen()));
				return;
			}

			DevMonitorOpenInternal();
		}

		// Открытие монитора порта
		private void DevMonitorOpenInternal()
		{
			mCtlMdmConnection.ChangeDevMonitorState(false);
			// Opening also starts capture. The connection control is told the monitor is open, and
			// the timer begins redrawing.
			DevMonitorEnable = DevMonitorStarted = true;

			mCtlDevMonitorBtnDateView.ImageKey = Settings.DevMonitorDateTimeView ? "at_clock_cancel" : "at_clock_black";
			mCtlToolTip.SetToolTip(mCtlDevMonitorBtnDateView, Settings.DevMonitorDateTimeView ? "Скрыть дату/время" : "Показать дату/время");

			mCtlMonitorView.ImageKey = "monitor_on";
			mCtlMonitorView.Text = "  закрыть монитор COM порта";
			//  Запуск вывода по таймеру
			mMonitorTimer.Start();
			UpdateStateSplitContainers();
		}

		// Закрытие монитора порта
		private void DevMonitorClose()
		{
			mMonitorTimer.Stop();								// Остановка обновления монитора
			mCtlMdmConnection.ChangeDevMonitorState(true);
			DevMonitorEnable = false;
			UpdateStateSplitContainers();
			// Recording that the user closed the monitor stops DevConnected from reopening it on
			// the next connection.
			UserDevMonitorEnable = false;	// Пользователь закрыл монитор порта
			mCtlMonitorView.ImageKey = "monitor_off";
			mCtlMonitorView.Text = "  открыть монитор COM порта";
		}

		private void mCtlDevMonitorBtnClose_Click(object sender, EventArgs e)
		{
			DevMonitorClose();
		}

		private void UpdateStateSplitContainers()
		{
			if (mCtlSplitMain.InvokeRequired) {
				mCtlSplitMain.Invoke((MethodInvoker)(() => {
					UpdateStateSplitContainers();

				}));
				return;
			}

			// When the monitor is disabled its panel is collapsed. When enabled, the start/stop
			// button reflects DevMonitorStarted.
			if (!DevMonitorEnable) {
				mCtlSplitMain.Panel2Collapsed = true;
			}
			else {
				mCtlSplitMain.Panel2Collapsed = false;
				mCtlDevMonitorBtnControl.ImageIndex = DevMonitorStarted ? 1 : 0;
				mCtlToolTip.SetToolTip(mCtlDevMonitorBtnControl, DevMonitorStarted ? "Стоп" : "Старт");
			}
		}

		public void DevMonitorDataReceived(byte[] data)
		{
			var lstText = GetStringMonitor(data);
			// Received data is drawn in black by default and sent data in blue, unless a keyword
			// list overrides the color.
			ColoredText(lstText, Color.Black); ;

		}

		private void ColoredText(List<Tuple<bool, string>> lst, Color defColor)
		{
			foreach (var item in lst) {
				// Each line is matched in upper case against the keyword lists, which therefore
				// need upper-case entries. The checks run blue, green, red, so red wins when
				// several match.
				string[] lines = item.Item2.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
				foreach (var line in lines) {
					string itemUpper = line.ToUpper();
					Color fontClr = defColor;
					if (Settings.lstBlue != null && Settings.lstBlue.Any(x => itemUpper.Contains(x))) {
						fontClr = Color.Blue;
					}
					if (Settings.lstGreen != null && Settings.lstGreen.Any(x => itemUpper.Contains(x))) {
						fontClr = Color.Green;
					}
					if (Settings.lstRed != null && Settings.lstRed.Any(x => itemUpper.Contains(x))) {
						fontClr = Color.Red;
					}
					// Выводим сообщение
					AppendText(item.Item1, line, fontClr);
				}
			}
		}

		void DevMonitorConnectorDataReceived(object sender, ReadOnlyEventArgs<byte[]> e)
		{
			DevMonitorDataReceived(e.Parameter);
		}

		public void DevMonitorDataSent(byte[] data)
		{
			var lstText = GetStringMonitor(data);
			ColoredText(lstText, Color.Blue);
		}

		void DevMonitorConnectorDataSent(object sender, ReadOnlyEventArgs<byte[]> e)
		{
			DevMonitorDataSent(e.Parameter);
		}

		private void DevMonitorInfo(string text, Color clr)
		{
			// Info messages are flagged for a timestamp and end with CRLF so they form their own
			// line.
			var lst = new List<Tuple<bool, string>>() { new Tuple<bool, string>(true, string.Format("{0}\r\n", text)) };
			ColoredText(lst, clr);
		}

		private void AppendText(bool isUtf8, string text, Color color)
		{
			// The buffer is copied under the lock, extended outside it, and then swapped back in,
			// so the timer never sees a half-built list.
			var lstConcat = new List<MonitorText>();
			lock (MonitorTextLock) {
				lstConcat.AddRange(lstMonitor);
			}

			string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			// The timestamp flag comes from the caller and is kept only on the first line of each
			// call; continuation lines are shown without a date.
			bool bDateTime = isUtf8;
			foreach (var line in lines) {
				MonitorText item = new MonitorText() {
					bDateTime = bDateTime,
					DateTimeValue = string.Format("{0:dd.MM.yyyy HH:mm:ss}", DateTime.Now),
					Text = string.Format("{0}\r\n", line),
					FontColor = color
				};
				bDateTime = false;	// Только для первой строчки
				lstConcat.Add(item);
			}

			// Past 500 entries only the newest 300 are kept. Example: 501 entries drop the first
			// 201.
			if (lstConcat.Count > 500) {
				lstConcat.RemoveRange(0, lstConcat.Count - 300);
			}

			lock (MonitorTextLock) {
				lstMonitor.Clear();
				lstMonitor.AddRange(lstConcat);
			}
		}

		private void MonitorTimerElapsed(object sender, EventArgs e)
		{
			try {
				//обновление монитора
				if (this.InvokeRequired) {
					this.Invoke((MethodInvoker)(() => RefreshMonitor()));
					return;
				}
				// Any exception while redrawing is ignored so the timer keeps running.
				RefreshMonitor();
			}
			catch (Exception) {
			}
		}

		//Обновление монитора
		private void RefreshMonitor()
		{
			// Nothing is drawn while capture is paused, though AppendText keeps filling the
			// buffer.
			if (!DevMonitorStarted) return;
			bool bForceScroolToBottom = false;

			List<MonitorText> lstSave;
			//есть ли изменения
			lock (MonitorTextLock) {
				// Changes are detected by entry count alone. An unchanged count skips the redraw,
				// and a previous count of -1 sets bForceScroolToBottom.
				if (lastMonitorLines == lstMonitor.Count()) {
					return;
				}
				bForceScroolToBottom = lastMonitorLines == -1;
				lastMonitorLines = lstMonitor.Count();
				lstSave = new List<MonitorText>();
				lstSave.AddRange(lstMonitor);
			}

			RichTextBox rt = mCtlMonitor;
			//оользователь находится внизу списка
			var pos = rt.GetCharIndexFromPosition(new Point(rt.Width, rt.Height));
			// The view counts as scrolled to the bottom when the character at the lower right
			// corner is the last one in the text.
			bool bEndOfText = (rt.TextLength - 1) == pos;
			//первая линия
			var firstPos = rt.GetCharIndexFromPosition(new Point(0, 0));
			int firstLine = 0;
			// When not at the bottom, the number of lines above the first visible character is
			// counted so the same line can be brought back after the redraw.
			if (rt.Text.Length > 0 && firstPos > 0 && !bEndOfText) {
				firstLine = rt.Text.Substring(0, firstPos - 1).Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).Count();
			}

			//сохраняези
			rt.SuspendDrawing();
			// The whole text is rebuilt from the snapshot with drawing suspended, one colored
			// append per entry.
			rt.Clear();

			//выводим строки
			foreach (var line in lstSave) {
				rt.SelectionColor = line.FontColor;
				if (Settings.DevMonitorDateTimeView && line.bDateTime) rt.AppendText(string.Format("{0} {1}", line.DateTimeValue, line.Text));
				else rt.AppendText(line.Text);
			}
			rt.SelectionColor = rt.ForeColor;

			//выполняем прокрутку
			if (bEndOfText || (!bForceScroolToBottom && !rt.Focused)) {
				rt.SelectionStart = rt.Text.Length;
				rt.ScrollToCaret();
			}
			else {
				var lst = rt.Text.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).Take(firstLine);
				// Each line's length plus one for its removed newline gives the character offset
				// of that line.
				firstPos = lst.Sum(x => x.Length) + lst.Count();
				rt.SelectionStart = firstPos;
				rt.ScrollToCaret();
			}

			rt.ResumeDrawing();
		}

		private void ClearText(RichTextBox obj)
		{
			lock (MonitorTextLock) {
				// Only the buffer is cleared, and the parameter is not used. The text box changes
				// on the next timer tick only if the entry count differs from the last drawn one.
				lstMonitor.Clear();
			}
		}

		private void DevConnected()
		{
			IConnector connector = Singleton<Connection>.Instance.GetConnector();
			// These three handlers must be removed in DevDisconnected; subscribing twice would log
			// every byte twice.
			connector.DataReceived += DevMonitorConnectorDataReceived;
			connector.DataSent += DevMonitorConnectorDataSent;
			connector.ProtocolDisconnected += DevProtocolConnector_Disconnected;

			if (UserDevMonitorEnable) {
				DevMonitorOpen();
			}
		}

		private void StopAllTimers()
		{
			mBtTimer.Stop();             // Останавливаем таймер, Если авторизация не прошла
			mConnectTimer.Stop();
		}

		private void DevDisconnected()
		{
			StopAllTimers();

			IConnector connector = Singleton<Connection>.Instance.GetConnector();
			connector.DataReceived -= DevMonitorConnectorDataReceived;
			connector.DataSent -= DevMonitorConnectorDataSent;
			connector.ProtocolDisconnected -= DevProtocolConnector_Disconnected;
		}

		public static bool isUTF8(byte[] data)
		{
			// The bytes round-trip through UTF-8. Invalid sequences decode to replacement
			// characters that re-encode differently, so the comparison fails.
			string convertedString = Encoding.UTF8.GetString(data, 0, data.Length);
			byte[] convertedBackBytes = Encoding.UTF8.GetBytes(convertedString);
			return data.SequenceEqual(convertedBackBytes);
		}

		public List<Tuple<bool, string>> GetStringMonitor(byte[] data)
		{
			// Преобразовать в UTF8 строки вида
			//	[2017-04-05 09:51:10.5889]- GetMessageB(): 
			//
			//	<LOG ts="10.04.2017 09:54:47">
			//		<MSG text="Создана сессия однократного запроса"/>
			//	</LOG>
			// 

			List<Tuple<bool, string>> result = new List<Tuple<bool, string>>();
			// Data is shown as text only if it is longer than one byte, does not start with '~',
			// and is valid UTF-8. Anything else is logged as a timestamped byte count followed by
			// the LogBytes rendering without a timestamp.
			bool isCanConvert = data.Length > 1 && data[0] != '~' && isUTF8(data);
			if (isCanConvert) {
				string msg = Encoding.UTF8.GetString(data, 0, data.Length);
				// Leading and trailing CR, LF and NUL are trimmed, and one CRLF is appended so the
				// message ends exactly one line.
				string lines = msg.Trim(new char[] { '\r', '\n', '\0' });
				result.Add(new Tuple<bool, string>(true, string.Format("{0}\r\n", lines)));
				return result;
			}
			result.Add(new Tuple<bool, string>(true, string.Format("{0} bytes:", data.Length)));
			result.Add(new Tuple<bool, string>(false, data.LogBytes(false)));
			return result;
		}

		private void mCtlDevMonitorBtnClear_Click(object sender, EventArgs e)
		{
			ClearText(mCtlMonitor);
		}


		private void mCtlDevMonitorBtnControl_Click(object sender, EventArgs e)
		{
			// Toggles capture only. The monitor panel stays open and the buffer is kept.
			DevMonitorStarted = !DevMonitorStarted;
			mCtlDevMonitorBtnControl.ImageIndex = DevMonitorStarted ? 1 : 0;
			mCtlToolTip.SetToolTip(mCtlDevMonitorBtnControl, DevMonitorStarted ? "Стоп" : "Старт");
		}

		#endregion



		private void mCtlRgList_DoubleClick(object sender, EventArgs e)
		{
			foreach (RegistratorListViewItem item in mCtlRgList.SelectedItems) {
				// Opens the config form for every selected row, passing UploadConfig so the form
				// can start an upload with the firmware check turned off.
				item.ShowConfigForm(null, null, null, mConnectedItem, UploadConfig, DataBaseOperator.DBConnectionMode, tableColumnsFull);
			}
		}
	}
}
