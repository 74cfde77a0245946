namespace brilavio.Controls
{
    partial class AdcIntVccMclCfgPanel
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mCtlBattType = new System.Windows.Forms.Label();
            this.mCtlBattQuantity = new System.Windows.Forms.Label();
            this.mCtlSupplyPanel = new System.Windows.Forms.GroupBox();
            this.mCtlBattQuntityVal = new Custom_UC.ColorComboBox();
            this.mCtlBattTypeVal = new Custom_UC.ColorComboBox();
            this.mCtlPanel = new System.Windows.Forms.Panel();
            this.mCtlArchivePanel = new System.Windows.Forms.Panel();
            this.mCtlArchiveVal = new Custom_UC.ColorComboBox();
            this.mCtlArchive = new System.Windows.Forms.Label();
            this.mCtlBatteryPanel = new System.Windows.Forms.Panel();
            this.mCtlBatteryVal = new global::MaskedTextBox.MaskedTextBox();
            this.mCtlBattery = new System.Windows.Forms.Label();
            this.mCtlBatteryOnOffVal = new System.Windows.Forms.CheckBox();
            this.mCtlConsumption = new System.Windows.Forms.GroupBox();
            this.mCtlConsLessMsg = new PlaceHolderTextBox();
            this.mCtlConsCommitHowVal = new JCS.ToggleSwitch();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.AdcIntVccMclCfgCaptionPanel = new System.Windows.Forms.Panel();
            this.mCtlOnOfVal = new System.Windows.Forms.CheckBox();
            this.mCtlSupplyPanel.SuspendLayout();
            this.mCtlPanel.SuspendLayout();
            this.mCtlArchivePanel.SuspendLayout();
            this.mCtlBatteryPanel.SuspendLayout();
            this.mCtlConsumption.SuspendLayout();
            this.AdcIntVccMclCfgCaptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlBattType
            // 
            this.mCtlBattType.AutoSize = true;
            this.mCtlBattType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlBattType.Location = new System.Drawing.Point(6, 19);
            this.mCtlBattType.Name = "mCtlBattType";
            this.mCtlBattType.Size = new System.Drawing.Size(71, 17);
            this.mCtlBattType.TabIndex = 0;
            this.mCtlBattType.Text = "Источник";
            // 
            // mCtlBattQuantity
            // 
            this.mCtlBattQuantity.AutoSize = true;
            this.mCtlBattQuantity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlBattQuantity.Location = new System.Drawing.Point(6, 44);
            this.mCtlBattQuantity.Name = "mCtlBattQuantity";
            this.mCtlBattQuantity.Size = new System.Drawing.Size(86, 17);
            this.mCtlBattQuantity.TabIndex = 0;
            this.mCtlBattQuantity.Text = "Количество";
            // 
            // mCtlSupplyPanel
            // 
            this.mCtlSupplyPanel.Controls.Add(this.mCtlBattQuntityVal);
            this.mCtlSupplyPanel.Controls.Add(this.mCtlBattTypeVal);
            this.mCtlSupplyPanel.Controls.Add(this.mCtlBattQuantity);
            this.mCtlSupplyPanel.Controls.Add(this.mCtlBattType);
            this.mCtlSupplyPanel.Location = new System.Drawing.Point(0, 60);
            this.mCtlSupplyPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSupplyPanel.Name = "mCtlSupplyPanel";
            this.mCtlSupplyPanel.Size = new System.Drawing.Size(260, 70);
            this.mCtlSupplyPanel.TabIndex = 0;
            this.mCtlSupplyPanel.TabStop = false;
            this.mCtlSupplyPanel.Text = "Питание";
            // 
            // mCtlBattQuntityVal
            // 
            this.mCtlBattQuntityVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlBattQuntityVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlBattQuntityVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlBattQuntityVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlBattQuntityVal.FormattingEnabled = true;
            this.mCtlBattQuntityVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlBattQuntityVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlBattQuntityVal.IntegralHeight = false;
            this.mCtlBattQuntityVal.Location = new System.Drawing.Point(159, 41);
            this.mCtlBattQuntityVal.Name = "mCtlBattQuntityVal";
            this.mCtlBattQuntityVal.Size = new System.Drawing.Size(97, 23);
            this.mCtlBattQuntityVal.TabIndex = 3;
            // 
            // mCtlBattTypeVal
            // 
            this.mCtlBattTypeVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlBattTypeVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlBattTypeVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlBattTypeVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlBattTypeVal.FormattingEnabled = true;
            this.mCtlBattTypeVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlBattTypeVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlBattTypeVal.Location = new System.Drawing.Point(88, 14);
            this.mCtlBattTypeVal.Name = "mCtlBattTypeVal";
            this.mCtlBattTypeVal.Size = new System.Drawing.Size(168, 23);
            this.mCtlBattTypeVal.TabIndex = 1;
            this.mCtlBattTypeVal.SelectedIndexChanged += new System.EventHandler(this.mCtlBattTypeVal_SelectedIndexChanged);
            // 
            // mCtlPanel
            // 
            this.mCtlPanel.Controls.Add(this.mCtlArchivePanel);
            this.mCtlPanel.Controls.Add(this.mCtlBatteryPanel);
            this.mCtlPanel.Controls.Add(this.mCtlConsumption);
            this.mCtlPanel.Controls.Add(this.mCtlSupplyPanel);
            this.mCtlPanel.Location = new System.Drawing.Point(0, 26);
            this.mCtlPanel.Name = "mCtlPanel";
            this.mCtlPanel.Size = new System.Drawing.Size(265, 267);
            this.mCtlPanel.TabIndex = 4;
            // 
            // mCtlArchivePanel
            // 
            this.mCtlArchivePanel.Controls.Add(this.mCtlArchiveVal);
            this.mCtlArchivePanel.Controls.Add(this.mCtlArchive);
            this.mCtlArchivePanel.Location = new System.Drawing.Point(1, 3);
            this.mCtlArchivePanel.Name = "mCtlArchivePanel";
            this.mCtlArchivePanel.Size = new System.Drawing.Size(262, 54);
            this.mCtlArchivePanel.TabIndex = 39;
            // 
            // mCtlArchiveVal
            // 
            this.mCtlArchiveVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlArchiveVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlArchiveVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlArchiveVal.FormattingEnabled = true;
            this.mCtlArchiveVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlArchiveVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlArchiveVal.Location = new System.Drawing.Point(7, 26);
            this.mCtlArchiveVal.Name = "mCtlArchiveVal";
            this.mCtlArchiveVal.Size = new System.Drawing.Size(249, 23);
            this.mCtlArchiveVal.TabIndex = 37;
            // 
            // mCtlArchive
            // 
            this.mCtlArchive.AutoSize = true;
            this.mCtlArchive.Location = new System.Drawing.Point(4, 6);
            this.mCtlArchive.Name = "mCtlArchive";
            this.mCtlArchive.Size = new System.Drawing.Size(186, 17);
            this.mCtlArchive.TabIndex = 36;
            this.mCtlArchive.Text = "Ведение Архива и ModBus:";
            // 
            // mCtlBatteryPanel
            // 
            this.mCtlBatteryPanel.Controls.Add(this.mCtlBatteryVal);
            this.mCtlBatteryPanel.Controls.Add(this.mCtlBattery);
            this.mCtlBatteryPanel.Controls.Add(this.mCtlBatteryOnOffVal);
            this.mCtlBatteryPanel.Location = new System.Drawing.Point(1, 135);
            this.mCtlBatteryPanel.Name = "mCtlBatteryPanel";
            this.mCtlBatteryPanel.Size = new System.Drawing.Size(260, 52);
            this.mCtlBatteryPanel.TabIndex = 9;
            // 
            // mCtlBatteryVal
            // 
            this.mCtlBatteryVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlBatteryVal.BackColor = System.Drawing.Color.LightGray;
            this.mCtlBatteryVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlBatteryVal.Fractional = ((uint)(6u));
            this.mCtlBatteryVal.Integral = ((uint)(6u));
            this.mCtlBatteryVal.Location = new System.Drawing.Point(86, 27);
            this.mCtlBatteryVal.Masked = global::MaskedTextBox.Mask.Decimal;
            this.mCtlBatteryVal.Max = 100F;
            this.mCtlBatteryVal.Min = 0F;
            this.mCtlBatteryVal.Name = "mCtlBatteryVal";
            this.mCtlBatteryVal.Negative = false;
            this.mCtlBatteryVal.Size = new System.Drawing.Size(168, 22);
            this.mCtlBatteryVal.TabIndex = 10;
            this.mCtlBatteryVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mCtlBattery
            // 
            this.mCtlBattery.AutoSize = true;
            this.mCtlBattery.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlBattery.Location = new System.Drawing.Point(6, 6);
            this.mCtlBattery.Name = "mCtlBattery";
            this.mCtlBattery.Size = new System.Drawing.Size(137, 17);
            this.mCtlBattery.TabIndex = 9;
            this.mCtlBattery.Text = "Емкость батареи,%";
            // 
            // mCtlBatteryOnOffVal
            // 
            this.mCtlBatteryOnOffVal.AutoSize = true;
            this.mCtlBatteryOnOffVal.Location = new System.Drawing.Point(9, 30);
            this.mCtlBatteryOnOffVal.Name = "mCtlBatteryOnOffVal";
            this.mCtlBatteryOnOffVal.Size = new System.Drawing.Size(18, 17);
            this.mCtlBatteryOnOffVal.TabIndex = 8;
            this.mCtlBatteryOnOffVal.UseVisualStyleBackColor = true;
            this.mCtlBatteryOnOffVal.CheckedChanged += new System.EventHandler(this.mCtlBatteryOnOffVal_CheckedChanged);
            // 
            // mCtlConsumption
            // 
            this.mCtlConsumption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlConsumption.Controls.Add(this.mCtlConsLessMsg);
            this.mCtlConsumption.Controls.Add(this.mCtlConsCommitHowVal);
            this.mCtlConsumption.Location = new System.Drawing.Point(1, 191);
            this.mCtlConsumption.Name = "mCtlConsumption";
            this.mCtlConsumption.Size = new System.Drawing.Size(260, 73);
            this.mCtlConsumption.TabIndex = 8;
            this.mCtlConsumption.TabStop = false;
            this.mCtlConsumption.Text = "Контроль";
            // 
            // mCtlConsLessMsg
            // 
            this.mCtlConsLessMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlConsLessMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlConsLessMsg.Location = new System.Drawing.Point(3, 29);
            this.mCtlConsLessMsg.MaxLength = 256;
            this.mCtlConsLessMsg.Multiline = true;
            this.mCtlConsLessMsg.Name = "mCtlConsLessMsg";
            this.mCtlConsLessMsg.PlaceHolderText = "Сообщение";
            this.mCtlConsLessMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlConsLessMsg.Size = new System.Drawing.Size(253, 40);
            this.mCtlConsLessMsg.TabIndex = 30;
            this.mCtlConsLessMsg.Text = "Сообщение";
            this.mCtlConsLessMsg.Value = "";
            // 
            // mCtlConsCommitHowVal
            // 
            this.mCtlConsCommitHowVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlConsCommitHowVal.Location = new System.Drawing.Point(166, 0);
            this.mCtlConsCommitHowVal.Name = "mCtlConsCommitHowVal";
            this.mCtlConsCommitHowVal.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlConsCommitHowVal.OffText = "Событие";
            this.mCtlConsCommitHowVal.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlConsCommitHowVal.OnText = "Авария";
            this.mCtlConsCommitHowVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsCommitHowVal.TabIndex = 3;
            this.mCtlConsCommitHowVal.Visible = false;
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
            // AdcIntVccMclCfgCaptionPanel
            // 
            this.AdcIntVccMclCfgCaptionPanel.Controls.Add(this.mCtlOnOfVal);
            this.AdcIntVccMclCfgCaptionPanel.Location = new System.Drawing.Point(0, 0);
            this.AdcIntVccMclCfgCaptionPanel.Name = "AdcIntVccMclCfgCaptionPanel";
            this.AdcIntVccMclCfgCaptionPanel.Size = new System.Drawing.Size(265, 26);
            this.AdcIntVccMclCfgCaptionPanel.TabIndex = 5;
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
            this.mCtlOnOfVal.Size = new System.Drawing.Size(74, 21);
            this.mCtlOnOfVal.TabIndex = 2;
            this.mCtlOnOfVal.Text = "V Input";
            this.mCtlOnOfVal.UseVisualStyleBackColor = false;
            this.mCtlOnOfVal.CheckedChanged += new System.EventHandler(this.mCtlOnOfVal_CheckedChanged);
            // 
            // AdcIntVccMclCfgPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.AdcIntVccMclCfgCaptionPanel);
            this.Controls.Add(this.mCtlPanel);
            this.Name = "AdcIntVccMclCfgPanel";
            this.Size = new System.Drawing.Size(265, 296);
            this.mCtlSupplyPanel.ResumeLayout(false);
            this.mCtlSupplyPanel.PerformLayout();
            this.mCtlPanel.ResumeLayout(false);
            this.mCtlArchivePanel.ResumeLayout(false);
            this.mCtlArchivePanel.PerformLayout();
            this.mCtlBatteryPanel.ResumeLayout(false);
            this.mCtlBatteryPanel.PerformLayout();
            this.mCtlConsumption.ResumeLayout(false);
            this.mCtlConsumption.PerformLayout();
            this.AdcIntVccMclCfgCaptionPanel.ResumeLayout(false);
            this.AdcIntVccMclCfgCaptionPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label mCtlBattType;
        private Custom_UC.ColorComboBox mCtlBattTypeVal;
        private System.Windows.Forms.Label mCtlBattQuantity;
        private System.Windows.Forms.GroupBox mCtlSupplyPanel;
        private System.Windows.Forms.Panel mCtlPanel;
        private System.Windows.Forms.GroupBox mCtlConsumption;
        private PlaceHolderTextBox mCtlConsLessMsg;
        private JCS.ToggleSwitch mCtlConsCommitHowVal;
        private System.Windows.Forms.ToolTip mCtlToolTip;
        private System.Windows.Forms.Panel AdcIntVccMclCfgCaptionPanel;
        private System.Windows.Forms.CheckBox mCtlOnOfVal;
        private Custom_UC.ColorComboBox mCtlBattQuntityVal;
        private System.Windows.Forms.Panel mCtlBatteryPanel;
        private global::MaskedTextBox.MaskedTextBox mCtlBatteryVal;
        private System.Windows.Forms.Label mCtlBattery;
        private System.Windows.Forms.CheckBox mCtlBatteryOnOffVal;
        private System.Windows.Forms.Panel mCtlArchivePanel;
        private Custom_UC.ColorComboBox mCtlArchiveVal;
        private System.Windows.Forms.Label mCtlArchive;
    }
}
