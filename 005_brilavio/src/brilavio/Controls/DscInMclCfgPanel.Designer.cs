namespace brilavio.Controls
{
    partial class DscInMclCfgPanel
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
            this.mCtlPanel = new System.Windows.Forms.Panel();
            this.mCtlHighDescPanel = new System.Windows.Forms.Panel();
            this.mCtlHighDescVal = new PlaceHolderTextBox();
            this.mCtlHighDesc = new System.Windows.Forms.Label();
            this.mCtlLowDescPanel = new System.Windows.Forms.Panel();
            this.mCtlLowDescVal = new PlaceHolderTextBox();
            this.mCtlLowDesc = new System.Windows.Forms.Label();
            this.mCtlBouncePanel = new System.Windows.Forms.Panel();
            this.mCtlBounceVal = new Custom_UC.ColorComboBox();
            this.mCtlBounce = new System.Windows.Forms.Label();
            this.mCtlArchivePanel = new System.Windows.Forms.Panel();
            this.mCtlArchiveVal = new Custom_UC.ColorComboBox();
            this.mCtlArchive = new System.Windows.Forms.Label();
            this.mCtlTypeInPanel = new System.Windows.Forms.Panel();
            this.mCtlTypeInVal = new Custom_UC.ColorComboBox();
            this.mCtlTypeIn = new System.Windows.Forms.Label();
            this.mCtlChannelNameVal = new PlaceHolderTextBox();
            this.mCtlTrailingPanel = new System.Windows.Forms.GroupBox();
            this.mCtlTrailingVal = new Custom_UC.ColorComboBox();
            this.mCtlTrailingMsg = new PlaceHolderTextBox();
            this.mCtlTrailingDescVal = new PlaceHolderTextBox();
            this.mCtlLeadingPanel = new System.Windows.Forms.GroupBox();
            this.mCtlLeadingVal = new Custom_UC.ColorComboBox();
            this.mCtlLeadingMsg = new PlaceHolderTextBox();
            this.mCtlLeadingDescVal = new PlaceHolderTextBox();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.DscInMclCfgCaptionPanel = new System.Windows.Forms.Panel();
            this.mCtlOnOfVal = new System.Windows.Forms.CheckBox();
            this.mCtlPanel.SuspendLayout();
            this.mCtlHighDescPanel.SuspendLayout();
            this.mCtlLowDescPanel.SuspendLayout();
            this.mCtlBouncePanel.SuspendLayout();
            this.mCtlArchivePanel.SuspendLayout();
            this.mCtlTypeInPanel.SuspendLayout();
            this.mCtlTrailingPanel.SuspendLayout();
            this.mCtlLeadingPanel.SuspendLayout();
            this.DscInMclCfgCaptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlPanel
            // 
            this.mCtlPanel.Controls.Add(this.mCtlHighDescPanel);
            this.mCtlPanel.Controls.Add(this.mCtlLowDescPanel);
            this.mCtlPanel.Controls.Add(this.mCtlBouncePanel);
            this.mCtlPanel.Controls.Add(this.mCtlArchivePanel);
            this.mCtlPanel.Controls.Add(this.mCtlTypeInPanel);
            this.mCtlPanel.Controls.Add(this.mCtlChannelNameVal);
            this.mCtlPanel.Controls.Add(this.mCtlTrailingPanel);
            this.mCtlPanel.Controls.Add(this.mCtlLeadingPanel);
            this.mCtlPanel.Location = new System.Drawing.Point(0, 32);
            this.mCtlPanel.Name = "mCtlPanel";
            this.mCtlPanel.Size = new System.Drawing.Size(530, 455);
            this.mCtlPanel.TabIndex = 0;
            // 
            // mCtlHighDescPanel
            // 
            this.mCtlHighDescPanel.Controls.Add(this.mCtlHighDescVal);
            this.mCtlHighDescPanel.Controls.Add(this.mCtlHighDesc);
            this.mCtlHighDescPanel.Location = new System.Drawing.Point(97, 203);
            this.mCtlHighDescPanel.Name = "mCtlHighDescPanel";
            this.mCtlHighDescPanel.Size = new System.Drawing.Size(399, 27);
            this.mCtlHighDescPanel.TabIndex = 40;
            // 
            // mCtlHighDescVal
            // 
            this.mCtlHighDescVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlHighDescVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlHighDescVal.Location = new System.Drawing.Point(52, 2);
            this.mCtlHighDescVal.MaxLength = 32;
            this.mCtlHighDescVal.Name = "mCtlHighDescVal";
            this.mCtlHighDescVal.PlaceHolderText = "Описание";
            this.mCtlHighDescVal.Size = new System.Drawing.Size(284, 22);
            this.mCtlHighDescVal.TabIndex = 6;
            this.mCtlHighDescVal.Text = "Описание";
            this.mCtlHighDescVal.Value = "";
            // 
            // mCtlHighDesc
            // 
            this.mCtlHighDesc.AutoSize = true;
            this.mCtlHighDesc.Location = new System.Drawing.Point(4, 5);
            this.mCtlHighDesc.Name = "mCtlHighDesc";
            this.mCtlHighDesc.Size = new System.Drawing.Size(32, 17);
            this.mCtlHighDesc.TabIndex = 5;
            this.mCtlHighDesc.Text = "«1»";
            // 
            // mCtlLowDescPanel
            // 
            this.mCtlLowDescPanel.Controls.Add(this.mCtlLowDescVal);
            this.mCtlLowDescPanel.Controls.Add(this.mCtlLowDesc);
            this.mCtlLowDescPanel.Location = new System.Drawing.Point(97, 175);
            this.mCtlLowDescPanel.Name = "mCtlLowDescPanel";
            this.mCtlLowDescPanel.Size = new System.Drawing.Size(399, 27);
            this.mCtlLowDescPanel.TabIndex = 39;
            // 
            // mCtlLowDescVal
            // 
            this.mCtlLowDescVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlLowDescVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlLowDescVal.Location = new System.Drawing.Point(52, 2);
            this.mCtlLowDescVal.MaxLength = 32;
            this.mCtlLowDescVal.Name = "mCtlLowDescVal";
            this.mCtlLowDescVal.PlaceHolderText = "Описание";
            this.mCtlLowDescVal.Size = new System.Drawing.Size(284, 22);
            this.mCtlLowDescVal.TabIndex = 5;
            this.mCtlLowDescVal.Text = "Описание";
            this.mCtlLowDescVal.Value = "";
            // 
            // mCtlLowDesc
            // 
            this.mCtlLowDesc.AutoSize = true;
            this.mCtlLowDesc.Location = new System.Drawing.Point(4, 5);
            this.mCtlLowDesc.Name = "mCtlLowDesc";
            this.mCtlLowDesc.Size = new System.Drawing.Size(32, 17);
            this.mCtlLowDesc.TabIndex = 4;
            this.mCtlLowDesc.Text = "«0»";
            // 
            // mCtlBouncePanel
            // 
            this.mCtlBouncePanel.Controls.Add(this.mCtlBounceVal);
            this.mCtlBouncePanel.Controls.Add(this.mCtlBounce);
            this.mCtlBouncePanel.Location = new System.Drawing.Point(97, 142);
            this.mCtlBouncePanel.Name = "mCtlBouncePanel";
            this.mCtlBouncePanel.Size = new System.Drawing.Size(399, 30);
            this.mCtlBouncePanel.TabIndex = 38;
            // 
            // mCtlBounceVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlBounceVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlBounceVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlBounceVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlBounceVal.FormattingEnabled = true;
            this.mCtlBounceVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlBounceVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlBounceVal.Location = new System.Drawing.Point(192, 3);
            this.mCtlBounceVal.Name = "mCtlBounceVal";
            this.mCtlBounceVal.Size = new System.Drawing.Size(144, 23);
            this.mCtlBounceVal.TabIndex = 34;
            // 
            // mCtlBounce
            // 
            this.mCtlBounce.AutoSize = true;
            this.mCtlBounce.Location = new System.Drawing.Point(4, 6);
            this.mCtlBounce.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlBounce.Name = "mCtlBounce";
            this.mCtlBounce.Size = new System.Drawing.Size(181, 17);
            this.mCtlBounce.TabIndex = 33;
            this.mCtlBounce.Text = "Фильтр дребезга датчика\r\n";
            // 
            // mCtlArchivePanel
            // 
            this.mCtlArchivePanel.Controls.Add(this.mCtlArchiveVal);
            this.mCtlArchivePanel.Controls.Add(this.mCtlArchive);
            this.mCtlArchivePanel.Location = new System.Drawing.Point(97, 114);
            this.mCtlArchivePanel.Name = "mCtlArchivePanel";
            this.mCtlArchivePanel.Size = new System.Drawing.Size(399, 28);
            this.mCtlArchivePanel.TabIndex = 37;
            // 
            // mCtlArchiveVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlArchiveVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlArchiveVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlArchiveVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlArchiveVal.FormattingEnabled = true;
            this.mCtlArchiveVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlArchiveVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlArchiveVal.Location = new System.Drawing.Point(192, 3);
            this.mCtlArchiveVal.Name = "mCtlArchiveVal";
            this.mCtlArchiveVal.Size = new System.Drawing.Size(144, 23);
            this.mCtlArchiveVal.TabIndex = 37;
            // 
            // mCtlArchive
            // 
            this.mCtlArchive.AutoSize = true;
            this.mCtlArchive.Location = new System.Drawing.Point(4, 6);
            this.mCtlArchive.Name = "mCtlArchive";
            this.mCtlArchive.Size = new System.Drawing.Size(182, 17);
            this.mCtlArchive.TabIndex = 36;
            this.mCtlArchive.Text = "Ведение Архива и ModBus";
            // 
            // mCtlTypeInPanel
            // 
            this.mCtlTypeInPanel.Controls.Add(this.mCtlTypeInVal);
            this.mCtlTypeInPanel.Controls.Add(this.mCtlTypeIn);
            this.mCtlTypeInPanel.Location = new System.Drawing.Point(97, 63);
            this.mCtlTypeInPanel.Name = "mCtlTypeInPanel";
            this.mCtlTypeInPanel.Size = new System.Drawing.Size(399, 48);
            this.mCtlTypeInPanel.TabIndex = 36;
            // 
            // mCtlTypeInVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlTypeInVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTypeInVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTypeInVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTypeInVal.FormattingEnabled = true;
            this.mCtlTypeInVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTypeInVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTypeInVal.Location = new System.Drawing.Point(4, 23);
            this.mCtlTypeInVal.Name = "mCtlTypeInVal";
            this.mCtlTypeInVal.Size = new System.Drawing.Size(392, 23);
            this.mCtlTypeInVal.TabIndex = 36;
            this.mCtlTypeInVal.SelectedIndexChanged += new System.EventHandler(this.mCtlTypeInVal_SelectedIndexChanged);
            // 
            // mCtlTypeIn
            // 
            this.mCtlTypeIn.AutoSize = true;
            this.mCtlTypeIn.Location = new System.Drawing.Point(4, 3);
            this.mCtlTypeIn.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTypeIn.Name = "mCtlTypeIn";
            this.mCtlTypeIn.Size = new System.Drawing.Size(74, 17);
            this.mCtlTypeIn.TabIndex = 35;
            this.mCtlTypeIn.Text = "Тип входа\r\n";
            // 
            // mCtlChannelNameVal
            // 
            this.mCtlChannelNameVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlChannelNameVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChannelNameVal.Location = new System.Drawing.Point(97, 1);
            this.mCtlChannelNameVal.MaxLength = 256;
            this.mCtlChannelNameVal.Multiline = true;
            this.mCtlChannelNameVal.Name = "mCtlChannelNameVal";
            this.mCtlChannelNameVal.PlaceHolderText = "Имя входа";
            this.mCtlChannelNameVal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlChannelNameVal.Size = new System.Drawing.Size(336, 60);
            this.mCtlChannelNameVal.TabIndex = 31;
            this.mCtlChannelNameVal.Text = "Имя входа";
            this.mCtlChannelNameVal.Value = "";
            this.mCtlChannelNameVal.Leave += new System.EventHandler(this.mCtlChannelNameVal_Leave);
            // 
            // mCtlTrailingPanel
            // 
            this.mCtlTrailingPanel.Controls.Add(this.mCtlTrailingVal);
            this.mCtlTrailingPanel.Controls.Add(this.mCtlTrailingMsg);
            this.mCtlTrailingPanel.Controls.Add(this.mCtlTrailingDescVal);
            this.mCtlTrailingPanel.Location = new System.Drawing.Point(97, 342);
            this.mCtlTrailingPanel.Name = "mCtlTrailingPanel";
            this.mCtlTrailingPanel.Size = new System.Drawing.Size(340, 103);
            this.mCtlTrailingPanel.TabIndex = 0;
            this.mCtlTrailingPanel.TabStop = false;
            this.mCtlTrailingPanel.Text = "«1» в «0»";
            // 
            // mCtlTrailingVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlTrailingVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTrailingVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTrailingVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTrailingVal.FormattingEnabled = true;
            this.mCtlTrailingVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTrailingVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTrailingVal.Items.AddRange(new object[] {
            "Событие",
            "Авария",
            "Ликвидация аварии"});
            this.mCtlTrailingVal.Location = new System.Drawing.Point(112, 0);
            this.mCtlTrailingVal.Name = "mCtlTrailingVal";
            this.mCtlTrailingVal.Size = new System.Drawing.Size(224, 23);
            this.mCtlTrailingVal.TabIndex = 34;
            // 
            // mCtlTrailingMsg
            // 
            this.mCtlTrailingMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlTrailingMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlTrailingMsg.Location = new System.Drawing.Point(4, 56);
            this.mCtlTrailingMsg.MaxLength = 256;
            this.mCtlTrailingMsg.Multiline = true;
            this.mCtlTrailingMsg.Name = "mCtlTrailingMsg";
            this.mCtlTrailingMsg.PlaceHolderText = "Сообщение";
            this.mCtlTrailingMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlTrailingMsg.Size = new System.Drawing.Size(332, 40);
            this.mCtlTrailingMsg.TabIndex = 33;
            this.mCtlTrailingMsg.Text = "Сообщение";
            this.mCtlTrailingMsg.Value = "";
            // 
            // mCtlTrailingDescVal
            // 
            this.mCtlTrailingDescVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlTrailingDescVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlTrailingDescVal.Location = new System.Drawing.Point(4, 27);
            this.mCtlTrailingDescVal.MaxLength = 32;
            this.mCtlTrailingDescVal.Name = "mCtlTrailingDescVal";
            this.mCtlTrailingDescVal.PlaceHolderText = "Описание";
            this.mCtlTrailingDescVal.Size = new System.Drawing.Size(332, 22);
            this.mCtlTrailingDescVal.TabIndex = 7;
            this.mCtlTrailingDescVal.Text = "Описание";
            this.mCtlTrailingDescVal.Value = "";
            // 
            // mCtlLeadingPanel
            // 
            this.mCtlLeadingPanel.Controls.Add(this.mCtlLeadingVal);
            this.mCtlLeadingPanel.Controls.Add(this.mCtlLeadingMsg);
            this.mCtlLeadingPanel.Controls.Add(this.mCtlLeadingDescVal);
            this.mCtlLeadingPanel.Location = new System.Drawing.Point(97, 235);
            this.mCtlLeadingPanel.Name = "mCtlLeadingPanel";
            this.mCtlLeadingPanel.Size = new System.Drawing.Size(340, 103);
            this.mCtlLeadingPanel.TabIndex = 0;
            this.mCtlLeadingPanel.TabStop = false;
            this.mCtlLeadingPanel.Text = "«0» в «1»";
            // 
            // mCtlLeadingVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlLeadingVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlLeadingVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlLeadingVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlLeadingVal.FormattingEnabled = true;
            this.mCtlLeadingVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlLeadingVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlLeadingVal.Items.AddRange(new object[] {
            "Событие",
            "Авария",
            "Ликвидация аварии"});
            this.mCtlLeadingVal.Location = new System.Drawing.Point(112, 0);
            this.mCtlLeadingVal.Name = "mCtlLeadingVal";
            this.mCtlLeadingVal.Size = new System.Drawing.Size(224, 23);
            this.mCtlLeadingVal.TabIndex = 33;
            // 
            // mCtlLeadingMsg
            // 
            this.mCtlLeadingMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlLeadingMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlLeadingMsg.Location = new System.Drawing.Point(4, 56);
            this.mCtlLeadingMsg.MaxLength = 256;
            this.mCtlLeadingMsg.Multiline = true;
            this.mCtlLeadingMsg.Name = "mCtlLeadingMsg";
            this.mCtlLeadingMsg.PlaceHolderText = "Сообщение";
            this.mCtlLeadingMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlLeadingMsg.Size = new System.Drawing.Size(332, 40);
            this.mCtlLeadingMsg.TabIndex = 32;
            this.mCtlLeadingMsg.Text = "Сообщение";
            this.mCtlLeadingMsg.Value = "";
            // 
            // mCtlLeadingDescVal
            // 
            this.mCtlLeadingDescVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlLeadingDescVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlLeadingDescVal.Location = new System.Drawing.Point(4, 27);
            this.mCtlLeadingDescVal.MaxLength = 32;
            this.mCtlLeadingDescVal.Name = "mCtlLeadingDescVal";
            this.mCtlLeadingDescVal.PlaceHolderText = "Описание";
            this.mCtlLeadingDescVal.Size = new System.Drawing.Size(332, 22);
            this.mCtlLeadingDescVal.TabIndex = 5;
            this.mCtlLeadingDescVal.Text = "Описание";
            this.mCtlLeadingDescVal.Value = "";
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
            // DscInMclCfgCaptionPanel
            // 
            this.DscInMclCfgCaptionPanel.Controls.Add(this.mCtlOnOfVal);
            this.DscInMclCfgCaptionPanel.Location = new System.Drawing.Point(0, 0);
            this.DscInMclCfgCaptionPanel.Name = "DscInMclCfgCaptionPanel";
            this.DscInMclCfgCaptionPanel.Size = new System.Drawing.Size(531, 26);
            this.DscInMclCfgCaptionPanel.TabIndex = 1;
            // 
            // mCtlOnOfVal
            // 
            this.mCtlOnOfVal.AutoSize = true;
            this.mCtlOnOfVal.BackColor = System.Drawing.Color.Transparent;
            this.mCtlOnOfVal.Checked = true;
            this.mCtlOnOfVal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mCtlOnOfVal.Location = new System.Drawing.Point(6, 4);
            this.mCtlOnOfVal.Name = "mCtlOnOfVal";
            this.mCtlOnOfVal.Size = new System.Drawing.Size(117, 21);
            this.mCtlOnOfVal.TabIndex = 1;
            this.mCtlOnOfVal.Text = "Discrete Input";
            this.mCtlOnOfVal.UseVisualStyleBackColor = false;
            this.mCtlOnOfVal.CheckedChanged += new System.EventHandler(this.mCtlOnOfVal_CheckedChanged);
            // 
            // DscInMclCfgPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.DscInMclCfgCaptionPanel);
            this.Controls.Add(this.mCtlPanel);
            this.Name = "DscInMclCfgPanel";
            this.Size = new System.Drawing.Size(531, 490);
            this.mCtlPanel.ResumeLayout(false);
            this.mCtlPanel.PerformLayout();
            this.mCtlHighDescPanel.ResumeLayout(false);
            this.mCtlHighDescPanel.PerformLayout();
            this.mCtlLowDescPanel.ResumeLayout(false);
            this.mCtlLowDescPanel.PerformLayout();
            this.mCtlBouncePanel.ResumeLayout(false);
            this.mCtlBouncePanel.PerformLayout();
            this.mCtlArchivePanel.ResumeLayout(false);
            this.mCtlArchivePanel.PerformLayout();
            this.mCtlTypeInPanel.ResumeLayout(false);
            this.mCtlTypeInPanel.PerformLayout();
            this.mCtlTrailingPanel.ResumeLayout(false);
            this.mCtlTrailingPanel.PerformLayout();
            this.mCtlLeadingPanel.ResumeLayout(false);
            this.mCtlLeadingPanel.PerformLayout();
            this.DscInMclCfgCaptionPanel.ResumeLayout(false);
            this.DscInMclCfgCaptionPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel mCtlPanel;
        private System.Windows.Forms.GroupBox mCtlTrailingPanel;
        private System.Windows.Forms.GroupBox mCtlLeadingPanel;
        private PlaceHolderTextBox mCtlTrailingDescVal;
        private PlaceHolderTextBox mCtlLeadingDescVal;
        private PlaceHolderTextBox mCtlChannelNameVal;
        private System.Windows.Forms.ToolTip mCtlToolTip;
        private PlaceHolderTextBox mCtlTrailingMsg;
        private PlaceHolderTextBox mCtlLeadingMsg;
        private System.Windows.Forms.Panel DscInMclCfgCaptionPanel;
        private System.Windows.Forms.CheckBox mCtlOnOfVal;
        private Custom_UC.ColorComboBox mCtlTrailingVal;
        private Custom_UC.ColorComboBox mCtlLeadingVal;
        private System.Windows.Forms.Panel mCtlHighDescPanel;
        private PlaceHolderTextBox mCtlHighDescVal;
        private System.Windows.Forms.Label mCtlHighDesc;
        private System.Windows.Forms.Panel mCtlLowDescPanel;
        private PlaceHolderTextBox mCtlLowDescVal;
        private System.Windows.Forms.Label mCtlLowDesc;
        private System.Windows.Forms.Panel mCtlBouncePanel;
        private Custom_UC.ColorComboBox mCtlBounceVal;
        private System.Windows.Forms.Label mCtlBounce;
        private System.Windows.Forms.Panel mCtlArchivePanel;
        private Custom_UC.ColorComboBox mCtlArchiveVal;
        private System.Windows.Forms.Label mCtlArchive;
        private System.Windows.Forms.Panel mCtlTypeInPanel;
        private Custom_UC.ColorComboBox mCtlTypeInVal;
        private System.Windows.Forms.Label mCtlTypeIn;
    }
}
