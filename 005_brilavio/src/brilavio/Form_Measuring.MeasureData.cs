/*
 * Turns measurement frames from the connected device into timestamped rows of named parameter
 * values, and feeds those rows to an in-memory store, the measurement table and chart, and a
 * rolling CSV archive. GetMeasureData builds a one-entry map keyed by the connected item's uid, in
 * which every value of one frame shares one DateTime.Now key. MeasureGraphUpdate then merges it
 * into dictMeasureValues under ObjLock and pushes it to the views. MoveMeasureDataToCache formats
 * the same map into text lines in MeasureDataCache, which SaveMeasureDataToCsvArchive drains into
 * files. Other handlers set chart axis label patterns, save the chart or table, and guard tab
 * switching.
 */
using TALLENEX.CustomControls;
using brilavio.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Protocol;
using Protocol.Frame.Mux;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Text;
using brilavio.Controls.RegSettings;
using static Protocol.Frame.Mux.ModbusResFrame;

namespace brilavio
{
    public partial class Form_Measuring : Form
    {
        #region Вспомогательные классы и процедуры
        #region Установка шаблонов для отображения осей X и Y

        #region Установка шаблона оси X
        /// <summary>
        /// Picks X-axis label format, label interval and tick marks from the span value deltaHH;
        /// the checks run from the largest threshold down and the first match wins, so moving a
        /// branch changes which ranges it catches. For example, deltaHH = 50 fails the tests above
        /// 75 and matches "&gt; 25": labels every 4 hours and major ticks every 2 hours. Any value
        /// of 0.015 or less, including zero or a negative value, falls to the last branch with
        /// 10-second labels.
        /// </summary>
        private void SetAxisXLabelPatternInternal(double deltaHH)
        {
            ChartArea area = mCtlMeasureGraphChart.ChartAreas[0];
            if (deltaHH > 100000)
            {
                // The wide-span branches set a named format string rather than a {0:...} pattern,
                // so how these labels render depends on code outside this method.
                area.AxisX.LabelStyle.Format = "AxisXCustomFormat_MonthYY";
                area.AxisX.IntervalType = DateTimeIntervalType.Years;
                area.AxisX.Interval = 2;
                area.AxisX.MajorTickMark.Enabled = false;
                area.AxisX.MinorTickMark.Enabled = false;
            }
            else if (deltaHH > 30000)
            {
                area.AxisX.LabelStyle.Format = "AxisXCustomFormat_MonthYY";
                area.AxisX.IntervalType = DateTimeIntervalType.Years;
                area.AxisX.Interval = 1;
                area.AxisX.MajorTickMark.Enabled = false;
                area.AxisX.MinorTickMark.Enabled = false;
            }
            else if (deltaHH > 14000)
            {
                area.AxisX.LabelStyle.Format = "AxisXCustomFormat_MonthYY";
                area.AxisX.IntervalType = DateTimeIntervalType.Months;
                area.AxisX.Interval = 4;
                area.AxisX.MajorTickMark.Enabled = false;
                area.AxisX.MinorTickMark.Enabled = true;
                area.AxisX.MinorTickMark.IntervalType = DateTimeIntervalType.Months;
                area.AxisX.MinorTickMark.Interval = 1;
            }
            else if (deltaHH > 4300)
            {
                area.AxisX.LabelStyle.Format = "AxisXCustomFormat_MonthYY";
                area.AxisX.IntervalType = DateTimeIntervalType.Months;
                area.AxisX.Interval = 1;
                area.AxisX.MajorTickMark.Enabled = false;
                area.AxisX.MinorTickMark.Enabled = false;
            }
            else if (deltaHH > 800)
            {
                area.AxisX.LabelStyle.Format = "AxisXCustomFormat_Month";
                area.AxisX.IntervalType = DateTimeIntervalType.Weeks;
                area.AxisX.Interval = 1;
                area.AxisX.MajorTickMark.Enabled = false;
                area.AxisX.MinorTickMark.Enabled = true;
                area.AxisX.MinorTickMark.IntervalType = DateTimeIntervalType.Days;
                area.AxisX.MinorTickMark.Interval = 1;
            }
            else if (deltaHH > 130)
            {
                area.AxisX.LabelStyle.Format = "AxisXCustomFormat_Month";
                area.AxisX.IntervalType = DateTimeIntervalType.Days;
                area.AxisX.Interval = 1;
                area.AxisX.MajorTickMark.Enabled = true;
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Hours;
                area.AxisX.MajorTickMark.Interval = 4;
                area.AxisX.MajorTickMark.Size = 2;
                area.AxisX.MinorTickMark.Enabled = true;
                area.AxisX.MinorTickMark.IntervalType = DateTimeIntervalType.Hours;
                area.AxisX.MinorTickMark.Interval = 2;
            }
            else if (deltaHH > 75)
            {
                area.AxisX.LabelStyle.Format = "AxisXCustomFormat_Hour_Day_Month";
                area.AxisX.IntervalType = DateTimeIntervalType.Hours;
                area.AxisX.Interval = 8;
                area.AxisX.MajorTickMark.Enabled = true;
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Hours;
                area.AxisX.MajorTickMark.Interval = 4;
                area.AxisX.MajorTickMark.Size = 2;
                area.AxisX.MinorTickMark.Enabled = false;
            }
            else if (deltaHH > 25)
            {
                area.AxisX.LabelStyle.Format = "AxisXCustomFormat_Hour_Day_Month";
                area.AxisX.IntervalType = DateTimeIntervalType.Hours;
                area.AxisX.Interval = 4;
                area.AxisX.MajorTickMark.Enabled = true;
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Hours;
                area.AxisX.MajorTickMark.Interval = 2;
                area.AxisX.MajorTickMark.Size = 2;
                area.AxisX.MinorTickMark.Enabled = false;
            }
            else if (deltaHH > 12)
            {
                area.AxisX.LabelStyle.Format = "{0:HH:mm}";
                area.AxisX.IntervalType = DateTimeIntervalType.Hours;
                area.AxisX.Interval = 1;
                area.AxisX.MajorTickMark.Enabled = true;
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.MajorTickMark.Interval = 30;
                area.AxisX.MajorTickMark.Size = 2;
                area.AxisX.MinorTickMark.Enabled = false;
            }
            else if (deltaHH > 4)
            {
                area.AxisX.LabelStyle.Format = "{0:HH:mm}";
                area.AxisX.IntervalType = DateTimeIntervalType.Hours;
                area.AxisX.Interval = 1;
                area.AxisX.MajorTickMark.Enabled = true;
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.MajorTickMark.Interval = 30;
                area.AxisX.MajorTickMark.Size = 2;
                area.AxisX.MinorTickMark.Enabled = true;
                area.AxisX.MinorTickMark.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.MinorTickMark.Interval = 10;
            }
            else if (deltaHH > 0.5)
            {
                area.AxisX.LabelStyle.Format = "{0:HH:mm}";
                area.AxisX.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.Interval = 15;
                area.AxisX.MajorTickMark.Enabled = false;
                // Major tick marks are disabled in this and the finer branches, but their interval
                // and size are still set, so enabling them later gives these spacings.
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.MajorTickMark.Interval = 5;
                area.AxisX.MajorTickMark.Size = 2;
                area.AxisX.MinorTickMark.Enabled = true;
                area.AxisX.MinorTickMark.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.MinorTickMark.Interval = 5;
            }
            else if (deltaHH > 0.2)
            {
                area.AxisX.LabelStyle.Format = "{0:HH:mm}";
                area.AxisX.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.Interval = 5;
                area.AxisX.MajorTickMark.Enabled = false;
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.MajorTickMark.Interval = 1;
                area.AxisX.MajorTickMark.Size = 2;
                area.AxisX.MinorTickMark.Enabled = true;
                area.AxisX.MinorTickMark.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.MinorTickMark.Interval = 1;
            }
            else if (deltaHH > 0.1)
            {
                area.AxisX.LabelStyle.Format = "{0:HH:mm}";
                area.AxisX.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.Interval = 3;
                area.AxisX.MajorTickMark.Enabled = false;
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Seconds;
                area.AxisX.MajorTickMark.Interval = 30;
                area.AxisX.MajorTickMark.Size = 2;
                area.AxisX.MinorTickMark.Enabled = true;
                area.AxisX.MinorTickMark.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.MinorTickMark.Interval = 1;
            }
            else if (deltaHH > 0.05)
            {
                area.AxisX.LabelStyle.Format = "{0:HH:mm}";
                area.AxisX.IntervalType = DateTimeIntervalType.Minutes;
                area.AxisX.Interval = 1;
                area.AxisX.MajorTickMark.Enabled = false;
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Seconds;
                area.AxisX.MajorTickMark.Interval = 15;
                area.AxisX.MajorTickMark.Size = 2;
                area.AxisX.MinorTickMark.Enabled = true;
                area.AxisX.MinorTickMark.IntervalType = DateTimeIntervalType.Seconds;
                area.AxisX.MinorTickMark.Interval = 15;
            }
            else if (deltaHH > 0.015)
            {
                area.AxisX.LabelStyle.Format = "{0:HH:mm:ss}";
                area.AxisX.IntervalType = DateTimeIntervalType.Seconds;
                area.AxisX.Interval = 20;
                area.AxisX.MajorTickMark.Enabled = false;
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Seconds;
                area.AxisX.MajorTickMark.Interval = 10;
                area.AxisX.MajorTickMark.Size = 2;
                area.AxisX.MinorTickMark.Enabled = true;
                area.AxisX.MinorTickMark.IntervalType = DateTimeIntervalType.Seconds;
                area.AxisX.MinorTickMark.Interval = 10;
            }
            else
            {
                area.AxisX.LabelStyle.Format = "{0:HH:mm:ss}";
                area.AxisX.IntervalType = DateTimeIntervalType.Seconds;
                area.AxisX.Interval = 10;
                area.AxisX.MajorTickMark.Enabled = false;
                area.AxisX.MajorTickMark.IntervalType = DateTimeIntervalType.Seconds;
                area.AxisX.MajorTickMark.Interval = 5;
                area.AxisX.MajorTickMark.Size = 2;
                area.AxisX.MinorTickMark.Enabled = true;
                area.AxisX.MinorTickMark.IntervalType = DateTimeIntervalType.Seconds;
                area.AxisX.MinorTickMark.Interval = 5;
            }

        }
        #endregion

