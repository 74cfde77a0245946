namespace brilavio.Controls.RegSettings
{
    partial class DscSettings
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
            this.mCtlInformation = new System.Windows.Forms.Label();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TopPanel = new System.Windows.Forms.Panel();
            this.DscOut5Button = new System.Windows.Forms.Button();
            this.DscOut4Button = new System.Windows.Forms.Button();
            this.DscOut3Button = new System.Windows.Forms.Button();
            this.DscOut2Button = new System.Windows.Forms.Button();
            this.DscOut1Button = new System.Windows.Forms.Button();
            this.DscIn11Button = new System.Windows.Forms.Button();
            this.DscIn10Button = new System.Windows.Forms.Button();
            this.DscIn9Button = new System.Windows.Forms.Button();
            this.DscIn8Button = new System.Windows.Forms.Button();
            this.DscIn7Button = new System.Windows.Forms.Button();
            this.DscIn6Button = new System.Windows.Forms.Button();
            this.DscIn2Button = new System.Windows.Forms.Button();
            this.DscIn1Button = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.labelTabName = new System.Windows.Forms.Label();
            this.dscInMclCfgPanel1 = new DscInMclCfgPanel();
            this.TopPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlInformation
            // 
            this.mCtlInformation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mCtlInformation.ForeColor = System.Drawing.Color.Red;
            this.mCtlInformation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlInformation.Location = new System.Drawing.Point(0, 569);
            this.mCtlInformation.Name = "mCtlInformation";
            this.mCtlInformation.Size = new System.Drawing.Size(543, 71);
            this.mCtlInformation.TabIndex = 17;
            this.mCtlInformation.Text = "[information]";
            this.mCtlInformation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // TopPanel
            // 
            this.TopPanel.Controls.Add(this.btnHelp);
            this.TopPanel.Controls.Add(this.labelTabName);
            this.TopPanel.Controls.Add(this.DscOut5Button);
            this.TopPanel.Controls.Add(this.DscOut4Button);
            this.TopPanel.Controls.Add(this.DscOut3Button);
            this.TopPanel.Controls.Add(this.DscOut2Button);
            this.TopPanel.Controls.Add(this.DscOut1Button);
            this.TopPanel.Controls.Add(this.DscIn11Button);
            this.TopPanel.Controls.Add(this.DscIn10Button);
            this.TopPanel.Controls.Add(this.DscIn9Button);
            this.TopPanel.Controls.Add(this.DscIn8Button);
            this.TopPanel.Controls.Add(this.DscIn7Button);
            this.TopPanel.Controls.Add(this.DscIn6Button);
            this.TopPanel.Controls.Add(this.DscIn2Button);
            this.TopPanel.Controls.Add(this.DscIn1Button);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(543, 77);
            this.TopPanel.TabIndex = 18;
            // 
            // DscOut5Button
            // 
            this.DscOut5Button.FlatAppearance.BorderSize = 0;
            this.DscOut5Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DscOut5Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DscOut5Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DscOut5Button.Location = new System.Drawing.Point(687, 35);
            this.DscOut5Button.Name = "DscOut5Button";
            this.DscOut5Button.Size = new System.Drawing.Size(53, 40);
            this.DscOut5Button.TabIndex = 30;
            this.DscOut5Button.Tag = "";
            this.DscOut5Button.Text = "OUT5\r\nоткл";
            this.DscOut5Button.UseVisualStyleBackColor = false;
            this.DscOut5Button.Click += new System.EventHandler(this.DscInButton_Click);
            // 
            // DscOut4Button
            // 
            this.DscOut4Button.FlatAppearance.BorderSize = 0;
            this.DscOut4Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DscOut4Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DscOut4Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DscOut4Button.Location = new System.Drawing.Point(628, 35);
            this.DscOut4Button.Name = "DscOut4Button";
            this.DscOut4Button.Size = new System.Drawing.Size(53, 40);
            this.DscOut4Button.TabIndex = 29;
            this.DscOut4Button.Tag = "";
            this.DscOut4Button.Text = "OUT4\r\nоткл";
            this.DscOut4Button.UseVisualStyleBackColor = false;
            this.DscOut4Button.Click += new System.EventHandler(this.DscInButton_Click);
            // 
            // DscOut3Button
            // 
            this.DscOut3Button.FlatAppearance.BorderSize = 0;
            this.DscOut3Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DscOut3Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DscOut3Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DscOut3Button.Location = new System.Drawing.Point(569, 35);
            this.DscOut3Button.Name = "DscOut3Button";
            this.DscOut3Button.Size = new System.Drawing.Size(53, 40);
            this.DscOut3Button.TabIndex = 28;
            this.DscOut3Button.Tag = "";
            this.DscOut3Button.Text = "OUT3\r\nоткл";
            this.DscOut3Button.UseVisualStyleBackColor = false;
            this.DscOut3Button.Click += new System.EventHandler(this.DscInButton_Click);
            // 
            // DscOut2Button
            // 
            this.DscOut2Button.FlatAppearance.BorderSize = 0;
            this.DscOut2Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DscOut2Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DscOut2Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DscOut2Button.Location = new System.Drawing.Point(510, 35);
            this.DscOut2Button.Name = "DscOut2Button";
            this.DscOut2Button.Size = new System.Drawing.Size(53, 40);
            this.DscOut2Button.TabIndex = 27;
            this.DscOut2Button.Tag = "";
            this.DscOut2Button.Text = "OUT2\r\nоткл";
            this.DscOut2Button.UseVisualStyleBackColor = false;
            this.DscOut2Button.Click += new System.EventHandler(this.DscInButton_Click);
            // 
            // DscOut1Button
            // 
            this.DscOut1Button.FlatAppearance.BorderSize = 0;
            this.DscOut1Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DscOut1Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DscOut1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DscOut1Button.Location = new System.Drawing.Point(451, 35);
            this.DscOut1Button.Name = "DscOut1Button";
            this.DscOut1Button.Size = new System.Drawing.Size(53, 40);
            this.DscOut1Button.TabIndex = 26;
            this.DscOut1Button.Tag = "";
            this.DscOut1Button.Text = "OUT1\r\nоткл";
            this.DscOut1Button.UseVisualStyleBackColor = false;
            this.DscOut1Button.Click += new System.EventHandler(this.DscInButton_Click);
            // 
            // DscIn11Button
            // 
            this.DscIn11Button.FlatAppearance.BorderSize = 0;
            this.DscIn11Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DscIn11Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DscIn11Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DscIn11Button.Location = new System.Drawing.Point(395, 35);
            this.DscIn11Button.Name = "DscIn11Button";
            this.DscIn11Button.Size = new System.Drawing.Size(50, 40);
            this.DscIn11Button.TabIndex = 25;
            this.DscIn11Button.Tag = "";
            this.DscIn11Button.Text = "D11\r\nоткл";
            this.DscIn11Button.UseVisualStyleBackColor = false;
            this.DscIn11Button.Click += new System.EventHandler(this.DscInButton_Click);
            // 
            // DscIn10Button
            // 
            this.DscIn10Button.FlatAppearance.BorderSize = 0;
            this.DscIn10Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DscIn10Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DscIn10Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DscIn10Button.Location = new System.Drawing.Point(339, 35);
            this.DscIn10Button.Name = "DscIn10Button";
            this.DscIn10Button.Size = new System.Drawing.Size(50, 40);
            this.DscIn10Button.TabIndex = 24;
            this.DscIn10Button.Tag = "";
            this.DscIn10Button.Text = "D10\r\nоткл";
            this.DscIn10Button.UseVisualStyleBackColor = false;
            this.DscIn10Button.Click += new System.EventHandler(this.DscInButton_Click);
            // 
            // DscIn9Button
            // 
            this.DscIn9Button.FlatAppearance.BorderSize = 0;
            this.DscIn9Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DscIn9Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DscIn9Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DscIn9Button.Location = new System.Drawing.Point(283, 35);
            this.DscIn9Button.Name = "DscIn9Button";
            this.DscIn9Button.Size = new System.Drawing.Size(50, 40);
            this.DscIn9Button.TabIndex = 23;
            this.DscIn9Button.Tag = "";
            this.DscIn9Button.Text = "D9\r\nоткл";
            this.DscIn9Button.UseVisualStyleBackColor = false;
            this.DscIn9Button.Click += new System.EventHandler(this.DscInButton_Click);
            // 
            // DscIn8Button
            // 
            this.DscIn8Button.FlatAppearance.BorderSize = 0;
            this.DscIn8Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DscIn8Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DscIn8Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DscIn8Button.Location = new System.Drawing.Point(227, 35);
            this.DscIn8Button.Name = "DscIn8Button";
            this.DscIn8Button.Size = new System.Drawing.Size(50, 40);
            this.DscIn8Button.TabIndex = 22;
            this.DscIn8Button.Tag = "";
            this.DscIn8Button.Text = "D8\r\nоткл";
            this.DscIn8Button.UseVisualStyleBackColor = false;
            this.DscIn8Button.Click += new System.EventHandler(this.DscInButton_Click);
            // 
            // DscIn7Button
            // 
            this.DscIn7Button.FlatAppearance.BorderSize = 0;
            this.DscIn7Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DscIn7Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DscIn7Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DscIn7Button.Location = new System.Drawing.Point(171, 35);
            this.DscIn7Button.Name = "DscIn7Button";
            this.DscIn7Button.Size = new System.Drawing.Size(50, 40);
            this.DscIn7Button.TabIndex = 21;
            this.DscIn7Button.Tag = "";
            this.DscIn7Button.Text = "D7\r\nоткл";
            this.DscIn7Button.UseVisualStyleBackColor = false;
            this.DscIn7Button.Click += new System.EventHandler(this.DscInButton_Click);
            // 
            // DscIn6Button
            // 
            this.DscIn6Button.FlatAppearance.BorderSize = 0;
            this.DscIn6Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DscIn6Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DscIn6Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DscIn6Button.Location = new System.Drawing.Point(115, 35);
            this.DscIn6Button.Name = "DscIn6Button";
            this.DscIn6Button.Size = new System.Drawing.Size(50, 40);
            this.DscIn6Button.TabIndex = 20;
            this.DscIn6Button.Tag = "";
            this.DscIn6Button.Text = "D6\r\nоткл";
            this.DscIn6Button.UseVisualStyleBackColor = false;
            this.DscIn6Button.Click += new System.EventHandler(this.DscInButton_Click);
            // 
            // DscIn2Button
            // 
            this.DscIn2Button.FlatAppearance.BorderSize = 0;
            this.DscIn2Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DscIn2Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DscIn2Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DscIn2Button.Location = new System.Drawing.Point(59, 35);
            this.DscIn2Button.Name = "DscIn2Button";
            this.DscIn2Button.Size = new System.Drawing.Size(50, 40);
            this.DscIn2Button.TabIndex = 19;
            this.DscIn2Button.Tag = "";
            this.DscIn2Button.Text = "D2\r\nоткл";
            this.DscIn2Button.UseVisualStyleBackColor = false;
            this.DscIn2Button.Click += new System.EventHandler(this.DscInButton_Click);
            // 
            // DscIn1Button
            // 
            this.DscIn1Button.FlatAppearance.BorderSize = 0;
            this.DscIn1Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DscIn1Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DscIn1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.DscIn1Button.Location = new System.Drawing.Point(3, 35);
            this.DscIn1Button.Name = "DscIn1Button";
            this.DscIn1Button.Size = new System.Drawing.Size(50, 40);
            this.DscIn1Button.TabIndex = 18;
            this.DscIn1Button.Tag = "";
            this.DscIn1Button.Text = "D1\r\nоткл";
            this.DscIn1Button.UseVisualStyleBackColor = false;
            this.DscIn1Button.Click += new System.EventHandler(this.DscInButton_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelp.Location = new System.Drawing.Point(448, 2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(81, 25);
            this.btnHelp.TabIndex = 35;
            this.btnHelp.Text = "Справка";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // labelTabName
            // 
            this.labelTabName.AutoSize = true;
            this.labelTabName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelTabName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTabName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTabName.Location = new System.Drawing.Point(162, 6);
            this.labelTabName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTabName.Name = "labelTabName";
            this.labelTabName.Size = new System.Drawing.Size(209, 17);
            this.labelTabName.TabIndex = 34;
            this.labelTabName.Text = "Дискретные входы/выходы";
            // 
            // dscInMclCfgPanel1
            // 
            this.dscInMclCfgPanel1.AAA = 0;
            this.dscInMclCfgPanel1.BB = 0;
            this.dscInMclCfgPanel1.CfgVersion = 0;
            this.dscInMclCfgPanel1.ChannelName = "D1";
            this.dscInMclCfgPanel1.Connector = 0;
            this.dscInMclCfgPanel1.HH = 0;
            this.dscInMclCfgPanel1.Location = new System.Drawing.Point(3, 78);
            this.dscInMclCfgPanel1.Name = "dscInMclCfgPanel1";
            this.dscInMclCfgPanel1.Size = new System.Drawing.Size(534, 480);
            this.dscInMclCfgPanel1.TabIndex = 1;
            // 
            // DscSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mCtlInformation);
            this.Controls.Add(this.dscInMclCfgPanel1);
            this.Controls.Add(this.TopPanel);
            this.Name = "DscSettings";
            this.Size = new System.Drawing.Size(543, 640);
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DscInMclCfgPanel dscInMclCfgPanel1;
        private System.Windows.Forms.Label mCtlInformation;
        private System.Windows.Forms.ToolTip mCtlToolTip;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Button DscIn1Button;
        private System.Windows.Forms.Button DscIn2Button;
        private System.Windows.Forms.Button DscOut2Button;
        private System.Windows.Forms.Button DscOut1Button;
        private System.Windows.Forms.Button DscIn11Button;
        private System.Windows.Forms.Button DscIn10Button;
        private System.Windows.Forms.Button DscIn9Button;
        private System.Windows.Forms.Button DscIn8Button;
        private System.Windows.Forms.Button DscIn7Button;
        private System.Windows.Forms.Button DscIn6Button;
        private System.Windows.Forms.Button DscOut5Button;
        private System.Windows.Forms.Button DscOut4Button;
        private System.Windows.Forms.Button DscOut3Button;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label labelTabName;
    }
}
