/*
 * Builds part of the measuring form: it places the C and A value, number and unit labels into a
 * 13-row grid, then sets up the edit box, the measurements page and the hidden calculated-input
 * panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace brilavio
{
    public partial class Form_Measuring : Form
    {
        private void InitializeComponentPart2()
        {
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();

            // таблица измерений: 22 колонки
            for (int i = 0; i < 22; i++)
            {
                mCtlMsrAngCntTable.ColumnStyles.Add(new ColumnStyle());
            }
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimA12, 5, 6);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimA11, 5, 5);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValA9, 4, 11);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrA9_N, 3, 11);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValA12, 4, 6);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrA12_N, 3, 6);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValA11, 4, 5);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrA11_N, 3, 5);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimC6, 2, 6);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimC5, 2, 5);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimC4, 2, 4);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimC3, 2, 3);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValC6, 1, 6);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValC5, 1, 5);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValC4, 1, 4);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValC3, 1, 3);
            mCtlMsrAngCntTable.Controls.Add(mCtlMeasViewMode, 2, 0);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimA9, 5, 11);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrA8_N, 3, 10);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrA5_N, 3, 9);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrA4_N, 3, 8);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrA3_N, 3, 7);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrA7_N, 3, 4);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrA6_N, 3, 3);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrA2_N, 3, 2);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrA1_N, 3, 1);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrHeadAA_N, 3, 0);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDscAC7_N, 0, 8);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDscAC3_N, 0, 4);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimC1, 2, 1);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValC2, 1, 2);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValC1, 1, 1);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrHeadC, 1, 0);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrHeadAC_N, 0, 0);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrHeadA, 4, 0);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValA1, 4, 1);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValA2, 4, 2);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimC2, 2, 2);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimA1, 5, 1);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimA2, 5, 2);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValA6, 4, 3);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValA7, 4, 4);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimA6, 5, 3);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimA7, 5, 4);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDscAC0_N, 0, 1);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDscAC1_N, 0, 2);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDscAC2_N, 0, 3);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDscAC4_N, 0, 5);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDscAC5_N, 0, 6);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDscAC6_N, 0, 7);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValA3, 4, 7);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValA4, 4, 8);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValA5, 4, 9);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrValA8, 4, 10);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimA3, 5, 7);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimA4, 5, 8);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimA5, 5, 9);
            mCtlMsrAngCntTable.Controls.Add(mCtlMsrDimA8, 5, 10);
            mCtlMsrAngCntTable.Dock = DockStyle.Top;
            mCtlMsrAngCntTable.Location = new Point(0, 28);
            mCtlMsrAngCntTable.Name = "mCtlMsrAngCntTable";
            mCtlMsrAngCntTable.RowCount = 13;
            for (int i = 0; i < 12; i++)
            {
                mCtlMsrAngCntTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
            }
            mCtlMsrAngCntTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            mCtlMsrAngCntTable.Size = new Size(958, 308);
            mCtlMsrAngCntTable.TabIndex = 0;

            SetupCell(mCtlMsrDimA12, "mCtlMsrDimA12", new Point(120, 145), new Size(1, 22), 42, ContentAlignment.MiddleLeft);
            SetupCell(mCtlMsrDimA11, "mCtlMsrDimA11", new Point(120, 121), new Size(1, 22), 41, ContentAlignment.MiddleLeft);
            SetupCell(mCtlMsrValA9, "mCtlMsrValA9", new Point(98, 265), new Size(20, 22), 40, ContentAlignment.MiddleRight);
            SetupCell(mCtlMsrA9_N, "mCtlMsrA9_N", new Point(71, 265), new Size(25, 22), 39, ContentAlignment.MiddleCenter);
            mCtlMsrA9_N.Text = "-";
            mCtlMsrValA12.BackColor = Color.LightBlue;
            SetupCell(mCtlMsrValA12, "mCtlMsrValA12", new Point(98, 145), new Size(20, 22), 38, ContentAlignment.MiddleRight);
            SetupCell(mCtlMsrA12_N, "mCtlMsrA12_N", new Point(71, 145), new Size(25, 22), 37, ContentAlignment.MiddleCenter);
            mCtlMsrA12_N.Text = "12";
            mCtlMsrValA11.BackColor = Color.LightBlue;
            SetupCell(mCtlMsrValA11, "mCtlMsrValA11", new Point(98, 121), new Size(20, 22), 36, ContentAlignment.MiddleRight);
            SetupCell(mCtlMsrA11_N, "mCtlMsrA11_N", new Point(71, 121), new Size(25, 22), 35, ContentAlignment.MiddleCenter);
            mCtlMsrA11_N.Text = "11";
            SetupCell(mCtlMsrDimC6, "mCtlMsrDimC6", new Point(51, 145), new Size(18, 22), 34, ContentAlignment.MiddleLeft);
            SetupCell(mCtlMsrDimC5, "mCtlMsrDimC5", new Point(51, 121), new Size(18, 22), 33, ContentAlignment.MiddleLeft);
            SetupCell(mCtlMsrDimC4, "mCtlMsrDimC4", new Point(51, 97), new Size(18, 22), 32, ContentAlignment.MiddleLeft);
            SetupCell(mCtlMsrDimC3, "mCtlMsrDimC3", new Point(51, 73), new Size(18, 22), 31, ContentAlignment.MiddleLeft);
            mCtlMsrValC6.BackColor = Color.LightGreen;
            SetupCell(mCtlMsrValC6, "mCtlMsrValC6", new Point(28, 145), new Size(21, 22), 30, ContentAlignment.MiddleRight);
            mCtlMsrValC6.Click += new EventHandler(mCtlMeasValCx_Click);
            mCtlMsrValC5.BackColor = Color.LightGreen;
            SetupCell(mCtlMsrValC5, "mCtlMsrValC5", new Point(28, 121), new Size(21, 22), 29, ContentAlignment.MiddleRight);
            mCtlMsrValC5.Click += new EventHandler(mCtlMeasValCx_Click);
            mCtlMsrValC4.BackColor = Color.LightGreen;
            SetupCell(mCtlMsrValC4, "mCtlMsrValC4", new Point(28, 97), new Size(21, 22), 28, ContentAlignment.MiddleRight);
            mCtlMsrValC4.Click += new EventHandler(mCtlMeasValCx_Click);
            mCtlMsrValC3.BackColor = Color.LightGreen;
            SetupCell(mCtlMsrValC3, "mCtlMsrValC3", new Point(28, 73), new Size(21, 22), 27, ContentAlignment.MiddleRight);
            mCtlMsrValC3.Click += new EventHandler(mCtlMeasValCx_Click);

            mCtlMeasViewMode.AutoSize = true;
            mCtlMeasViewMode.Dock = DockStyle.Fill;
            mCtlMeasViewMode.FlatStyle = FlatStyle.System;
            mCtlMeasViewMode.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            mCtlMeasViewMode.Location = new Point(51, 1);
            mCtlMeasViewMode.Margin = new Padding(1);
            mCtlMeasViewMode.Name = "mCtlMeasViewMode";
            mCtlMeasViewMode.Size = new Size(18, 22);
            mCtlMeasViewMode.TabIndex = 26;
            mCtlMeasViewMode.Text = "?";
            mCtlMeasViewMode.TextAlign = ContentAlignment.MiddleCenter;
            mCtlMeasViewMode.Click += new EventHandler(mCtlMeasViewMode_Click);

            SetupCell(mCtlMsrDimA9, "mCtlMsrDimA9", new Point(120, 265), new Size(1, 22), 25, ContentAlignment.MiddleLeft);
            SetupCell(mCtlMsrA8_N, "mCtlMsrA8_N", new Point(71, 241), new Size(25, 22), 22, ContentAlignment.MiddleCenter);
            mCtlMsrA8_N.Text = "-";
            SetupCell(mCtlMsrA5_N, "mCtlMsrA5_N", new Point(71, 217), new Size(25, 22), 21, ContentAlignment.MiddleCenter);
            mCtlMsrA5_N.Text = "-";
            SetupCell(mCtlMsrA4_N, "mCtlMsrA4_N", new Point(71, 193), new Size(25, 22), 20, ContentAlignment.MiddleCenter);
            mCtlMsrA4_N.Text = "4";
            SetupCell(mCtlMsrA3_N, "mCtlMsrA3_N", new Point(71, 169), new Size(25, 22), 19, ContentAlignment.MiddleCenter);
            mCtlMsrA3_N.Text = "3";
            SetupCell(mCtlMsrA7_N, "mCtlMsrA7_N", new Point(71, 97), new Size(25, 22), 18, ContentAlignment.MiddleCenter);
            mCtlMsrA7_N.Text = "7";
            SetupCell(mCtlMsrA6_N, "mCtlMsrA6_N", new Point(71, 73), new Size(25, 22), 17, ContentAlignment.MiddleCenter);
            mCtlMsrA6_N.Text = "6";
            SetupCell(mCtlMsrA2_N, "mCtlMsrA2_N", new Point(71, 49), new Size(25, 22), 16, ContentAlignment.MiddleCenter);
            mCtlMsrA2_N.Text = "2";
            SetupCell(mCtlMsrA1_N, "mCtlMsrA1_N", new Point(71, 25), new Size(25, 22), 15, ContentAlignment.MiddleCenter);
            mCtlMsrA1_N.Text = "1";
            mCtlMsrHeadAA_N.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            SetupCell(mCtlMsrHeadAA_N, "mCtlMsrHeadAA_N", new Point(71, 1), new Size(25, 22), 14, ContentAlignment.MiddleCenter);
            mCtlMsrHeadAA_N.Text = "№";
            SetupCell(mCtlMsrDscAC7_N, "mCtlMsrDscAC7_N", new Point(1, 193), new Size(25, 22), 9, ContentAlignment.MiddleCenter);
            mCtlMsrDscAC7_N.Text = "8";
            SetupCell(mCtlMsrDscAC3_N, "mCtlMsrDscAC3_N", new Point(1, 97), new Size(25, 22), 0, ContentAlignment.MiddleCenter);
            mCtlMsrDscAC3_N.Text = "4";
            SetupCell(mCtlMsrDimC1, "mCtlMsrDimC1", new Point(51, 25), new Size(18, 22), 0, ContentAlignment.MiddleLeft);
            mCtlMsrValC2.BackColor = Color.LightGreen;
            SetupCell(mCtlMsrValC2, "mCtlMsrValC2", new Point(28, 49), new Size(21, 22), 0, ContentAlignment.MiddleRight);
            mCtlMsrValC2.Click += new EventHandler(mCtlMeasValCx_Click);
            mCtlMsrValC1.BackColor = Color.LightGreen;
            SetupCell(mCtlMsrValC1, "mCtlMsrValC1", new Point(28, 25), new Size(21, 22), 0, ContentAlignment.MiddleRight);
            mCtlMsrValC1.Click += new EventHandler(mCtlMeasValCx_Click);
            mCtlMsrHeadC.BackColor = Color.LightGreen;
            mCtlMsrHeadC.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            SetupCell(mCtlMsrHeadC, "mCtlMsrHeadC", new Point(28, 1), new Size(21, 22), 0, ContentAlignment.MiddleCenter);
            mCtlMsrHeadC.Text = "C";
            mCtlMsrHeadAC_N.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            SetupCell(mCtlMsrHeadAC_N, "mCtlMsrHeadAC_N", new Point(1, 1), new Size(25, 22), 0, ContentAlignment.MiddleCenter);
            mCtlMsrHeadAC_N.Text = "№";
            mCtlMsrHeadA.BackColor = Color.LightBlue;
            mCtlMsrHeadA.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            SetupCell(mCtlMsrHeadA, "mCtlMsrHeadA", new Point(98, 1), new Size(20, 22), 0, ContentAlignment.MiddleCenter);
            mCtlMsrHeadA.Text = "A";
            mCtlMsrValA1.BackColor = Color.LightBlue;
            SetupCell(mCtlMsrValA1, "mCtlMsrValA1", new Point(98, 25), new Size(20, 22), 0, ContentAlignment.MiddleRight);
            mCtlMsrValA2.BackColor = Color.LightBlue;
            SetupCell(mCtlMsrValA2, "mCtlMsrValA2", new Point(98, 49), new Size(20, 22), 0, ContentAlignment.MiddleRight);
            SetupCell(mCtlMsrDimC2, "mCtlMsrDimC2", new Point(51, 49), new Size(18, 22), 0, ContentAlignment.MiddleLeft);
            SetupCell(mCtlMsrDimA1, "mCtlMsrDimA1", new Point(120, 25), new Size(1, 22), 0, ContentAlignment.MiddleLeft);
            SetupCell(mCtlMsrDimA2, "mCtlMsrDimA2", new Point(120, 49), new Size(1, 22), 0, ContentAlignment.MiddleLeft);
            mCtlMsrValA6.BackColor = Color.LightBlue;
            SetupCell(mCtlMsrValA6, "mCtlMsrValA6", new Point(98, 73), new Size(20, 22), 0, ContentAlignment.MiddleRight);
            mCtlMsrValA7.BackColor = Color.LightBlue;
            SetupCell(mCtlMsrValA7, "mCtlMsrValA7", new Point(98, 97), new Size(20, 22), 0, ContentAlignment.MiddleRight);
            SetupCell(mCtlMsrDimA6, "mCtlMsrDimA6", new Point(120, 73), new Size(1, 22), 0, ContentAlignment.MiddleLeft);
            SetupCell(mCtlMsrDimA7, "mCtlMsrDimA7", new Point(120, 97), new Size(1, 22), 0, ContentAlignment.MiddleLeft);
            SetupCell(mCtlMsrDscAC0_N, "mCtlMsrDscAC0_N", new Point(1, 25), new Size(25, 22), 0, ContentAlignment.MiddleCenter);
            mCtlMsrDscAC0_N.Text = "1";
            SetupCell(mCtlMsrDscAC1_N, "mCtlMsrDscAC1_N", new Point(1, 49), new Size(25, 22), 0, ContentAlignment.MiddleCenter);
            mCtlMsrDscAC1_N.Text = "2";
            SetupCell(mCtlMsrDscAC2_N, "mCtlMsrDscAC2_N", new Point(1, 73), new Size(25, 22), 0, ContentAlignment.MiddleCenter);
            mCtlMsrDscAC2_N.Text = "3";
            SetupCell(mCtlMsrDscAC4_N, "mCtlMsrDscAC4_N", new Point(1, 121), new Size(25, 22), 2, ContentAlignment.MiddleCenter);
            mCtlMsrDscAC4_N.Text = "5";
            SetupCell(mCtlMsrDscAC5_N, "mCtlMsrDscAC5_N", new Point(1, 145), new Size(25, 22), 3, ContentAlignment.MiddleCenter);
            mCtlMsrDscAC5_N.Text = "6";
            SetupCell(mCtlMsrDscAC6_N, "mCtlMsrDscAC6_N", new Point(1, 169), new Size(25, 22), 4, ContentAlignment.MiddleCenter);
            mCtlMsrDscAC6_N.Text = "7";
            mCtlMsrValA3.BackColor = Color.LightBlue;
            SetupCell(mCtlMsrValA3, "mCtlMsrValA3", new Point(98, 169), new Size(20, 22), 5, ContentAlignment.MiddleRight);
            mCtlMsrValA4.BackColor = Color.LightBlue;
            SetupCell(mCtlMsrValA4, "mCtlMsrValA4", new Point(98, 193), new Size(20, 22), 6, ContentAlignment.MiddleRight);
            SetupCell(mCtlMsrValA5, "mCtlMsrValA5", new Point(98, 217), new Size(20, 22), 7, ContentAlignment.MiddleRight);
            SetupCell(mCtlMsrValA8, "mCtlMsrValA8", new Point(98, 241), new Size(20, 22), 8, ContentAlignment.MiddleRight);
            SetupCell(mCtlMsrDimA3, "mCtlMsrDimA3", new Point(120, 169), new Size(1, 22), 10, ContentAlignment.MiddleLeft);
            SetupCell(mCtlMsrDimA4, "mCtlMsrDimA4", new Point(120, 193), new Size(1, 22), 11, ContentAlignment.MiddleLeft);
            SetupCell(mCtlMsrDimA5, "mCtlMsrDimA5", new Point(120, 217), new Size(1, 22), 12, ContentAlignment.MiddleLeft);
            SetupCell(mCtlMsrDimA8, "mCtlMsrDimA8", new Point(120, 241), new Size(1, 22), 13, ContentAlignment.MiddleLeft);

            // панель редактирования значения
            mCtlPanelEditValue.AutoSize = true;
            mCtlPanelEditValue.Controls.Add(mCtlEditValue);
            mCtlPanelEditValue.Dock = DockStyle.Top;
            mCtlPanelEditValue.Location = new Point(0, 0);
            mCtlPanelEditValue.Name = "mCtlPanelEditValue";
            mCtlPanelEditValue.Size = new Size(958, 28);
            mCtlPanelEditValue.TabIndex = 3;
            mCtlEditValue.BorderStyle = BorderStyle.FixedSingle;
            mCtlEditValue.Location = new Point(3, 3);
            mCtlEditValue.MaxLength = 16;
            mCtlEditValue.Name = "mCtlEditValue";
            mCtlEditValue.Size = new Size(100, 22);
            mCtlEditValue.TabIndex = 1;
            mCtlEditValue.TextAlign = HorizontalAlignment.Right;
            mCtlEditValue.Visible = false;
            mCtlEditValue.KeyPress += new KeyPressEventHandler(mCtlEditValue_KeyPress);

            // страница "Измерения"
            mCtlMeasureGraphPage.Controls.Add(mCtlMeasureGraphMainSplit);
            mCtlMeasureGraphPage.Controls.Add(mCtlMeasureGraphSettPanel);
            mCtlMeasureGraphPage.Location = new Point(4, 25);
            mCtlMeasureGraphPage.Name = "mCtlMeasureGraphPage";
            mCtlMeasureGraphPage.Size = new Size(979, 636);
            mCtlMeasureGraphPage.TabIndex = 5;
            mCtlMeasureGraphPage.Text = "Измерения";
            mCtlMeasureGraphPage.UseVisualStyleBackColor = true;
            mCtlMeasureGraphMainSplit.Dock = DockStyle.Fill;
            mCtlMeasureGraphMainSplit.FixedPanel = FixedPanel.Panel1;
            mCtlMeasureGraphMainSplit.Location = new Point(0, 62);
            mCtlMeasureGraphMainSplit.Name = "mCtlMeasureGraphMainSplit";
            mCtlMeasureGraphMainSplit.Panel1.Controls.Add(mCtlMeasureGraphSett);
            mCtlMeasureGraphMainSplit.Panel1.Controls.Add(mCtlMeasureCalcInSettingsPanel);
            mCtlMeasureGraphMainSplit.Panel1.Controls.Add(mCtlMeasureCommonSettingsPanel);
            mCtlMeasureGraphMainSplit.Panel1.Controls.Add(mCtlMeasureGraphChartSett);
            mCtlMeasureGraphMainSplit.Panel2.Controls.Add(mCtlMeasureGraphSplit);
            mCtlMeasureGraphMainSplit.Size = new Size(979, 574);
            mCtlMeasureGraphMainSplit.SplitterDistance = 224;
            mCtlMeasureGraphMainSplit.TabIndex = 2;

            // таблица настроек графика
            mCtlMeasureGraphSett.AllowUserToAddRows = false;
            mCtlMeasureGraphSett.AllowUserToDeleteRows = false;
            mCtlMeasureGraphSett.AllowUserToResizeRows = false;
            alternatingRowsStyle.SelectionBackColor = Color.Silver;
            alternatingRowsStyle.SelectionForeColor = Color.Black;
            mCtlMeasureGraphSett.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            mCtlMeasureGraphSett.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.DisplayedCells;
            mCtlMeasureGraphSett.BackgroundColor = Color.White;
            mCtlMeasureGraphSett.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            mCtlMeasureGraphSett.ColumnHeadersVisible = false;
            mCtlMeasureGraphSett.Dock = DockStyle.Fill;
            mCtlMeasureGraphSett.Location = new Point(0, 59);
            mCtlMeasureGraphSett.MultiSelect = false;
            mCtlMeasureGraphSett.Name = "mCtlMeasureGraphSett";
            mCtlMeasureGraphSett.RowHeadersVisible = false;
            mCtlMeasureGraphSett.RowHeadersWidth = 5;
            rowsStyle.SelectionBackColor = Color.Silver;
            rowsStyle.SelectionForeColor = Color.Black;
            mCtlMeasureGraphSett.RowsDefaultCellStyle = rowsStyle;
            mCtlMeasureGraphSett.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.Silver;
            mCtlMeasureGraphSett.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
            mCtlMeasureGraphSett.RowTemplate.Height = 24;
            mCtlMeasureGraphSett.SelectionMode = DataGridViewSelectionMode.CellSelect;
            mCtlMeasureGraphSett.Size = new Size(224, 177);
            mCtlMeasureGraphSett.TabIndex = 1;
            mCtlMeasureGraphSett.CellContentClick += new DataGridViewCellEventHandler(mCtlMeasureGraphSett_CellContentClick);

            // панель настроек вычисляемого входа
            mCtlMeasureCalcInSettingsPanel.BorderStyle = BorderStyle.FixedSingle;
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInA2ConstLbl);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInA1ConstLbl);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInA2ConstVal);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInA1ConstVal);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInSettingsBtnHelp);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInK2Val);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInK1Val);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInSettingsBtnSaveClose);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(label21);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(label20);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(label19);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInA2Val);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(label18);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInA1Val);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(label17);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInFormulaVal);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInSettingsBtnClose);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(label16);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInUnitVal);
            mCtlMeasureCalcInSettingsPanel.Controls.Add(mCtlMeasureCalcInNameLbl);
            mCtlMeasureCalcInSettingsPanel.Dock = DockStyle.Bottom;
            mCtlMeasureCalcInSettingsPanel.Location = new Point(0, 236);
            mCtlMeasureCalcInSettingsPanel.MinimumSize = new Size(220, 0);
            mCtlMeasureCalcInSettingsPanel.Name = "mCtlMeasureCalcInSettingsPanel";
            mCtlMeasureCalcInSettingsPanel.Size = new Size(224, 223);
            mCtlMeasureCalcInSettingsPanel.TabIndex = 4;
            mCtlMeasureCalcInSettingsPanel.Visible = false;
            mCtlMeasureCalcInA2ConstLbl.AutoSize = true;
            mCtlMeasureCalcInA2ConstLbl.Location = new Point(5, 149);
            mCtlMeasureCalcInA2ConstLbl.Name = "mCtlMeasureCalcInA2ConstLbl";
            mCtlMeasureCalcInA2ConstLbl.Size = new Size(69, 17);
            mCtlMeasureCalcInA2ConstLbl.TabIndex = 32;
            mCtlMeasureCalcInA2ConstLbl.Text = "А2(const)";
            mCtlMeasureCalcInA1ConstLbl.AutoSize = true;
            mCtlMeasureCalcInA1ConstLbl.Location = new Point(5, 101);
            mCtlMeasureCalcInA1ConstLbl.Name = "mCtlMeasureCalcInA1ConstLbl";
            mCtlMeasureCalcInA1ConstLbl.Size = new Size(69, 17);
            mCtlMeasureCalcInA1ConstLbl.TabIndex = 31;
            mCtlMeasureCalcInA1ConstLbl.Text = "А1(const)";

            mCtlMeasureCalcInA2ConstVal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mCtlMeasureCalcInA2ConstVal.BackColor = Color.LightGray;
            mCtlMeasureCalcInA2ConstVal.BorderStyle = BorderStyle.FixedSingle;
            mCtlMeasureCalcInA2ConstVal.Fractional = 6u;
            mCtlMeasureCalcInA2ConstVal.Integral = 6u;
            mCtlMeasureCalcInA2ConstVal.Location = new Point(77, 148);
            mCtlMeasureCalcInA2ConstVal.Masked = MaskedTextBox.Mask.Decimal;
            mCtlMeasureCalcInA2ConstVal.Max = 999999f;
            mCtlMeasureCalcInA2ConstVal.Min = -999999f;
            mCtlMeasureCalcInA2ConstVal.Name = "mCtlMeasureCalcInA2ConstVal";
            mCtlMeasureCalcInA2ConstVal.Negative = true;
            mCtlMeasureCalcInA2ConstVal.Size = new Size(142, 22);
            mCtlMeasureCalcInA2ConstVal.TabIndex = 30;
            mCtlMeasureCalcInA2ConstVal.TextAlign = HorizontalAlignment.Center;

            mCtlMeasureCalcInA1ConstVal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mCtlMeasureCalcInA1ConstVal.BackColor = Color.LightGray;
            mCtlMeasureCalcInA1ConstVal.BorderStyle = BorderStyle.FixedSingle;
            mCtlMeasureCalcInA1ConstVal.Fractional = 6u;
            mCtlMeasureCalcInA1ConstVal.Integral = 6u;
            mCtlMeasureCalcInA1ConstVal.Location = new Point(77, 99);
            mCtlMeasureCalcInA1ConstVal.Masked = MaskedTextBox.Mask.Decimal;
            mCtlMeasureCalcInA1ConstVal.Max = 999999f;
            mCtlMeasureCalcInA1ConstVal.Min = -999999f;
            mCtlMeasureCalcInA1ConstVal.Name = "mCtlMeasureCalcInA1ConstVal";
            mCtlMeasureCalcInA1ConstVal.Negative = true;
            mCtlMeasureCalcInA1ConstVal.Size = new Size(142, 22);
            mCtlMeasureCalcInA1ConstVal.TabIndex = 29;
            mCtlMeasureCalcInA1ConstVal.TextAlign = HorizontalAlignment.Center;

            mCtlMeasureCalcInSettingsBtnHelp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mCtlMeasureCalcInSettingsBtnHelp.BackColor = Color.Transparent;
            mCtlMeasureCalcInSettingsBtnHelp.FlatAppearance.BorderColor = SystemColors.ActiveCaption;
            mCtlMeasureCalcInSettingsBtnHelp.FlatAppearance.BorderSize = 0;
            mCtlMeasureCalcInSettingsBtnHelp.FlatAppearance.MouseDownBackColor = Color.Transparent;
            mCtlMeasureCalcInSettingsBtnHelp.FlatAppearance.MouseOverBackColor = Color.Transparent;
            mCtlMeasureCalcInSettingsBtnHelp.FlatStyle = FlatStyle.Flat;
            mCtlMeasureCalcInSettingsBtnHelp.Font = new Font("Microsoft Sans Serif", 7.8f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            mCtlMeasureCalcInSettingsBtnHelp.ImeMode = ImeMode.NoControl;
            mCtlMeasureCalcInSettingsBtnHelp.Location = new Point(196, 0);
            mCtlMeasureCalcInSettingsBtnHelp.Margin = new Padding(0);
            mCtlMeasureCalcInSettingsBtnHelp.Name = "mCtlMeasureCalcInSettingsBtnHelp";
            mCtlMeasureCalcInSettingsBtnHelp.Size = new Size(23, 23);
            mCtlMeasureCalcInSettingsBtnHelp.TabIndex = 28;
            mCtlMeasureCalcInSettingsBtnHelp.Text = "?";
            mCtlToolTip.SetToolTip(mCtlMeasureCalcInSettingsBtnHelp, "Подсказка");
            mCtlMeasureCalcInSettingsBtnHelp.UseVisualStyleBackColor = false;
            mCtlMeasureCalcInSettingsBtnHelp.Click += new EventHandler(mCtlMeasureCalcInSettingsBtnHelp_Click);

            mCtlMeasureCalcInK2Val.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mCtlMeasureCalcInK2Val.BackColor = Color.LightGray;
            mCtlMeasureCalcInK2Val.BorderStyle = BorderStyle.FixedSingle;
            mCtlMeasureCalcInK2Val.Fractional = 6u;
            mCtlMeasureCalcInK2Val.Integral = 6u;
            mCtlMeasureCalcInK2Val.Location = new Point(77, 196);
            mCtlMeasureCalcInK2Val.Masked = MaskedTextBox.Mask.Decimal;
            mCtlMeasureCalcInK2Val.Max = 999999f;
            mCtlMeasureCalcInK2Val.Min = -999999f;
            mCtlMeasureCalcInK2Val.Name = "mCtlMeasureCalcInK2Val";
            mCtlMeasureCalcInK2Val.Negative = true;
            mCtlMeasureCalcInK2Val.Size = new Size(142, 22);
        }

        /// <summary>
        /// Настраивает ячейку таблицы измерений
        /// </summary>
        private static void SetupCell(Label cell, string name, Point location, Size size, int tabIndex, ContentAlignment textAlign)
        {
            cell.AutoSize = true;
            // Fill docking stretches each label to its grid cell, so the Location and Size passed
            // in are overridden by the table layout.
            cell.Dock = DockStyle.Fill;
            cell.Location = location;
            cell.Margin = new Padding(1);
            cell.Name = name;
            cell.Size = size;
            cell.TabIndex = tabIndex;
            cell.TextAlign = textAlign;
        }
    }
}