        #region Установка шаблона оси Y
        /// <summary>
        /// Builds the Y-axis label format from the axis range and a unit suffix. Without zoom it
        /// always uses "0.######". When zoomed with a range under 10, the decimal count is
        /// ceil(|log10(range/4)|) + 1: range 1 gives 0.25, log10 -0.60, so F2; range 0.02 gives
        /// 0.005, log10 -2.30, so F4; range 8 gives 2, log10 0.30, so F2. Ranges of 10 or more use
        /// "0.#".
        /// </summary>
        private void SetAxisYLabelPattern(Axis AxisY, string unit)
        {
            String format = "0.######";
            if (IsZoomed)
            {
                var maxVal = AxisY.Maximum;
                var minVal = AxisY.Minimum;

                var deltaVal = maxVal - minVal;


                if (deltaVal < 10)
                {
                    // AxisY.Maximum and Minimum are read here, so the axis range must already be
                    // set for the zoom before this method is called.
                    var numDigits = (int)Math.Ceiling(Math.Abs(Math.Log10(Math.Abs(deltaVal / 4)))) + 1;

                    format = "F" + numDigits;
                }
                else
                {
                    format = "0.#";
                }

            }

            if (string.IsNullOrEmpty(unit))
            {
                // The tripled braces wrap the format in literal braces, e.g. "{F2}", and the unit
                // follows after a space, e.g. "{F2} %".
                AxisY.LabelStyle.Format = String.Format("{{{0}}}", format);
            }
            else if (unit == "%")
            {
                AxisY.LabelStyle.Format = String.Format("{{{0}}} " + "%", format);
            }
            else
                AxisY.LabelStyle.Format = String.Format("{{{0}}} {1}", format, unit);
        }
        #endregion

