namespace brilavio.Controls.RegSettings
{
    partial class TimeSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.mCtlSyncTime = new System.Windows.Forms.GroupBox();
            this.mCtlTimeZoneVal = new Custom_UC.ColorComboBox();
            this.mCtlTimeSrcVal = new Custom_UC.ColorComboBox();
            this.mCtlTimeSrc = new System.Windows.Forms.Label();
            this.mCtlTimeZone = new System.Windows.Forms.Label();
            this.mCtlTimeSntp1 = new System.Windows.Forms.Label();
            this.mCtlTimeSntp2 = new System.Windows.Forms.Label();
            this.mCtlTimeSntp1Ip = new IPAddressControlLib.IPAddressControl();
            this.mCtlTimeSntp2Port = new MaskedTextBox.MaskedTextBox();
            this.mCtlTimeSntp1Port = new MaskedTextBox.MaskedTextBox();
            this.mCtlTimeSntp2Ip = new IPAddressControlLib.IPAddressControl();
            this.mCtlSeason = new System.Windows.Forms.Label();
            this.mCtlNightPanel = new System.Windows.Forms.Panel();
            this.mCtlDnNight = new System.Windows.Forms.Label();
            this.mCtlNightBeg = new System.Windows.Forms.DateTimePicker();
            this.mCtlNightEnd = new System.Windows.Forms.DateTimePicker();
            this.mCtlSavingsTime = new System.Windows.Forms.GroupBox();
            this.mCtlSavingsTimeEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlSavingsTimeLabel = new System.Windows.Forms.Label();
            this.mCtlChgTimeWinVal = new WinSumTime();
            this.mCtlChgTimeSumVal = new WinSumTime();
            this.mCtlSeasonVal = new Custom_UC.ColorComboBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.labelTabName = new System.Windows.Forms.Label();
            this.mCtlSyncTime.SuspendLayout();
            this.mCtlNightPanel.SuspendLayout();
            this.mCtlSavingsTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlSyncTime
            // 
            this.mCtlSyncTime.Controls.Add(this.mCtlTimeZoneVal);
            this.mCtlSyncTime.Controls.Add(this.mCtlTimeSrcVal);
            this.mCtlSyncTime.Controls.Add(this.mCtlTimeSrc);
            this.mCtlSyncTime.Controls.Add(this.mCtlTimeZone);
            this.mCtlSyncTime.Controls.Add(this.mCtlTimeSntp1);
            this.mCtlSyncTime.Controls.Add(this.mCtlTimeSntp2);
            this.mCtlSyncTime.Controls.Add(this.mCtlTimeSntp1Ip);
            this.mCtlSyncTime.Controls.Add(this.mCtlTimeSntp2Port);
            this.mCtlSyncTime.Controls.Add(this.mCtlTimeSntp1Port);
            this.mCtlSyncTime.Controls.Add(this.mCtlTimeSntp2Ip);
            this.mCtlSyncTime.Location = new System.Drawing.Point(3, 29);
            this.mCtlSyncTime.Name = "mCtlSyncTime";
            this.mCtlSyncTime.Size = new System.Drawing.Size(310, 144);
            this.mCtlSyncTime.TabIndex = 1;
            this.mCtlSyncTime.TabStop = false;
            // 
            // mCtlTimeZoneVal
            // 
            this.mCtlTimeZoneVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTimeZoneVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTimeZoneVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlTimeZoneVal.FormattingEnabled = true;
            this.mCtlTimeZoneVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTimeZoneVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTimeZoneVal.IntegralHeight = false;
            this.mCtlTimeZoneVal.Location = new System.Drawing.Point(119, 115);
            this.mCtlTimeZoneVal.Name = "mCtlTimeZoneVal";
            this.mCtlTimeZoneVal.Size = new System.Drawing.Size(183, 23);
            this.mCtlTimeZoneVal.TabIndex = 9;
            this.mCtlTimeZoneVal.SelectedIndexChanged += new System.EventHandler(this.mCtlTimeZoneVal_SelectedIndexChanged);
            // 
            // mCtlTimeSrcVal
            // 
            this.mCtlTimeSrcVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTimeSrcVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTimeSrcVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlTimeSrcVal.FormattingEnabled = true;
            this.mCtlTimeSrcVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTimeSrcVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTimeSrcVal.Location = new System.Drawing.Point(3, 34);
            this.mCtlTimeSrcVal.Name = "mCtlTimeSrcVal";
            this.mCtlTimeSrcVal.Size = new System.Drawing.Size(299, 23);
            this.mCtlTimeSrcVal.TabIndex = 8;
            this.mCtlTimeSrcVal.SelectedIndexChanged += new System.EventHandler(this.mCtlTimeSrcVal_SelectedIndexChanged);
            // 
            // mCtlTimeSrc
            // 
            this.mCtlTimeSrc.AutoSize = true;
            this.mCtlTimeSrc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlTimeSrc.Location = new System.Drawing.Point(3, 12);
            this.mCtlTimeSrc.Name = "mCtlTimeSrc";
            this.mCtlTimeSrc.Size = new System.Drawing.Size(110, 17);
            this.mCtlTimeSrc.TabIndex = 7;
            this.mCtlTimeSrc.Text = "Синхронизация";
            // 
            // mCtlTimeZone
            // 
            this.mCtlTimeZone.AutoSize = true;
            this.mCtlTimeZone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlTimeZone.Location = new System.Drawing.Point(3, 118);
            this.mCtlTimeZone.Name = "mCtlTimeZone";
            this.mCtlTimeZone.Size = new System.Drawing.Size(99, 17);
            this.mCtlTimeZone.TabIndex = 0;
            this.mCtlTimeZone.Text = "Часовой пояс";
            // 
            // mCtlTimeSntp1
            // 
            this.mCtlTimeSntp1.AutoSize = true;
            this.mCtlTimeSntp1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlTimeSntp1.Location = new System.Drawing.Point(3, 69);
            this.mCtlTimeSntp1.Name = "mCtlTimeSntp1";
            this.mCtlTimeSntp1.Size = new System.Drawing.Size(53, 17);
            this.mCtlTimeSntp1.TabIndex = 0;
            this.mCtlTimeSntp1.Text = "SNTP1";
            // 
            // mCtlTimeSntp2
            // 
            this.mCtlTimeSntp2.AutoSize = true;
            this.mCtlTimeSntp2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlTimeSntp2.Location = new System.Drawing.Point(3, 92);
            this.mCtlTimeSntp2.Name = "mCtlTimeSntp2";
            this.mCtlTimeSntp2.Size = new System.Drawing.Size(53, 17);
            this.mCtlTimeSntp2.TabIndex = 0;
            this.mCtlTimeSntp2.Text = "SNTP2";
            // 
            // mCtlTimeSntp1Ip
            // 
            this.mCtlTimeSntp1Ip.AllowInternalTab = false;
            this.mCtlTimeSntp1Ip.AutoHeight = true;
            this.mCtlTimeSntp1Ip.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlTimeSntp1Ip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlTimeSntp1Ip.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlTimeSntp1Ip.Location = new System.Drawing.Point(119, 66);
            this.mCtlTimeSntp1Ip.MinimumSize = new System.Drawing.Size(114, 22);
            this.mCtlTimeSntp1Ip.Name = "mCtlTimeSntp1Ip";
            this.mCtlTimeSntp1Ip.ReadOnly = false;
            this.mCtlTimeSntp1Ip.Size = new System.Drawing.Size(141, 22);
            this.mCtlTimeSntp1Ip.TabIndex = 2;
            this.mCtlTimeSntp1Ip.Text = "...";
            this.mCtlTimeSntp1Ip.Leave += new System.EventHandler(this.mCtlTimeSntp1Ip_Leave);
            // 
            // mCtlTimeSntp2Port
            // 
            this.mCtlTimeSntp2Port.BackColor = System.Drawing.Color.LightGray;
            this.mCtlTimeSntp2Port.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlTimeSntp2Port.Fractional = 0u;
            this.mCtlTimeSntp2Port.Integral = 5u;
            this.mCtlTimeSntp2Port.Location = new System.Drawing.Point(266, 89);
            this.mCtlTimeSntp2Port.Masked = MaskedTextBox.Mask.Digit;
            this.mCtlTimeSntp2Port.Max = 65535F;
            this.mCtlTimeSntp2Port.MaxLength = 5;
            this.mCtlTimeSntp2Port.Min = 0F;
            this.mCtlTimeSntp2Port.Name = "mCtlTimeSntp2Port";
            this.mCtlTimeSntp2Port.Negative = false;
            this.mCtlTimeSntp2Port.Size = new System.Drawing.Size(36, 22);
            this.mCtlTimeSntp2Port.TabIndex = 5;
            this.mCtlTimeSntp2Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlTimeSntp2Port.Leave += new System.EventHandler(this.mCtlTimeSntp2Ip_Leave);
            // 
            // mCtlTimeSntp1Port
            // 
            this.mCtlTimeSntp1Port.BackColor = System.Drawing.Color.LightGray;
            this.mCtlTimeSntp1Port.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlTimeSntp1Port.Fractional = 0u;
            this.mCtlTimeSntp1Port.Integral = 5u;
            this.mCtlTimeSntp1Port.Location = new System.Drawing.Point(266, 66);
            this.mCtlTimeSntp1Port.Masked = MaskedTextBox.Mask.Digit;
            this.mCtlTimeSntp1Port.Max = 65535F;
            this.mCtlTimeSntp1Port.MaxLength = 5;
            this.mCtlTimeSntp1Port.Min = 0F;
            this.mCtlTimeSntp1Port.Name = "mCtlTimeSntp1Port";
            this.mCtlTimeSntp1Port.Negative = false;
            this.mCtlTimeSntp1Port.Size = new System.Drawing.Size(36, 22);
            this.mCtlTimeSntp1Port.TabIndex = 3;
            this.mCtlTimeSntp1Port.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlTimeSntp1Port.Leave += new System.EventHandler(this.mCtlTimeSntp1Ip_Leave);
            // 
            // mCtlTimeSntp2Ip
            // 
            this.mCtlTimeSntp2Ip.AllowInternalTab = false;
            this.mCtlTimeSntp2Ip.AutoHeight = true;
            this.mCtlTimeSntp2Ip.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlTimeSntp2Ip.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlTimeSntp2Ip.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlTimeSntp2Ip.Location = new System.Drawing.Point(119, 89);
            this.mCtlTimeSntp2Ip.MinimumSize = new System.Drawing.Size(114, 22);
            this.mCtlTimeSntp2Ip.Name = "mCtlTimeSntp2Ip";
            this.mCtlTimeSntp2Ip.ReadOnly = false;
            this.mCtlTimeSntp2Ip.Size = new System.Drawing.Size(141, 22);
            this.mCtlTimeSntp2Ip.TabIndex = 4;
            this.mCtlTimeSntp2Ip.Text = "...";
            this.mCtlTimeSntp2Ip.Leave += new System.EventHandler(this.mCtlTimeSntp2Ip_Leave);
            // 
            // mCtlSeason
            // 
            this.mCtlSeason.AutoSize = true;
            this.mCtlSeason.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSeason.Location = new System.Drawing.Point(5, 24);
            this.mCtlSeason.Name = "mCtlSeason";
            this.mCtlSeason.Size = new System.Drawing.Size(48, 17);
            this.mCtlSeason.TabIndex = 0;
            this.mCtlSeason.Text = "Сезон";
            // 
            // mCtlNightPanel
            // 
            this.mCtlNightPanel.Controls.Add(this.mCtlDnNight);
            this.mCtlNightPanel.Controls.Add(this.mCtlNightBeg);
            this.mCtlNightPanel.Controls.Add(this.mCtlNightEnd);
            this.mCtlNightPanel.Location = new System.Drawing.Point(3, 374);
            this.mCtlNightPanel.Name = "mCtlNightPanel";
            this.mCtlNightPanel.Size = new System.Drawing.Size(242, 29);
            this.mCtlNightPanel.TabIndex = 4;
            // 
            // mCtlDnNight
            // 
            this.mCtlDnNight.AutoSize = true;
            this.mCtlDnNight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlDnNight.Location = new System.Drawing.Point(21, 8);
            this.mCtlDnNight.Name = "mCtlDnNight";
            this.mCtlDnNight.Size = new System.Drawing.Size(41, 17);
            this.mCtlDnNight.TabIndex = 8;
            this.mCtlDnNight.Text = "Ночь";
            // 
            // mCtlNightBeg
            // 
            this.mCtlNightBeg.CustomFormat = "HH:mm";
            this.mCtlNightBeg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.mCtlNightBeg.Location = new System.Drawing.Point(83, 5);
            this.mCtlNightBeg.Name = "mCtlNightBeg";
            this.mCtlNightBeg.ShowUpDown = true;
            this.mCtlNightBeg.Size = new System.Drawing.Size(59, 22);
            this.mCtlNightBeg.TabIndex = 9;
            // 
            // mCtlNightEnd
            // 
            this.mCtlNightEnd.CustomFormat = "HH:mm";
            this.mCtlNightEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.mCtlNightEnd.Location = new System.Drawing.Point(153, 5);
            this.mCtlNightEnd.Name = "mCtlNightEnd";
            this.mCtlNightEnd.ShowUpDown = true;
            this.mCtlNightEnd.Size = new System.Drawing.Size(59, 22);
            this.mCtlNightEnd.TabIndex = 10;
            // 
            // mCtlSavingsTime
            // 
            this.mCtlSavingsTime.Controls.Add(this.mCtlSavingsTimeEnabled);
            this.mCtlSavingsTime.Controls.Add(this.mCtlSavingsTimeLabel);
            this.mCtlSavingsTime.Controls.Add(this.mCtlSeason);
            this.mCtlSavingsTime.Controls.Add(this.mCtlChgTimeWinVal);
            this.mCtlSavingsTime.Controls.Add(this.mCtlChgTimeSumVal);
            this.mCtlSavingsTime.Controls.Add(this.mCtlSeasonVal);
            this.mCtlSavingsTime.Enabled = false;
            this.mCtlSavingsTime.Location = new System.Drawing.Point(3, 180);
            this.mCtlSavingsTime.Name = "mCtlSavingsTime";
            this.mCtlSavingsTime.Size = new System.Drawing.Size(242, 151);
            this.mCtlSavingsTime.TabIndex = 3;
            this.mCtlSavingsTime.TabStop = false;
            // 
            // mCtlSavingsTimeEnabled
            // 
            this.mCtlSavingsTimeEnabled.AutoSize = true;
            this.mCtlSavingsTimeEnabled.Location = new System.Drawing.Point(8, 20);
            this.mCtlSavingsTimeEnabled.Name = "mCtlSavingsTimeEnabled";
            this.mCtlSavingsTimeEnabled.Size = new System.Drawing.Size(18, 17);
            this.mCtlSavingsTimeEnabled.TabIndex = 2;
            this.mCtlSavingsTimeEnabled.UseVisualStyleBackColor = true;
            this.mCtlSavingsTimeEnabled.CheckedChanged += new System.EventHandler(this.mCtlSavingsTimeEnabled_CheckedChanged);
            // 
            // mCtlSavingsTimeLabel
            // 
            this.mCtlSavingsTimeLabel.AutoSize = true;
            this.mCtlSavingsTimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSavingsTimeLabel.Location = new System.Drawing.Point(32, 17);
            this.mCtlSavingsTimeLabel.Name = "mCtlSavingsTimeLabel";
            this.mCtlSavingsTimeLabel.Size = new System.Drawing.Size(193, 17);
            this.mCtlSavingsTimeLabel.TabIndex = 9;
            this.mCtlSavingsTimeLabel.Text = "Cезонный перевод времени";
            // 
            // mCtlChgTimeWinVal
            // 
            this.mCtlChgTimeWinVal.Location = new System.Drawing.Point(6, 50);
            this.mCtlChgTimeWinVal.Name = "mCtlChgTimeWinVal";
            this.mCtlChgTimeWinVal.Size = new System.Drawing.Size(225, 96);
            this.mCtlChgTimeWinVal.TabIndex = 8;
            // 
            // mCtlChgTimeSumVal
            // 
            this.mCtlChgTimeSumVal.Location = new System.Drawing.Point(6, 50);
            this.mCtlChgTimeSumVal.Name = "mCtlChgTimeSumVal";
            this.mCtlChgTimeSumVal.Size = new System.Drawing.Size(225, 96);
            this.mCtlChgTimeSumVal.TabIndex = 8;
            // 
            // mCtlSeasonVal
            // 
            this.mCtlSeasonVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlSeasonVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlSeasonVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSeasonVal.FormattingEnabled = true;
            this.mCtlSeasonVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlSeasonVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlSeasonVal.Items.AddRange(new object[] {
            "Зима",
            "Лето"});
            this.mCtlSeasonVal.Location = new System.Drawing.Point(117, 20);
            this.mCtlSeasonVal.Name = "mCtlSeasonVal";
            this.mCtlSeasonVal.Size = new System.Drawing.Size(104, 23);
            this.mCtlSeasonVal.TabIndex = 7;
            this.mCtlSeasonVal.SelectedIndexChanged += new System.EventHandler(this.mCtlSeasonVal_SelectedIndexChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelp.Location = new System.Drawing.Point(232, 2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(81, 25);
            this.btnHelp.TabIndex = 33;
            this.btnHelp.Text = "Справка";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // labelTabName
            // 
            this.labelTabName.AutoSize = true;
            this.labelTabName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelTabName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTabName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTabName.Location = new System.Drawing.Point(131, 6);
            this.labelTabName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTabName.Name = "labelTabName";
            this.labelTabName.Size = new System.Drawing.Size(55, 17);
            this.labelTabName.TabIndex = 32;
            this.labelTabName.Text = "Время";
            // 
            // TimeSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.labelTabName);
            this.Controls.Add(this.mCtlSavingsTime);
            this.Controls.Add(this.mCtlNightPanel);
            this.Controls.Add(this.mCtlSyncTime);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TimeSettings";
            this.Size = new System.Drawing.Size(315, 179);
            this.mCtlSyncTime.ResumeLayout(false);
            this.mCtlSyncTime.PerformLayout();
            this.mCtlNightPanel.ResumeLayout(false);
            this.mCtlNightPanel.PerformLayout();
            this.mCtlSavingsTime.ResumeLayout(false);
            this.mCtlSavingsTime.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox mCtlSyncTime;
        private WinSumTime mCtlChgTimeSumVal;
        private Custom_UC.ColorComboBox mCtlSeasonVal;
        private WinSumTime mCtlChgTimeWinVal;
        private System.Windows.Forms.Label mCtlSeason;
        private System.Windows.Forms.Label mCtlTimeZone;
        private System.Windows.Forms.Label mCtlTimeSntp1;
        private System.Windows.Forms.Label mCtlTimeSntp2;
        private IPAddressControlLib.IPAddressControl mCtlTimeSntp1Ip;
        private MaskedTextBox.MaskedTextBox mCtlTimeSntp2Port;
        private MaskedTextBox.MaskedTextBox mCtlTimeSntp1Port;
        private IPAddressControlLib.IPAddressControl mCtlTimeSntp2Ip;
        private System.Windows.Forms.Panel mCtlNightPanel;
        private System.Windows.Forms.Label mCtlDnNight;
        private System.Windows.Forms.DateTimePicker mCtlNightBeg;
        private System.Windows.Forms.DateTimePicker mCtlNightEnd;
        private System.Windows.Forms.GroupBox mCtlSavingsTime;
        private System.Windows.Forms.Label mCtlSavingsTimeLabel;
        private System.Windows.Forms.CheckBox mCtlSavingsTimeEnabled;
        private Custom_UC.ColorComboBox mCtlTimeSrcVal;
        private System.Windows.Forms.Label mCtlTimeSrc;
        private Custom_UC.ColorComboBox mCtlTimeZoneVal;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label labelTabName;
    }
}
