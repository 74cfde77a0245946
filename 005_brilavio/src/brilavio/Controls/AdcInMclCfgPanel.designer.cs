namespace brilavio.Controls
{
    partial class AdcInMclCfgPanel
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

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mCtlChange = new System.Windows.Forms.GroupBox();
            this.mCtlChangeMoreMsg = new PlaceHolderTextBox();
            this.mCtlChangeLessMsg = new PlaceHolderTextBox();
            this.mCtlChangeIncEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlChangeDecEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlChangeCommitHowVal = new JCS.ToggleSwitch();
            this.mCtlChangeMoreVal = new MaskedTextBox.MaskedTextBox();
            this.mCtlChangeLessVal = new MaskedTextBox.MaskedTextBox();
            this.mCtlConsumption = new System.Windows.Forms.GroupBox();
            this.mCtlConsLessVal = new Custom_UC.NumericTextBox();
            this.mCtlConsMoreMsg = new PlaceHolderTextBox();
            this.mCtlConsLessMsg = new PlaceHolderTextBox();
            this.mCtlConsMoreEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlConsLessEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlConsCommitHowVal = new JCS.ToggleSwitch();
            this.mCtlConsMoreVal = new Custom_UC.NumericTextBox();
            this.mCtlPanel = new System.Windows.Forms.Panel();
            this.mCtlMinMaxPanel = new System.Windows.Forms.Panel();
            this.mCtlValueRangeDelim = new System.Windows.Forms.Label();
            this.mCtlMaxValue = new MaskedTextBox.MaskedTextBox();
            this.mCtlMinValue = new MaskedTextBox.MaskedTextBox();
            this.mCtlValue = new System.Windows.Forms.Label();
            this.mCtlMeasurerPanel = new System.Windows.Forms.Panel();
            this.mCtlMeasurer = new System.Windows.Forms.Label();
            this.mCtlMeasurerVal = new Custom_UC.ColorComboBox();
            this.mCtlDevicePanel = new System.Windows.Forms.Panel();
            this.mCtlDevice = new System.Windows.Forms.Label();
            this.mCtlDeviceVal = new Custom_UC.ColorComboBox();
            this.mCtlUnitVal = new Custom_UC.ColorComboBox();
            this.mCtlSignalPanel = new System.Windows.Forms.Panel();
            this.mCtlSignalVal = new Custom_UC.ColorComboBox();
            this.mCtlSignal = new System.Windows.Forms.Label();
            this.mCtlArchivePanel = new System.Windows.Forms.Panel();
            this.mCtlArchiveVal = new Custom_UC.ColorComboBox();
            this.mCtlArchive = new System.Windows.Forms.Label();
            this.mCtlChannelNameVal = new PlaceHolderTextBox();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.AdcInMclCfgCaptionPanel = new System.Windows.Forms.Panel();
            this.mCtlOnOfVal = new System.Windows.Forms.CheckBox();
            this.mCtlChange.SuspendLayout();
            this.mCtlConsumption.SuspendLayout();
            this.mCtlPanel.SuspendLayout();
            this.mCtlMinMaxPanel.SuspendLayout();
            this.mCtlMeasurerPanel.SuspendLayout();
            this.mCtlDevicePanel.SuspendLayout();
            this.mCtlSignalPanel.SuspendLayout();
            this.mCtlArchivePanel.SuspendLayout();
            this.AdcInMclCfgCaptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlChange
            // 
            this.mCtlChange.Controls.Add(this.mCtlChangeMoreMsg);
            this.mCtlChange.Controls.Add(this.mCtlChangeLessMsg);
            this.mCtlChange.Controls.Add(this.mCtlChangeIncEnabled);
            this.mCtlChange.Controls.Add(this.mCtlChangeDecEnabled);
            this.mCtlChange.Controls.Add(this.mCtlChangeCommitHowVal);
            this.mCtlChange.Controls.Add(this.mCtlChangeMoreVal);
            this.mCtlChange.Controls.Add(this.mCtlChangeLessVal);
            this.mCtlChange.Location = new System.Drawing.Point(4, 345);
            this.mCtlChange.Name = "mCtlChange";
            this.mCtlChange.Size = new System.Drawing.Size(523, 98);
            this.mCtlChange.TabIndex = 20;
            this.mCtlChange.TabStop = false;
            this.mCtlChange.Text = "Контроль уставок MAX изменения";
            // 
            // mCtlChangeMoreMsg
            // 
            this.mCtlChangeMoreMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlChangeMoreMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChangeMoreMsg.Location = new System.Drawing.Point(268, 54);
            this.mCtlChangeMoreMsg.MaxLength = 256;
            this.mCtlChangeMoreMsg.Multiline = true;
            this.mCtlChangeMoreMsg.Name = "mCtlChangeMoreMsg";
            this.mCtlChangeMoreMsg.PlaceHolderText = "Сообщение";
            this.mCtlChangeMoreMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlChangeMoreMsg.Size = new System.Drawing.Size(249, 40);
            this.mCtlChangeMoreMsg.TabIndex = 31;
            this.mCtlChangeMoreMsg.Text = "Сообщение";
            this.mCtlChangeMoreMsg.Value = "";
            // 
            // mCtlChangeLessMsg
            // 
            this.mCtlChangeLessMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlChangeLessMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChangeLessMsg.Location = new System.Drawing.Point(6, 54);
            this.mCtlChangeLessMsg.MaxLength = 256;
            this.mCtlChangeLessMsg.Multiline = true;
            this.mCtlChangeLessMsg.Name = "mCtlChangeLessMsg";
            this.mCtlChangeLessMsg.PlaceHolderText = "Сообщение";
            this.mCtlChangeLessMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlChangeLessMsg.Size = new System.Drawing.Size(249, 40);
            this.mCtlChangeLessMsg.TabIndex = 30;
            this.mCtlChangeLessMsg.Text = "Сообщение";
            this.mCtlChangeLessMsg.Value = "";
            // 
            // mCtlChangeIncEnabled
            // 
            this.mCtlChangeIncEnabled.AutoSize = true;
            this.mCtlChangeIncEnabled.Location = new System.Drawing.Point(268, 29);
            this.mCtlChangeIncEnabled.Name = "mCtlChangeIncEnabled";
            this.mCtlChangeIncEnabled.Size = new System.Drawing.Size(110, 21);
            this.mCtlChangeIncEnabled.TabIndex = 23;
            this.mCtlChangeIncEnabled.Text = "Увеличение";
            this.mCtlChangeIncEnabled.UseVisualStyleBackColor = true;
            this.mCtlChangeIncEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlChangeDecEnabled
            // 
            this.mCtlChangeDecEnabled.AutoSize = true;
            this.mCtlChangeDecEnabled.Location = new System.Drawing.Point(6, 29);
            this.mCtlChangeDecEnabled.Name = "mCtlChangeDecEnabled";
            this.mCtlChangeDecEnabled.Size = new System.Drawing.Size(114, 21);
            this.mCtlChangeDecEnabled.TabIndex = 21;
            this.mCtlChangeDecEnabled.Text = "Уменьшение";
            this.mCtlChangeDecEnabled.UseVisualStyleBackColor = true;
            this.mCtlChangeDecEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlChangeCommitHowVal
            // 
            this.mCtlChangeCommitHowVal.Location = new System.Drawing.Point(429, 0);
            this.mCtlChangeCommitHowVal.Name = "mCtlChangeCommitHowVal";
            this.mCtlChangeCommitHowVal.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlChangeCommitHowVal.OffText = "Событие";
            this.mCtlChangeCommitHowVal.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlChangeCommitHowVal.OnText = "Авария";
            this.mCtlChangeCommitHowVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlChangeCommitHowVal.TabIndex = 25;
            this.mCtlChangeCommitHowVal.Visible = false;
            // 
            // mCtlChangeMoreVal
            // 
            this.mCtlChangeMoreVal.BackColor = System.Drawing.Color.LightGray;
            this.mCtlChangeMoreVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlChangeMoreVal.Fractional = ((uint)(2u));
            this.mCtlChangeMoreVal.Integral = ((uint)(6u));
            this.mCtlChangeMoreVal.Location = new System.Drawing.Point(429, 28);
            this.mCtlChangeMoreVal.Masked = MaskedTextBox.Mask.Decimal;
            this.mCtlChangeMoreVal.Max = 999999F;
            this.mCtlChangeMoreVal.Min = 0F;
            this.mCtlChangeMoreVal.Name = "mCtlChangeMoreVal";
            this.mCtlChangeMoreVal.Negative = false;
            this.mCtlChangeMoreVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlChangeMoreVal.TabIndex = 24;
            this.mCtlChangeMoreVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mCtlChangeLessVal
            // 
            this.mCtlChangeLessVal.BackColor = System.Drawing.Color.LightGray;
            this.mCtlChangeLessVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlChangeLessVal.Fractional = ((uint)(2u));
            this.mCtlChangeLessVal.Integral = ((uint)(6u));
            this.mCtlChangeLessVal.Location = new System.Drawing.Point(167, 28);
            this.mCtlChangeLessVal.Masked = MaskedTextBox.Mask.Decimal;
            this.mCtlChangeLessVal.Max = 999999F;
            this.mCtlChangeLessVal.Min = 0F;
            this.mCtlChangeLessVal.Name = "mCtlChangeLessVal";
            this.mCtlChangeLessVal.Negative = false;
            this.mCtlChangeLessVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlChangeLessVal.TabIndex = 22;
            this.mCtlChangeLessVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mCtlConsumption
            // 
            this.mCtlConsumption.Controls.Add(this.mCtlConsLessVal);
            this.mCtlConsumption.Controls.Add(this.mCtlConsMoreMsg);
            this.mCtlConsumption.Controls.Add(this.mCtlConsLessMsg);
            this.mCtlConsumption.Controls.Add(this.mCtlConsMoreEnabled);
            this.mCtlConsumption.Controls.Add(this.mCtlConsLessEnabled);
            this.mCtlConsumption.Controls.Add(this.mCtlConsCommitHowVal);
            this.mCtlConsumption.Controls.Add(this.mCtlConsMoreVal);
            this.mCtlConsumption.Location = new System.Drawing.Point(4, 232);
            this.mCtlConsumption.Name = "mCtlConsumption";
            this.mCtlConsumption.Size = new System.Drawing.Size(523, 103);
            this.mCtlConsumption.TabIndex = 10;
            this.mCtlConsumption.TabStop = false;
            this.mCtlConsumption.Text = "Контроль уставок";
            // 
            // mCtlConsLessVal
            // 
            this.mCtlConsLessVal.BackColor = System.Drawing.Color.White;
            this.mCtlConsLessVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlConsLessVal.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlConsLessVal.Fractional = true;
            this.mCtlConsLessVal.Location = new System.Drawing.Point(167, 28);
            this.mCtlConsLessVal.LowerLimit = -1000000D;
            this.mCtlConsLessVal.MaxLength = 10;
            this.mCtlConsLessVal.Name = "mCtlConsLessVal";
            this.mCtlConsLessVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsLessVal.TabIndex = 31;
            this.mCtlConsLessVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlConsLessVal.UpperLimit = 1000000D;
            // 
            // mCtlConsMoreMsg
            // 
            this.mCtlConsMoreMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlConsMoreMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlConsMoreMsg.Location = new System.Drawing.Point(268, 55);
            this.mCtlConsMoreMsg.MaxLength = 256;
            this.mCtlConsMoreMsg.Multiline = true;
            this.mCtlConsMoreMsg.Name = "mCtlConsMoreMsg";
            this.mCtlConsMoreMsg.PlaceHolderText = "Сообщение для пользователя по эл.почте";
            this.mCtlConsMoreMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlConsMoreMsg.Size = new System.Drawing.Size(249, 40);
            this.mCtlConsMoreMsg.TabIndex = 29;
            this.mCtlConsMoreMsg.Text = "Сообщение для пользователя по эл.почте";
            this.mCtlConsMoreMsg.Value = "";
            // 
            // mCtlConsLessMsg
            // 
            this.mCtlConsLessMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlConsLessMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlConsLessMsg.Location = new System.Drawing.Point(6, 55);
            this.mCtlConsLessMsg.MaxLength = 256;
            this.mCtlConsLessMsg.Multiline = true;
            this.mCtlConsLessMsg.Name = "mCtlConsLessMsg";
            this.mCtlConsLessMsg.PlaceHolderText = "Сообщение для пользователя по эл.почте";
            this.mCtlConsLessMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlConsLessMsg.Size = new System.Drawing.Size(249, 40);
            this.mCtlConsLessMsg.TabIndex = 28;
            this.mCtlConsLessMsg.Text = "Сообщение для пользователя по эл.почте";
            this.mCtlConsLessMsg.Value = "";
            // 
            // mCtlConsMoreEnabled
            // 
            this.mCtlConsMoreEnabled.AutoSize = true;
            this.mCtlConsMoreEnabled.Location = new System.Drawing.Point(268, 29);
            this.mCtlConsMoreEnabled.Name = "mCtlConsMoreEnabled";
            this.mCtlConsMoreEnabled.Size = new System.Drawing.Size(55, 21);
            this.mCtlConsMoreEnabled.TabIndex = 13;
            this.mCtlConsMoreEnabled.Text = "max";
            this.mCtlConsMoreEnabled.UseVisualStyleBackColor = true;
            this.mCtlConsMoreEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlConsLessEnabled
            // 
            this.mCtlConsLessEnabled.AutoSize = true;
            this.mCtlConsLessEnabled.Location = new System.Drawing.Point(6, 29);
            this.mCtlConsLessEnabled.Name = "mCtlConsLessEnabled";
            this.mCtlConsLessEnabled.Size = new System.Drawing.Size(52, 21);
            this.mCtlConsLessEnabled.TabIndex = 11;
            this.mCtlConsLessEnabled.Text = "min";
            this.mCtlConsLessEnabled.UseVisualStyleBackColor = true;
            this.mCtlConsLessEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlConsCommitHowVal
            // 
            this.mCtlConsCommitHowVal.Location = new System.Drawing.Point(429, 0);
            this.mCtlConsCommitHowVal.Name = "mCtlConsCommitHowVal";
            this.mCtlConsCommitHowVal.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlConsCommitHowVal.OffText = "Событие";
            this.mCtlConsCommitHowVal.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlConsCommitHowVal.OnText = "Авария";
            this.mCtlConsCommitHowVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsCommitHowVal.TabIndex = 15;
            this.mCtlConsCommitHowVal.Visible = false;
            // 
            // mCtlConsMoreVal
            // 
            this.mCtlConsMoreVal.BackColor = System.Drawing.Color.White;
            this.mCtlConsMoreVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlConsMoreVal.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlConsMoreVal.Fractional = true;
            this.mCtlConsMoreVal.Location = new System.Drawing.Point(429, 28);
            this.mCtlConsMoreVal.LowerLimit = -1000000D;
            this.mCtlConsMoreVal.MaxLength = 10;
            this.mCtlConsMoreVal.Name = "mCtlConsMoreVal";
            this.mCtlConsMoreVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsMoreVal.TabIndex = 14;
            this.mCtlConsMoreVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlConsMoreVal.UpperLimit = 1000000D;
            // 
            // mCtlPanel
            // 
            this.mCtlPanel.Controls.Add(this.mCtlMinMaxPanel);
            this.mCtlPanel.Controls.Add(this.mCtlMeasurerPanel);
            this.mCtlPanel.Controls.Add(this.mCtlDevicePanel);
            this.mCtlPanel.Controls.Add(this.mCtlSignalPanel);
            this.mCtlPanel.Controls.Add(this.mCtlArchivePanel);
            this.mCtlPanel.Controls.Add(this.mCtlChannelNameVal);
            this.mCtlPanel.Controls.Add(this.mCtlConsumption);
            this.mCtlPanel.Controls.Add(this.mCtlChange);
            this.mCtlPanel.Location = new System.Drawing.Point(0, 30);
            this.mCtlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlPanel.Name = "mCtlPanel";
            this.mCtlPanel.Size = new System.Drawing.Size(530, 450);
            this.mCtlPanel.TabIndex = 0;
            // 
            // mCtlMinMaxPanel
            // 
            this.mCtlMinMaxPanel.Controls.Add(this.mCtlValueRangeDelim);
            this.mCtlMinMaxPanel.Controls.Add(this.mCtlMaxValue);
            this.mCtlMinMaxPanel.Controls.Add(this.mCtlMinValue);
            this.mCtlMinMaxPanel.Controls.Add(this.mCtlValue);
            this.mCtlMinMaxPanel.Location = new System.Drawing.Point(91, 180);
            this.mCtlMinMaxPanel.Name = "mCtlMinMaxPanel";
            this.mCtlMinMaxPanel.Size = new System.Drawing.Size(348, 51);
            this.mCtlMinMaxPanel.TabIndex = 37;
            // 
            // mCtlValueRangeDelim
            // 
            this.mCtlValueRangeDelim.AutoSize = true;
            this.mCtlValueRangeDelim.ForeColor = System.Drawing.Color.Gray;
            this.mCtlValueRangeDelim.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlValueRangeDelim.Location = new System.Drawing.Point(206, 28);
            this.mCtlValueRangeDelim.Name = "mCtlValueRangeDelim";
            this.mCtlValueRangeDelim.Size = new System.Drawing.Size(13, 17);
            this.mCtlValueRangeDelim.TabIndex = 8;
            this.mCtlValueRangeDelim.Text = "-";
            // 
            // mCtlMaxValue
            // 
            this.mCtlMaxValue.BackColor = System.Drawing.Color.LightGray;
            this.mCtlMaxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlMaxValue.Fractional = ((uint)(2u));
            this.mCtlMaxValue.Integral = ((uint)(6u));
            this.mCtlMaxValue.Location = new System.Drawing.Point(224, 25);
            this.mCtlMaxValue.Masked = MaskedTextBox.Mask.Decimal;
            this.mCtlMaxValue.Max = 999999F;
            this.mCtlMaxValue.Min = -999999F;
            this.mCtlMaxValue.Name = "mCtlMaxValue";
            this.mCtlMaxValue.Negative = true;
            this.mCtlMaxValue.Size = new System.Drawing.Size(89, 22);
            this.mCtlMaxValue.TabIndex = 11;
            this.mCtlMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mCtlMinValue
            // 
            this.mCtlMinValue.BackColor = System.Drawing.Color.LightGray;
            this.mCtlMinValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlMinValue.Fractional = ((uint)(2u));
            this.mCtlMinValue.Integral = ((uint)(6u));
            this.mCtlMinValue.Location = new System.Drawing.Point(110, 25);
            this.mCtlMinValue.Masked = MaskedTextBox.Mask.Decimal;
            this.mCtlMinValue.Max = 999999F;
            this.mCtlMinValue.Min = -999999F;
            this.mCtlMinValue.Name = "mCtlMinValue";
            this.mCtlMinValue.Negative = true;
            this.mCtlMinValue.Size = new System.Drawing.Size(89, 22);
            this.mCtlMinValue.TabIndex = 10;
            this.mCtlMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mCtlValue
            // 
            this.mCtlValue.AutoSize = true;
            this.mCtlValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlValue.Location = new System.Drawing.Point(3, 3);
            this.mCtlValue.Name = "mCtlValue";
            this.mCtlValue.Size = new System.Drawing.Size(150, 17);
            this.mCtlValue.TabIndex = 9;
            this.mCtlValue.Text = "Диапазон измерения";
            // 
            // mCtlMeasurerPanel
            // 
            this.mCtlMeasurerPanel.Controls.Add(this.mCtlMeasurer);
            this.mCtlMeasurerPanel.Controls.Add(this.mCtlMeasurerVal);
            this.mCtlMeasurerPanel.Location = new System.Drawing.Point(91, 149);
            this.mCtlMeasurerPanel.Name = "mCtlMeasurerPanel";
            this.mCtlMeasurerPanel.Size = new System.Drawing.Size(348, 27);
            this.mCtlMeasurerPanel.TabIndex = 36;
            // 
            // mCtlMeasurer
            // 
            this.mCtlMeasurer.AutoSize = true;
            this.mCtlMeasurer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlMeasurer.Location = new System.Drawing.Point(3, 6);
            this.mCtlMeasurer.Name = "mCtlMeasurer";
            this.mCtlMeasurer.Size = new System.Drawing.Size(88, 17);
            this.mCtlMeasurer.TabIndex = 5;
            this.mCtlMeasurer.Text = "Измеритель";
            // 
            // mCtlMeasurerVal
            // 
            this.mCtlMeasurerVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlMeasurerVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlMeasurerVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlMeasurerVal.FormattingEnabled = true;
            this.mCtlMeasurerVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlMeasurerVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlMeasurerVal.Location = new System.Drawing.Point(97, 2);
            this.mCtlMeasurerVal.Name = "mCtlMeasurerVal";
            this.mCtlMeasurerVal.Size = new System.Drawing.Size(216, 23);
            this.mCtlMeasurerVal.TabIndex = 6;
            // 
            // mCtlDevicePanel
            // 
            this.mCtlDevicePanel.Controls.Add(this.mCtlDevice);
            this.mCtlDevicePanel.Controls.Add(this.mCtlDeviceVal);
            this.mCtlDevicePanel.Controls.Add(this.mCtlUnitVal);
            this.mCtlDevicePanel.Location = new System.Drawing.Point(91, 118);
            this.mCtlDevicePanel.Name = "mCtlDevicePanel";
            this.mCtlDevicePanel.Size = new System.Drawing.Size(424, 27);
            this.mCtlDevicePanel.TabIndex = 35;
            // 
            // mCtlDevice
            // 
            this.mCtlDevice.AutoSize = true;
            this.mCtlDevice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlDevice.Location = new System.Drawing.Point(4, 6);
            this.mCtlDevice.Name = "mCtlDevice";
            this.mCtlDevice.Size = new System.Drawing.Size(74, 17);
            this.mCtlDevice.TabIndex = 26;
            this.mCtlDevice.Text = "Параметр";
            // 
            // mCtlDeviceVal
            // 
            this.mCtlDeviceVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlDeviceVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlDeviceVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlDeviceVal.FormattingEnabled = true;
            this.mCtlDeviceVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlDeviceVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlDeviceVal.IntegralHeight = false;
            this.mCtlDeviceVal.Location = new System.Drawing.Point(98, 2);
            this.mCtlDeviceVal.Name = "mCtlDeviceVal";
            this.mCtlDeviceVal.Size = new System.Drawing.Size(216, 23);
            this.mCtlDeviceVal.TabIndex = 24;
            this.mCtlDeviceVal.SelectedIndexChanged += new System.EventHandler(this.mCtlDeviceVal_SelectedIndexChanged);
            // 
            // mCtlUnitVal
            // 
            this.mCtlUnitVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUnitVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUnitVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlUnitVal.FormattingEnabled = true;
            this.mCtlUnitVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUnitVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUnitVal.IntegralHeight = false;
            this.mCtlUnitVal.Location = new System.Drawing.Point(320, 2);
            this.mCtlUnitVal.Name = "mCtlUnitVal";
            this.mCtlUnitVal.Size = new System.Drawing.Size(95, 23);
            this.mCtlUnitVal.TabIndex = 25;
            this.mCtlUnitVal.SelectedIndexChanged += new System.EventHandler(this.mCtlUnitVal_SelectedIndexChanged);
            // 
            // mCtlSignalPanel
            // 
            this.mCtlSignalPanel.Controls.Add(this.mCtlSignalVal);
            this.mCtlSignalPanel.Controls.Add(this.mCtlSignal);
            this.mCtlSignalPanel.Location = new System.Drawing.Point(91, 89);
            this.mCtlSignalPanel.Name = "mCtlSignalPanel";
            this.mCtlSignalPanel.Size = new System.Drawing.Size(348, 27);
            this.mCtlSignalPanel.TabIndex = 34;
            // 
            // mCtlSignalVal
            // 
            this.mCtlSignalVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlSignalVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlSignalVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlSignalVal.FormattingEnabled = true;
            this.mCtlSignalVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlSignalVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlSignalVal.IntegralHeight = false;
            this.mCtlSignalVal.Location = new System.Drawing.Point(197, 2);
            this.mCtlSignalVal.Name = "mCtlSignalVal";
            this.mCtlSignalVal.Size = new System.Drawing.Size(144, 23);
            this.mCtlSignalVal.TabIndex = 33;
            // 
            // mCtlSignal
            // 
            this.mCtlSignal.AutoSize = true;
            this.mCtlSignal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSignal.Location = new System.Drawing.Point(3, 5);
            this.mCtlSignal.Name = "mCtlSignal";
            this.mCtlSignal.Size = new System.Drawing.Size(121, 17);
            this.mCtlSignal.TabIndex = 32;
            this.mCtlSignal.Text = "Выходной сигнал";
            // 
            // mCtlArchivePanel
            // 
            this.mCtlArchivePanel.Controls.Add(this.mCtlArchiveVal);
            this.mCtlArchivePanel.Controls.Add(this.mCtlArchive);
            this.mCtlArchivePanel.Location = new System.Drawing.Point(91, 61);
            this.mCtlArchivePanel.Name = "mCtlArchivePanel";
            this.mCtlArchivePanel.Size = new System.Drawing.Size(348, 27);
            this.mCtlArchivePanel.TabIndex = 33;
            // 
            // mCtlArchiveVal
            // 
            this.mCtlArchiveVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlArchiveVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlArchiveVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlArchiveVal.FormattingEnabled = true;
            this.mCtlArchiveVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlArchiveVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlArchiveVal.Location = new System.Drawing.Point(197, 2);
            this.mCtlArchiveVal.Name = "mCtlArchiveVal";
            this.mCtlArchiveVal.Size = new System.Drawing.Size(144, 23);
            this.mCtlArchiveVal.TabIndex = 38;
            // 
            // mCtlArchive
            // 
            this.mCtlArchive.AutoSize = true;
            this.mCtlArchive.Location = new System.Drawing.Point(3, 5);
            this.mCtlArchive.Name = "mCtlArchive";
            this.mCtlArchive.Size = new System.Drawing.Size(182, 17);
            this.mCtlArchive.TabIndex = 1;
            this.mCtlArchive.Text = "Ведение Архива и ModBus";
            // 
            // mCtlChannelNameVal
            // 
            this.mCtlChannelNameVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlChannelNameVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChannelNameVal.Location = new System.Drawing.Point(91, 1);
            this.mCtlChannelNameVal.MaxLength = 256;
            this.mCtlChannelNameVal.Multiline = true;
            this.mCtlChannelNameVal.Name = "mCtlChannelNameVal";
            this.mCtlChannelNameVal.PlaceHolderText = "Имя входа";
            this.mCtlChannelNameVal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlChannelNameVal.Size = new System.Drawing.Size(342, 60);
            this.mCtlChannelNameVal.TabIndex = 30;
            this.mCtlChannelNameVal.Text = "Имя входа";
            this.mCtlChannelNameVal.Value = "";
            this.mCtlChannelNameVal.Leave += new System.EventHandler(this.mCtlChannelNameVal_Leave_1);
            // 
            // mCtlToolTip
            // 
            this.mCtlToolTip.AutomaticDelay = 100;
            this.mCtlToolTip.AutoPopDelay = 5000;
            this.mCtlToolTip.InitialDelay = 100;
            this.mCtlToolTip.ReshowDelay = 20;
            this.mCtlToolTip.ShowAlways = true;
            this.mCtlToolTip.UseAnimation = false;
            this.mCtlToolTip.UseFading = false;
            // 
            // AdcInMclCfgCaptionPanel
            // 
            this.AdcInMclCfgCaptionPanel.Controls.Add(this.mCtlOnOfVal);
            this.AdcInMclCfgCaptionPanel.Location = new System.Drawing.Point(0, 0);
            this.AdcInMclCfgCaptionPanel.Name = "AdcInMclCfgCaptionPanel";
            this.AdcInMclCfgCaptionPanel.Size = new System.Drawing.Size(530, 26);
            this.AdcInMclCfgCaptionPanel.TabIndex = 2;
            // 
            // mCtlOnOfVal
            // 
            this.mCtlOnOfVal.AutoSize = true;
            this.mCtlOnOfVal.BackColor = System.Drawing.Color.Transparent;
            this.mCtlOnOfVal.Checked = true;
            this.mCtlOnOfVal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mCtlOnOfVal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlOnOfVal.Location = new System.Drawing.Point(6, 4);
            this.mCtlOnOfVal.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlOnOfVal.Name = "mCtlOnOfVal";
            this.mCtlOnOfVal.Size = new System.Drawing.Size(109, 21);
            this.mCtlOnOfVal.TabIndex = 2;
            this.mCtlOnOfVal.Text = "Analog Input";
            this.mCtlOnOfVal.UseVisualStyleBackColor = false;
            this.mCtlOnOfVal.CheckedChanged += new System.EventHandler(this.mCtlOnOfVal_CheckedChanged);
            // 
            // AdcInMclCfgPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.AdcInMclCfgCaptionPanel);
            this.Controls.Add(this.mCtlPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AdcInMclCfgPanel";
            this.Size = new System.Drawing.Size(530, 480);
            this.mCtlChange.ResumeLayout(false);
            this.mCtlChange.PerformLayout();
            this.mCtlConsumption.ResumeLayout(false);
            this.mCtlConsumption.PerformLayout();
            this.mCtlPanel.ResumeLayout(false);
            this.mCtlPanel.PerformLayout();
            this.mCtlMinMaxPanel.ResumeLayout(false);
            this.mCtlMinMaxPanel.PerformLayout();
            this.mCtlMeasurerPanel.ResumeLayout(false);
            this.mCtlMeasurerPanel.PerformLayout();
            this.mCtlDevicePanel.ResumeLayout(false);
            this.mCtlDevicePanel.PerformLayout();
            this.mCtlSignalPanel.ResumeLayout(false);
            this.mCtlSignalPanel.PerformLayout();
            this.mCtlArchivePanel.ResumeLayout(false);
            this.mCtlArchivePanel.PerformLayout();
            this.AdcInMclCfgCaptionPanel.ResumeLayout(false);
            this.AdcInMclCfgCaptionPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox mCtlChange;
        private JCS.ToggleSwitch mCtlChangeCommitHowVal;
        private MaskedTextBox.MaskedTextBox mCtlChangeMoreVal;
        private MaskedTextBox.MaskedTextBox mCtlChangeLessVal;
        private System.Windows.Forms.GroupBox mCtlConsumption;
        private JCS.ToggleSwitch mCtlConsCommitHowVal;
        private Custom_UC.NumericTextBox mCtlConsMoreVal;

        private System.Windows.Forms.Panel mCtlPanel;
        private System.Windows.Forms.CheckBox mCtlChangeIncEnabled;
        private System.Windows.Forms.CheckBox mCtlChangeDecEnabled;
        private System.Windows.Forms.CheckBox mCtlConsMoreEnabled;
        private System.Windows.Forms.CheckBox mCtlConsLessEnabled;
        private PlaceHolderTextBox mCtlConsLessMsg;
        private PlaceHolderTextBox mCtlChangeMoreMsg;
        private PlaceHolderTextBox mCtlChangeLessMsg;
        private PlaceHolderTextBox mCtlConsMoreMsg;
        private Custom_UC.NumericTextBox mCtlConsLessVal;
        private PlaceHolderTextBox mCtlChannelNameVal;
        private System.Windows.Forms.ToolTip mCtlToolTip;
        private System.Windows.Forms.Panel AdcInMclCfgCaptionPanel;
        private System.Windows.Forms.CheckBox mCtlOnOfVal;
        private System.Windows.Forms.Panel mCtlArchivePanel;
        private Custom_UC.ColorComboBox mCtlArchiveVal;
        private System.Windows.Forms.Label mCtlArchive;
        private System.Windows.Forms.Panel mCtlSignalPanel;
        private System.Windows.Forms.Panel mCtlDevicePanel;
        private Custom_UC.ColorComboBox mCtlSignalVal;
        private System.Windows.Forms.Label mCtlSignal;
        private System.Windows.Forms.Label mCtlDevice;
        private Custom_UC.ColorComboBox mCtlDeviceVal;
        private Custom_UC.ColorComboBox mCtlUnitVal;
        private System.Windows.Forms.Panel mCtlMinMaxPanel;
        private System.Windows.Forms.Label mCtlValueRangeDelim;
        private MaskedTextBox.MaskedTextBox mCtlMaxValue;
        private MaskedTextBox.MaskedTextBox mCtlMinValue;
        private System.Windows.Forms.Label mCtlValue;
        private System.Windows.Forms.Panel mCtlMeasurerPanel;
        private System.Windows.Forms.Label mCtlMeasurer;
        private Custom_UC.ColorComboBox mCtlMeasurerVal;
    }
}
