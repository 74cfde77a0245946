/*
 * Implements zoom, pan and a value cursor for the measurement form's chart, whose X axis holds OLE
 * Automation dates. A left-button drag is finished in the MouseUp handler, which turns the pixel
 * span into X and, optionally, Y limits applied to every chart area, and sets IsZoomed. The
 * toolbar buttons reach the same limits through ZoomAll_X and ZoomAll_Y, using a signed ZoomScale
 * to zoom, shrink or shift, and each holds ObjLock while it runs. Double-clicking in the plot, or
 * the reset button, clears IsZoomed and returns the Y axes to automatic limits. PostPaint draws
 * the drag rectangle and the cursor line with its legend box, from the shared fields zoomRect,
 * bDrawZoomRect, cursorX and cursorInfo.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
using System.Linq;
using System.Text;

namespace brilavio
{
    public partial class Form_Measuring : Form
    {
        /// <summary>
        /// Binary search for the points around an X value, assuming the series is sorted by
        /// ascending X. It returns the same point twice on an exact match, and (null, null) for an
        /// empty series. Before the first point it returns (null, first), and past the last point
        /// (last, null). Otherwise it returns the pair that brackets the value. Example with X
        /// values 1, 2, 3 and a search for 2.5: mid=1 moves lo to 2, then mid=2 moves hi to 1, so
        /// the result is (point 1, point 2).
        /// </summary>
        public static Tuple<DataPoint, DataPoint> GetNearestValueSeries(Series series, double search_valueX)
        {
            if (series.Points.Count == 0)
            {
                return new Tuple<DataPoint, DataPoint>(null, null);
            }

            // Formatting and parsing back to whole seconds drops any fraction of a second, so the
            // exact-match test works at one-second precision. The direction tests below still use
            // the unrounded search_valueX.
            string dateStr = DateTime.FromOADate(search_valueX).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            double valueX = DateTime.ParseExact(dateStr, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture).ToOADate();
            int lo = 0;
            int hi = series.Points.Count - 1;
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2;
                if (valueX == series.Points[mid].XValue)
                {
                    return new Tuple<DataPoint, DataPoint>(series.Points[mid], series.Points[mid]);
                }
                if (search_valueX < series.Points[mid].XValue)
                {
                    hi = mid - 1;
                }
                else
                {
                    lo = mid + 1;
                }
            }
            // hi of -1 means every point lies to the right of the search value, and lo is then 0.
            if (hi == -1)
            {
                return new Tuple<DataPoint, DataPoint>(null, series.Points[lo]);
            }
            // When the loop ends, lo is always hi + 1, so before is hi and after is lo.
            int before = Math.Min(hi, lo);
            if (lo > series.Points.Count - 1)
            {
                return new Tuple<DataPoint, DataPoint>(series.Points[hi], null);
            }
            int after = Math.Max(hi, lo);
            return new Tuple<DataPoint, DataPoint>(series.Points[before], series.Points[after]);
        }

        /// <summary>
        /// Builds the cursor text. The "datetime" entry is appended with no line break, and every
        /// other entry starts on a new line as "name: value unit".
        /// </summary>
        private string GetCurrentSeriesValuesOnCursorText(List<CursorInfo> info)
        {
            StringBuilder builder = new StringBuilder();
            foreach (var ci in info)
            {
                if (ci.Name.Equals("datetime"))
                {
                    builder.Append(ci.Value);
                }
                else
                {
                    builder.AppendLine();
                    builder.Append($"{ci.Name}: {ci.Value} {ci.Unit}");
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Finishes a drag zoom. It acts only for the left button, and only if a mouse-down was
        /// recorded.
        /// </summary>
        private void mCtlMeasureGraphChart_MouseUp(object sender, MouseEventArgs e)
        {
            if (UseMouseDown && e.Button == MouseButtons.Left)
            {
                bDrawZoomRect = false;
                mCtlMeasureGraphChart.Invalidate();

                //Разница должна быть больше 10 px
                if (e.Location.X - MouseDownPoint.X > 10)
                {
                    IsZoomed = true;

                    double startValueX = mCtlMeasureGraphChart.ChartAreas[0].AxisX.PixelPositionToValue(MouseDownPoint.X);
                    double endValueX = mCtlMeasureGraphChart.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X);

                    double k = (DateTime.FromOADate(endValueX) - DateTime.FromOADate(startValueX)).TotalMinutes;
                    // A selection shorter than one minute is widened to exactly one minute:
                    // 40.0/40/60/24 is 1/1440 of a day.
                    if (k < 1)
                    {
                        endValueX = startValueX + 40.0D / 40 / 60 / 24;
                    }

                    //Увеличение по X
                    foreach (ChartArea CA in mCtlMeasureGraphChart.ChartAreas)
                    {
                        CA.AxisX.Maximum = endValueX;
                        CA.AxisX.Minimum = startValueX;
                    }

                    TimeSpan _X_Range = DateTime.FromOADate(mCtlMeasureGraphChart.ChartAreas[0].AxisX.Maximum) -
                                        DateTime.FromOADate(mCtlMeasureGraphChart.ChartAreas[0].AxisX.Minimum);

                    // The label pattern is chosen from the visible span in hours, so it is
                    // computed after the new limits are set.
                    SetAxisXLabelPatternInternal(_X_Range.TotalHours);

                    // Y is zoomed only when the drag went downward and the two edges map to values
                    // more than 0.001 apart. The top pixel becomes the maximum inside ZoomY.
                    if (e.Location.Y > MouseDownPoint.Y && CheckZoomY(mCtlMeasureGraphChart.ChartAreas[0].AxisY, MouseDownPoint.Y, e.Location.Y))
                    {
                        foreach (ChartArea CA in mCtlMeasureGraphChart.ChartAreas)
                        {
                            ZoomY(CA.AxisY, MouseDownPoint.Y, e.Location.Y);
                            ZoomY(CA.AxisY2, MouseDownPoint.Y, e.Location.Y);
                        }
                    }
                }

                // The cursor's visibility is restored from the "Курсор графика" chart setting once
                // the drag is over.
                cursorVisible = dictGraphSettChartValues["Курсор графика"] == 1;
            }

            // Cleared for any button, so a later MouseUp without a new mouse-down does nothing.
            UseMouseDown = false;
        }

        /// <summary>
        /// Keeps axis label patterns in step with scrolling and zooming done by the chart itself.
        /// </summary>
        private void mCtlMeasureGraphChart_AxisViewChanged(object sender, ViewEventArgs e)
        {
            if (!IsZoomed && e.Axis.AxisName == AxisName.X)
            {
                SetAxisXLabelPattern(mCtlMeasureGraphChart.Series.ToList());
            }

            // Because && binds tighter than ||, a Y2 change always updates labels, while a Y
            // change does so only when not zoomed.
            if (!IsZoomed && e.Axis.AxisName == AxisName.Y || e.Axis.AxisName == AxisName.Y2)
            {
                SetAxisYLabelPattern(e.Axis, e.Axis.Tag as string);
            }
        }

        /// <summary>
        /// Replaces only the three custom X-label format names; any other format is left to the
        /// chart's own formatting.
        /// </summary>
        private void mCtlMeasureGraphChart_FormatNumber(object sender, FormatNumberEventArgs e)
        {
            if (e.ElementType == ChartElementType.AxisLabels)
            {
                switch (e.Format)
                {
                    case "AxisXCustomFormat_Month":
                    case "AxisXCustomFormat_MonthYY":
                    case "AxisXCustomFormat_Hour_Day_Month":
                        {
                            e.LocalizedValue = GetFormattedValue(e.Format, e.Value);
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Turns an OA date into Russian-culture text. The two-line formats use \r\n to split the
        /// label into two rows. Any other format string is used as a composite format with the date
        /// as {0}.
        /// </summary>
        private string GetFormattedValue(string format, double value)
        {
            switch (format)
            {
                case "AxisXCustomFormat_Month":
                    return DateTime.FromOADate(value).ToString("d MMM", new CultureInfo("ru-RU"));
                case "AxisXCustomFormat_MonthYY":
                    return DateTime.FromOADate(value).ToString("d MMM\r\nyyyy", new CultureInfo("ru-RU"));
                case "AxisXCustomFormat_Hour_Day_Month":
                    return DateTime.FromOADate(value).ToString("HH:mm\r\nd MMM", new CultureInfo("ru-RU"));
                default:
                    return string.Format(format, DateTime.FromOADate(value));
            }
        }

        /// <summary>
        /// ChartArea.Position is given in percent of the chart's client size. Example: a chart 800
        /// px wide with an area at X=10 gives a left edge of 80 px.
        /// </summary>
        private RectangleF ChartAreaClientRectangle(Chart chart, ChartArea CA)
        {
            RectangleF CAR = CA.Position.ToRectangleF();
            float pw = chart.ClientSize.Width / 100f;
            float ph = chart.ClientSize.Height / 100f;
            return new RectangleF(pw * CAR.X, // Really you would need to adjust these by the
                                  ph * CAR.Y, // ChartArea.AxisX.ScrollBar.Size if Enabled...
                                  pw * CAR.Width,
                                  ph * CAR.Height);
        }

        /// <summary>
        /// InnerPlotPosition is given in percent of the chart area, so it is scaled by the area's
        /// pixel rectangle from ChartAreaClientRectangle. Example: an area 600 px wide starting at
        /// 80 px, with IPP.X=5, gives a plot left edge of 80 + 30 = 110 px.
        /// </summary>
        private RectangleF InnerPlotPositionClientRectangle(Chart chart, ChartArea CA)
        {
            RectangleF IPP = CA.InnerPlotPosition.ToRectangleF();
            RectangleF CARF = ChartAreaClientRectangle(chart, CA);
            float pw = CARF.Width / 100f;
            float ph = CARF.Height / 100f;
            return new RectangleF(CARF.X + pw * IPP.X,
                                  CARF.Y + ph * IPP.Y,
                                  pw * IPP.Width,
                                  ph * IPP.Height);
        }

        /// <summary>
        /// Paints the drag rectangle first, then the cursor overlay on top of the plotted series.
        /// </summary>
        private void mCtlMeasureGraphChart_PostPaint(object sender, ChartPaintEventArgs e)
        {
            Graphics g = e.ChartGraphics.Graphics;

            if (bDrawZoomRect)
            {
                if (zoomRect.Width > 0 && zoomRect.Height > 0)
                {
                    g.DrawRectangle(penZoomRect, zoomRect);
                }
            }

            // Returning early here also guarantees that sizeValue[0] below exists.
            if (cursorInfo == null || cursorInfo.Count < 1) return;

            Chart ch = (Chart)sender;
            if (cursorVisible && mCtlMeasureGraphChart.Series.Count() > 0)
            {
                // The cursor line spans the inner plot of the first chart area only.
                RectangleF charea = InnerPlotPositionClientRectangle(mCtlMeasureGraphChart, mCtlMeasureGraphChart.ChartAreas[0]);
                float startY = charea.Y;
                float endY = charea.Bottom;
                g.DrawLine(penCursorLine, cursorX, startY, cursorX, endY);

                float x = cursorX + 10;
                float y = startY + 10;

                List<SizeF> sizeName = new List<SizeF>();
                List<SizeF> sizeValue = new List<SizeF>();
                float height = 0;
                float width = 0;

                Font _f = cursorFont;
                Font _fB = cursorFontBold;
                // First pass: measure every row to size the box. A "datetime" row is a single bold
                // string, and it is stored in both lists so the indexes stay aligned with
                // cursorInfo.
                foreach (var item in cursorInfo)
                {
                    if (item.Name.Equals("datetime"))
                    {
                        SizeF s1 = g.MeasureString(item.Value, _fB);
                        sizeName.Add(s1);
                        sizeValue.Add(s1);
                        height += s1.Height + 1;
                        if (width < s1.Width) width = s1.Width;
                    }
                    else
                    {
                        SizeF s1 = g.MeasureString($"{item.Name}:", _f);
                        SizeF s2 = g.MeasureString(item.GetFullValue(), _fB);
                        sizeName.Add(s1);
                        sizeValue.Add(s2);
                        height += Math.Max(s1.Height, s2.Height) + 1;
                        if (width < s1.Width + s2.Width) width = s1.Width + s2.Width;
                    }
                }
                // The colour square is 4 px shorter than the first row's height. The width grows
                // by that square plus 15 px of padding, and the height by 2 px.
                float sizeSquare = sizeValue[0].Height - 4;
                height += 2;
                width += 15 + sizeSquare;

                g.FillRectangle(brushWhite, x, y, width, height);
                g.DrawRectangle(penGray, x, y, width, height);

                int k = 0;
                float h = 0;
                // Second pass: draw each row with the sizes measured above. k indexes the size
                // lists in the same order as cursorInfo.
                foreach (var item in cursorInfo)
                {
                    float xx = 5;
                    if (item.Name.Equals("datetime"))
                    {
                        g.DrawString(item.Value, _fB, brushBlack, x + 5, y + h);
                        h += sizeValue[k].Height + 1;
                        k++;
                    }
                    else
                    {
                        using (SolidBrush brushGraph = new SolidBrush(item.BackColor))
                        {
                            g.FillRectangle(brushGraph, x + xx, y + h, sizeSquare, sizeSquare);
                            xx += sizeSquare + 5;
                        }
                        g.DrawString($"{item.Name}:", _f, brushBlack, x + xx, y + h);
                        // The bold value is drawn right after the measured width of the name,
                        // pulled back 5 px.
                        xx -= 5;
                        g.DrawString(item.GetFullValue(), _fB, brushBlack, x + xx + sizeName[k].Width, y + h);
                        h += Math.Max(sizeName[k].Height, sizeValue[k].Height) + 1;
                        k++;
                    }
                }
            }
        }

        /// <summary>
        /// The test uses strict comparisons, so clicks exactly on the plot border count as outside.
        /// </summary>
        private bool CheckInnerPlotPositionClient_Clicked(Point loc)
        {
            RectangleF rect = InnerPlotPositionClientRectangle(mCtlMeasureGraphChart, mCtlMeasureGraphChart.ChartAreas[0]);
            return rect.X < loc.X && rect.Right > loc.X && rect.Y < loc.Y && rect.Bottom > loc.Y;
        }

        private void mCtlMeasureGraphChart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //Если мы не кликнули в области графика, то нам ничего не надо делать
            if (!CheckInnerPlotPositionClient_Clicked(e.Location))
            {
                return;
            }

            ResetAllZoom();
        }

        /// <summary>
        /// Does nothing unless a zoom is active. With no series, only the flag is cleared and the
        /// axes are left as they are.
        /// </summary>
        private void ResetAllZoom()
        {
            if (IsZoomed)
            {
                IsZoomed = false;

                if (mCtlMeasureGraphChart.Series.Count == 0)
                {
                    return;
                }

                foreach (ChartArea CA in mCtlMeasureGraphChart.ChartAreas)
                {
                    ResetZoom(CA.AxisY);
                    ResetZoom(CA.AxisY2);
                }

                // X-axis labels are recomputed from all series once the Y axes are reset.
                SetAxisXLabelPattern(mCtlMeasureGraphChart.Series.ToList());
            }
        }

        /// <summary>
        /// Сбрасывает лимиты оси 
        /// </summary>
        /// <param name="axis"></param>
        private void ResetZoom(Axis axis)
        {
            // Only axes whose Enabled is exactly True are reset; Auto or False axes are skipped.
            if (axis.Enabled == AxisEnabled.True)
            {
                string axisName = axis.Tag as string;
                // NaN limits let the chart choose the axis range automatically again.
                axis.Maximum = double.NaN;
                axis.Minimum = double.NaN;

                SetAxisYLabelPattern(axis, axisName);
            }
        }

        /// <summary>
        /// Rejects a zoom whose two pixel edges map to values 0.001 apart or less.
        /// </summary>
        private bool CheckZoomY(Axis axis, int startY, int endY)
        {
            double startValueY = axis.PixelPositionToValue(startY);
            double endValueY = axis.PixelPositionToValue(endY);
            if (Math.Abs(startValueY - endValueY) > 0.001D)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The upper pixel (startY) gives the larger value, so it becomes Maximum and endY becomes
        /// Minimum.
        /// </summary>
        private void ZoomY(Axis axis, int startY, int endY)
        {
            if (axis.Enabled != AxisEnabled.True)
            {
                return;
            }
            double startValueY = axis.PixelPositionToValue(startY);
            double endValueY = axis.PixelPositionToValue(endY);
            axis.Maximum = startValueY;
            axis.Minimum = endValueY;

            // When both limits come out as 0, the label pattern update is skipped.
            if (axis.Minimum == 0 && axis.Maximum == 0)
            {
                return;
            }

            SetAxisYLabelPattern(axis, axis.Tag as string);
        }

        #region Кнопочки со всякими функциями

        /// <summary>
        /// По кнопке "Увеличить график"
        /// </summary>
        private void mCtlChartBtnZoom_Click(object sender, EventArgs e)
        {
            // Zooms in on both axes with one step of ZoomScale.
            lock (ObjLock)
            {
                ZoomAll_X(ZoomScale, 1);
                ZoomAll_Y(ZoomScale, ZoomScale);
            }
        }

        /// <summary>
        /// Увеличение/уменьшение области по оси X
        /// </summary>
        /// <param name="scale1">коэффициент типа float возможно: -1 или 1</param>
        /// <param name="k2">коэффициент типа int возможно: -1 или 1 </param>
        private void ZoomAll_X(float scale1, int k2)
        {
            // Moves the left edge by scale1 of the plot width and the right edge by the same value
            // distance, scaled by k2. Example with scale1 0.1 and a plot from 100 px to 900 px:
            // startX is 180 px. With k2=1 the right edge then comes in by the same amount (zoom
            // in). With scale1 -0.1 and k2=-1 both edges go outward (zoom out). With equal signs
            // of scale1 and -k2, both edges move the same way (shift).
            if (mCtlMeasureGraphChart.Series.Count == 0)
            {
                return;
            }
            IsZoomed = true;

            ChartArea CA = mCtlMeasureGraphChart.ChartAreas[0];

            RectangleF plotAreaRectClient = InnerPlotPositionClientRectangle(mCtlMeasureGraphChart, CA);

            float startX = plotAreaRectClient.X + scale1 * plotAreaRectClient.Width;
            if (startX < 0)
            {
                startX = 0f;
            }

            double startValueX = CA.AxisX.PixelPositionToValue(startX);
            // The absolute value makes this a distance, so the sign of k2 alone decides which way
            // the right edge moves.
            double maximum = Math.Abs(CA.AxisX.Minimum - startValueX);
            double endValueX = CA.AxisX.Maximum - k2 * maximum;

            double k = (DateTime.FromOADate(endValueX) - DateTime.FromOADate(startValueX)).TotalMinutes;
            // A window shorter than one minute is replaced by 60 seconds centred on its midpoint.
            if (k < 1)
            {
                double middle = (endValueX + startValueX) / 2;
                endValueX = middle + 30.0D / 60 / 60 / 24; // 30 секунд
                startValueX = middle - 30.0D / 60 / 60 / 24; // 30 секунд
            }

            //Увеличение по X
            foreach (ChartArea CA1 in mCtlMeasureGraphChart.ChartAreas)
            {
                CA1.AxisX.Maximum = endValueX;
                CA1.AxisX.Minimum = startValueX;
            }

            // The span is read back from the first area after the limits are set, so the label
            // pattern matches what is shown.
            TimeSpan _X_Range = DateTime.FromOADate(CA.AxisX.Maximum) - DateTime.FromOADate(CA.AxisX.Minimum);

            SetAxisXLabelPatternInternal(_X_Range.TotalHours);
        }

        /// <summary>
        /// Увеличение/уменьшения области по оси Y
        /// </summary>
        /// <param name="scale1">коэффициент типа float возможно: -1 или 1</param>
        /// <param name="scale2">коэффициент типа float возможно: -1(в два раза меньше) или 1(в два раза больше) или 2 (в четыре раза больше)</param>
        private void ZoomAll_Y(float scale1, float scale2)
        {
            // startY moves the top edge down by scale1 of the plot height, and endY moves the
            // bottom edge up by scale2 of it. Example: top 50 px, height 400 px, both scales 0.1
            // gives startY 90 and endY 410, a zoom in; negative scales push both edges outward.
            if (mCtlMeasureGraphChart.Series.Count == 0)
            {
                return;
            }
            IsZoomed = true;

            ChartArea CA = mCtlMeasureGraphChart.ChartAreas[0];

            RectangleF plotAreaRectClient = InnerPlotPositionClientRectangle(mCtlMeasureGraphChart, CA);

            int startY = (int)(plotAreaRectClient.Y + plotAreaRectClient.Height * scale1);
            if (startY < 0)
            {
                startY = 0;
            }

            int endY = (int)(plotAreaRectClient.Bottom - plotAreaRectClient.Height * scale2);
            // Opposite signs mean a shift, which is always applied. A zoom is applied only if the
            // new range is wider than 0.001 on the first area's primary Y axis.
            if (CheckZoomY(CA.AxisY, startY, endY) || scale1 * scale2 < 0)
            {
                foreach (ChartArea ca1 in mCtlMeasureGraphChart.ChartAreas)
                {
                    ZoomY(ca1.AxisY, startY, endY);
                    ZoomY(ca1.AxisY2, startY, endY);
                }
            }
        }

        /// <summary>
        /// По кнопке "Отдалить график"
        /// </summary>
        private void mCtlChartBtnUnZoom_Click(object sender, EventArgs e)
        {
            lock (ObjLock)
            {
                // Uses negative scales, so both ZoomAll_X and ZoomAll_Y move their edges outward.
                ZoomAll_X(-ZoomScale, -1);
                ZoomAll_Y(-ZoomScale, -ZoomScale);
            }
        }

        /// <summary>
        /// По кнопке "Увеличить график по оси X"
        /// </summary>
        private void mCtlChartBtnZoomX_Click(object sender, EventArgs e)
        {
            lock (ObjLock)
            {
                ZoomAll_X(ZoomScale, 1);
            }
        }

        /// <summary>
        /// По кнопке "Отдалить график по оси X"
        /// </summary>
        private void mCtlChartBtnUnZoomX_Click(object sender, EventArgs e)
        {
            lock (ObjLock)
            {
                ZoomAll_X(-ZoomScale, -1);
            }
        }

        /// <summary>
        /// По кнопке "Увеличить график по оси Y"
        /// </summary>
        private void mCtlChartBtnZoomY_Click(object sender, EventArgs e)
        {
            lock (ObjLock)
            {
                ZoomAll_Y(ZoomScale, ZoomScale);
            }
        }

        /// <summary>
        /// По кнопке "Отдалить график по оси Y"
        /// </summary>
        private void mCtlChartBtnUnZoomY_Click(object sender, EventArgs e)
        {
            lock (ObjLock)
            {
                ZoomAll_Y(-ZoomScale, -ZoomScale);
            }
        }

        /// <summary>
        /// По кнопке "Сдвинуть график влево"
        /// </summary>
        private void mCtlChartBtnScrollLeft_Click(object sender, EventArgs e)
        {
            lock (ObjLock)
            {
                // A negative scale with k2=1 moves both X edges left by the same value distance.
                ZoomAll_X(-ZoomScale, 1);
            }
        }

        /// <summary>
        /// По кнопке "Сдвинуть график вправо"
        /// </summary>
        private void mCtlChartBtnScrollRight_Click(object sender, EventArgs e)
        {
            lock (ObjLock)
            {
                // A positive scale with k2=-1 moves both X edges right by the same value distance.
                ZoomAll_X(ZoomScale, -1);
            }
        }

        /// <summary>
        /// По кнопке "Сдвинуть график вверх"
        /// </summary>
        private void mCtlChartBtnScrollUp_Click(object sender, EventArgs e)
        {
            lock (ObjLock)
            {
                // Both pixel edges move up by the same amount, so higher values come into view.
                ZoomAll_Y(-ZoomScale, ZoomScale);
            }
        }

        /// <summary>
        /// По кнопке "Сдвинуть график вниз"
        /// </summary>
        private void mCtlChartBtnScrollDown_Click(object sender, EventArgs e)
        {
            lock (ObjLock)
            {
                // Both pixel edges move down by the same amount, so lower values come into view.
                ZoomAll_Y(ZoomScale, -ZoomScale);
            }
        }

        /// <summary>
        /// По кнопке "Вернуть исходное положение"
        /// </summary>
        private void mCtlChartBtnResetZoom_Click(object sender, EventArgs e)
        {
            lock (ObjLock)
            {
                ResetAllZoom();
            }
        }

        #endregion Кнопочки со всякими функциями

        /// <summary>
        /// Toggles whether live readings from the device are shown, then updates the button to
        /// match.
        /// </summary>
        private void mCtlMeasureBtn_Click(object sender, EventArgs e)
        {
            ConnectItemViewState = !ConnectItemViewState;

            MeasureBtnRefresh();
        }

        private void MeasureBtnRefresh()
        {
            // The refresh button is shown only while live readings are on and a device item is
            // connected.
            mCtlMeasureBtnRefresh.Visible = ConnectItemViewState && ConnectedItem != null;
            mCtlMeasureBtn.ImageKey = ConnectItemViewState ? "meter" : "meter_cancel";
            // The button text and its tooltip share one message, which offers to turn the readings
            // off while they are on and on while they are off.
            string msg = $"{(ConnectItemViewState ? "Отключить" : "Включить")} текущие измерения из устройства";
            mCtlMeasureBtn.Text = msg;
            mCtlToolTip.SetToolTip(mCtlMeasureBtn, msg);
        }
    }
}
