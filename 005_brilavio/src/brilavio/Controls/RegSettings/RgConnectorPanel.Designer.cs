namespace brilavio.Controls.RegSettings
{
    partial class RgConnectorPanel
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
            this.mCtlConnector = new System.Windows.Forms.Label();
            this.mCtlChannelName = new System.Windows.Forms.Label();
            this.mCtlEquipmentName = new System.Windows.Forms.Label();
            this.mCtlManufactureNumber = new System.Windows.Forms.Label();
            this.mCtlInfo = new System.Windows.Forms.Label();
            this.mCtlInstallationDt = new System.Windows.Forms.Label();
            this.mCtlCheckupDt = new System.Windows.Forms.Label();
            this.mCtlNode = new System.Windows.Forms.Label();
            this.mCtlChannelNameVal = new System.Windows.Forms.TextBox();
            this.mCtlEquipmentNameVal = new System.Windows.Forms.TextBox();
            this.mCtlManufactureNumberVal = new System.Windows.Forms.TextBox();
            this.mCtlInfoVal = new System.Windows.Forms.TextBox();
            this.mCtlNodeVal = new System.Windows.Forms.TextBox();
            this.mCtlInstallationDtVal = new System.Windows.Forms.DateTimePicker();
            this.mCtlCheckupDtVal = new System.Windows.Forms.DateTimePicker();
            this.RgConnectorCaptionPanel = new System.Windows.Forms.Panel();
            this.mCtlLabel = new System.Windows.Forms.Label();
            this.mCtlCollapse = new System.Windows.Forms.Button();
            this.mCtlConnectorVal = new Custom_UC.ColorComboBox();
            this.RgConnectorCaptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlConnector
            // 
            this.mCtlConnector.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlConnector.AutoSize = true;
            this.mCtlConnector.Location = new System.Drawing.Point(52, 35);
            this.mCtlConnector.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mCtlConnector.Name = "mCtlConnector";
            this.mCtlConnector.Size = new System.Drawing.Size(31, 13);
            this.mCtlConnector.TabIndex = 0;
            this.mCtlConnector.Text = "Вход";
            // 
            // mCtlChannelName
            // 
            this.mCtlChannelName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlChannelName.AutoSize = true;
            this.mCtlChannelName.Location = new System.Drawing.Point(52, 59);
            this.mCtlChannelName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mCtlChannelName.Name = "mCtlChannelName";
            this.mCtlChannelName.Size = new System.Drawing.Size(61, 13);
            this.mCtlChannelName.TabIndex = 0;
            this.mCtlChannelName.Text = "Имя входа";
            // 
            // mCtlEquipmentName
            // 
            this.mCtlEquipmentName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlEquipmentName.AutoSize = true;
            this.mCtlEquipmentName.Location = new System.Drawing.Point(52, 112);
            this.mCtlEquipmentName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mCtlEquipmentName.Name = "mCtlEquipmentName";
            this.mCtlEquipmentName.Size = new System.Drawing.Size(80, 13);
            this.mCtlEquipmentName.TabIndex = 0;
            this.mCtlEquipmentName.Text = "Оборудование";
            // 
            // mCtlManufactureNumber
            // 
            this.mCtlManufactureNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlManufactureNumber.AutoSize = true;
            this.mCtlManufactureNumber.Location = new System.Drawing.Point(52, 167);
            this.mCtlManufactureNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mCtlManufactureNumber.Name = "mCtlManufactureNumber";
            this.mCtlManufactureNumber.Size = new System.Drawing.Size(97, 13);
            this.mCtlManufactureNumber.TabIndex = 0;
            this.mCtlManufactureNumber.Text = "Заводской номер";
            // 
            // mCtlInfo
            // 
            this.mCtlInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlInfo.AutoSize = true;
            this.mCtlInfo.Location = new System.Drawing.Point(52, 222);
            this.mCtlInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mCtlInfo.Name = "mCtlInfo";
            this.mCtlInfo.Size = new System.Drawing.Size(73, 13);
            this.mCtlInfo.TabIndex = 0;
            this.mCtlInfo.Text = "Информация";
            // 
            // mCtlInstallationDt
            // 
            this.mCtlInstallationDt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlInstallationDt.AutoSize = true;
            this.mCtlInstallationDt.Location = new System.Drawing.Point(52, 276);
            this.mCtlInstallationDt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mCtlInstallationDt.Name = "mCtlInstallationDt";
            this.mCtlInstallationDt.Size = new System.Drawing.Size(88, 13);
            this.mCtlInstallationDt.TabIndex = 0;
            this.mCtlInstallationDt.Text = "Дата установки";
            // 
            // mCtlCheckupDt
            // 
            this.mCtlCheckupDt.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlCheckupDt.AutoSize = true;
            this.mCtlCheckupDt.Location = new System.Drawing.Point(52, 298);
            this.mCtlCheckupDt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mCtlCheckupDt.Name = "mCtlCheckupDt";
            this.mCtlCheckupDt.Size = new System.Drawing.Size(78, 13);
            this.mCtlCheckupDt.TabIndex = 0;
            this.mCtlCheckupDt.Text = "Дата поверки";
            // 
            // mCtlNode
            // 
            this.mCtlNode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlNode.AutoSize = true;
            this.mCtlNode.Location = new System.Drawing.Point(52, 320);
            this.mCtlNode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mCtlNode.Name = "mCtlNode";
            this.mCtlNode.Size = new System.Drawing.Size(70, 13);
            this.mCtlNode.TabIndex = 0;
            this.mCtlNode.Text = "Примечания";
            // 
            // mCtlChannelNameVal
            // 
            this.mCtlChannelNameVal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlChannelNameVal.Location = new System.Drawing.Point(179, 56);
            this.mCtlChannelNameVal.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlChannelNameVal.MaxLength = 256;
            this.mCtlChannelNameVal.Multiline = true;
            this.mCtlChannelNameVal.Name = "mCtlChannelNameVal";
            this.mCtlChannelNameVal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlChannelNameVal.Size = new System.Drawing.Size(358, 50);
            this.mCtlChannelNameVal.TabIndex = 2;
            this.mCtlChannelNameVal.Leave += new System.EventHandler(this.mCtlChannelNameVal_Leave);
            // 
            // mCtlEquipmentNameVal
            // 
            this.mCtlEquipmentNameVal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlEquipmentNameVal.Location = new System.Drawing.Point(179, 110);
            this.mCtlEquipmentNameVal.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlEquipmentNameVal.MaxLength = 256;
            this.mCtlEquipmentNameVal.Multiline = true;
            this.mCtlEquipmentNameVal.Name = "mCtlEquipmentNameVal";
            this.mCtlEquipmentNameVal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlEquipmentNameVal.Size = new System.Drawing.Size(358, 50);
            this.mCtlEquipmentNameVal.TabIndex = 3;
            // 
            // mCtlManufactureNumberVal
            // 
            this.mCtlManufactureNumberVal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlManufactureNumberVal.Location = new System.Drawing.Point(179, 165);
            this.mCtlManufactureNumberVal.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlManufactureNumberVal.MaxLength = 256;
            this.mCtlManufactureNumberVal.Multiline = true;
            this.mCtlManufactureNumberVal.Name = "mCtlManufactureNumberVal";
            this.mCtlManufactureNumberVal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlManufactureNumberVal.Size = new System.Drawing.Size(358, 50);
            this.mCtlManufactureNumberVal.TabIndex = 4;
            // 
            // mCtlInfoVal
            // 
            this.mCtlInfoVal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlInfoVal.Location = new System.Drawing.Point(179, 219);
            this.mCtlInfoVal.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlInfoVal.MaxLength = 256;
            this.mCtlInfoVal.Multiline = true;
            this.mCtlInfoVal.Name = "mCtlInfoVal";
            this.mCtlInfoVal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlInfoVal.Size = new System.Drawing.Size(358, 50);
            this.mCtlInfoVal.TabIndex = 5;
            // 
            // mCtlNodeVal
            // 
            this.mCtlNodeVal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlNodeVal.Location = new System.Drawing.Point(179, 318);
            this.mCtlNodeVal.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlNodeVal.MaxLength = 256;
            this.mCtlNodeVal.Multiline = true;
            this.mCtlNodeVal.Name = "mCtlNodeVal";
            this.mCtlNodeVal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlNodeVal.Size = new System.Drawing.Size(358, 58);
            this.mCtlNodeVal.TabIndex = 8;
            // 
            // mCtlInstallationDtVal
            // 
            this.mCtlInstallationDtVal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlInstallationDtVal.CustomFormat = "yyyy-MM-dd";
            this.mCtlInstallationDtVal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.mCtlInstallationDtVal.Location = new System.Drawing.Point(179, 272);
            this.mCtlInstallationDtVal.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlInstallationDtVal.Name = "mCtlInstallationDtVal";
            this.mCtlInstallationDtVal.Size = new System.Drawing.Size(91, 20);
            this.mCtlInstallationDtVal.TabIndex = 6;
            // 
            // mCtlCheckupDtVal
            // 
            this.mCtlCheckupDtVal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlCheckupDtVal.CustomFormat = "yyyy-MM-dd";
            this.mCtlCheckupDtVal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.mCtlCheckupDtVal.Location = new System.Drawing.Point(179, 295);
            this.mCtlCheckupDtVal.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlCheckupDtVal.Name = "mCtlCheckupDtVal";
            this.mCtlCheckupDtVal.Size = new System.Drawing.Size(91, 20);
            this.mCtlCheckupDtVal.TabIndex = 10;
            // 
            // RgConnectorCaptionPanel
            // 
            this.RgConnectorCaptionPanel.Controls.Add(this.mCtlCollapse);
            this.RgConnectorCaptionPanel.Controls.Add(this.mCtlLabel);
            this.RgConnectorCaptionPanel.Location = new System.Drawing.Point(0, 0);
            this.RgConnectorCaptionPanel.Name = "RgConnectorCaptionPanel";
            this.RgConnectorCaptionPanel.Size = new System.Drawing.Size(540, 28);
            this.RgConnectorCaptionPanel.TabIndex = 11;
            // 
            // mCtlLabel
            // 
            this.mCtlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlLabel.AutoSize = true;
            this.mCtlLabel.BackColor = System.Drawing.Color.Transparent;
            this.mCtlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.mCtlLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlLabel.Location = new System.Drawing.Point(200, 7);
            this.mCtlLabel.Name = "mCtlLabel";
            this.mCtlLabel.Size = new System.Drawing.Size(141, 15);
            this.mCtlLabel.TabIndex = 1;
            this.mCtlLabel.Text = "Паспорт Узла учета";
            // 
            // mCtlCollapse
            // 
            this.mCtlCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlCollapse.BackColor = System.Drawing.Color.Transparent;
            this.mCtlCollapse.FlatAppearance.BorderSize = 0;
            this.mCtlCollapse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlCollapse.Image = brilavio.Properties.Resources.dropdown;
            this.mCtlCollapse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlCollapse.Location = new System.Drawing.Point(515, 3);
            this.mCtlCollapse.Name = "mCtlCollapse";
            this.mCtlCollapse.Size = new System.Drawing.Size(23, 23);
            this.mCtlCollapse.TabIndex = 10;
            this.mCtlCollapse.UseVisualStyleBackColor = false;
            this.mCtlCollapse.Click += new System.EventHandler(this.mCtlCollapse_Click);
            // 
            // mCtlConnectorVal
            // 
            this.mCtlConnectorVal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            ((System.Windows.Forms.ComboBox)this.mCtlConnectorVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlConnectorVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlConnectorVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlConnectorVal.FormattingEnabled = true;
            this.mCtlConnectorVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlConnectorVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlConnectorVal.Location = new System.Drawing.Point(179, 31);
            this.mCtlConnectorVal.Name = "mCtlConnectorVal";
            this.mCtlConnectorVal.Size = new System.Drawing.Size(91, 21);
            this.mCtlConnectorVal.TabIndex = 12;
            this.mCtlConnectorVal.SelectedIndexChanged += new System.EventHandler(this.mCtlConnectorVal_SelectedIndexChanged);
            // 
            // RgConnectorPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mCtlConnectorVal);
            this.Controls.Add(this.RgConnectorCaptionPanel);
            this.Controls.Add(this.mCtlCheckupDtVal);
            this.Controls.Add(this.mCtlInstallationDtVal);
            this.Controls.Add(this.mCtlNodeVal);
            this.Controls.Add(this.mCtlInfoVal);
            this.Controls.Add(this.mCtlManufactureNumberVal);
            this.Controls.Add(this.mCtlEquipmentNameVal);
            this.Controls.Add(this.mCtlChannelNameVal);
            this.Controls.Add(this.mCtlNode);
            this.Controls.Add(this.mCtlCheckupDt);
            this.Controls.Add(this.mCtlInstallationDt);
            this.Controls.Add(this.mCtlInfo);
            this.Controls.Add(this.mCtlManufactureNumber);
            this.Controls.Add(this.mCtlEquipmentName);
            this.Controls.Add(this.mCtlChannelName);
            this.Controls.Add(this.mCtlConnector);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "RgConnectorPanel";
            this.Size = new System.Drawing.Size(540, 381);
            this.RgConnectorCaptionPanel.ResumeLayout(false);
            this.RgConnectorCaptionPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label mCtlConnector;
        private System.Windows.Forms.Label mCtlChannelName;
        private System.Windows.Forms.Label mCtlEquipmentName;
        private System.Windows.Forms.Label mCtlManufactureNumber;
        private System.Windows.Forms.Label mCtlInfo;
        private System.Windows.Forms.Label mCtlInstallationDt;
        private System.Windows.Forms.Label mCtlCheckupDt;
        private System.Windows.Forms.Label mCtlNode;
        private System.Windows.Forms.TextBox mCtlChannelNameVal;
        private System.Windows.Forms.TextBox mCtlEquipmentNameVal;
        private System.Windows.Forms.TextBox mCtlManufactureNumberVal;
        private System.Windows.Forms.TextBox mCtlInfoVal;
        private System.Windows.Forms.TextBox mCtlNodeVal;
        private System.Windows.Forms.DateTimePicker mCtlInstallationDtVal;
        private System.Windows.Forms.DateTimePicker mCtlCheckupDtVal;
        private System.Windows.Forms.Panel RgConnectorCaptionPanel;
        private System.Windows.Forms.Button mCtlCollapse;
        private System.Windows.Forms.Label mCtlLabel;
        private Custom_UC.ColorComboBox mCtlConnectorVal;
    }
}