        #endregion

        #region Конвертация полученого кадра Mux в данные для отображения Измерени
        /// <summary>
        /// Returns null when there is no connected item uid or when the frame is not a measurement
        /// response. Otherwise it returns a map with exactly one key, the uid, holding the rows
        /// converted from this frame.
        /// </summary>
        private Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> GetMeasureData(MuxFrame frame)
        {
            Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dict = new Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>>();
            string cacheKey = ConnectedItem?.Rg.mPassport.uid;
            if (cacheKey == null)
            {
                return null;
            }
            dict[cacheKey] = new Dictionary<DateTime, ParamValueUnit[]>();
            bool convSuccess = ConvertFrameToMeasureData(frame, dict[cacheKey]);

            if (!convSuccess) return null;
            return dict;
        }


        /// <summary>
        /// Holds ObjLock for the whole merge-and-draw sequence so the stored values and the views
        /// are updated from the same data. Recoloring runs only when MeasureGraphSettAddData
        /// reports true, and it runs before the new data is drawn.
        /// </summary>
        private void MeasureGraphUpdate(MuxFrame frame, Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dict)
        {
            lock (ObjLock)
            {
                MeasureValuesUpdate(dict, dictMeasureValues);
                if (MeasureGraphSettAddData(dict))
                {
                    MeasureGraphSettReColored();
                }

                MeasureGraphAddData(dict); // Добавить данные!
            }
        }

