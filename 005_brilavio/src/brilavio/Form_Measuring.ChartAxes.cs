/*
 * Builds and refreshes a time-series chart of measured parameters, with one Y axis per unit of
 * measure, and handles mouse zoom selection and a value cursor. MeasureGraphChartRefresh drives
 * everything: it builds series from the data dictionary, applies display settings, sets the time
 * grid, then routes new series to the primary or secondary Y axis of the base area "ChartArea1",
 * or to extra overlay areas for further units. Each extra unit gets two transparent areas stacked
 * over the base: one that plots the series and one that draws only its axis from invisible copies.
 * The copies carry the suffix "_copy", and every pass that handles visible series filters that
 * suffix out.
 */
using TALLENEX.CustomControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace brilavio
{
    public partial class Form_Measuring : Form
    {
        /// <summary>
        /// Обновить график в GUI-потоке
        /// </summary>
        private void MeasureGraphChartRefresh(Dictionary<string, Dictionary<DateTime, Protocol.ParamValueUnit[]>> dict, bool clear)
        {
            // Layout stays suspended until all series and axes are rebuilt. The Y-axis placement
            // after ResumeLayout runs separately because it needs a fresh layout.
            mCtlMeasureGraphChart.SuspendLayout();

            // при Series.Clear / ChartAreas.Clear
            // зум сбрасывается!
            var zAxisXmax = mCtlMeasureGraphChart.ChartAreas[0].AxisX.Maximum;
            // Both limits are saved before the optional Clear, so they describe the view as it was
            // before this refresh.
            var zAxisXmin = mCtlMeasureGraphChart.ChartAreas[0].AxisX.Minimum;

            // сброс
            if (clear)
            {
                // Clearing series and areas also drops the overlay areas, so the axes are rebuilt
                // from scratch below.
                mCtlMeasureGraphChart.Series.Clear();
                mCtlMeasureGraphChart.ChartAreas.Clear();
            }

            // создать основную область
            if (mCtlMeasureGraphChart.ChartAreas.Count == 0)
            {
                // The base area must exist before series are built, because later steps read
                // ChartAreas[0] unconditionally.
                CreateBaseChartArea(mCtlMeasureGraphChart);
            }


            // получить полный список серий (по точкам, по приборам)
            List<System.Windows.Forms.DataVisualization.Charting.Series> lstSeries = GetActualSeries(dict);

            // обновить видимость серий
            UpdateSeriesView(lstSeries);

            // lstSeries holds only series not yet on the chart, since points for existing series
            // were appended in place. The union with the chart's current series lets the time grid
            // span old and new data.
            List<Series> lstSeriesViewData = new List<Series>();
            lstSeriesViewData.AddRange(lstSeries);
            lstSeriesViewData.AddRange(mCtlMeasureGraphChart.Series.ToList());

            // Применить сразу ко всем областям
            bool yAxisChanged = false;
            // With no points anywhere, the X limits and Y axes are left as they are and
            // yAxisChanged stays false.
            if (lstSeriesViewData.Any(x => x.Points.Count > 0))
            {
                // установить сетку оси X
                if (!IsZoomed || (zAxisXmax == 1.0 && zAxisXmin == 0.0))
                    SetAxisXLabelPattern(lstSeriesViewData);
                else
                {
                    // When zoomed, the grid is sized to the saved visible span instead of the
                    // data. For example, limits 0.5 days apart give 12 hours.
                    TimeSpan diffZoom = DateTime.FromOADate(zAxisXmax) - DateTime.FromOADate(zAxisXmin);
                    SetAxisXLabelPatternInternal(diffZoom.TotalHours);
                }
                    

                // установить оси Y
                yAxisChanged = UpdateAllAxesY(lstSeries);
            }

            // yAxisChanged is true only when an extra overlay axis was created. In that case the
            // overlay areas must be realigned with the base area's position.
            mCtlMeasureGraphChart.ResumeLayout();

            // обновить позиции областей
            if (yAxisChanged)
                // только если были изменения по осям Y
                MeasureGraphChartRefreshPosition();
            
        }

        /// <summary>
        /// Creates the base area that all positioning and cursor math refers to. Both Y axes start
        /// disabled, and UpdateAllAxesY uses that state to tell which axes are still free. Chart
        /// zooming is disabled on every axis because zooming is driven by the form's own mouse
        /// handlers.
        /// </summary>
        private void CreateBaseChartArea(Chart chart)
        {
            // создать область
            var chartAreaBase = chart.ChartAreas.Add("ChartArea1");

            // ось X
            chartAreaBase.AxisX.IntervalType = DateTimeIntervalType.Minutes;
            chartAreaBase.AxisX.IsStartedFromZero = false;
            chartAreaBase.AxisX.IsLabelAutoFit = true;
            chartAreaBase.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.LabelsAngleStep90;
            chartAreaBase.AxisX.ScaleView.Zoomable = false;
            // Fonts come from the application settings, using the chart's default as the starting
            // font.
            chartAreaBase.AxisX.LabelStyle.Font = Settings.GetFont(chartAreaBase.AxisX.LabelStyle.Font);

            // ось Y
            chartAreaBase.AxisY.Enabled = AxisEnabled.False;
            // The axis is enabled later by FillChartArea when the first unit is assigned to it.
            chartAreaBase.AxisY.IsStartedFromZero = false;
            chartAreaBase.AxisY.IsLabelAutoFit = false;
            chartAreaBase.AxisY.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartAreaBase.AxisY.ScaleView.Zoomable = false;
            chartAreaBase.AxisY.LabelStyle.Font = Settings.GetFont(chartAreaBase.AxisY.LabelStyle.Font);

            // вторичная ось Y
            chartAreaBase.AxisY2.Enabled = AxisEnabled.False;
            chartAreaBase.AxisY2.IsStartedFromZero = false;
            chartAreaBase.AxisY2.IsLabelAutoFit= false;
            // The secondary axis draws no grid, so only the primary unit's grid lines appear.
            chartAreaBase.AxisY2.MajorGrid.Enabled = false;
            chartAreaBase.AxisY2.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartAreaBase.AxisY2.ScaleView.Zoomable = false;
            chartAreaBase.AxisY2.LabelStyle.Font = Settings.GetFont(chartAreaBase.AxisY2.LabelStyle.Font);
        }

        /// <summary>
        /// Получить актуальную коллекцию серий
        /// </summary>
        private List<System.Windows.Forms.DataVisualization.Charting.Series> GetActualSeries(Dictionary<string, Dictionary<DateTime, Protocol.ParamValueUnit[]>> dict)
        {
            // Holds only newly created series. Series already on the chart are extended in place
            // and left out of this list.
            List<System.Windows.Forms.DataVisualization.Charting.Series> lst = new List<System.Windows.Forms.DataVisualization.Charting.Series>();

            // Each settings entry maps a series name to its display settings, including the data
            // key (Uin), the parameter index, an optional formula, the colour and the unit.
            foreach (var items in dictGraphSettValues)
            {
                // серию не рисовать
                if (items.Value.Active == 0)
                    continue;

                // нет таких данных
                if (!dict.ContainsKey(items.Value.Uin))
                    continue;

                // With a formula, every timestamp is kept even if the raw parameter is null, and
                // the value comes from GetFormulaValue. Without one, entries whose parameter is
                // null are dropped and the rest are sorted by time.
                bool useFormula = items.Value.CalcIn != null;

                // выбрать по приоритетам - сортировка
                var itemsData = dict[items.Value.Uin]
                    .Where(x => x.Value[items.Value.ParamIndex] != null || useFormula)
                    .OrderBy(x => x.Key);

                if (mCtlMeasureGraphChart.Series.Count > 0)
                {
                    // An existing series is found by its settings key, and its invisible axis copy
                    // by the same key plus "_copy".
                    var s = mCtlMeasureGraphChart.Series.Where(x => x.Name.Equals(items.Key)).FirstOrDefault();
                    var sCopy = mCtlMeasureGraphChart.Series.Where(x => x.Name.Equals(items.Key + "_copy")).FirstOrDefault();
                    if (s != null)
                    {
                        // Points are appended without checking for X values already plotted, so
                        // passing the same timestamps again adds duplicate points.
                        foreach (var r in itemsData)
                        {
                            double val;
                            if (useFormula)
                            {
                                var formula_val = GetFormulaValue(items.Value, r.Key);
                                // A timestamp for which the formula yields null produces no point.
                                if (formula_val == null) continue;
                                val = formula_val.Value;
                            }
                            else
                            {
                                // The raw value is parsed with the current culture; a string that
                                // does not parse throws.
                                val = double.Parse(r.Value[items.Value.ParamIndex].Value);
                            }

                            s.Points.AddXY(r.Key, val);
                            // The copy receives the same point so that the overlay axis keeps
                            // scaling to the same range as the visible series.
                            if (sCopy != null)
                                sCopy.Points.AddXY(r.Key, val);
                        }

                        // An existing series is not returned, so its axis assignment and view
                        // settings are left unchanged.
                        continue;
                    }
                }

                // Tag holds the settings object. The unit grouping, the cursor colour and the axis
                // routing all read it back through a cast to GraphSett.
                var ss = new System.Windows.Forms.DataVisualization.Charting.Series(items.Key)
                {
                    ChartType = SeriesChartType.Line,
                    Color = items.Value.BackColor,
                    BorderWidth = 2,
                    XValueType = ChartValueType.DateTime,
                    Tag = items.Value,
                    Font = this.Font,
                    // подписи
                    SmartLabelStyle = new SmartLabelStyle()
                    {
                        Enabled = true,
                        AllowOutsidePlotArea = LabelOutsidePlotAreaStyle.No,
                        IsMarkerOverlappingAllowed = false,
                        IsOverlappedHidden = true,
                        CalloutLineColor = items.Value.BackColor,
                        CalloutLineAnchorCapStyle = LineAnchorCapStyle.None,
                        CalloutStyle = LabelCalloutStyle.None,
                        MovingDirection = LabelAlignmentStyles.TopRight,
                        // сдвиг от точки
                        MaxMovingDistance = 5,
                        MinMovingDistance = 2
                    }
                };

                // Same value rules as the update branch above. The new series is only collected
                // here and is added to the chart later by the axis routines.
                foreach (var r in itemsData)
                {
                    double val;
                    if (useFormula)
                    {
                        var formula_val = GetFormulaValue(items.Value, r.Key);
                        if (formula_val == null) continue;
                        val = formula_val.Value;
                    }
                    else
                    {
                        val = double.Parse(r.Value[items.Value.ParamIndex].Value);
                    }
                    ss.Points.AddXY(r.Key, val);
                }
                lst.Add(ss);
            }

            return lst;
        }

        /// <summary>
        /// Получить список юнитов
        /// </summary>
        /// <param name="lstSeries"></param>
        /// <returns></returns>
        private List<string> GetActualUnits(List<System.Windows.Forms.DataVisualization.Charting.Series> lstSeries)
        {
            // Returns the distinct units in order of first appearance. This order decides which
            // unit gets the primary axis, the secondary axis and then the extra axes. For example,
            // series with units V, A, V, W give V, A, W.
            List<string> lstUnits = new List<string>();

            foreach (System.Windows.Forms.DataVisualization.Charting.Series seriesItem in lstSeries)
            {
                string unit = ((GraphSett)seriesItem.Tag).Unit;

                if (!lstUnits.Contains(unit))
                {
                    lstUnits.Add(unit);
                }
            }
            return lstUnits;
        }

        /// <summary>
        /// Заполнить или обновить значения осей Y (основных)
        /// </summary>
        private bool UpdateAllAxesY(List<System.Windows.Forms.DataVisualization.Charting.Series> lstSeries)
        {
            // Returns true only when CreateYAxis ran for at least one unit, which tells the caller
            // to realign the overlay areas.
            if (lstSeries.Count == 0)
                return false;

            bool axisYISecondaryUse = false;
            ChartArea areaBase = mCtlMeasureGraphChart.ChartAreas[0];
            var lstUnits = GetActualUnits(lstSeries);
            // Occupancy is read once from the base area and then tracked locally as units are
            // assigned during this loop.
            bool PrimaryAxisYUse = areaBase.AxisY.Enabled == AxisEnabled.True;
            bool SecondaryAxisYUse = areaBase.AxisY2.Enabled == AxisEnabled.True;
            foreach (string unit in lstUnits.ToList())
            {
                // если ось оуже есть, то пропустить её
                if (mCtlMeasureGraphChart.ChartAreas.Any(x =>
                    (x.AxisY.Enabled == AxisEnabled.True && x.AxisY.Tag != null && x.AxisY.Tag.ToString().Equals(unit)) ||
                    (x.AxisY2.Enabled == AxisEnabled.True && x.AxisY2.Tag != null && x.AxisY2.Tag.ToString().Equals(unit))))
                {
                    // A unit that already has an enabled, tagged axis in any area reuses it
                    // instead of taking a new one.
                    AddSeriesToExistingAxis(mCtlMeasureGraphChart, lstSeries, unit);
                    continue;
                }

                // Основная ось Y
                if (!PrimaryAxisYUse)
                {
                    // With an empty chart and units V, A, W: V takes the primary axis here, A
                    // takes the secondary axis below, and W gets an extra overlay axis.
                    FillChartArea(mCtlMeasureGraphChart, areaBase, true, lstSeries, unit);
                    PrimaryAxisYUse = true;
                    continue;
                }

                // Вторичная ось Y
                if (!SecondaryAxisYUse)
                {
                    FillChartArea(mCtlMeasureGraphChart, areaBase, false, lstSeries, unit);
                    SecondaryAxisYUse = true;
                    continue;
                }

                // альтернативные оси для вторичка
                CreateYAxis(mCtlMeasureGraphChart, areaBase, lstSeries, unit);
                // Units beyond the first two each add an overlay pair and shrink the plot width
                // again.
                axisYISecondaryUse = true;
            }
            return axisYISecondaryUse;
        }

        /// <summary>
        /// Finds where the unit's axis lives: the base area's primary axis first, then its
        /// secondary, then the overlay data area named after the unit. If none matches, the series
        /// are not added to the chart.
        /// </summary>
        private void AddSeriesToExistingAxis(Chart chart, List<System.Windows.Forms.DataVisualization.Charting.Series> lstSeries, string unit)
        {
            ChartArea areaBase = chart.ChartAreas[0];
            if (areaBase.AxisY.Enabled == AxisEnabled.True && areaBase.AxisY.Tag != null && areaBase.AxisY.Tag.ToString().Equals(unit))
            {
                // FillChartArea re-applies the axis settings and label pattern as well as adding
                // the series.
                FillChartArea(chart, areaBase, true, lstSeries, unit);
                return;
            }
            if (areaBase.AxisY2.Enabled == AxisEnabled.True && areaBase.AxisY2.Tag != null && areaBase.AxisY2.Tag.ToString().Equals(unit))
            {
                FillChartArea(chart, areaBase, false, lstSeries, unit);
                return;
            }
            ChartArea area = chart.ChartAreas.FindByName("ChartArea_Series_" + unit);
            ChartArea areaAxis = chart.ChartAreas.FindByName("AxisY_ChartArea_Series_" + unit);
            if (area == null)
                return;
            // Overlay series plot on the overlay area's secondary axis, and each gets an invisible
            // copy so the separate axis area rescales with it.
            foreach (var s in lstSeries.Where(x => ((GraphSett)x.Tag).Unit.Equals(unit)).ToList())
            {
                s.ChartArea = area.Name;
                s.YAxisType = AxisType.Secondary;
                chart.Series.Add(s);
                if (areaAxis != null)
                    CreateCopySeries(chart, areaAxis, s);
            }
        }

        /// <summary>
        /// Enables the chosen axis of the area, tags it with the unit, and adds every series of
        /// that unit to it. The tag is what later refreshes use to find the axis again.
        /// </summary>
        private void FillChartArea(Chart chart, ChartArea charArea, bool PrimaryAxis, List<System.Windows.Forms.DataVisualization.Charting.Series> lstSeries, string unit)
        {
            var lstSeriesFiltered = lstSeries.Where(x => ((GraphSett)x.Tag).Unit.Equals(unit)).ToList();

            Axis axis = PrimaryAxis ? charArea.AxisY : charArea.AxisY2;
            axis.Title = "";
            axis.Enabled = AxisEnabled.True;
            axis.Tag = unit;

            foreach (var s in lstSeriesFiltered)
            {
                s.ChartArea = charArea.Name;
                s.YAxisType = PrimaryAxis ? AxisType.Primary : AxisType.Secondary;
                chart.Series.Add(s);
            }

            SetAxisYLabelPattern(axis, unit);
        }

        /// <summary>
        /// Создание альтернативной оси Y
        /// </summary>
        /// <param name="chart"></param>
        /// <param name="areaBase"></param>
        /// <param name="lstSeries"></param>
        private void CreateYAxis(Chart chart, ChartArea areaBase, List<System.Windows.Forms.DataVisualization.Charting.Series> lstSeries, string unit)
        {
            // Paints pending changes before the base positions are read below.
            chart.Update();

            // Оси Y - вторичные - 2 шт. Если появится 3х - тогда вариант с альтернативными осями
            // Смещать область данных.
            int _SHIFT_AXIS_Y = 9;
            // Positions are in percent. The inner plot is narrowed by 9 to make room for the new
            // axis, unless that would leave less than 20. For example, an inner width of 80
            // becomes 71, while a width of 25 stays 25 because 16 is below 20.
            RectangleF areaBasePosition = areaBase.Position.ToRectangleF();
            RectangleF basePositionInner_AXIS_X_Y = areaBase.InnerPlotPosition.ToRectangleF();
            if (basePositionInner_AXIS_X_Y.Width - _SHIFT_AXIS_Y < 20)
                _SHIFT_AXIS_Y = 0;

            // сместить вправо и уменьшить InnerPlotPosition
            var new_mCtlMeasureGraphChart_ChartArea = new RectangleF() 
            { 
                X = basePositionInner_AXIS_X_Y.X,
                Y = basePositionInner_AXIS_X_Y.Y,
                Width = basePositionInner_AXIS_X_Y.Width - _SHIFT_AXIS_Y,
                Height = basePositionInner_AXIS_X_Y.Height
            };

            // применить значения
            foreach (ChartArea ca in chart.ChartAreas)
            {
                // с альтернативными осями
                if (ca.Name.StartsWith("AxisY_"))
                    continue;

                // Every area except the axis-only areas is narrowed. Because the base width is
                // read anew on each call, each extra unit narrows the plot by another 9: 80, then
                // 71, then 62.
                ca.InnerPlotPosition.FromRectangleF(new_mCtlMeasureGraphChart_ChartArea);
            }

            // The data area overlays the base area with a transparent background so its lines
            // appear on the same plot.
            ChartArea area = chart.ChartAreas.Add("ChartArea_Series_" + unit);
            area.BackColor = Color.Transparent;
            area.BorderColor = Color.Transparent;
            // позиция серии
            area.Position.FromRectangleF(areaBasePosition);
            area.InnerPlotPosition.FromRectangleF(new_mCtlMeasureGraphChart_ChartArea);

            // настройка осей ChartArea для данных
            area.AxisX.Enabled = AxisEnabled.True;
            area.AxisX.LineWidth = 0;
            // The X limits are copied from the base so the overlay's time scale lines up with the
            // base area's.
            area.AxisX.Minimum = areaBase.AxisX.Minimum;
            area.AxisX.Maximum = areaBase.AxisX.Maximum;
            area.AxisX.MajorGrid.Enabled = false;
            area.AxisX.MajorTickMark.Enabled = false;
            area.AxisX.LabelStyle.Enabled = false;
            area.AxisX.ScaleView.Zoomable = false;

            area.AxisX2.Enabled = AxisEnabled.False;

            area.AxisY.Enabled = AxisEnabled.False;
            area.AxisY.MajorGrid.Enabled = false;
            area.AxisY.MajorTickMark.Enabled = false;
            area.AxisY.LabelStyle.Enabled = false;

            // The secondary axis scales this unit's series independently but stays invisible. Its
            // labels are drawn by the axis area created below.
            area.AxisY2.Enabled = AxisEnabled.True;
            area.AxisY2.MajorGrid.Enabled = false;
            area.AxisY2.MajorTickMark.Enabled = false;
            area.AxisY2.IsStartedFromZero = false;
            area.AxisY2.LabelStyle.Enabled = false;
            area.AxisY2.Tag = unit;
            area.AxisY2.Title = "";
            area.AxisY2.LineWidth = 0;
            area.AxisY2.ScaleView.Zoomable = false;
            area.AxisY2.IntervalAutoMode = IntervalAutoMode.VariableCount;
            area.AxisY2.IsLabelAutoFit = false;
            area.AxisY2.LabelStyle.Font = areaBase.AxisY2.LabelStyle.Font;
            area.AxisY2.LabelAutoFitStyle = LabelAutoFitStyles.None;

            var lstSeriesFiltered = lstSeries.Where(x => ((GraphSett)x.Tag).Unit.Equals(unit)).ToList();

            foreach (var s in lstSeriesFiltered)
            {
                s.ChartArea = area.Name;
                s.YAxisType = AxisType.Secondary;
                chart.Series.Add(s);
            }

            // SetAxisYLabelPattern is applied to both the hidden axis and the visible one.
            SetAxisYLabelPattern(area.AxisY2, unit);

            // пустая серия для визуализации осей
            ChartArea areaAxis = chart.ChartAreas.Add("AxisY_" + area.Name);
            // The axis area has the same outer position, but its inner plot is 9 wider. Its
            // right-hand axis is therefore drawn in the strip freed by narrowing. With base width
            // 80, the data ends at 71 and this axis sits at 80.
            areaAxis.BackColor = Color.Transparent;
            areaAxis.BorderColor = Color.Transparent;
            // позиция серии
            areaAxis.Position = new ElementPosition(areaBasePosition.X, areaBasePosition.Y, areaBasePosition.Width, areaBasePosition.Height);
            areaAxis.InnerPlotPosition = new ElementPosition(new_mCtlMeasureGraphChart_ChartArea.X, new_mCtlMeasureGraphChart_ChartArea.Y, new_mCtlMeasureGraphChart_ChartArea.Width + _SHIFT_AXIS_Y, new_mCtlMeasureGraphChart_ChartArea.Height);

            // подгрузка копий серий
            foreach (var s in lstSeriesFiltered)
            {
                // Invisible copies give the axis area the same value range, so its visible Y2
                // scale matches the data area's.
                CreateCopySeries(chart, areaAxis, s);
            }

            // настройка осей ChartArea для осей
            areaAxis.AxisX.Enabled = AxisEnabled.False;
            areaAxis.AxisX.LineWidth = 0;
            areaAxis.AxisX.MajorGrid.Enabled = false;
            areaAxis.AxisX.MajorTickMark.Enabled = false;
            areaAxis.AxisX.LabelStyle.Enabled = false;
            areaAxis.AxisX.ScaleView.Zoomable = false;

            areaAxis.AxisY.Enabled = AxisEnabled.False;

            areaAxis.AxisY2.Tag = unit;
            areaAxis.AxisY2.Enabled = AxisEnabled.True;
            areaAxis.AxisY2.MajorGrid.Enabled = false;
            areaAxis.AxisY2.MajorTickMark.Enabled = true;
            areaAxis.AxisY2.IsStartedFromZero = false;
            areaAxis.AxisY2.IsLabelAutoFit = false;
            areaAxis.AxisY2.LabelStyle.Font = areaBase.AxisY2.LabelStyle.Font;
            areaAxis.AxisY2.LabelAutoFitStyle = LabelAutoFitStyles.None;
            areaAxis.AxisY2.ScaleView.Zoomable = false;
            areaAxis.AxisY2.IntervalAutoMode = IntervalAutoMode.VariableCount;
            // The axis line takes the colour of the unit's first series. The list is never empty
            // here, because the unit came from these series.
            areaAxis.AxisY2.LineColor = lstSeriesFiltered[0].Color;

            SetAxisYLabelPattern(areaAxis.AxisY2, unit);
        }

        /// <summary>
        /// Builds an invisible, legend-less twin of a series in the axis-only area, copying each
        /// point's X and first Y value. Later points reach it through the "_copy" lookup in
        /// GetActualSeries.
        /// </summary>
        private void CreateCopySeries(Chart chart, ChartArea areaAxis, System.Windows.Forms.DataVisualization.Charting.Series series)
        {
            // ось координат
            System.Windows.Forms.DataVisualization.Charting.Series ss = new System.Windows.Forms.DataVisualization.Charting.Series(series.Name + "_copy")
            {
                ChartType = series.ChartType,
                YAxisType = AxisType.Secondary,
                IsVisibleInLegend = false,
                Color = System.Drawing.Color.Transparent,
                BorderColor = System.Drawing.Color.Transparent,
                ChartArea = areaAxis.Name,
                SmartLabelStyle = series.SmartLabelStyle
            };

            // добавить все точки
            foreach (var r in series.Points)
                ss.Points.AddXY(r.XValue, r.YValues[0]);

            chart.Series.Add(ss);
        }

        private void MeasureGraphChartRefreshPosition()
        {
            mCtlMeasureGraphChart.SuspendLayout();
            // Paints first so the base area's position is current before it is copied.
            mCtlMeasureGraphChart.Update();

            MeasureGraphChartRefreshPositionInternal();

            mCtlMeasureGraphChart.ResumeLayout();
            mCtlMeasureGraphChart.Invalidate();
        }

        private void MeasureGraphChartRefreshPositionInternal()
        {
            // основная область, все расчёты относятся к ней
            var areaBase = mCtlMeasureGraphChart.ChartAreas[0];
            // All other areas are pinned to the base area's outer position so every overlay keeps
            // covering the same rectangle.
            RectangleF areaBasePosition = areaBase.Position.ToRectangleF();

            foreach (ChartArea ca in mCtlMeasureGraphChart.ChartAreas)
            {
                // основная область - разорвать связь
                if (ca.Name.Equals("ChartArea1"))
                    continue;

                ca.Position.FromRectangleF(areaBasePosition);
            }

            // Marker size follows the "Точки графика" setting: 5 when it is 1, otherwise 0. Copies
            // are skipped.
            int kMarkerSize = dictGraphSettChartValues["Точки графика"] == 1 ? 5 : 0;
            foreach (var s in mCtlMeasureGraphChart.Series.ToList().Where(x => !x.Name.Contains("_copy")).ToList())
            {
                s.MarkerSize = 6;
                s.MarkerSize = kMarkerSize;
            }
        }

        private void UpdateCursorView()
        {
            // The cursor line is shown only when the "Курсор графика" setting is 1.
            cursorVisible = dictGraphSettChartValues["Курсор графика"] == 1;
        }

        private void UpdateSeriesView(List<System.Windows.Forms.DataVisualization.Charting.Series> lstSeries)
        {
            // Legend entries, point value labels and circle markers are each switched by their own
            // chart setting, where 1 means on.
            foreach (var s in lstSeries.ToList().Where(x => !x.Name.Contains("_copy")).ToList())
            {
                s.IsVisibleInLegend = dictGraphSettChartValues["Описание графиков"] == 1;
                s.IsValueShownAsLabel = dictGraphSettChartValues["Описание точек"] == 1;

                s.MarkerSize = dictGraphSettChartValues["Точки графика"] == 1 ? 5 : 0;
                s.MarkerStyle = dictGraphSettChartValues["Точки графика"] == 1 ? MarkerStyle.Circle : MarkerStyle.None;
            }
        }

        /// <summary>
        /// Подсчитать сетку оси времени
        /// </summary>
        /// <param name="lstSeries"></param>
        private void SetAxisXLabelPattern(List<System.Windows.Forms.DataVisualization.Charting.Series> lstSeries)
        {
            // Sets the X limits of every area from the data span plus one grid step on each side.
            // Then it sizes the label grid from the padded span.
            if (lstSeries.Count == 0)
                return;

            // найти минимум и максимум
            var min = DateTime.MaxValue;
            // Each series contributes its first and last point as its earliest and latest time, so
            // the points must be in ascending X order.
            var max = DateTime.MinValue;
            foreach (var s in lstSeries)
            {
                var MAX_COUNT = s.Points.Count();
                if (MAX_COUNT > 0)
                {
                    var s_min = DateTime.FromOADate(s.Points[0].XValue);
                    var s_max = DateTime.FromOADate(s.Points[MAX_COUNT - 1].XValue);

                    if (min > s_min) min = s_min;
                    if (max < s_max) max = s_max;
                }
            }
            // Returns when no series has any points.
            if (min == DateTime.MaxValue || max == DateTime.MinValue) 
                return;

            // Step table: under 1 minute uses 10 s, under 30 minutes 1 min, under 1 hour 5 min,
            // under 12 hours 30 min, under 24 hours 1 hour, and otherwise 24 hours. For example, a
            // 45-minute span uses 5 minutes.
            var diffDate = max - min;

            // найти границы (вылезание за область точек на плюс/минус interval)
            var interval = new TimeSpan(24, 0, 0);
            // до 1 минуты - шаг 10 секунд
            if (diffDate.TotalMinutes < 1)
            {
                interval = new TimeSpan(0, 0, 10);
            }
            // до 30 минут - шаг 1 минута
            else if (diffDate.TotalMinutes < 30)
            {
                interval = new TimeSpan(0, 1, 0);
            }
            // до 1 часа - шаг 5 минут
            else if (diffDate.TotalHours < 1)
            {
                interval = new TimeSpan(0, 5, 0);
            }
            // до 12 часов - шаг 30 минут
            else if (diffDate.TotalHours < 12)
            {
                interval = new TimeSpan(0, 30, 0);
            }
            // до 24 часов - шаг 1 час
            else if (diffDate.TotalHours < 24)
            {
                interval = new TimeSpan(1, 0, 0);
            }

            // All areas get the same limits, which keeps the overlay data areas aligned in time.
            foreach (ChartArea area in mCtlMeasureGraphChart.ChartAreas)
            {
                area.AxisX.Maximum = (max + interval).ToOADate();
                area.AxisX.Minimum = (min - interval).ToOADate();
            }

            // For the 45-minute example the padded span is 55 minutes, so about 0.917 hours is
            // passed on.
            diffDate = (diffDate + interval + interval); // с запасом с обеих сторон
            SetAxisXLabelPatternInternal(diffDate.TotalHours);
        }

    
        #region mCtlMeasureGraphChart
        private void mCtlMeasureGraphChart_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicks that fail the plot-position check are ignored.
            if (!CheckInnerPlotPositionClient_Clicked(e.Location))
                return;

            MouseDownPoint = e.Location;

            if (mCtlMeasureGraphChart.Series.Count > 0)
            {
                // A single left click starts a zoom rectangle of zero size at the pointer and
                // hides the cursor line while dragging. A click during an active drag does not
                // restart it.
                if (e.Button == MouseButtons.Left &&
                    e.Clicks == 1 &&
                    !UseMouseDown)
                {
                    cursorVisible = false;
                    UseMouseDown = true;
                    zoomRect.Location = e.Location;
                    zoomRect.Width = zoomRect.Height = 0;
                    bDrawZoomRect = true;
                }
            }
        }

        private void mCtlMeasureGraphChart_MouseMove(object sender, MouseEventArgs e)
        {
            if (!CheckInnerPlotPositionClient_Clicked(e.Location))
                return;

            // While dragging, the rectangle grows only toward the lower right. Moves that would
            // give a zero or negative width or height leave it unchanged.
            if (UseMouseDown && e.Button == MouseButtons.Left)
            {
                int x = e.Location.X - zoomRect.X;
                int y = e.Location.Y - zoomRect.Y;
                if (x > 0 && y > 0)
                {
                    zoomRect.Width = x;
                    zoomRect.Height = y;

                    // перерисовать прямоугольник
                    mCtlMeasureGraphChart.Invalidate();
                }
            }
            else
            {
                var area = mCtlMeasureGraphChart.ChartAreas[0];
                // Outside a drag, the vertical cursor follows the pointer, but only between the
                // pixel positions of the base X axis limits.
                if (cursorVisible)
                {
                    // курсор - вертикальная линиия
                    var axisX_min = area.AxisX.ValueToPixelPosition(area.AxisX.Minimum);
                    var axisX_max = area.AxisX.ValueToPixelPosition(area.AxisX.Maximum);

                    if (e.Location.X >= axisX_min && e.Location.X <= axisX_max)
                    {
                        // The captured column and the values found there are drawn by the next
                        // paint.
                        cursorX = e.Location.X;

                        // получить ВСЕ значения, которые рядом с позицией
                        cursorInfo = GetCurrentSeriesValuesOnCursor(e.Location.X);

                        // перерисовать линию
                        mCtlMeasureGraphChart.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Получить ВСЕ значения серий, которые ближе всего к месту курсору на графике
        /// </summary>
        /// <param name="positionX"></param>
        private List<CursorInfo> GetCurrentSeriesValuesOnCursor(int positionX)
        {
            // The pixel is converted to a time through the base area's X axis, which overlay areas
            // share because their limits are copied from it.
            var area = mCtlMeasureGraphChart.ChartAreas[0];
            var xPoint = area.AxisX.PixelPositionToValue((double)positionX);
            var axisY1_LabelStyle_Format = area.AxisY.LabelStyle.Format;
            var axisY2_LabelStyle_Format = area.AxisY2.LabelStyle.Format;

            List<CursorInfo> lst = new List<CursorInfo>()
            {
                new CursorInfo()
                {
                    // The first entry is always the cursor time, formatted with Russian culture
                    // names.
                    Name = "datetime",
                    BackColor = Color.Black,
                    Value = DateTime.FromOADate(xPoint).ToString("d MMM yyyy HH:mm:ss", new System.Globalization.CultureInfo("ru-RU"))
                }
            };

            // Copies are skipped so each plotted parameter appears once.
            foreach (var s in mCtlMeasureGraphChart.Series.ToList().Where(x => !x.Name.Contains("_copy")).ToList())
            {
                // ближайшие точки
                var points = GetNearestValueSeries(s, xPoint);
                var point = points.Item1;
                var pointSecondary = points.Item2;

                // Series without two neighbouring points are left out of the cursor list.
                if (point == null || pointSecondary == null)
                    continue;

                // подготовить значение вывода
                double valueY = point.YValues[0];
                if (pointSecondary != null)
                {
                    // The closer of the two neighbours by X distance supplies the value. For
                    // example, at X 100.5 with neighbours at 100.4 and 100.7, the distances are
                    // 0.1 and 0.2, so the first neighbour is used.
                    if (Math.Abs(xPoint - point.XValue) > Math.Abs(xPoint - pointSecondary.XValue))
                    {
                        valueY = pointSecondary.YValues[0];
                    }
                }

                GraphSett gs = (GraphSett)s.Tag;
                // The value is formatted with the current culture, and the unit is added from the
                // series settings.
                lst.Add(new CursorInfo()
                {
                    Name = s.Name,
                    BackColor = gs.BackColor,
                    Value = string.Format("{0}", valueY),
                    Unit = gs.Unit
                });
            }

            return lst;
        }


        #endregion
    }
}
