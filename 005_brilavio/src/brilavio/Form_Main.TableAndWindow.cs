/*
 * This part of the main form keeps the device table's column model and handles the borderless
 * window: its style, painting, resizing, closing and timers. It also runs a background thread that
 * reloads data on request. tableColumnsFull maps each column key to its caption, width, visibility
 * and display order. InitTableView fills it with defaults and then applies the saved settings, and
 * ReinitColumnsVisible copies it onto the column menu. Column menu clicks, resizes and reorders
 * write back into the same dictionary. The reload thread wakes when its event is set or its
 * timeout passes, and calls Reload only while mNeedReload is set; SvcThreadStop raises the stop
 * flag and signals the event before joining.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using System.Security.Cryptography;

using brilavio.Util;
using System.Linq;
using System.ServiceProcess;
using brilavio.Properties;
using System.Drawing.Design;
using Util;

namespace brilavio
{
    public partial class Form_Main : Form, IModelObserver<ConfigManipulation>, IObserver
    {
        #region Private methods

        /// <summary>
        /// Must run before ReinitColumnsVisible or any column event, because they all index
        /// tableColumnsFull by keys that are added only here.
        /// </summary>
        private void InitTableView()
        {
            // Each menu item's Tag must exactly match a tableColumnsFull key, since
            // MenuItemColChangeState passes the Tag string as the key. MenuItemColCfgSendedDate is
            // therefore tagged "CfgLoadDate", after the key and not after its own name.
            MenuItemColNumPP.Tag = "NumPP";
            MenuItemColID.Tag = "ID";
            MenuItemColIMEI.Tag = "IMEI";
            MenuItemColIMSI1.Tag = "IMSI1";
            MenuItemColIMSI2.Tag = "IMSI2";
            MenuItemColDescription.Tag = "Description";
            MenuItemColVersion.Tag = "Version";
            MenuItemColMap.Tag = "Map";
            MenuItemColSchedule.Tag = "Schedule";
            MenuItemColFirstDate.Tag = "FirstDateConnect";
            MenuItemColLastDate.Tag = "LastDateConnect";
            MenuItemColNextDate.Tag = "NextDateConnect";
            MenuItemColCfgCreateDate.Tag = "CfgCreateDate";
            MenuItemColCfgSendedDate.Tag = "CfgLoadDate";
            MenuItemColDaysInWork.Tag = "DaysInWork";
            MenuItemColDaysOutOfWork.Tag = "DaysOutOfWork";
            MenuItemColCountLostConnect.Tag = "CountLostConnect";
            MenuItemColTechFileArc.Tag = "TechFileArc";
            MenuItemColLimitDbData.Tag = "LimitDbData";

            // By default only Name, ID, IMEI, IMSI1 and IMSI2 are visible. NumPP has DisplayIndex
            // 0, so it comes first when it is switched on. Name has no menu item, so the menu can
            // never hide it. Dictionary.Add throws on a duplicate key, so a second call on the
            // same dictionary would fail here.
            tableColumnsFull.Add("Name", new TableColumns(){Text = "Имя", Width = 200, Visible = true, DisplayIndex = 1});
            tableColumnsFull.Add("NumPP", new TableColumns(){Text = "№ п/п", Width = 50, Visible = false, DisplayIndex = 0});
            tableColumnsFull.Add("ID", new TableColumns(){Text = "ID устройства", Width = 120, Visible = true, DisplayIndex = 2});
            tableColumnsFull.Add("IMEI", new TableColumns(){Text = "IMEI", Width = 60, Visible = true, DisplayIndex = 3});
            tableColumnsFull.Add("IMSI1", new TableColumns(){Text = "SIM1 IMSI", Width = 60, Visible = true, DisplayIndex = 4});
            tableColumnsFull.Add("IMSI2", new TableColumns(){Text = "SIM2 IMSI", Width = 60, Visible = true, DisplayIndex = 5});
            tableColumnsFull.Add("Description", new TableColumns(){Text = "Описание", Width = 120, Visible = false, DisplayIndex = 6});
            tableColumnsFull.Add("Version", new TableColumns(){Text = "Версия ПО", Width = 60, Visible = false, DisplayIndex = 7});
            tableColumnsFull.Add("Map", new TableColumns(){Text = "Карта", Width = 60, Visible = false, DisplayIndex = 8});
            tableColumnsFull.Add("Schedule", new TableColumns(){Text = "Расписание", Width = 100, Visible = false, DisplayIndex = 9});
            tableColumnsFull.Add("FirstDateConnect", new TableColumns(){Text = "Первый сеанс связи", Width = 120, Visible = false, DisplayIndex = 10});
            tableColumnsFull.Add("LastDateConnect", new TableColumns(){Text = "Последний сеанс связи", Width = 120, Visible = false, DisplayIndex = 11});
            tableColumnsFull.Add("NextDateConnect", new TableColumns(){Text = "Следующий сеанс связи", Width = 120, Visible = false, DisplayIndex = 12});
            tableColumnsFull.Add("CfgCreateDate", new TableColumns(){Text = "Создание последней конфигурации (UTC)", Width = 120, Visible = false, DisplayIndex = 13});
            tableColumnsFull.Add("CfgLoadDate", new TableColumns(){Text = "Загрузка последней конфигурации (UTC)", Width = 120, Visible = false, DisplayIndex = 14});
            tableColumnsFull.Add("DaysInWork", new TableColumns(){Text = "Всего дней в эксплуатации", Width = 60, Visible = false, DisplayIndex = 15});
            tableColumnsFull.Add("DaysOutOfWork", new TableColumns(){Text = "Всего дней не в работе", Width = 60, Visible = false, DisplayIndex = 16});
            tableColumnsFull.Add("CountLostConnect", new TableColumns(){Text = "Кол-во последних пропущенных сеансов связи", Width = 60, Visible = false, DisplayIndex = 17});
            tableColumnsFull.Add("TechFileArc", new TableColumns(){Text = "Хранение технологических файлов (arc)", Width = 60, Visible = false, DisplayIndex = 18});
            tableColumnsFull.Add("LimitDbData", new TableColumns(){Text = "Ограничение кол-ва измерений в БД", Width = 60, Visible = false, DisplayIndex = 19});
            // Saved settings override the defaults. A saved entry whose Name is not one of the
            // keys above throws KeyNotFoundException. Visibility is stored as a number where only
            // 1 means visible: an entry with Width 80 and Visible 0 gives a hidden column that is
            // 80 px wide once shown.
            foreach (var item in Settings.MainTableColumnSetting)
            {
                tableColumnsFull[item.Name].Width = item.Width;
                tableColumnsFull[item.Name].Visible = item.Visible == 1;
                tableColumnsFull[item.Name].DisplayIndex = item.DisplayIndex;
            }

            // Restores the saved sort column and sort direction together with the column layout.
            TableColSortName = Settings.TableColSortName; 
            TableColSortType = Settings.TableColSortType;
        }

        /// <summary>
        /// Copies the stored visibility onto the menu checks. Name is not handled here, and NumPP,
        /// ID, Version and Schedule stay enabled whatever the connection mode.
        /// </summary>
        private void ReinitColumnsVisible()
        {
            MenuItemColNumPP.Checked = tableColumnsFull["NumPP"].Visible;
            MenuItemColID.Checked = tableColumnsFull["ID"].Visible;
            MenuItemColVersion.Checked = tableColumnsFull["Version"].Visible;
            MenuItemColSchedule.Checked = tableColumnsFull["Schedule"].Visible;

            // With DataBaseOperator.DBConnectionMode set, the remaining columns show their stored
            // visibility and can be toggled.
            if (DataBaseOperator.DBConnectionMode)
            {
                MenuItemColIMEI.Checked = tableColumnsFull["IMEI"].Visible;
                MenuItemColIMEI.Enabled = true;
                MenuItemColIMSI1.Checked = tableColumnsFull["IMSI1"].Visible;
                MenuItemColIMSI1.Enabled = true;
                MenuItemColIMSI2.Checked = tableColumnsFull["IMSI2"].Visible;
                MenuItemColIMSI2.Enabled = true;
                MenuItemColDescription.Checked = tableColumnsFull["Description"].Visible;
                MenuItemColDescription.Enabled = true;
                MenuItemColMap.Checked = tableColumnsFull["Map"].Visible;
                MenuItemColMap.Enabled = true;
                MenuItemColFirstDate.Checked = tableColumnsFull["FirstDateConnect"].Visible;
                MenuItemColFirstDate.Enabled = true;
                MenuItemColLastDate.Checked = tableColumnsFull["LastDateConnect"].Visible;
                MenuItemColLastDate.Enabled = true;
                MenuItemColNextDate.Checked = tableColumnsFull["NextDateConnect"].Visible;
                MenuItemColNextDate.Enabled = true;
                MenuItemColCfgCreateDate.Checked = tableColumnsFull["CfgCreateDate"].Visible;
                MenuItemColCfgCreateDate.Enabled = true;
                MenuItemColCfgSendedDate.Checked = tableColumnsFull["CfgLoadDate"].Visible;
                MenuItemColCfgSendedDate.Enabled = true;
                MenuItemColDaysInWork.Checked = tableColumnsFull["DaysInWork"].Visible;
                MenuItemColDaysInWork.Enabled = true;
                MenuItemColDaysOutOfWork.Checked = tableColumnsFull["DaysOutOfWork"].Visible;
                MenuItemColDaysOutOfWork.Enabled = true;
                MenuItemColCountLostConnect.Checked = tableColumnsFull["CountLostConnect"].Visible;
                MenuItemColCountLostConnect.Enabled = true;
                MenuItemColTechFileArc.Checked = tableColumnsFull["TechFileArc"].Visible;
                MenuItemColTechFileArc.Enabled = true;
                MenuItemColLimitDbData.Checked = tableColumnsFull["LimitDbData"].Visible;
                MenuItemColLimitDbData.Enabled = true;
            }
            else
            {
                // The chained assignment first sets the dictionary's Visible to false and then
                // copies that false into Checked. The stored preference itself is lost: if IMEI
                // was visible and the mode later becomes database mode again, IMEI stays hidden
                // until the user checks it.
                MenuItemColIMEI.Checked = tableColumnsFull["IMEI"].Visible = false;
                MenuItemColIMEI.Enabled = false;
                MenuItemColIMSI1.Checked = tableColumnsFull["IMSI1"].Visible = false;
                MenuItemColIMSI1.Enabled = false;
                MenuItemColIMSI2.Checked = tableColumnsFull["IMSI2"].Visible = false;
                MenuItemColIMSI2.Enabled = false;
                MenuItemColDescription.Checked = tableColumnsFull["Description"].Visible = false;
                MenuItemColDescription.Enabled = false;
                MenuItemColMap.Checked = tableColumnsFull["Map"].Visible = false;
                MenuItemColMap.Enabled = false;
                MenuItemColFirstDate.Checked = tableColumnsFull["FirstDateConnect"].Visible = false;
                MenuItemColFirstDate.Enabled = false;
                MenuItemColLastDate.Checked = tableColumnsFull["LastDateConnect"].Visible = false;
                MenuItemColLastDate.Enabled = false;
                MenuItemColNextDate.Checked = tableColumnsFull["NextDateConnect"].Visible = false;
                MenuItemColNextDate.Enabled = false;
                MenuItemColCfgCreateDate.Checked = tableColumnsFull["CfgCreateDate"].Visible = false;
                MenuItemColCfgCreateDate.Enabled = false;
                MenuItemColCfgSendedDate.Checked = tableColumnsFull["CfgLoadDate"].Visible = false;
                MenuItemColCfgSendedDate.Enabled = false;
                MenuItemColDaysInWork.Checked = tableColumnsFull["DaysInWork"].Visible = false;
                MenuItemColDaysInWork.Enabled = false;
                MenuItemColDaysOutOfWork.Checked = tableColumnsFull["DaysOutOfWork"].Visible = false;
                MenuItemColDaysOutOfWork.Enabled = false;
                MenuItemColCountLostConnect.Checked = tableColumnsFull["CountLostConnect"].Visible = false;
                MenuItemColCountLostConnect.Enabled = false;
                MenuItemColTechFileArc.Checked = tableColumnsFull["TechFileArc"].Visible = false;
                MenuItemColTechFileArc.Enabled = false;
                MenuItemColLimitDbData.Checked = tableColumnsFull["LimitDbData"].Visible = false;
                MenuItemColLimitDbData.Enabled = false;
            }
        }

        #endregion

        #region UI events

        #region Menu

        /// <summary>
        /// Grouping and drag-and-drop are switched together, so dropping onto the list is possible
        /// only while groups are shown. Headers and rows are rebuilt afterwards so the list
        /// reflects the new mode.
        /// </summary>
        private void MenuItemGroup_Click(object sender, EventArgs e)
        {
            MenuItemGroup.Checked = !MenuItemGroup.Checked;
            mCtlRgList.ShowGroups = MenuItemGroup.Checked;
            mCtlRgList.AllowDrop = MenuItemGroup.Checked;

            SetRgListColNames();
            RefreshRgList();
        }

        /// <summary>
        /// Shared by every column menu item; the sender's Tag names the column to toggle.
        /// </summary>
        private void MenuItemColChangeState(object sender, EventArgs e)
        {
            ToolStripMenuItem msg = sender as ToolStripMenuItem;
            // Checked is flipped by hand, and the menu's Closing handler keeps the drop-down open,
            // so several columns can be toggled in one visit.
            msg.Checked = !msg.Checked;

            UpdateColumnsVisible(msg.Checked, msg.Tag.ToString());

            // The LimitDbData column needs per-device counts from the database. When it is
            // switched on and getDbCntResultRgConfig is false, the counts are loaded first. The
            // task only marshals straight back to the UI thread, so the load can run only after
            // this handler returns. The headers set at the end therefore appear before the slow
            // load, and the rows are refreshed once it completes.
            if (msg.Tag.ToString().Equals("LimitDbData") && msg.Checked && !Singleton<DataBaseOperator>.Instance.getDbCntResultRgConfig)
            {
                Cursor.Current = Cursors.WaitCursor;
                var t = new Task(() =>
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        Singleton<DataBaseOperator>.Instance.GetDbCntResultRgConfig();

                        Cursor.Current = Cursors.Default;
                        RefreshRgList();
                    }));
                });
                t.Start();

                SetRgListColNames();
            }
            else 
            {
                SetRgListColNames();
                RefreshRgList();
            }
        }

        /// <summary>
        /// Writes Visible only when it differs from the request; the effect is the same as
        /// assigning it directly. An unknown name throws KeyNotFoundException.
        /// </summary>
        private void UpdateColumnsVisible(bool visible, string name)
        {
            if (visible && !tableColumnsFull[name].Visible)
            {
                tableColumnsFull[name].Visible = true;
            }
            else if (!visible && tableColumnsFull[name].Visible)
            {
                tableColumnsFull[name].Visible = false;
            }
        }


        /// <summary>
        /// Columns are clamped to at least 50 px: dragging one down to 30 px snaps it back to 50,
        /// and 50 is what gets stored. The ListView column's Name is used as the dictionary key, so
        /// list columns must be named after tableColumnsFull keys.
        /// </summary>
        private void mCtlRgList_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            if (mCtlRgList.Columns[e.ColumnIndex].Width < 50) mCtlRgList.Columns[e.ColumnIndex].Width = 50;
            tableColumnsFull[mCtlRgList.Columns[e.ColumnIndex].Name].Width = mCtlRgList.Columns[e.ColumnIndex].Width;
        }
        #endregion


        /// <summary>
        /// The same caption goes to the form's Text and to lblCaption, the label drawn in the
        /// custom title area.
        /// </summary>
        private void SetCaptionMainForm()
        {
            var caption = Settings.GetCaptionMainForm();
            Text = caption;
            lblCaption.Text = caption;
        }
        /// <summary>
        /// Double buffering plus ResizeRedraw makes the form repaint fully on every resize, which
        /// the custom frame drawn in OnPaint relies on.
        /// </summary>
        private void SetStyle()
        {
            Icon = FactoryStylized.FactoryIcon;
            SetCaptionMainForm();

            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);

            FactoryStylized.SetControlColor(lblCaption, ObjectStyleEnum.caption_window, true);
            mCtlMdmLabel.Text = "Устройство PRIROTEC";

            // Each image list is cleared before it is filled, so calling SetStyle again does not
            // duplicate images. The large and small lists get the same image set, so one
            // ImageIndex works in every view.
            mCtlRgListImageLarge.Images.Clear();
            mCtlRgListImageLarge.Images.AddRange(FactoryStylized.GetImages().ToArray());
            mCtlRgListImageSmall.Images.Clear();
            mCtlRgListImageSmall.Images.AddRange(FactoryStylized.GetImages().ToArray());

            mCtlLoadTemplateToDevNew.Image = FactoryStylized.InclTemplateItemFileDefault_small;

            // Each control listed here is passed to FactoryStylized.ControlEvent; controls not
            // listed do not get this treatment.
            FactoryStylized.ControlEvent(mCtlBtnOldInterface);
            FactoryStylized.ControlEvent(mCtlBtnNewInterface);
            FactoryStylized.ControlEvent(mCtlConnect);
            FactoryStylized.ControlEvent(mCtlProtocolConnect);
            FactoryStylized.ControlEvent(mCtlMonitorView);
            FactoryStylized.ControlEvent(mCtlReadCfg);
            FactoryStylized.ControlEvent(mCtlMdmUploadConfigNew);
            FactoryStylized.ControlEvent(mCtlMdmUploadFwConfigNew);
            FactoryStylized.ControlEvent(mCtlLoadTemplateToDevNew);
            FactoryStylized.ControlEvent(mCtlMdmMeasureNew);
            FactoryStylized.ControlEvent(mCtlMdmArcLoadNew);
            FactoryStylized.ControlEvent(mCtlMiArcLoadFileNew);
            FactoryStylized.ControlEvent(mCtlMdmSyncTimeNew);
            FactoryStylized.ControlEvent(mCtlMdmDeferredStartNew);
            FactoryStylized.ControlEvent(mCtlMdmArcDeleteNew);
            FactoryStylized.ControlEvent(mCtlSvcControlNew);
            FactoryStylized.ControlEvent(mCtlSvcPropertiesNew);
            FactoryStylized.ControlEvent(btnFilter);
            FactoryStylized.ControlEvent(mCtlChangeViewBtn);

            FactoryStylized.ControlEvent(mCtlHelp);
            FactoryStylized.ControlEvent(mCtlSett);
            FactoryStylized.ControlEvent(mCtlManagePanelCollapse);

            FactoryStylized.ControlEvent(mCtlComPortValue);
            FactoryStylized.ControlEvent(cbTemplateDefault);

            // The side panels use the panel_com_port style and the monitor panel uses
            // caption_window, all with false as the third argument, unlike lblCaption above.
            FactoryStylized.SetControlColor(mCtlManagePanelNew, ObjectStyleEnum.panel_com_port, false);
            FactoryStylized.SetControlColor(mCtlConnectPanel, ObjectStyleEnum.panel_com_port, false);
            FactoryStylized.SetControlColor(mCtlDevicePanel, ObjectStyleEnum.panel_com_port, false);
            FactoryStylized.SetControlColor(mCtlDeviceCaptDiagPanel, ObjectStyleEnum.panel_com_port, false);
            FactoryStylized.SetControlColor(mCtlDeviceDiagPanel, ObjectStyleEnum.panel_com_port, false);
            FactoryStylized.SetControlColor(mCtlSvcPanel, ObjectStyleEnum.panel_com_port, false);
            FactoryStylized.SetControlColor(mCtlManagePanel, ObjectStyleEnum.panel_com_port, false);
            FactoryStylized.SetControlColor(mCtlDevMonitorPanel, ObjectStyleEnum.caption_window, false);
        }

        /// <summary>
        /// The order matters: mCloseApp is set first, then the code waits for the last protocol
        /// frame, then the reload thread is stopped, which blocks for at least one second. Close
        /// then raises FormClosed, which stops and disposes the timers.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            mCloseApp = true;
            WaitProtocolReceiveLastFrame(mCtlConnect);
            SvcThreadStop();
            Close();
        }

        /// <summary>
        /// The default handling runs first and FactoryStylized.CustomWndProc then processes every
        /// message, with resizing allowed in both directions.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            FactoryStylized.CustomWndProc(this, ref m, FactoryStylized.TypeResizeWnd.Both);
        }

        /// <summary>
        /// base.OnPaint is not called, so handlers attached to the form's Paint event are not
        /// raised; the whole form surface is drawn by CustomPaint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            FactoryStylized.CustomPaint(this, e.Graphics, false);
        }

        /// <summary>
        /// Toggling between maximized and restored is delegated, with btnView passed along to the
        /// helper.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            FactoryStylized.ChangeWindowState(this, btnView);
        }

        private void btnViewMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Cancelling a close caused by an item click keeps the column menu open while several
        /// columns are toggled; other close reasons still close it.
        /// </summary>
        private void mCtlRgListTableColumnsMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// All six timers are stopped before any is disposed.
        /// </summary>
        private void Form_Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            mBtTimer.Stop();
            mConnectTimer.Stop();
            mDisconnectTimer.Stop();
            mApplyUploadFwTimer.Stop();
            mMonitorTimer.Stop();
            mEditorTimer.Stop();

            mBtTimer.Dispose();
            mConnectTimer.Dispose();
            mDisconnectTimer.Dispose();
            mApplyUploadFwTimer.Dispose();
            mMonitorTimer.Dispose();
            mEditorTimer.Dispose();
        }

        /// <summary>
        /// Stops the timer and unsubscribes from DataReceived, so later incoming data cannot report
        /// success again. The progress form is told only if one is still open.
        /// </summary>
        private void SuccessApplyUploadFw()
        {
            mApplyUploadFwTimer.Stop();
            Singleton<Connection>.Instance.GetConnector().DataReceived -= ApplyUploadFwDataReceived;
            mProgressForm?.OnSuccessApplyFwUpload();
        }

        /// <summary>
        /// DataReceived is handled on the UI thread through Invoke, and mApplyUploadObj serialises
        /// the checks. Success is declared only for data arriving more than 120 seconds after
        /// timeApplyUploadFwStart: data at 90 s is ignored, while data at 121 s calls
        /// SuccessApplyUploadFw.
        /// </summary>
        private void ApplyUploadFwDataReceived(object sender, ReadOnlyEventArgs<byte[]> e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                lock (mApplyUploadObj)
                {
                    if (mProgressForm != null)
                    {
                        if ((DateTime.Now - timeApplyUploadFwStart).TotalSeconds > 120)
                        {
                            SuccessApplyUploadFw();
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// Stores the new position so the column order can be saved and restored.
        /// </summary>
        private void mCtlRgList_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            tableColumnsFull[e.Header.Name].DisplayIndex = e.NewDisplayIndex;
        }

        #endregion

        #region Service

        /// <summary>
        /// Each pass waits until mExternServiceEvent is set or mExternServiceTimeout elapses, then
        /// checks the stop flag. The lock guards only the read of mNeedReload, and Reload itself
        /// runs outside it. mNeedReload is not cleared in this loop.
        /// </summary>
        private void ExternServiceLoop()
        {
            while (true)
            {
                mExternServiceEvent.WaitOne(mExternServiceTimeout, false);
                if (mStopThread)
                {
                    return;
                }

                lock (objNeedReload)
                {
                    if (!mNeedReload)
                    {
                        continue;
                    }
                }


                // The stop flag is checked again just before the reload, so a stop requested after
                // the wake-up does not start a reload.
                if (mStopThread)
                {
                    return;
                }

                Reload(false, false);
            }
        }

        /// <summary>
        /// A new Thread object is created on every call.
        /// </summary>
        private void SvcThreadStart()
        {
            mExternServiceThread = new Thread(ExternServiceLoop);

            ThreadStart(mExternServiceThread);
        }

        /// <summary>
        /// Only an Unstarted thread is started; any other thread is ignored silently. The 10 ms
        /// polling loop makes the caller return only once the thread is alive.
        /// </summary>
        void ThreadStart(Thread thread)
        {
            if (thread.ThreadState == System.Threading.ThreadState.Unstarted)
            {
                thread.Start();
                while (!thread.IsAlive)
                {
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// The flag is set before the event is signalled, so the woken loop sees it and returns.
        /// Join then waits for any Reload already in progress to finish after the fixed one-second
        /// sleep.
        /// </summary>
        private void SvcThreadStop()
        {
            mStopThread = true;
            mExternServiceEvent.Set();
            Thread.Sleep(1000);
            mExternServiceThread.Join();
        }

        #endregion

        #region MCU

        /// <summary>
        /// Passes false to UploadConfig.
        /// </summary>
        private void mCtlMdmUploadFwConfigNew_Click(object sender, System.EventArgs e)
        {
            UploadConfig(false);
        }

        #endregion


        /// <summary>
        /// The settings dialog is modal, and its RefreshRgList and RestartService events let it
        /// refresh the device list and restart the service on this form while it is open.
        /// </summary>
        private void mCtlSett_Click(object sender, EventArgs e)
        {
            Form_Sett f = new Form_Sett();
            f.RefreshRgList += RefreshRgList;
            f.RestartService += RestartService;
            f.ShowDialog();
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then hands over to the
        /// base Form.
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