        /// <summary>
        /// Merges new rows into the stored measurements without overwriting. A uid not yet present
        /// gets the source inner dictionary object itself, not a copy. For a known uid, each
        /// timestamp is added only if absent, so a duplicate timestamp keeps its first value set.
        /// The presence check reads dictMeasureValues while writes go to dictDest, so the two must
        /// be the same dictionary, as at the MeasureGraphUpdate call.
        /// </summary>
        void MeasureValuesUpdate(Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dictSrc, Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dictDest)
        {
            foreach (var obj in dictSrc)
            {
                // Добавить значение регистратора
                if (!dictMeasureValues.ContainsKey(obj.Key))
                {
                    dictMeasureValues[obj.Key] = obj.Value;
                    continue;
                }

                // Добавить значение данных регистратора
                foreach (var data in dictSrc[obj.Key])
                {
                    // Если такие значения присутствуют, то ничего не делаем
                    if (dictDest[obj.Key].ContainsKey(data.Key))
                    {
                        continue;
                    }

                    // Не содержится? - добавляем.
                    dictDest[obj.Key][data.Key] = data.Value;
                }
            }
        }


        bool ConvertFrameToMeasureData(MuxFrame frame, Dictionary<DateTime, ParamValueUnit[]> dict)
        {
            // Every group uses one DateTime.Now taken here, so all values of a frame go to the
            // same row key. Modbus values come from the modbusValues field and not from the frame.
            if (frame is MeasureResFrame measureFrame)
            {
                DateTime dt = DateTime.Now;
                GetDscValueData(dt, measureFrame.DscValues, dict);
                GetCntValueData(dt, measureFrame.CntValues, dict);
                GetAngValueData(dt, measureFrame.AngValues, dict);
                GetModbusValueData(dt, modbusValues, dict);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds each enabled discrete input as "D" plus its one-based number (n = 0 gives "D1"),
        /// writing true as "1" and false as "0". Inputs whose n is not in DscValueEn are skipped.
        /// The unit argument is the fixed value 26 rather than a unit from the frame.
        /// </summary>
        public void GetDscValueData(DateTime dt, MeasureResFrame.DscValue[] values, Dictionary<DateTime, ParamValueUnit[]> dictParam)
        {
            if (values == null) return;

            for (int i = 0; i < values.Length; i++)
            {
                byte n = values[i].n;
                if (!DscValueEn.Contains(n)) continue;
                int val = (values[i].value == true) ? 1 : 0;
                DataBaseOperator.PrepareArchiveToCsv(GlobalParam.AllParamArchiveCsv, "D" + (n + 1), dt, val.ToString(), 26, dictParam);
            }
        }

        /// <summary>
        /// Adds each enabled counter as "CT" plus its one-based number, with value times scale
        /// written with up to six decimals; for example value 120 and scale 0.5 gives "60". A null
        /// array adds nothing.
        /// </summary>
        private void GetCntValueData(DateTime dt, MeasureResFrame.CntValue[] values, Dictionary<DateTime, ParamValueUnit[]> dictParam)
        {
            if (values == null) return;

            for (int i = 0; i < values.Length; i++)
            {
                byte n = values[i].n;
                if (!CntValueEn.Contains(n)) continue;
                float val = (values[i].value * values[i].scale);

                DataBaseOperator.PrepareArchiveToCsv(GlobalParam.AllParamArchiveCsv, "CT" + (n + 1), dt, val.ToString("0.######"), values[i].unit, dictParam);
            }
        }

        /// <summary>
        /// Converts each enabled analog channel with offset ka and factor kb and adds it under a
        /// name chosen by channel and measurand. Channel n = 2 is checked first, so it never
        /// reaches the "A" naming.
        /// </summary>
        void GetAngValueData(DateTime dt, MeasureResFrame.AngValue[] values, Dictionary<DateTime, ParamValueUnit[]> dictParam)
        {
            if (values == null) return;

            for (int i = 0; i < values.Length; i++)
            {
                byte n = values[i].n;
                if (!AngValueEn.Contains(n)) continue;

                float val;

                // For channel 2, the pair ka = 0 and kb = 1 means the raw value is written
                // unscaled as "Tmin"; any other pair is scaled and written as "Tmax". In both
                // cases the raw value is cast to short first, so for an integer raw value 65526
                // becomes -10.
                if (n == 2)
                {
                    short valueShort;
                    if ((values[i].ka == 0) && (values[i].kb == 1))
                    {
                        valueShort = (short)values[i].value;
                        val = (valueShort);
                        DataBaseOperator.PrepareArchiveToCsv(GlobalParam.AllParamArchiveCsv, "Tmin", dt, val.ToString("0.######"), values[i].unit, dictParam);
                    }
                    else
                    {
                        valueShort = (short)values[i].value;
                        val = values[i].ka + (values[i].kb * valueShort);
                        DataBaseOperator.PrepareArchiveToCsv(GlobalParam.AllParamArchiveCsv, "Tmax", dt, val.ToString("0.######"), values[i].unit, dictParam);
                    }
                }
                else if ((values[i].measurand == 5) && ((n == 3) || (n == 4))) // Vbatt
                {
                    short valueShort;
                    valueShort = (short)values[i].value;
                    val = values[i].ka + (values[i].kb * valueShort);
                    DataBaseOperator.PrepareArchiveToCsv(GlobalParam.AllParamArchiveCsv, "Vbatt", dt, val.ToString("0.######"), values[i].unit, dictParam);
                }
                else
                {
                    // With measurand 4 and zero offset, the raw value is read as signed 16-bit
                    // before scaling: for an integer raw value 65526 and kb 0.1 this gives -1. All
                    // other cases scale the raw value as it is.
                    if ((values[i].measurand == 4) && (values[i].ka == 0))
                    {
                        val = (values[i].kb * (short)values[i].value);
                    }
                    else
                    {
                        val = values[i].ka + (values[i].kb * (values[i].value));
                    }

                    DataBaseOperator.PrepareArchiveToCsv(GlobalParam.AllParamArchiveCsv, "A" + (n + 1), dt, val.ToString("0.######"), values[i].unit, dictParam);
                }

            }
        }


        /// <summary>
        /// Decodes each enabled Modbus value from its byte array by its format code. Codes 0 to 4
        /// are read by BitConverter in the machine's byte order as float, short, ushort, int or
        /// uint. Code 5 is the first byte. Any other code leaves an empty string, which is still
        /// passed on. Null entries and indexes not in ModbusValueEn are skipped.
        /// </summary>
        void GetModbusValueData(DateTime dt, ModbusValue[] values, Dictionary<DateTime, ParamValueUnit[]> dictParam)
        {
            if (values == null) return;
            for (int i = 0; i < values.Length; i++)
            {
                if ((values[i] == null) || !ModbusValueEn.Contains(values[i].dbase_idx)) continue;

                string valueOutString = "";
                switch (values[i].format)
                {
                    case 0:
                        var valueFloat = BitConverter.ToSingle(values[i].value, 0);
                        valueOutString = valueFloat.ToString("0.#######");
                        break;
                    case 1:
                        short valueShort = BitConverter.ToInt16(values[i].value, 0);
                        valueOutString = valueShort.ToString();
                        break;
                    case 2:
                        ushort valueUShort = BitConverter.ToUInt16(values[i].value, 0);
                        valueOutString = valueUShort.ToString();
                        break;
                    case 3:
                        int valueInt = BitConverter.ToInt32(values[i].value, 0);
                        valueOutString = valueInt.ToString();
                        break;
                    case 4:
                        uint valueUint = BitConverter.ToUInt32(values[i].value, 0);
                        valueOutString = valueUint.ToString();
                        break;
                    case 5:
                        valueOutString = values[i].value[0].ToString();
                        break;
                }
                // The column name comes from the two nibbles of dbase_idx, each made one-based:
                // 0x23 gives "M3.4".
                DataBaseOperator.PrepareArchiveToCsv(GlobalParam.AllParamArchiveCsv, "M" + (((values[i].dbase_idx & 0xF0) >> 4) + 1) + "." + ((values[i].dbase_idx & 0x0F) + 1), dt, valueOutString, values[i].unit, dictParam);
            }
        }

        #endregion

        #region Убирание/добавление данных на графиках Измерений

        /// <summary>
        /// Sends the new rows only to the views that are switched on; table and chart are updated
        /// independently.
        /// </summary>
        private void MeasureGraphAddData(Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dict)
        {
            #region Добавляем данные в таблицу Измерений
            if (TableViewState == true)
            {
                MeasureGraphTableAddData(dict);
            }
            #endregion


            #region Добавляем данные на графики Измерений
            if (GraphViewState == true)
            {
                MeasureGraphChartRefresh(dict, false);
            }
            #endregion
        }
        #endregion
        #endregion


        #region События компонентов
        /// <summary>
        /// Clears the stored measurements of the connected device by replacing its row map with an
        /// empty one, then redraws the views. It does nothing if that uid has no stored data yet.
        /// The inner lock takes the ObjLock already held; Monitor locks are reentrant, so this does
        /// not block.
        /// </summary>
        private void mCtlMeasureBtnRefresh_Click(object sender, EventArgs e)
        {
            lock (ObjLock)
            {
                if (ConnectedItem != null)
                {
                    string key = ConnectedItem?.Rg.mPassport.uid;
                    if (dictMeasureValues.ContainsKey(key))
                    {
                        dictMeasureValues[key] = new Dictionary<DateTime, ParamValueUnit[]>();
                        lock (ObjLock)
                        {
                            MeasureGraphRefresh_WaitCursor();// Обновление данных Измерений + показа таблицы и графика
                        }
                    }
                }
            }
        }
        #endregion

        #region Обработчики событий на элементах CHART (Tab Graph and Tab Table)
        /// <summary>
        /// Outside manufacture mode, leaving the measurement or measurement graph tab for any other
        /// tab asks for confirmation, and answering No cancels the switch. Moving between those two
        /// tabs, or starting from any other tab, is not asked about.
        /// </summary>
        private void mCtlTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if ((Settings.Manufacture == false) && (e.TabPage != mCtlMeasurePage) && (e.TabPage != mCtlMeasureGraphPage))
            {
                if ((mLastTabPage == mCtlMeasurePage) || (mLastTabPage == mCtlMeasureGraphPage))
                {
                    if (FormMessageBox.Show("При переходе на другую вкладку \r\nприем текущих измерений будет остановлен. \r\nПродолжить?", FormMessageBoxButtons.YesNo).Result == System.Windows.Forms.DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the image folder if it is missing, lets the user pick a file, and saves the
        /// chart under ObjLock so it is not changed while the image is written. Only an exact
        /// lowercase ".jpg" extension selects JPEG; every other extension, ".JPG" included, is
        /// saved as PNG. The success message is shown after the save returns.
        /// </summary>
        private void mCtlChartBtnSave_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(GlobalParam.ImagePath))
            {
                Directory.CreateDirectory(GlobalParam.ImagePath);
            }

            SaveFileDialog dlg = new SaveFileDialog()
            {
                InitialDirectory = GlobalParam.ImagePath,
                Filter = "*.png|*.png|*.jpg|*.jpg",
                FilterIndex = 1,
                RestoreDirectory = true,
                AddExtension = true,
                DefaultExt = "png",
                OverwritePrompt = true,
            };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                String FileExt = Path.GetExtension(dlg.FileName);
                lock (ObjLock)
                {
                    WriteChartToFile(dlg.FileName, FileExt == ".jpg" ? System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg : System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png);
                }
                String msg = String.Format("График '{0}' успешно сохранен.", Path.GetFileName(dlg.FileName));
                FormMessageBox.Show(msg, FormMessageBoxButtons.OK);
            }
        }

        void WriteChartToFile(String filePath, System.Windows.Forms.DataVisualization.Charting.ChartImageFormat imageFormat)
        {
            mCtlMeasureGraphChart.SaveImage(filePath, imageFormat);
        }

        private void mCtlTableBtnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog()
            {
                InitialDirectory = GlobalParam.CsvPath,
                Filter = "*.csv|*.csv",
                FilterIndex = 1,
                RestoreDirectory = true,
                AddExtension = true,
                DefaultExt = "csv",
                OverwritePrompt = true,
            };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                String FileExt = Path.GetExtension(dlg.FileName);
                lock (ObjLock)
                {
                    WriteTableToCsvFile(dlg.FileName);
                }
                String msg = String.Format("Таблица '{0}' успешно сохранен.", Path.GetFileName(dlg.FileName));
                FormMessageBox.Show(msg, FormMessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Writes the measurement table as semicolon-separated UTF-8 text. The first line holds the
        /// column headers with the "&gt;&gt; " and "&lt;&lt; " markers removed, and each row
        /// follows in grid order with null cells as empty fields. Values are written as they are,
        /// without quoting.
        /// </summary>
        void WriteTableToCsvFile(String filePath)
        {
            using (StreamWriter f = new StreamWriter(filePath, false, Encoding.UTF8))
            {
                DataGridViewColumn[] cols = new DataGridViewColumn[mCtlMeasureGraphTable.ColumnCount];
                mCtlMeasureGraphTable.Columns.CopyTo(cols, 0);
                string stringToWrite = string.Join(";", cols.Select(x => x.HeaderText.Replace(">> ", "").Replace("<< ", "")));
                f.WriteLine(stringToWrite);

                foreach (DataGridViewRow dgvr in mCtlMeasureGraphTable.Rows)
                {
                    DataGridViewCell[] cs = new DataGridViewCell[dgvr.Cells.Count];
                    dgvr.Cells.CopyTo(cs, 0);
                    stringToWrite = string.Join(";", cs.Select(x => (x.Value != null) ? x.Value.ToString() : ""));
                    f.WriteLine(stringToWrite);
                }
            }

        }
        /// <summary>
        /// Turns the connected device's new rows into CSV text lines in MeasureDataCache. The map
        /// must contain the connected uid as a key, as GetMeasureData builds it, or the indexer
        /// throws. The first row after a reset also builds the header, "дата время" plus a name for
        /// each non-null slot with the unit in parentheses, and stores the slot mask that later
        /// lines follow. MeasureDataCache is locked because SaveMeasureDataToCsvArchive drains it.
        /// </summary>
        private void MoveMeasureDataToCache(Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dict)
        {
            string cacheKey = ConnectedItem?.Rg.mPassport.uid;
            if (cacheKey == null) return;

            lock (MeasureDataCache)
            {
                foreach (var p in dict[cacheKey])
                {
                    String dataLine = "";
                    if (firstMeasureCache == true)
                    {
                        firstMeasureCache = false;
                        dataLine = "дата время";
                        for (int i = 0; i < p.Value.Length; i++)
                        {
                            // A column index i always maps to GlobalParam.AllParamArchiveCsv[i].
                            // Slots that are null in this sample are left out of the header, and
                            // every data line keeps to the header's slots.
                            if (p.Value[i] != null)
                                if (string.IsNullOrEmpty(p.Value[i].Unit.Trim()))
                                    dataLine += String.Format(";{0}", GlobalParam.AllParamArchiveCsv[i]);
                                else
                                    dataLine += String.Format(";{0} ({1})", GlobalParam.AllParamArchiveCsv[i], p.Value[i].Unit);
                        }
                        CaptionMeasure = dataLine;
                        CaptionMeasureSlots = p.Value.Select(x => x != null).ToArray();
                    }

                    // Each line starts with the row timestamp as day.month.year and time to the
                    // second. A slot that is in the header but null in this row is written as an
                    // empty field, so the columns stay aligned.
                    dataLine = String.Format("{0:dd.MM.yyyy HH:mm:ss}", p.Key);
                    for (int i = 0; i < p.Value.Length; i++)
                    {
                        if (CaptionMeasureSlots[i])
                            dataLine += String.Format(";{0}", p.Value[i]?.Value ?? "");
                    }
                    MeasureDataCache.Add(dataLine);
                }
            }
        }


        /// <summary>
        /// Flushes the cached lines to the current archive file. It copies and clears the cache
        /// under its lock, then writes outside the lock so new lines can be added meanwhile. An
        /// empty cache returns before any file is touched.
        /// </summary>
        private void SaveMeasureDataToCsvArchive()
        {
            List<string> cache = new List<string>();

            lock (MeasureDataCache)
            {
                if (MeasureDataCache.Count == 0)
                {
                    return;
                }
                cache.AddRange(MeasureDataCache);
                MeasureDataCache.Clear();
            }

            DateTime dtNow = DateTime.Now;

            bool firstMeas = false;

            // Setting 0 rolls the archive hourly and any other value daily. For example, in hourly
            // mode a file started at 10:00 is left at a flush at 11:00:05, and a new file named
            // with that flush time is opened.
            var DeltaTmAvr = (Settings.MeasurePeriodCloseArchive == 0) ? new TimeSpan(1, 0, 0) : new TimeSpan(1, 0, 0, 0);

            if ((dtNow - startDateTimeCsvArchive) >= DeltaTmAvr)
            {
                filePathCsvArchive = "";
            }
            if (String.IsNullOrEmpty(filePathCsvArchive))
            {
                filePathCsvArchive = Path.Combine(GlobalParam.CsvPath, String.Format("measure_data_{0:ddMMyyyy_HHmmss}.csv", dtNow));
                startDateTimeCsvArchive = dtNow;
                // A new file gets CaptionMeasure as its first line before the cached lines. Lines
                // are appended, so a later flush within the period continues the same file.
                firstMeas = true;
            }

            try
            {
                using (StreamWriter f = new StreamWriter(filePathCsvArchive, true, Encoding.UTF8))
                {
                    foreach (string s in cache)
                    {
                        if (firstMeas)
                        {
                            firstMeas = false;
                            f.WriteLine(CaptionMeasure);
                        }
                        f.WriteLine(s);
                    }
                }
            }
            catch (Exception)
            {
                // Ignore
            }
        }

        /// <summary>
        /// Stops the flush timer before the last flush, so a tick cannot flush at the same time.
        /// Then it resets the state so the next run builds a fresh header and opens a new file;
        /// DateTime.MinValue as start time alone would also force the period check to pick a new
        /// file.
        /// </summary>
        private void StopMeasureDataToCsvArchive()
        {
            mTimerSaveFile.Stop();
            SaveMeasureDataToCsvArchive();
            firstMeasureCache = true;
            filePathCsvArchive = "";
            startDateTimeCsvArchive = DateTime.MinValue;
        }

        /// <summary>
        /// Stores the combo box index as the archive period; index 0 means hourly to
        /// SaveMeasureDataToCsvArchive, and any other index, including -1 for no selection, means
        /// daily.
        /// </summary>
        private void mCtlPeriodCloseArchiveVal_SelectedIndexChanged(Object sender, EventArgs e)
        {
            Settings.MeasurePeriodCloseArchive = mCtlPeriodCloseArchiveVal.SelectedIndex;
        }


        #endregion

        #region
        /// <summary>
        /// Recomputes chart element positions whenever the chart is resized.
        /// </summary>
        private void mCtlMeasureGraphChart_Resize(object sender, EventArgs e)
        {
            MeasureGraphChartRefreshPosition();
        }

        private void mCtlMeasureCalcInSettingsBtnClose_Click(object sender, EventArgs e)
        {
            mCtlMeasureCalcInSettingsPanel.Visible = false;
        }

        /// <summary>
        /// Marks the label and redraws the views only when SaveCalcInData reports success; on
        /// failure nothing on the form is changed here.
        /// </summary>
        private void mCtlMeasureCalcInSettingsBtnSaveClose_Click(object sender, EventArgs e)
        {
            if (SaveCalcInData())
            {
                mCtlMeasureCalcInNameLbl.BackColor = System.Drawing.Color.Lime;
                MeasureGraphRefresh_WaitCursor(); // Обновить данные графиков...
            }
        }

        #region Вспомогательные функции для каллбеков TABLE / GRAPH
        /// <summary>
        /// Suspends table layout while the timestamps are collected, the columns updated and the
        /// rows filled, so the grid redraws once at ResumeLayout.
        /// </summary>
        void MeasureGraphTableAddData(Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dict)
        {
            mCtlMeasureGraphTable.SuspendLayout();
            List<DateTime> listKeyDateTime = GetDateTimeList(dict);
            UpdateColumnMeasureGraphTable();
            FillMeasureGraphTable(dict, listKeyDateTime, true);
            mCtlMeasureGraphTable.ResumeLayout();
        }
        #endregion

        /// <summary>
        /// UserApply is reset before the modal dialog, so a value left from an earlier use cannot
        /// start a request. Only when the user applies does it build an archive request from the
        /// read mode, begin time and end time. The frame is only stored in mReqFrame; this handler
        /// sends nothing.
        /// </summary>
        private void mCtlArcLoadDeviceBtn_Click(object sender, EventArgs e)
        {
            mArchiveForm.UserApply = false;
            mArchiveForm.ShowDialog();
            var param = mArchiveForm.ReadingParam;

            if (mArchiveForm.UserApply)
            {
                mReqFrame = ArchReqFrame.Create((byte)param.readMode, param.begTime, param.endTime);
            }
        }
        #endregion

    }
}
