/*
 * Lays out the radio table, activation, calibration and metrology pages, then resumes layout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Net.Sockets;
using System.Windows.Forms;

using System.Resources;


namespace brilavio
{
    public partial class Form_Measuring : Form
    {
		/// <summary>
		/// Every field used here must already hold a control, or a property assignment throws.
		/// </summary>
		private void InitializeComponentPart4()
		{
			this.mCtlRadioTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.mCtlRadioTable.ColumnCount = 6;
			this.mCtlRadioTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
			this.mCtlRadioTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.mCtlRadioTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.mCtlRadioTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
			this.mCtlRadioTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.mCtlRadioTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.mCtlRadioTable.Controls.Add(this.label10, 4, 1);
			this.mCtlRadioTable.Controls.Add(this.lblCaptionRxq, 5, 0);
			this.mCtlRadioTable.Controls.Add(this.label8, 4, 0);
			this.mCtlRadioTable.Controls.Add(this.label6, 3, 0);
			this.mCtlRadioTable.Controls.Add(this.label3, 2, 0);
			this.mCtlRadioTable.Controls.Add(this.label2, 1, 0);
			this.mCtlRadioTable.Controls.Add(this.label1, 0, 0);
			this.mCtlRadioTable.Controls.Add(this.label4, 1, 1);
			this.mCtlRadioTable.Controls.Add(this.label5, 2, 1);
			this.mCtlRadioTable.Controls.Add(this.label7, 3, 1);
			this.mCtlRadioTable.Controls.Add(this.label11, 5, 1);
			this.mCtlRadioTable.Controls.Add(this.label12, 0, 2);
			this.mCtlRadioTable.Controls.Add(this.label13, 0, 9);
			this.mCtlRadioTable.Location = new System.Drawing.Point(3, 27);
			this.mCtlRadioTable.Name = "mCtlRadioTable";
			this.mCtlRadioTable.RowCount = 16;
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.mCtlRadioTable.Size = new System.Drawing.Size(724, 625);
			this.mCtlRadioTable.TabIndex = 0;
			this.mCtlRadioTable.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.mCtlRadioTable_CellPaint);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.LightGray;
			this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label10.Location = new System.Drawing.Point(505, 24);
			this.label10.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(98, 40);
			this.label10.TabIndex = 0;
			this.label10.Text = "Уровень сигнала";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCaptionRxq
			// 
			this.lblCaptionRxq.AutoSize = true;
			this.lblCaptionRxq.BackColor = System.Drawing.Color.DarkGray;
			this.lblCaptionRxq.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCaptionRxq.Location = new System.Drawing.Point(605, 0);
			this.lblCaptionRxq.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.lblCaptionRxq.Name = "lblCaptionRxq";
			this.lblCaptionRxq.Size = new System.Drawing.Size(119, 24);
			this.lblCaptionRxq.TabIndex = 0;
			this.lblCaptionRxq.Text = "rxq";
			this.lblCaptionRxq.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.DarkGray;
			this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label8.Location = new System.Drawing.Point(505, 0);
			this.label8.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(98, 24);
			this.label8.TabIndex = 0;
			this.label8.Text = "lev";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.DarkGray;
			this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label6.Location = new System.Drawing.Point(355, 0);
			this.label6.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(148, 24);
			this.label6.TabIndex = 0;
			this.label6.Text = "BCCHfreq";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.DarkGray;
			this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label3.Location = new System.Drawing.Point(275, 0);
			this.label3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(78, 24);
			this.label3.TabIndex = 0;
			this.label3.Text = "CI";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.DarkGray;
			this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label2.Location = new System.Drawing.Point(33, 0);
			this.label2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(240, 24);
			this.label2.TabIndex = 0;
			this.label2.Text = "MNC";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.DarkGray;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "SIM";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.LightGray;
			this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label4.Location = new System.Drawing.Point(33, 24);
			this.label4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(240, 40);
			this.label4.TabIndex = 0;
			this.label4.Text = "Оператор";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.LightGray;
			this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label5.Location = new System.Drawing.Point(275, 24);
			this.label5.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(78, 40);
			this.label5.TabIndex = 0;
			this.label5.Text = "Id соты";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.LightGray;
			this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label7.Location = new System.Drawing.Point(355, 24);
			this.label7.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(148, 40);
			this.label7.TabIndex = 0;
			this.label7.Text = "Тип соты\r\n (№ канала)";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.LightGray;
			this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label11.Location = new System.Drawing.Point(605, 24);
			this.label11.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(119, 40);
			this.label11.TabIndex = 0;
			this.label11.Text = "Качество сети";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(0, 64);
			this.label12.Margin = new System.Windows.Forms.Padding(0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(16, 17);
			this.label12.TabIndex = 0;
			this.label12.Text = "1";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(0, 344);
			this.label13.Margin = new System.Windows.Forms.Padding(0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(16, 17);
			this.label13.TabIndex = 1;
			this.label13.Text = "2";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mCtlActivatingPage
			// 
			this.mCtlActivatingPage.Controls.Add(this.mCtlBtnIncId);
			this.mCtlActivatingPage.Controls.Add(this.mCtlEraseArc);
			this.mCtlActivatingPage.Controls.Add(this.mCtlSetupFuncLbl);
			this.mCtlActivatingPage.Controls.Add(this.mCtlActivate);
			this.mCtlActivatingPage.Controls.Add(this.mCtlImei);
			this.mCtlActivatingPage.Controls.Add(this.mCtlDevId);
			this.mCtlActivatingPage.Controls.Add(this.mCtlImeiLbl);
			this.mCtlActivatingPage.Controls.Add(this.mCtlDevIdLbl);
			this.mCtlActivatingPage.Controls.Add(this.mCtlIdLbl);
			this.mCtlActivatingPage.Controls.Add(this.mCtlSetupFunc);
			this.mCtlActivatingPage.Controls.Add(this.mCtlId);
			this.mCtlActivatingPage.Location = new System.Drawing.Point(4, 25);
			this.mCtlActivatingPage.Name = "mCtlActivatingPage";
			this.mCtlActivatingPage.Padding = new System.Windows.Forms.Padding(3);
			this.mCtlActivatingPage.Size = new System.Drawing.Size(979, 636);
			this.mCtlActivatingPage.TabIndex = 1;
			this.mCtlActivatingPage.Text = "Активация";
			this.mCtlActivatingPage.UseVisualStyleBackColor = true;
			// 
			// mCtlBtnIncId
			// 
			this.mCtlBtnIncId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mCtlBtnIncId.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.mCtlBtnIncId.FlatAppearance.BorderSize = 0;
			this.mCtlBtnIncId.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.mCtlBtnIncId.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.mCtlBtnIncId.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.mCtlBtnIncId.Image = global::brilavio.Properties.Resources.plus;
			this.mCtlBtnIncId.Location = new System.Drawing.Point(951, 9);
			this.mCtlBtnIncId.Name = "mCtlBtnIncId";
			this.mCtlBtnIncId.Size = new System.Drawing.Size(22, 22);
			this.mCtlBtnIncId.TabIndex = 10;
			this.mCtlBtnIncId.UseVisualStyleBackColor = true;
			this.mCtlBtnIncId.Click += new System.EventHandler(this.mCtlBtnIncId_Click);
			// 
			// mCtlEraseArc
			// 
			this.mCtlEraseArc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mCtlEraseArc.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
			this.mCtlEraseArc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.mCtlEraseArc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.mCtlEraseArc.Location = new System.Drawing.Point(580, 116);
			this.mCtlEraseArc.Name = "mCtlEraseArc";
			this.mCtlEraseArc.Size = new System.Drawing.Size(170, 29);
			this.mCtlEraseArc.TabIndex = 9;
			this.mCtlEraseArc.Text = "Стереть архив";
			this.mCtlEraseArc.UseVisualStyleBackColor = true;
			this.mCtlEraseArc.Click += new System.EventHandler(this.mCtlEraseArc_Click);
			// 
			// mCtlSetupFuncLbl
			// 
			this.mCtlSetupFuncLbl.AutoSize = true;
			this.mCtlSetupFuncLbl.Location = new System.Drawing.Point(8, 89);
			this.mCtlSetupFuncLbl.Name = "mCtlSetupFuncLbl";
			this.mCtlSetupFuncLbl.Size = new System.Drawing.Size(39, 17);
			this.mCtlSetupFuncLbl.TabIndex = 7;
			this.mCtlSetupFuncLbl.Text = "Func";
			// 
			// mCtlActivate
			// 
			this.mCtlActivate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mCtlActivate.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
			this.mCtlActivate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.mCtlActivate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.mCtlActivate.Location = new System.Drawing.Point(803, 116);
			this.mCtlActivate.Name = "mCtlActivate";
			this.mCtlActivate.Size = new System.Drawing.Size(170, 29);
			this.mCtlActivate.TabIndex = 6;
			this.mCtlActivate.Text = "Активировать";
			this.mCtlActivate.UseVisualStyleBackColor = true;
			this.mCtlActivate.Click += new System.EventHandler(this.mCtlActivate_Click);
			// 
			// mCtlImei
			// 
			this.mCtlImei.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mCtlImei.Location = new System.Drawing.Point(796, 63);
			this.mCtlImei.Name = "mCtlImei";
			this.mCtlImei.Size = new System.Drawing.Size(177, 20);
			this.mCtlImei.TabIndex = 5;
			this.mCtlImei.Text = "?";
			this.mCtlImei.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mCtlDevId
			// 
			this.mCtlDevId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mCtlDevId.Location = new System.Drawing.Point(796, 38);
			this.mCtlDevId.Name = "mCtlDevId";
			this.mCtlDevId.Size = new System.Drawing.Size(177, 19);
			this.mCtlDevId.TabIndex = 4;
			this.mCtlDevId.Text = "?";
			this.mCtlDevId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mCtlImeiLbl
			// 
			this.mCtlImeiLbl.AutoSize = true;
			this.mCtlImeiLbl.Location = new System.Drawing.Point(8, 63);
			this.mCtlImeiLbl.Name = "mCtlImeiLbl";
			this.mCtlImeiLbl.Size = new System.Drawing.Size(34, 17);
			this.mCtlImeiLbl.TabIndex = 2;
			this.mCtlImeiLbl.Text = "IMEI";
			// 
			// mCtlDevIdLbl
			// 
			this.mCtlDevIdLbl.AutoSize = true;
			this.mCtlDevIdLbl.Location = new System.Drawing.Point(8, 38);
			this.mCtlDevIdLbl.Name = "mCtlDevIdLbl";
			this.mCtlDevIdLbl.Size = new System.Drawing.Size(68, 17);
			this.mCtlDevIdLbl.TabIndex = 1;
			this.mCtlDevIdLbl.Text = "Device ID";
			// 
			// mCtlIdLbl
			// 
			this.mCtlIdLbl.AutoSize = true;
			this.mCtlIdLbl.Location = new System.Drawing.Point(8, 12);
			this.mCtlIdLbl.Name = "mCtlIdLbl";
			this.mCtlIdLbl.Size = new System.Drawing.Size(21, 17);
			this.mCtlIdLbl.TabIndex = 0;
			this.mCtlIdLbl.Text = "ID";
			// 
			// mCtlSetupFunc
			// 
			this.mCtlSetupFunc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mCtlSetupFunc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mCtlSetupFunc.Enabled = false;
			this.mCtlSetupFunc.Format = Custom_UC.NumberFormat.Decimal;
			this.mCtlSetupFunc.Fractional = false;
			this.mCtlSetupFunc.Location = new System.Drawing.Point(917, 87);
			this.mCtlSetupFunc.LowerLimit = 0D;
			this.mCtlSetupFunc.MaxLength = 13;
			this.mCtlSetupFunc.Name = "mCtlSetupFunc";
			this.mCtlSetupFunc.Size = new System.Drawing.Size(56, 22);
			this.mCtlSetupFunc.TabIndex = 8;
			this.mCtlSetupFunc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.mCtlSetupFunc.UpperLimit = 255D;
			// 
			// mCtlId
			// 
			this.mCtlId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mCtlId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mCtlId.Format = Custom_UC.NumberFormat.Hexadecimal;
			this.mCtlId.Fractional = false;
			this.mCtlId.Location = new System.Drawing.Point(803, 9);
			this.mCtlId.LowerLimit = 0D;
			this.mCtlId.MaxLength = 13;
			this.mCtlId.Name = "mCtlId";
			this.mCtlId.Size = new System.Drawing.Size(136, 22);
			this.mCtlId.TabIndex = 3;
			this.mCtlId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.mCtlId.UpperLimit = 1D;
			// 
			// mCtlCalibPage
			// 
			this.mCtlCalibPage.Controls.Add(this.mCtlClbRtcFLbl);
			this.mCtlCalibPage.Controls.Add(this.mCtlClbRtcFOutEnable);
			this.mCtlCalibPage.Controls.Add(this.mCtlClbRtcGo);
			this.mCtlCalibPage.Controls.Add(this.mCtlClbRtcCycle);
			this.mCtlCalibPage.Controls.Add(this.mCtlClbRtcPpmInfo);
			this.mCtlCalibPage.Controls.Add(this.mCtlCalibRtc);
			this.mCtlCalibPage.Controls.Add(this.mCtlClbRtcFOutDisable);
			this.mCtlCalibPage.Controls.Add(this.mCtlCalibRtcInfo);
			this.mCtlCalibPage.Controls.Add(this.mCtlClbAngHighVal_);
			this.mCtlCalibPage.Controls.Add(this.mCtlClbAngLowVal_);
			this.mCtlCalibPage.Controls.Add(this.mCtlClbAngHigh);
			this.mCtlCalibPage.Controls.Add(this.mCtlClbAngLow);
			this.mCtlCalibPage.Controls.Add(this.mCtlCalibAngInfo);
			this.mCtlCalibPage.Controls.Add(this.mCtlClbAngHighGo);
			this.mCtlCalibPage.Controls.Add(this.mCtlClbAngLowGo);
			this.mCtlCalibPage.Controls.Add(this.mCtlCalibAngN);
			this.mCtlCalibPage.Controls.Add(this.mCtlClbRtcHzVal);
			this.mCtlCalibPage.Location = new System.Drawing.Point(4, 25);
			this.mCtlCalibPage.Name = "mCtlCalibPage";
			this.mCtlCalibPage.Padding = new System.Windows.Forms.Padding(3);
			this.mCtlCalibPage.Size = new System.Drawing.Size(979, 636);
			this.mCtlCalibPage.TabIndex = 3;
			this.mCtlCalibPage.Text = "Калибровка";
			this.mCtlCalibPage.UseVisualStyleBackColor = true;
			// 
			// mCtlClbRtcFLbl
			// 
			this.mCtlClbRtcFLbl.AutoSize = true;
			this.mCtlClbRtcFLbl.Location = new System.Drawing.Point(82, 173);
			this.mCtlClbRtcFLbl.Name = "mCtlClbRtcFLbl";
			this.mCtlClbRtcFLbl.Size = new System.Drawing.Size(168, 17);
			this.mCtlClbRtcFLbl.TabIndex = 14;
			this.mCtlClbRtcFLbl.Text = "Формирование частоты";
			// 
			// mCtlClbRtcFOutEnable
			// 
			this.mCtlClbRtcFOutEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mCtlClbRtcFOutEnable.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
			this.mCtlClbRtcFOutEnable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.mCtlClbRtcFOutEnable.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.mCtlClbRtcFOutEnable.Location = new System.Drawing.Point(751, 195);
			this.mCtlClbRtcFOutEnable.Name = "mCtlClbRtcFOutEnable";
			this.mCtlClbRtcFOutEnable.Size = new System.Drawing.Size(56, 30);
			this.mCtlClbRtcFOutEnable.TabIndex = 9;
			this.mCtlClbRtcFOutEnable.Text = "Вкл.";
			this.mCtlClbRtcFOutEnable.UseVisualStyleBackColor = true;
			this.mCtlClbRtcFOutEnable.Click += new System.EventHandler(this.mCtlClbRtcFOut_Click);
			// 
			// mCtlClbRtcGo
			// 
			this.mCtlClbRtcGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mCtlClbRtcGo.Enabled = false;
			this.mCtlClbRtcGo.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
			this.mCtlClbRtcGo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.mCtlClbRtcGo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.mCtlClbRtcGo.Location = new System.Drawing.Point(829, 271);
			this.mCtlClbRtcGo.Name = "mCtlClbRtcGo";
			this.mCtlClbRtcGo.Size = new System.Drawing.Size(40, 30);
			this.mCtlClbRtcGo.TabIndex = 13;
			this.mCtlClbRtcGo.Text = ">>";
			this.mCtlClbRtcGo.UseVisualStyleBackColor = true;
			this.mCtlClbRtcGo.Click += new System.EventHandler(this.mCtlClbRtcGo_Click);
			// 
			// mCtlClbRtcCycle
			// 
			this.mCtlClbRtcCycle.Controls.Add(this.mCtlClbRtcCycle8);
			this.mCtlClbRtcCycle.Controls.Add(this.mCtlClbRtcCycle32);
			this.mCtlClbRtcCycle.Location = new System.Drawing.Point(85, 259);
			this.mCtlClbRtcCycle.Name = "mCtlClbRtcCycle";
			this.mCtlClbRtcCycle.Size = new System.Drawing.Size(165, 48);
			this.mCtlClbRtcCycle.TabIndex = 12;
			this.mCtlClbRtcCycle.TabStop = false;
			this.mCtlClbRtcCycle.Text = "Cycle period";
			// 
			// mCtlClbRtcCycle8
			// 
			this.mCtlClbRtcCycle8.AutoSize = true;
			this.mCtlClbRtcCycle8.Location = new System.Drawing.Point(93, 21);
			this.mCtlClbRtcCycle8.Name = "mCtlClbRtcCycle8";
			this.mCtlClbRtcCycle8.Size = new System.Drawing.Size(63, 21);
			this.mCtlClbRtcCycle8.TabIndex = 2;
			this.mCtlClbRtcCycle8.TabStop = true;
			this.mCtlClbRtcCycle8.Text = "8 сек";
			this.mCtlClbRtcCycle8.UseVisualStyleBackColor = true;
			// 
			// mCtlClbRtcCycle32
			// 
			this.mCtlClbRtcCycle32.AutoSize = true;
			this.mCtlClbRtcCycle32.Location = new System.Drawing.Point(14, 21);
			this.mCtlClbRtcCycle32.Name = "mCtlClbRtcCycle32";
			this.mCtlClbRtcCycle32.Size = new System.Drawing.Size(71, 21);
			this.mCtlClbRtcCycle32.TabIndex = 1;
			this.mCtlClbRtcCycle32.TabStop = true;
			this.mCtlClbRtcCycle32.Text = "32 сек";
			this.mCtlClbRtcCycle32.UseVisualStyleBackColor = true;
			// 
			// mCtlClbRtcPpmInfo
			// 
			this.mCtlClbRtcPpmInfo.AutoSize = true;
			this.mCtlClbRtcPpmInfo.Location = new System.Drawing.Point(207, 233);
			this.mCtlClbRtcPpmInfo.Name = "mCtlClbRtcPpmInfo";
			this.mCtlClbRtcPpmInfo.Size = new System.Drawing.Size(43, 17);
			this.mCtlClbRtcPpmInfo.TabIndex = 0;
			this.mCtlClbRtcPpmInfo.Text = "[ppm]";
			// 
			// mCtlCalibRtc
			// 
			this.mCtlCalibRtc.AutoSize = true;
			this.mCtlCalibRtc.Location = new System.Drawing.Point(105, 143);
			this.mCtlCalibRtc.Name = "mCtlCalibRtc";
			this.mCtlCalibRtc.Size = new System.Drawing.Size(36, 17);
			this.mCtlCalibRtc.TabIndex = 0;
			this.mCtlCalibRtc.Text = "RTC";
			// 
			// mCtlClbRtcFOutDisable
			// 
			this.mCtlClbRtcFOutDisable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mCtlClbRtcFOutDisable.Enabled = false;
			this.mCtlClbRtcFOutDisable.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
			this.mCtlClbRtcFOutDisable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.mCtlClbRtcFOutDisable.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.mCtlClbRtcFOutDisable.Location = new System.Drawing.Point(813, 195);
			this.mCtlClbRtcFOutDisable.Name = "mCtlClbRtcFOutDisable";
			this.mCtlClbRtcFOutDisable.Size = new System.Drawing.Size(56, 30);
			this.mCtlClbRtcFOutDisable.TabIndex = 10;
			this.mCtlClbRtcFOutDisable.Text = "Выкл.";
			this.mCtlClbRtcFOutDisable.UseVisualStyleBackColor = true;
			this.mCtlClbRtcFOutDisable.Click += new System.EventHandler(this.mCtlClbRtcFOut_Click);
			// 
			// mCtlCalibRtcInfo
			// 
			this.mCtlCalibRtcInfo.AutoSize = true;
			this.mCtlCalibRtcInfo.Location = new System.Drawing.Point(161, 143);
			this.mCtlCalibRtcInfo.Name = "mCtlCalibRtcInfo";
			this.mCtlCalibRtcInfo.Size = new System.Drawing.Size(121, 17);
			this.mCtlCalibRtcInfo.TabIndex = 0;
			this.mCtlCalibRtcInfo.Text = "Нет информации";
			// 
			// mCtlClbAngHighVal_
			// 
			this.mCtlClbAngHighVal_.AutoSize = true;
			this.mCtlClbAngHighVal_.Location = new System.Drawing.Point(85, 77);
			this.mCtlClbAngHighVal_.Name = "mCtlClbAngHighVal_";
			this.mCtlClbAngHighVal_.Size = new System.Drawing.Size(23, 17);
			this.mCtlClbAngHighVal_.TabIndex = 0;
			this.mCtlClbAngHighVal_.Text = "---";
			this.mCtlClbAngHighVal_.Resize += new System.EventHandler(this.mCtlClbAngHighVal__Resize);
			// 
			// mCtlClbAngLowVal_
			// 
			this.mCtlClbAngLowVal_.AutoSize = true;
			this.mCtlClbAngLowVal_.Location = new System.Drawing.Point(85, 44);
			this.mCtlClbAngLowVal_.Name = "mCtlClbAngLowVal_";
			this.mCtlClbAngLowVal_.Size = new System.Drawing.Size(23, 17);
			this.mCtlClbAngLowVal_.TabIndex = 0;
			this.mCtlClbAngLowVal_.Text = "---";
			this.mCtlClbAngLowVal_.Resize += new System.EventHandler(this.mCtlClbAngLowVal__Resize);
			// 
			// mCtlClbAngHigh
			// 
			this.mCtlClbAngHigh.Location = new System.Drawing.Point(207, 77);
			this.mCtlClbAngHigh.Name = "mCtlClbAngHigh";
			this.mCtlClbAngHigh.Size = new System.Drawing.Size(15, 20);
			this.mCtlClbAngHigh.TabIndex = 8;
			this.mCtlClbAngHigh.Text = "-";
			this.mCtlClbAngHigh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mCtlClbAngLow
			// 
			this.mCtlClbAngLow.Location = new System.Drawing.Point(207, 44);
			this.mCtlClbAngLow.Name = "mCtlClbAngLow";
			this.mCtlClbAngLow.Size = new System.Drawing.Size(15, 20);
			this.mCtlClbAngLow.TabIndex = 7;
			this.mCtlClbAngLow.Text = "-";
			this.mCtlClbAngLow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mCtlCalibAngInfo
			// 
			this.mCtlCalibAngInfo.AutoSize = true;
			this.mCtlCalibAngInfo.Location = new System.Drawing.Point(161, 9);
			this.mCtlCalibAngInfo.Name = "mCtlCalibAngInfo";
			this.mCtlCalibAngInfo.Size = new System.Drawing.Size(121, 17);
			this.mCtlCalibAngInfo.TabIndex = 0;
			this.mCtlCalibAngInfo.Text = "Нет информации";
			// 
			// mCtlClbAngHighGo
			// 
			this.mCtlClbAngHighGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mCtlClbAngHighGo.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
			this.mCtlClbAngHighGo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.mCtlClbAngHighGo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
			this.mCtlClbAngHighGo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.mCtlClbAngHighGo.Location = new System.Drawing.Point(813, 70);
			this.mCtlClbAngHighGo.Name = "mCtlClbAngHighGo";
			this.mCtlClbAngHighGo.Size = new System.Drawing.Size(40, 30);
			this.mCtlClbAngHighGo.TabIndex = 6;
			this.mCtlClbAngHighGo.Text = ">>";
			this.mCtlClbAngHighGo.UseVisualStyleBackColor = true;
			this.mCtlClbAngHighGo.Click += new System.EventHandler(this.mCtlCalibAngGo_Click);
			// 
			// mCtlClbAngLowGo
			// 
			this.mCtlClbAngLowGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mCtlClbAngLowGo.FlatAppearance.BorderColor = System.Drawing.Color.LightGray;
			this.mCtlClbAngLowGo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.mCtlClbAngLowGo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.mCtlClbAngLowGo.Location = new System.Drawing.Point(813, 37);
			this.mCtlClbAngLowGo.Name = "mCtlClbAngLowGo";
			this.mCtlClbAngLowGo.Size = new System.Drawing.Size(40, 30);
			this.mCtlClbAngLowGo.TabIndex = 4;
			this.mCtlClbAngLowGo.Text = ">>";
			this.mCtlClbAngLowGo.UseVisualStyleBackColor = true;
			this.mCtlClbAngLowGo.Click += new System.EventHandler(this.mCtlCalibAngGo_Click);
			// 
			// mCtlCalibAngN
			// 
			this.mCtlCalibAngN.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.mCtlCalibAngN.FormattingEnabled = true;
			this.mCtlCalibAngN.HighlightBackColor = System.Drawing.Color.LightBlue;
			this.mCtlCalibAngN.HighlightFontColor = System.Drawing.Color.Black;
			this.mCtlCalibAngN.Location = new System.Drawing.Point(85, 6);
			this.mCtlCalibAngN.Name = "mCtlCalibAngN";
			this.mCtlCalibAngN.Size = new System.Drawing.Size(70, 23);
			this.mCtlCalibAngN.TabIndex = 1;
			// 
			// mCtlClbRtcHzVal
			// 
			this.mCtlClbRtcHzVal.BackColor = System.Drawing.Color.LightGray;
			this.mCtlClbRtcHzVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mCtlClbRtcHzVal.Format = Custom_UC.NumberFormat.Decimal;
			this.mCtlClbRtcHzVal.Fractional = true;
			this.mCtlClbRtcHzVal.Location = new System.Drawing.Point(85, 231);
			this.mCtlClbRtcHzVal.LowerLimit = 0D;
			this.mCtlClbRtcHzVal.MaxLength = 10;
			this.mCtlClbRtcHzVal.Name = "mCtlClbRtcHzVal";
			this.mCtlClbRtcHzVal.Size = new System.Drawing.Size(116, 22);
			this.mCtlClbRtcHzVal.TabIndex = 11;
			this.mCtlClbRtcHzVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mCtlClbRtcHzVal.UpperLimit = 33D;
			this.mCtlClbRtcHzVal.TextChanged += new System.EventHandler(this.mCtlClbRtcHzVal_TextChanged);
			// 
			// mCtlMetrologPage
			// 
			this.mCtlMetrologPage.Controls.Add(this.mCtlMetrolInfo);
			this.mCtlMetrologPage.Location = new System.Drawing.Point(4, 25);
			this.mCtlMetrologPage.Name = "mCtlMetrologPage";
			this.mCtlMetrologPage.Padding = new System.Windows.Forms.Padding(3);
			this.mCtlMetrologPage.Size = new System.Drawing.Size(979, 636);
			this.mCtlMetrologPage.TabIndex = 4;
			this.mCtlMetrologPage.Text = "Метрология";
			this.mCtlMetrologPage.UseVisualStyleBackColor = true;
			// 
			// mCtlMetrolInfo
			// 
			this.mCtlMetrolInfo.Location = new System.Drawing.Point(82, 28);
			this.mCtlMetrolInfo.Name = "mCtlMetrolInfo";
			this.mCtlMetrolInfo.Size = new System.Drawing.Size(240, 131);
			this.mCtlMetrolInfo.TabIndex = 0;
			this.mCtlMetrolInfo.Text = "<Нет информации>";
			// 
			// lblCaption
			// 
			this.lblCaption.AutoSize = true;
			this.lblCaption.Location = new System.Drawing.Point(6, 10);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(142, 17);
			this.lblCaption.TabIndex = 1;
			this.lblCaption.Text = "Сервисные функции";
			// 
			// btnView
			// 
			this.btnView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnView.BackColor = System.Drawing.Color.Transparent;
			this.btnView.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnView.FlatAppearance.BorderSize = 0;
			this.btnView.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnView.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnView.Image = global::brilavio.Properties.Resources.maximize_view;
			this.btnView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnView.Location = new System.Drawing.Point(938, 3);
			this.btnView.Margin = new System.Windows.Forms.Padding(0);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(23, 23);
			this.btnView.TabIndex = 14;
			this.btnView.UseVisualStyleBackColor = false;
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.BackColor = System.Drawing.Color.Transparent;
			this.btnClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Image = global::brilavio.Properties.Resources.close;
			this.btnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnClose.Location = new System.Drawing.Point(967, 3);
			this.btnClose.Margin = new System.Windows.Forms.Padding(0);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(23, 23);
			this.btnClose.TabIndex = 13;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
			// 
			// Form_Measuring
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(995, 705);
			this.Controls.Add(this.btnView);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblCaption);
			this.Controls.Add(this.mCtlTab);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimumSize = new System.Drawing.Size(600, 400);
			this.Name = "Form_Measuring";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Сервисные функции";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Measuring_FormClosing);
			this.Load += new System.EventHandler(this.Form_Measuring_Load);
			this.mCtlTab.ResumeLayout(false);
			this.mCtlMeasurePage.ResumeLayout(false);
			this.mCtlMeasurePage.PerformLayout();
			this.mCtlMsrOutTable.ResumeLayout(false);
			this.mCtlMsrOutTable.PerformLayout();
			this.mCtlMsrDscTable.ResumeLayout(false);
			this.mCtlMsrDscTable.PerformLayout();
			this.mCtlMsrAngCntTable.ResumeLayout(false);
			this.mCtlMsrAngCntTable.PerformLayout();
			this.mCtlPanelEditValue.ResumeLayout(false);
			this.mCtlPanelEditValue.PerformLayout();
			this.mCtlMeasureGraphPage.ResumeLayout(false);
			this.mCtlMeasureGraphMainSplit.Panel1.ResumeLayout(false);
			this.mCtlMeasureGraphMainSplit.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mCtlMeasureGraphMainSplit)).EndInit();
			this.mCtlMeasureGraphMainSplit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mCtlMeasureGraphSett)).EndInit();
			this.mCtlMeasureCalcInSettingsPanel.ResumeLayout(false);
			this.mCtlMeasureCalcInSettingsPanel.PerformLayout();
			this.mCtlMeasureCommonSettingsPanel.ResumeLayout(false);
			this.mCtlMeasureCommonSettingsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCtlMeasureGraphChartSett)).EndInit();
			this.mCtlMeasureGraphSplit.Panel1.ResumeLayout(false);
			this.mCtlMeasureGraphSplit.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mCtlMeasureGraphSplit)).EndInit();
			this.mCtlMeasureGraphSplit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mCtlMeasureGraphTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCtlMeasureGraphChart)).EndInit();
			this.mCtlChartScalePanel.ResumeLayout(false);
			this.mCtlMeasureGraphSettPanel.ResumeLayout(false);
			this.mCtlRadioPage.ResumeLayout(false);
			this.mCtlRadioPage.PerformLayout();
			this.mCtlRadioTable.ResumeLayout(false);
			this.mCtlRadioTable.PerformLayout();
			this.mCtlActivatingPage.ResumeLayout(false);
			this.mCtlActivatingPage.PerformLayout();
			this.mCtlCalibPage.ResumeLayout(false);
			this.mCtlCalibPage.PerformLayout();
			this.mCtlClbRtcCycle.ResumeLayout(false);
			this.mCtlClbRtcCycle.PerformLayout();
			this.mCtlMetrologPage.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
