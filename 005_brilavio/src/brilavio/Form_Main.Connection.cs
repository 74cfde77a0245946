/*
 * Drives the main form's connection-related controls and the registrator list view. State changes
 * from the Connection singleton arrive through StateUpdated, pass through UpdateStateUC to reach
 * the UI thread, and land in UpdateStateUserControl. That method sets button states and captions,
 * then picks one of three DevControlState* methods, which restack the connect, device, diagnostic
 * and service panels by recomputing each Top from the panel above it. For the connected device it
 * also keeps three things in step: the default-template combo box, lstTemplateConnected, and the
 * TemplateDefault flags of items in both mCtlRgList and mFiltered.
 * RefreshTemplatesForConnectedItemProcessed stops the combo's change handler from reacting to its
 * own programmatic updates. The remaining members switch between icon and table views, keep the
 * ">> "/"<< " sort markers on column headers, and rebuild the visible columns.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using TALLENEX.CustomControls;
using OptProgressControl;
using System.IO;
using Custom_UC;
using System.ServiceProcess;
using System.Drawing;
using System.Threading;
using brilavio.Controls;
using RegSettings = brilavio.Controls.RegSettings;
using Util;

namespace brilavio
{
    public partial class Form_Main : Form, IModelObserver<ConfigManipulation>, IObserver
    {
        #region mCtlDevMonitorBtnDateView

        /// <summary>
        /// Flips the date/time display setting, updates the button's icon and tooltip to match, and
        /// persists the setting. It then resets the shared lastMonitorLines counter to -1 inside
        /// MonitorTextLock, so the reset cannot interleave with other code holding that lock.
        /// </summary>
        private void mCtlDevMonitorBtnDateView_Click(object sender, EventArgs e)
        {
            Settings.DevMonitorDateTimeView = !Settings.DevMonitorDateTimeView;
            mCtlDevMonitorBtnDateView.ImageKey = Settings.DevMonitorDateTimeView ? "at_clock_cancel" : "at_clock_black";
            mCtlToolTip.SetToolTip(mCtlDevMonitorBtnDateView, Settings.DevMonitorDateTimeView ? "Скрыть дату/время" : "Показать дату/время");
            Settings.Save();
            lock (MonitorTextLock)
            {
                lastMonitorLines = -1;
            }
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // The filter settings are saved only when the dialog returns OK, but focus returns to
            // the edit box and the filtered items are refreshed either way.
            if (FiltersLogger.FilterInvoke(Settings.filtersLogger, RegSettings.FiltersTypeDevice.All) == DialogResult.OK)
            {
                Settings.Save();
            }
            mCtlEditVal.Focus();
            RefreshFilteredItems();
        }
        #endregion

        #region mCtlBtnInterface
        private void mCtlBtnNewInterface_Click(object sender, EventArgs e)
        {
            SetNewInterface();
        }

        /// <summary>
        /// Layout is suspended on all three containers so that swapping panels and refreshing the
        /// port list cause a single relayout. The new panel is shown only when the manage area is
        /// not collapsed, and the old panel is always hidden. The COM port combo is filled through
        /// the Connection singleton.
        /// </summary>
        private void SetNewInterface()
        {
            mCtlManagePanel.SuspendLayout();
            mCtlManagePanelNew.SuspendLayout();
            mCtlSplitMain.SuspendLayout();

            bManagePanelNewVisible = true;

            mCtlManagePanelNew.Visible = !mManagePanelCollapsed;
            mCtlManagePanel.Visible = false;

            Singleton<Connection>.Instance.RefreshAndSetComPort(mCtlComPortValue);

            mCtlSplitMain.ResumeLayout();
            mCtlManagePanel.ResumeLayout();
            mCtlManagePanelNew.ResumeLayout();
        }

        private void mCtlBtnOldInterface_Click(object sender, EventArgs e)
        {
            SetOldInterface();
        }

        /// <summary>
        /// Mirror of SetNewInterface. Here the old panel is shown (unless collapsed), and the port
        /// list is refreshed by mCtlMdmConnection itself rather than through the Connection
        /// singleton.
        /// </summary>
        private void SetOldInterface()
        {
            mCtlManagePanel.SuspendLayout();
            mCtlManagePanelNew.SuspendLayout();
            mCtlSplitMain.SuspendLayout();

            bManagePanelNewVisible = false;
            mCtlManagePanel.Visible = !mManagePanelCollapsed;
            mCtlManagePanelNew.Visible = false;

            mCtlMdmConnection.RefreshAndSetComPort();

            mCtlSplitMain.ResumeLayout();
            mCtlManagePanel.ResumeLayout();
            mCtlManagePanelNew.ResumeLayout();
        }
        #endregion

        #region Connection

        /// <summary>
        /// Fills the port combo, then subscribes to state changes. Each call adds another
        /// subscription, so calling it twice makes every state change update the UI twice.
        /// </summary>
        public void ConnectionInit()
        {
            Singleton<Connection>.Instance.RefreshComPorts(mCtlComPortValue);
            Singleton<Connection>.Instance.StateUpdated += UpdateStateUC;
        }

        /// <summary>
        /// StateUpdated may be raised off the UI thread. Invoke marshals the update to the UI
        /// thread and blocks the raising thread until the update has finished.
        /// </summary>
        void UpdateStateUC(Connection.ConnectingState state, string uid)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => UpdateStateUserControl(state, uid)));
                return;
            }
            UpdateStateUserControl(state, uid);
        }

        /// <summary>
        /// Sets enablement and captions from the state first, then runs a state-specific branch.
        /// Any state not named in the switch, Disconnected included, falls into the default branch.
        /// </summary>
        public void UpdateStateUserControl(Connection.ConnectingState state, string uid)
        {
            mCtlManagePanelNew.SuspendLayout();

            mCtlComPortValue.Enabled = state == Connection.ConnectingState.Disconnected;

            // The connect button stays disabled while the combo shows the literal "--" instead of
            // a port name.
            mCtlConnect.Enabled = mCtlComPortValue.Text != "--";
            mCtlConnect.ImageKey = state == Connection.ConnectingState.Disconnected ? "start" : "stop";
            mCtlConnect.Text = state == Connection.ConnectingState.Disconnected ? "  занять COM порт" : "  освободить COM порт";

            // Relies on the enum order: every state numerically at or above Connected, such as
            // ProtocolConnected, enables the protocol button.
            mCtlProtocolConnect.Enabled = state >= Connection.ConnectingState.Connected;
            mCtlProtocolConnect.ImageKey = state == Connection.ConnectingState.ProtocolConnected ? "connect" : "disconnect";
            mCtlProtocolConnect.Text = state == Connection.ConnectingState.ProtocolConnected ? "  отключиться от устройства" : "  подключиться к устройству";


            mCtlMdmMeasureNew.Text = state == Connection.ConnectingState.ProtocolConnected 
                ? CaptionMeasureNewButtonConnected : CaptionMeasureNewButtonDisconnected;

            mCtlMiArcLoadFileNew.Visible = Settings.Manufacture;

            // The service panel appears in manufacture mode, or whenever a service controller was
            // found.
            mCtlSvcPanel.Visible = Settings.Manufacture || mSvcController != null;
            mCtlDeviceDiagPanel.Visible = bDiagnosticVisible;

            // Each branch calls StopConnectProgress before the DevControlState* method. This order
            // matters: StopConnectProgress makes both connect buttons visible, and the later
            // layout method can then hide them again.
            switch (state)
            {
                case Connection.ConnectingState.Connecting:
                    // While a connect step is pending, the button is hidden and the progress
                    // indicator takes its place, shifted 1 px left and labelled with the button's
                    // caption.
                    mCtlConnect.Visible = false;
                    StartConnectProgress(mCtlConnect.Left - 1, mCtlConnect.Top, mCtlConnect.Text);
                    break;
                case Connection.ConnectingState.Connected:
                    mCtlStatusPort.Image = ImageCircleYellow;
                    mCtlStatusPortDesc.Text = "устройство не подключено";
                    StopConnectProgress();
                    DevControlStateConnected();
                    break;
                case Connection.ConnectingState.ProtocolConnecting:
                    mCtlProtocolConnect.Visible = false;
                    StartConnectProgress(mCtlProtocolConnect.Left - 1, mCtlProtocolConnect.Top, mCtlProtocolConnect.Text);
                    break;
                case Connection.ConnectingState.ProtocolConnected:
                    mCtlStatusPort.Image = ImageCircleGreen;
                    // A null uid is shown as the "[ID]" placeholder in the status text.
                    mCtlStatusPortDesc.Text = $"устройство '{uid ?? "[ID]"}' подключено";
                    StopConnectProgress();
                    DevControlStateProtocolConnected();
                    break;
                default:
                    mCtlStatusPort.Image = ImageCircleRed;
                    mCtlStatusPortDesc.Text = "COM-порт не занят";
                    StopConnectProgress();
                    DevControlStateDisconnected();

                    break;
            }
            mCtlManagePanelNew.ResumeLayout();
        }

        /// <summary>
        /// Collapses the layout to the port-only state. The connect panel ends 2 px below the
        /// connect button; for example, a button with Top 10 and Height 25 gives a panel height of
        /// 37. The caption panel sits 2 px below the connect panel, and the diagnostic panel sits
        /// directly under the caption panel.
        /// </summary>
        private void DevControlStateDisconnected()
        {
            mCtlProtocolConnect.Visible = false;
            mCtlMonitorView.Visible = false;

            mCtlConnectPanel.Height = mCtlConnect.Top + mCtlConnect.Height + 2;
            mCtlDevicePanel.Visible = false;
            mCtlMdmArcLoadNew.Visible = false;
            mCtlMdmSyncTimeNew.Visible = false;
            mCtlMdmDeferredStartNew.Visible = false;
            mCtlMdmArcDeleteNew.Visible = false;
            mCtlDeviceCaptDiagPanel.Top = mCtlConnectPanel.Top + mCtlConnectPanel.Height + 2;
            mCtlDeviceDiagPanel.Top = mCtlDeviceCaptDiagPanel.Top + mCtlDeviceCaptDiagPanel.Height;
            mCtlMiArcLoadFileNew.Top = mCtlMdmMeasureNew.Top + mCtlMdmMeasureNew.Height + 2;
            // With the arc-load buttons hidden, the file-load button moves up under the measure
            // button, and the diagnostic panel ends 5 px below it.
            mCtlDeviceDiagPanel.Height = mCtlMiArcLoadFileNew.Top + mCtlMiArcLoadFileNew.Height + 5;

            // The service panel follows whichever panel is currently lowest: the diagnostic panel
            // when it is shown, otherwise the diagnostic caption panel.
            if (bDiagnosticVisible) mCtlSvcPanel.Top = mCtlDeviceDiagPanel.Top + mCtlDeviceDiagPanel.Height;
            else mCtlSvcPanel.Top = mCtlDeviceCaptDiagPanel.Top + mCtlDeviceCaptDiagPanel.Height;
        }

        /// <summary>
        /// Layout once the device protocol is up. The device panel is shown and the diagnostic
        /// caption ends up directly beneath it, so the Top set first is replaced further down.
        /// </summary>
        private void DevControlStateProtocolConnected()
        {
            mCtlDevicePanel.Visible = true;
            mCtlDeviceCaptDiagPanel.Top = mCtlConnectPanel.Top + mCtlConnectPanel.Height + 2;

            bool bConfigExist = ConfigExist();
            mCtlReadCfg.Enabled = mConnectedItem != null;
            // Upload needs both a connected item and at least one config file on disk whose name
            // starts with the device uid.
            mCtlMdmUploadConfigNew.Enabled = bConfigExist && mConnectedItem != null;
            mCtlMdmUploadFwConfigNew.Enabled = bConfigExist && mConnectedItem != null;
            // Index 0 is the "not selected" entry, so loading a template requires a real choice.
            mCtlLoadTemplateToDevNew.Enabled = cbTemplateDefault.SelectedIndex > 0;

            mCtlMdmArcLoadNew.Visible = true;
            mCtlMdmArcLoadNew.Enabled = mConnectedItem != null;
            mCtlMiArcLoadFileNew.Top = mCtlMdmArcLoadNew.Top + mCtlMdmArcLoadNew.Height + 2;
            mCtlMdmSyncTimeNew.Visible = Settings.Manufacture;
            mCtlMdmDeferredStartNew.Visible = Settings.Manufacture;
            mCtlMdmArcDeleteNew.Visible = Settings.Manufacture;
            mCtlDeviceCaptDiagPanel.Top = mCtlDevicePanel.Top + mCtlDevicePanel.Height;
            // In manufacture mode the extra buttons are visible, so the panel extends 5 px past
            // the deferred-start button; otherwise it stops 5 px below the arc-load button.
            mCtlDeviceDiagPanel.Height = Settings.Manufacture
                ? mCtlMdmDeferredStartNew.Top + mCtlMdmDeferredStartNew.Height + 5
                : mCtlMdmArcLoadNew.Top + mCtlMdmArcLoadNew.Height + 5;
            mCtlDeviceDiagPanel.Visible = bDiagnosticVisible;
            mCtlDeviceDiagPanel.Top = mCtlDeviceCaptDiagPanel.Top + mCtlDeviceCaptDiagPanel.Height;

            if (bDiagnosticVisible) mCtlSvcPanel.Top = mCtlDeviceDiagPanel.Top + mCtlDeviceDiagPanel.Height;
            else mCtlSvcPanel.Top = mCtlDeviceCaptDiagPanel.Top + mCtlDeviceCaptDiagPanel.Height;
        }

        /// <summary>
        /// Layout for a held port with no protocol session: the device panel is hidden, and the
        /// protocol and monitor buttons are shown. The connect panel grows to end 5 px below the
        /// monitor button.
        /// </summary>
        private void DevControlStateConnected()
        {
            mCtlDevicePanel.Visible = false;
            mCtlProtocolConnect.Visible = true;
            mCtlMonitorView.Visible = true;

            mCtlConnectPanel.Height = mCtlMonitorView.Top + mCtlMonitorView.Height + 5;
            mCtlDeviceCaptDiagPanel.Top = mCtlConnectPanel.Top + mCtlConnectPanel.Height + 2;

            mCtlDeviceDiagPanel.Height = mCtlMiArcLoadFileNew.Top + mCtlMiArcLoadFileNew.Height + 5;
            mCtlDeviceDiagPanel.Visible = bDiagnosticVisible;
            mCtlDeviceDiagPanel.Top = mCtlDeviceCaptDiagPanel.Top + mCtlDeviceCaptDiagPanel.Height;

            mCtlMdmArcLoadNew.Visible = false;
            mCtlMdmSyncTimeNew.Visible = false;
            mCtlMdmDeferredStartNew.Visible = false;
            mCtlMdmArcDeleteNew.Visible = false;
            // The file-load button moves up under the measure button because the arc-load buttons
            // are hidden. The panel height is recomputed after this move so that the panel ends 5
            // px below the button's new position.
            mCtlMiArcLoadFileNew.Top = mCtlMdmMeasureNew.Top + mCtlMdmMeasureNew.Height + 2;
            mCtlDeviceDiagPanel.Height = mCtlMiArcLoadFileNew.Top + mCtlMiArcLoadFileNew.Height + 5;

            if (bDiagnosticVisible) mCtlSvcPanel.Top = mCtlDeviceDiagPanel.Top + mCtlDeviceDiagPanel.Height;
            else mCtlSvcPanel.Top = mCtlDeviceCaptDiagPanel.Top + mCtlDeviceCaptDiagPanel.Height;
        }

        /// <summary>
        /// Places the progress indicator at the given point and puts the label to its right,
        /// vertically centred plus 1 px. For example, an indicator height of 24 and a label height
        /// of 14 give a label offset of (24-14)/2+1 = 6.
        /// </summary>
        private void StartConnectProgress(int left, int top, string text)
        {
            mCtlConnectProgress.Left = left;
            mCtlConnectProgress.Top = top;
            mCtlConnectProgress.Visible = true;

            mCtlConnectProgressDesc.Visible = true;
            mCtlConnectProgressDesc.Left = mCtlConnectProgress.Left + mCtlConnectProgress.Width;
            mCtlConnectProgressDesc.Top = mCtlConnectProgress.Top + (mCtlConnectProgress.Height - mCtlConnectProgressDesc.Height) / 2 + 1;
            mCtlConnectProgressDesc.Text = text;

            mCtlConnectProgress.Start();
        }

        /// <summary>
        /// Stops and hides the indicator and its label, and makes both connect buttons visible
        /// again. Callers then adjust visibility for the actual state.
        /// </summary>
        private void StopConnectProgress()
        {
            mCtlConnectProgress.Stop();
            mCtlConnectProgress.Visible = false;
            mCtlConnectProgressDesc.Visible = false;

            mCtlConnect.Visible = true;
            mCtlProtocolConnect.Visible = true;
        }

        /// <summary>
        /// The port list is refreshed each time the drop-down opens, so newly attached ports show
        /// up.
        /// </summary>
        private void mCtlComPortValue_DropDown(object sender, EventArgs e)
        {
            Singleton<Connection>.Instance.RefreshComPorts(mCtlComPortValue);
        }

        private void mCtlComPortValue_DropDownClosed(object sender, EventArgs e)
        {
            // The chosen port is applied to the connection only when the drop-down closes.
            Singleton<Connection>.Instance.SetComPort(mCtlComPortValue);
        }

        /// <summary>
        /// Only when a protocol session is up and a measuring form exists: the method stops the
        /// form's timer, shows the progress indicator in place of the button, and sets NeedStopped
        /// under ObjStoppedLock. It then blocks the UI thread on mStopEvent for up to
        /// mStopEventTimeout, followed by a fixed 1 s sleep. In every other case it only clears
        /// NeedStopped.
        /// </summary>
        private void WaitProtocolReceiveLastFrame(Button btn)
        {
            NeedStopped = false;
            if (Singleton<Connection>.Instance.State == Connection.ConnectingState.ProtocolConnected && mMeasuringForm != null)
            {
                mMeasuringForm.StopTimer();
                btn.Visible = false;
                StartConnectProgress(btn.Left - 1, btn.Top, "идет отключение...");
                // Lets the hidden button and the visible indicator paint before the UI thread
                // blocks in the wait below.
                Application.DoEvents();
                lock (ObjStoppedLock)
                {
                    NeedStopped = true;
                }
                // The wait result is ignored, so a signal and a timeout both lead to the same
                // continuation.
                mStopEvent.WaitOne(mStopEventTimeout, false);
                Thread.Sleep(1000);
            }
        }

        private void mCtlConnect_Click(object sender, EventArgs e)
        {
            // Any running measurement is wound down before the connection is asked to act on the
            // port named in the combo.
            WaitProtocolReceiveLastFrame(mCtlConnect);
            Singleton<Connection>.Instance.StartConnect(mCtlComPortValue.Text);
        }

        private void mCtlProtocolConnect_Click(object sender, EventArgs e)
        {
            WaitProtocolReceiveLastFrame(mCtlProtocolConnect);
            Singleton<Connection>.Instance.StartProtocolConnect();
        }

        private void mCtlMonitorView_Click(object sender, EventArgs e)
        {
            // Acts as a toggle: it closes the monitor when DevMonitorEnable is set, and opens it
            // otherwise.
            if (DevMonitorEnable) DevMonitorClose();
            else DevMonitorOpen();
        }

        private void mCtlDiagnosticView_Click(object sender, EventArgs e)
        {
            bDiagnosticVisible = !bDiagnosticVisible;
            UpdateDiagnosticViewState();
        }

        /// <summary>
        /// Applies bDiagnosticVisible to the arrow icon and the panel's visibility, then re-anchors
        /// the service panel under whichever panel is now lowest.
        /// </summary>
        private void UpdateDiagnosticViewState()
        {
            mCtlDiagnosticView.ImageKey = bDiagnosticVisible ? "dropup" : "dropdown";
            mCtlDeviceDiagPanel.Visible = bDiagnosticVisible;

            if (bDiagnosticVisible) mCtlSvcPanel.Top = mCtlDeviceDiagPanel.Top + mCtlDeviceDiagPanel.Height;
            else mCtlSvcPanel.Top = mCtlDeviceCaptDiagPanel.Top + mCtlDeviceCaptDiagPanel.Height;
        }

        /// <summary>
        /// Sets both the old-style and new-style pipe indicators to one of three states. With no
        /// service controller they show a red ring. With a controller, they show a green or red
        /// circle depending on whether the pipe inspector reports a connection.
        /// </summary>
        private void PipeStatusChange()
        {
            if (mSvcController != null)
            {
                if (Singleton<ProgramModel>.Instance.PipeInspector.IsConnected)
                {
                    mCtlPipeStatus.Image = ImageCircleGreen;
                    mCtlPipeStatusNew.Image = ImageCircleGreen;
                    mCtlPipeStatusNewDesc.Text = "служба запущена";
                }
                else
                {
                    mCtlPipeStatus.Image = ImageCircleRed;
                    mCtlPipeStatusNew.Image = ImageCircleRed;
                    mCtlPipeStatusNewDesc.Text = "служба остановлена";
                }
            }
            else
            {
                mCtlPipeStatus.Image = ImageRingRed;
                mCtlPipeStatusNew.Image = ImageRingRed;
                mCtlPipeStatusNewDesc.Text = "служба не найдена";
            }
        }
        #endregion

        #region mCtlDeviceDiagPanel

        private void mCtlMdmUploadConfigNew_Click(object sender, EventArgs e)
        {
            UploadConfig(true);
        }
        #endregion

        private void mCtlReadCfg_Click(object sender, EventArgs e)
        {
            RgReadCfg();
        }

        private void mCtlMiArcLoadFileNew_Click(object sender, EventArgs e)
        {
            ArcLoadFile();
        }

        #region mCtlDevicePanel
        /// <summary>
        /// Returns false without a connected item. Otherwise it is true when ConfigPath holds any
        /// file whose name begins with the connected device's uid (search pattern uid*).
        /// </summary>
        private bool ConfigExist()
        {
            if (mConnectedItem == null)
            {
                return false;
            }

            DirectoryInfo directoryInfo = new DirectoryInfo(RegSettings.GlobalParam.ConfigPath);
            return directoryInfo.GetFiles($"{mConnectedItem.Rg.mPassport.uid}*").Length != 0;
        }

        private void RefreshTemplatesForConnectedItem()
        {
            if (mConnectedItem == null)
            {
                return;
            }

            // Loads the template registrators and hands them to the overload that filters them for
            // the connected device.
            var templatePasList = Form_RgConfiguration.GetTemplateItems();
            RefreshTemplatesForConnectedItem(templatePasList);
        }

        /// <summary>
        /// The list is cleared even when nothing is connected, so no stale templates remain. The
        /// suppression flag is raised while the combo is rebuilt, so
        /// cbTemplateDefault_SelectedIndexChanged only re-enables the load button and does not
        /// rewrite any defaults.
        /// </summary>
        private void RefreshTemplatesForConnectedItem(List<Registrator> templatePasList)
        {
            lstTemplateConnected.Clear();

            if (mConnectedItem == null)
            {
                return;
            }

            RefreshTemplatesForConnectedItemProcessed = true;
            cbTemplateDefault.Items.Clear();
            // Templates match when their uid shares the first five characters with the device uid
            // and IsEqualsHH holds for the pair. Both uids must be at least five characters long,
            // or Substring throws.
            var AAABB = mConnectedItem.Rg.mPassport.uid.Substring(0, 5);

            // Matches are sorted by group, then by name. The display name is "group - name", or
            // just the name when the group is empty; for example, group "A" and name "B" give "A -
            // B".
            lstTemplateConnected =
                templatePasList
                .Where(x => x.mPassport.uid
                    .Substring(0, 5)
                    .Equals(AAABB)
                    && RegSettings.RgConfig.IsEqualsHH(mConnectedItem.Rg.mPassport.uid, x.mPassport.uid)
                    )
                .OrderBy(x => x.mPassport.group)
                .ThenBy(x => x.mPassport.name)
                .Select(
                    x => new TemplateConnected
                    {
                        Uid = x.mPassport.uid,
                        Default = x.TemplateDefault,
                        Name = $"{(string.IsNullOrEmpty(x.mPassport.group) ? "" : x.mPassport.group + " - ")}{x.mPassport.name}"
                    }
                )
                .ToList();

            // Combo index 0 is always the placeholder, and template names follow from index 1 in
            // list order.
            cbTemplateDefault.Items.Add($"не выбран");
            if (lstTemplateConnected.Count() > 0) cbTemplateDefault.Items.AddRange(lstTemplateConnected.Select(x => x.Name).ToArray());

            var itemDefault = lstTemplateConnected.FirstOrDefault(x => x.Default);
            // The template flagged as default is selected by its text, so the first combo entry
            // with an equal name wins. With no default, the placeholder is selected.
            if (itemDefault != null) cbTemplateDefault.Text = itemDefault.Name;
            else cbTemplateDefault.SelectedIndex = 0;

            RefreshTemplatesForConnectedItemProcessed = false;
        }

        /// <summary>
        /// The load button's enablement is updated even during programmatic changes. Only a user's
        /// change goes on to move the default flag.
        /// </summary>
        private void cbTemplateDefault_SelectedIndexChanged(object sender, EventArgs e)
        {
            mCtlLoadTemplateToDevNew.Enabled = cbTemplateDefault.SelectedIndex > 0;

            if (RefreshTemplatesForConnectedItemProcessed)
            {
                return;
            }

            // The old default is cleared in the list. The new one, looked up by its combo text, is
            // set only for indices above 0, so choosing the placeholder leaves no template as
            // default.
            var prevSelected = lstTemplateConnected.FirstOrDefault(x => x.Default);
            if (prevSelected != null)
            {
                prevSelected.Default = false;
            }

            TemplateConnected selected = null;
            if (cbTemplateDefault.SelectedIndex > 0)
            {
                selected = lstTemplateConnected.FirstOrDefault(x => x.Name.Equals(cbTemplateDefault.Text));
                selected.Default = true;
            }

            // The change is applied to both the visible list and the filtered-out items, so an
            // item hidden by a filter is updated too.
            foreach (RegistratorListViewItem li in mCtlRgList.Items)
            {
                ChangeTemplateDefault(li, prevSelected, selected);
            }
            foreach (RegistratorListViewItem li in mFiltered)
            {
                ChangeTemplateDefault(li, prevSelected, selected);
            }
        }

        /// <summary>
        /// Clears and persists the flag on the item matching prevSelected, then sets and persists
        /// it on the item matching selected. If both refer to the same uid, the item ends up as
        /// default.
        /// </summary>
        private void ChangeTemplateDefault(RegistratorListViewItem li, TemplateConnected prevSelected, TemplateConnected selected)
        {
            if (prevSelected != null && li.Rg.mPassport.uid.Equals(prevSelected.Uid))
            {
                li.Rg.TemplateDefault = false;
                Form_RgConfiguration.UpdateParamTemplateItem(li.Rg);
            }
            if (selected != null && li.Rg.mPassport.uid.Equals(selected.Uid))
            {
                li.Rg.TemplateDefault = true;
                Form_RgConfiguration.UpdateParamTemplateItem(li.Rg);
            }
        }

        /// <summary>
        /// Flips this item's default flag and persists it. When the item becomes default, the
        /// default is removed from the other templates of the same family. Then
        /// lstTemplateConnected and the combo are updated to match, with change handling
        /// suppressed.
        /// </summary>
        private void ChangeTemplateDefault(RegistratorListViewItem li)
        {
            li.Rg.TemplateDefault = !li.Rg.TemplateDefault;
            Form_RgConfiguration.UpdateParamTemplateItem(li.Rg);

            if (li.Rg.TemplateDefault)
            {
                ChangeTemplateDefaultAll(li.Rg.mPassport.uid);
            }

            if (mConnectedItem != null)
            {
                foreach (var item in lstTemplateConnected)
                {
                    // Only the entry with this item's uid stays default, and only if the item is
                    // now default. Otherwise every entry is cleared.
                    item.Default = li.Rg.TemplateDefault ? li.Rg.mPassport.uid.Equals(item.Uid) : false;
                }

                RefreshTemplatesForConnectedItemProcessed = true;
                if (li.Rg.TemplateDefault)
                {
                    var x = lstTemplateConnected.FirstOrDefault(y => y.Default);
                    cbTemplateDefault.Text = x.Name;
                }
                else cbTemplateDefault.SelectedIndex = 0;
                RefreshTemplatesForConnectedItemProcessed = false;
            }
        }

        private void ChangeTemplateDefaultAll(string uid)
        {
            // The five-character uid prefix is computed once and reused for every item in both
            // collections.
            var AAABB = uid.Substring(0, 5);
            foreach (RegistratorListViewItem li in mCtlRgList.Items)
            {
                ChangeTemplateDefaultInternal(li, uid, AAABB);
            }
            foreach (RegistratorListViewItem li in mFiltered)
            {
                ChangeTemplateDefaultInternal(li, uid, AAABB);
            }
        }

        private void ChangeTemplateDefaultInternal(RegistratorListViewItem li, string uid, string AAABB)
        {
            if (IsTemplateDefault(li.Rg, uid, AAABB))
            {
                li.Rg.TemplateDefault = false;
                Form_RgConfiguration.UpdateParamTemplateItem(li.Rg);
            }
        }

        /// <summary>
        /// True only for a template item that is currently default, has a different uid, shares the
        /// five-character prefix, and passes IsEqualsHH. Excluding the item's own uid keeps the
        /// template just chosen as default.
        /// </summary>
        private bool IsTemplateDefault(Registrator rg, string uid, string AAABB)
        {
            return rg.TemplateItem
                    && rg.TemplateDefault
                    && !uid.Equals(rg.mPassport.uid)
                    && rg.mPassport.uid.Substring(0, 5).Equals(AAABB)
                    && RegSettings.RgConfig.IsEqualsHH(rg.mPassport.uid, uid);
        }

        /// <summary>
        /// Looks up the default entry's registrator in the visible list first and then in the
        /// filtered items, and loads only the first match. Nothing happens when no entry is default
        /// or no item matches.
        /// </summary>
        private void mCtlLoadTemplateToDevNew_Click(object sender, EventArgs e)
        {
            var selected = lstTemplateConnected.FirstOrDefault(x => x.Default);
            if (selected != null)
            {
                foreach (RegistratorListViewItem li in mCtlRgList.Items)
                {
                    if (li.Rg.mPassport.uid.Equals(selected.Uid))
                    {
                        LoadTemplateToDev(li.Rg);
                        return;
                    }
                }
                foreach (RegistratorListViewItem li in mFiltered)
                {
                    if (li.Rg.mPassport.uid.Equals(selected.Uid))
                    {
                        LoadTemplateToDev(li.Rg);
                        return;
                    }
                }
            }
        }
        #endregion

        #region mCtlRgList

        #region Configure

        /// <summary>
        /// Table view turns on details mode, gridlines and the IMSI2 menu item. Icon view forces
        /// grouping on, while table view keeps the current grouping setting. The group menu item
        /// always reflects ShowGroups before the list is redrawn.
        /// </summary>
        private void ChangeView()
        {
            mCtlRgList.View = bTableStyleView ? View.Details : View.LargeIcon;
            mCtlChangeViewBtn.ImageKey = bTableStyleView ? "table_view" : "icon_view";
            mCtlRgList.GridLines = bTableStyleView;
            MenuItemColIMSI2.Enabled = bTableStyleView;
            if (!bTableStyleView) mCtlRgList.ShowGroups = true;

            MenuItemGroup.Checked = mCtlRgList.ShowGroups;
            RefreshRgList();
        }

        private void MenuIconViewItem_Click(object sender, EventArgs e)
        {
            bTableStyleView = false;
            ChangeView();
        }

        private void MenuTableViewItem_Click(object sender, EventArgs e)
        {
            bTableStyleView = true;
            ChangeView();
        }

        private void mCtlChangeViewBtn_Click(object sender, EventArgs e)
        {
            // Opens the view menu 2 px below the button's bottom edge, converting the button's
            // position from form coordinates to screen coordinates.
            Point loc = this.PointToScreen(new Point(mCtlChangeViewBtn.Left, mCtlChangeViewBtn.Top + mCtlChangeViewBtn.Height + 2));
            contextMenuChangeView.Show(loc);
        }

        private void mCtlRgList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // The NumPP column never takes part in sorting.
            if (mCtlRgList.Columns[e.Column].Name.Equals("NumPP"))
            {
                return;
            }
            // Clicking the current sort column flips the direction: Asc shows the ">> " prefix and
            // Desc shows "<< ". For example, a second click on an ascending column turns its
            // header into "<< " followed by its stored text.
            if (TableColSortName.Equals(mCtlRgList.Columns[e.Column].Name))
            {
                TableColSortType = TableColSortType == ColSortTypeEnum.Asc ? ColSortTypeEnum.Desc : ColSortTypeEnum.Asc;
                mCtlRgList.Columns[e.Column].Text = $"{(TableColSortType == ColSortTypeEnum.Asc ? ">> " : "<< ")}{tableColumnsFull[TableColSortName].Text}";
            }
            else
            {
                // A new sort column starts ascending. The old column's header is first reset to
                // its plain stored text so that only one header carries a marker.
                foreach (ColumnHeader ch in mCtlRgList.Columns)
                {
                    if (TableColSortName.Equals(ch.Name))
                    {
                        ch.Text = $"{""}{tableColumnsFull[TableColSortName].Text}";
                        break;
                    }
                }
                TableColSortName = mCtlRgList.Columns[e.Column].Name;
                TableColSortType = ColSortTypeEnum.Asc;
                mCtlRgList.Columns[e.Column].Text = $"{">> "}{tableColumnsFull[TableColSortName].Text}";
            }
            RefreshRgList();
        }

        /// <summary>
        /// Rebuilds the header row from tableColumnsFull, skipping hidden columns.
        /// BeginUpdate/EndUpdate hold off repainting until the rebuild is done.
        /// </summary>
        private void SetRgListColNames()
        {
            mCtlRgList.BeginUpdate();

            mCtlRgList.Columns.Clear();
            // If the sort column is now hidden, sorting falls back to "Name" ascending, so the
            // marker lands on a column that is shown.
            if (!tableColumnsFull[TableColSortName].Visible)
            {
                TableColSortType = ColSortTypeEnum.Asc;
                TableColSortName = "Name";
            }
            foreach (KeyValuePair<string, TableColumns> item in tableColumnsFull)
            {
                if (!item.Value.Visible)
                {
                    continue;
                }

                ColumnHeader ch = new ColumnHeader
                {
                    Name = item.Key,
                    Text = $"{(item.Key.Equals(TableColSortName) ? TableColSortType == ColSortTypeEnum.Asc ? ">> " : "<< " : "")}{item.Value.Text}",
                    Width = item.Value.Width,
                    TextAlign = HorizontalAlignment.Left
                };
                mCtlRgList.Columns.Add(ch);
            }
            // Stored display positions are clamped to the number of visible columns. For example,
            // with 5 visible columns a stored DisplayIndex of 7 becomes 4.
            int maxIndex = mCtlRgList.Columns.Count;
            foreach (ColumnHeader ch in mCtlRgList.Columns)
            {
                ch.DisplayIndex = tableColumnsFull[ch.Name].DisplayIndex > maxIndex - 1
                    ? maxIndex - 1
                    : tableColumnsFull[ch.Name].DisplayIndex;
            }
            mCtlRgList.EndUpdate();
        }
        #endregion
        #endregion
    }
}
