using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using brilavio.Controls.RegSettings;
using ConversionExtensions;
using Protocol.Frame.Mux;
using Util;

namespace brilavio
{
    public partial class Form_Measuring : Form
    {
        #region Window
        private void SetStyle()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            FactoryStylized.SetControlColor(lblCaption, ObjectStyleEnum.caption_window);
        }

        protected override void WndProc(ref Message m) { base.WndProc(ref m); FactoryStylized.CustomWndProc(this, ref m, FactoryStylized.TypeResizeWnd.Both); }

        protected override void OnPaint(PaintEventArgs e) { FactoryStylized.CustomPaint(this, e.Graphics, true); }

        private void BtnClose_Click(object sender, EventArgs e) { this.Close(); }

        private void btnView_Click(object sender, EventArgs e) { FactoryStylized.ChangeWindowState(this, btnView); }

        private void Form_Measuring_Load(object sender, EventArgs e)
        {
            mTimerSaveFile.Start();
            // Starts the polling of the page the form opens on.
            mCtlTab_SelectedIndexChanged(mCtlTab, EventArgs.Empty);
        }

        private void Form_Measuring_FormClosing(object sender, FormClosingEventArgs e)
        {
            mTimer.Stop();
            StopMeasureDataToCsvArchive();
            // kept in Settings, which Form_Main saves
            SaveGraphSetts();
            mArchiveForm.Dispose();
        }
        #endregion

