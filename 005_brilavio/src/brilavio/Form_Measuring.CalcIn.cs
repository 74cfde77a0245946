/*
 * Keeps a graph-settings grid in step with incoming measurement data and evaluates formula-based
 * calculated inputs. MeasureGraphSettAddData adds a header row per controller key and checkbox
 * rows per parameter, recording each as a GraphSett in dictGraphSettValues under the key
 * "uin_param". GetFormulaValue and GetFormulaPartA_Value read those entries back. Each operand is
 * a constant, a measured value taken from dictMeasureValues, or another calculated input evaluated
 * recursively with a guard against cycles. The remaining handlers enable the constant fields, open
 * a help file and flip the graph table's sort direction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace brilavio
{
	public partial class Form_Measuring : Form
	{
		private bool MeasureGraphSettAddData(Dictionary<string, Dictionary<DateTime, Protocol.ParamValueUnit[]>> dict)
		{
			mCtlMeasureGraphSett.SuspendLayout();
			// Active entries are counted before any change so the return value can tell whether
			// this call activated anything new.
			int cntActive = dictGraphSettValues.Where(x => x.Value.Active == 1).Count();
			int cntTotal = dictGraphSettValues.Count();

			// check insert row with controller uin and intra-row with checkbox params
			foreach (KeyValuePair<string, Dictionary<DateTime, Protocol.ParamValueUnit[]>> uinRecord in dict)	// go throw all data in dict
			{
				bool isExists = false;
				int actRowIndex = -1;
				// Header rows are recognised by a CustomButtonCell in column 0 whose value equals
				// the key; checkbox rows fail the cast and are skipped.
				for (int i = 0; i < mCtlMeasureGraphSett.Rows.Count; i++)	// find uin row in GraphSett table
				{
					DataGridViewRow r = mCtlMeasureGraphSett.Rows[i];
					brilavio.Controls.CustomButtonCell.CustomButtonCell cell = r.Cells[0] as brilavio.Controls.CustomButtonCell.CustomButtonCell;
					if (cell != null)
					{
						if (cell.Value.ToString() == uinRecord.Key)
						{
							isExists = true;
							actRowIndex = i;
							break;
						}
					}
				}
				// A new header is followed by one checkbox row per name in RInNameList. Active and
				// CalcIn come from Settings.GraphSetts when the "uin_param" key exists there;
				// otherwise they are 0 and a default CalcInSett.
				if (!isExists)	// add uin row and all params intra-row
				{
					int n = mCtlMeasureGraphSett.Rows.Add();
					brilavio.Controls.CustomButtonCell.CustomButtonCell cell1 = new brilavio.Controls.CustomButtonCell.CustomButtonCell();
					cell1.Value = uinRecord.Key;
					cell1.ButtonImage = mCtlMeasureControlImages.Images["close_red"];
					cell1.Style = TitleStyle;
					cell1.OnClicked += GraphSettElementRemove;
					mCtlMeasureGraphSett.Rows[n].Cells[0] = cell1;
					actRowIndex = n;
					foreach (string paramName in brilavio.Controls.RegSettings.GlobalParam.RInNameList)	// add intra-rows with parameters
					{
						n = mCtlMeasureGraphSett.Rows.Add();
						string paramNameLoc = paramName;
						string keyDictConfig = string.Format("{0}_{1}", uinRecord.Key, paramNameLoc);
						int loadedValue = Settings.GraphSetts.ContainsKey(keyDictConfig) ? Settings.GraphSetts[keyDictConfig].Active : 0;

						// The cast assumes a freshly added row carries a CustomCheckBoxCell in
						// column 0; any other cell type throws here.
						brilavio.Controls.CustomCheckBoxCell.CustomCheckBoxCell cell2 = (brilavio.Controls.CustomCheckBoxCell.CustomCheckBoxCell)(mCtlMeasureGraphSett.Rows[n].Cells[0]);
						cell2.Info = uinRecord.Key;
						cell2.Label = paramNameLoc;
						cell2.Value = loadedValue;
						cell2.ButtonImage = mCtlMeasureControlImages.Images["service"];
						cell2.OnClicked += LoadCalcInData;
						cell2.WithButton = true;
						CalcInSett loadedCalcIn = Settings.GraphSetts.ContainsKey(keyDictConfig) ? new CalcInSett(Settings.GraphSetts[keyDictConfig].CalcIn) : new CalcInSett();
						int actParamIndex = brilavio.Controls.RegSettings.GlobalParam.AllParamArchiveCsv.IndexOf(paramNameLoc);
						GraphSett gs = new GraphSett()
						{
							Active = loadedValue,
							Uin = uinRecord.Key,
							ParamName = paramNameLoc,
							ParamIndex = actParamIndex,
							Unit = DataBaseOperator.UnitDict[loadedCalcIn.Unit],
							CalcIn = loadedCalcIn
						};
						// The indexer overwrites any earlier entry under the same key instead of
						// throwing on a duplicate.
						dictGraphSettValues[keyDictConfig] = gs;
					}
				}

				// check show/hide params rows in exists uin-block
				foreach (KeyValuePair<DateTime, Protocol.ParamValueUnit[]> d in uinRecord.Value)
				{
					// Position j in the value array is the parameter's position in
					// AllParamArchiveCsv, so the name and index are looked up from j.
					for (int j = 0; j < d.Value.Length; j++)
					{
						if (d.Value[j] != null)	// param not empty
						{
							string paramName = brilavio.Controls.RegSettings.GlobalParam.AllParamArchiveCsv[j];
							int paramIndex = j;
							string keyGraphSett = string.Format("{0}_{1}", uinRecord.Key, paramName);
							// Already known keys are skipped, including the calculated inputs just
							// added above, so each key gets at most one row.
							if (dictGraphSettValues.ContainsKey(keyGraphSett))	// block already shown
								continue;

							int indexInsert = -1;
							// Scans only the rows after this header, up to the next header, and
							// inserts before the first checkbox row whose label sits later in
							// AllParamArchiveCsv. Example: labels at indexes 2 and 7 with j = 5
							// insert before the row for 7. Labels missing from the list give
							// IndexOf -1 and never stop the scan.
							for (int i = actRowIndex + 1; i < mCtlMeasureGraphSett.Rows.Count; i++)	// find insert position
							{
								DataGridViewRow r = mCtlMeasureGraphSett.Rows[i];
								if ((r.Cells[0] as brilavio.Controls.CustomButtonCell.CustomButtonCell) != null)	// next btn-row
									break;
								else if ((r.Cells[0] as brilavio.Controls.CustomCheckBoxCell.CustomCheckBoxCell) != null)	// next chk-row
								{
									int coeffParamIndex = brilavio.Controls.RegSettings.GlobalParam.AllParamArchiveCsv.IndexOf(((brilavio.Controls.CustomCheckBoxCell.CustomCheckBoxCell)r.Cells[0]).Label);
									if (coeffParamIndex > paramIndex)
									{
										indexInsert = i;
										break;
									}
								}
							}
							// When no later row is found, the new row is appended at the very end
							// of the grid.
							if (indexInsert > -1)	// insert intra-row between
								mCtlMeasureGraphSett.Rows.Insert(indexInsert, 1);
							else	// add intra-row at end
								indexInsert = mCtlMeasureGraphSett.Rows.Add();

							// With no saved setting, the initial state comes from GetActiveDefault
							// for this parameter name.
							int loadedValue = Settings.GraphSetts.ContainsKey(keyGraphSett) ? Settings.GraphSetts[keyGraphSett].Active : GetActiveDefault(paramName);
							brilavio.Controls.CustomCheckBoxCell.CustomCheckBoxCell cell2 = (brilavio.Controls.CustomCheckBoxCell.CustomCheckBoxCell)(mCtlMeasureGraphSett.Rows[indexInsert].Cells[0]);
							cell2.Info = uinRecord.Key;
							cell2.Label = paramName;
							cell2.Value = loadedValue;
							GraphSett gs = new GraphSett()
							{
								Active = loadedValue,
								Uin = uinRecord.Key,
								ParamName = paramName,
								ParamIndex = j,
								Unit = GetUnit(dict, uinRecord.Key, paramName)
							};
							dictGraphSettValues[keyGraphSett] = gs;
						}
					}
				}
			}

			mCtlMeasureGraphSett.ResumeLayout();
			int cntNew = dictGraphSettValues.Where(x => x.Value.Active == 1).Count();
			// True only when the active count grew; deactivations or unchanged data return false.
			bool isChanged = cntNew > cntActive;
			return isChanged;
		}
		private void mCtlMeasureCalcInSettingsBtnHelp_Click(object sender, EventArgs e)
		{
			string file = Path.Combine(brilavio.Controls.RegSettings.GlobalParam.HelpPath, brilavio.Controls.RegSettings.GlobalParam.FormulaHelpFilename);
			// An existing help file is opened through the shell's default handler.
			if (File.Exists(file))
				System.Diagnostics.Process.Start(file);
			else
				FormMessageBox.Show(String.Format("Файл '{0}' не найден.", brilavio.Controls.RegSettings.GlobalParam.FormulaHelpFilename), FormMessageBoxButtons.OK);
		}
		private void mCtlMeasureCalcInA1Val_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetCalcInA1ConstEnable();
		}
		/// <summary>
		/// The constant label and field are enabled only when the combo text is exactly "const";
		/// SetCalcInA2ConstEnable does the same for A2.
		/// </summary>
		private void SetCalcInA1ConstEnable()
		{
			if (mCtlMeasureCalcInA1Val.Text.Equals("const"))
			{
				mCtlMeasureCalcInA1ConstLbl.Enabled = true;
				mCtlMeasureCalcInA1ConstVal.Enabled = true;
			}
			else
			{
				mCtlMeasureCalcInA1ConstLbl.Enabled = false;
				mCtlMeasureCalcInA1ConstVal.Enabled = false;
			}
		}
		private void SetCalcInA2ConstEnable()
		{
			if (mCtlMeasureCalcInA2Val.Text.Equals("const"))
			{
				mCtlMeasureCalcInA2ConstLbl.Enabled = true;
				mCtlMeasureCalcInA2ConstVal.Enabled = true;
			}
			else
			{
				mCtlMeasureCalcInA2ConstLbl.Enabled = false;
				mCtlMeasureCalcInA2ConstVal.Enabled = false;
			}
		}
		private void mCtlMeasureCalcInA2Val_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetCalcInA2ConstEnable();
		}
		private void mCtlMeasureGraphTable_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex < 0)
				return;
			// Only the column named GraphTableColSortName reacts. Each click flips Asc and Desc
			// and rewrites the header's arrow prefix. The refresh then runs under ObjLock.
			if (GraphTableColSortName.Equals(mCtlMeasureGraphTable.Columns[e.ColumnIndex].Name))
			{
				GraphTableColSortType = GraphTableColSortType == ColSortTypeEnum.Asc ? ColSortTypeEnum.Desc : ColSortTypeEnum.Asc;
				mCtlMeasureGraphTable.Columns[e.ColumnIndex].HeaderText = String.Format("{0} дата время", GraphTableColSortType == ColSortTypeEnum.Asc ? ">> " : "<< ");
				lock (ObjLock)
				{
					MeasureGraphTableRefresh_WaitCursor(dictMeasureValues);
				}
			}
		}

		/// <summary>
		/// Computes (A1 op A2) * K1 + K2 with op chosen by Formula: 0 add, 1 subtract, 2 multiply,
		/// 3 divide. Example: formula 1, A1 = 10, A2 = 4, K1 = 2, K2 = 1 gives (10 - 4) * 2 + 1 =
		/// 13. Returns null for a missing CalcIn, both operands "-", an unresolved operand, an
		/// unknown formula or a zero divisor.
		/// </summary>
		public double? GetFormulaValue(GraphSett graphSett, DateTime dt)
		{
			if (graphSett.CalcIn == null)
				return null;
			double valA1 = 0;
			double valA2 = 0;
			string srcA1 = graphSett.CalcIn.A1;
			string srcA2 = graphSett.CalcIn.A2;
			double constA1 = graphSett.CalcIn.A1_Value;
			double constA2 = graphSett.CalcIn.A2_Value;
			double primaryK1 = graphSett.CalcIn.K1;
			double primaryK2 = graphSett.CalcIn.K2;

			if (srcA1 == "-" && srcA2 == "-")
				return null;
			double? _valA1 = GetFormulaPartA_Value(graphSett.Uin, srcA1, constA1, graphSett.CalcIn.Formula, dt);
			if (_valA1.HasValue)
				valA1 = _valA1.Value;
			else
				return null;

			// The same nullable variable is reused to fetch A2.
			_valA1 = GetFormulaPartA_Value(graphSett.Uin, srcA2, constA2, graphSett.CalcIn.Formula, dt);
			if (_valA1.HasValue)
				valA2 = _valA1.Value;
			else
				return null;
			switch (graphSett.CalcIn.Formula)
			{
				case 0:
					return (valA1 + valA2) * primaryK1 + primaryK2;
				case 1:
					return (valA1 - valA2) * primaryK1 + primaryK2;
				case 2:
					return valA1 * valA2 * primaryK1 + primaryK2;
				case 3:
					return valA2 == 0 ? (double?)null : (valA1 / valA2) * primaryK1 + primaryK2;
			}
			return null;
		}
		/// <summary>
		/// Holds the "uin_param" keys currently being evaluated. A formula that reaches itself
		/// again, directly or through others, gets null instead of recursing forever.
		/// </summary>
		private readonly HashSet<string> calcInEvaluating = new HashSet<string>();
		/// <summary>
		/// An operand of "-" yields the neutral value for the formula, 0 for add and subtract and 1
		/// for multiply and divide, so it leaves the result unchanged. Example: formula 2 with A2
		/// "-" gives A1 * 1 * K1 + K2.
		/// </summary>
		public double? GetFormulaPartA_Value(string currUin, string srcA, double value, int formula, DateTime dt)
		{
			if (srcA == "-")
			{
				switch (formula)
				{
					case 0:
					case 1:
						return 0;
					case 2:
					case 3:
						return 1;
					default:
						return null;
				}
			}
			else if (srcA == "const")
				return value;

			string uin = currUin;
			string param = srcA;
			// A source of the form "uin_param" points at another controller. Without exactly one
			// underscore, the whole string is treated as a parameter of the current uin.
			string[] srcParams = srcA.Split('_');
			if (srcParams.Length == 2)
			{
				uin = srcParams[0];
				param = srcParams[1];
			}

			// Names in RInNameList are calculated inputs and are evaluated through their own
			// GraphSett; all other names are read from the measurements.
			if (brilavio.Controls.RegSettings.GlobalParam.RInNameList.Contains(param))
			{
				string keyGraphSett = string.Format("{0}_{1}", uin, param);
				if (!dictGraphSettValues.ContainsKey(keyGraphSett))
					return null;
				if (!calcInEvaluating.Add(keyGraphSett))
					return null;
				try
				{
					return GetFormulaValue(dictGraphSettValues[keyGraphSett], dt);
				}
				finally
				{
					// The finally block removes the key even if evaluation throws, so later
					// evaluations of the same input are not refused.
					calcInEvaluating.Remove(keyGraphSett);
				}
			}
			else
			{
				double? val = GetActualValue(uin, param, dt);
				if (val.HasValue)
					return val.Value;
				else
					return null;
			}
		}
		private double? GetActualValue(string uin, string paramName, DateTime dt)
		{
			if (!dictMeasureValues.ContainsKey(uin))
				return null;
			int j = brilavio.Controls.RegSettings.GlobalParam.AllParamArchiveCsv.IndexOf(paramName);
			// The nearest stored value at or around dt is found by column index j. Text that does
			// not parse as a double under the current culture yields null.
			string val = GetNearestValue(j, dt, dictMeasureValues[uin]);

			if (val == null)
				return null;
			double numVal;
			if (double.TryParse(val, out numVal))
				return numVal;
			return null;
		}

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal; the base class is always
			// called.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
