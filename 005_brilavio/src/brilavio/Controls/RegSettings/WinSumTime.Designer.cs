namespace brilavio.Controls.RegSettings
{
    partial class WinSumTime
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
            UpDown.DefaultModel defaultModel1 = new UpDown.DefaultModel();
            this.mCtlTzOffset = new System.Windows.Forms.Label();
            this.mCtlWeekday = new System.Windows.Forms.Label();
            this.mCtlWeek = new System.Windows.Forms.Label();
            this.mCtlTimeVal = new System.Windows.Forms.DateTimePicker();
            this.mCtlTime = new System.Windows.Forms.Label();
            this.mCtlWinSumWeekdayVal = new Custom_UC.ColorComboBox();
            this.mCtlWeekVal = new Custom_UC.ColorComboBox();
            this.mCtlMonthVal = new Custom_UC.ColorComboBox();
            this.mCtlMonth = new System.Windows.Forms.Label();
            this.mCtlTzOffsetVal = new UpDown();
            this.SuspendLayout();
            // 
            // mCtlTzOffset
            // 
            this.mCtlTzOffset.AutoSize = true;
            this.mCtlTzOffset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlTzOffset.Location = new System.Drawing.Point(0, 77);
            this.mCtlTzOffset.Name = "mCtlTzOffset";
            this.mCtlTzOffset.Size = new System.Drawing.Size(77, 17);
            this.mCtlTzOffset.TabIndex = 0;
            this.mCtlTzOffset.Text = "Смещение";
            // 
            // mCtlWeekday
            // 
            this.mCtlWeekday.AutoSize = true;
            this.mCtlWeekday.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlWeekday.Location = new System.Drawing.Point(0, 48);
            this.mCtlWeekday.Name = "mCtlWeekday";
            this.mCtlWeekday.Size = new System.Drawing.Size(42, 17);
            this.mCtlWeekday.TabIndex = 0;
            this.mCtlWeekday.Text = "День";
            // 
            // mCtlWeek
            // 
            this.mCtlWeek.AutoSize = true;
            this.mCtlWeek.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlWeek.Location = new System.Drawing.Point(111, 0);
            this.mCtlWeek.Name = "mCtlWeek";
            this.mCtlWeek.Size = new System.Drawing.Size(58, 17);
            this.mCtlWeek.TabIndex = 0;
            this.mCtlWeek.Text = "Неделя";
            // 
            // mCtlTimeVal
            // 
            this.mCtlTimeVal.CustomFormat = "HH:mm";
            this.mCtlTimeVal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.mCtlTimeVal.Location = new System.Drawing.Point(152, 46);
            this.mCtlTimeVal.Name = "mCtlTimeVal";
            this.mCtlTimeVal.ShowUpDown = true;
            this.mCtlTimeVal.Size = new System.Drawing.Size(65, 22);
            this.mCtlTimeVal.TabIndex = 4;
            this.mCtlTimeVal.ValueChanged += new System.EventHandler(this.mCtlTimeVal_ValueChanged);
            // 
            // mCtlTime
            // 
            this.mCtlTime.AutoSize = true;
            this.mCtlTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlTime.Location = new System.Drawing.Point(106, 49);
            this.mCtlTime.Name = "mCtlTime";
            this.mCtlTime.Size = new System.Drawing.Size(50, 17);
            this.mCtlTime.TabIndex = 0;
            this.mCtlTime.Text = "Время";
            // 
            // mCtlWinSumWeekdayVal
            // 
            this.mCtlWinSumWeekdayVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlWinSumWeekdayVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlWinSumWeekdayVal.FormattingEnabled = true;
            this.mCtlWinSumWeekdayVal.Items.AddRange(new object[] {
            "Пн",
            "Вт",
            "Ср",
            "Чт",
            "Пт",
            "Сб",
            "Вс"});
            this.mCtlWinSumWeekdayVal.Location = new System.Drawing.Point(48, 45);
            this.mCtlWinSumWeekdayVal.Name = "mCtlWinSumWeekdayVal";
            this.mCtlWinSumWeekdayVal.Size = new System.Drawing.Size(51, 24);
            this.mCtlWinSumWeekdayVal.TabIndex = 3;
            this.mCtlWinSumWeekdayVal.SelectedIndexChanged += new System.EventHandler(this.mCtlWinSumWeekdayVal_SelectedIndexChanged);
            // 
            // mCtlWeekVal
            // 
            this.mCtlWeekVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlWeekVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlWeekVal.FormattingEnabled = true;
            this.mCtlWeekVal.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "Последняя"});
            this.mCtlWeekVal.Location = new System.Drawing.Point(111, 18);
            this.mCtlWeekVal.Name = "mCtlWeekVal";
            this.mCtlWeekVal.Size = new System.Drawing.Size(106, 24);
            this.mCtlWeekVal.TabIndex = 2;
            this.mCtlWeekVal.SelectedIndexChanged += new System.EventHandler(this.mCtlWeekVal_SelectedIndexChanged);
            // 
            // mCtlMonthVal
            // 
            this.mCtlMonthVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlMonthVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlMonthVal.FormattingEnabled = true;
            this.mCtlMonthVal.Items.AddRange(new object[] {
            "Январь",
            "Февраль",
            "Март",
            "Апрель",
            "Май",
            "Июнь",
            "Июль",
            "Август",
            "Сентябрь",
            "Октябрь",
            "Ноябрь",
            "Декабрь"});
            this.mCtlMonthVal.Location = new System.Drawing.Point(0, 18);
            this.mCtlMonthVal.Name = "mCtlMonthVal";
            this.mCtlMonthVal.Size = new System.Drawing.Size(99, 24);
            this.mCtlMonthVal.TabIndex = 1;
            this.mCtlMonthVal.SelectedIndexChanged += new System.EventHandler(this.mCtlMonthVal_SelectedIndexChanged);
            // 
            // mCtlMonth
            // 
            this.mCtlMonth.AutoSize = true;
            this.mCtlMonth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlMonth.Location = new System.Drawing.Point(0, 0);
            this.mCtlMonth.Name = "mCtlMonth";
            this.mCtlMonth.Size = new System.Drawing.Size(50, 17);
            this.mCtlMonth.TabIndex = 0;
            this.mCtlMonth.Text = "Месяц";
            // 
            // mCtlTzOffsetVal
            // 
            this.mCtlTzOffsetVal.Location = new System.Drawing.Point(108, 71);
            this.mCtlTzOffsetVal.Model = defaultModel1;
            this.mCtlTzOffsetVal.Name = "mCtlTzOffsetVal";
            this.mCtlTzOffsetVal.Size = new System.Drawing.Size(109, 25);
            this.mCtlTzOffsetVal.TabIndex = 5;
            this.mCtlTzOffsetVal.Value = 0;
            this.mCtlTzOffsetVal.ValueChanged += new UpDown.ValueChangedDelegate(this.mCtlTzOffsetVal_ValueChanged);
            // 
            // WinSumTime
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mCtlTzOffsetVal);
            this.Controls.Add(this.mCtlTzOffset);
            this.Controls.Add(this.mCtlWeekday);
            this.Controls.Add(this.mCtlWeek);
            this.Controls.Add(this.mCtlTimeVal);
            this.Controls.Add(this.mCtlTime);
            this.Controls.Add(this.mCtlWinSumWeekdayVal);
            this.Controls.Add(this.mCtlWeekVal);
            this.Controls.Add(this.mCtlMonthVal);
            this.Controls.Add(this.mCtlMonth);
            this.Name = "WinSumTime";
            this.Size = new System.Drawing.Size(220, 100);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mCtlTzOffset;
        private System.Windows.Forms.Label mCtlWeekday;
        private System.Windows.Forms.Label mCtlWeek;
        private System.Windows.Forms.DateTimePicker mCtlTimeVal;
        private System.Windows.Forms.Label mCtlTime;
        private Custom_UC.ColorComboBox mCtlWinSumWeekdayVal;
        private Custom_UC.ColorComboBox mCtlWeekVal;
        private Custom_UC.ColorComboBox mCtlMonthVal;
        private System.Windows.Forms.Label mCtlMonth;
        private UpDown mCtlTzOffsetVal;
    }
}
