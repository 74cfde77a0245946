namespace brilavio
{
    partial class Form_Filter
    {
        private System.Windows.Forms.CheckBox cbFilterNameLogger;
        private System.Windows.Forms.CheckBox cbFilterIdLogger;
        private System.Windows.Forms.CheckBox cbFilterGroupLogger;
        private System.Windows.Forms.CheckBox cbFilterDescLogger;
        private System.Windows.Forms.CheckBox cbFilterSoftVersionLogger;

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox cbFilterLoggerType;
        private System.Windows.Forms.CheckBox cbFilterModemType;
        private System.Windows.Forms.CheckBox cbFilterCfgOk;
        private System.Windows.Forms.CheckBox cbFilterCfgChanged;
        private System.Windows.Forms.CheckBox cbFilterCfgSended;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.CheckBox cbFilterTemplateLoggerType;
        private System.Windows.Forms.CheckBox cbFilterTemplateModemType;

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
            this.cbFilterNameLogger = new System.Windows.Forms.CheckBox();
            this.cbFilterIdLogger = new System.Windows.Forms.CheckBox();
            this.cbFilterGroupLogger = new System.Windows.Forms.CheckBox();
            this.cbFilterDescLogger = new System.Windows.Forms.CheckBox();
            this.cbFilterSoftVersionLogger = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbFilterLoggerType = new System.Windows.Forms.CheckBox();
            this.cbFilterModemType = new System.Windows.Forms.CheckBox();
            this.cbFilterCfgOk = new System.Windows.Forms.CheckBox();
            this.cbFilterCfgChanged = new System.Windows.Forms.CheckBox();
            this.cbFilterCfgSended = new System.Windows.Forms.CheckBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.cbFilterTemplateLoggerType = new System.Windows.Forms.CheckBox();
            this.cbFilterTemplateModemType = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cbFilterNameLogger
            // 
            this.cbFilterNameLogger.AutoSize = true;
            this.cbFilterNameLogger.Location = new System.Drawing.Point(27, 43);
            this.cbFilterNameLogger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFilterNameLogger.Name = "cbFilterNameLogger";
            this.cbFilterNameLogger.Size = new System.Drawing.Size(55, 21);
            this.cbFilterNameLogger.TabIndex = 0;
            this.cbFilterNameLogger.Text = "имя";
            this.cbFilterNameLogger.UseVisualStyleBackColor = true;
            // 
            // cbFilterIdLogger
            // 
            this.cbFilterIdLogger.AutoSize = true;
            this.cbFilterIdLogger.Location = new System.Drawing.Point(27, 70);
            this.cbFilterIdLogger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFilterIdLogger.Name = "cbFilterIdLogger";
            this.cbFilterIdLogger.Size = new System.Drawing.Size(161, 21);
            this.cbFilterIdLogger.TabIndex = 1;
            this.cbFilterIdLogger.Text = "идентификатор (ID)";
            this.cbFilterIdLogger.UseVisualStyleBackColor = true;
            // 
            // cbFilterGroupLogger
            // 
            this.cbFilterGroupLogger.AutoSize = true;
            this.cbFilterGroupLogger.Location = new System.Drawing.Point(27, 124);
            this.cbFilterGroupLogger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFilterGroupLogger.Name = "cbFilterGroupLogger";
            this.cbFilterGroupLogger.Size = new System.Drawing.Size(74, 21);
            this.cbFilterGroupLogger.TabIndex = 2;
            this.cbFilterGroupLogger.Text = "группа";
            this.cbFilterGroupLogger.UseVisualStyleBackColor = true;
            // 
            // cbFilterDescLogger
            // 
            this.cbFilterDescLogger.AutoSize = true;
            this.cbFilterDescLogger.Location = new System.Drawing.Point(27, 97);
            this.cbFilterDescLogger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFilterDescLogger.Name = "cbFilterDescLogger";
            this.cbFilterDescLogger.Size = new System.Drawing.Size(93, 21);
            this.cbFilterDescLogger.TabIndex = 3;
            this.cbFilterDescLogger.Text = "описание";
            this.cbFilterDescLogger.UseVisualStyleBackColor = true;
            // 
            // cbFilterSoftVersionLogger
            // 
            this.cbFilterSoftVersionLogger.AutoSize = true;
            this.cbFilterSoftVersionLogger.Location = new System.Drawing.Point(237, 43);
            this.cbFilterSoftVersionLogger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFilterSoftVersionLogger.Name = "cbFilterSoftVersionLogger";
            this.cbFilterSoftVersionLogger.Size = new System.Drawing.Size(101, 21);
            this.cbFilterSoftVersionLogger.TabIndex = 4;
            this.cbFilterSoftVersionLogger.Text = "версия ПО";
            this.cbFilterSoftVersionLogger.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(25, 277);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(109, 34);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(435, 277);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(109, 34);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Отменить";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(235, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 51);
            this.label1.TabIndex = 7;
            this.label1.Text = "Допустимы условия \r\n(< > != = >= <=)\r\nПример:  !=38";
            // 
            // cbFilterLoggerType
            // 
            this.cbFilterLoggerType.AutoSize = true;
            this.cbFilterLoggerType.Location = new System.Drawing.Point(27, 151);
            this.cbFilterLoggerType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFilterLoggerType.Name = "cbFilterLoggerType";
            this.cbFilterLoggerType.Size = new System.Drawing.Size(72, 21);
            this.cbFilterLoggerType.TabIndex = 8;
            this.cbFilterLoggerType.Text = "логгер";
            this.cbFilterLoggerType.UseVisualStyleBackColor = true;
            // 
            // cbFilterModemType
            // 
            this.cbFilterModemType.AutoSize = true;
            this.cbFilterModemType.Location = new System.Drawing.Point(27, 177);
            this.cbFilterModemType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFilterModemType.Name = "cbFilterModemType";
            this.cbFilterModemType.Size = new System.Drawing.Size(72, 21);
            this.cbFilterModemType.TabIndex = 9;
            this.cbFilterModemType.Text = "модем";
            this.cbFilterModemType.UseVisualStyleBackColor = true;
            // 
            // cbFilterCfgOk
            // 
            this.cbFilterCfgOk.AutoSize = true;
            this.cbFilterCfgOk.Location = new System.Drawing.Point(237, 124);
            this.cbFilterCfgOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFilterCfgOk.Name = "cbFilterCfgOk";
            this.cbFilterCfgOk.Size = new System.Drawing.Size(183, 21);
            this.cbFilterCfgOk.TabIndex = 10;
            this.cbFilterCfgOk.Text = "конфигурация принята";
            this.cbFilterCfgOk.UseVisualStyleBackColor = true;
            this.cbFilterCfgOk.CheckedChanged += new System.EventHandler(this.cbFilterCfgOk_CheckedChanged);
            // 
            // cbFilterCfgChanged
            // 
            this.cbFilterCfgChanged.AutoSize = true;
            this.cbFilterCfgChanged.Location = new System.Drawing.Point(237, 151);
            this.cbFilterCfgChanged.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFilterCfgChanged.Name = "cbFilterCfgChanged";
            this.cbFilterCfgChanged.Size = new System.Drawing.Size(192, 21);
            this.cbFilterCfgChanged.TabIndex = 11;
            this.cbFilterCfgChanged.Text = "конфигурация изменена";
            this.cbFilterCfgChanged.UseVisualStyleBackColor = true;
            this.cbFilterCfgChanged.CheckedChanged += new System.EventHandler(this.cbFilterCfgChanged_CheckedChanged);
            // 
            // cbFilterCfgSended
            // 
            this.cbFilterCfgSended.AutoSize = true;
            this.cbFilterCfgSended.Location = new System.Drawing.Point(237, 177);
            this.cbFilterCfgSended.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFilterCfgSended.Name = "cbFilterCfgSended";
            this.cbFilterCfgSended.Size = new System.Drawing.Size(192, 21);
            this.cbFilterCfgSended.TabIndex = 12;
            this.cbFilterCfgSended.Text = "конфигурация передана";
            this.cbFilterCfgSended.UseVisualStyleBackColor = true;
            this.cbFilterCfgSended.CheckedChanged += new System.EventHandler(this.cbFilterCfgSended_CheckedChanged);
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(8, 12);
            this.lblCaption.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(59, 17);
            this.lblCaption.TabIndex = 13;
            this.lblCaption.Text = "Фильтр";
            // 
            // cbFilterTemplateLoggerType
            // 
            this.cbFilterTemplateLoggerType.AutoSize = true;
            this.cbFilterTemplateLoggerType.Location = new System.Drawing.Point(27, 203);
            this.cbFilterTemplateLoggerType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFilterTemplateLoggerType.Name = "cbFilterTemplateLoggerType";
            this.cbFilterTemplateLoggerType.Size = new System.Drawing.Size(170, 21);
            this.cbFilterTemplateLoggerType.TabIndex = 14;
            this.cbFilterTemplateLoggerType.Text = "шаблон для логгеров";
            this.cbFilterTemplateLoggerType.UseVisualStyleBackColor = true;
            // 
            // cbFilterTemplateModemType
            // 
            this.cbFilterTemplateModemType.AutoSize = true;
            this.cbFilterTemplateModemType.Location = new System.Drawing.Point(27, 229);
            this.cbFilterTemplateModemType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbFilterTemplateModemType.Name = "cbFilterTemplateModemType";
            this.cbFilterTemplateModemType.Size = new System.Drawing.Size(170, 21);
            this.cbFilterTemplateModemType.TabIndex = 15;
            this.cbFilterTemplateModemType.Text = "шаблон для модемов";
            this.cbFilterTemplateModemType.UseVisualStyleBackColor = true;
            // 
            // Form_Filter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 328);
            this.Controls.Add(this.cbFilterTemplateModemType);
            this.Controls.Add(this.cbFilterTemplateLoggerType);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.cbFilterCfgSended);
            this.Controls.Add(this.cbFilterCfgChanged);
            this.Controls.Add(this.cbFilterCfgOk);
            this.Controls.Add(this.cbFilterModemType);
            this.Controls.Add(this.cbFilterLoggerType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbFilterSoftVersionLogger);
            this.Controls.Add(this.cbFilterDescLogger);
            this.Controls.Add(this.cbFilterGroupLogger);
            this.Controls.Add(this.cbFilterIdLogger);
            this.Controls.Add(this.cbFilterNameLogger);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Filter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Фильтр";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Filter_FormClosed);
            this.Load += new System.EventHandler(this.Form_Filter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
