namespace ConfigSetupController
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigSetupController.MainForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labelLoggerConfigState = new System.Windows.Forms.Label();
            this.btnLoggerConfigRemove = new System.Windows.Forms.Button();
            this.lblLoggerConfig = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnLoggerConfigInstall = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(917, 53);
            this.panel1.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.Location = new System.Drawing.Point(24, 14);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(460, 25);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Добро пожаловать в программу установки ";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 391);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(917, 44);
            this.panel2.TabIndex = 1;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(756, 7);
            this.btnExit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(115, 32);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "Выход";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(262, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Выберите компоненты для установки:";
            // 
            // labelLoggerConfigState
            // 
            this.labelLoggerConfigState.AutoSize = true;
            this.labelLoggerConfigState.Location = new System.Drawing.Point(626, 79);
            this.labelLoggerConfigState.Name = "labelLoggerConfigState";
            this.labelLoggerConfigState.Size = new System.Drawing.Size(46, 17);
            this.labelLoggerConfigState.TabIndex = 30;
            this.labelLoggerConfigState.Text = "label2";
            // 
            // btnLoggerConfigRemove
            // 
            this.btnLoggerConfigRemove.Location = new System.Drawing.Point(520, 71);
            this.btnLoggerConfigRemove.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLoggerConfigRemove.Name = "btnLoggerConfigRemove";
            this.btnLoggerConfigRemove.Size = new System.Drawing.Size(87, 32);
            this.btnLoggerConfigRemove.TabIndex = 31;
            this.btnLoggerConfigRemove.Text = "Удалить";
            this.btnLoggerConfigRemove.UseVisualStyleBackColor = true;
            this.btnLoggerConfigRemove.Click += new System.EventHandler(this.btnLoggerConfigRemove_Click);
            // 
            // lblLoggerConfig
            // 
            this.lblLoggerConfig.AutoSize = true;
            this.lblLoggerConfig.Location = new System.Drawing.Point(43, 79);
            this.lblLoggerConfig.Name = "lblLoggerConfig";
            this.lblLoggerConfig.Size = new System.Drawing.Size(181, 17);
            this.lblLoggerConfig.TabIndex = 32;
            this.lblLoggerConfig.Text = "Установить конфигуратор";
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.btnLoggerConfigInstall);
            this.panel3.Controls.Add(this.lblLoggerConfig);
            this.panel3.Controls.Add(this.btnLoggerConfigRemove);
            this.panel3.Controls.Add(this.labelLoggerConfigState);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 53);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(917, 338);
            this.panel3.TabIndex = 2;
            // 
            // btnLoggerConfigInstall
            // 
            this.btnLoggerConfigInstall.Location = new System.Drawing.Point(399, 71);
            this.btnLoggerConfigInstall.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLoggerConfigInstall.Name = "btnLoggerConfigInstall";
            this.btnLoggerConfigInstall.Size = new System.Drawing.Size(115, 32);
            this.btnLoggerConfigInstall.TabIndex = 33;
            this.btnLoggerConfigInstall.Text = "Установить";
            this.btnLoggerConfigInstall.UseVisualStyleBackColor = true;
            this.btnLoggerConfigInstall.Click += new System.EventHandler(this.btnLoggerConfigInstall_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 435);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(935, 800);
            this.MinimumSize = new System.Drawing.Size(935, 480);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelLoggerConfigState;
        private System.Windows.Forms.Button btnLoggerConfigRemove;
        private System.Windows.Forms.Label lblLoggerConfig;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnLoggerConfigInstall;
    }
}
