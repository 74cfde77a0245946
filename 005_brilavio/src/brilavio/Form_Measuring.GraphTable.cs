/*
 * Builds the parameter-selection grids and the measurement table from a dictionary keyed by device
 * uin, then by timestamp, holding ParamValueUnit arrays indexed by position in
 * GlobalParam.AllParamArchiveCsv. MeasureGraphSettRefresh rebuilds dictGraphSettValues, the shared
 * map from "uin_paramName" keys to GraphSett entries. MeasureGraphSettReColored gives the active
 * entries their colors. MeasureGraphTableRefresh then turns the active entries into columns and
 * the selected timestamps into rows. Columns and cells are both laid out by walking
 * dictGraphSettValues in the same order, so the settings must be rebuilt and recolored before the
 * table is refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TALLENEX.CustomControls;

using Newtonsoft.Json;

using brilavio.Controls;
using brilavio.Controls.RegSettings;
using CustomCheckBoxCell = brilavio.Controls.CustomCheckBoxCell;
using CustomButtonCell = brilavio.Controls.CustomButtonCell;
using System.Windows.Forms.DataVisualization.Charting;
using Protocol;

namespace brilavio
{
    public partial class Form_Measuring : Form
    {
        /// <summary>
        /// Adds one checkbox row per entry of dictGraphSettChartValues: the label is the entry's
        /// key and the value is its 0/1 flag, so row i matches the i-th entry. Layout is suspended
        /// while rows are rebuilt.
        /// </summary>
        private void MeasureGraphSettChartRefresh()
        {
            mCtlMeasureGraphChartSett.SuspendLayout();
            mCtlMeasureGraphChartSett.Rows.Clear();

            var i = 0;
            foreach (var item in dictGraphSettChartValues)
            {
                mCtlMeasureGraphChartSett.Rows.Add();
                var cell = (mCtlMeasureGraphChartSett.Rows[i].Cells[0] as CustomCheckBoxCell.CustomCheckBoxCell);
                cell.Label = item.Key;
                cell.Value = item.Value;

                i++;
            }

            mCtlMeasureGraphChartSett.ResumeLayout();
        }

        /// <summary>
        /// Must run once before MeasureGraphSettRefresh, because that method casts cell 0 of every
        /// new row to CustomCheckBoxCell, and only this method adds that column. It also fills the
        /// unit and formula combo boxes in ascending key order of their dictionaries.
        /// </summary>
        private void MeasureGraphSettInit()
        {
            var column = new CustomCheckBoxCell.CustomCheckBoxColumn()
            {
                ValueType = typeof(int),
                Width = 150,
                MinimumWidth = 125,
            };
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.CellTemplate = new CustomCheckBoxCell.CustomCheckBoxCell();
            mCtlMeasureGraphSett.Columns.Add(column);

            // With selection colors equal to the normal colors, clicking a checkbox row does not
            // visibly highlight it.
            mCtlMeasureGraphSett.DefaultCellStyle.SelectionBackColor = Color.Transparent;
            mCtlMeasureGraphSett.DefaultCellStyle.SelectionForeColor = mCtlMeasureGraphSett.DefaultCellStyle.ForeColor;

            mCtlMeasureCalcInUnitVal.Items.Clear();
            mCtlMeasureCalcInUnitVal.Items.AddRange(
                DataBaseOperator.UnitDict.OrderBy(x => x.Key)
                .Select(x => x.Value)
                .ToArray());

            mCtlMeasureCalcInFormulaVal.Items.Clear();
            mCtlMeasureCalcInFormulaVal.Items.AddRange(
                FormulaDict.OrderBy(x => x.Key)
                .Select(x => x.Value)
                .ToArray());
        }

        /// <summary>
        /// Rebuilds the settings grid and dictGraphSettValues from dict. For each uin the grid gets
        /// a header row with a remove button, then one row per RIn parameter. Every other recorded
        /// parameter is then placed either above the RIn rows or after them, depending on its
        /// archive index.
        /// </summary>
        private void MeasureGraphSettRefresh(Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dict)
        {
            mCtlMeasureGraphSett.SuspendLayout();
            mCtlMeasureGraphSett.Rows.Clear();

            SaveGraphSetts();
            // The copy made before clearing keeps each key's Active flag, so the user's choices
            // survive the rebuild. A key's flag is taken from oldSetts first, then from
            // Settings.GraphSetts, then from a default.
            var oldSetts = dictGraphSettValues.ToDictionary(x => x.Key, x => x.Value);
            dictGraphSettValues.Clear();

            // Collects the non-RIn parameters of the current uin, keyed "<uin>_<paramName>". It is
            // cleared for each uin, so it never mixes devices.
            var dictItem = new Dictionary<string, GraphSett>();
            var rowIdx = 0;
            foreach (var uin in dict)
            {
                dictItem.Clear();

                var row = mCtlMeasureGraphSett.Rows.Add();
                var cellReg = new CustomButtonCell.CustomButtonCell()
                {
                    Value = uin.Key,
                    ButtonImage = mCtlMeasureControlImages.Images["close_red"],
                    Style = TitleStyle,
                };
                cellReg.OnClicked += GraphSettElementRemove;
                // Replacing cell 0 with a button cell turns the first row of each uin into a title
                // row, and clicking its button calls GraphSettElementRemove.
                mCtlMeasureGraphSett.Rows[row].Cells[0] = cellReg;
                rowIdx++;

                foreach (var item in uin.Value)
                {
                    // Index i is the parameter's position in AllParamArchiveCsv. A null slot means
                    // the parameter was not recorded at that timestamp. A parameter seen at many
                    // timestamps is added only once, because of the key checks below.
                    for (int i = 0; i < item.Value.Length; i++)
                    {
                        if (item.Value[i] == null)
                            continue;

                        var paramName = GlobalParam.AllParamArchiveCsv[i];
                        var key = $"{uin.Key}_{paramName}";
                        if (dictGraphSettValues.ContainsKey(key))
                            continue;

                        if (dictItem.ContainsKey(key))
                            continue;

                        // Parameters with no saved state fall back to GetActiveDefault, which
                        // hides some groups by default.
                        var active = oldSetts.ContainsKey(key) ? oldSetts[key].Active :
                            (Settings.GraphSetts.ContainsKey(key) ? Settings.GraphSetts[key].Active : GetActiveDefault(paramName));

                        var setting = new GraphSett
                        {
                            Active = active,
                            Uin = uin.Key,
                            ParamName = paramName,
                            ParamIndex = i,
                            Unit = GetUnit(dict, uin.Key, paramName),
                        };
                        dictItem[key] = setting;
                    }
                }

                // idxR is the grid row of the first RIn parameter and idxP is its archive index.
                // The loop at the end of the uin uses both to decide where each non-RIn row goes.
                int idxR = -1;
                int idxP = 0;
                // Every RIn name gets a row even if the uin has no data for it. These rows are
                // inactive by default and carry a service button that opens LoadCalcInData.
                foreach (var paramName in GlobalParam.RInNameList)
                {
                    row = mCtlMeasureGraphSett.Rows.Add();
                    var _paramName = paramName;
                    var key = $"{uin.Key}_{_paramName}";
                    var active = oldSetts.ContainsKey(key) ? oldSetts[key].Active :
                        (Settings.GraphSetts.ContainsKey(key) ? Settings.GraphSetts[key].Active : 0);

                    var cell = (mCtlMeasureGraphSett.Rows[row].Cells[0] as CustomCheckBoxCell.CustomCheckBoxCell);
                    cell.Info = uin.Key;
                    cell.Label = _paramName;
                    cell.Value = active;
                    cell.ButtonImage = mCtlMeasureControlImages.Images["service"];
                    cell.OnClicked += LoadCalcInData;
                    cell.WithButton = true;

                    // The CalcIn settings come only from Settings.GraphSetts, never from oldSetts.
                    // The column unit is looked up in DataBaseOperator.UnitDict by calcIn.Unit, so
                    // that key has to exist in the dictionary.
                    var calcIn = Settings.GraphSetts.ContainsKey(key) ?
                        new CalcInSett(Settings.GraphSetts[key].CalcIn) :
                        new CalcInSett();
                    var paramIndex = GlobalParam.AllParamArchiveCsv.IndexOf(_paramName);
                    GraphSett graphSett = new GraphSett
                    {
                        Active = active,
                        Uin = uin.Key,
                        ParamName = _paramName,
                        ParamIndex = paramIndex,
                        Unit = DataBaseOperator.UnitDict[calcIn.Unit],
                        CalcIn = calcIn,
                    };
                    dictGraphSettValues[key] = graphSett;

                    if (paramName == GlobalParam.RInNameList[0])
                    {
                        idxR = row;
                        idxP = paramIndex;
                    }

                    rowIdx++;
                }

                // Rows are taken in ascending archive index. Example: idxR = 5, idxP = 40. Index 3
                // is inserted at row 5 and idxR becomes 6, so the next lower index, say 7, lands
                // at row 6 and the ascending order holds. Index 50 is appended after the RIn rows.
                foreach (var item in dictItem.OrderBy(x => x.Value.ParamIndex))
                {
                    if (idxP > item.Value.ParamIndex)
                    {
                        mCtlMeasureGraphSett.Rows.Insert(idxR, 1);
                        rowIdx = idxR;
                        idxR++;
                    }
                    else
                    {
                        rowIdx = mCtlMeasureGraphSett.Rows.Add(1);
                    }
                    
                    var cell = (mCtlMeasureGraphSett.Rows[rowIdx].Cells[0] as CustomCheckBoxCell.CustomCheckBoxCell);
                    cell.Label = item.Value.ParamName;
                    cell.Info = uin.Key;
                    cell.Value = item.Value.Active;

                    rowIdx++;

                    // For each uin the RIn entries enter dictGraphSettValues before the other
                    // parameters. The dictionary order, and so the table's column order, can
                    // therefore differ from the row order in this grid.
                    dictGraphSettValues[item.Key] = item.Value;
                }

            }

            mCtlMeasureGraphSett.ResumeLayout();
        }

        /// <summary>
        /// Returns 0 (inactive) for names in CtInNameList, AllDscInNameList or T_VbattInNameList,
        /// and 1 for every other name.
        /// </summary>
        private int GetActiveDefault(string paramName) 
        {
            if (GlobalParam.CtInNameList.Contains(paramName)) 
            {
                return 0;
            }
            else if (GlobalParam.AllDscInNameList.Contains(paramName)) 
            {
                return 0;
            }
            else if (GlobalParam.T_VbattInNameList.Contains(paramName))
            {
                return 0;
            }
            else
                return 1;
        }

        /// <summary>
        /// Only active entries use up a color, cycling through GraphColor. With four color pairs,
        /// the fifth active entry gets pair 0 again. Inactive entries keep whatever colors they
        /// had.
        /// </summary>
        private void MeasureGraphSettReColored()
        {
            var idx = 0;
            foreach (var item in dictGraphSettValues)
            {
                if (item.Value.Active == 0)
                    continue;

                item.Value.BackColor = GraphColor[idx % GraphColor.Count()].Item1;
                item.Value.ForeColor = GraphColor[idx % GraphColor.Count()].Item2;
                idx++;
            }
        }

        #region Graphs

        /// <summary>
        /// The wait cursor is restored in finally, so an exception during the refresh does not
        /// leave it stuck.
        /// </summary>
        private void MeasureGraphRefresh_WaitCursor()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                MeasureGraphRefresh();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Both views read dictMeasureValues, and each is refreshed only while its view flag is
        /// set.
        /// </summary>
        private void MeasureGraphRefresh()
        {
            if (TableViewState)
            {
                MeasureGraphTableRefresh(dictMeasureValues);
            }

            if (GraphViewState)
            {
                MeasureGraphChartRefresh(dictMeasureValues, true);
            }
        }

        private void MeasureGraphTableRefresh_WaitCursor(Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dict)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                MeasureGraphTableRefresh(dict);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Steps are: clear rows, collect timestamps, synchronise columns, then fill cells.
        /// ResumeLayout sits in finally, so the grid is resumed even if filling throws.
        /// </summary>
        private void MeasureGraphTableRefresh(Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dict)
        {
            try
            {
                mCtlMeasureGraphTable.SuspendLayout();
                mCtlMeasureGraphTable.Rows.Clear();

                var lst = GetDateTimeList(dict);

                UpdateColumnMeasureGraphTable();
                FillMeasureGraphTable(dict, lst, false);
            }
            finally
            {
                mCtlMeasureGraphTable.ResumeLayout();
            }
        }

        /// <summary>
        /// Stale columns are removed before new ones are inserted, so the insert positions counted
        /// in AddColumnMeasureGraphTable are not thrown off by columns that no longer have a
        /// setting.
        /// </summary>
        private void UpdateColumnMeasureGraphTable()
        {
            DeleteNotExistColumnMeasureGraphTable();
            AddColumnMeasureGraphTable();
        }

        private void AddColumnMeasureGraphTable()
        {
            // The fixed columns numPP and dt are created only when missing, and they take
            // positions 0 and 1. The dt header's arrow marks the sort direction in force when the
            // column was created.
            if (!mCtlMeasureGraphTable.Columns.Contains("numPP"))
            {
                var column = new DataGridViewTextBoxColumn
                {
                    Name = "numPP",
                    HeaderText = "№",
                    Width = 30,
                    MinimumWidth = 10,
                    ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                };
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                column.CellTemplate = new DataGridViewTextBoxCell();
                mCtlMeasureGraphTable.Columns.Add(column);
            }

            if (!mCtlMeasureGraphTable.Columns.Contains("dt"))
            {
                var column = new DataGridViewTextBoxColumn
                {
                    Name = "dt",
                    HeaderText = $"{(GraphTableColSortType == ColSortTypeEnum.Asc ? ">> " : "<< ")} дата время",
                    Width = 150,
                    MinimumWidth = 50,
                    ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                };
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                column.CellTemplate = new DataGridViewTextBoxCell();
                mCtlMeasureGraphTable.Columns.Add(column);
            }

            // k starts after the two fixed columns. Each active entry advances k by one, either by
            // inserting a new column at k or by stepping past its existing column. This keeps the
            // column order equal to the cell order that FillMeasureGraphTableRow writes.
            var k = 2;
            foreach (var item in dictGraphSettValues)
            {
                if (item.Value.Active == 0 && mCtlMeasureGraphTable.Columns.Contains(item.Key))
                {
                    mCtlMeasureGraphTable.Columns.Remove(item.Key);
                }
                else if (item.Value.Active == 1)
                {
                    if (!mCtlMeasureGraphTable.Columns.Contains(item.Key))
                    {
                        var column = new DataGridViewTextBoxColumn
                        {
                            Name = item.Key,
                            HeaderText = string.IsNullOrEmpty(item.Value.Unit.Trim()) ?
                                string.Format("{0} {1}", item.Value.Uin, item.Value.ParamName) :
                                string.Format("{0} {1} ({2})", item.Value.Uin, item.Value.ParamName, item.Value.Unit),
                            Width = 150,
                            MinimumWidth = 50,
                            ReadOnly = true,
                            DefaultCellStyle = new DataGridViewCellStyle
                            {
                                BackColor = item.Value.BackColor,
                                ForeColor = item.Value.ForeColor,
                            },
                            SortMode = DataGridViewColumnSortMode.NotSortable
                        };
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        column.CellTemplate = new DataGridViewTextBoxCell();
                        mCtlMeasureGraphTable.Columns.Insert(k++, column);
                    }
                    else
                    {
                        // Only RIn headers are rewritten, because their unit comes from the CalcIn
                        // settings. Headers of other existing columns are left unchanged.
                        if (GlobalParam.RInNameList.Contains(item.Value.ParamName))
                        {
                            mCtlMeasureGraphTable.Columns[item.Key].HeaderText = string.IsNullOrEmpty(item.Value.Unit.Trim()) ?
                                string.Format("{0} {1}", item.Value.Uin, item.Value.ParamName) :
                                string.Format("{0} {1} ({2})", item.Value.Uin, item.Value.ParamName, item.Value.Unit);
                        }

                        var column = mCtlMeasureGraphTable.Columns[item.Key];
                        // Styles are reassigned on every refresh, so colors from the latest
                        // MeasureGraphSettReColored pass reach existing columns too.
                        column.DefaultCellStyle = new DataGridViewCellStyle
                        {
                            BackColor = item.Value.BackColor,
                            ForeColor = item.Value.ForeColor,
                        };
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        k++;
                    }
                }
            }
        }

        private void DeleteNotExistColumnMeasureGraphTable()
        {
            var lst = new List<string>();
            // Names are collected first and removed afterwards, because removing from Columns
            // while enumerating it would break the enumeration.
            foreach (DataGridViewColumn item in mCtlMeasureGraphTable.Columns)
            {
                if (item.Name.Equals("numPP"))
                    continue;

                if (item.Name.Equals("dt"))
                    continue;

                if (dictGraphSettValues.Any(x => x.Key.Equals(item.Name)))
                    continue;

                lst.Add(item.Name);
            }

            foreach (var item in lst)
            {
                mCtlMeasureGraphTable.Columns.Remove(item);
            }
        }

        /// <summary>
        /// Returns, in ascending order, every timestamp at which at least one active parameter has
        /// a non-null value. Parameters used as CalcIn operands also count, even when they are
        /// hidden. Timestamps that hold only inactive parameters produce no row.
        /// </summary>
        private List<DateTime> GetDateTimeList(Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dict)
        {
            List<DateTime> ret = new List<DateTime>();

            var active = dictGraphSettValues.Where(x => x.Value.Active == 1).ToList();
            // CalcIn operands A1 and A2 may name a parameter of another uin. dict_calcIn therefore
            // maps each uin to the archive indexes its operands need.
            var active_calcIn = dictGraphSettValues.Where(x => x.Value.Active == 1 && x.Value.CalcIn != null).ToList();

            Dictionary<string, List<int>> dict_calcIn = new Dictionary<string, List<int>>();
            foreach (var item in active_calcIn)
            {
                GetCalcInParam(dict_calcIn, item.Value.Uin, item.Value.CalcIn.A1);
                GetCalcInParam(dict_calcIn, item.Value.Uin, item.Value.CalcIn.A2);
            }

            foreach (var item in dict)
            {
                var paramList = active.Where(x => x.Value.Uin == item.Key).Select(x => x.Value.ParamIndex).ToList();

                if (dict_calcIn.ContainsKey(item.Key))
                {
                    foreach (var item0 in dict_calcIn[item.Key])
                    {
                        if (!paramList.Contains(item0))
                            paramList.Add(item0);
                    }
                }

                foreach (var item0 in item.Value)
                {
                    // A timestamp already found for an earlier uin is skipped. Otherwise the
                    // search stops at the first non-null parameter.
                    if (ret.Contains(item0.Key))
                        continue;

                    foreach (var item1 in paramList)
                    {
                        if (item0.Value[item1] != null)
                        {
                            if (!ret.Contains(item0.Key))
                            {
                                ret.Add(item0.Key);
                            }
                            break;
                        }
                    }
                }
            }

            return ret.OrderBy(x => x).ToList();
        }

        /// <summary>
        /// Adds the archive index of one CalcIn operand to dict under its uin. "-" and "const"
        /// reference no parameter. A key with exactly one underscore, such as "7_X" read while
        /// processing uin "3", is recorded under uin "7". Any other key is taken as a parameter
        /// name of currUin.
        /// </summary>
        private void GetCalcInParam(Dictionary<string, List<int>> dict, string currUin, string key)
        {
            if (key.Equals("-") || key.Equals("const"))
                return;

            var uin = currUin;
            var paramName = key;
            var spl = key.Split('_');
            if (spl.Length == 2)
            {
                uin = spl[0];
                paramName = spl[1];
            }

            var paramIdx = GlobalParam.AllParamArchiveCsv.IndexOf(paramName);
            if (!dict.ContainsKey(uin))
            {
                dict[uin] = new List<int>();
            }

            if (!dict[uin].Contains(paramIdx))
            {
                dict[uin].Add(paramIdx);
            }
        }

        /// <summary>
        /// Matches only an exact timestamp. It returns null when dt is absent or when the slot for
        /// paramIndex is null.
        /// </summary>
        private string GetNearestValue(int paramIndex, DateTime dt, Dictionary<DateTime, ParamValueUnit[]> dict)
        {
            if (dict.ContainsKey(dt))
            {
                return dict[dt][paramIndex]?.Value;
            }

            return null;
        }

        /// <summary>
        /// add == false replaces all rows with one row per timestamp. add == true with ascending
        /// sort appends rows at the bottom, and with descending sort inserts them at the top.
        /// sortedLstIndex walks lst forward or backward to match the sort direction.
        /// </summary>
        private void FillMeasureGraphTable(Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dict, List<DateTime> lst, bool add)
        {
            var startIdx = 0;
            var stopIdx = 0;
            if (add)
            {
                if (GraphTableColSortType == ColSortTypeEnum.Asc)
                {
                    startIdx = mCtlMeasureGraphTable.RowCount;
                    mCtlMeasureGraphTable.RowCount += lst.Count;
                    stopIdx = mCtlMeasureGraphTable.RowCount;
                }
                else
                {
                    mCtlMeasureGraphTable.Rows.Insert(0, lst.Count);
                    stopIdx = lst.Count;
                }
            }
            else
            {
                mCtlMeasureGraphTable.RowCount = lst.Count;
                stopIdx = lst.Count;
            }

            var sortedLstIndex = (GraphTableColSortType == ColSortTypeEnum.Asc ? 0 :
                lst.Count - 1);


            DataGridViewRow row;
            for (int i = startIdx; i < stopIdx; i++)
            {
                row = mCtlMeasureGraphTable.Rows[i];

                // In descending order the numbers count down from RowCount. Example: three new
                // timestamps added to five rows gives 8 rows, and rows 0..2 get numbers 8, 7, 6
                // with lst[2], lst[1], lst[0].
                var numPP = (GraphTableColSortType == ColSortTypeEnum.Asc ? i + 1 :
                    mCtlMeasureGraphTable.RowCount - i);
                var dt = lst[sortedLstIndex];

                FillMeasureGraphTableRow(numPP, dt, row, dict);

                if (GraphTableColSortType == ColSortTypeEnum.Asc)
                {
                    sortedLstIndex++;
                }
                else
                {
                    sortedLstIndex--;
                }
            }
        }

        /// <summary>
        /// Cells 0 and 1 hold the running number and the timestamp. Each active entry of
        /// dictGraphSettValues then fills the next cell from index 2, in the same order in which
        /// the columns were laid out.
        /// </summary>
        private void FillMeasureGraphTableRow(int numPP, DateTime dt, DataGridViewRow row, Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dict)
        {
            row.Cells[0].Value = $"{numPP}";
            row.Cells[1].Value = $"{dt:dd.MM.yyyy HH:mm:ss}";

            var i = 2;
            foreach (var item in dictGraphSettValues)
            {
                if (item.Value.Active == 0)
                    continue;

                if (item.Value.CalcIn != null)
                {
                    // Entries with CalcIn settings show the result of GetFormulaValue for this
                    // timestamp, or an empty cell when it returns null.
                    var f = GetFormulaValue(item.Value, dt);
                    row.Cells[i++].Value = f?.ToString() ?? "";
                }
                else if (dict.ContainsKey(item.Value.Uin) &&
                    dict[item.Value.Uin].ContainsKey(dt) &&
                    dict[item.Value.Uin][dt] != null &&
                    dict[item.Value.Uin][dt][item.Value.ParamIndex] != null)
                {
                    row.Cells[i++].Value = dict[item.Value.Uin][dt][item.Value.ParamIndex].Value;
                }
                else
                {
                    row.Cells[i++].Value = "";
                }
            }
        }

        private void mCtlMeasureGraphChartSett_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ChangeMeasureGraphChartSettCell(e);
        }

        private void ChangeMeasureGraphChartSettCell(DataGridViewCellEventArgs e)
        {
            // Clicks on header cells or row headers report index -1 and are ignored.
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
                return;

            if (mCtlMeasureGraphChartSett.Rows[e.RowIndex].Cells[e.ColumnIndex] is CustomCheckBoxCell.CustomCheckBoxCell cell)
            {
                var key = cell.Label;
                // Flips the 0/1 flag stored under the row's label. The row labelled "Курсор
                // графика" updates the cursor, and any other row updates the series. Chart
                // positions are refreshed after either.
                dictGraphSettChartValues[key] = dictGraphSettChartValues[key] == 1 ? 0 : 1;

                if (key == "Курсор графика")
                    UpdateCursorView();
                else
                    UpdateSeriesView(mCtlMeasureGraphChart.Series.ToList());

                MeasureGraphChartRefreshPosition();
            }
        }

        /// <summary>
        /// Names in AllDscInNameList get "dsc". Otherwise the unit comes from the latest timestamp
        /// where the parameter is non-null. If the uin is absent, or no such timestamp exists, the
        /// result is " ": FirstOrDefault then yields a pair with a null Value, and the
        /// null-conditional chain falls through to " ".
        /// </summary>
        private string GetUnit(Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dict, string uin, string paramName)
        {
            if (GlobalParam.AllDscInNameList.Contains(paramName))
            {
                return "dsc";
            }
            else
            {
                var idxParam = GlobalParam.AllParamArchiveCsv.IndexOf(paramName);
                if (!dict.ContainsKey(uin))
                {
                    return " ";
                }
                else
                    return dict[uin].Where(x => x.Value[idxParam] != null).OrderByDescending(x => x.Key).FirstOrDefault().Value?[idxParam]?.Unit ?? " ";
            }
        }

        #endregion Graphs
    }
}
