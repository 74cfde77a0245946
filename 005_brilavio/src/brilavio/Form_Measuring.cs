/*
 * Turns device frames that arrive over the multiplexed link into what the measuring form shows,
 * and decides when to send the next request. ProcessFrame is the single entry point. It branches
 * on FrameId, and each branch refreshes its own view: the channel table, the graph, the radio
 * table, metrology text or calibration. It also often re-arms polling through mTimer or
 * SendRequestFrame. mReqFrame holds the request to send next and mResFrame the last answer worth
 * redrawing, so view toggles can replay it. Cached arrays modbusValues and mRadioInfo are filled
 * by incoming frames and read later by the table refresh and by the radio cell painter. Counter
 * cells can be edited in place, and the calibration tab builds its angle list and starts with an
 * RTC read.
 */
using brilavio.Controls.RegSettings;
using Custom_UC;
using Protocol.Frame.Mux;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace brilavio
{
    public partial class Form_Measuring : Form
    {
        /// <summary>
        /// Value i goes to row i/8+1 at column (i mod 8)*2+7, and its unit goes one column to the
        /// right. For example, i=10 lands in row 2 at column 11, with its unit in column 12. Each
        /// row therefore holds eight value/unit pairs.
        /// </summary>
        private void ModbusValueView(Protocol.Frame.Mux.ModbusResFrame.ModbusValue[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                int row = i / 8 + 1;
                int col = (i - (i / 8) * 8) * 2 + 7;

                Control controlVal = mCtlMsrAngCntTable.GetControlFromPosition(col, row);
                Control controlUnit = mCtlMsrAngCntTable.GetControlFromPosition(col + 1, row);
                // Null entries, and entries whose dbase_idx is not enabled in ModbusValueEn, are
                // blanked. Their cursor is reset to Default, which mCtlMeasValCx_Click treats as
                // "not clickable".
                if (values[i] == null || !ModbusValueEn.Contains(values[i].dbase_idx))
                {
                    if (controlVal != null)
                    {
                        controlVal.Text = " ";
                        controlVal.Cursor = Cursors.Default;
                    }
                    if (controlUnit != null)
                        controlUnit.Text = " ";
                    continue;
                }

                try
                {
                    if (controlVal != null)
                    {
                        string p = "";
                        // format selects how the raw bytes are decoded: 0 is a float, 1 to 4 are
                        // signed/unsigned 16- and 32-bit integers in machine byte order, and 5 is
                        // the first byte. Any other format leaves p empty, so the cell shows
                        // nothing but still gets the hand cursor.
                        switch (values[i].format)
                        {
                            case 0:
                                // Prints up to seven decimals without trailing zeros, so 2.5f
                                // becomes "2.5".
                                p = BitConverter.ToSingle(values[i].value, 0).ToString("0.#######"); break;
                            case 1:
                                p = BitConverter.ToInt16(values[i].value, 0).ToString(); break;
                            case 2:
                                p = BitConverter.ToUInt16(values[i].value, 0).ToString(); break;
                            case 3:
                                p = BitConverter.ToInt32(values[i].value, 0).ToString(); break;
                            case 4:
                                p = BitConverter.ToUInt32(values[i].value, 0).ToString(); break;
                            case 5:
                                p = values[i].value[0].ToString(); break;
                        }
                        controlVal.Text = p;
                        controlVal.Cursor = Cursors.Hand;
                    }
                    if (controlUnit != null)
                    {
                        // Unit codes with no name in the database are shown as "?".
                        controlUnit.Text = String.Format("{0}", DataBaseOperator.GetUnitName(values[i].unit) ?? "?");
                    }
                }
                catch (Exception e)
                {
                    // A value array too short for its format throws before the text is assigned.
                    // That cell keeps its old text, and the loop goes on with the next value.
                    Console.Write(e.Message + " " + e.StackTrace);
                }
            }
        }

        public void StopTimer()
        {
            mTimer.Stop();
        }

        /// <summary>
        /// Called for every received frame, and again by mCtlMeasViewMode_Click with the cached
        /// mResFrame and null data to redraw. Each branch returns, so only the first matching
        /// FrameId is handled. data is read only in the PcsDataFrame branch.
        /// </summary>
        public void ProcessFrame(MuxFrame frame, byte[] data, bool needStopped)
        {
            try
            {
                // needStopped only halts polling; the frame itself is ignored.
                if (needStopped)
                {
                    mTimer.Stop();
                    return;
                }
                if (frame.FrameId == PcsDataFrame.frameId)
                {
                    // After archive data arrives, a status request is sent and the pending request
                    // goes back to an ordinary measurement before the buffer is loaded.
                    SendRequestFrame(5, StatusFrame.Create(0));
                    mReqFrame = MeasureReqFrame.Create();
                    ArcLoadFromBuffer(data);
                    return;
                }
                if (frame.FrameId == MeasureResFrame.frameId)
                {
                    // The timer is stopped first so that no queued tick sends a second request
                    // while this response is handled.
                    mTimer.Stop();

                    // On the calibration tab, measurement answers feed the calibration logic, and
                    // no next request is scheduled from here.
                    if (mCtlTab.SelectedTab == mCtlCalibPage)
                    {
                        CalibProcessFrame(frame);
                        return;
                    }

                    // Display errors are swallowed so that the finally block still schedules the
                    // next request and polling does not stall.
                    try
                    {
                        MeasureAngCntTableRefresh(frame);
                        var ret = GetMeasureData(frame);
                        if (ret != null)
                        {
                            if (ConnectItemViewState)
                            {
                                MeasureGraphUpdate(frame, ret);
                            }
                            MoveMeasureDataToCache(ret);
                        }
                    }
                    catch (Exception e)
                    {
                    }
                    finally
                    {
                        // Only an answer to a measurement request is kept for replay when the view
                        // mode changes.
                        if (mReqFrame.FrameId == MeasureReqFrame.frameId) mResFrame = frame;
                        // A pending archive request is sent once. The cached answer is then
                        // dropped and the pending request returns to a measurement.
                        if (mReqFrame.FrameId == ArchReqFrame.frameId) // was archive request
                        {
                            SendRequestFrame(30, mReqFrame);
                            mResFrame = null;
                            mReqFrame = MeasureReqFrame.Create();
                        }
                        else if (mLastTabPage == mCtlMeasurePage || mLastTabPage == mCtlMeasureGraphPage)
                        {
                            // If the previous answer came less than 1500 ms ago, the next request
                            // waits on the timer for 1100 minus the current millisecond. For
                            // example, at millisecond 300 it waits 800 ms, which lands just after
                            // the next second boundary. Slower answers trigger an immediate send.
                            int ms = System.Environment.TickCount - tickMeasure;
                            if (ms < 1500)
                            {
                                mTimer.Interval = 1100 - DateTime.Now.Millisecond;
                                mTimer.Start();
                            }
                            else
                            {
                                SendRequestFrame(5, mReqFrame);
                            }
                            // tickMeasure is updated only on the measurement tabs, so the first
                            // answer after returning from another tab is measured against an old
                            // tick and is sent at once.
                            tickMeasure = System.Environment.TickCount;
                        }
                        else if (mLastTabPage == mCtlMetrologPage ||
                                 mLastTabPage == mCtlRadioPage)
                            SendRequestFrame(5, mReqFrame);
                    }
                    return;
                }
                // Modbus answers are only cached here; they appear on screen at the next
                // measurement refresh through ModbusValueView.
                if (frame.FrameId == ModbusResFrame.frameId)
                {
                    var resFrame = frame as ModbusResFrame;
                    try
                    {
                        // The high nibble of dbase_idx is the bank and the low nibble is the
                        // index, so 0x23 gives bank 2, index 3 and slot 19. A null value or a slot
                        // outside the array throws, and the empty catch drops it.
                        int bank = (resFrame.modbusValue.dbase_idx & 0xF0) >> 4;
                        int idx = resFrame.modbusValue.dbase_idx & 0xF;
                        modbusValues[bank * 8 + idx] = resFrame.modbusValue;
                    }
                    catch
                    {

                    }
                    return;
                }
                // The radio info is stored by SIM number, then the SIM is toggled with XOR 3 so
                // that polling alternates between 1 and 2. The next request goes out only while
                // the radio tab is selected; otherwise polling stops.
                if (frame.FrameId == RadioResFrame.frameId)
                {
                    mTimer.Stop();
                    var info = (frame as RadioResFrame).Info;
                    if (info != null)
                    {
                        // A simcard_number of 0 indexes -1 and throws. The outer catch then skips
                        // the table refresh and the next request.
                        mRadioInfo[info.simcard_number-1] = info;
                        if (mReqFrame.FrameId == RadioReqFrame.frameId)
                        {
                            mResFrame = frame;
                        }
                    }

                    mCtlRadioTable.Refresh();
                    mRadioSimN = (byte)(mRadioSimN ^ 0x03);
                    if (mLastTabPage == mCtlRadioPage)
                    {
                        SendRequestFrame(10, RadioReqFrame.Create(mRadioSimN));
                    }
                    return;
                }
                if (frame.FrameId == CalibAngResFrame.frameId ||
                    frame.FrameId == CalibAngTResFrame.frameId ||
                    frame.FrameId == CalibRtcResFrame.frameId
                    )
                {
                    mTimer.Stop();
                    CalibProcessFrame(frame);
                    return;
                }
                if (frame.FrameId == MetrologResFrame.frameId)
                {
                    mTimer.Stop();
                    MetrologInfoRefresh(frame);
                    return;
                }

                // Pieces are handed to the collector; processing happens only when Put returns a
                // non-null frame. This branch leaves the timer to OnRadioNetworkInfoProcessed.
                if (frame.FrameId == RadioNetworkInfoFrame.frameId)
                {
                    var seqComplete = radioNetworkInfoCollector.Put(frame as RadioNetworkInfoFrame);
                    if (seqComplete != null)
                    {
                        OnRadioNetworkInfoProcessed(seqComplete);
                    }
                }
            }
            catch (Exception e)
            {
                Console.Write(e.Message + " " + e.StackTrace);
            }
        }

        /// <summary>
        /// All sixteen channels are redrawn inside one SuspendLayout/ResumeLayout pair, so the
        /// table lays out once.
        /// </summary>
        private void MeasureAngCntTableRefresh(MuxFrame frame)
        {
            MeasureResFrame resFrame;
            if ((resFrame = frame as MeasureResFrame) != null)
            {
                // The discrete and counter views receive their row counters by ref, so each view
                // advances its own row independently of i.
                int dscRow = 0;
                int cntRow = 0;
                mCtlMsrAngCntTable.SuspendLayout();
                for (int i = 0; i < 16; i++)
                {
                    DscValueView(i, ref dscRow, resFrame.DscValues);
                    CntValueView(i, ref cntRow, resFrame.CntValues);
                    AngValueView(i, resFrame.AngValues);
                }
                ModbusValueView(modbusValues);
                mCtlMsrAngCntTable.ResumeLayout();
            }
        }

        private void MetrologInfoRefresh(MuxFrame frame)
        {
            MetrologResFrame resFrame;
            if ((resFrame = frame as MetrologResFrame) != null)
            {
                // Versions are zero-padded to two digits (for example, 1 and 5 give "v.01.05").
                // The hash is printed as eight uppercase hex digits, and the date separator
                // follows the current culture.
                mCtlMetrolInfo.Text = String.Format("Метрологическое ПО\r\n\r\nНазвание: {0}\r\nВерсия: v.{1:00}.{2:00}\r\nИдентификатор: {3:X8}\r\nДата: {4:dd/MM/yyyy}",
                                                     resFrame.Name, resFrame.VersionX, resFrame.VersionY, resFrame.Hash, resFrame.Timestamp);
            }
        }

        /// <summary>
        /// Mirrors the RadioResFrame branch, but decodes RadioInfo from the assembled network data
        /// and also updates the RSSI and RX quality captions. A null decode still triggers the
        /// table repaint and the SIM toggle.
        /// </summary>
        private void OnRadioNetworkInfoProcessed(RadioNetworkInfoFrame frame)
        {
            mTimer.Stop();

            var info = RadioInfo.Get(frame.Simcom, frame.Sim_idx, frame.Data);
            if (info != null)
            {
                mRadioInfo[info.simcard_number - 1] = info;

                labelRSSI.Text = String.Format("{0} {1} {2}", info.gsm_rssi_str, info.gsmTxt, info.error);
                lblCaptionRxq.Text = info.GetCellRxq_Caption();
            }
            mCtlRadioTable.Refresh();
            mRadioSimN = (byte)(mRadioSimN ^ 0x03);
            if (mLastTabPage == mCtlRadioPage)
            {
                SendRequestFrame(10, RadioReqFrame.Create(mRadioSimN));
            }
        }
        /// <summary>
        /// Switches between engineering units and raw impulses, then replays the last measurement
        /// answer to redraw. The replay also runs the scheduling in ProcessFrame's finally block,
        /// so it may send a request or restart the timer.
        /// </summary>
        private void mCtlMeasViewMode_Click(object sender, EventArgs e)
        {
            mUnitMode = !mUnitMode;
            mCtlMeasViewMode.Text = mUnitMode ? "ед.изм." : "имп.";
            if (mResFrame != null) ProcessFrame(mResFrame, null, false);
        }

        /// <summary>
        /// Swaps the clicked label for the shared mCtlEditValue box in column 1 of the same row.
        /// Any edit already open is closed first by putting its label back, without sending
        /// anything. The view-mode button is disabled because mUnitMode decides how the typed text
        /// is parsed.
        /// </summary>
        private void mCtlMeasValCx_Click(object sender, EventArgs e)
        {
            var label = sender as Label;
            // Labels blanked by the views carry the Default cursor and cannot be edited.
            if (label.Cursor == Cursors.Default) return;
            if (mEditLabel != null)
            {
                mCtlMsrAngCntTable.Controls.Remove(mCtlEditValue);
                mCtlMsrAngCntTable.Controls.Add(mEditLabel, mEditCol, mEditRow);
            }
            mEditCol = 1;
            mEditRow = mCtlMsrAngCntTable.GetRow(label);
            mEditLabel = label;
            mCtlMsrAngCntTable.Controls.Remove(mEditLabel);
            mCtlMsrAngCntTable.Controls.Add(mCtlEditValue, mEditCol, mEditRow);
            mCtlEditValue.Text = mEditLabel.Text;
            mCtlEditValue.Visible = true;
            mCtlEditValue.Focus();
            mCtlMeasViewMode.Enabled = false;
        }

        /// <summary>
        /// Enter and Escape both close the editor and put the label back with empty text, leaving
        /// the next refresh to fill it. Only Enter sends a value.
        /// </summary>
        private void mCtlEditValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return) ||
                e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                mEditLabel.Focus();
                mCtlEditValue.Visible = false;
                mEditLabel.Text = "";
                mCtlMsrAngCntTable.Controls.Remove(mCtlEditValue);
                mCtlMsrAngCntTable.Controls.Add(mEditLabel, mEditCol, mEditRow);
                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    UInt32 w = 0;
                    bool check = true;
                    // Raw mode parses an unsigned integer. Unit mode parses an invariant-culture
                    // number and divides it by the scale of the counter whose n equals mEditRow-1.
                    // For example, 12.5 with scale 0.5 gives 25, and fractions are truncated by
                    // the cast.
                    if (!mUnitMode)
                        check = UInt32.TryParse(mCtlEditValue.Text, out w);
                    else
                    {
                        Double f = 0;
                        MeasureResFrame mrf = mResFrame as MeasureResFrame;
                        // Without a cached measurement answer, unit-mode input is rejected because
                        // there is no scale.
                        check = Double.TryParse(mCtlEditValue.Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out f) && mrf != null;
                        if (check)
                        {
                            float scale = float.NaN;
                            for (int i = 0; i < mrf.CntValues.Length; i++)
                                if (mrf.CntValues[i].n == mEditRow - 1)
                                {
                                    scale = mrf.CntValues[i].scale; break;
                                }
                            // A row with no matching counter leaves scale as NaN, and nothing is
                            // sent.
                            if (!float.IsNaN(scale))
                                w = (UInt32)(f / scale);
                            else
                                check = false;
                        }
                    }
                    // The channel mask has one bit per row: row 3 gives 1<<2, which is 0x0004.
                    if (check)
                        SendFrame(CntValSetFrame.Create((ushort)(1 << (mEditRow - 1)),
                            new UInt32[] { w }));
                }
                // -1 and null mark that no edit is open, and the view-mode button becomes usable
                // again.
                mEditCol = -1;
                mEditRow = -1;
                mEditLabel = null;
                mCtlMeasViewMode.Enabled = true;
            }
        }

        // Основное меню --> Тестирование ... --> ОТА --> Вкладка Сеть
        private void mCtlRadioTable_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Rows 2 to 8 show SIM slot 0 and rows 9 to 15 show slot 1. Within each block, idx 0
            // is the serving cell and idx 1 to 6 map to cell[idx-1]; for example, row 11 is slot
            // 1, idx 2, cell[1]. Serving-cell rows are green.
            if (e.Row > 1 && e.Column > 0)
            {
                e.Graphics.FillRectangle((e.Row == 2 || e.Row == 9) ? Brushes.LightGreen : Brushes.LightBlue,
                                         e.CellBounds.Location.X + 1, e.CellBounds.Location.Y + 1, e.CellBounds.Width - 2, e.CellBounds.Height - 2);

                int idx = (e.Row - 2) % 7;
                RadioInfo info = mRadioInfo[(e.Row - 2) / 7];
                string val = "";
                // Cells stay empty when no info is cached for the slot or gsm is zero.
                if (info != null && (int)info.gsm != 0)
                { 
                    // simcom 1 to 3 show serving and neighbour cells through the SIMxx helper.
                    // simcom 6 and 7 show only the serving cell through the A767xx helper. Other
                    // values draw an empty cell.
                    switch (info.simcom)
                    {
                        case 1:
                        case 2:
                        case 3:
                            if ((idx == 0 && info.cell0.active) || (idx > 0 && info.cell[idx - 1].active))
                            {
                                val = GetValueCell_SIMxx(e, idx, info);
                            }
                            break;
                        case 6:
                        case 7:
                            if (idx == 0 && info.cell0.active)
                            {
                                val = GetValueCell_A767xx(e, idx, info);
                            }
                            break;
                    }
                }
                var measuredSize = e.Graphics.MeasureString(val, this.Font);

                // Центрирование
                float dx = e.CellBounds.Width - measuredSize.Width;
                // Text wider than the cell starts at its left edge; otherwise it is centred
                // horizontally. The vertical position is centred and then raised by 4 pixels.
                if (dx > 0)
                {
                    dx = dx / 2;
                }
                else  
                    dx = 0f;

                e.Graphics.DrawString(val, mCtlRadioTable.Font, Brushes.Black, e.CellBounds.X + dx, e.CellBounds.Y + (e.CellBounds.Height - measuredSize.Height) / 2 - 4.0F);
            }
        }

        /// <summary>
        /// Columns are: 1, operator name with MNC; 2, cell ID in hex; 3, BCCH name and number; 4,
        /// received level; 5, RX quality. Neighbour rows show columns 1 and 2 only on 2G, and
        /// column 5 appears only for a 2G serving cell.
        /// </summary>
        private string GetValueCell_SIMxx(TableLayoutCellPaintEventArgs e, int idx, RadioInfo info)
        {
            string val = "";
            if (e.Column == 1 && (idx == 0 || info.gsm == RadioInfo.GSM.GSM_2G)) // Коды и афвторизация
            {
                var mcc = (idx == 0) ? info.cell0.mcc : info.cell[idx - 1].mcc;
                var mnc = (idx == 0) ? info.cell0.mnc : info.cell[idx - 1].mnc;
                val = string.Format("{0} ({1})", mRadioConfig.GetOperatorName(mcc, mnc) ?? "?", mnc);
            }
            // cid
            else if (e.Column == 2 && (idx == 0 || info.gsm == RadioInfo.GSM.GSM_2G))
            {
                var cid = (idx == 0) ? info.cell0.cellid : info.cell[idx - 1].cellid;
                val = cid.ToString("X");
            }
            // bcch
            else if (e.Column == 3)
            {
                var bcch = (idx == 0) ? info.cell0.bcch : info.cell[idx - 1].bcch;
                val = (mRadioConfig.GetBCCHfreqName(bcch) ?? "?") + "\n(" + bcch.ToString() + ")";
            }
            // LevRange
            else if (e.Column == 4 && (idx == 0 || info.gsm == RadioInfo.GSM.GSM_2G || info.gsm == RadioInfo.GSM.LTE_NB_IOT || info.gsm == RadioInfo.GSM.CAT_M1))
            {
                var value = info.GetCellRxl(idx);
                var lr = mRadioConfig.GetLevRange(value);
                // A range code of 4 draws no dot. Brush 4 always serves as the dot outline. The
                // leading newline pushes the text below the dot.
                if (lr != 4)
                {
                    var rect = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 10) / 2, e.CellBounds.Y + 3, 10, 10);
                    e.Graphics.FillEllipse(mRxLevRangeBrushes[lr], rect);
                    e.Graphics.DrawEllipse(new Pen(mRxLevRangeBrushes[4]), rect);
                }
                val = "\n" + value.ToString() + " dBm";
            }
            // RX_qual
            else if (e.Column == 5 && idx == 0 && info.gsm == RadioInfo.GSM.GSM_2G)
            {
                var value = info.GetCellRxq();
                var rect = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 10) / 2, e.CellBounds.Y + 3, 10, 10);
                // Quality 0 uses brush 0, 9 uses brush 5, and everything else uses brush 3. The
                // number is printed only for values up to 7, so 9 shows a dot without text.
                e.Graphics.FillEllipse(mRxLevRangeBrushes[(value == 0) ? 0 : (value == 9) ? 5 : 3], rect);
                e.Graphics.DrawEllipse(new Pen(mRxLevRangeBrushes[4]), rect);
                val = (value <= 7) ? "\n" + info.cell0.rxq.ToString() : "";
            }
            return val;
        }

        /// <summary>
        /// Only the serving cell is shown here. Column 3 depends on the technology: 2G shows the
        /// BCCH, 3G the band with its frequency, and LTE the band with its EARFCN. Any other type
        /// leaves the column empty. Column 5 is drawn only for non-2G networks, in dB with its own
        /// range code.
        /// </summary>
        private string GetValueCell_A767xx(TableLayoutCellPaintEventArgs e, int idx, RadioInfo info)
        {
            string val = "";
            if (e.Column == 1) // Коды и афвторизация
            {
                // Для А767xx принимается что соты нет
                val = string.Format("{0} ({1})", mRadioConfig.GetOperatorName(info.cell0.mcc, info.cell0.mnc) ?? "?", info.cell0.mnc);
            }
            // cid
            else if (e.Column == 2)
            {
                // Для А767xx принимается что соты нет
                val = info.cell0.cellid.ToString("X");
            }
            // bcch
            else if (e.Column == 3)
            {
                // Для А767xx принимается что соты нет
                switch (info.gsm)
                {
                    case RadioInfo.GSM.GSM_2G:
                        val = string.Format("{0}\n({1})", mRadioConfig.GetBCCHfreqName(info.cell0.bcch) ?? "?", info.cell0.bcch);
                        break;
                    case RadioInfo.GSM.GSM_3G:
                        val = string.Format("{0}\n({1})", info.cell0.FrequencyBand, info.cell0.freq);
                        break;
                    case RadioInfo.GSM.LTE:
                        val = string.Format("{0}\n({1})", info.cell0.FrequencyBand, info.cell0.earfcn);
                        break;
                }
            }
            // LevRange
            else if (e.Column == 4)
            {
                // Для А767xx принимается что соты нет
                var value = info.GetCellRxl_A767xx();

                var lr = mRadioConfig.GetLevRange(value);
                if (lr != 4)
                {
                    var rect = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 10) / 2, e.CellBounds.Y + 3, 10, 10);
                    e.Graphics.FillEllipse(mRxLevRangeBrushes[lr], rect);
                    e.Graphics.DrawEllipse(new Pen(mRxLevRangeBrushes[4]), rect);
                }
                val = "\n" + value.ToString() + " dBm";
            }
            // RX_qual
            else if (e.Column == 5 && info.gsm != RadioInfo.GSM.GSM_2G)
            {
                // Для А767xx принимается что соты нет
                var value = info.GetCellRxq_A767xx();
                var rang = info.GetCellRxq_RangeCode_A767xx(value);
                var rect = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 10) / 2, e.CellBounds.Y + 3, 10, 10);
                e.Graphics.FillEllipse(mRxLevRangeBrushes[rang], rect);
                e.Graphics.DrawEllipse(new Pen(mRxLevRangeBrushes[4]), rect);
                val = "\n" + value.ToString() + " dB";
            }
            return val;
        }

        /// <summary>
        /// The first matching AdcSettings predicate decides the angle list, so the order of the
        /// tests matters. With no match, the list is A1 and A2, plus A6 and A7 when the
        /// seven-channel predicate holds.
        /// </summary>
        private void InitCalibration(UInt16 AAA, byte BB, byte HH)
        {
            mCtlCalibAngN.Items.Clear();
            if (AdcSettings.get_arrBBwithAng16(AAA, BB, HH))
            {
                this.mCtlCalibAngN.Items.Add("A1");
                this.mCtlCalibAngN.Items.Add("A6");
            }
            else if (AdcSettings.get_arrBBwithAng1345TV(AAA, BB, HH))
            {
                this.mCtlCalibAngN.Items.Add("A1");
            }
            else if (AdcSettings.get_arrBBwithAng345_11_12_TV(AAA, BB, HH))
            {
                this.mCtlCalibAngN.Items.Add("A11");
                this.mCtlCalibAngN.Items.Add("A12");
            }
            else if (AdcSettings.get_arrBBwithAng345_11_TV(AAA, BB, HH))
            {
                this.mCtlCalibAngN.Items.Add("A11");
            }
            else if (AdcSettings.get_arrBBwithAng345_11_12_T(AAA, BB, HH))
            {
                this.mCtlCalibAngN.Items.Add("A11");
                this.mCtlCalibAngN.Items.Add("A12");
            }
            else if (AdcSettings.get_arrBBwithAng345_12_T(AAA, BB, HH))
            {
                this.mCtlCalibAngN.Items.Add("A12");
            }
            else
            {
                this.mCtlCalibAngN.Items.Add("A1");
                this.mCtlCalibAngN.Items.Add("A2");
                if (AdcSettings.get_arrBBwithAng1234567(AAA, BB, HH))
                {
                    this.mCtlCalibAngN.Items.Add("A6");
                    this.mCtlCalibAngN.Items.Add("A7");
                }
            }
            // Selecting the first item raises SelectedIndexChanged, which resets the display and
            // starts the calibration sequence.
            mCtlCalibAngN.SelectedIndex = 0;
        }

        private void mCtlCalibAngN_SelectedIndexChanged(object sender, EventArgs e)
        {
            mCtlCalibAngInfo.Text = "Нет информации";
            mCtlClbAngLow.Text = mCtlClbAngHigh.Text = "-";
            CalibrationFirstStep();
        }

        /// <summary>
        /// With no selection, SelectedIndex -1 casts to 0xFF and the method returns. A name maps to
        /// its zero-based channel, so A1 becomes 0 and A12 becomes 11. An unknown name leaves the
        /// state at None. Otherwise an RTC read is sent, and its answer comes back through
        /// ProcessFrame's calibration branch.
        /// </summary>
        private void CalibrationFirstStep()
        {
            mClbAngState = CalibAngState.None;
            mCtlClbAngLowGo.Enabled =
            mCtlClbAngHighGo.Enabled = true;

            byte i = (byte)mCtlCalibAngN.SelectedIndex;

            if (i == 0xFF) return;
            mClbSelAng = 0xFF;
            if (mCtlCalibAngN.Text.Equals("A1")) mClbSelAng = 0;
            else if (mCtlCalibAngN.Text.Equals("A2")) mClbSelAng = 1;
            else if (mCtlCalibAngN.Text.Equals("A6")) mClbSelAng = 5;
            else if (mCtlCalibAngN.Text.Equals("A7")) mClbSelAng = 6;
            else if (mCtlCalibAngN.Text.Equals("A11")) mClbSelAng = 10;
            else if (mCtlCalibAngN.Text.Equals("A12")) mClbSelAng = 11;

            if (mClbSelAng == 0xFF) return;

            mClbAngState = CalibAngState.ReadRTC;
            SendRequestFrame(5, CalibRtcReqFrame.Create(true));

            return;
        }
    }
}
