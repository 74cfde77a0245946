namespace brilavio
{
    partial class Form_ServiceConfiguration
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

        #region Код, автоматически созданный конструктором компонентов

        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.mCtlOdbcConStrLbl = new System.Windows.Forms.Label();
            this.mCtlOdbcConStr = new System.Windows.Forms.TextBox();
            this.mCtlSntpServerLbl = new System.Windows.Forms.Label();
            this.mCtlSntpServer = new System.Windows.Forms.TextBox();
            this.mCtlServerIdLbl = new System.Windows.Forms.Label();
            this.mCtlServerId = new System.Windows.Forms.NumericUpDown();
            this.mCtlModemPortLbl = new System.Windows.Forms.Label();
            this.mCtlModemPort = new System.Windows.Forms.NumericUpDown();
            this.mCtlDataIpLbl = new System.Windows.Forms.Label();
            this.mCtlDataIp = new IPAddressControlLib.IPAddressControl();
            this.mCtlDataPortLbl = new System.Windows.Forms.Label();
            this.mCtlDataPort = new System.Windows.Forms.NumericUpDown();
            this.mCtlLog = new System.Windows.Forms.CheckBox();
            this.mCtlIpWhite = new System.Windows.Forms.CheckBox();
            this.mCtlIpBlack = new System.Windows.Forms.CheckBox();
            this.mCtlApply = new System.Windows.Forms.Button();
            this.mCtlCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(6, 10);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "Настройки службы данных";
            // 
            // mCtlOdbcConStrLbl
            // 
            this.mCtlOdbcConStrLbl.AutoSize = true;
            this.mCtlOdbcConStrLbl.Location = new System.Drawing.Point(12, 47);
            this.mCtlOdbcConStrLbl.Name = "mCtlOdbcConStrLbl";
            this.mCtlOdbcConStrLbl.TabIndex = 1;
            this.mCtlOdbcConStrLbl.Text = "Строка подключения ODBC";
            // 
            // mCtlOdbcConStr
            // 
            this.mCtlOdbcConStr.Location = new System.Drawing.Point(230, 44);
            this.mCtlOdbcConStr.Name = "mCtlOdbcConStr";
            this.mCtlOdbcConStr.Size = new System.Drawing.Size(390, 22);
            this.mCtlOdbcConStr.TabIndex = 2;
            // 
            // mCtlSntpServerLbl
            // 
            this.mCtlSntpServerLbl.AutoSize = true;
            this.mCtlSntpServerLbl.Location = new System.Drawing.Point(12, 79);
            this.mCtlSntpServerLbl.Name = "mCtlSntpServerLbl";
            this.mCtlSntpServerLbl.TabIndex = 3;
            this.mCtlSntpServerLbl.Text = "Сервер времени (SNTP)";
            // 
            // mCtlSntpServer
            // 
            this.mCtlSntpServer.Location = new System.Drawing.Point(230, 76);
            this.mCtlSntpServer.Name = "mCtlSntpServer";
            this.mCtlSntpServer.Size = new System.Drawing.Size(390, 22);
            this.mCtlSntpServer.TabIndex = 4;
            // 
            // mCtlServerIdLbl
            // 
            this.mCtlServerIdLbl.AutoSize = true;
            this.mCtlServerIdLbl.Location = new System.Drawing.Point(12, 111);
            this.mCtlServerIdLbl.Name = "mCtlServerIdLbl";
            this.mCtlServerIdLbl.TabIndex = 5;
            this.mCtlServerIdLbl.Text = "Номер сервера";
            // 
            // mCtlServerId
            // 
            this.mCtlServerId.Location = new System.Drawing.Point(230, 108);
            this.mCtlServerId.Name = "mCtlServerId";
            this.mCtlServerId.Size = new System.Drawing.Size(160, 22);
            this.mCtlServerId.TabIndex = 6;
            this.mCtlServerId.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            // 
            // mCtlModemPortLbl
            // 
            this.mCtlModemPortLbl.AutoSize = true;
            this.mCtlModemPortLbl.Location = new System.Drawing.Point(12, 143);
            this.mCtlModemPortLbl.Name = "mCtlModemPortLbl";
            this.mCtlModemPortLbl.TabIndex = 7;
            this.mCtlModemPortLbl.Text = "COM-порт модема (0 - нет)";
            // 
            // mCtlModemPort
            // 
            this.mCtlModemPort.Location = new System.Drawing.Point(230, 140);
            this.mCtlModemPort.Name = "mCtlModemPort";
            this.mCtlModemPort.Size = new System.Drawing.Size(160, 22);
            this.mCtlModemPort.TabIndex = 8;
            this.mCtlModemPort.Maximum = new decimal(new int[] { 254, 0, 0, 0 });
            // 
            // mCtlDataIpLbl
            // 
            this.mCtlDataIpLbl.AutoSize = true;
            this.mCtlDataIpLbl.Location = new System.Drawing.Point(12, 175);
            this.mCtlDataIpLbl.Name = "mCtlDataIpLbl";
            this.mCtlDataIpLbl.TabIndex = 9;
            this.mCtlDataIpLbl.Text = "IP адрес службы";
            // 
            // mCtlDataIp
            // 
            this.mCtlDataIp.Location = new System.Drawing.Point(230, 172);
            this.mCtlDataIp.Name = "mCtlDataIp";
            this.mCtlDataIp.Size = new System.Drawing.Size(160, 22);
            this.mCtlDataIp.TabIndex = 10;
            // 
            // mCtlDataPortLbl
            // 
            this.mCtlDataPortLbl.AutoSize = true;
            this.mCtlDataPortLbl.Location = new System.Drawing.Point(12, 207);
            this.mCtlDataPortLbl.Name = "mCtlDataPortLbl";
            this.mCtlDataPortLbl.TabIndex = 11;
            this.mCtlDataPortLbl.Text = "Порт службы";
            // 
            // mCtlDataPort
            // 
            this.mCtlDataPort.Location = new System.Drawing.Point(230, 204);
            this.mCtlDataPort.Name = "mCtlDataPort";
            this.mCtlDataPort.Size = new System.Drawing.Size(160, 22);
            this.mCtlDataPort.TabIndex = 12;
            this.mCtlDataPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // mCtlLog
            // 
            this.mCtlLog.AutoSize = true;
            this.mCtlLog.Location = new System.Drawing.Point(230, 236);
            this.mCtlLog.Name = "mCtlLog";
            this.mCtlLog.TabIndex = 13;
            this.mCtlLog.Text = "Журнал отладки службы";
            this.mCtlLog.UseVisualStyleBackColor = true;
            // 
            // mCtlIpWhite
            // 
            this.mCtlIpWhite.AutoSize = true;
            this.mCtlIpWhite.Location = new System.Drawing.Point(230, 264);
            this.mCtlIpWhite.Name = "mCtlIpWhite";
            this.mCtlIpWhite.TabIndex = 14;
            this.mCtlIpWhite.Text = "Белый список IP";
            this.mCtlIpWhite.UseVisualStyleBackColor = true;
            // 
            // mCtlIpBlack
            // 
            this.mCtlIpBlack.AutoSize = true;
            this.mCtlIpBlack.Location = new System.Drawing.Point(230, 292);
            this.mCtlIpBlack.Name = "mCtlIpBlack";
            this.mCtlIpBlack.TabIndex = 15;
            this.mCtlIpBlack.Text = "Черный список IP";
            this.mCtlIpBlack.UseVisualStyleBackColor = true;
            // 
            // mCtlApply
            // 
            this.mCtlApply.Location = new System.Drawing.Point(230, 330);
            this.mCtlApply.Name = "mCtlApply";
            this.mCtlApply.Size = new System.Drawing.Size(100, 28);
            this.mCtlApply.TabIndex = 16;
            this.mCtlApply.Text = "Сохранить";
            this.mCtlApply.UseVisualStyleBackColor = true;
            this.mCtlApply.Click += new System.EventHandler(this.mCtlApply_Click);
            // 
            // mCtlCancel
            // 
            this.mCtlCancel.Location = new System.Drawing.Point(530, 330);
            this.mCtlCancel.Name = "mCtlCancel";
            this.mCtlCancel.Size = new System.Drawing.Size(100, 28);
            this.mCtlCancel.TabIndex = 17;
            this.mCtlCancel.Text = "Отменить";
            this.mCtlCancel.UseVisualStyleBackColor = true;
            this.mCtlCancel.Click += new System.EventHandler(this.mCtlCancel_Click);
            // 
            // Form_ServiceConfiguration
            // 
            this.AcceptButton = this.mCtlApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCtlCancel;
            this.ClientSize = new System.Drawing.Size(644, 370);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.mCtlOdbcConStrLbl);
            this.Controls.Add(this.mCtlOdbcConStr);
            this.Controls.Add(this.mCtlSntpServerLbl);
            this.Controls.Add(this.mCtlSntpServer);
            this.Controls.Add(this.mCtlServerIdLbl);
            this.Controls.Add(this.mCtlServerId);
            this.Controls.Add(this.mCtlModemPortLbl);
            this.Controls.Add(this.mCtlModemPort);
            this.Controls.Add(this.mCtlDataIpLbl);
            this.Controls.Add(this.mCtlDataIp);
            this.Controls.Add(this.mCtlDataPortLbl);
            this.Controls.Add(this.mCtlDataPort);
            this.Controls.Add(this.mCtlLog);
            this.Controls.Add(this.mCtlIpWhite);
            this.Controls.Add(this.mCtlIpBlack);
            this.Controls.Add(this.mCtlApply);
            this.Controls.Add(this.mCtlCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ServiceConfiguration";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки службы данных";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label mCtlOdbcConStrLbl;
        private System.Windows.Forms.TextBox mCtlOdbcConStr;
        private System.Windows.Forms.Label mCtlSntpServerLbl;
        private System.Windows.Forms.TextBox mCtlSntpServer;
        private System.Windows.Forms.Label mCtlServerIdLbl;
        private System.Windows.Forms.NumericUpDown mCtlServerId;
        private System.Windows.Forms.Label mCtlModemPortLbl;
        private System.Windows.Forms.NumericUpDown mCtlModemPort;
        private System.Windows.Forms.Label mCtlDataIpLbl;
        private IPAddressControlLib.IPAddressControl mCtlDataIp;
        private System.Windows.Forms.Label mCtlDataPortLbl;
        private System.Windows.Forms.NumericUpDown mCtlDataPort;
        private System.Windows.Forms.CheckBox mCtlLog;
        private System.Windows.Forms.CheckBox mCtlIpWhite;
        private System.Windows.Forms.CheckBox mCtlIpBlack;
        private System.Windows.Forms.Button mCtlApply;
        private System.Windows.Forms.Button mCtlCancel;
    }
}
