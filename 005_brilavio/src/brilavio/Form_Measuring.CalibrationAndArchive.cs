/*
 * Runs the calibration dialog's exchange with the device, along with the archive, graph and table
 * panels of the measuring form. Calibration is a state machine in mClbAngState. Each reply frame
 * passed to CalibProcessFrame, and each Go button click, checks the current state, updates the
 * labels, moves to the next state and sends the next request. The order is: RTC read, then range
 * labels and stored coefficients, then a clear, then averaged low and high readings, then a
 * coefficient write and a re-read. The archive and graph handlers change dictMeasureValues and
 * dictGraphSettValues under ObjLock and then redraw the settings grid, table and chart.
 */
using TALLENEX.CustomControls;

using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using brilavio.Controls.CustomCheckBoxCell;
using brilavio.Controls.RegSettings;
using System.Runtime.InteropServices;
using System.Globalization;
using Protocol.Frame.Mux;
using Protocol;
using System.Net.NetworkInformation;
using static brilavio.Controls.RegSettings.GlobalParam;
using System.Data;
using Newtonsoft.Json.Linq;
using System.IO;
using brilavio.Controls;
using Util;

namespace brilavio
{
    public partial class Form_Measuring : Form
    {
        /// <summary>
        /// Dispatches one reply frame by its FrameId. What a frame means depends on mClbAngState,
        /// so the same measurement reply can start the RTC read, fill the range labels, or add a
        /// sample to the low or high average.
        /// </summary>
        private void CalibProcessFrame(MuxFrame _frame)
        {
            if (_frame.FrameId == MeasureResFrame.frameId)
            {
                // While still in ReadRTC, a measurement reply only triggers the RTC calibration
                // request; its CalibRtcResFrame reply then moves the state to ReadValF.
                if (mClbAngState == CalibAngState.ReadRTC)
                {
                    SendRequestFrame(5, CalibRtcReqFrame.Create(true));
                    return;
                }
                var measureRes = _frame as MeasureResFrame;
                // When the reply has no value for the selected channel mClbSelAng, control falls
                // to the final else, which resets the dialog to the off state.
                var fAngVal = measureRes!=null && measureRes.AngValues != null;
                if (fAngVal && measureRes.AngValues.Any(x => x.n == mClbSelAng))
                {
                    var angV = measureRes.AngValues.First(x => x.n == mClbSelAng);
                    if (mClbAngState == CalibAngState.ReadValF)
                    {
                        string info, vLow, vHigh;
                        info = ""; vLow = "?"; vHigh = "?";
                        mClbSelMeasurand = angV.measurand;
                        // Measurand code 4 takes its range limits from rageInfo, indexed by the
                        // sensor type reported for the same channel; every other measurand gets
                        // fixed current/voltage limits.
                        if (mClbSelMeasurand == 4)
                        {
                            bool fSnsVal = false;
                            if (measureRes.SnsValues != null)
                                fSnsVal = measureRes.SnsValues.Any(x => x.n == angV.n);
                            if(!fSnsVal)
                            {
                                info = "беда";
                            }
                            else
                            {
                                var sensV = measureRes.SnsValues.First(x => x.n == angV.n);
                                // A sensor index outside the rows of rageInfo leaves both limits
                                // as "?".
                                if(sensV.sensor < rageInfo.GetLength(0))
                                {
                                    vLow = rageInfo[sensV.sensor, 0];
                                    vHigh = rageInfo[sensV.sensor, 1];
                                }
                            }
                        }
                        else
                        {
                            vLow = " 0 mA(0 V)";
                            vHigh = "20 mA(2 V)";
                        }
                        mCtlCalibAngInfo.Text = info;
                        mCtlClbAngLowVal_.Text = vLow;
                        mCtlClbAngHighVal_.Text = vHigh;

                        // After the labels are filled, the stored coefficients are read; the
                        // CalibAngResFrame reply in state ReadClbF enables only the Low button.
                        mClbAngState = CalibAngState.ReadClbF;
                        SendFrame(CalibAngReqFrame.Create(mClbSelAng));
                    }
                    else
                    if (mClbAngState == CalibAngState.ReadValL)
                    {
                        // A channel that also reports a sensor value is averaged over 5 readings,
                        // and any other channel over a single reading. mClbAngValIdx counts the
                        // samples already stored, and each reply adds one.
                        int n = (measureRes.SnsValues != null && measureRes.SnsValues.Any(x => x.n == angV.n)) ? 5 : 1;
                        // Sensor channels store the sensor value rather than the channel value.
                        // The partial reading is shown at once so the user sees progress.
                        mClbAngValL_[mClbAngValIdx++] = n == 1 ? angV.value : measureRes.SnsValues.First(x => x.n == angV.n).value;
                        mCtlClbAngLow.Text = mClbAngValL_[mClbAngValIdx - 1].ToString(fmtDbl);

                        // Once n samples are collected they are averaged; for example, readings
                        // 10, 12, 11, 13 and 14 give 12. The assignment chain enables High and
                        // disables Low, so the high point can only be taken after the low one.
                        if (mClbAngValIdx == n)
                        {
                            mClbAngValL = 0;
                            for (int i = 0; i < n; i++) mClbAngValL += mClbAngValL_[i];
                            mClbAngValL /= n;
                            mCtlClbAngLow.Text = mClbAngValL.ToString(fmtDbl);
                            mCtlClbAngLowGo.Enabled = !(mCtlClbAngHighGo.Enabled = true);
                        }
                        else
                            SendRequestFrame(5, MeasureReqFrame.Create());
                    }
                    else
                    if (mClbAngState == CalibAngState.ReadValH)
                    {
                        // The high point uses the same sample count rule and buffer indexing as
                        // the low point; mCtlClbAngHighGo_Click resets mClbAngValIdx to 0 before
                        // this starts.
                        int n = (measureRes.SnsValues != null && measureRes.SnsValues.Any(x => x.n == angV.n)) ? 5 : 1;
                        mClbAngValH_[mClbAngValIdx++] = n == 1 ? angV.value : measureRes.SnsValues.First(x => x.n == angV.n).value;

                        if (mClbAngValIdx == n)
                        {
                            mClbAngValH = 0;
                            for (int i = 0; i < n; i++) mClbAngValH += mClbAngValH_[i];
                            mClbAngValH /= n;
                            mCtlClbAngHigh.Text = mClbAngValH.ToString(fmtDbl);

                            // n == 1 identifies a non-sensor channel, which gets the short integer
                            // offset/gain pair; sensor channels get a linear double pair from
                            // Tparam instead.
                            if (n == 1)
                            {
                                var clbLow = -mClbAngValL / 2;
                                // Two-point conversion for current/voltage inputs: the offset
                                // clbLow is minus half the low reading, and clbH is the gain
                                // scaled by 2^21 so that the averaged high reading plus that
                                // offset reaches 32000 counts. For example, low = 100 and high =
                                // 63000 give clbLow = -50 and clbH = (31950*2/63000 - 1) *
                                // 2097152, which is about 29959.
                                var clbH = ((32000 + clbLow) * 2 / mClbAngValH - 1) * (1 << 21);

                                mClbAngState = CalibAngState.WriteClbH;
                                SendRequestFrame(5, CalibAngWriteFrame.Create(mClbSelAng, (short)clbLow, (short)Math.Round(clbH)));
                            }
                            else
                            {
                                // T is the slope that maps the averaged low and high readings onto
                                // the two reference values Tparam[sens, 0] and Tparam[sens, 1],
                                // and T0 is the intercept that places the low reading on the first
                                // reference. For example, references 0 and 100 with readings 1000
                                // and 1400 give T = 0.25 and T0 = -250.
                                double T = Double.NaN, T0 = Double.NaN; ;
                                var sensorInfo = measureRes.SnsValues.First(x => x.n == angV.n);
                                var sens = sensorInfo.sensor;
                                // Only sensor types 1 to 4 compute coefficients; any other type
                                // sends NaN for both.
                                switch (sens)
                                {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                        {
                                            T = (Tparam[sens, 1] - Tparam[sens, 0]) / (mClbAngValH - mClbAngValL);
                                            T0 = (Tparam[sens, 0] - T * mClbAngValL);
                                            break;
                                        }
                                }
                                mClbAngState = CalibAngState.WriteClbH;
                                SendRequestFrame(5, CalibAngTWriteFrame.Create(mClbSelAng, T, T0));
                            }

                            // The state ends at ReadClbH, and the coefficient read issued here
                            // gets a reply that displays the new values and returns the state to
                            // ReadClbF.
                            mClbAngState = CalibAngState.ReadClbH;
                            SendFrame(CalibAngReqFrame.Create(mClbSelAng));
                        }
                        else
                            SendRequestFrame(5, MeasureReqFrame.Create());
                    }
                }
                else
                {
                    // Channel absent from the reply: the state is cleared, the measurand is set to
                    // the 0xFF marker, and both Go buttons are disabled.
                    mClbAngState = CalibAngState.None;
                    mClbSelMeasurand = 0xFF;
                    mCtlCalibAngInfo.Text = "Выключен";
                    mCtlClbAngLowVal_.Text = mCtlClbAngHighVal_.Text = "---";
                    mCtlClbAngHighGo.Enabled = mCtlClbAngLowGo.Enabled = false;
                }
            }
            else
            if (_frame.FrameId == CalibAngResFrame.frameId)
            {
                var calibAngRes = _frame as CalibAngResFrame;
                // dt starts at the local-time UNIX base. If the frame does not cast, or its
                // timestamp equals that base, the label shows the uncalibrated text instead of a
                // date.
                var dt = TimeZone.CurrentTimeZone.ToLocalTime(SyncTimeFrame.UNIXTimeBase);
                // NaN placeholders are shown as the coefficients when the reply cannot be cast to
                // CalibAngResFrame.
                var clbA = double.NaN; var clbC = double.NaN;
                if (calibAngRes != null)
                {
                    dt = TimeZone.CurrentTimeZone.ToLocalTime(calibAngRes.Timestamp);
                    clbA = calibAngRes.A15;
                    clbC = calibAngRes.C15;
                }
                mCtlCalibAngInfo.Text = TimeZone.CurrentTimeZone.ToLocalTime(SyncTimeFrame.UNIXTimeBase) == dt ? "Не калиброван" : dt.ToString();
                mCtlClbAngLow.Text = clbA.ToString(fmtDbl);
                mCtlClbAngHigh.Text = clbC.ToString(fmtDbl);

                if (mClbAngState == CalibAngState.ReadClbF)
                {
                    mCtlClbAngLowGo.Enabled = !(mCtlClbAngHighGo.Enabled = false);
                }
                else
                if (mClbAngState == CalibAngState.ReadClbL)
                {
                    // This reply follows the clear done by the Low click, so sampling of the low
                    // point starts with the first measurement request.
                    mResFrame = null;
                    mClbAngState = CalibAngState.ReadValL;
                    SendRequestFrame(5, MeasureReqFrame.Create());
                }
                else
                if (mClbAngState == CalibAngState.ReadClbH)
                {
                    // The reply after the write in state ReadClbH closes the cycle: the state
                    // returns to ReadClbF and only Low is enabled again, ready for a new
                    // calibration.
                    mClbAngState = CalibAngState.ReadClbF;
                    mCtlClbAngLowGo.Enabled = !(mCtlClbAngHighGo.Enabled = false);
                }
            }
            else
            if (_frame.FrameId == CalibAngTResFrame.frameId)
            {
                // Same handling as the CalibAngResFrame branch, but this reply carries the A and C
                // pair that is written for sensor channels.
                var calibAngRes = _frame as CalibAngTResFrame;
                var dt = TimeZone.CurrentTimeZone.ToLocalTime(SyncTimeFrame.UNIXTimeBase);
                var clbA = double.NaN; var clbC = double.NaN;
                if (calibAngRes != null)
                {
                    dt = TimeZone.CurrentTimeZone.ToLocalTime(calibAngRes.Timestamp);
                    clbA = calibAngRes.A;
                    clbC = calibAngRes.C;
                }
                mCtlCalibAngInfo.Text = TimeZone.CurrentTimeZone.ToLocalTime(SyncTimeFrame.UNIXTimeBase) == dt ? "Не калиброван" : dt.ToString();
                mCtlClbAngLow.Text = clbA.ToString(fmtDbl);
                mCtlClbAngHigh.Text = clbC.ToString(fmtDbl);

                if (mClbAngState == CalibAngState.ReadClbF)
                {
                    mCtlClbAngLowGo.Enabled = !(mCtlClbAngHighGo.Enabled = false);
                }
                else
                if (mClbAngState == CalibAngState.ReadClbL)
                {
                    mResFrame = null;
                    mClbAngState = CalibAngState.ReadValL;
                    SendRequestFrame(5, MeasureReqFrame.Create());
                }
                else
                if (mClbAngState == CalibAngState.ReadClbH)
                {
                    mClbAngState = CalibAngState.ReadClbF;
                    mCtlClbAngLowGo.Enabled = !(mCtlClbAngHighGo.Enabled = false);
                }
            }
            else
            if (_frame.FrameId == CalibRtcResFrame.frameId)
            {
                var calibRtcRes = _frame as CalibRtcResFrame;
                var dt = TimeZone.CurrentTimeZone.ToLocalTime(SyncTimeFrame.UNIXTimeBase);
                if (calibRtcRes != null)
                {
                    dt = TimeZone.CurrentTimeZone.ToLocalTime(calibRtcRes.Timestamp);
                }
                mCtlCalibRtcInfo.Text = TimeZone.CurrentTimeZone.ToLocalTime(SyncTimeFrame.UNIXTimeBase) == dt ? "Не калиброван" : dt.ToString();
                // The stored ppm correction is shown as a relative frequency of 1 + ppm/1e6 in
                // invariant culture; for example, 25 ppm shows as 1.0000250. Setting the text
                // raises mCtlClbRtcHzVal_TextChanged, which converts it back.
                mCtlClbRtcHzVal.Text = ((calibRtcRes.Ppm * 1.0f) / Math.Pow(10, 6) + 1.0).ToString("0.0000000", CultureInfo.InvariantCulture);
                mCtlClbRtcPpmInfo.Text = ((calibRtcRes.Ppm)).ToString("0.0##") + " ppm";
                (calibRtcRes.Cycle == 0 ? mCtlClbRtcCycle32 : mCtlClbRtcCycle8).Checked = true;
                mCtlClbRtcFOutDisable.Enabled = true;

                // The RTC reply is the step that starts channel calibration: the state goes to
                // ReadValF and a measurement is requested.
                mClbAngState = CalibAngState.ReadValF;
                SendRequestFrame(5, MeasureReqFrame.Create());
            }
        }  
        /// <summary>
        /// Both Go buttons share this handler, and each acts only in its expected state, so clicks
        /// made out of order are ignored.
        /// </summary>
        private void mCtlCalibAngGo_Click(object sender, EventArgs e)
        {
            if (sender == mCtlClbAngLowGo && mClbAngState == CalibAngState.ReadClbF)
            {
                // Before the low point is sampled, the channel's coefficients are reset: zero
                // offset and gain for current/voltage channels, and slope 1 with intercept 0 for
                // measurand 4. This keeps the readings from being corrected by the old
                // calibration.
                mClbAngState = CalibAngState.ClearClbL;
                MuxFrame f;
                if (mClbSelMeasurand != 4)
                    f = CalibAngWriteFrame.Create(mClbSelAng, 0, 0);
                else
                    f = CalibAngTWriteFrame.Create(mClbSelAng, 1.0, 0.0);
                SendFrame(f);

                mClbAngValIdx = 0;

                // The coefficient read after the clear is answered in state ReadClbL, and that
                // reply starts the low sampling.
                mClbAngState = CalibAngState.ReadClbL;
                SendFrame(CalibAngReqFrame.Create(mClbSelAng));
            }
            else
            if (sender == mCtlClbAngHighGo && mClbAngState == CalibAngState.ReadValL)
            {
                mResFrame = null;
                mClbAngValIdx = 0;
                mClbAngState = CalibAngState.ReadValH;
                SendRequestFrame(5, MeasureReqFrame.Create());
            }
        }
        /// <summary>
        /// Reads the frequency text in invariant culture, so '.' is always the decimal separator.
        /// Empty or unparsable text returns false with result 0.
        /// </summary>
        private bool GetCalibRtcF(out double result)
        {
            string s = mCtlClbRtcHzVal.Text;
            result = 0;
            return (s.Length != 0) && double.TryParse(s, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out result);
        }
        private void mCtlClbRtcHzVal_TextChanged(object sender, EventArgs e)
        {
            double clbRtcHz;
            if (GetCalibRtcF(out clbRtcHz))
            {
                // Converts the relative frequency back to ppm, so 1.0000250 gives 25. Only values
                // between -487.1 and 488.5 ppm enable the write button and keep the label black.
                var clbRtcPpm = (float)((clbRtcHz - 1) * Math.Pow(10, 6) / 1);
                var inRange = ((clbRtcPpm >= -487.1f) && (clbRtcPpm <= 488.5f));
                mCtlClbRtcPpmInfo.Text = (clbRtcPpm).ToString("0.0##") + " ppm";
                mCtlClbRtcPpmInfo.ForeColor = inRange ? Color.Black : Color.Red;
                mCtlClbRtcGo.Enabled = inRange;
            }
            else
            {
                // On unparsable text the label shows "-" in red, and the Go button keeps whatever
                // state it had before.
                mCtlClbRtcPpmInfo.Text = "-";
                mCtlClbRtcPpmInfo.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// Sends the frequency output enable or disable command for whichever button was clicked,
        /// then closes the form in either case.
        /// </summary>
        private void mCtlClbRtcFOut_Click(object sender, EventArgs e)
        {
            if (sender == mCtlClbRtcFOutEnable)
                SendFrame(CalibRtcCtlOutF.Create(true));

            if (sender == mCtlClbRtcFOutDisable)
                SendFrame(CalibRtcCtlOutF.Create(false));
            Close();
        }
        private void mCtlClbRtcGo_Click(object sender, EventArgs e)
        {
            double clbRtcHz;
            // The written value is the same ppm conversion as in the TextChanged handler. The
            // cycle byte is 1 when the 8 option is checked and 0 otherwise, matching how the RTC
            // reply sets the radio buttons.
            if (GetCalibRtcF(out clbRtcHz))
            {
                var clbRtcPpm = (float)((clbRtcHz - 1) * Math.Pow(10, 6) / 1);
                SendFrame(CalibRtcWriteFrame.Create(clbRtcPpm, (byte)(mCtlClbRtcCycle8.Checked ? 1 : 0)));
            }

        }
        private void mCtlClbAngLowVal__Resize(object sender, EventArgs e)
        {
            ResizeLabel();
        }
        /// <summary>
        /// Works only on a 13-character id and treats characters 5 to 10 as a six-digit number. It
        /// rebuilds the id with the number incremented and zero-padded, keeping the 5-character
        /// prefix and the 2-character suffix. For example, ABCDE000123XY becomes ABCDE000124XY. At
        /// 999999 the number grows to seven digits, and the resulting 14-character id stops further
        /// increments.
        /// </summary>
        private void mCtlBtnIncId_Click(object sender, EventArgs e)
        {
            string str = mCtlId.Text;
            if (str.Length != 13)
                return;
            string substr = str.Substring(5, 6);
            int parsedvalue;
            if (Int32.TryParse(substr, out parsedvalue))
            {
                mCtlId.Text = string.Format("{0}{1:000000}{2}", str.Substring(0, 5), parsedvalue + 1, str.Substring(11, 2));
            }
        }
        private void mCtlArcLoadFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = GlobalParam.ArchivePath;
            openFileDialog.Filter = "All Files (*.*)|*.*";
            openFileDialog.FilterIndex = 1;
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                ArcLoadFile(openFileDialog.FileName);
            }
        }
        /// <summary>
        /// Hides the calc-in panel, because its row and column may no longer match the rebuilt
        /// grid. It then merges the buffer into dictMeasureValues and rebuilds the settings grid,
        /// colours and graph, all under ObjLock so other users of the dictionary do not see it
        /// half-updated.
        /// </summary>
        private void ArcLoadFromBuffer(byte[] data)
        {
            lock (ObjLock)
            {
                mCtlMeasureCalcInSettingsPanel.Visible = false;
                Singleton<DataBaseOperator>.Instance.AddDataFromBuffer(data, dictMeasureValues);
                MeasureGraphSettRefresh(dictMeasureValues);
                MeasureGraphSettReColored();
                MeasureGraphRefresh_WaitCursor();
            }
        }
        /// <summary>
        /// Same sequence as ArcLoadFromBuffer, but the data is read from an archive file path.
        /// </summary>
        private void ArcLoadFile(string fName)
        {
            lock (ObjLock)
            {
                mCtlMeasureCalcInSettingsPanel.Visible = false;
                Singleton<DataBaseOperator>.Instance.AddDataFromArchive(fName, dictMeasureValues);
                MeasureGraphSettRefresh(dictMeasureValues);
                MeasureGraphSettReColored();
                MeasureGraphRefresh_WaitCursor();
            }
        }
        private void mCtlClbAngHighVal__Resize(object sender, EventArgs e)
        {
            ResizeLabel();
        }
        private void mCtlViewGraph_Click(object sender, EventArgs e)
        {
            // Toggles the table pane. The table is rebuilt only when it becomes visible, so hiding
            // it costs no refresh.
            TableViewState = !TableViewState;
            UpdateStateSplitContainers();
            if (TableViewState)
            {
                lock (ObjLock)
                {
                    MeasureGraphTableRefresh_WaitCursor(dictMeasureValues);
                }
            }
        }
        private void mCtlGraphView_Click(object sender, EventArgs e)
        {
            // Toggles the chart pane and redraws the chart only when it is being shown.
            GraphViewState = !GraphViewState;
            UpdateStateSplitContainers();
            if (GraphViewState)
            {
                lock (ObjLock)
                {
                    MeasureGraphChartRefresh(dictMeasureValues, true);
                }
            }
        }
        private void ResizeLabel()
        {
            // Aligns the low and high result boxes to the right edge of the wider range label and
            // stretches them up to the Low Go button. Both range labels call this on resize, so
            // the boxes stay aligned as the label texts change.
            int left = mCtlClbAngLowVal_.Right > mCtlClbAngHighVal_.Right ? mCtlClbAngLowVal_.Right : mCtlClbAngHighVal_.Right;
            mCtlClbAngHigh.Left = mCtlClbAngLow.Left = left;
            mCtlClbAngHigh.Width = mCtlClbAngLow.Width = mCtlClbAngLowGo.Left - left;
        }
        private void mCtlMeasureGraphSettBtn_Click(object sender, EventArgs e)
        {
            SettViewState = !SettViewState;
            UpdateStateSplitContainers();
        }
        private void mCtlMeasureGraphSett_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ChangeMeasureGraphSettCell(e);
        }
        private void ChangeMeasureGraphSettCell(DataGridViewCellEventArgs e)
        {
            // Header clicks report -1 for the row or the column and are ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
                return;
            var cell = mCtlMeasureGraphSett.Rows[e.RowIndex].Cells[e.ColumnIndex] as CustomCheckBoxCell;
            if (cell != null)
            {
                // Only cells whose label is an archived parameter name toggle. The settings key is
                // Info_Label, and Active flips between 0 and 1, with any value other than 1
                // becoming 1.
                if (GlobalParam.AllParamArchiveCsv.Contains(cell.Label))
                {
                    var paramName = string.Format("{0}_{1}", cell.Info, cell.Label);
                    lock (ObjLock)
                    {
                        dictGraphSettValues[paramName].Active = (dictGraphSettValues[paramName].Active == 1) ? 0 : 1;
                        MeasureGraphSettReColored();
                        MeasureGraphRefresh_WaitCursor();
                    }
                }
            }
        }
        private void GraphSettElementRemove(int rowIndex, int columnIndex)
        {
            // The cell's displayed text is used directly as the key removed from dictMeasureValues
            // once the user confirms.
            var element = mCtlMeasureGraphSett.Rows[rowIndex].Cells[columnIndex].Value.ToString();
            if (FormMessageBox.Show($"Вы точно хотите удалить данные '{element}'?", FormMessageBoxButtons.YesNo).Result == DialogResult.Yes)
            {
                lock (ObjLock)
                {
                    mCtlMeasureCalcInSettingsPanel.Visible = false;
                    dictMeasureValues.Remove(element);
                    MeasureGraphSettRefresh(dictMeasureValues);
                    MeasureGraphSettReColored();
                    MeasureGraphRefresh_WaitCursor();
                }
            }

        }
        private void LoadCalcInData(int rowIndex, int columnIndex)
        {
            var cell = mCtlMeasureGraphSett.Rows[rowIndex].Cells[columnIndex] as CustomCheckBoxCell;
            if (cell != null)
            {
                // The row and column are remembered because SaveCalcInData later reads the same
                // grid cell to find which parameter to update.
                currentCalcInRowIndex = rowIndex;
                currentCalcInColumnIndex = columnIndex;
                var paramName = string.Format("{0}_{1}", cell.Info, cell.Label);
                mCtlMeasureCalcInNameLbl.Text = paramName;
                mCtlMeasureCalcInNameLbl.BackColor = Color.Transparent;

                var calcInSett = dictGraphSettValues[paramName].CalcIn;
                mCtlMeasureCalcInUnitVal.SelectedIndex = calcInSett.Unit;
                mCtlMeasureCalcInFormulaVal.SelectedIndex = calcInSett.Formula;
                mCtlMeasureCalcInK1Val.Text = calcInSett.K1.ToString();
                mCtlMeasureCalcInK2Val.Text = calcInSett.K2.ToString();
                mCtlMeasureCalcInA1ConstVal.Text = calcInSett.A1_Value.ToString();
                mCtlMeasureCalcInA2ConstVal.Text = calcInSett.A2_Value.ToString();

                // The stored A1 or A2 source is added to the front of its list when it is not
                // among the current candidates. This way the combo box can still display it even
                // if that source is no longer offered.
                var allIn = GetAllIn(cell.Info, cell.Label);
                mCtlMeasureCalcInA1Val.Items.Clear();
                if (!allIn.Contains(calcInSett.A1))
                    mCtlMeasureCalcInA1Val.Items.Add(calcInSett.A1);
                mCtlMeasureCalcInA1Val.Items.AddRange(allIn.ToArray());
                mCtlMeasureCalcInA1Val.Text = calcInSett.A1;

                mCtlMeasureCalcInA2Val.Items.Clear();
                if (!allIn.Contains(calcInSett.A2))
                    mCtlMeasureCalcInA2Val.Items.Add(calcInSett.A2);
                mCtlMeasureCalcInA2Val.Items.AddRange(allIn.ToArray());
                mCtlMeasureCalcInA2Val.Text = calcInSett.A2;

                mCtlMeasureCalcInSettingsPanel.Visible = true;
                SetCalcInA1ConstEnable();
                SetCalcInA2ConstEnable();

                // Widens the settings splitter to the panel's minimum width plus 5 so the newly
                // shown panel is not clipped.
                if (mCtlMeasureGraphMainSplit.SplitterDistance < mCtlMeasureCalcInSettingsPanel.MinimumSize.Width)
                    mCtlMeasureGraphMainSplit.SplitterDistance = mCtlMeasureCalcInSettingsPanel.MinimumSize.Width + 5;
            }
        }
        /// <summary>
        /// Builds the candidate operand list for a formula. "-" and "const" are seeded with -1001
        /// and -1000 so they always sort first. Parameters of the same uin follow, keyed by bare
        /// name at their ParamIndex, and then parameters of other uins, keyed by their full
        /// dictionary key, in Uin and ParamIndex order.
        /// </summary>
        private List<string> GetAllIn(string uin, string paramName)
        {
            var dictParam = new Dictionary<string, int>() { { "-", -1001 }, { "const", -1000 } };
            var currentParamIndex = AllParamArchiveCsv.IndexOf(paramName);
            var count = AllParamArchiveCsv.Count();
            var start = count + 1;
            foreach (var keyValue in dictGraphSettValues.OrderBy(x => x.Value.Uin).ThenBy(x => x.Value.ParamIndex))
            {
                // Parameters named in RInNameList are offered only when their ParamIndex does not
                // exceed the current parameter's position in AllParamArchiveCsv.
                if (RInNameList.Contains(keyValue.Value.ParamName))
                    if (currentParamIndex < keyValue.Value.ParamIndex)
                        continue;

                if (keyValue.Value.Uin == uin)
                {
                    dictParam[keyValue.Value.ParamName] = keyValue.Value.ParamIndex; ;
                }
                else
                {
                    // Other-uin entries are numbered from count + 1 so they sort after every
                    // same-uin entry; a repeated key keeps its last assigned number.
                    dictParam[keyValue.Key] = start++; ;
                }
            }

            var result = dictParam.OrderBy(x => x.Value).Select(x => x.Key).ToList();
            return result;
        }
        /// <summary>
        /// Builds a new CalcInSett from the panel and writes it to dictGraphSettValues only at the
        /// end. A failed k1, k2 or constant parse shows a message and returns false with the stored
        /// settings untouched. k1 and k2 are parsed in the current culture, unlike the RTC
        /// frequency.
        /// </summary>
        private bool SaveCalcInData()
        {
            var cell = mCtlMeasureGraphSett.Rows[currentCalcInRowIndex].Cells[currentCalcInColumnIndex] as CustomCheckBoxCell;
            if (cell != null)
            {
                var result = new CalcInSett();

                result.Unit = mCtlMeasureCalcInUnitVal.SelectedIndex;
                result.Formula = mCtlMeasureCalcInFormulaVal.SelectedIndex;
                double k1;
                if (!double.TryParse(mCtlMeasureCalcInK1Val.Text, out k1))
                {
                    FormMessageBox.Show($"Неверный формат k1 = '{mCtlMeasureCalcInK1Val.Text}'", FormMessageBoxButtons.OK);
                    return false;
                }
                result.K1 = k1;
                double k2;
                if (!double.TryParse(mCtlMeasureCalcInK2Val.Text, out k2))
                {
                    FormMessageBox.Show($"Неверный формат k2 = '{mCtlMeasureCalcInK2Val.Text}'", FormMessageBoxButtons.OK);
                    return false;
                }
                result.K2 = k2;
                result.A1 = mCtlMeasureCalcInA1Val.Text;
                result.A2 = mCtlMeasureCalcInA2Val.Text;
                if (!GetConstValue("A1", mCtlMeasureCalcInA1Val.Text, mCtlMeasureCalcInA1ConstVal.Text, result))
                {
                    return false;
                }
                if (!GetConstValue("A2", mCtlMeasureCalcInA2Val.Text, mCtlMeasureCalcInA2ConstVal.Text, result))
                {
                    return false;
                }

                var paramName = string.Format("{0}_{1}", cell.Info, cell.Label);
                dictGraphSettValues[paramName].CalcIn = result;
                // The display unit is looked up in DataBaseOperator.UnitDict by the selected unit
                // index.
                dictGraphSettValues[paramName].Unit = DataBaseOperator.UnitDict[result.Unit];
            }
            return true;
        }
        /// <summary>
        /// Parses the constant only when the combo text is exactly "const"; otherwise it returns
        /// true and leaves the value field as it is. Any caption other than "A1" writes the A2
        /// value.
        /// </summary>
        private bool GetConstValue(string caption, string cb_text, string value, CalcInSett calcInSett)
        {
            if (cb_text.Equals("const"))
            {

                double a1;
                if (!double.TryParse(value, out a1))
                {
                    FormMessageBox.Show($"Неверный формат {caption}(const) = '{value}'", FormMessageBoxButtons.OK);
                    return false;
                }
                if (caption == "A1") calcInSett.A1_Value = a1;
                else calcInSett.A2_Value = a1;
            }
            return true;
        }
        /// <summary>
        /// Brings the split panes, button icons, texts and tooltips in line with TableViewState,
        /// GraphViewState and SettViewState. The outer split is hidden only when both the table and
        /// the graph are off.
        /// </summary>
        private void UpdateStateSplitContainers()
        {
            mCtlMeasureGraphSplit.Panel1Collapsed = !TableViewState;
            mCtlTableView.ImageKey = TableViewState ? "table_view" : "table_view_cancel";
            mCtlTableView.Text = TableViewState ? "Скрыть таблицу" : "Показать таблицу";
            mCtlToolTip.SetToolTip(mCtlTableView, TableViewState ? "Скрыть таблицу" : "Показать таблицу");
            mCtlTableBtnSave.Visible = TableViewState;

            mCtlMeasureGraphSplit.Panel2Collapsed = !GraphViewState;
            mCtlGraphView.ImageKey = GraphViewState ? "graph_view" : "graph_view_cancel";
            mCtlGraphView.Text = GraphViewState ? "Скрыть график" : "Показать график";
            mCtlToolTip.SetToolTip(mCtlGraphView, GraphViewState ? "Скрыть график" : "Показать график");

            mCtlMeasureGraphSplit.Visible = GraphViewState | TableViewState;

            mCtlMeasureGraphSettBtn.ImageKey = SettViewState ? "service" : "service_cancel";
            mCtlMeasureGraphSettBtn.Text = SettViewState ? "Скрыть настройку" : "Показать настройку";
            mCtlToolTip.SetToolTip(mCtlMeasureGraphSettBtn, SettViewState ? "Скрыть настройку" : "Показать настройку");

            mCtlMeasureGraphMainSplit.Panel1Collapsed = !SettViewState;
        }
        /// <summary>
        /// Gives the chart settings grid one checkbox column of int values. The selection colours
        /// copy the normal ones, so a selected row looks the same as an unselected one.
        /// </summary>
        private void MeasureGraphSettChartInit()
        {
            var column_1 = new CustomCheckBoxColumn()
            { ValueType = typeof(int), Width = 150, MinimumWidth = 50 };
            column_1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column_1.CellTemplate = new CustomCheckBoxCell();
            mCtlMeasureGraphChartSett.Columns.Add(column_1);
            mCtlMeasureGraphChartSett.DefaultCellStyle.SelectionBackColor = Color.Transparent;
            mCtlMeasureGraphChartSett.DefaultCellStyle.SelectionForeColor = mCtlMeasureGraphChartSett.DefaultCellStyle.ForeColor;
        }
    }
}