        #region Requests
        /// <summary>
        /// Sets what the page polls and sends its first request. The measuring pages poll
        /// measurements, the radio page the SIM cards in turn, the metrology page its information
        /// once; the calibration page starts with the device's channel list.
        /// </summary>
        private void mCtlTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            mLastTabPage = mCtlTab.SelectedTab;
            mTimer.Stop();
            mResFrame = null;
            if (mLastTabPage == mCtlMeasurePage || mLastTabPage == mCtlMeasureGraphPage)
                mReqFrame = MeasureReqFrame.Create();
            else if (mLastTabPage == mCtlRadioPage)
                mReqFrame = RadioReqFrame.Create(mRadioSimN);
            else if (mLastTabPage == mCtlMetrologPage)
                mReqFrame = MetrologReqFrame.Create();
            else if (mLastTabPage == mCtlCalibPage)
            {
                mReqFrame = MeasureReqFrame.Create();
                if (mUidStr != null)
                    InitCalibration(mAAA, mBB, mHH);
                return;
            }
            else
                return;
            SendRequestFrame(5, mReqFrame);
        }

        /// <summary>
        /// Sends a request and waits for its answer at most timeout seconds; mTimer then repeats
        /// the page's request. An answer stops the timer (ProcessFrame).
        /// </summary>
        private void SendRequestFrame(int timeout, MuxFrame frame)
        {
            mTimer.Stop();
            SendFrame(frame);
            mTimer.Interval = timeout * 1000;
            mTimer.Start();
        }

        private void SendFrame(MuxFrame frame)
        {
            if (frame == null)
                return;
            try
            {
                ProgramModel model = Singleton<ProgramModel>.Instance;
                var connector = model.TakeConnector();
                if (connector != null) connector.Write(model.Protocol.ToPacket(frame));
            }
            catch (Exception e)
            {
                Console.Write(e.Message + " " + e.StackTrace);
            }
        }

        private void mTimer_Tick(object sender, EventArgs e)
        {
            mTimer.Stop();
            tickMeasure = Environment.TickCount;
            if (mLastTabPage != mCtlActivatingPage)
                SendRequestFrame(5, mReqFrame);
        }

        private void mTimerSaveFile_Tick(object sender, EventArgs e)
        {
            SaveMeasureDataToCsvArchive();
        }
        #endregion

        #region Activation
        /// <summary>
        /// Writes the id typed in mCtlId into the device, keeping the firmware and configuration
        /// digits of its present identity.
        /// </summary>
        private void mCtlActivate_Click(object sender, EventArgs e)
        {
            string id = mCtlId.Text.ToUpperInvariant();
            if (mUidStr == null || id.Length != 13)
            {
                FormMessageBox.Show("Нет идентификатора устройства или ID не из 13 знаков", FormMessageBoxButtons.OK);
                return;
            }
            var ident = (id + mCtlDevId.Text.Substring(13)).StrHEX2Bin();
            if (ident == null || ident.Length != 8)
            {
                FormMessageBox.Show($"Неверный ID '{id}'", FormMessageBoxButtons.OK);
                return;
            }
            SendFrame(UidFrame.Create(ident));
        }

        private void mCtlEraseArc_Click(object sender, EventArgs e)
        {
            if (FormMessageBox.Show("Стереть архив устройства?", FormMessageBoxButtons.YesNo).Result == DialogResult.Yes)
                SendFrame(EraseFrame.Create(0, IdentFrame.LocalBtId));
        }

        /// <summary>
        /// Shows the identity the device reported and keeps its type for the calibration list.
        /// </summary>
        public void UpdateOnGetUidState(UidFrame uidFrame)
        {
            if (uidFrame == null || uidFrame.Uid.Length < 8)
            {
                mUidStr = null;
                mCtlDevId.Text = "?";
                return;
            }
            mUidStr = new MCKid(uidFrame.Uid).uidStr;
            mAAA = RgConfig.GetAAA(mUidStr);
            mBB = RgConfig.GetBB(mUidStr);
            mHH = RgConfig.GetHH(mUidStr);
            mCtlDevId.Text = uidFrame.Uid.Bin2StrHEX(0, 8);
            mCtlId.Text = mUidStr;
            if (mCtlTab.SelectedTab == mCtlCalibPage)
                InitCalibration(mAAA, mBB, mHH);
        }
        #endregion

        #region Measurement table
        /// <summary>
        /// Channel i (D1 is 0) colours its number in row i + 1: green when closed, grey when open.
        /// </summary>
        private void DscValueView(int i, ref int row, MeasureResFrame.DscValue[] values)
        {
            if (i >= 8) return;
            row++;
            var label = mCtlMsrAngCntTable.GetControlFromPosition(0, row) as Label;
            if (label == null) return;
            if (values != null && values.Any(x => x.n == i) && DscValueEn.Contains((byte)i))
                label.BackColor = values.First(x => x.n == i).value ? Color.LightGreen : Color.Silver;
            else
                label.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Counter i (C1 is 0) in row i + 1: in units (value times scale) or in impulses. A shown
        /// value can be clicked to preset it (mCtlMeasValCx_Click).
        /// </summary>
        private void CntValueView(int i, ref int row, MeasureResFrame.CntValue[] values)
        {
            if (i >= 6) return;
            row++;
            // The cell being edited holds the edit box until Enter or Escape.
            var val = mCtlMsrAngCntTable.GetControlFromPosition(1, row) as Label;
            var dim = mCtlMsrAngCntTable.GetControlFromPosition(2, row) as Label;
            if (val == null || dim == null) return;
            if (values != null && values.Any(x => x.n == i) && CntValueEn.Contains((byte)i))
            {
                var v = values.First(x => x.n == i);
                val.Text = mUnitMode ? (v.value * v.scale).ToString("0.######") : v.value.ToString();
                dim.Text = mUnitMode ? DataBaseOperator.GetUnitName(v.unit) ?? "?" : "имп";
                val.Cursor = Cursors.Hand;
            }
            else
            {
                val.Text = dim.Text = " ";
                val.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Analog channel i (A1 is 0) in its fixed row: the value with its coefficients applied
        /// (a temperature without offset is signed), or the raw code in impulse mode.
        /// </summary>
        private void AngValueView(int i, MeasureResFrame.AngValue[] values)
        {
            if (i >= mAngValLabels.Length || mAngValLabels[i] == null) return;
            var val = mAngValLabels[i];
            var dim = mAngDimLabels[i];
            if (values != null && values.Any(x => x.n == i) && AngValueEn.Contains((byte)i))
            {
                var v = values.First(x => x.n == i);
                float f = (v.measurand == 4 && v.ka == 0) ? v.kb * (short)v.value : v.ka + v.kb * v.value;
                val.Text = mUnitMode ? f.ToString("0.######") : v.value.ToString();
                dim.Text = mUnitMode ? DataBaseOperator.GetUnitName(v.unit) ?? "?" : "код";
            }
            else
                val.Text = dim.Text = " ";
        }

        /// <summary>
        /// Takes the enabled channels from the device's stored configuration
        /// (GlobalParam.ConfigPath, named by its uid); without one every channel counts.
        /// </summary>
        private void LoadChannelsEn(string uid)
        {
            DscValueEn.Clear();
            CntValueEn.Clear();
            AngValueEn.Clear();
            ModbusValueEn.Clear();
            RgConfig cfg = null;
            try
            {
                var fis = uid == null || !Directory.Exists(GlobalParam.ConfigPath) ? new FileInfo[0] :
                    new DirectoryInfo(GlobalParam.ConfigPath).GetFiles(uid + "*");
                if (fis.Length != 0)
                {
                    byte[] bytes = File.ReadAllBytes(fis[0].FullName);
                    cfg = new RgConfig(bytes, bytes.GetFwVersion());
                }
            }
            catch (Exception e)
            {
                Console.Write(e.Message + " " + e.StackTrace);
            }
            for (int n = 0; n < 256; n++)
            {
                byte b = (byte)n;
                if (cfg == null)
                {
                    DscValueEn.Add(b); CntValueEn.Add(b); AngValueEn.Add(b); ModbusValueEn.Add(b);
                    continue;
                }
                if (cfg.dsc != null && n < cfg.dsc.Length && cfg.dsc[n].enabled) DscValueEn.Add(b);
                if (cfg.cnt != null && n < cfg.cnt.Length && cfg.cnt[n].enabled) CntValueEn.Add(b);
                if (cfg.ang != null && n < cfg.ang.Length && cfg.ang[n].enabled) AngValueEn.Add(b);
                // dbase_idx: the Modbus device in the high nibble, its measure in the low one.
                int dev = n >> 4, meas = n & 0xF;
                if (cfg.modbus != null && dev < cfg.modbus.Length && cfg.modbus[dev] != null && cfg.modbus[dev].enabled &&
                    cfg.modbus[dev].meas[meas].enabled)
                    ModbusValueEn.Add(b);
            }
        }
        #endregion

        /// <summary>
        /// Keeps the checkbox states and formulas of the graph settings for the next session.
        /// </summary>
        private void SaveGraphSetts()
        {
            foreach (var item in dictGraphSettValues)
                Settings.GraphSetts[item.Key] = item.Value;
        }
    }
}
