using Custom_UC;
using JCS;

namespace brilavio.Controls
{
    partial class DscOutMclCfgPanel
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
            this.mCtlPanel = new System.Windows.Forms.Panel();
            this.mCtlArchivePanel = new System.Windows.Forms.Panel();
            this.mCtlArchiveVal = new Custom_UC.ColorComboBox();
            this.mCtlArchive = new System.Windows.Forms.Label();
            this.mCtlChannelNameVal = new PlaceHolderTextBox();
            this.mCtlOffType = new System.Windows.Forms.GroupBox();
            this.mCtlOffNumInVal = new Custom_UC.ColorComboBox();
            this.mCtlOffTypeInVal = new Custom_UC.ColorComboBox();
            this.mCtlOffEventVal = new Custom_UC.ColorComboBox();
            this.mCtlTrailingVal = new JCS.ToggleSwitch();
            this.mCtlOnType = new System.Windows.Forms.GroupBox();
            this.mCtlOnNumInVal = new Custom_UC.ColorComboBox();
            this.mCtlOnTypeInVal = new Custom_UC.ColorComboBox();
            this.mCtlOnEventVal = new Custom_UC.ColorComboBox();
            this.mCtlLeadingVal = new JCS.ToggleSwitch();
            this.DscOutMclCfgCaptionPanel = new System.Windows.Forms.Panel();
            this.mCtlOnOfVal = new System.Windows.Forms.CheckBox();
            this.mCtlPanel.SuspendLayout();
            this.mCtlArchivePanel.SuspendLayout();
            this.mCtlOffType.SuspendLayout();
            this.mCtlOnType.SuspendLayout();
            this.DscOutMclCfgCaptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlPanel
            // 
            this.mCtlPanel.Controls.Add(this.mCtlArchivePanel);
            this.mCtlPanel.Controls.Add(this.mCtlChannelNameVal);
            this.mCtlPanel.Controls.Add(this.mCtlOffType);
            this.mCtlPanel.Controls.Add(this.mCtlOnType);
            this.mCtlPanel.Location = new System.Drawing.Point(3, 30);
            this.mCtlPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlPanel.Name = "mCtlPanel";
            this.mCtlPanel.Size = new System.Drawing.Size(534, 272);
            this.mCtlPanel.TabIndex = 2;
            // 
            // mCtlArchivePanel
            // 
            this.mCtlArchivePanel.Controls.Add(this.mCtlArchiveVal);
            this.mCtlArchivePanel.Controls.Add(this.mCtlArchive);
            this.mCtlArchivePanel.Location = new System.Drawing.Point(3, 64);
            this.mCtlArchivePanel.Name = "mCtlArchivePanel";
            this.mCtlArchivePanel.Size = new System.Drawing.Size(527, 29);
            this.mCtlArchivePanel.TabIndex = 33;
            // 
            // mCtlArchiveVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlArchiveVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlArchiveVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlArchiveVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlArchiveVal.FormattingEnabled = true;
            this.mCtlArchiveVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlArchiveVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlArchiveVal.Location = new System.Drawing.Point(288, 3);
            this.mCtlArchiveVal.Name = "mCtlArchiveVal";
            this.mCtlArchiveVal.Size = new System.Drawing.Size(144, 23);
            this.mCtlArchiveVal.TabIndex = 38;
            // 
            // mCtlArchive
            // 
            this.mCtlArchive.AutoSize = true;
            this.mCtlArchive.Location = new System.Drawing.Point(74, 7);
            this.mCtlArchive.Name = "mCtlArchive";
            this.mCtlArchive.Size = new System.Drawing.Size(182, 17);
            this.mCtlArchive.TabIndex = 3;
            this.mCtlArchive.Text = "Ведение Архива и ModBus";
            // 
            // mCtlChannelNameVal
            // 
            this.mCtlChannelNameVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlChannelNameVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChannelNameVal.Location = new System.Drawing.Point(110, 1);
            this.mCtlChannelNameVal.MaxLength = 256;
            this.mCtlChannelNameVal.Multiline = true;
            this.mCtlChannelNameVal.Name = "mCtlChannelNameVal";
            this.mCtlChannelNameVal.PlaceHolderText = "Имя входа";
            this.mCtlChannelNameVal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlChannelNameVal.Size = new System.Drawing.Size(310, 60);
            this.mCtlChannelNameVal.TabIndex = 32;
            this.mCtlChannelNameVal.Text = "Имя входа";
            this.mCtlChannelNameVal.Value = "";
            this.mCtlChannelNameVal.Leave += new System.EventHandler(this.mCtlChannelNameVal_Leave);
            // 
            // mCtlOffType
            // 
            this.mCtlOffType.Controls.Add(this.mCtlOffNumInVal);
            this.mCtlOffType.Controls.Add(this.mCtlOffTypeInVal);
            this.mCtlOffType.Controls.Add(this.mCtlOffEventVal);
            this.mCtlOffType.Controls.Add(this.mCtlTrailingVal);
            this.mCtlOffType.Location = new System.Drawing.Point(3, 187);
            this.mCtlOffType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlOffType.Name = "mCtlOffType";
            this.mCtlOffType.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlOffType.Size = new System.Drawing.Size(527, 83);
            this.mCtlOffType.TabIndex = 0;
            this.mCtlOffType.TabStop = false;
            this.mCtlOffType.Text = "Выкл";
            // 
            // mCtlOffNumInVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlOffNumInVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlOffNumInVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlOffNumInVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlOffNumInVal.FormattingEnabled = true;
            this.mCtlOffNumInVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlOffNumInVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlOffNumInVal.Location = new System.Drawing.Point(221, 27);
            this.mCtlOffNumInVal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlOffNumInVal.Name = "mCtlOffNumInVal";
            this.mCtlOffNumInVal.Size = new System.Drawing.Size(296, 23);
            this.mCtlOffNumInVal.TabIndex = 11;
            this.mCtlOffNumInVal.SelectedIndexChanged += new System.EventHandler(this.mCtlOffNumInVal_SelectedIndexChanged);
            // 
            // mCtlOffTypeInVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlOffTypeInVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlOffTypeInVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlOffTypeInVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlOffTypeInVal.FormattingEnabled = true;
            this.mCtlOffTypeInVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlOffTypeInVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlOffTypeInVal.Location = new System.Drawing.Point(5, 27);
            this.mCtlOffTypeInVal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlOffTypeInVal.Name = "mCtlOffTypeInVal";
            this.mCtlOffTypeInVal.Size = new System.Drawing.Size(213, 23);
            this.mCtlOffTypeInVal.TabIndex = 10;
            this.mCtlOffTypeInVal.SelectedIndexChanged += new System.EventHandler(this.mCtlOffTypeInVal_SelectedIndexChanged);
            // 
            // mCtlOffEventVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlOffEventVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlOffEventVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlOffEventVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlOffEventVal.FormattingEnabled = true;
            this.mCtlOffEventVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlOffEventVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlOffEventVal.Location = new System.Drawing.Point(5, 56);
            this.mCtlOffEventVal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlOffEventVal.Name = "mCtlOffEventVal";
            this.mCtlOffEventVal.Size = new System.Drawing.Size(511, 23);
            this.mCtlOffEventVal.TabIndex = 9;
            // 
            // mCtlTrailingVal
            // 
            this.mCtlTrailingVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlTrailingVal.Location = new System.Drawing.Point(430, 0);
            this.mCtlTrailingVal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlTrailingVal.Name = "mCtlTrailingVal";
            this.mCtlTrailingVal.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTrailingVal.OffText = "Событие";
            this.mCtlTrailingVal.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTrailingVal.OnText = "Авария";
            this.mCtlTrailingVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlTrailingVal.TabIndex = 8;
            this.mCtlTrailingVal.Visible = false;
            // 
            // mCtlOnType
            // 
            this.mCtlOnType.Controls.Add(this.mCtlOnNumInVal);
            this.mCtlOnType.Controls.Add(this.mCtlOnTypeInVal);
            this.mCtlOnType.Controls.Add(this.mCtlOnEventVal);
            this.mCtlOnType.Controls.Add(this.mCtlLeadingVal);
            this.mCtlOnType.Location = new System.Drawing.Point(3, 93);
            this.mCtlOnType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlOnType.Name = "mCtlOnType";
            this.mCtlOnType.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlOnType.Size = new System.Drawing.Size(528, 88);
            this.mCtlOnType.TabIndex = 0;
            this.mCtlOnType.TabStop = false;
            this.mCtlOnType.Text = "Вкл";
            // 
            // mCtlOnNumInVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlOnNumInVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlOnNumInVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlOnNumInVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlOnNumInVal.FormattingEnabled = true;
            this.mCtlOnNumInVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlOnNumInVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlOnNumInVal.Location = new System.Drawing.Point(221, 28);
            this.mCtlOnNumInVal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlOnNumInVal.Name = "mCtlOnNumInVal";
            this.mCtlOnNumInVal.Size = new System.Drawing.Size(295, 23);
            this.mCtlOnNumInVal.TabIndex = 9;
            this.mCtlOnNumInVal.SelectedIndexChanged += new System.EventHandler(this.mCtlOnNumInVal_SelectedIndexChanged);
            // 
            // mCtlOnTypeInVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlOnTypeInVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlOnTypeInVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlOnTypeInVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlOnTypeInVal.FormattingEnabled = true;
            this.mCtlOnTypeInVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlOnTypeInVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlOnTypeInVal.Location = new System.Drawing.Point(5, 28);
            this.mCtlOnTypeInVal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlOnTypeInVal.Name = "mCtlOnTypeInVal";
            this.mCtlOnTypeInVal.Size = new System.Drawing.Size(213, 23);
            this.mCtlOnTypeInVal.TabIndex = 8;
            this.mCtlOnTypeInVal.SelectedIndexChanged += new System.EventHandler(this.mCtlOnTypeInVal_SelectedIndexChanged);
            // 
            // mCtlOnEventVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlOnEventVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlOnEventVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlOnEventVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlOnEventVal.FormattingEnabled = true;
            this.mCtlOnEventVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlOnEventVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlOnEventVal.Location = new System.Drawing.Point(5, 57);
            this.mCtlOnEventVal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlOnEventVal.Name = "mCtlOnEventVal";
            this.mCtlOnEventVal.Size = new System.Drawing.Size(511, 23);
            this.mCtlOnEventVal.TabIndex = 7;
            // 
            // mCtlLeadingVal
            // 
            this.mCtlLeadingVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlLeadingVal.Location = new System.Drawing.Point(430, 0);
            this.mCtlLeadingVal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlLeadingVal.Name = "mCtlLeadingVal";
            this.mCtlLeadingVal.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlLeadingVal.OffText = "Событие";
            this.mCtlLeadingVal.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlLeadingVal.OnText = "Авария";
            this.mCtlLeadingVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlLeadingVal.TabIndex = 6;
            this.mCtlLeadingVal.Visible = false;
            // 
            // DscOutMclCfgCaptionPanel
            // 
            this.DscOutMclCfgCaptionPanel.Controls.Add(this.mCtlOnOfVal);
            this.DscOutMclCfgCaptionPanel.Location = new System.Drawing.Point(0, 0);
            this.DscOutMclCfgCaptionPanel.Name = "DscOutMclCfgCaptionPanel";
            this.DscOutMclCfgCaptionPanel.Size = new System.Drawing.Size(540, 26);
            this.DscOutMclCfgCaptionPanel.TabIndex = 3;
            // 
            // mCtlOnOfVal
            // 
            this.mCtlOnOfVal.AutoSize = true;
            this.mCtlOnOfVal.BackColor = System.Drawing.Color.Transparent;
            this.mCtlOnOfVal.Checked = true;
            this.mCtlOnOfVal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mCtlOnOfVal.Location = new System.Drawing.Point(6, 4);
            this.mCtlOnOfVal.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlOnOfVal.Name = "mCtlOnOfVal";
            this.mCtlOnOfVal.Size = new System.Drawing.Size(117, 21);
            this.mCtlOnOfVal.TabIndex = 2;
            this.mCtlOnOfVal.Text = "Discrete Input";
            this.mCtlOnOfVal.UseVisualStyleBackColor = false;
            this.mCtlOnOfVal.CheckedChanged += new System.EventHandler(this.mCtlOnOfVal_CheckedChanged);
            // 
            // DscOutMclCfgPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.DscOutMclCfgCaptionPanel);
            this.Controls.Add(this.mCtlPanel);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "DscOutMclCfgPanel";
            this.Size = new System.Drawing.Size(540, 304);
            this.mCtlPanel.ResumeLayout(false);
            this.mCtlPanel.PerformLayout();
            this.mCtlArchivePanel.ResumeLayout(false);
            this.mCtlArchivePanel.PerformLayout();
            this.mCtlOffType.ResumeLayout(false);
            this.mCtlOnType.ResumeLayout(false);
            this.DscOutMclCfgCaptionPanel.ResumeLayout(false);
            this.DscOutMclCfgCaptionPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel mCtlPanel;
        private System.Windows.Forms.GroupBox mCtlOffType;
        private JCS.ToggleSwitch mCtlTrailingVal;
        private System.Windows.Forms.GroupBox mCtlOnType;
        private JCS.ToggleSwitch mCtlLeadingVal;
        private Custom_UC.ColorComboBox mCtlOffEventVal;
        private Custom_UC.ColorComboBox mCtlOnEventVal;
        private Custom_UC.ColorComboBox mCtlOnTypeInVal;
        private Custom_UC.ColorComboBox mCtlOffNumInVal;
        private Custom_UC.ColorComboBox mCtlOffTypeInVal;
        private Custom_UC.ColorComboBox mCtlOnNumInVal;
        private PlaceHolderTextBox mCtlChannelNameVal;
        private System.Windows.Forms.Panel DscOutMclCfgCaptionPanel;
        private System.Windows.Forms.CheckBox mCtlOnOfVal;
        private System.Windows.Forms.Panel mCtlArchivePanel;
        private System.Windows.Forms.Label mCtlArchive;
        private Custom_UC.ColorComboBox mCtlArchiveVal;
    }
}
