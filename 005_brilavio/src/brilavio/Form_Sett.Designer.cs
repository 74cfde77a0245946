namespace brilavio
{
    partial class Form_Sett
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mCtlTabSett = new System.Windows.Forms.TabControl();
            this.tabServiceDB = new System.Windows.Forms.TabPage();
            this.panelDbSysEvent = new System.Windows.Forms.Panel();
            this.lblDbSysEventStorageValue = new System.Windows.Forms.Label();
            this.lblDbSysEvent = new System.Windows.Forms.Label();
            this.panelDbCntResult = new System.Windows.Forms.Panel();
            this.lblDbCntResultStorageValue = new System.Windows.Forms.Label();
            this.lblDbCntResult = new System.Windows.Forms.Label();
            this.panelDbService = new System.Windows.Forms.Panel();
            this.lblDbService = new System.Windows.Forms.Label();
            this.panelDbBackup = new System.Windows.Forms.Panel();
            this.lblDbBackupStorageValue = new System.Windows.Forms.Label();
            this.cbDbBackup = new System.Windows.Forms.CheckBox();
            this.btnDbBackupFolderBrowser = new System.Windows.Forms.Button();
            this.txtDbBackupPath = new System.Windows.Forms.TextBox();
            this.lblDbBackup = new System.Windows.Forms.Label();
            this.lblDbBackupPath = new System.Windows.Forms.Label();
            this.btnSaveServiceDB = new System.Windows.Forms.Button();
            this.tabServiceArc = new System.Windows.Forms.TabPage();
            this.panelArcService = new System.Windows.Forms.Panel();
            this.btnSaveServiceArc = new System.Windows.Forms.Button();
            this.lblArcServiceStorageValue = new System.Windows.Forms.Label();
            this.lblArcService = new System.Windows.Forms.Label();
            this.panelArcCsvService = new System.Windows.Forms.Panel();
            this.btnCancelReportCsv = new System.Windows.Forms.Button();
            this.cbStatusMask = new System.Windows.Forms.CheckBox();
            this.btnAddUpdateCsvReport = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSaveReportCsv = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.mCtlNavPanel = new System.Windows.Forms.Panel();
            this.btnDnItems = new System.Windows.Forms.Button();
            this.btnUpItems = new System.Windows.Forms.Button();
            this.btnRemoveAllItems = new System.Windows.Forms.Button();
            this.btnRemoveItems = new System.Windows.Forms.Button();
            this.btnAddAllItems = new System.Windows.Forms.Button();
            this.btnAddItems = new System.Windows.Forms.Button();
            this.lstParameterSelected = new System.Windows.Forms.ListView();
            this.lstParameterAll = new System.Windows.Forms.ListView();
            this.mCtlReportGridView = new System.Windows.Forms.DataGridView();
            this.ColDel = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColNumPP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColMaskId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblArcCsvService = new System.Windows.Forms.Label();
            this.tabDevMonitor = new System.Windows.Forms.TabPage();
            this.panelDevMonitor = new System.Windows.Forms.Panel();
            this.btnSaveDevMonitor = new System.Windows.Forms.Button();
            this.lblRed = new System.Windows.Forms.Label();
            this.txtRed = new System.Windows.Forms.TextBox();
            this.lblBlue = new System.Windows.Forms.Label();
            this.txtBlue = new System.Windows.Forms.TextBox();
            this.lblGreen = new System.Windows.Forms.Label();
            this.txtGreen = new System.Windows.Forms.TextBox();
            this.lblDevMonitorColor = new System.Windows.Forms.Label();
            this.tabServiceData = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.cbIpBlackServiceDataVal = new System.Windows.Forms.CheckBox();
            this.cbIpWhiteServiceDataVal = new System.Windows.Forms.CheckBox();
            this.cbLogServiceDataVal = new System.Windows.Forms.CheckBox();
            this.txtIpBlackListServiceData = new System.Windows.Forms.TextBox();
            this.txtIpWhiteListServiceData = new System.Windows.Forms.TextBox();
            this.btnSaveCfgServiceData = new System.Windows.Forms.Button();
            this.panelLogServiceData = new System.Windows.Forms.Panel();
            this.btnSaveServiceData = new System.Windows.Forms.Button();
            this.lblLogServiceStorageValue = new System.Windows.Forms.Label();
            this.lblLogService = new System.Windows.Forms.Label();
            this.tabModbusService = new System.Windows.Forms.TabPage();
            this.panelLogServiceModbus = new System.Windows.Forms.Panel();
            this.btnSaveModbusService = new System.Windows.Forms.Button();
            this.lblLogModbusServiceStorageValue = new System.Windows.Forms.Label();
            this.lblLogModbusService = new System.Windows.Forms.Label();
            this.panelCfgModbusService = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.mCtlTtDeviceAddrIpLbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbIpBlackModbusServiceVal = new System.Windows.Forms.CheckBox();
            this.cbIpWhiteModbusServiceVal = new System.Windows.Forms.CheckBox();
            this.cbLogModbusServiceVal = new System.Windows.Forms.CheckBox();
            this.txtIpBlackListModbusService = new System.Windows.Forms.TextBox();
            this.txtIpWhiteListModbusService = new System.Windows.Forms.TextBox();
            this.btnSaveCfgModbusService = new System.Windows.Forms.Button();
            this.tabMessageService = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSaveCfgMessageService = new System.Windows.Forms.Button();
            this.mailServerGroupBox = new System.Windows.Forms.GroupBox();
            this.portServerUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.loginRadioButton = new System.Windows.Forms.RadioButton();
            this.windowsRadioButton = new System.Windows.Forms.RadioButton();
            this.noPasswordRadioButton = new System.Windows.Forms.RadioButton();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.SslCheckBox = new System.Windows.Forms.CheckBox();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.portServerlabel = new System.Windows.Forms.Label();
            this.mailServerlabel = new System.Windows.Forms.Label();
            this.mailServerTextBox = new System.Windows.Forms.TextBox();
            this.cbLogMessageServiceVal = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSaveMessageService = new System.Windows.Forms.Button();
            this.lblLogMessageServiceStorageValue = new System.Windows.Forms.Label();
            this.lblLogMessageService = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.BtnClose = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblDbStat = new System.Windows.Forms.Label();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.mCtlDbStatShedule = new brilavio.Controls.RegSettings.ScheduleSettings();
            this.cbDbSysEventStorageValue = new Custom_UC.ColorComboBox();
            this.mCtlDbSysEventShedule = new brilavio.Controls.RegSettings.ScheduleSettings();
            this.cbDbCntResultStorageValue = new Custom_UC.ColorComboBox();
            this.mCtlDbCntResultShedule = new brilavio.Controls.RegSettings.ScheduleSettings();
            this.mCtlDbServiceShedule = new brilavio.Controls.RegSettings.ScheduleSettings();
            this.cbDbBackupStorageValue = new Custom_UC.ColorComboBox();
            this.mCtlDbBackupShedule = new brilavio.Controls.RegSettings.ScheduleSettings();
            this.cbArcServiceStorageValue = new Custom_UC.ColorComboBox();
            this.mCtlArcServiceShedule = new brilavio.Controls.RegSettings.ScheduleSettings();
            this.MaskIdVal = new Custom_UC.NumericTextBox();
            this.ColState = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cbLogServiceStorageValue = new Custom_UC.ColorComboBox();
            this.mCtlLogServiceShedule = new brilavio.Controls.RegSettings.ScheduleSettings();
            this.cbLogModbusServiceStorageValue = new Custom_UC.ColorComboBox();
            this.mCtlLogModbusServiceShedule = new brilavio.Controls.RegSettings.ScheduleSettings();
            this.txtIntervalMinutesToConnectVal = new Custom_UC.NumericTextBox();
            this.txtWebServerPortVal = new Custom_UC.NumericTextBox();
            this.cbLogMessageServiceStorageValue = new Custom_UC.ColorComboBox();
            this.mCtlLogMessageServiceShedule = new brilavio.Controls.RegSettings.ScheduleSettings();
            this.mCtlTabSett.SuspendLayout();
            this.tabServiceDB.SuspendLayout();
            this.panelDbSysEvent.SuspendLayout();
            this.panelDbCntResult.SuspendLayout();
            this.panelDbService.SuspendLayout();
            this.panelDbBackup.SuspendLayout();
            this.tabServiceArc.SuspendLayout();
            this.panelArcService.SuspendLayout();
            this.panelArcCsvService.SuspendLayout();
            this.mCtlNavPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCtlReportGridView)).BeginInit();
            this.tabDevMonitor.SuspendLayout();
            this.panelDevMonitor.SuspendLayout();
            this.tabServiceData.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelLogServiceData.SuspendLayout();
            this.tabModbusService.SuspendLayout();
            this.panelLogServiceModbus.SuspendLayout();
            this.panelCfgModbusService.SuspendLayout();
            this.tabMessageService.SuspendLayout();
            this.panel3.SuspendLayout();
            this.mailServerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portServerUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlTabSett
            // 
            this.mCtlTabSett.Controls.Add(this.tabServiceDB);
            this.mCtlTabSett.Controls.Add(this.tabServiceArc);
            this.mCtlTabSett.Controls.Add(this.tabDevMonitor);
            this.mCtlTabSett.Controls.Add(this.tabServiceData);
            this.mCtlTabSett.Controls.Add(this.tabModbusService);
            this.mCtlTabSett.Controls.Add(this.tabMessageService);
            this.mCtlTabSett.Location = new System.Drawing.Point(2, 32);
            this.mCtlTabSett.Name = "mCtlTabSett";
            this.mCtlTabSett.SelectedIndex = 0;
            this.mCtlTabSett.Size = new System.Drawing.Size(880, 616);
            this.mCtlTabSett.TabIndex = 8;
            // 
            // tabServiceDB
            // 
            this.tabServiceDB.BackColor = System.Drawing.SystemColors.Control;
            this.tabServiceDB.Controls.Add(this.panel4);
            this.tabServiceDB.Controls.Add(this.panelDbSysEvent);
            this.tabServiceDB.Controls.Add(this.panelDbCntResult);
            this.tabServiceDB.Controls.Add(this.panelDbService);
            this.tabServiceDB.Controls.Add(this.panelDbBackup);
            this.tabServiceDB.Controls.Add(this.btnSaveServiceDB);
            this.tabServiceDB.Location = new System.Drawing.Point(4, 25);
            this.tabServiceDB.Name = "tabServiceDB";
            this.tabServiceDB.Padding = new System.Windows.Forms.Padding(3);
            this.tabServiceDB.Size = new System.Drawing.Size(872, 587);
            this.tabServiceDB.TabIndex = 1;
            this.tabServiceDB.Text = "Обслуживание БД";
            // 
            // panelDbSysEvent
            // 
            this.panelDbSysEvent.BackColor = System.Drawing.SystemColors.Control;
            this.panelDbSysEvent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDbSysEvent.Controls.Add(this.cbDbSysEventStorageValue);
            this.panelDbSysEvent.Controls.Add(this.lblDbSysEventStorageValue);
            this.panelDbSysEvent.Controls.Add(this.mCtlDbSysEventShedule);
            this.panelDbSysEvent.Controls.Add(this.lblDbSysEvent);
            this.panelDbSysEvent.Location = new System.Drawing.Point(433, 224);
            this.panelDbSysEvent.Name = "panelDbSysEvent";
            this.panelDbSysEvent.Size = new System.Drawing.Size(432, 162);
            this.panelDbSysEvent.TabIndex = 18;
            // 
            // lblDbSysEventStorageValue
            // 
            this.lblDbSysEventStorageValue.AutoSize = true;
            this.lblDbSysEventStorageValue.Location = new System.Drawing.Point(9, 25);
            this.lblDbSysEventStorageValue.Name = "lblDbSysEventStorageValue";
            this.lblDbSysEventStorageValue.Size = new System.Drawing.Size(168, 17);
            this.lblDbSysEventStorageValue.TabIndex = 20;
            this.lblDbSysEventStorageValue.Text = "Длительность хранения";
            // 
            // lblDbSysEvent
            // 
            this.lblDbSysEvent.AutoSize = true;
            this.lblDbSysEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDbSysEvent.Location = new System.Drawing.Point(4, 2);
            this.lblDbSysEvent.Name = "lblDbSysEvent";
            this.lblDbSysEvent.Size = new System.Drawing.Size(404, 17);
            this.lblDbSysEvent.TabIndex = 15;
            this.lblDbSysEvent.Text = "Удаление системных сообщений от устройств из БД";
            // 
            // panelDbCntResult
            // 
            this.panelDbCntResult.BackColor = System.Drawing.SystemColors.Control;
            this.panelDbCntResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDbCntResult.Controls.Add(this.cbDbCntResultStorageValue);
            this.panelDbCntResult.Controls.Add(this.lblDbCntResultStorageValue);
            this.panelDbCntResult.Controls.Add(this.mCtlDbCntResultShedule);
            this.panelDbCntResult.Controls.Add(this.lblDbCntResult);
            this.panelDbCntResult.Location = new System.Drawing.Point(433, 3);
            this.panelDbCntResult.Name = "panelDbCntResult";
            this.panelDbCntResult.Size = new System.Drawing.Size(432, 222);
            this.panelDbCntResult.TabIndex = 20;
            // 
            // lblDbCntResultStorageValue
            // 
            this.lblDbCntResultStorageValue.Location = new System.Drawing.Point(9, 27);
            this.lblDbCntResultStorageValue.Name = "lblDbCntResultStorageValue";
            this.lblDbCntResultStorageValue.Size = new System.Drawing.Size(207, 40);
            this.lblDbCntResultStorageValue.TabIndex = 20;
            this.lblDbCntResultStorageValue.Text = "Ограничение количества измерений на устройство в базе данных";
            // 
            // lblDbCntResult
            // 
            this.lblDbCntResult.AutoSize = true;
            this.lblDbCntResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDbCntResult.Location = new System.Drawing.Point(4, 2);
            this.lblDbCntResult.Name = "lblDbCntResult";
            this.lblDbCntResult.Size = new System.Drawing.Size(216, 17);
            this.lblDbCntResult.TabIndex = 15;
            this.lblDbCntResult.Text = "Удаление измерений из БД";
            // 
            // panelDbService
            // 
            this.panelDbService.BackColor = System.Drawing.SystemColors.Control;
            this.panelDbService.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDbService.Controls.Add(this.mCtlDbServiceShedule);
            this.panelDbService.Controls.Add(this.lblDbService);
            this.panelDbService.Location = new System.Drawing.Point(2, 224);
            this.panelDbService.Name = "panelDbService";
            this.panelDbService.Size = new System.Drawing.Size(432, 162);
            this.panelDbService.TabIndex = 16;
            // 
            // lblDbService
            // 
            this.lblDbService.AutoSize = true;
            this.lblDbService.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDbService.Location = new System.Drawing.Point(4, 2);
            this.lblDbService.Name = "lblDbService";
            this.lblDbService.Size = new System.Drawing.Size(340, 17);
            this.lblDbService.TabIndex = 15;
            this.lblDbService.Text = "Обслуживание БД (переиндесация, сжатие)\r\n";
            // 
            // panelDbBackup
            // 
            this.panelDbBackup.BackColor = System.Drawing.SystemColors.Control;
            this.panelDbBackup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDbBackup.Controls.Add(this.cbDbBackupStorageValue);
            this.panelDbBackup.Controls.Add(this.lblDbBackupStorageValue);
            this.panelDbBackup.Controls.Add(this.cbDbBackup);
            this.panelDbBackup.Controls.Add(this.btnDbBackupFolderBrowser);
            this.panelDbBackup.Controls.Add(this.txtDbBackupPath);
            this.panelDbBackup.Controls.Add(this.mCtlDbBackupShedule);
            this.panelDbBackup.Controls.Add(this.lblDbBackup);
            this.panelDbBackup.Controls.Add(this.lblDbBackupPath);
            this.panelDbBackup.Location = new System.Drawing.Point(2, 3);
            this.panelDbBackup.Name = "panelDbBackup";
            this.panelDbBackup.Size = new System.Drawing.Size(432, 222);
            this.panelDbBackup.TabIndex = 15;
            // 
            // lblDbBackupStorageValue
            // 
            this.lblDbBackupStorageValue.AutoSize = true;
            this.lblDbBackupStorageValue.Location = new System.Drawing.Point(9, 83);
            this.lblDbBackupStorageValue.Name = "lblDbBackupStorageValue";
            this.lblDbBackupStorageValue.Size = new System.Drawing.Size(168, 17);
            this.lblDbBackupStorageValue.TabIndex = 20;
            this.lblDbBackupStorageValue.Text = "Длительность хранения";
            // 
            // cbDbBackup
            // 
            this.cbDbBackup.AutoSize = true;
            this.cbDbBackup.Location = new System.Drawing.Point(9, 13);
            this.cbDbBackup.Name = "cbDbBackup";
            this.cbDbBackup.Size = new System.Drawing.Size(18, 17);
            this.cbDbBackup.TabIndex = 19;
            this.cbDbBackup.UseVisualStyleBackColor = true;
            this.cbDbBackup.CheckedChanged += new System.EventHandler(this.cbDbBackup_CheckedChanged);
            // 
            // btnDbBackupFolderBrowser
            // 
            this.btnDbBackupFolderBrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDbBackupFolderBrowser.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDbBackupFolderBrowser.Image = global::brilavio.Properties.Resources.fldrshut_24x24;
            this.btnDbBackupFolderBrowser.Location = new System.Drawing.Point(388, 47);
            this.btnDbBackupFolderBrowser.Name = "btnDbBackupFolderBrowser";
            this.btnDbBackupFolderBrowser.Size = new System.Drawing.Size(37, 39);
            this.btnDbBackupFolderBrowser.TabIndex = 18;
            this.btnDbBackupFolderBrowser.UseVisualStyleBackColor = true;
            this.btnDbBackupFolderBrowser.Click += new System.EventHandler(this.btnFolderBrowser_Click);
            // 
            // txtDbBackupPath
            // 
            this.txtDbBackupPath.Location = new System.Drawing.Point(134, 55);
            this.txtDbBackupPath.Name = "txtDbBackupPath";
            this.txtDbBackupPath.Size = new System.Drawing.Size(248, 22);
            this.txtDbBackupPath.TabIndex = 17;
            // 
            // lblDbBackup
            // 
            this.lblDbBackup.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDbBackup.Location = new System.Drawing.Point(30, 2);
            this.lblDbBackup.Name = "lblDbBackup";
            this.lblDbBackup.Size = new System.Drawing.Size(395, 41);
            this.lblDbBackup.TabIndex = 15;
            this.lblDbBackup.Text = "Резервное копирование БД размещенной на этом компьютере!";
            // 
            // lblDbBackupPath
            // 
            this.lblDbBackupPath.AutoSize = true;
            this.lblDbBackupPath.Location = new System.Drawing.Point(9, 58);
            this.lblDbBackupPath.Name = "lblDbBackupPath";
            this.lblDbBackupPath.Size = new System.Drawing.Size(115, 17);
            this.lblDbBackupPath.TabIndex = 14;
            this.lblDbBackupPath.Text = "Место хранения";
            // 
            // btnSaveServiceDB
            // 
            this.btnSaveServiceDB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveServiceDB.Location = new System.Drawing.Point(384, 552);
            this.btnSaveServiceDB.Name = "btnSaveServiceDB";
            this.btnSaveServiceDB.Size = new System.Drawing.Size(97, 32);
            this.btnSaveServiceDB.TabIndex = 14;
            this.btnSaveServiceDB.Text = "Сохранить";
            this.btnSaveServiceDB.UseVisualStyleBackColor = true;
            this.btnSaveServiceDB.Click += new System.EventHandler(this.btnSaveServiceDB_Click);
            // 
            // tabServiceArc
            // 
            this.tabServiceArc.BackColor = System.Drawing.SystemColors.Control;
            this.tabServiceArc.Controls.Add(this.panelArcService);
            this.tabServiceArc.Controls.Add(this.panelArcCsvService);
            this.tabServiceArc.Location = new System.Drawing.Point(4, 25);
            this.tabServiceArc.Name = "tabServiceArc";
            this.tabServiceArc.Padding = new System.Windows.Forms.Padding(3);
            this.tabServiceArc.Size = new System.Drawing.Size(872, 587);
            this.tabServiceArc.TabIndex = 0;
            this.tabServiceArc.Text = "Обслуживание архивов";
            // 
            // panelArcService
            // 
            this.panelArcService.BackColor = System.Drawing.SystemColors.Control;
            this.panelArcService.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelArcService.Controls.Add(this.btnSaveServiceArc);
            this.panelArcService.Controls.Add(this.cbArcServiceStorageValue);
            this.panelArcService.Controls.Add(this.lblArcServiceStorageValue);
            this.panelArcService.Controls.Add(this.mCtlArcServiceShedule);
            this.panelArcService.Controls.Add(this.lblArcService);
            this.panelArcService.Location = new System.Drawing.Point(6, 3);
            this.panelArcService.Name = "panelArcService";
            this.panelArcService.Size = new System.Drawing.Size(496, 160);
            this.panelArcService.TabIndex = 20;
            // 
            // btnSaveServiceArc
            // 
            this.btnSaveServiceArc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveServiceArc.Location = new System.Drawing.Point(389, 118);
            this.btnSaveServiceArc.Name = "btnSaveServiceArc";
            this.btnSaveServiceArc.Size = new System.Drawing.Size(97, 32);
            this.btnSaveServiceArc.TabIndex = 30;
            this.btnSaveServiceArc.Text = "Сохранить";
            this.btnSaveServiceArc.UseVisualStyleBackColor = true;
            this.btnSaveServiceArc.Click += new System.EventHandler(this.btnSaveServiceArc_Click);
            // 
            // lblArcServiceStorageValue
            // 
            this.lblArcServiceStorageValue.AutoSize = true;
            this.lblArcServiceStorageValue.Location = new System.Drawing.Point(9, 24);
            this.lblArcServiceStorageValue.Name = "lblArcServiceStorageValue";
            this.lblArcServiceStorageValue.Size = new System.Drawing.Size(168, 17);
            this.lblArcServiceStorageValue.TabIndex = 20;
            this.lblArcServiceStorageValue.Text = "Длительность хранения";
            // 
            // lblArcService
            // 
            this.lblArcService.AutoSize = true;
            this.lblArcService.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblArcService.Location = new System.Drawing.Point(4, 2);
            this.lblArcService.Name = "lblArcService";
            this.lblArcService.Size = new System.Drawing.Size(312, 17);
            this.lblArcService.TabIndex = 15;
            this.lblArcService.Text = "Удаление технологических файлов (arc)\r\n";
            // 
            // panelArcCsvService
            // 
            this.panelArcCsvService.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelArcCsvService.Controls.Add(this.btnCancelReportCsv);
            this.panelArcCsvService.Controls.Add(this.cbStatusMask);
            this.panelArcCsvService.Controls.Add(this.btnAddUpdateCsvReport);
            this.panelArcCsvService.Controls.Add(this.label4);
            this.panelArcCsvService.Controls.Add(this.label3);
            this.panelArcCsvService.Controls.Add(this.btnSaveReportCsv);
            this.panelArcCsvService.Controls.Add(this.label2);
            this.panelArcCsvService.Controls.Add(this.MaskIdVal);
            this.panelArcCsvService.Controls.Add(this.mCtlNavPanel);
            this.panelArcCsvService.Controls.Add(this.lstParameterSelected);
            this.panelArcCsvService.Controls.Add(this.lstParameterAll);
            this.panelArcCsvService.Controls.Add(this.mCtlReportGridView);
            this.panelArcCsvService.Controls.Add(this.lblArcCsvService);
            this.panelArcCsvService.Location = new System.Drawing.Point(6, 167);
            this.panelArcCsvService.Name = "panelArcCsvService";
            this.panelArcCsvService.Size = new System.Drawing.Size(860, 396);
            this.panelArcCsvService.TabIndex = 0;
            // 
            // btnCancelReportCsv
            // 
            this.btnCancelReportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancelReportCsv.Location = new System.Drawing.Point(70, 353);
            this.btnCancelReportCsv.Name = "btnCancelReportCsv";
            this.btnCancelReportCsv.Size = new System.Drawing.Size(194, 32);
            this.btnCancelReportCsv.TabIndex = 36;
            this.btnCancelReportCsv.Text = "Отменить изменения";
            this.btnCancelReportCsv.UseVisualStyleBackColor = true;
            this.btnCancelReportCsv.Click += new System.EventHandler(this.btnCancelReportCsv_Click);
            // 
            // cbStatusMask
            // 
            this.cbStatusMask.AutoSize = true;
            this.cbStatusMask.Location = new System.Drawing.Point(589, 26);
            this.cbStatusMask.Name = "cbStatusMask";
            this.cbStatusMask.Size = new System.Drawing.Size(86, 21);
            this.cbStatusMask.TabIndex = 35;
            this.cbStatusMask.Text = "Маска id";
            this.cbStatusMask.UseVisualStyleBackColor = true;
            // 
            // btnAddUpdateCsvReport
            // 
            this.btnAddUpdateCsvReport.Location = new System.Drawing.Point(587, 319);
            this.btnAddUpdateCsvReport.Name = "btnAddUpdateCsvReport";
            this.btnAddUpdateCsvReport.Size = new System.Drawing.Size(258, 32);
            this.btnAddUpdateCsvReport.TabIndex = 34;
            this.btnAddUpdateCsvReport.Text = "Добавить / Обновить";
            this.btnAddUpdateCsvReport.UseVisualStyleBackColor = true;
            this.btnAddUpdateCsvReport.Click += new System.EventHandler(this.btnAddUpdateCsvReport_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(743, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 17);
            this.label4.TabIndex = 33;
            this.label4.Text = "Выбранные:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(584, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 17);
            this.label3.TabIndex = 32;
            this.label3.Text = "Доступные:";
            // 
            // btnSaveReportCsv
            // 
            this.btnSaveReportCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveReportCsv.Location = new System.Drawing.Point(361, 353);
            this.btnSaveReportCsv.Name = "btnSaveReportCsv";
            this.btnSaveReportCsv.Size = new System.Drawing.Size(97, 32);
            this.btnSaveReportCsv.TabIndex = 31;
            this.btnSaveReportCsv.Text = "Сохранить";
            this.btnSaveReportCsv.UseVisualStyleBackColor = true;
            this.btnSaveReportCsv.Click += new System.EventHandler(this.btnSaveReportCsv_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(469, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 17);
            this.label2.TabIndex = 23;
            // 
            // mCtlNavPanel
            // 
            this.mCtlNavPanel.Controls.Add(this.btnDnItems);
            this.mCtlNavPanel.Controls.Add(this.btnUpItems);
            this.mCtlNavPanel.Controls.Add(this.btnRemoveAllItems);
            this.mCtlNavPanel.Controls.Add(this.btnRemoveItems);
            this.mCtlNavPanel.Controls.Add(this.btnAddAllItems);
            this.mCtlNavPanel.Controls.Add(this.btnAddItems);
            this.mCtlNavPanel.Location = new System.Drawing.Point(697, 69);
            this.mCtlNavPanel.Name = "mCtlNavPanel";
            this.mCtlNavPanel.Size = new System.Drawing.Size(36, 239);
            this.mCtlNavPanel.TabIndex = 20;
            // 
            // btnDnItems
            // 
            this.btnDnItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnDnItems.BackColor = System.Drawing.SystemColors.Control;
            this.btnDnItems.FlatAppearance.BorderSize = 0;
            this.btnDnItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDnItems.Image = global::brilavio.Properties.Resources.arrowDn;
            this.btnDnItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnDnItems.Location = new System.Drawing.Point(2, 40);
            this.btnDnItems.Name = "btnDnItems";
            this.btnDnItems.Size = new System.Drawing.Size(32, 28);
            this.btnDnItems.TabIndex = 10;
            this.btnDnItems.UseVisualStyleBackColor = false;
            this.btnDnItems.Click += new System.EventHandler(this.btnDnItems_Click);
            // 
            // btnUpItems
            // 
            this.btnUpItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnUpItems.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpItems.FlatAppearance.BorderSize = 0;
            this.btnUpItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnUpItems.Image = global::brilavio.Properties.Resources.arrowUp;
            this.btnUpItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnUpItems.Location = new System.Drawing.Point(2, 5);
            this.btnUpItems.Name = "btnUpItems";
            this.btnUpItems.Size = new System.Drawing.Size(32, 28);
            this.btnUpItems.TabIndex = 9;
            this.btnUpItems.UseVisualStyleBackColor = false;
            this.btnUpItems.Click += new System.EventHandler(this.btnUpItems_Click);
            // 
            // btnRemoveAllItems
            // 
            this.btnRemoveAllItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRemoveAllItems.BackColor = System.Drawing.SystemColors.Control;
            this.btnRemoveAllItems.FlatAppearance.BorderSize = 0;
            this.btnRemoveAllItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRemoveAllItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRemoveAllItems.Location = new System.Drawing.Point(2, 194);
            this.btnRemoveAllItems.Name = "btnRemoveAllItems";
            this.btnRemoveAllItems.Size = new System.Drawing.Size(32, 28);
            this.btnRemoveAllItems.TabIndex = 8;
            this.btnRemoveAllItems.Text = "<<";
            this.btnRemoveAllItems.UseVisualStyleBackColor = false;
            this.btnRemoveAllItems.Click += new System.EventHandler(this.btnRemoveAllItems_Click);
            // 
            // btnRemoveItems
            // 
            this.btnRemoveItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnRemoveItems.BackColor = System.Drawing.SystemColors.Control;
            this.btnRemoveItems.FlatAppearance.BorderSize = 0;
            this.btnRemoveItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRemoveItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRemoveItems.Location = new System.Drawing.Point(2, 159);
            this.btnRemoveItems.Name = "btnRemoveItems";
            this.btnRemoveItems.Size = new System.Drawing.Size(32, 28);
            this.btnRemoveItems.TabIndex = 7;
            this.btnRemoveItems.Text = "<";
            this.btnRemoveItems.UseVisualStyleBackColor = false;
            this.btnRemoveItems.Click += new System.EventHandler(this.btnRemoveItems_Click);
            // 
            // btnAddAllItems
            // 
            this.btnAddAllItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAddAllItems.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddAllItems.FlatAppearance.BorderSize = 0;
            this.btnAddAllItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddAllItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddAllItems.Location = new System.Drawing.Point(2, 124);
            this.btnAddAllItems.Name = "btnAddAllItems";
            this.btnAddAllItems.Size = new System.Drawing.Size(32, 28);
            this.btnAddAllItems.TabIndex = 6;
            this.btnAddAllItems.Text = ">>";
            this.btnAddAllItems.UseVisualStyleBackColor = false;
            this.btnAddAllItems.Click += new System.EventHandler(this.btnAddAllItems_Click);
            // 
            // btnAddItems
            // 
            this.btnAddItems.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnAddItems.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddItems.FlatAppearance.BorderSize = 0;
            this.btnAddItems.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddItems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnAddItems.Location = new System.Drawing.Point(2, 89);
            this.btnAddItems.Name = "btnAddItems";
            this.btnAddItems.Size = new System.Drawing.Size(32, 28);
            this.btnAddItems.TabIndex = 5;
            this.btnAddItems.Text = ">";
            this.btnAddItems.UseVisualStyleBackColor = false;
            this.btnAddItems.Click += new System.EventHandler(this.btnAddItems_Click);
            // 
            // lstParameterSelected
            // 
            this.lstParameterSelected.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstParameterSelected.CheckBoxes = true;
            this.lstParameterSelected.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstParameterSelected.HideSelection = false;
            this.lstParameterSelected.Location = new System.Drawing.Point(743, 69);
            this.lstParameterSelected.MultiSelect = false;
            this.lstParameterSelected.Name = "lstParameterSelected";
            this.lstParameterSelected.ShowItemToolTips = true;
            this.lstParameterSelected.Size = new System.Drawing.Size(100, 243);
            this.lstParameterSelected.TabIndex = 19;
            this.lstParameterSelected.UseCompatibleStateImageBehavior = false;
            this.lstParameterSelected.View = System.Windows.Forms.View.List;
            this.lstParameterSelected.SizeChanged += new System.EventHandler(this.lstParameterSelected_SizeChanged);
            // 
            // lstParameterAll
            // 
            this.lstParameterAll.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstParameterAll.CheckBoxes = true;
            this.lstParameterAll.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstParameterAll.HideSelection = false;
            this.lstParameterAll.Location = new System.Drawing.Point(587, 69);
            this.lstParameterAll.MultiSelect = false;
            this.lstParameterAll.Name = "lstParameterAll";
            this.lstParameterAll.Size = new System.Drawing.Size(100, 243);
            this.lstParameterAll.TabIndex = 18;
            this.lstParameterAll.UseCompatibleStateImageBehavior = false;
            this.lstParameterAll.View = System.Windows.Forms.View.List;
            // 
            // mCtlReportGridView
            // 
            this.mCtlReportGridView.AllowUserToAddRows = false;
            this.mCtlReportGridView.AllowUserToDeleteRows = false;
            this.mCtlReportGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.mCtlReportGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.mCtlReportGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.mCtlReportGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mCtlReportGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColDel,
            this.ColNumPP,
            this.ColState,
            this.ColMaskId,
            this.ColValue});
            this.mCtlReportGridView.EnableHeadersVisualStyles = false;
            this.mCtlReportGridView.Location = new System.Drawing.Point(3, 25);
            this.mCtlReportGridView.MultiSelect = false;
            this.mCtlReportGridView.Name = "mCtlReportGridView";
            this.mCtlReportGridView.ReadOnly = true;
            this.mCtlReportGridView.RowHeadersVisible = false;
            this.mCtlReportGridView.RowTemplate.Height = 24;
            this.mCtlReportGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mCtlReportGridView.ShowEditingIcon = false;
            this.mCtlReportGridView.Size = new System.Drawing.Size(579, 322);
            this.mCtlReportGridView.TabIndex = 17;
            this.mCtlReportGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mCtlReportGridView_CellClick);
            // 
            // ColDel
            // 
            this.ColDel.Frozen = true;
            this.ColDel.HeaderText = "";
            this.ColDel.Image = global::brilavio.Properties.Resources.close;
            this.ColDel.Name = "ColDel";
            this.ColDel.ReadOnly = true;
            this.ColDel.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColDel.Width = 30;
            // 
            // ColNumPP
            // 
            this.ColNumPP.HeaderText = "№ п/п";
            this.ColNumPP.Name = "ColNumPP";
            this.ColNumPP.ReadOnly = true;
            this.ColNumPP.Width = 75;
            // 
            // ColMaskId
            // 
            this.ColMaskId.HeaderText = "Маска Id";
            this.ColMaskId.Name = "ColMaskId";
            this.ColMaskId.ReadOnly = true;
            this.ColMaskId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColMaskId.Width = 70;
            // 
            // ColValue
            // 
            this.ColValue.HeaderText = "Список параметров";
            this.ColValue.MinimumWidth = 100;
            this.ColValue.Name = "ColValue";
            this.ColValue.ReadOnly = true;
            this.ColValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColValue.Width = 340;
            // 
            // lblArcCsvService
            // 
            this.lblArcCsvService.AutoSize = true;
            this.lblArcCsvService.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblArcCsvService.Location = new System.Drawing.Point(4, 4);
            this.lblArcCsvService.Name = "lblArcCsvService";
            this.lblArcCsvService.Size = new System.Drawing.Size(260, 17);
            this.lblArcCsvService.TabIndex = 16;
            this.lblArcCsvService.Text = "Создание csv отчетов из архивов";
            // 
            // tabDevMonitor
            // 
            this.tabDevMonitor.BackColor = System.Drawing.SystemColors.Control;
            this.tabDevMonitor.Controls.Add(this.panelDevMonitor);
            this.tabDevMonitor.Location = new System.Drawing.Point(4, 25);
            this.tabDevMonitor.Name = "tabDevMonitor";
            this.tabDevMonitor.Size = new System.Drawing.Size(872, 587);
            this.tabDevMonitor.TabIndex = 2;
            this.tabDevMonitor.Text = "Настройка мониторинга";
            // 
            // panelDevMonitor
            // 
            this.panelDevMonitor.BackColor = System.Drawing.SystemColors.Control;
            this.panelDevMonitor.Controls.Add(this.btnSaveDevMonitor);
            this.panelDevMonitor.Controls.Add(this.lblRed);
            this.panelDevMonitor.Controls.Add(this.txtRed);
            this.panelDevMonitor.Controls.Add(this.lblBlue);
            this.panelDevMonitor.Controls.Add(this.txtBlue);
            this.panelDevMonitor.Controls.Add(this.lblGreen);
            this.panelDevMonitor.Controls.Add(this.txtGreen);
            this.panelDevMonitor.Controls.Add(this.lblDevMonitorColor);
            this.panelDevMonitor.Location = new System.Drawing.Point(3, 3);
            this.panelDevMonitor.Name = "panelDevMonitor";
            this.panelDevMonitor.Size = new System.Drawing.Size(866, 245);
            this.panelDevMonitor.TabIndex = 0;
            // 
            // btnSaveDevMonitor
            // 
            this.btnSaveDevMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveDevMonitor.Location = new System.Drawing.Point(388, 205);
            this.btnSaveDevMonitor.Name = "btnSaveDevMonitor";
            this.btnSaveDevMonitor.Size = new System.Drawing.Size(97, 32);
            this.btnSaveDevMonitor.TabIndex = 40;
            this.btnSaveDevMonitor.Text = "Сохранить";
            this.btnSaveDevMonitor.UseVisualStyleBackColor = true;
            this.btnSaveDevMonitor.Click += new System.EventHandler(this.btnSaveDevMonitor_Click);
            // 
            // lblRed
            // 
            this.lblRed.AutoSize = true;
            this.lblRed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRed.ForeColor = System.Drawing.Color.Red;
            this.lblRed.Location = new System.Drawing.Point(575, 28);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(185, 19);
            this.lblRed.TabIndex = 39;
            this.lblRed.Text = "RED: Список слов через ';'";
            // 
            // txtRed
            // 
            this.txtRed.ForeColor = System.Drawing.Color.Red;
            this.txtRed.Location = new System.Drawing.Point(575, 50);
            this.txtRed.Multiline = true;
            this.txtRed.Name = "txtRed";
            this.txtRed.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRed.Size = new System.Drawing.Size(280, 139);
            this.txtRed.TabIndex = 38;
            // 
            // lblBlue
            // 
            this.lblBlue.AutoSize = true;
            this.lblBlue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBlue.ForeColor = System.Drawing.Color.Blue;
            this.lblBlue.Location = new System.Drawing.Point(289, 28);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new System.Drawing.Size(192, 19);
            this.lblBlue.TabIndex = 37;
            this.lblBlue.Text = "BLUE: Список слов через ';'";
            // 
            // txtBlue
            // 
            this.txtBlue.ForeColor = System.Drawing.Color.Blue;
            this.txtBlue.Location = new System.Drawing.Point(289, 50);
            this.txtBlue.Multiline = true;
            this.txtBlue.Name = "txtBlue";
            this.txtBlue.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBlue.Size = new System.Drawing.Size(280, 139);
            this.txtBlue.TabIndex = 36;
            // 
            // lblGreen
            // 
            this.lblGreen.AutoSize = true;
            this.lblGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGreen.ForeColor = System.Drawing.Color.Green;
            this.lblGreen.Location = new System.Drawing.Point(3, 28);
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.Size = new System.Drawing.Size(205, 19);
            this.lblGreen.TabIndex = 35;
            this.lblGreen.Text = "GREEN: Список слов через ';'";
            // 
            // txtGreen
            // 
            this.txtGreen.ForeColor = System.Drawing.Color.Green;
            this.txtGreen.Location = new System.Drawing.Point(3, 50);
            this.txtGreen.Multiline = true;
            this.txtGreen.Name = "txtGreen";
            this.txtGreen.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtGreen.Size = new System.Drawing.Size(280, 139);
            this.txtGreen.TabIndex = 34;
            // 
            // lblDevMonitorColor
            // 
            this.lblDevMonitorColor.AutoSize = true;
            this.lblDevMonitorColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDevMonitorColor.Location = new System.Drawing.Point(4, 5);
            this.lblDevMonitorColor.Name = "lblDevMonitorColor";
            this.lblDevMonitorColor.Size = new System.Drawing.Size(512, 17);
            this.lblDevMonitorColor.TabIndex = 17;
            this.lblDevMonitorColor.Text = "Окно мониторинга. Цветовая подсветка строк, содержащих слова:";
            // 
            // tabServiceData
            // 
            this.tabServiceData.BackColor = System.Drawing.SystemColors.Control;
            this.tabServiceData.Controls.Add(this.panel1);
            this.tabServiceData.Controls.Add(this.panelLogServiceData);
            this.tabServiceData.Location = new System.Drawing.Point(4, 25);
            this.tabServiceData.Name = "tabServiceData";
            this.tabServiceData.Padding = new System.Windows.Forms.Padding(3);
            this.tabServiceData.Size = new System.Drawing.Size(872, 587);
            this.tabServiceData.TabIndex = 3;
            this.tabServiceData.Text = "Служба данных";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.cbIpBlackServiceDataVal);
            this.panel1.Controls.Add(this.cbIpWhiteServiceDataVal);
            this.panel1.Controls.Add(this.cbLogServiceDataVal);
            this.panel1.Controls.Add(this.txtIpBlackListServiceData);
            this.panel1.Controls.Add(this.txtIpWhiteListServiceData);
            this.panel1.Controls.Add(this.btnSaveCfgServiceData);
            this.panel1.Location = new System.Drawing.Point(4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(496, 416);
            this.panel1.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Green;
            this.label7.Location = new System.Drawing.Point(120, 355);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(255, 17);
            this.label7.TabIndex = 55;
            this.label7.Text = "допускается одна маска IP на строке";
            // 
            // cbIpBlackServiceDataVal
            // 
            this.cbIpBlackServiceDataVal.AutoSize = true;
            this.cbIpBlackServiceDataVal.Location = new System.Drawing.Point(285, 36);
            this.cbIpBlackServiceDataVal.Name = "cbIpBlackServiceDataVal";
            this.cbIpBlackServiceDataVal.Size = new System.Drawing.Size(165, 38);
            this.cbIpBlackServiceDataVal.TabIndex = 54;
            this.cbIpBlackServiceDataVal.Text = "Маски запрещенных\r\nIP адресов\r\n";
            this.cbIpBlackServiceDataVal.UseVisualStyleBackColor = true;
            // 
            // cbIpWhiteServiceDataVal
            // 
            this.cbIpWhiteServiceDataVal.AutoSize = true;
            this.cbIpWhiteServiceDataVal.Location = new System.Drawing.Point(42, 36);
            this.cbIpWhiteServiceDataVal.Name = "cbIpWhiteServiceDataVal";
            this.cbIpWhiteServiceDataVal.Size = new System.Drawing.Size(165, 38);
            this.cbIpWhiteServiceDataVal.TabIndex = 53;
            this.cbIpWhiteServiceDataVal.Text = "Маски разрешенных\r\nIP адресов";
            this.cbIpWhiteServiceDataVal.UseVisualStyleBackColor = true;
            // 
            // cbLogServiceDataVal
            // 
            this.cbLogServiceDataVal.AutoSize = true;
            this.cbLogServiceDataVal.Location = new System.Drawing.Point(10, 10);
            this.cbLogServiceDataVal.Name = "cbLogServiceDataVal";
            this.cbLogServiceDataVal.Size = new System.Drawing.Size(221, 21);
            this.cbLogServiceDataVal.TabIndex = 52;
            this.cbLogServiceDataVal.Text = "Логирование службы данных";
            this.cbLogServiceDataVal.UseVisualStyleBackColor = true;
            // 
            // txtIpBlackListServiceData
            // 
            this.txtIpBlackListServiceData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtIpBlackListServiceData.Location = new System.Drawing.Point(253, 74);
            this.txtIpBlackListServiceData.Multiline = true;
            this.txtIpBlackListServiceData.Name = "txtIpBlackListServiceData";
            this.txtIpBlackListServiceData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIpBlackListServiceData.Size = new System.Drawing.Size(229, 278);
            this.txtIpBlackListServiceData.TabIndex = 47;
            // 
            // txtIpWhiteListServiceData
            // 
            this.txtIpWhiteListServiceData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtIpWhiteListServiceData.Location = new System.Drawing.Point(10, 74);
            this.txtIpWhiteListServiceData.Multiline = true;
            this.txtIpWhiteListServiceData.Name = "txtIpWhiteListServiceData";
            this.txtIpWhiteListServiceData.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIpWhiteListServiceData.Size = new System.Drawing.Size(229, 278);
            this.txtIpWhiteListServiceData.TabIndex = 46;
            // 
            // btnSaveCfgServiceData
            // 
            this.btnSaveCfgServiceData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveCfgServiceData.Location = new System.Drawing.Point(390, 373);
            this.btnSaveCfgServiceData.Name = "btnSaveCfgServiceData";
            this.btnSaveCfgServiceData.Size = new System.Drawing.Size(97, 32);
            this.btnSaveCfgServiceData.TabIndex = 41;
            this.btnSaveCfgServiceData.Text = "Сохранить\r\n";
            this.btnSaveCfgServiceData.UseVisualStyleBackColor = true;
            this.btnSaveCfgServiceData.Click += new System.EventHandler(this.btnSaveCfgServiceData_Click);
            // 
            // panelLogServiceData
            // 
            this.panelLogServiceData.BackColor = System.Drawing.SystemColors.Control;
            this.panelLogServiceData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLogServiceData.Controls.Add(this.btnSaveServiceData);
            this.panelLogServiceData.Controls.Add(this.cbLogServiceStorageValue);
            this.panelLogServiceData.Controls.Add(this.lblLogServiceStorageValue);
            this.panelLogServiceData.Controls.Add(this.mCtlLogServiceShedule);
            this.panelLogServiceData.Controls.Add(this.lblLogService);
            this.panelLogServiceData.Location = new System.Drawing.Point(3, 418);
            this.panelLogServiceData.Name = "panelLogServiceData";
            this.panelLogServiceData.Size = new System.Drawing.Size(496, 166);
            this.panelLogServiceData.TabIndex = 18;
            // 
            // btnSaveServiceData
            // 
            this.btnSaveServiceData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveServiceData.Location = new System.Drawing.Point(390, 125);
            this.btnSaveServiceData.Name = "btnSaveServiceData";
            this.btnSaveServiceData.Size = new System.Drawing.Size(97, 32);
            this.btnSaveServiceData.TabIndex = 31;
            this.btnSaveServiceData.Text = "Сохранить";
            this.btnSaveServiceData.UseVisualStyleBackColor = true;
            this.btnSaveServiceData.Click += new System.EventHandler(this.btnSaveService_Click);
            // 
            // lblLogServiceStorageValue
            // 
            this.lblLogServiceStorageValue.AutoSize = true;
            this.lblLogServiceStorageValue.Location = new System.Drawing.Point(9, 25);
            this.lblLogServiceStorageValue.Name = "lblLogServiceStorageValue";
            this.lblLogServiceStorageValue.Size = new System.Drawing.Size(168, 17);
            this.lblLogServiceStorageValue.TabIndex = 20;
            this.lblLogServiceStorageValue.Text = "Длительность хранения";
            // 
            // lblLogService
            // 
            this.lblLogService.AutoSize = true;
            this.lblLogService.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLogService.Location = new System.Drawing.Point(4, 2);
            this.lblLogService.Name = "lblLogService";
            this.lblLogService.Size = new System.Drawing.Size(187, 17);
            this.lblLogService.TabIndex = 15;
            this.lblLogService.Text = "Удаление логов службы\r\n";
            // 
            // tabModbusService
            // 
            this.tabModbusService.BackColor = System.Drawing.SystemColors.Control;
            this.tabModbusService.Controls.Add(this.panelLogServiceModbus);
            this.tabModbusService.Controls.Add(this.panelCfgModbusService);
            this.tabModbusService.Location = new System.Drawing.Point(4, 25);
            this.tabModbusService.Name = "tabModbusService";
            this.tabModbusService.Size = new System.Drawing.Size(872, 587);
            this.tabModbusService.TabIndex = 4;
            this.tabModbusService.Text = "Служба Modbus";
            // 
            // panelLogServiceModbus
            // 
            this.panelLogServiceModbus.BackColor = System.Drawing.SystemColors.Control;
            this.panelLogServiceModbus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLogServiceModbus.Controls.Add(this.btnSaveModbusService);
            this.panelLogServiceModbus.Controls.Add(this.cbLogModbusServiceStorageValue);
            this.panelLogServiceModbus.Controls.Add(this.lblLogModbusServiceStorageValue);
            this.panelLogServiceModbus.Controls.Add(this.mCtlLogModbusServiceShedule);
            this.panelLogServiceModbus.Controls.Add(this.lblLogModbusService);
            this.panelLogServiceModbus.Location = new System.Drawing.Point(4, 418);
            this.panelLogServiceModbus.Name = "panelLogServiceModbus";
            this.panelLogServiceModbus.Size = new System.Drawing.Size(867, 166);
            this.panelLogServiceModbus.TabIndex = 21;
            // 
            // btnSaveModbusService
            // 
            this.btnSaveModbusService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveModbusService.Location = new System.Drawing.Point(390, 125);
            this.btnSaveModbusService.Name = "btnSaveModbusService";
            this.btnSaveModbusService.Size = new System.Drawing.Size(97, 32);
            this.btnSaveModbusService.TabIndex = 31;
            this.btnSaveModbusService.Text = "Сохранить";
            this.btnSaveModbusService.UseVisualStyleBackColor = true;
            this.btnSaveModbusService.Click += new System.EventHandler(this.btnSaveServiceModbus_Click);
            // 
            // lblLogModbusServiceStorageValue
            // 
            this.lblLogModbusServiceStorageValue.AutoSize = true;
            this.lblLogModbusServiceStorageValue.Location = new System.Drawing.Point(9, 25);
            this.lblLogModbusServiceStorageValue.Name = "lblLogModbusServiceStorageValue";
            this.lblLogModbusServiceStorageValue.Size = new System.Drawing.Size(168, 17);
            this.lblLogModbusServiceStorageValue.TabIndex = 20;
            this.lblLogModbusServiceStorageValue.Text = "Длительность хранения";
            // 
            // lblLogModbusService
            // 
            this.lblLogModbusService.AutoSize = true;
            this.lblLogModbusService.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLogModbusService.Location = new System.Drawing.Point(4, 2);
            this.lblLogModbusService.Name = "lblLogModbusService";
            this.lblLogModbusService.Size = new System.Drawing.Size(248, 17);
            this.lblLogModbusService.TabIndex = 15;
            this.lblLogModbusService.Text = "Удаление логов службы Modbus";
            // 
            // panelCfgModbusService
            // 
            this.panelCfgModbusService.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCfgModbusService.Controls.Add(this.txtIntervalMinutesToConnectVal);
            this.panelCfgModbusService.Controls.Add(this.label5);
            this.panelCfgModbusService.Controls.Add(this.txtWebServerPortVal);
            this.panelCfgModbusService.Controls.Add(this.mCtlTtDeviceAddrIpLbl);
            this.panelCfgModbusService.Controls.Add(this.label1);
            this.panelCfgModbusService.Controls.Add(this.cbIpBlackModbusServiceVal);
            this.panelCfgModbusService.Controls.Add(this.cbIpWhiteModbusServiceVal);
            this.panelCfgModbusService.Controls.Add(this.cbLogModbusServiceVal);
            this.panelCfgModbusService.Controls.Add(this.txtIpBlackListModbusService);
            this.panelCfgModbusService.Controls.Add(this.txtIpWhiteListModbusService);
            this.panelCfgModbusService.Controls.Add(this.btnSaveCfgModbusService);
            this.panelCfgModbusService.Location = new System.Drawing.Point(4, 3);
            this.panelCfgModbusService.Name = "panelCfgModbusService";
            this.panelCfgModbusService.Size = new System.Drawing.Size(867, 416);
            this.panelCfgModbusService.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(327, 68);
            this.label5.TabIndex = 58;
            this.label5.Text = "Отступ по времени в минутах для установления\r\nсоединения при периодическом расписании \r\nв режиме:\r\nслужба Modbus (Client) - устройство (Server)";
            // 
            // mCtlTtDeviceAddrIpLbl
            // 
            this.mCtlTtDeviceAddrIpLbl.AutoSize = true;
            this.mCtlTtDeviceAddrIpLbl.Location = new System.Drawing.Point(10, 45);
            this.mCtlTtDeviceAddrIpLbl.Name = "mCtlTtDeviceAddrIpLbl";
            this.mCtlTtDeviceAddrIpLbl.Size = new System.Drawing.Size(229, 17);
            this.mCtlTtDeviceAddrIpLbl.TabIndex = 56;
            this.mCtlTtDeviceAddrIpLbl.Text = "Порт подключений Web к службе";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Location = new System.Drawing.Point(531, 326);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(255, 17);
            this.label1.TabIndex = 55;
            this.label1.Text = "допускается одна маска IP на строке";
            // 
            // cbIpBlackModbusServiceVal
            // 
            this.cbIpBlackModbusServiceVal.AutoSize = true;
            this.cbIpBlackModbusServiceVal.Location = new System.Drawing.Point(666, 7);
            this.cbIpBlackModbusServiceVal.Name = "cbIpBlackModbusServiceVal";
            this.cbIpBlackModbusServiceVal.Size = new System.Drawing.Size(165, 38);
            this.cbIpBlackModbusServiceVal.TabIndex = 54;
            this.cbIpBlackModbusServiceVal.Text = "Маски запрещенных\r\nIP адресов\r\n";
            this.cbIpBlackModbusServiceVal.UseVisualStyleBackColor = true;
            // 
            // cbIpWhiteModbusServiceVal
            // 
            this.cbIpWhiteModbusServiceVal.AutoSize = true;
            this.cbIpWhiteModbusServiceVal.Location = new System.Drawing.Point(474, 7);
            this.cbIpWhiteModbusServiceVal.Name = "cbIpWhiteModbusServiceVal";
            this.cbIpWhiteModbusServiceVal.Size = new System.Drawing.Size(165, 38);
            this.cbIpWhiteModbusServiceVal.TabIndex = 53;
            this.cbIpWhiteModbusServiceVal.Text = "Маски разрешенных\r\nIP адресов";
            this.cbIpWhiteModbusServiceVal.UseVisualStyleBackColor = true;
            // 
            // cbLogModbusServiceVal
            // 
            this.cbLogModbusServiceVal.AutoSize = true;
            this.cbLogModbusServiceVal.Location = new System.Drawing.Point(10, 10);
            this.cbLogModbusServiceVal.Name = "cbLogModbusServiceVal";
            this.cbLogModbusServiceVal.Size = new System.Drawing.Size(223, 21);
            this.cbLogModbusServiceVal.TabIndex = 52;
            this.cbLogModbusServiceVal.Text = "Логирование службы Modbus";
            this.cbLogModbusServiceVal.UseVisualStyleBackColor = true;
            // 
            // txtIpBlackListModbusService
            // 
            this.txtIpBlackListModbusService.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtIpBlackListModbusService.Location = new System.Drawing.Point(666, 45);
            this.txtIpBlackListModbusService.Multiline = true;
            this.txtIpBlackListModbusService.Name = "txtIpBlackListModbusService";
            this.txtIpBlackListModbusService.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIpBlackListModbusService.Size = new System.Drawing.Size(186, 278);
            this.txtIpBlackListModbusService.TabIndex = 47;
            // 
            // txtIpWhiteListModbusService
            // 
            this.txtIpWhiteListModbusService.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtIpWhiteListModbusService.Location = new System.Drawing.Point(474, 45);
            this.txtIpWhiteListModbusService.Multiline = true;
            this.txtIpWhiteListModbusService.Name = "txtIpWhiteListModbusService";
            this.txtIpWhiteListModbusService.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtIpWhiteListModbusService.Size = new System.Drawing.Size(186, 278);
            this.txtIpWhiteListModbusService.TabIndex = 46;
            // 
            // btnSaveCfgModbusService
            // 
            this.btnSaveCfgModbusService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveCfgModbusService.Location = new System.Drawing.Point(388, 373);
            this.btnSaveCfgModbusService.Name = "btnSaveCfgModbusService";
            this.btnSaveCfgModbusService.Size = new System.Drawing.Size(97, 32);
            this.btnSaveCfgModbusService.TabIndex = 41;
            this.btnSaveCfgModbusService.Text = "Сохранить\r\n";
            this.btnSaveCfgModbusService.UseVisualStyleBackColor = true;
            this.btnSaveCfgModbusService.Click += new System.EventHandler(this.btnSaveCfgServiceModbus_Click);
            // 
            // tabMessageService
            // 
            this.tabMessageService.Controls.Add(this.panel3);
            this.tabMessageService.Controls.Add(this.panel2);
            this.tabMessageService.Location = new System.Drawing.Point(4, 25);
            this.tabMessageService.Name = "tabMessageService";
            this.tabMessageService.Size = new System.Drawing.Size(872, 587);
            this.tabMessageService.TabIndex = 5;
            this.tabMessageService.Text = "Служба сообщений";
            this.tabMessageService.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.btnSaveCfgMessageService);
            this.panel3.Controls.Add(this.mailServerGroupBox);
            this.panel3.Controls.Add(this.cbLogMessageServiceVal);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(867, 224);
            this.panel3.TabIndex = 23;
            // 
            // btnSaveCfgMessageService
            // 
            this.btnSaveCfgMessageService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveCfgMessageService.Location = new System.Drawing.Point(376, 172);
            this.btnSaveCfgMessageService.Name = "btnSaveCfgMessageService";
            this.btnSaveCfgMessageService.Size = new System.Drawing.Size(97, 32);
            this.btnSaveCfgMessageService.TabIndex = 61;
            this.btnSaveCfgMessageService.Text = "Сохранить\r\n";
            this.btnSaveCfgMessageService.UseVisualStyleBackColor = true;
            this.btnSaveCfgMessageService.Click += new System.EventHandler(this.btnSaveCfgMessageService_Click);
            // 
            // mailServerGroupBox
            // 
            this.mailServerGroupBox.Controls.Add(this.portServerUpDown);
            this.mailServerGroupBox.Controls.Add(this.groupBox1);
            this.mailServerGroupBox.Controls.Add(this.passwordLabel);
            this.mailServerGroupBox.Controls.Add(this.SslCheckBox);
            this.mailServerGroupBox.Controls.Add(this.passwordTextBox);
            this.mailServerGroupBox.Controls.Add(this.userNameLabel);
            this.mailServerGroupBox.Controls.Add(this.userNameTextBox);
            this.mailServerGroupBox.Controls.Add(this.portServerlabel);
            this.mailServerGroupBox.Controls.Add(this.mailServerlabel);
            this.mailServerGroupBox.Controls.Add(this.mailServerTextBox);
            this.mailServerGroupBox.Location = new System.Drawing.Point(8, 43);
            this.mailServerGroupBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mailServerGroupBox.Name = "mailServerGroupBox";
            this.mailServerGroupBox.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mailServerGroupBox.Size = new System.Drawing.Size(854, 124);
            this.mailServerGroupBox.TabIndex = 60;
            this.mailServerGroupBox.TabStop = false;
            this.mailServerGroupBox.Text = "Почтовый сервер";
            // 
            // portServerUpDown
            // 
            this.portServerUpDown.Location = new System.Drawing.Point(157, 47);
            this.portServerUpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.portServerUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.portServerUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.portServerUpDown.Name = "portServerUpDown";
            this.portServerUpDown.Size = new System.Drawing.Size(99, 22);
            this.portServerUpDown.TabIndex = 10;
            this.portServerUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.loginRadioButton);
            this.groupBox1.Controls.Add(this.windowsRadioButton);
            this.groupBox1.Controls.Add(this.noPasswordRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(292, 22);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(238, 96);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Способ аутентификации";
            // 
            // loginRadioButton
            // 
            this.loginRadioButton.AutoSize = true;
            this.loginRadioButton.Checked = true;
            this.loginRadioButton.Location = new System.Drawing.Point(5, 69);
            this.loginRadioButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.loginRadioButton.Name = "loginRadioButton";
            this.loginRadioButton.Size = new System.Drawing.Size(206, 21);
            this.loginRadioButton.TabIndex = 2;
            this.loginRadioButton.TabStop = true;
            this.loginRadioButton.Tag = "1";
            this.loginRadioButton.Text = "Указанные логин и пароль";
            this.loginRadioButton.UseVisualStyleBackColor = true;
            this.loginRadioButton.CheckedChanged += new System.EventHandler(this.noPasswordRadioButton_CheckedChanged);
            // 
            // windowsRadioButton
            // 
            this.windowsRadioButton.AutoSize = true;
            this.windowsRadioButton.Location = new System.Drawing.Point(5, 48);
            this.windowsRadioButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.windowsRadioButton.Name = "windowsRadioButton";
            this.windowsRadioButton.Size = new System.Drawing.Size(168, 21);
            this.windowsRadioButton.TabIndex = 1;
            this.windowsRadioButton.Tag = "2";
            this.windowsRadioButton.Text = "Средствами Windows";
            this.windowsRadioButton.UseVisualStyleBackColor = true;
            this.windowsRadioButton.CheckedChanged += new System.EventHandler(this.noPasswordRadioButton_CheckedChanged);
            // 
            // noPasswordRadioButton
            // 
            this.noPasswordRadioButton.AutoSize = true;
            this.noPasswordRadioButton.Location = new System.Drawing.Point(5, 26);
            this.noPasswordRadioButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.noPasswordRadioButton.Name = "noPasswordRadioButton";
            this.noPasswordRadioButton.Size = new System.Drawing.Size(105, 21);
            this.noPasswordRadioButton.TabIndex = 0;
            this.noPasswordRadioButton.Tag = "0";
            this.noPasswordRadioButton.Text = "Без пароля";
            this.noPasswordRadioButton.UseVisualStyleBackColor = true;
            this.noPasswordRadioButton.CheckedChanged += new System.EventHandler(this.noPasswordRadioButton_CheckedChanged);
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(544, 75);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(57, 17);
            this.passwordLabel.TabIndex = 8;
            this.passwordLabel.Text = "Пароль";
            // 
            // SslCheckBox
            // 
            this.SslCheckBox.AutoSize = true;
            this.SslCheckBox.Checked = true;
            this.SslCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SslCheckBox.Location = new System.Drawing.Point(5, 91);
            this.SslCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SslCheckBox.Name = "SslCheckBox";
            this.SslCheckBox.Size = new System.Drawing.Size(56, 21);
            this.SslCheckBox.TabIndex = 0;
            this.SslCheckBox.Text = "SSL";
            this.SslCheckBox.UseVisualStyleBackColor = true;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Location = new System.Drawing.Point(544, 96);
            this.passwordTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(243, 22);
            this.passwordTextBox.TabIndex = 7;
            this.passwordTextBox.UseSystemPasswordChar = true;
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new System.Drawing.Point(544, 29);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(131, 17);
            this.userNameLabel.TabIndex = 6;
            this.userNameLabel.Text = "Имя пользователя";
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Location = new System.Drawing.Point(544, 50);
            this.userNameTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(243, 22);
            this.userNameTextBox.TabIndex = 5;
            this.userNameTextBox.Text = "noreply@mailer.example";
            // 
            // portServerlabel
            // 
            this.portServerlabel.AutoSize = true;
            this.portServerlabel.Location = new System.Drawing.Point(157, 22);
            this.portServerlabel.Name = "portServerlabel";
            this.portServerlabel.Size = new System.Drawing.Size(99, 17);
            this.portServerlabel.TabIndex = 4;
            this.portServerlabel.Text = "Порт сервера";
            // 
            // mailServerlabel
            // 
            this.mailServerlabel.AutoSize = true;
            this.mailServerlabel.Location = new System.Drawing.Point(5, 22);
            this.mailServerlabel.Name = "mailServerlabel";
            this.mailServerlabel.Size = new System.Drawing.Size(146, 17);
            this.mailServerlabel.TabIndex = 2;
            this.mailServerlabel.Text = "Имя сервера (адрес)";
            // 
            // mailServerTextBox
            // 
            this.mailServerTextBox.Location = new System.Drawing.Point(5, 48);
            this.mailServerTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mailServerTextBox.Name = "mailServerTextBox";
            this.mailServerTextBox.Size = new System.Drawing.Size(145, 22);
            this.mailServerTextBox.TabIndex = 1;
            this.mailServerTextBox.Text = "smtp.yandex.ru";
            // 
            // cbLogMessageServiceVal
            // 
            this.cbLogMessageServiceVal.AutoSize = true;
            this.cbLogMessageServiceVal.Location = new System.Drawing.Point(10, 10);
            this.cbLogMessageServiceVal.Name = "cbLogMessageServiceVal";
            this.cbLogMessageServiceVal.Size = new System.Drawing.Size(247, 21);
            this.cbLogMessageServiceVal.TabIndex = 52;
            this.cbLogMessageServiceVal.Text = "Логирование службы сообщений";
            this.cbLogMessageServiceVal.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.btnSaveMessageService);
            this.panel2.Controls.Add(this.cbLogMessageServiceStorageValue);
            this.panel2.Controls.Add(this.lblLogMessageServiceStorageValue);
            this.panel2.Controls.Add(this.mCtlLogMessageServiceShedule);
            this.panel2.Controls.Add(this.lblLogMessageService);
            this.panel2.Location = new System.Drawing.Point(3, 226);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(867, 166);
            this.panel2.TabIndex = 22;
            // 
            // btnSaveMessageService
            // 
            this.btnSaveMessageService.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveMessageService.Location = new System.Drawing.Point(390, 125);
            this.btnSaveMessageService.Name = "btnSaveMessageService";
            this.btnSaveMessageService.Size = new System.Drawing.Size(97, 32);
            this.btnSaveMessageService.TabIndex = 31;
            this.btnSaveMessageService.Text = "Сохранить";
            this.btnSaveMessageService.UseVisualStyleBackColor = true;
            this.btnSaveMessageService.Click += new System.EventHandler(this.btnSaveMessageService_Click);
            // 
            // lblLogMessageServiceStorageValue
            // 
            this.lblLogMessageServiceStorageValue.AutoSize = true;
            this.lblLogMessageServiceStorageValue.Location = new System.Drawing.Point(9, 25);
            this.lblLogMessageServiceStorageValue.Name = "lblLogMessageServiceStorageValue";
            this.lblLogMessageServiceStorageValue.Size = new System.Drawing.Size(168, 17);
            this.lblLogMessageServiceStorageValue.TabIndex = 20;
            this.lblLogMessageServiceStorageValue.Text = "Длительность хранения";
            // 
            // lblLogMessageService
            // 
            this.lblLogMessageService.AutoSize = true;
            this.lblLogMessageService.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblLogMessageService.Location = new System.Drawing.Point(4, 2);
            this.lblLogMessageService.Name = "lblLogMessageService";
            this.lblLogMessageService.Size = new System.Drawing.Size(275, 17);
            this.lblLogMessageService.TabIndex = 15;
            this.lblLogMessageService.Text = "Удаление логов службы сообщений";
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(6, 10);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(79, 17);
            this.lblCaption.TabIndex = 9;
            this.lblCaption.Text = "Настройки";
            // 
            // BtnClose
            // 
            this.BtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnClose.BackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.BtnClose.FlatAppearance.BorderSize = 0;
            this.BtnClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.BtnClose.Image = global::brilavio.Properties.Resources.close;
            this.BtnClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.BtnClose.Location = new System.Drawing.Point(857, 3);
            this.BtnClose.Margin = new System.Windows.Forms.Padding(0);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(23, 23);
            this.BtnClose.TabIndex = 10;
            this.BtnClose.UseVisualStyleBackColor = false;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.mCtlDbStatShedule);
            this.panel4.Controls.Add(this.lblDbStat);
            this.panel4.Location = new System.Drawing.Point(2, 385);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(432, 112);
            this.panel4.TabIndex = 21;
            // 
            // lblDbStat
            // 
            this.lblDbStat.AutoSize = true;
            this.lblDbStat.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblDbStat.Location = new System.Drawing.Point(4, 2);
            this.lblDbStat.Name = "lblDbStat";
            this.lblDbStat.Size = new System.Drawing.Size(281, 17);
            this.lblDbStat.TabIndex = 15;
            this.lblDbStat.Text = "Обновление статистических данных";
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewCheckBoxColumn1.HeaderText = "Статус";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCheckBoxColumn1.Width = 59;
            // 
            // mCtlDbStatShedule
            // 
            this.mCtlDbStatShedule.Location = new System.Drawing.Point(3, 22);
            this.mCtlDbStatShedule.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlDbStatShedule.Name = "mCtlDbStatShedule";
            this.mCtlDbStatShedule.SchTypeChanged = null;
            this.mCtlDbStatShedule.Size = new System.Drawing.Size(379, 83);
            this.mCtlDbStatShedule.TabIndex = 16;
            // 
            // cbDbSysEventStorageValue
            // 
            ((System.Windows.Forms.ComboBox)(this.cbDbSysEventStorageValue)).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDbSysEventStorageValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDbSysEventStorageValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbDbSysEventStorageValue.FormattingEnabled = true;
            this.cbDbSysEventStorageValue.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.cbDbSysEventStorageValue.HighlightFontColor = System.Drawing.Color.Black;
            this.cbDbSysEventStorageValue.Location = new System.Drawing.Point(183, 22);
            this.cbDbSysEventStorageValue.Name = "cbDbSysEventStorageValue";
            this.cbDbSysEventStorageValue.Size = new System.Drawing.Size(199, 23);
            this.cbDbSysEventStorageValue.TabIndex = 29;
            // 
            // mCtlDbSysEventShedule
            // 
            this.mCtlDbSysEventShedule.Location = new System.Drawing.Point(3, 44);
            this.mCtlDbSysEventShedule.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlDbSysEventShedule.Name = "mCtlDbSysEventShedule";
            this.mCtlDbSysEventShedule.SchTypeChanged = null;
            this.mCtlDbSysEventShedule.Size = new System.Drawing.Size(379, 110);
            this.mCtlDbSysEventShedule.TabIndex = 16;
            // 
            // cbDbCntResultStorageValue
            // 
            ((System.Windows.Forms.ComboBox)(this.cbDbCntResultStorageValue)).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDbCntResultStorageValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDbCntResultStorageValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbDbCntResultStorageValue.FormattingEnabled = true;
            this.cbDbCntResultStorageValue.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.cbDbCntResultStorageValue.HighlightFontColor = System.Drawing.Color.Black;
            this.cbDbCntResultStorageValue.Location = new System.Drawing.Point(232, 37);
            this.cbDbCntResultStorageValue.Name = "cbDbCntResultStorageValue";
            this.cbDbCntResultStorageValue.Size = new System.Drawing.Size(150, 23);
            this.cbDbCntResultStorageValue.TabIndex = 29;
            // 
            // mCtlDbCntResultShedule
            // 
            this.mCtlDbCntResultShedule.Location = new System.Drawing.Point(3, 67);
            this.mCtlDbCntResultShedule.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlDbCntResultShedule.Name = "mCtlDbCntResultShedule";
            this.mCtlDbCntResultShedule.SchTypeChanged = null;
            this.mCtlDbCntResultShedule.Size = new System.Drawing.Size(379, 110);
            this.mCtlDbCntResultShedule.TabIndex = 16;
            // 
            // mCtlDbServiceShedule
            // 
            this.mCtlDbServiceShedule.Location = new System.Drawing.Point(3, 22);
            this.mCtlDbServiceShedule.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlDbServiceShedule.Name = "mCtlDbServiceShedule";
            this.mCtlDbServiceShedule.SchTypeChanged = null;
            this.mCtlDbServiceShedule.Size = new System.Drawing.Size(379, 110);
            this.mCtlDbServiceShedule.TabIndex = 16;
            // 
            // cbDbBackupStorageValue
            // 
            ((System.Windows.Forms.ComboBox)(this.cbDbBackupStorageValue)).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbDbBackupStorageValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDbBackupStorageValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbDbBackupStorageValue.FormattingEnabled = true;
            this.cbDbBackupStorageValue.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.cbDbBackupStorageValue.HighlightFontColor = System.Drawing.Color.Black;
            this.cbDbBackupStorageValue.Location = new System.Drawing.Point(183, 80);
            this.cbDbBackupStorageValue.Name = "cbDbBackupStorageValue";
            this.cbDbBackupStorageValue.Size = new System.Drawing.Size(199, 23);
            this.cbDbBackupStorageValue.TabIndex = 29;
            // 
            // mCtlDbBackupShedule
            // 
            this.mCtlDbBackupShedule.Location = new System.Drawing.Point(3, 104);
            this.mCtlDbBackupShedule.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlDbBackupShedule.Name = "mCtlDbBackupShedule";
            this.mCtlDbBackupShedule.SchTypeChanged = null;
            this.mCtlDbBackupShedule.Size = new System.Drawing.Size(379, 110);
            this.mCtlDbBackupShedule.TabIndex = 16;
            // 
            // cbArcServiceStorageValue
            // 
            ((System.Windows.Forms.ComboBox)(this.cbArcServiceStorageValue)).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbArcServiceStorageValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbArcServiceStorageValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbArcServiceStorageValue.FormattingEnabled = true;
            this.cbArcServiceStorageValue.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.cbArcServiceStorageValue.HighlightFontColor = System.Drawing.Color.Black;
            this.cbArcServiceStorageValue.Location = new System.Drawing.Point(183, 21);
            this.cbArcServiceStorageValue.Name = "cbArcServiceStorageValue";
            this.cbArcServiceStorageValue.Size = new System.Drawing.Size(199, 23);
            this.cbArcServiceStorageValue.TabIndex = 29;
            // 
            // mCtlArcServiceShedule
            // 
            this.mCtlArcServiceShedule.Location = new System.Drawing.Point(3, 48);
            this.mCtlArcServiceShedule.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlArcServiceShedule.Name = "mCtlArcServiceShedule";
            this.mCtlArcServiceShedule.SchTypeChanged = null;
            this.mCtlArcServiceShedule.Size = new System.Drawing.Size(379, 110);
            this.mCtlArcServiceShedule.TabIndex = 16;
            // 
            // MaskIdVal
            // 
            this.MaskIdVal.BackColor = System.Drawing.Color.White;
            this.MaskIdVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MaskIdVal.Format = Custom_UC.NumberFormat.Text;
            this.MaskIdVal.Fractional = false;
            this.MaskIdVal.Location = new System.Drawing.Point(693, 25);
            this.MaskIdVal.LowerLimit = 0D;
            this.MaskIdVal.MaxLength = 5;
            this.MaskIdVal.Name = "MaskIdVal";
            this.MaskIdVal.Size = new System.Drawing.Size(150, 22);
            this.MaskIdVal.TabIndex = 22;
            this.MaskIdVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MaskIdVal.UpperLimit = 999999D;
            this.MaskIdVal.TextChanged += new System.EventHandler(this.MaskIdVal_TextChanged);
            this.MaskIdVal.Leave += new System.EventHandler(this.MaskIdVal_Leave);
            // 
            // ColState
            // 
            this.ColState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.ColState.HeaderText = "Статус";
            this.ColState.Name = "ColState";
            this.ColState.ReadOnly = true;
            this.ColState.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColState.Width = 59;
            // 
            // cbLogServiceStorageValue
            // 
            ((System.Windows.Forms.ComboBox)(this.cbLogServiceStorageValue)).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbLogServiceStorageValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogServiceStorageValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbLogServiceStorageValue.FormattingEnabled = true;
            this.cbLogServiceStorageValue.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.cbLogServiceStorageValue.HighlightFontColor = System.Drawing.Color.Black;
            this.cbLogServiceStorageValue.Location = new System.Drawing.Point(183, 22);
            this.cbLogServiceStorageValue.Name = "cbLogServiceStorageValue";
            this.cbLogServiceStorageValue.Size = new System.Drawing.Size(199, 23);
            this.cbLogServiceStorageValue.TabIndex = 29;
            // 
            // mCtlLogServiceShedule
            // 
            this.mCtlLogServiceShedule.Location = new System.Drawing.Point(3, 50);
            this.mCtlLogServiceShedule.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlLogServiceShedule.Name = "mCtlLogServiceShedule";
            this.mCtlLogServiceShedule.SchTypeChanged = null;
            this.mCtlLogServiceShedule.Size = new System.Drawing.Size(379, 110);
            this.mCtlLogServiceShedule.TabIndex = 16;
            // 
            // cbLogModbusServiceStorageValue
            // 
            ((System.Windows.Forms.ComboBox)(this.cbLogModbusServiceStorageValue)).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbLogModbusServiceStorageValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogModbusServiceStorageValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbLogModbusServiceStorageValue.FormattingEnabled = true;
            this.cbLogModbusServiceStorageValue.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.cbLogModbusServiceStorageValue.HighlightFontColor = System.Drawing.Color.Black;
            this.cbLogModbusServiceStorageValue.Location = new System.Drawing.Point(183, 22);
            this.cbLogModbusServiceStorageValue.Name = "cbLogModbusServiceStorageValue";
            this.cbLogModbusServiceStorageValue.Size = new System.Drawing.Size(199, 23);
            this.cbLogModbusServiceStorageValue.TabIndex = 29;
            // 
            // mCtlLogModbusServiceShedule
            // 
            this.mCtlLogModbusServiceShedule.Location = new System.Drawing.Point(3, 50);
            this.mCtlLogModbusServiceShedule.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlLogModbusServiceShedule.Name = "mCtlLogModbusServiceShedule";
            this.mCtlLogModbusServiceShedule.SchTypeChanged = null;
            this.mCtlLogModbusServiceShedule.Size = new System.Drawing.Size(379, 110);
            this.mCtlLogModbusServiceShedule.TabIndex = 16;
            // 
            // txtIntervalMinutesToConnectVal
            // 
            this.txtIntervalMinutesToConnectVal.Format = Custom_UC.NumberFormat.Text;
            this.txtIntervalMinutesToConnectVal.Fractional = false;
            this.txtIntervalMinutesToConnectVal.Location = new System.Drawing.Point(349, 94);
            this.txtIntervalMinutesToConnectVal.LowerLimit = 0D;
            this.txtIntervalMinutesToConnectVal.MaxLength = 5;
            this.txtIntervalMinutesToConnectVal.Name = "txtIntervalMinutesToConnectVal";
            this.txtIntervalMinutesToConnectVal.Size = new System.Drawing.Size(54, 22);
            this.txtIntervalMinutesToConnectVal.TabIndex = 59;
            this.txtIntervalMinutesToConnectVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtIntervalMinutesToConnectVal.UpperLimit = 30D;
            // 
            // txtWebServerPortVal
            // 
            this.txtWebServerPortVal.Format = Custom_UC.NumberFormat.Text;
            this.txtWebServerPortVal.Fractional = false;
            this.txtWebServerPortVal.Location = new System.Drawing.Point(349, 42);
            this.txtWebServerPortVal.LowerLimit = 0D;
            this.txtWebServerPortVal.MaxLength = 5;
            this.txtWebServerPortVal.Name = "txtWebServerPortVal";
            this.txtWebServerPortVal.Size = new System.Drawing.Size(54, 22);
            this.txtWebServerPortVal.TabIndex = 57;
            this.txtWebServerPortVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtWebServerPortVal.UpperLimit = 65535D;
            // 
            // cbLogMessageServiceStorageValue
            // 
            ((System.Windows.Forms.ComboBox)(this.cbLogMessageServiceStorageValue)).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbLogMessageServiceStorageValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogMessageServiceStorageValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbLogMessageServiceStorageValue.FormattingEnabled = true;
            this.cbLogMessageServiceStorageValue.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.cbLogMessageServiceStorageValue.HighlightFontColor = System.Drawing.Color.Black;
            this.cbLogMessageServiceStorageValue.Location = new System.Drawing.Point(183, 22);
            this.cbLogMessageServiceStorageValue.Name = "cbLogMessageServiceStorageValue";
            this.cbLogMessageServiceStorageValue.Size = new System.Drawing.Size(199, 23);
            this.cbLogMessageServiceStorageValue.TabIndex = 29;
            // 
            // mCtlLogMessageServiceShedule
            // 
            this.mCtlLogMessageServiceShedule.Location = new System.Drawing.Point(3, 50);
            this.mCtlLogMessageServiceShedule.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlLogMessageServiceShedule.Name = "mCtlLogMessageServiceShedule";
            this.mCtlLogMessageServiceShedule.SchTypeChanged = null;
            this.mCtlLogMessageServiceShedule.Size = new System.Drawing.Size(379, 110);
            this.mCtlLogMessageServiceShedule.TabIndex = 16;
            // 
            // Form_Sett
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(883, 649);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.mCtlTabSett);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Sett";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Справка";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_Sett_FormClosed);
            this.Load += new System.EventHandler(this.Form_Sett_Load);
            this.mCtlTabSett.ResumeLayout(false);
            this.tabServiceDB.ResumeLayout(false);
            this.panelDbSysEvent.ResumeLayout(false);
            this.panelDbSysEvent.PerformLayout();
            this.panelDbCntResult.ResumeLayout(false);
            this.panelDbCntResult.PerformLayout();
            this.panelDbService.ResumeLayout(false);
            this.panelDbService.PerformLayout();
            this.panelDbBackup.ResumeLayout(false);
            this.panelDbBackup.PerformLayout();
            this.tabServiceArc.ResumeLayout(false);
            this.panelArcService.ResumeLayout(false);
            this.panelArcService.PerformLayout();
            this.panelArcCsvService.ResumeLayout(false);
            this.panelArcCsvService.PerformLayout();
            this.mCtlNavPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mCtlReportGridView)).EndInit();
            this.tabDevMonitor.ResumeLayout(false);
            this.panelDevMonitor.ResumeLayout(false);
            this.panelDevMonitor.PerformLayout();
            this.tabServiceData.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelLogServiceData.ResumeLayout(false);
            this.panelLogServiceData.PerformLayout();
            this.tabModbusService.ResumeLayout(false);
            this.panelLogServiceModbus.ResumeLayout(false);
            this.panelLogServiceModbus.PerformLayout();
            this.panelCfgModbusService.ResumeLayout(false);
            this.panelCfgModbusService.PerformLayout();
            this.tabMessageService.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.mailServerGroupBox.ResumeLayout(false);
            this.mailServerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portServerUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl mCtlTabSett;
        private System.Windows.Forms.TabPage tabServiceArc;
        private System.Windows.Forms.TabPage tabServiceDB;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.Button btnSaveServiceDB;
        private System.Windows.Forms.Panel panelDbBackup;
        private System.Windows.Forms.Button btnDbBackupFolderBrowser;
        private System.Windows.Forms.TextBox txtDbBackupPath;
        private brilavio.Controls.RegSettings.ScheduleSettings mCtlDbBackupShedule;
        private System.Windows.Forms.Label lblDbBackup;
        private System.Windows.Forms.Label lblDbBackupPath;
        private System.Windows.Forms.CheckBox cbDbBackup;
        private System.Windows.Forms.Label lblDbBackupStorageValue;
        private Custom_UC.ColorComboBox cbDbBackupStorageValue;
        private System.Windows.Forms.Panel panelDbService;
        private brilavio.Controls.RegSettings.ScheduleSettings mCtlDbServiceShedule;
        private System.Windows.Forms.Label lblDbService;
        private System.Windows.Forms.Panel panelDbSysEvent;
        private Custom_UC.ColorComboBox cbDbSysEventStorageValue;
        private System.Windows.Forms.Label lblDbSysEventStorageValue;
        private brilavio.Controls.RegSettings.ScheduleSettings mCtlDbSysEventShedule;
        private System.Windows.Forms.Label lblDbSysEvent;
        private System.Windows.Forms.Panel panelDbCntResult;
        private Custom_UC.ColorComboBox cbDbCntResultStorageValue;
        private System.Windows.Forms.Label lblDbCntResultStorageValue;
        private brilavio.Controls.RegSettings.ScheduleSettings mCtlDbCntResultShedule;
        private System.Windows.Forms.Label lblDbCntResult;
        private System.Windows.Forms.Panel panelArcCsvService;
        private System.Windows.Forms.Label lblArcCsvService;
        private System.Windows.Forms.DataGridView mCtlReportGridView;
        private System.Windows.Forms.ListView lstParameterSelected;
        private System.Windows.Forms.ListView lstParameterAll;
        private System.Windows.Forms.Panel mCtlNavPanel;
        private System.Windows.Forms.Button btnRemoveAllItems;
        private System.Windows.Forms.Button btnRemoveItems;
        private System.Windows.Forms.Button btnAddAllItems;
        private System.Windows.Forms.Button btnAddItems;
        private System.Windows.Forms.Panel panelArcService;
        private Custom_UC.ColorComboBox cbArcServiceStorageValue;
        private System.Windows.Forms.Label lblArcServiceStorageValue;
        private brilavio.Controls.RegSettings.ScheduleSettings mCtlArcServiceShedule;
        private System.Windows.Forms.Label lblArcService;
        private System.Windows.Forms.Button btnSaveServiceArc;
        private Custom_UC.NumericTextBox MaskIdVal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSaveReportCsv;
        private System.Windows.Forms.Button btnAddUpdateCsvReport;
        private System.Windows.Forms.Button btnDnItems;
        private System.Windows.Forms.Button btnUpItems;
        private System.Windows.Forms.CheckBox cbStatusMask;
        private System.Windows.Forms.DataGridViewImageColumn ColDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColNumPP;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColState;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColMaskId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColValue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.Button btnCancelReportCsv;
        private System.Windows.Forms.TabPage tabDevMonitor;
        private System.Windows.Forms.Panel panelDevMonitor;
        private System.Windows.Forms.Label lblDevMonitorColor;
        private System.Windows.Forms.TextBox txtGreen;
        private System.Windows.Forms.Label lblBlue;
        private System.Windows.Forms.TextBox txtBlue;
        private System.Windows.Forms.Label lblGreen;
        private System.Windows.Forms.Label lblRed;
        private System.Windows.Forms.TextBox txtRed;
        private System.Windows.Forms.Button btnSaveDevMonitor;
        private System.Windows.Forms.TabPage tabServiceData;
        private System.Windows.Forms.Panel panelLogServiceData;
        private System.Windows.Forms.Button btnSaveServiceData;
        private Custom_UC.ColorComboBox cbLogServiceStorageValue;
        private System.Windows.Forms.Label lblLogServiceStorageValue;
        private brilavio.Controls.RegSettings.ScheduleSettings mCtlLogServiceShedule;
        private System.Windows.Forms.Label lblLogService;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSaveCfgServiceData;
        private System.Windows.Forms.TextBox txtIpBlackListServiceData;
        private System.Windows.Forms.TextBox txtIpWhiteListServiceData;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbIpBlackServiceDataVal;
        private System.Windows.Forms.CheckBox cbIpWhiteServiceDataVal;
        private System.Windows.Forms.CheckBox cbLogServiceDataVal;
        private System.Windows.Forms.TabPage tabModbusService;
        private System.Windows.Forms.Panel panelLogServiceModbus;
        private System.Windows.Forms.Button btnSaveModbusService;
        private Custom_UC.ColorComboBox cbLogModbusServiceStorageValue;
        private System.Windows.Forms.Label lblLogModbusServiceStorageValue;
        private brilavio.Controls.RegSettings.ScheduleSettings mCtlLogModbusServiceShedule;
        private System.Windows.Forms.Label lblLogModbusService;
        private System.Windows.Forms.Panel panelCfgModbusService;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbIpBlackModbusServiceVal;
        private System.Windows.Forms.CheckBox cbIpWhiteModbusServiceVal;
        private System.Windows.Forms.CheckBox cbLogModbusServiceVal;
        private System.Windows.Forms.TextBox txtIpBlackListModbusService;
        private System.Windows.Forms.TextBox txtIpWhiteListModbusService;
        private System.Windows.Forms.Button btnSaveCfgModbusService;
        private Custom_UC.NumericTextBox txtIntervalMinutesToConnectVal;
        private System.Windows.Forms.Label label5;
        private Custom_UC.NumericTextBox txtWebServerPortVal;
        private System.Windows.Forms.Label mCtlTtDeviceAddrIpLbl;
        private System.Windows.Forms.TabPage tabMessageService;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox cbLogMessageServiceVal;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnSaveMessageService;
        private Custom_UC.ColorComboBox cbLogMessageServiceStorageValue;
        private System.Windows.Forms.Label lblLogMessageServiceStorageValue;
        private brilavio.Controls.RegSettings.ScheduleSettings mCtlLogMessageServiceShedule;
        private System.Windows.Forms.Label lblLogMessageService;
        private System.Windows.Forms.GroupBox mailServerGroupBox;
        private System.Windows.Forms.NumericUpDown portServerUpDown;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton loginRadioButton;
        private System.Windows.Forms.RadioButton windowsRadioButton;
        private System.Windows.Forms.RadioButton noPasswordRadioButton;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.CheckBox SslCheckBox;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.Label portServerlabel;
        private System.Windows.Forms.Label mailServerlabel;
        private System.Windows.Forms.TextBox mailServerTextBox;
        private System.Windows.Forms.Button btnSaveCfgMessageService;
        private System.Windows.Forms.Panel panel4;
        private brilavio.Controls.RegSettings.ScheduleSettings mCtlDbStatShedule;
        private System.Windows.Forms.Label lblDbStat;
    }
}
