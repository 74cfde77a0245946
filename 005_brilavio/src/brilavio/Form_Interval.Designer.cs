namespace brilavio
{
    partial class Form_Interval
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть освобожден; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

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
            this.mCtlIntervalGroup = new System.Windows.Forms.GroupBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.mCtlCancel = new System.Windows.Forms.Button();
            this.mCtlIntervalGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlIntervalBeg
            // 
            this.mCtlIntervalBeg.CustomFormat = "dd.MM.yyyy HH:mm";
            this.mCtlIntervalBeg.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.mCtlIntervalBeg.Location = new System.Drawing.Point(144, 14);
            this.mCtlIntervalBeg.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlIntervalBeg.MinDate = new System.DateTime(1754, 1, 1, 0, 0, 0, 0);
            this.mCtlIntervalBeg.Name = "mCtlIntervalBeg";
            this.mCtlIntervalBeg.Size = new System.Drawing.Size(181, 22);
            this.mCtlIntervalBeg.TabIndex = 3;
            // 
            // mCtlIntervalEnd
            // 
            this.mCtlIntervalEnd.CustomFormat = "dd.MM.yyyy HH:mm";
            this.mCtlIntervalEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.mCtlIntervalEnd.Location = new System.Drawing.Point(144, 46);
            this.mCtlIntervalEnd.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlIntervalEnd.MinDate = new System.DateTime(1754, 1, 1, 0, 0, 0, 0);
            this.mCtlIntervalEnd.Name = "mCtlIntervalEnd";
            this.mCtlIntervalEnd.Size = new System.Drawing.Size(181, 22);
            this.mCtlIntervalEnd.TabIndex = 4;
            // 
            // mCtlIntervalBegLbl
            // 
            this.mCtlIntervalBegLbl.AutoSize = true;
            this.mCtlIntervalBegLbl.Location = new System.Drawing.Point(8, 18);
            this.mCtlIntervalBegLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlIntervalBegLbl.Name = "mCtlIntervalBegLbl";
            this.mCtlIntervalBegLbl.Size = new System.Drawing.Size(132, 17);
            this.mCtlIntervalBegLbl.TabIndex = 0;
            this.mCtlIntervalBegLbl.Text = "Начало интервала";
            // 
            // mCtlIntervalEndLbl
            // 
            this.mCtlIntervalEndLbl.AutoSize = true;
            this.mCtlIntervalEndLbl.Location = new System.Drawing.Point(8, 50);
            this.mCtlIntervalEndLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlIntervalEndLbl.Name = "mCtlIntervalEndLbl";
            this.mCtlIntervalEndLbl.Size = new System.Drawing.Size(123, 17);
            this.mCtlIntervalEndLbl.TabIndex = 0;
            this.mCtlIntervalEndLbl.Text = "Конец интервала";
            // 
            // mCtlApply
            // 
            this.mCtlApply.Location = new System.Drawing.Point(20, 114);
            this.mCtlApply.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlApply.Name = "mCtlApply";
            this.mCtlApply.Size = new System.Drawing.Size(100, 28);
            this.mCtlApply.TabIndex = 8;
            this.mCtlApply.Text = "Продолжить";
            this.mCtlApply.UseVisualStyleBackColor = true;
            this.mCtlApply.Click += new System.EventHandler(this.mCtlApply_Click);
            // 
            // mCtlIntervalGroup
            // 
            this.mCtlIntervalGroup.Controls.Add(this.mCtlIntervalBegLbl);
            this.mCtlIntervalGroup.Controls.Add(this.mCtlIntervalEndLbl);
            this.mCtlIntervalGroup.Controls.Add(this.mCtlIntervalBeg);
            this.mCtlIntervalGroup.Controls.Add(this.mCtlIntervalEnd);
            this.mCtlIntervalGroup.Location = new System.Drawing.Point(8, 34);
            this.mCtlIntervalGroup.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlIntervalGroup.Name = "mCtlIntervalGroup";
            this.mCtlIntervalGroup.Padding = new System.Windows.Forms.Padding(4);
            this.mCtlIntervalGroup.Size = new System.Drawing.Size(335, 72);
            this.mCtlIntervalGroup.TabIndex = 2;
            this.mCtlIntervalGroup.TabStop = false;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(6, 10);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(245, 17);
            this.lblCaption.TabIndex = 9;
            this.lblCaption.Text = "Выберите период удаления данных";
            // 
            // mCtlCancel
            // 
            this.mCtlCancel.Location = new System.Drawing.Point(229, 114);
            this.mCtlCancel.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlCancel.Name = "mCtlCancel";
            this.mCtlCancel.Size = new System.Drawing.Size(100, 28);
            this.mCtlCancel.TabIndex = 10;
            this.mCtlCancel.Text = "Отменить";
            this.mCtlCancel.UseVisualStyleBackColor = true;
            this.mCtlCancel.Click += new System.EventHandler(this.mCtlCancel_Click);
            // 
            // Form_Interval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(349, 149);
            this.Controls.Add(this.mCtlCancel);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.mCtlIntervalGroup);
            this.Controls.Add(this.mCtlApply);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Interval";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выберите период удаления данных";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Interval_FormClosing);
            this.Load += new System.EventHandler(this.Form_Interval_Load);
            this.mCtlIntervalGroup.ResumeLayout(false);
            this.mCtlIntervalGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DateTimePicker mCtlIntervalBeg;
        private System.Windows.Forms.DateTimePicker mCtlIntervalEnd;
        private System.Windows.Forms.Label mCtlIntervalBegLbl;
        private System.Windows.Forms.Label mCtlIntervalEndLbl;
        private System.Windows.Forms.Button mCtlApply;
        private System.Windows.Forms.GroupBox mCtlIntervalGroup;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button mCtlCancel;
    }
}
