using Custom_UC;
using JCS;
namespace brilavio.Controls
{
    partial class AdcIntTmpMclCfgPanel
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
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mCtlConsumption = new System.Windows.Forms.GroupBox();
            this.mCtlConsMoreEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlConsLessEnabled = new System.Windows.Forms.CheckBox();
            this.mCtlConsMoreVal = new MaskedTextBox.MaskedTextBox();
            this.mCtlConsLessVal = new MaskedTextBox.MaskedTextBox();
            this.mCtlPanel = new System.Windows.Forms.Panel();
            this.mCtlArchivePanel = new System.Windows.Forms.Panel();
            this.mCtlArchive = new System.Windows.Forms.Label();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.AdcIntTmpMclCfgCaptionPanel = new System.Windows.Forms.Panel();
            this.mCtlOnOfVal = new System.Windows.Forms.CheckBox();
            this.mCtlArchiveVal = new Custom_UC.ColorComboBox();
            this.mCtlConsMoreMsg = new PlaceHolderTextBox();
            this.mCtlConsLessMsg = new PlaceHolderTextBox();
            this.mCtlConsCommitHowVal = new JCS.ToggleSwitch();
            this.mCtlConsumption.SuspendLayout();
            this.mCtlPanel.SuspendLayout();
            this.mCtlArchivePanel.SuspendLayout();
            this.AdcIntTmpMclCfgCaptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlConsumption
            // 
            this.mCtlConsumption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlConsumption.Controls.Add(this.mCtlConsMoreMsg);
            this.mCtlConsumption.Controls.Add(this.mCtlConsLessMsg);
            this.mCtlConsumption.Controls.Add(this.mCtlConsMoreEnabled);
            this.mCtlConsumption.Controls.Add(this.mCtlConsLessEnabled);
            this.mCtlConsumption.Controls.Add(this.mCtlConsCommitHowVal);
            this.mCtlConsumption.Controls.Add(this.mCtlConsMoreVal);
            this.mCtlConsumption.Controls.Add(this.mCtlConsLessVal);
            this.mCtlConsumption.Location = new System.Drawing.Point(0, 64);
            this.mCtlConsumption.Name = "mCtlConsumption";
            this.mCtlConsumption.Size = new System.Drawing.Size(262, 176);
            this.mCtlConsumption.TabIndex = 3;
            this.mCtlConsumption.TabStop = false;
            this.mCtlConsumption.Text = "Контроль";
            // 
            // mCtlConsMoreEnabled
            // 
            this.mCtlConsMoreEnabled.AutoSize = true;
            this.mCtlConsMoreEnabled.Location = new System.Drawing.Point(6, 103);
            this.mCtlConsMoreEnabled.Name = "mCtlConsMoreEnabled";
            this.mCtlConsMoreEnabled.Size = new System.Drawing.Size(55, 21);
            this.mCtlConsMoreEnabled.TabIndex = 5;
            this.mCtlConsMoreEnabled.Text = "max";
            this.mCtlConsMoreEnabled.UseVisualStyleBackColor = true;
            this.mCtlConsMoreEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlConsLessEnabled
            // 
            this.mCtlConsLessEnabled.AutoSize = true;
            this.mCtlConsLessEnabled.Location = new System.Drawing.Point(6, 28);
            this.mCtlConsLessEnabled.Name = "mCtlConsLessEnabled";
            this.mCtlConsLessEnabled.Size = new System.Drawing.Size(52, 21);
            this.mCtlConsLessEnabled.TabIndex = 4;
            this.mCtlConsLessEnabled.Text = "min";
            this.mCtlConsLessEnabled.UseVisualStyleBackColor = true;
            this.mCtlConsLessEnabled.CheckedChanged += new System.EventHandler(this.ConsCheckedChanged);
            // 
            // mCtlConsMoreVal
            // 
            this.mCtlConsMoreVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlConsMoreVal.BackColor = System.Drawing.Color.LightGray;
            this.mCtlConsMoreVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlConsMoreVal.Fractional = ((uint)(0u));
            this.mCtlConsMoreVal.Integral = ((uint)(2u));
            this.mCtlConsMoreVal.Location = new System.Drawing.Point(168, 102);
            this.mCtlConsMoreVal.Masked = MaskedTextBox.Mask.IntegerNeg;
            this.mCtlConsMoreVal.Max = 60F;
            this.mCtlConsMoreVal.MaxLength = 3;
            this.mCtlConsMoreVal.Min = -30F;
            this.mCtlConsMoreVal.Name = "mCtlConsMoreVal";
            this.mCtlConsMoreVal.Negative = true;
            this.mCtlConsMoreVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsMoreVal.TabIndex = 2;
            this.mCtlConsMoreVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mCtlConsLessVal
            // 
            this.mCtlConsLessVal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlConsLessVal.BackColor = System.Drawing.Color.LightGray;
            this.mCtlConsLessVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlConsLessVal.Fractional = ((uint)(0u));
            this.mCtlConsLessVal.Integral = ((uint)(2u));
            this.mCtlConsLessVal.Location = new System.Drawing.Point(168, 27);
            this.mCtlConsLessVal.Masked = MaskedTextBox.Mask.IntegerNeg;
            this.mCtlConsLessVal.Max = 60F;
            this.mCtlConsLessVal.MaxLength = 3;
            this.mCtlConsLessVal.Min = -30F;
            this.mCtlConsLessVal.Name = "mCtlConsLessVal";
            this.mCtlConsLessVal.Negative = true;
            this.mCtlConsLessVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsLessVal.TabIndex = 1;
            this.mCtlConsLessVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mCtlPanel
            // 
            this.mCtlPanel.Controls.Add(this.mCtlArchivePanel);
            this.mCtlPanel.Controls.Add(this.mCtlConsumption);
            this.mCtlPanel.Location = new System.Drawing.Point(0, 30);
            this.mCtlPanel.Name = "mCtlPanel";
            this.mCtlPanel.Size = new System.Drawing.Size(265, 254);
            this.mCtlPanel.TabIndex = 2;
            // 
            // mCtlArchivePanel
            // 
            this.mCtlArchivePanel.Controls.Add(this.mCtlArchiveVal);
            this.mCtlArchivePanel.Controls.Add(this.mCtlArchive);
            this.mCtlArchivePanel.Location = new System.Drawing.Point(0, 3);
            this.mCtlArchivePanel.Name = "mCtlArchivePanel";
            this.mCtlArchivePanel.Size = new System.Drawing.Size(262, 54);
            this.mCtlArchivePanel.TabIndex = 38;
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
            // AdcIntTmpMclCfgCaptionPanel
            // 
            this.AdcIntTmpMclCfgCaptionPanel.Controls.Add(this.mCtlOnOfVal);
            this.AdcIntTmpMclCfgCaptionPanel.Location = new System.Drawing.Point(0, 0);
            this.AdcIntTmpMclCfgCaptionPanel.Name = "AdcIntTmpMclCfgCaptionPanel";
            this.AdcIntTmpMclCfgCaptionPanel.Size = new System.Drawing.Size(265, 26);
            this.AdcIntTmpMclCfgCaptionPanel.TabIndex = 3;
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
            this.mCtlOnOfVal.Text = "T Input";
            this.mCtlOnOfVal.UseVisualStyleBackColor = false;
            this.mCtlOnOfVal.CheckedChanged += new System.EventHandler(this.mCtlOnOfVal_CheckedChanged);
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
            // mCtlConsMoreMsg
            // 
            this.mCtlConsMoreMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Italic);
            this.mCtlConsMoreMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlConsMoreMsg.Location = new System.Drawing.Point(3, 133);
            this.mCtlConsMoreMsg.MaxLength = 256;
            this.mCtlConsMoreMsg.Multiline = true;
            this.mCtlConsMoreMsg.Name = "mCtlConsMoreMsg";
            this.mCtlConsMoreMsg.PlaceHolderText = "Сообщение";
            this.mCtlConsMoreMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlConsMoreMsg.Size = new System.Drawing.Size(253, 40);
            this.mCtlConsMoreMsg.TabIndex = 31;
            this.mCtlConsMoreMsg.Text = "Сообщение";
            this.mCtlConsMoreMsg.Value = "";
            // 
            // mCtlConsLessMsg
            // 
            this.mCtlConsLessMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Italic);
            this.mCtlConsLessMsg.ForeColor = System.Drawing.Color.Gray;
            this.mCtlConsLessMsg.Location = new System.Drawing.Point(3, 55);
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
            this.mCtlConsCommitHowVal.Location = new System.Drawing.Point(168, 0);
            this.mCtlConsCommitHowVal.Name = "mCtlConsCommitHowVal";
            this.mCtlConsCommitHowVal.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlConsCommitHowVal.OffText = "Событие";
            this.mCtlConsCommitHowVal.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlConsCommitHowVal.OnText = "Авария";
            this.mCtlConsCommitHowVal.Size = new System.Drawing.Size(88, 22);
            this.mCtlConsCommitHowVal.TabIndex = 3;
            this.mCtlConsCommitHowVal.Visible = false;
            // 
            // AdcIntTmpMclCfgPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.AdcIntTmpMclCfgCaptionPanel);
            this.Controls.Add(this.mCtlPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AdcIntTmpMclCfgPanel";
            this.Size = new System.Drawing.Size(265, 289);
            this.mCtlConsumption.ResumeLayout(false);
            this.mCtlConsumption.PerformLayout();
            this.mCtlPanel.ResumeLayout(false);
            this.mCtlArchivePanel.ResumeLayout(false);
            this.mCtlArchivePanel.PerformLayout();
            this.AdcIntTmpMclCfgCaptionPanel.ResumeLayout(false);
            this.AdcIntTmpMclCfgCaptionPanel.PerformLayout();
            this.ResumeLayout(false);
            }
            #endregion
            private System.Windows.Forms.GroupBox mCtlConsumption;
            private ToggleSwitch mCtlConsCommitHowVal;
            private MaskedTextBox.MaskedTextBox mCtlConsMoreVal;
            private MaskedTextBox.MaskedTextBox mCtlConsLessVal;
            private System.Windows.Forms.Panel mCtlPanel;
            private System.Windows.Forms.CheckBox mCtlConsMoreEnabled;
            private System.Windows.Forms.CheckBox mCtlConsLessEnabled;
            private PlaceHolderTextBox mCtlConsMoreMsg;
            private PlaceHolderTextBox mCtlConsLessMsg;
            private System.Windows.Forms.ToolTip mCtlToolTip;
            private System.Windows.Forms.Panel AdcIntTmpMclCfgCaptionPanel;
            private System.Windows.Forms.CheckBox mCtlOnOfVal;
            private System.Windows.Forms.Panel mCtlArchivePanel;
            private ColorComboBox mCtlArchiveVal;
            private System.Windows.Forms.Label mCtlArchive;
        }
    }
