namespace brilavio.Controls.RegSettings
{
    partial class SimSettings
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
            this.components = new System.ComponentModel.Container();
            this.mCtlSimSlot = new System.Windows.Forms.Label();
            this.mCtlSim = new System.Windows.Forms.GroupBox();
            this.mCtlSimCard2 = new SimCard();
            this.mCtlSimCard1 = new SimCard();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mCtlGsmBandPanel = new System.Windows.Forms.Panel();
            this.mCtlGSMBandVal = new Custom_UC.ColorComboBox();
            this.mCtlGSMBand = new System.Windows.Forms.Label();
            this.mCtlLTEBandPanel = new System.Windows.Forms.Panel();
            this.mCtlLTEVal = new Custom_UC.ColorComboBox();
            this.mCtlLTEBandVal = new Custom_UC.ColorComboBox();
            this.mCtlLTEBand = new System.Windows.Forms.Label();
            this.mCtlLTE = new System.Windows.Forms.Label();
            this.mCtlNBIotBandPanel = new System.Windows.Forms.Panel();
            this.mCtlBandVal = new Custom_UC.ColorComboBox();
            this.mCtlBand = new System.Windows.Forms.Label();
            this.mCtlNBIoTVal = new JCS.ToggleSwitch();
            this.mCtlNBIot = new System.Windows.Forms.Label();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.labelTabName = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.mCtlSim.SuspendLayout();
            this.panel1.SuspendLayout();
            this.mCtlGsmBandPanel.SuspendLayout();
            this.mCtlLTEBandPanel.SuspendLayout();
            this.mCtlNBIotBandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlSimSlot
            // 
            this.mCtlSimSlot.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlSimSlot.AutoSize = true;
            this.mCtlSimSlot.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSimSlot.Location = new System.Drawing.Point(14, 21);
            this.mCtlSimSlot.Name = "mCtlSimSlot";
            this.mCtlSimSlot.Size = new System.Drawing.Size(50, 13);
            this.mCtlSimSlot.TabIndex = 0;
            this.mCtlSimSlot.Text = "№ слота";
            // 
            // mCtlSim
            // 
            this.mCtlSim.Controls.Add(this.mCtlSimCard2);
            this.mCtlSim.Controls.Add(this.mCtlSimCard1);
            this.mCtlSim.Location = new System.Drawing.Point(0, 0);
            this.mCtlSim.Name = "mCtlSim";
            this.mCtlSim.Size = new System.Drawing.Size(304, 338);
            this.mCtlSim.TabIndex = 0;
            this.mCtlSim.TabStop = false;
            // 
            // mCtlSimCard2
            // 
            this.mCtlSimCard2.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlSimCard2.Location = new System.Drawing.Point(3, 174);
            this.mCtlSimCard2.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSimCard2.Name = "mCtlSimCard2";
            this.mCtlSimCard2.Size = new System.Drawing.Size(298, 154);
            this.mCtlSimCard2.TabIndex = 1;
            // 
            // mCtlSimCard1
            // 
            this.mCtlSimCard1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlSimCard1.Location = new System.Drawing.Point(3, 18);
            this.mCtlSimCard1.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSimCard1.Name = "mCtlSimCard1";
            this.mCtlSimCard1.Size = new System.Drawing.Size(298, 156);
            this.mCtlSimCard1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mCtlGsmBandPanel);
            this.panel1.Controls.Add(this.mCtlLTEBandPanel);
            this.panel1.Controls.Add(this.mCtlNBIotBandPanel);
            this.panel1.Controls.Add(this.mCtlSim);
            this.panel1.Location = new System.Drawing.Point(50, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(304, 451);
            this.panel1.TabIndex = 3;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // mCtlGsmBandPanel
            // 
            this.mCtlGsmBandPanel.Controls.Add(this.mCtlGSMBandVal);
            this.mCtlGsmBandPanel.Controls.Add(this.mCtlGSMBand);
            this.mCtlGsmBandPanel.Location = new System.Drawing.Point(0, 413);
            this.mCtlGsmBandPanel.Name = "mCtlGsmBandPanel";
            this.mCtlGsmBandPanel.Size = new System.Drawing.Size(304, 30);
            this.mCtlGsmBandPanel.TabIndex = 20;
            // 
            // mCtlGSMBandVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlGSMBandVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlGSMBandVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlGSMBandVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlGSMBandVal.FormattingEnabled = true;
            this.mCtlGSMBandVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlGSMBandVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlGSMBandVal.Location = new System.Drawing.Point(84, 3);
            this.mCtlGSMBandVal.Name = "mCtlGSMBandVal";
            this.mCtlGSMBandVal.Size = new System.Drawing.Size(215, 23);
            this.mCtlGSMBandVal.TabIndex = 16;
            this.mCtlGSMBandVal.SelectedIndexChanged += new System.EventHandler(this.mCtlGSMBandVal_SelectedIndexChanged);
            // 
            // mCtlGSMBand
            // 
            this.mCtlGSMBand.AutoSize = true;
            this.mCtlGSMBand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlGSMBand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlGSMBand.Location = new System.Drawing.Point(6, 7);
            this.mCtlGSMBand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlGSMBand.Name = "mCtlGSMBand";
            this.mCtlGSMBand.Size = new System.Drawing.Size(76, 17);
            this.mCtlGSMBand.TabIndex = 13;
            this.mCtlGSMBand.Text = "GSM Band";
            // 
            // mCtlLTEBandPanel
            // 
            this.mCtlLTEBandPanel.Controls.Add(this.mCtlLTEVal);
            this.mCtlLTEBandPanel.Controls.Add(this.mCtlLTEBandVal);
            this.mCtlLTEBandPanel.Controls.Add(this.mCtlLTEBand);
            this.mCtlLTEBandPanel.Controls.Add(this.mCtlLTE);
            this.mCtlLTEBandPanel.Location = new System.Drawing.Point(0, 378);
            this.mCtlLTEBandPanel.Name = "mCtlLTEBandPanel";
            this.mCtlLTEBandPanel.Size = new System.Drawing.Size(304, 30);
            this.mCtlLTEBandPanel.TabIndex = 19;
            // 
            // mCtlLTEVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlLTEVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlLTEVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlLTEVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlLTEVal.FormattingEnabled = true;
            this.mCtlLTEVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlLTEVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlLTEVal.Items.AddRange(new object[] {
            "auto",
            "GPRS",
            "LTE"});
            this.mCtlLTEVal.Location = new System.Drawing.Point(84, 4);
            this.mCtlLTEVal.Name = "mCtlLTEVal";
            this.mCtlLTEVal.Size = new System.Drawing.Size(72, 23);
            this.mCtlLTEVal.TabIndex = 17;
            this.mCtlLTEVal.SelectedIndexChanged += new System.EventHandler(this.mCtlLTEVal_SelectedIndexChanged);
            // 
            // mCtlLTEBandVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlLTEBandVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlLTEBandVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlLTEBandVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlLTEBandVal.FormattingEnabled = true;
            this.mCtlLTEBandVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlLTEBandVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlLTEBandVal.Location = new System.Drawing.Point(206, 3);
            this.mCtlLTEBandVal.Name = "mCtlLTEBandVal";
            this.mCtlLTEBandVal.Size = new System.Drawing.Size(93, 23);
            this.mCtlLTEBandVal.TabIndex = 16;
            this.mCtlLTEBandVal.SelectedIndexChanged += new System.EventHandler(this.mCtlLTEBandVal_SelectedIndexChanged);
            // 
            // mCtlLTEBand
            // 
            this.mCtlLTEBand.AutoSize = true;
            this.mCtlLTEBand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlLTEBand.Location = new System.Drawing.Point(160, 7);
            this.mCtlLTEBand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlLTEBand.Name = "mCtlLTEBand";
            this.mCtlLTEBand.Size = new System.Drawing.Size(41, 17);
            this.mCtlLTEBand.TabIndex = 15;
            this.mCtlLTEBand.Text = "Band";
            // 
            // mCtlLTE
            // 
            this.mCtlLTE.AutoSize = true;
            this.mCtlLTE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlLTE.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlLTE.Location = new System.Drawing.Point(6, 7);
            this.mCtlLTE.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlLTE.Name = "mCtlLTE";
            this.mCtlLTE.Size = new System.Drawing.Size(77, 17);
            this.mCtlLTE.TabIndex = 13;
            this.mCtlLTE.Text = "LTE/GPRS";
            // 
            // mCtlNBIotBandPanel
            // 
            this.mCtlNBIotBandPanel.Controls.Add(this.mCtlBandVal);
            this.mCtlNBIotBandPanel.Controls.Add(this.mCtlBand);
            this.mCtlNBIotBandPanel.Controls.Add(this.mCtlNBIoTVal);
            this.mCtlNBIotBandPanel.Controls.Add(this.mCtlNBIot);
            this.mCtlNBIotBandPanel.Location = new System.Drawing.Point(0, 343);
            this.mCtlNBIotBandPanel.Name = "mCtlNBIotBandPanel";
            this.mCtlNBIotBandPanel.Size = new System.Drawing.Size(304, 30);
            this.mCtlNBIotBandPanel.TabIndex = 18;
            // 
            // mCtlBandVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlBandVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlBandVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlBandVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlBandVal.FormattingEnabled = true;
            this.mCtlBandVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlBandVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlBandVal.Location = new System.Drawing.Point(206, 3);
            this.mCtlBandVal.Name = "mCtlBandVal";
            this.mCtlBandVal.Size = new System.Drawing.Size(93, 23);
            this.mCtlBandVal.TabIndex = 16;
            this.mCtlBandVal.SelectedIndexChanged += new System.EventHandler(this.mCtlBandVal_SelectedIndexChanged);
            // 
            // mCtlBand
            // 
            this.mCtlBand.AutoSize = true;
            this.mCtlBand.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlBand.Location = new System.Drawing.Point(160, 7);
            this.mCtlBand.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlBand.Name = "mCtlBand";
            this.mCtlBand.Size = new System.Drawing.Size(41, 17);
            this.mCtlBand.TabIndex = 15;
            this.mCtlBand.Text = "Band";
            // 
            // mCtlNBIoTVal
            // 
            this.mCtlNBIoTVal.Location = new System.Drawing.Point(83, 4);
            this.mCtlNBIoTVal.Name = "mCtlNBIoTVal";
            this.mCtlNBIoTVal.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlNBIoTVal.OffText = "Выкл";
            this.mCtlNBIoTVal.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlNBIoTVal.OnText = "Вкл";
            this.mCtlNBIoTVal.Size = new System.Drawing.Size(70, 22);
            this.mCtlNBIoTVal.TabIndex = 14;
            this.mCtlNBIoTVal.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.mCtlNBIoTVal_CheckedChanged);
            // 
            // mCtlNBIot
            // 
            this.mCtlNBIot.AutoSize = true;
            this.mCtlNBIot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlNBIot.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlNBIot.Location = new System.Drawing.Point(6, 7);
            this.mCtlNBIot.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlNBIot.Name = "mCtlNBIot";
            this.mCtlNBIot.Size = new System.Drawing.Size(52, 17);
            this.mCtlNBIot.TabIndex = 13;
            this.mCtlNBIot.Text = "NB-IoT";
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
            // labelTabName
            // 
            this.labelTabName.AutoSize = true;
            this.labelTabName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelTabName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTabName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTabName.Location = new System.Drawing.Point(160, 6);
            this.labelTabName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTabName.Name = "labelTabName";
            this.labelTabName.Size = new System.Drawing.Size(85, 17);
            this.labelTabName.TabIndex = 14;
            this.labelTabName.Text = "SIM-карты";
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelp.Location = new System.Drawing.Point(273, 2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(81, 25);
            this.btnHelp.TabIndex = 15;
            this.btnHelp.Text = "Справка";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // SimSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.labelTabName);
            this.Controls.Add(this.panel1);
            this.Name = "SimSettings";
            this.Size = new System.Drawing.Size(405, 490);
            this.mCtlSim.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.mCtlGsmBandPanel.ResumeLayout(false);
            this.mCtlGsmBandPanel.PerformLayout();
            this.mCtlLTEBandPanel.ResumeLayout(false);
            this.mCtlLTEBandPanel.PerformLayout();
            this.mCtlNBIotBandPanel.ResumeLayout(false);
            this.mCtlNBIotBandPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mCtlSimSlot;
        private System.Windows.Forms.GroupBox mCtlSim;
        private System.Windows.Forms.Panel panel1;
        private SimCard mCtlSimCard2;
        private System.Windows.Forms.ToolTip mCtlToolTip;
        private System.Windows.Forms.Panel mCtlNBIotBandPanel;
        private Custom_UC.ColorComboBox mCtlBandVal;
        private System.Windows.Forms.Label mCtlBand;
        private JCS.ToggleSwitch mCtlNBIoTVal;
        private System.Windows.Forms.Label mCtlNBIot;
        private SimCard mCtlSimCard1;
        private System.Windows.Forms.Panel mCtlLTEBandPanel;
        private Custom_UC.ColorComboBox mCtlLTEBandVal;
        private System.Windows.Forms.Label mCtlLTEBand;
        private System.Windows.Forms.Label mCtlLTE;
        private Custom_UC.ColorComboBox mCtlLTEVal;
        private System.Windows.Forms.Panel mCtlGsmBandPanel;
        private Custom_UC.ColorComboBox mCtlGSMBandVal;
        private System.Windows.Forms.Label mCtlGSMBand;
        private System.Windows.Forms.Label labelTabName;
        private System.Windows.Forms.Button btnHelp;
    }
}
