namespace brilavio
{
    partial class Form_Archive
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.mCtlIntervalBeg = new System.Windows.Forms.DateTimePicker();
            this.mCtlIntervalEnd = new System.Windows.Forms.DateTimePicker();
            this.mCtlIntervalBegLbl = new System.Windows.Forms.Label();
            this.mCtlIntervalEndLbl = new System.Windows.Forms.Label();
            this.mCtlApply = new System.Windows.Forms.Button();
            this.mCtlMarkRecord = new System.Windows.Forms.CheckBox();
            this.mCtlIntervalGroup = new System.Windows.Forms.GroupBox();
            this.mCtlNoInterval = new System.Windows.Forms.CheckBox();
            this.mCtlWriteToDB = new System.Windows.Forms.CheckBox();
            this.mCtlReadAll = new System.Windows.Forms.CheckBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.mCtlCancel = new System.Windows.Forms.Button();
            this.mCtlIntervalGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlIntervalBeg
            // 
            this.mCtlIntervalBeg.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.mCtlIntervalBeg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.mCtlIntervalBeg.Location = new System.Drawing.Point(144, 22);
            this.mCtlIntervalBeg.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlIntervalBeg.Name = "mCtlIntervalBeg";
            this.mCtlIntervalBeg.Size = new System.Drawing.Size(181, 22);
            this.mCtlIntervalBeg.TabIndex = 3;
            // 
            // mCtlIntervalEnd
            // 
            this.mCtlIntervalEnd.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.mCtlIntervalEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.mCtlIntervalEnd.Location = new System.Drawing.Point(144, 54);
            this.mCtlIntervalEnd.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlIntervalEnd.Name = "mCtlIntervalEnd";
            this.mCtlIntervalEnd.Size = new System.Drawing.Size(181, 22);
            this.mCtlIntervalEnd.TabIndex = 4;
            // 
            // mCtlIntervalBegLbl
            // 
            this.mCtlIntervalBegLbl.AutoSize = true;
            this.mCtlIntervalBegLbl.Location = new System.Drawing.Point(8, 26);
            this.mCtlIntervalBegLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlIntervalBegLbl.Name = "mCtlIntervalBegLbl";
            this.mCtlIntervalBegLbl.Size = new System.Drawing.Size(132, 17);
            this.mCtlIntervalBegLbl.TabIndex = 0;
            this.mCtlIntervalBegLbl.Text = "Начало интервала";
            // 
            // mCtlIntervalEndLbl
            // 
            this.mCtlIntervalEndLbl.AutoSize = true;
            this.mCtlIntervalEndLbl.Location = new System.Drawing.Point(8, 58);
            this.mCtlIntervalEndLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlIntervalEndLbl.Name = "mCtlIntervalEndLbl";
            this.mCtlIntervalEndLbl.Size = new System.Drawing.Size(123, 17);
            this.mCtlIntervalEndLbl.TabIndex = 0;
            this.mCtlIntervalEndLbl.Text = "Конец интервала";
            // 
            // mCtlApply
            // 
            this.mCtlApply.Location = new System.Drawing.Point(20, 230);
            this.mCtlApply.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlApply.Name = "mCtlApply";
            this.mCtlApply.Size = new System.Drawing.Size(100, 28);
            this.mCtlApply.TabIndex = 8;
            this.mCtlApply.Text = "Прочитать";
            this.mCtlApply.UseVisualStyleBackColor = true;
            this.mCtlApply.Click += new System.EventHandler(this.mCtlApply_Click);
            // 
            // mCtlMarkRecord
            // 
            this.mCtlMarkRecord.AutoSize = true;
            this.mCtlMarkRecord.Location = new System.Drawing.Point(20, 172);
            this.mCtlMarkRecord.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlMarkRecord.Name = "mCtlMarkRecord";
            this.mCtlMarkRecord.Size = new System.Drawing.Size(213, 21);
            this.mCtlMarkRecord.TabIndex = 6;
            this.mCtlMarkRecord.Text = "Пометить как прочитанные";
            this.mCtlMarkRecord.UseVisualStyleBackColor = true;
            // 
            // mCtlIntervalGroup
            // 
            this.mCtlIntervalGroup.Controls.Add(this.mCtlIntervalBegLbl);
            this.mCtlIntervalGroup.Controls.Add(this.mCtlIntervalEndLbl);
            this.mCtlIntervalGroup.Controls.Add(this.mCtlIntervalBeg);
            this.mCtlIntervalGroup.Controls.Add(this.mCtlIntervalEnd);
            this.mCtlIntervalGroup.Location = new System.Drawing.Point(8, 46);
            this.mCtlIntervalGroup.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlIntervalGroup.Name = "mCtlIntervalGroup";
            this.mCtlIntervalGroup.Padding = new System.Windows.Forms.Padding(4);
            this.mCtlIntervalGroup.Size = new System.Drawing.Size(335, 86);
            this.mCtlIntervalGroup.TabIndex = 2;
            this.mCtlIntervalGroup.TabStop = false;
            // 
            // mCtlNoInterval
            // 
            this.mCtlNoInterval.AutoSize = true;
            this.mCtlNoInterval.Location = new System.Drawing.Point(20, 43);
            this.mCtlNoInterval.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlNoInterval.Name = "mCtlNoInterval";
            this.mCtlNoInterval.Size = new System.Drawing.Size(102, 21);
            this.mCtlNoInterval.TabIndex = 1;
            this.mCtlNoInterval.Text = "Весь архив";
            this.mCtlNoInterval.UseVisualStyleBackColor = true;
            this.mCtlNoInterval.CheckedChanged += new System.EventHandler(this.mCtlNoInterval_CheckedChanged);
            // 
            // mCtlWriteToDB
            // 
            this.mCtlWriteToDB.AutoSize = true;
            this.mCtlWriteToDB.Enabled = false;
            this.mCtlWriteToDB.Location = new System.Drawing.Point(20, 201);
            this.mCtlWriteToDB.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlWriteToDB.Name = "mCtlWriteToDB";
            this.mCtlWriteToDB.Size = new System.Drawing.Size(189, 21);
            this.mCtlWriteToDB.TabIndex = 7;
            this.mCtlWriteToDB.Text = "Записать в базу данных";
            this.mCtlWriteToDB.UseVisualStyleBackColor = true;
            // 
            // mCtlReadAll
            // 
            this.mCtlReadAll.AutoSize = true;
            this.mCtlReadAll.Location = new System.Drawing.Point(20, 144);
            this.mCtlReadAll.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlReadAll.Name = "mCtlReadAll";
            this.mCtlReadAll.Size = new System.Drawing.Size(198, 21);
            this.mCtlReadAll.TabIndex = 5;
            this.mCtlReadAll.Text = "Читать уже прочитанные";
            this.mCtlReadAll.UseVisualStyleBackColor = true;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(6, 10);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(196, 17);
            this.lblCaption.TabIndex = 9;
            this.lblCaption.Text = "Параметры выгрузки архива";
            // 
            // mCtlCancel
            // 
            this.mCtlCancel.Location = new System.Drawing.Point(229, 230);
            this.mCtlCancel.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlCancel.Name = "mCtlCancel";
            this.mCtlCancel.Size = new System.Drawing.Size(100, 28);
            this.mCtlCancel.TabIndex = 10;
            this.mCtlCancel.Text = "Отменить";
            this.mCtlCancel.UseVisualStyleBackColor = true;
            this.mCtlCancel.Click += new System.EventHandler(this.mCtlCancel_Click);
            // 
            // Form_Archive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 273);
            this.Controls.Add(this.mCtlCancel);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.mCtlReadAll);
            this.Controls.Add(this.mCtlWriteToDB);
            this.Controls.Add(this.mCtlMarkRecord);
            this.Controls.Add(this.mCtlNoInterval);
            this.Controls.Add(this.mCtlIntervalGroup);
            this.Controls.Add(this.mCtlApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Archive";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Параметры выгрузки архива";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Archive_FormClosing);
            this.Load += new System.EventHandler(this.Form_Archive_Load);
            this.mCtlIntervalGroup.ResumeLayout(false);
            this.mCtlIntervalGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
