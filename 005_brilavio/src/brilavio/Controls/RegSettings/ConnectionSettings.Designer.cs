using IPAddressControlLib;
using Custom_UC;


namespace brilavio.Controls.RegSettings
{
    partial class ConnectionSettings
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mCtlSimSlot = new System.Windows.Forms.Label();
            this.panel_ProxyChannel1 = new System.Windows.Forms.Panel();
            this.mCtlTtModemGroup = new System.Windows.Forms.Panel();
            this.mCtlRecvUserIdLbl = new System.Windows.Forms.Label();
            this.mCtlChnlUserIdVal = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlSendRSSILbl = new System.Windows.Forms.Label();
            this.mCtlSendIMEILbl = new System.Windows.Forms.Label();
            this.mCtlSendIdLbl = new System.Windows.Forms.Label();
            this.mCtlRecvUserIdVal = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mCtlSendRSSIVal = new System.Windows.Forms.CheckBox();
            this.mCtlSendIMEIVal = new System.Windows.Forms.CheckBox();
            this.mCtlChnlDevIdVal = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlSendIdVal = new System.Windows.Forms.CheckBox();
            this.mCtlTtModemGroupLbl = new System.Windows.Forms.Label();
            this.mCtlModbusGroup = new System.Windows.Forms.GroupBox();
            this.mCtlModbusSrcPanel = new System.Windows.Forms.Panel();
            this.mCtlModbusSrcVal = new Custom_UC.ColorComboBox();
            this.mCtlModbusSrcLbl = new System.Windows.Forms.Label();
            this.mCtlModbusPoolingSettPanel = new System.Windows.Forms.Panel();
            this.mCtlModbusCntVal = new Custom_UC.ColorComboBox();
            this.mCtlModbusCntLbl = new System.Windows.Forms.Label();
            this.mCtlModbusTimeoutVal = new Custom_UC.ColorComboBox();
            this.mCtlModbusTimeoutLbl = new System.Windows.Forms.Label();
            this.mCtlModbusPeriodVal = new Custom_UC.ColorComboBox();
            this.mCtlModbusPeriodLbl = new System.Windows.Forms.Label();
            this.mCtlModbusTechVal = new System.Windows.Forms.CheckBox();
            this.mCtlModbusTechLbl = new System.Windows.Forms.Label();
            this.mCtlModbusInVal = new System.Windows.Forms.CheckBox();
            this.mCtlModbusInLbl = new System.Windows.Forms.Label();
            this.mCtlAngCntDscInVal = new System.Windows.Forms.CheckBox();
            this.mCtlAngCntDscInLbl = new System.Windows.Forms.Label();
            this.mCtlModbusAddressSlavePanel = new System.Windows.Forms.Panel();
            this.mCtlModbusAddressSlaveVal = new Custom_UC.ColorComboBox();
            this.mCtlModbusAddressSlaveLbl = new System.Windows.Forms.Label();
            this.mCtlModbusGroupLbl = new System.Windows.Forms.Label();
            this.mCtlTtChannelGroup2 = new System.Windows.Forms.GroupBox();
            this.mCtlTtProtocol2 = new Custom_UC.ColorComboBox();
            this.mCtlTtProtocolLbl2 = new System.Windows.Forms.Label();
            this.mCtlUartGroup2 = new System.Windows.Forms.GroupBox();
            this.mCtlUartParity2 = new Custom_UC.ColorComboBox();
            this.mCtlUartBaudrate2 = new Custom_UC.ColorComboBox();
            this.mCtlUartStopBits2 = new Custom_UC.ColorComboBox();
            this.mCtlUartDataBits2 = new Custom_UC.ColorComboBox();
            this.mCtlTtChannelGroupLbl2 = new System.Windows.Forms.Label();
            this.mCtlTtTclose2 = new Custom_UC.ColorComboBox();
            this.mCtlTtTcloseLbl2 = new System.Windows.Forms.Label();
            this.mCtlTtAddrIp2 = new IPAddressControlLib.IPAddressControl();
            this.mCtlTtAddrPort2 = new Custom_UC.NumericTextBox();
            this.mCtlTtAddrLbl2 = new System.Windows.Forms.Label();
            this.mCtlTtTypeGroup = new System.Windows.Forms.GroupBox();
            this.mCtlUartExtDevCtlPanel = new System.Windows.Forms.Panel();
            this.mCtlUartExtDevCtlLbl = new System.Windows.Forms.Label();
            this.mCtlUartExtDevCtlEn = new System.Windows.Forms.CheckBox();
            this.mCtlSplitterPanel = new System.Windows.Forms.Panel();
            this.mCtlSplitterInterfaceVal = new Custom_UC.ColorComboBox();
            this.mCtlSplitterInterfaceLbl = new System.Windows.Forms.Label();
            this.mCtlUartDiagInfoPanel = new System.Windows.Forms.Panel();
            this.mCtlUartDiagInfoEn = new System.Windows.Forms.CheckBox();
            this.mCtlUartDiagInfoEnLabel = new System.Windows.Forms.Label();
            this.mCtlTtSchedule = new brilavio.Controls.RegSettings.ScheduleSettings();
            this.mCtlTtTypePanel = new System.Windows.Forms.Panel();
            this.mCtlTtTypeVal = new Custom_UC.ColorComboBox();
            this.mCtlTtTypeLbl = new System.Windows.Forms.Label();
            this.mCtlTtTypeGroupLbl = new System.Windows.Forms.Label();
            this.mCtlTtChannelGroup = new System.Windows.Forms.GroupBox();
            this.mCtlModbusServiceAddrCaptionLbl = new System.Windows.Forms.Label();
            this.mCtlModbusServiceIpVal = new IPAddressControlLib.IPAddressControl();
            this.mCtlModbusServicePortVal = new Custom_UC.NumericTextBox();
            this.mCtlModbusServiceAddrLbl = new System.Windows.Forms.Label();
            this.mCtlCsdPhoneLbl = new System.Windows.Forms.Label();
            this.mCtlCsdPhoneVal = new PlaceHolderTextBox();
            this.mCtlTtProtocolLbl = new System.Windows.Forms.Label();
            this.mCtlTtProtocol = new Custom_UC.ColorComboBox();
            this.mCtlTtDeviceAddrIp = new IPAddressControlLib.IPAddressControl();
            this.mCtlTtChannelGroupLbl = new System.Windows.Forms.Label();
            this.mCtlUartGroup = new System.Windows.Forms.GroupBox();
            this.mCtlUartParity = new Custom_UC.ColorComboBox();
            this.mCtlUartBaudrate = new Custom_UC.ColorComboBox();
            this.mCtlUartStopBits = new Custom_UC.ColorComboBox();
            this.mCtlUartDataBits = new Custom_UC.ColorComboBox();
            this.mCtlTtDeviceAddrIpLbl = new System.Windows.Forms.Label();
            this.mCtlTtTclose = new Custom_UC.ColorComboBox();
            this.mCtlTtDevicePortVal = new Custom_UC.NumericTextBox();
            this.mCtlTtTcloseLbl = new System.Windows.Forms.Label();
            this.mCtlTtAddrIp = new IPAddressControlLib.IPAddressControl();
            this.mCtlTtAddrPort = new Custom_UC.NumericTextBox();
            this.mCtlTtAddrLbl = new System.Windows.Forms.Label();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mCtlInformation = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.labelTabName = new System.Windows.Forms.Label();
            this.panel_ProxyChannel1.SuspendLayout();
            this.mCtlTtModemGroup.SuspendLayout();
            this.mCtlModbusGroup.SuspendLayout();
            this.mCtlModbusSrcPanel.SuspendLayout();
            this.mCtlModbusPoolingSettPanel.SuspendLayout();
            this.mCtlModbusAddressSlavePanel.SuspendLayout();
            this.mCtlTtChannelGroup2.SuspendLayout();
            this.mCtlUartGroup2.SuspendLayout();
            this.mCtlTtTypeGroup.SuspendLayout();
            this.mCtlUartExtDevCtlPanel.SuspendLayout();
            this.mCtlSplitterPanel.SuspendLayout();
            this.mCtlUartDiagInfoPanel.SuspendLayout();
            this.mCtlTtTypePanel.SuspendLayout();
            this.mCtlTtChannelGroup.SuspendLayout();
            this.mCtlUartGroup.SuspendLayout();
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
            // panel_ProxyChannel1
            // 
            this.panel_ProxyChannel1.Controls.Add(this.mCtlTtModemGroup);
            this.panel_ProxyChannel1.Controls.Add(this.mCtlModbusGroup);
            this.panel_ProxyChannel1.Controls.Add(this.mCtlTtChannelGroup2);
            this.panel_ProxyChannel1.Controls.Add(this.mCtlTtTypeGroup);
            this.panel_ProxyChannel1.Controls.Add(this.mCtlTtChannelGroup);
            this.panel_ProxyChannel1.Location = new System.Drawing.Point(3, 30);
            this.panel_ProxyChannel1.Name = "panel_ProxyChannel1";
            this.panel_ProxyChannel1.Size = new System.Drawing.Size(397, 978);
            this.panel_ProxyChannel1.TabIndex = 4;
            // 
            // mCtlTtModemGroup
            // 
            this.mCtlTtModemGroup.Controls.Add(this.mCtlRecvUserIdLbl);
            this.mCtlTtModemGroup.Controls.Add(this.mCtlSendRSSILbl);
            this.mCtlTtModemGroup.Controls.Add(this.mCtlSendIMEILbl);
            this.mCtlTtModemGroup.Controls.Add(this.mCtlSendIdLbl);
            this.mCtlTtModemGroup.Controls.Add(this.mCtlChnlUserIdVal);
            this.mCtlTtModemGroup.Controls.Add(this.mCtlRecvUserIdVal);
            this.mCtlTtModemGroup.Controls.Add(this.label3);
            this.mCtlTtModemGroup.Controls.Add(this.mCtlSendRSSIVal);
            this.mCtlTtModemGroup.Controls.Add(this.mCtlSendIMEIVal);
            this.mCtlTtModemGroup.Controls.Add(this.mCtlChnlDevIdVal);
            this.mCtlTtModemGroup.Controls.Add(this.mCtlSendIdVal);
            this.mCtlTtModemGroup.Controls.Add(this.mCtlTtModemGroupLbl);
            this.mCtlTtModemGroup.Location = new System.Drawing.Point(5, 882);
            this.mCtlTtModemGroup.Name = "mCtlTtModemGroup";
            this.mCtlTtModemGroup.Size = new System.Drawing.Size(387, 91);
            this.mCtlTtModemGroup.TabIndex = 36;
            // 
            // mCtlRecvUserIdLbl
            // 
            this.mCtlRecvUserIdLbl.AutoSize = true;
            this.mCtlRecvUserIdLbl.Location = new System.Drawing.Point(26, 64);
            this.mCtlRecvUserIdLbl.Name = "mCtlRecvUserIdLbl";
            this.mCtlRecvUserIdLbl.Size = new System.Drawing.Size(199, 17);
            this.mCtlRecvUserIdLbl.TabIndex = 16;
            this.mCtlRecvUserIdLbl.Text = "ID вашей программы опроса ";
            // 
            // mCtlChnlUserIdVal
            // 
            this.mCtlChnlUserIdVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.mCtlChnlUserIdVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChnlUserIdVal.Location = new System.Drawing.Point(232, 61);
            this.mCtlChnlUserIdVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlChnlUserIdVal.MaxLength = 16;
            this.mCtlChnlUserIdVal.Name = "mCtlChnlUserIdVal";
            this.mCtlChnlUserIdVal.PlaceHolderText = "";
            this.mCtlChnlUserIdVal.Size = new System.Drawing.Size(140, 23);
            this.mCtlChnlUserIdVal.TabIndex = 12;
            this.mCtlChnlUserIdVal.Value = "";
            this.mCtlChnlUserIdVal.Leave += new System.EventHandler(this.mCtlChnlUserIdVal_Leave);
            // 
            // mCtlSendRSSILbl
            // 
            this.mCtlSendRSSILbl.AutoSize = true;
            this.mCtlSendRSSILbl.Location = new System.Drawing.Point(268, 21);
            this.mCtlSendRSSILbl.Name = "mCtlSendRSSILbl";
            this.mCtlSendRSSILbl.Size = new System.Drawing.Size(119, 17);
            this.mCtlSendRSSILbl.TabIndex = 15;
            this.mCtlSendRSSILbl.Text = "Уровень сигнала";
            // 
            // mCtlSendIMEILbl
            // 
            this.mCtlSendIMEILbl.AutoSize = true;
            this.mCtlSendIMEILbl.Location = new System.Drawing.Point(213, 21);
            this.mCtlSendIMEILbl.Name = "mCtlSendIMEILbl";
            this.mCtlSendIMEILbl.Size = new System.Drawing.Size(34, 17);
            this.mCtlSendIMEILbl.TabIndex = 14;
            this.mCtlSendIMEILbl.Text = "IMEI";
            // 
            // mCtlSendIdLbl
            // 
            this.mCtlSendIdLbl.AutoSize = true;
            this.mCtlSendIdLbl.Location = new System.Drawing.Point(25, 21);
            this.mCtlSendIdLbl.Name = "mCtlSendIdLbl";
            this.mCtlSendIdLbl.Size = new System.Drawing.Size(21, 17);
            this.mCtlSendIdLbl.TabIndex = 13;
            this.mCtlSendIdLbl.Text = "ID";
            // 
            // mCtlRecvUserIdVal
            // 
            this.mCtlRecvUserIdVal.AutoSize = true;
            this.mCtlRecvUserIdVal.Location = new System.Drawing.Point(5, 64);
            this.mCtlRecvUserIdVal.Name = "mCtlRecvUserIdVal";
            this.mCtlRecvUserIdVal.Size = new System.Drawing.Size(18, 17);
            this.mCtlRecvUserIdVal.TabIndex = 11;
            this.mCtlRecvUserIdVal.UseVisualStyleBackColor = true;
            this.mCtlRecvUserIdVal.CheckedChanged += new System.EventHandler(this.mCtlRecvUserIdVal_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(269, 17);
            this.label3.TabIndex = 10;
            this.label3.Text = "Модем при TCP-подключении ожидает:";
            // 
            // mCtlSendRSSIVal
            // 
            this.mCtlSendRSSIVal.AutoSize = true;
            this.mCtlSendRSSIVal.Location = new System.Drawing.Point(248, 21);
            this.mCtlSendRSSIVal.Name = "mCtlSendRSSIVal";
            this.mCtlSendRSSIVal.Size = new System.Drawing.Size(18, 17);
            this.mCtlSendRSSIVal.TabIndex = 9;
            this.mCtlSendRSSIVal.UseVisualStyleBackColor = true;
            this.mCtlSendRSSIVal.CheckedChanged += new System.EventHandler(this.mCtlSendRSSIVal_CheckedChanged);
            // 
            // mCtlSendIMEIVal
            // 
            this.mCtlSendIMEIVal.AutoSize = true;
            this.mCtlSendIMEIVal.Location = new System.Drawing.Point(191, 21);
            this.mCtlSendIMEIVal.Name = "mCtlSendIMEIVal";
            this.mCtlSendIMEIVal.Size = new System.Drawing.Size(18, 17);
            this.mCtlSendIMEIVal.TabIndex = 8;
            this.mCtlSendIMEIVal.UseVisualStyleBackColor = true;
            this.mCtlSendIMEIVal.CheckedChanged += new System.EventHandler(this.mCtlSendIMEIVal_CheckedChanged);
            // 
            // mCtlChnlDevIdVal
            // 
            this.mCtlChnlDevIdVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.mCtlChnlDevIdVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlChnlDevIdVal.Location = new System.Drawing.Point(45, 18);
            this.mCtlChnlDevIdVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlChnlDevIdVal.MaxLength = 16;
            this.mCtlChnlDevIdVal.Name = "mCtlChnlDevIdVal";
            this.mCtlChnlDevIdVal.PlaceHolderText = "заводской ID";
            this.mCtlChnlDevIdVal.Size = new System.Drawing.Size(140, 23);
            this.mCtlChnlDevIdVal.TabIndex = 7;
            this.mCtlChnlDevIdVal.Text = "заводской ID";
            this.mCtlChnlDevIdVal.Value = "";
            // 
            // mCtlSendIdVal
            // 
            this.mCtlSendIdVal.AutoSize = true;
            this.mCtlSendIdVal.Location = new System.Drawing.Point(5, 21);
            this.mCtlSendIdVal.Name = "mCtlSendIdVal";
            this.mCtlSendIdVal.Size = new System.Drawing.Size(18, 17);
            this.mCtlSendIdVal.TabIndex = 1;
            this.mCtlSendIdVal.UseVisualStyleBackColor = true;
            this.mCtlSendIdVal.CheckedChanged += new System.EventHandler(this.mCtlSendIdVal_CheckedChanged);
            // 
            // mCtlTtModemGroupLbl
            // 
            this.mCtlTtModemGroupLbl.AutoSize = true;
            this.mCtlTtModemGroupLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTtModemGroupLbl.Location = new System.Drawing.Point(2, 0);
            this.mCtlTtModemGroupLbl.Name = "mCtlTtModemGroupLbl";
            this.mCtlTtModemGroupLbl.Size = new System.Drawing.Size(294, 17);
            this.mCtlTtModemGroupLbl.TabIndex = 0;
            this.mCtlTtModemGroupLbl.Text = "Модем при TCP-подключении выдает:";
            // 
            // mCtlModbusGroup
            // 
            this.mCtlModbusGroup.Controls.Add(this.mCtlModbusSrcPanel);
            this.mCtlModbusGroup.Controls.Add(this.mCtlModbusPoolingSettPanel);
            this.mCtlModbusGroup.Controls.Add(this.mCtlModbusAddressSlavePanel);
            this.mCtlModbusGroup.Controls.Add(this.mCtlModbusGroupLbl);
            this.mCtlModbusGroup.Location = new System.Drawing.Point(2, 215);
            this.mCtlModbusGroup.Name = "mCtlModbusGroup";
            this.mCtlModbusGroup.Size = new System.Drawing.Size(355, 246);
            this.mCtlModbusGroup.TabIndex = 6;
            this.mCtlModbusGroup.TabStop = false;
            // 
            // mCtlModbusSrcPanel
            // 
            this.mCtlModbusSrcPanel.Controls.Add(this.mCtlModbusSrcVal);
            this.mCtlModbusSrcPanel.Controls.Add(this.mCtlModbusSrcLbl);
            this.mCtlModbusSrcPanel.Location = new System.Drawing.Point(5, 53);
            this.mCtlModbusSrcPanel.Name = "mCtlModbusSrcPanel";
            this.mCtlModbusSrcPanel.Size = new System.Drawing.Size(340, 29);
            this.mCtlModbusSrcPanel.TabIndex = 41;
            // 
            // mCtlModbusSrcVal
            // 
            this.mCtlModbusSrcVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlModbusSrcVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlModbusSrcVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlModbusSrcVal.FormattingEnabled = true;
            this.mCtlModbusSrcVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlModbusSrcVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlModbusSrcVal.IntegralHeight = false;
            this.mCtlModbusSrcVal.Location = new System.Drawing.Point(138, 3);
            this.mCtlModbusSrcVal.Name = "mCtlModbusSrcVal";
            this.mCtlModbusSrcVal.Size = new System.Drawing.Size(197, 23);
            this.mCtlModbusSrcVal.TabIndex = 24;
            this.mCtlModbusSrcVal.SelectedIndexChanged += new System.EventHandler(this.mCtlModbusSourceVal_SelectedIndexChanged);
            // 
            // mCtlModbusSrcLbl
            // 
            this.mCtlModbusSrcLbl.AutoSize = true;
            this.mCtlModbusSrcLbl.Location = new System.Drawing.Point(2, 6);
            this.mCtlModbusSrcLbl.Name = "mCtlModbusSrcLbl";
            this.mCtlModbusSrcLbl.Size = new System.Drawing.Size(122, 17);
            this.mCtlModbusSrcLbl.TabIndex = 22;
            this.mCtlModbusSrcLbl.Text = "Источник опроса";
            // 
            // mCtlModbusPoolingSettPanel
            // 
            this.mCtlModbusPoolingSettPanel.Controls.Add(this.mCtlModbusCntVal);
            this.mCtlModbusPoolingSettPanel.Controls.Add(this.mCtlModbusCntLbl);
            this.mCtlModbusPoolingSettPanel.Controls.Add(this.mCtlModbusTimeoutVal);
            this.mCtlModbusPoolingSettPanel.Controls.Add(this.mCtlModbusTimeoutLbl);
            this.mCtlModbusPoolingSettPanel.Controls.Add(this.mCtlModbusPeriodVal);
            this.mCtlModbusPoolingSettPanel.Controls.Add(this.mCtlModbusPeriodLbl);
            this.mCtlModbusPoolingSettPanel.Controls.Add(this.mCtlModbusTechVal);
            this.mCtlModbusPoolingSettPanel.Controls.Add(this.mCtlModbusTechLbl);
            this.mCtlModbusPoolingSettPanel.Controls.Add(this.mCtlModbusInVal);
            this.mCtlModbusPoolingSettPanel.Controls.Add(this.mCtlModbusInLbl);
            this.mCtlModbusPoolingSettPanel.Controls.Add(this.mCtlAngCntDscInVal);
            this.mCtlModbusPoolingSettPanel.Controls.Add(this.mCtlAngCntDscInLbl);
            this.mCtlModbusPoolingSettPanel.Location = new System.Drawing.Point(5, 88);
            this.mCtlModbusPoolingSettPanel.Name = "mCtlModbusPoolingSettPanel";
            this.mCtlModbusPoolingSettPanel.Size = new System.Drawing.Size(341, 152);
            this.mCtlModbusPoolingSettPanel.TabIndex = 40;
            // 
            // mCtlModbusCntVal
            // 
            this.mCtlModbusCntVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlModbusCntVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlModbusCntVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlModbusCntVal.FormattingEnabled = true;
            this.mCtlModbusCntVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlModbusCntVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlModbusCntVal.IntegralHeight = false;
            this.mCtlModbusCntVal.Location = new System.Drawing.Point(138, 123);
            this.mCtlModbusCntVal.Name = "mCtlModbusCntVal";
            this.mCtlModbusCntVal.Size = new System.Drawing.Size(200, 23);
            this.mCtlModbusCntVal.TabIndex = 33;
            this.mCtlModbusCntVal.SelectedIndexChanged += new System.EventHandler(this.mCtlModbusCntVal_SelectedIndexChanged);
            // 
            // mCtlModbusCntLbl
            // 
            this.mCtlModbusCntLbl.AutoSize = true;
            this.mCtlModbusCntLbl.Location = new System.Drawing.Point(4, 126);
            this.mCtlModbusCntLbl.Name = "mCtlModbusCntLbl";
            this.mCtlModbusCntLbl.Size = new System.Drawing.Size(113, 17);
            this.mCtlModbusCntLbl.TabIndex = 30;
            this.mCtlModbusCntLbl.Text = "Кол-во попыток";
            // 
            // mCtlModbusTimeoutVal
            // 
            this.mCtlModbusTimeoutVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlModbusTimeoutVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlModbusTimeoutVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlModbusTimeoutVal.FormattingEnabled = true;
            this.mCtlModbusTimeoutVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlModbusTimeoutVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlModbusTimeoutVal.IntegralHeight = false;
            this.mCtlModbusTimeoutVal.Location = new System.Drawing.Point(138, 96);
            this.mCtlModbusTimeoutVal.Name = "mCtlModbusTimeoutVal";
            this.mCtlModbusTimeoutVal.Size = new System.Drawing.Size(200, 23);
            this.mCtlModbusTimeoutVal.TabIndex = 29;
            this.mCtlModbusTimeoutVal.SelectedIndexChanged += new System.EventHandler(this.mCtlModbusTimeoutVal_SelectedIndexChanged);
            // 
            // mCtlModbusTimeoutLbl
            // 
            this.mCtlModbusTimeoutLbl.AutoSize = true;
            this.mCtlModbusTimeoutLbl.Location = new System.Drawing.Point(4, 99);
            this.mCtlModbusTimeoutLbl.Name = "mCtlModbusTimeoutLbl";
            this.mCtlModbusTimeoutLbl.Size = new System.Drawing.Size(125, 17);
            this.mCtlModbusTimeoutLbl.TabIndex = 28;
            this.mCtlModbusTimeoutLbl.Text = "Ожидание ответа";
            // 
            // mCtlModbusPeriodVal
            // 
            this.mCtlModbusPeriodVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlModbusPeriodVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlModbusPeriodVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlModbusPeriodVal.FormattingEnabled = true;
            this.mCtlModbusPeriodVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlModbusPeriodVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlModbusPeriodVal.IntegralHeight = false;
            this.mCtlModbusPeriodVal.Location = new System.Drawing.Point(138, 69);
            this.mCtlModbusPeriodVal.Name = "mCtlModbusPeriodVal";
            this.mCtlModbusPeriodVal.Size = new System.Drawing.Size(200, 23);
            this.mCtlModbusPeriodVal.TabIndex = 27;
            this.mCtlModbusPeriodVal.SelectedIndexChanged += new System.EventHandler(this.mCtlModbusPeriodVal_SelectedIndexChanged);
            // 
            // mCtlModbusPeriodLbl
            // 
            this.mCtlModbusPeriodLbl.AutoSize = true;
            this.mCtlModbusPeriodLbl.Location = new System.Drawing.Point(4, 72);
            this.mCtlModbusPeriodLbl.Name = "mCtlModbusPeriodLbl";
            this.mCtlModbusPeriodLbl.Size = new System.Drawing.Size(114, 17);
            this.mCtlModbusPeriodLbl.TabIndex = 26;
            this.mCtlModbusPeriodLbl.Text = "Частота опроса";
            // 
            // mCtlModbusTechVal
            // 
            this.mCtlModbusTechVal.AutoSize = true;
            this.mCtlModbusTechVal.Location = new System.Drawing.Point(320, 46);
            this.mCtlModbusTechVal.Name = "mCtlModbusTechVal";
            this.mCtlModbusTechVal.Size = new System.Drawing.Size(18, 17);
            this.mCtlModbusTechVal.TabIndex = 25;
            this.mCtlModbusTechVal.UseVisualStyleBackColor = true;
            this.mCtlModbusTechVal.CheckedChanged += new System.EventHandler(this.mCtlModbusTechVal_CheckedChanged);
            // 
            // mCtlModbusTechLbl
            // 
            this.mCtlModbusTechLbl.AutoSize = true;
            this.mCtlModbusTechLbl.Location = new System.Drawing.Point(4, 46);
            this.mCtlModbusTechLbl.Name = "mCtlModbusTechLbl";
            this.mCtlModbusTechLbl.Size = new System.Drawing.Size(210, 17);
            this.mCtlModbusTechLbl.TabIndex = 24;
            this.mCtlModbusTechLbl.Text = "Технологическая информация";
            // 
            // mCtlModbusInVal
            // 
            this.mCtlModbusInVal.AutoSize = true;
            this.mCtlModbusInVal.Location = new System.Drawing.Point(320, 26);
            this.mCtlModbusInVal.Name = "mCtlModbusInVal";
            this.mCtlModbusInVal.Size = new System.Drawing.Size(18, 17);
            this.mCtlModbusInVal.TabIndex = 23;
            this.mCtlModbusInVal.UseVisualStyleBackColor = true;
            this.mCtlModbusInVal.CheckedChanged += new System.EventHandler(this.mCtlModbusInVal_CheckedChanged);
            // 
            // mCtlModbusInLbl
            // 
            this.mCtlModbusInLbl.AutoSize = true;
            this.mCtlModbusInLbl.Location = new System.Drawing.Point(4, 26);
            this.mCtlModbusInLbl.Name = "mCtlModbusInLbl";
            this.mCtlModbusInLbl.Size = new System.Drawing.Size(157, 17);
            this.mCtlModbusInLbl.TabIndex = 22;
            this.mCtlModbusInLbl.Text = "Цифровые устройства";
            // 
            // mCtlAngCntDscInVal
            // 
            this.mCtlAngCntDscInVal.AutoSize = true;
            this.mCtlAngCntDscInVal.Location = new System.Drawing.Point(320, 6);
            this.mCtlAngCntDscInVal.Name = "mCtlAngCntDscInVal";
            this.mCtlAngCntDscInVal.Size = new System.Drawing.Size(18, 17);
            this.mCtlAngCntDscInVal.TabIndex = 21;
            this.mCtlAngCntDscInVal.UseVisualStyleBackColor = true;
            this.mCtlAngCntDscInVal.CheckedChanged += new System.EventHandler(this.mCtlAngCntDscInVal_CheckedChanged);
            // 
            // mCtlAngCntDscInLbl
            // 
            this.mCtlAngCntDscInLbl.AutoSize = true;
            this.mCtlAngCntDscInLbl.Location = new System.Drawing.Point(4, 6);
            this.mCtlAngCntDscInLbl.Name = "mCtlAngCntDscInLbl";
            this.mCtlAngCntDscInLbl.Size = new System.Drawing.Size(293, 17);
            this.mCtlAngCntDscInLbl.TabIndex = 20;
            this.mCtlAngCntDscInLbl.Text = "Включенные входы/выходы (D, CT, A, OUT)";
            // 
            // mCtlModbusAddressSlavePanel
            // 
            this.mCtlModbusAddressSlavePanel.Controls.Add(this.mCtlModbusAddressSlaveVal);
            this.mCtlModbusAddressSlavePanel.Controls.Add(this.mCtlModbusAddressSlaveLbl);
            this.mCtlModbusAddressSlavePanel.Location = new System.Drawing.Point(5, 18);
            this.mCtlModbusAddressSlavePanel.Name = "mCtlModbusAddressSlavePanel";
            this.mCtlModbusAddressSlavePanel.Size = new System.Drawing.Size(340, 28);
            this.mCtlModbusAddressSlavePanel.TabIndex = 39;
            // 
            // mCtlModbusAddressSlaveVal
            // 
            this.mCtlModbusAddressSlaveVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlModbusAddressSlaveVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlModbusAddressSlaveVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlModbusAddressSlaveVal.FormattingEnabled = true;
            this.mCtlModbusAddressSlaveVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlModbusAddressSlaveVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlModbusAddressSlaveVal.IntegralHeight = false;
            this.mCtlModbusAddressSlaveVal.Location = new System.Drawing.Point(138, 3);
            this.mCtlModbusAddressSlaveVal.Name = "mCtlModbusAddressSlaveVal";
            this.mCtlModbusAddressSlaveVal.Size = new System.Drawing.Size(197, 23);
            this.mCtlModbusAddressSlaveVal.TabIndex = 24;
            this.mCtlModbusAddressSlaveVal.SelectedIndexChanged += new System.EventHandler(this.mCtlModbusAddressSlaveVal_SelectedIndexChanged);
            // 
            // mCtlModbusAddressSlaveLbl
            // 
            this.mCtlModbusAddressSlaveLbl.AutoSize = true;
            this.mCtlModbusAddressSlaveLbl.Location = new System.Drawing.Point(2, 6);
            this.mCtlModbusAddressSlaveLbl.Name = "mCtlModbusAddressSlaveLbl";
            this.mCtlModbusAddressSlaveLbl.Size = new System.Drawing.Size(101, 17);
            this.mCtlModbusAddressSlaveLbl.TabIndex = 22;
            this.mCtlModbusAddressSlaveLbl.Text = "Modbus адрес";
            // 
            // mCtlModbusGroupLbl
            // 
            this.mCtlModbusGroupLbl.AutoSize = true;
            this.mCtlModbusGroupLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlModbusGroupLbl.Location = new System.Drawing.Point(2, 0);
            this.mCtlModbusGroupLbl.Name = "mCtlModbusGroupLbl";
            this.mCtlModbusGroupLbl.Size = new System.Drawing.Size(202, 17);
            this.mCtlModbusGroupLbl.TabIndex = 35;
            this.mCtlModbusGroupLbl.Text = "Modbus опрос устройства";
            // 
            // mCtlTtChannelGroup2
            // 
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtProtocol2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtProtocolLbl2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlUartGroup2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtChannelGroupLbl2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtTclose2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtTcloseLbl2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtAddrIp2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtAddrPort2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtAddrLbl2);
            this.mCtlTtChannelGroup2.Location = new System.Drawing.Point(2, 723);
            this.mCtlTtChannelGroup2.Name = "mCtlTtChannelGroup2";
            this.mCtlTtChannelGroup2.Size = new System.Drawing.Size(355, 154);
            this.mCtlTtChannelGroup2.TabIndex = 4;
            this.mCtlTtChannelGroup2.TabStop = false;
            // 
            // mCtlTtProtocol2
            // 
            this.mCtlTtProtocol2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTtProtocol2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTtProtocol2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlTtProtocol2.FormattingEnabled = true;
            this.mCtlTtProtocol2.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTtProtocol2.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTtProtocol2.Items.AddRange(new object[] {
            "proxy"});
            this.mCtlTtProtocol2.Location = new System.Drawing.Point(88, 17);
            this.mCtlTtProtocol2.Name = "mCtlTtProtocol2";
            this.mCtlTtProtocol2.Size = new System.Drawing.Size(245, 23);
            this.mCtlTtProtocol2.TabIndex = 28;
            this.mCtlTtProtocol2.SelectedIndexChanged += new System.EventHandler(this.mCtlTtProtocol2_SelectedIndexChanged);
            // 
            // mCtlTtProtocolLbl2
            // 
            this.mCtlTtProtocolLbl2.AutoSize = true;
            this.mCtlTtProtocolLbl2.Location = new System.Drawing.Point(7, 20);
            this.mCtlTtProtocolLbl2.Name = "mCtlTtProtocolLbl2";
            this.mCtlTtProtocolLbl2.Size = new System.Drawing.Size(72, 17);
            this.mCtlTtProtocolLbl2.TabIndex = 27;
            this.mCtlTtProtocolLbl2.Text = "Протокол";
            // 
            // mCtlUartGroup2
            // 
            this.mCtlUartGroup2.Controls.Add(this.mCtlUartParity2);
            this.mCtlUartGroup2.Controls.Add(this.mCtlUartBaudrate2);
            this.mCtlUartGroup2.Controls.Add(this.mCtlUartStopBits2);
            this.mCtlUartGroup2.Controls.Add(this.mCtlUartDataBits2);
            this.mCtlUartGroup2.Location = new System.Drawing.Point(2, 101);
            this.mCtlUartGroup2.Name = "mCtlUartGroup2";
            this.mCtlUartGroup2.Size = new System.Drawing.Size(333, 50);
            this.mCtlUartGroup2.TabIndex = 23;
            this.mCtlUartGroup2.TabStop = false;
            this.mCtlUartGroup2.Text = "Подключение устройства";
            // 
            // mCtlUartParity2
            // 
            this.mCtlUartParity2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUartParity2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUartParity2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlUartParity2.FormattingEnabled = true;
            this.mCtlUartParity2.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUartParity2.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUartParity2.Location = new System.Drawing.Point(173, 22);
            this.mCtlUartParity2.Name = "mCtlUartParity2";
            this.mCtlUartParity2.Size = new System.Drawing.Size(55, 23);
            this.mCtlUartParity2.TabIndex = 10;
            // 
            // mCtlUartBaudrate2
            // 
            this.mCtlUartBaudrate2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUartBaudrate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUartBaudrate2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlUartBaudrate2.FormattingEnabled = true;
            this.mCtlUartBaudrate2.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUartBaudrate2.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUartBaudrate2.Location = new System.Drawing.Point(9, 22);
            this.mCtlUartBaudrate2.Name = "mCtlUartBaudrate2";
            this.mCtlUartBaudrate2.Size = new System.Drawing.Size(91, 23);
            this.mCtlUartBaudrate2.TabIndex = 8;
            // 
            // mCtlUartStopBits2
            // 
            this.mCtlUartStopBits2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUartStopBits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUartStopBits2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlUartStopBits2.FormattingEnabled = true;
            this.mCtlUartStopBits2.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUartStopBits2.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUartStopBits2.Items.AddRange(new object[] {
            "1",
            "2"});
            this.mCtlUartStopBits2.Location = new System.Drawing.Point(236, 22);
            this.mCtlUartStopBits2.Name = "mCtlUartStopBits2";
            this.mCtlUartStopBits2.Size = new System.Drawing.Size(55, 23);
            this.mCtlUartStopBits2.TabIndex = 11;
            // 
            // mCtlUartDataBits2
            // 
            this.mCtlUartDataBits2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUartDataBits2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUartDataBits2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlUartDataBits2.FormattingEnabled = true;
            this.mCtlUartDataBits2.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUartDataBits2.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUartDataBits2.Items.AddRange(new object[] {
            "6",
            "7",
            "8"});
            this.mCtlUartDataBits2.Location = new System.Drawing.Point(110, 22);
            this.mCtlUartDataBits2.Name = "mCtlUartDataBits2";
            this.mCtlUartDataBits2.Size = new System.Drawing.Size(55, 23);
            this.mCtlUartDataBits2.TabIndex = 9;
            this.mCtlUartDataBits2.SelectedIndexChanged += new System.EventHandler(this.mCtlUartDataBits2_SelectedIndexChanged);
            // 
            // mCtlTtChannelGroupLbl2
            // 
            this.mCtlTtChannelGroupLbl2.AutoSize = true;
            this.mCtlTtChannelGroupLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTtChannelGroupLbl2.Location = new System.Drawing.Point(3, 0);
            this.mCtlTtChannelGroupLbl2.Name = "mCtlTtChannelGroupLbl2";
            this.mCtlTtChannelGroupLbl2.Size = new System.Drawing.Size(164, 17);
            this.mCtlTtChannelGroupLbl2.TabIndex = 22;
            this.mCtlTtChannelGroupLbl2.Text = "Прозрачный канал 2";
            // 
            // mCtlTtTclose2
            // 
            this.mCtlTtTclose2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTtTclose2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTtTclose2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlTtTclose2.FormattingEnabled = true;
            this.mCtlTtTclose2.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTtTclose2.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTtTclose2.IntegralHeight = false;
            this.mCtlTtTclose2.Items.AddRange(new object[] {
            "proxy"});
            this.mCtlTtTclose2.Location = new System.Drawing.Point(153, 45);
            this.mCtlTtTclose2.Name = "mCtlTtTclose2";
            this.mCtlTtTclose2.Size = new System.Drawing.Size(180, 23);
            this.mCtlTtTclose2.TabIndex = 20;
            this.mCtlTtTclose2.SelectedIndexChanged += new System.EventHandler(this.mCtlTtTclose2_SelectedIndexChanged);
            // 
            // mCtlTtTcloseLbl2
            // 
            this.mCtlTtTcloseLbl2.AutoSize = true;
            this.mCtlTtTcloseLbl2.Location = new System.Drawing.Point(7, 47);
            this.mCtlTtTcloseLbl2.Name = "mCtlTtTcloseLbl2";
            this.mCtlTtTcloseLbl2.Size = new System.Drawing.Size(146, 17);
            this.mCtlTtTcloseLbl2.TabIndex = 11;
            this.mCtlTtTcloseLbl2.Text = "T отсутствия данных";
            // 
            // mCtlTtAddrIp2
            // 
            this.mCtlTtAddrIp2.AllowInternalTab = false;
            this.mCtlTtAddrIp2.AutoHeight = true;
            this.mCtlTtAddrIp2.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlTtAddrIp2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlTtAddrIp2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlTtAddrIp2.Location = new System.Drawing.Point(153, 74);
            this.mCtlTtAddrIp2.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlTtAddrIp2.MinimumSize = new System.Drawing.Size(114, 22);
            this.mCtlTtAddrIp2.Name = "mCtlTtAddrIp2";
            this.mCtlTtAddrIp2.ReadOnly = false;
            this.mCtlTtAddrIp2.Size = new System.Drawing.Size(126, 22);
            this.mCtlTtAddrIp2.TabIndex = 9;
            this.mCtlTtAddrIp2.Text = "...";
            this.mCtlTtAddrIp2.Leave += new System.EventHandler(this.mCtlTtAddrIp2_Leave);
            // 
            // mCtlTtAddrPort2
            // 
            this.mCtlTtAddrPort2.Format = Custom_UC.NumberFormat.Text;
            this.mCtlTtAddrPort2.Fractional = false;
            this.mCtlTtAddrPort2.Location = new System.Drawing.Point(281, 74);
            this.mCtlTtAddrPort2.LowerLimit = 0D;
            this.mCtlTtAddrPort2.MaxLength = 5;
            this.mCtlTtAddrPort2.Name = "mCtlTtAddrPort2";
            this.mCtlTtAddrPort2.Size = new System.Drawing.Size(54, 22);
            this.mCtlTtAddrPort2.TabIndex = 5;
            this.mCtlTtAddrPort2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlTtAddrPort2.UpperLimit = 65535D;
            this.mCtlTtAddrPort2.Leave += new System.EventHandler(this.mCtlTtAddrIp2_Leave);
            // 
            // mCtlTtAddrLbl2
            // 
            this.mCtlTtAddrLbl2.AutoSize = true;
            this.mCtlTtAddrLbl2.Location = new System.Drawing.Point(7, 77);
            this.mCtlTtAddrLbl2.Name = "mCtlTtAddrLbl2";
            this.mCtlTtAddrLbl2.Size = new System.Drawing.Size(141, 17);
            this.mCtlTtAddrLbl2.TabIndex = 4;
            this.mCtlTtAddrLbl2.Text = "IP адрес ПО/службы";
            // 
            // mCtlTtTypeGroup
            // 
            this.mCtlTtTypeGroup.Controls.Add(this.mCtlUartExtDevCtlPanel);
            this.mCtlTtTypeGroup.Controls.Add(this.mCtlSplitterPanel);
            this.mCtlTtTypeGroup.Controls.Add(this.mCtlUartDiagInfoPanel);
            this.mCtlTtTypeGroup.Controls.Add(this.mCtlTtSchedule);
            this.mCtlTtTypeGroup.Controls.Add(this.mCtlTtTypePanel);
            this.mCtlTtTypeGroup.Controls.Add(this.mCtlTtTypeGroupLbl);
            this.mCtlTtTypeGroup.Location = new System.Drawing.Point(2, 3);
            this.mCtlTtTypeGroup.Name = "mCtlTtTypeGroup";
            this.mCtlTtTypeGroup.Size = new System.Drawing.Size(355, 211);
            this.mCtlTtTypeGroup.TabIndex = 5;
            this.mCtlTtTypeGroup.TabStop = false;
            // 
            // mCtlUartExtDevCtlPanel
            // 
            this.mCtlUartExtDevCtlPanel.Controls.Add(this.mCtlUartExtDevCtlLbl);
            this.mCtlUartExtDevCtlPanel.Controls.Add(this.mCtlUartExtDevCtlEn);
            this.mCtlUartExtDevCtlPanel.Location = new System.Drawing.Point(5, 134);
            this.mCtlUartExtDevCtlPanel.Name = "mCtlUartExtDevCtlPanel";
            this.mCtlUartExtDevCtlPanel.Size = new System.Drawing.Size(341, 23);
            this.mCtlUartExtDevCtlPanel.TabIndex = 39;
            // 
            // mCtlUartExtDevCtlLbl
            // 
            this.mCtlUartExtDevCtlLbl.AutoSize = true;
            this.mCtlUartExtDevCtlLbl.Location = new System.Drawing.Point(7, 3);
            this.mCtlUartExtDevCtlLbl.Name = "mCtlUartExtDevCtlLbl";
            this.mCtlUartExtDevCtlLbl.Size = new System.Drawing.Size(298, 17);
            this.mCtlUartExtDevCtlLbl.TabIndex = 15;
            this.mCtlUartExtDevCtlLbl.Text = "Управление интерфейсом внеш.устройства";
            // 
            // mCtlUartExtDevCtlEn
            // 
            this.mCtlUartExtDevCtlEn.AutoSize = true;
            this.mCtlUartExtDevCtlEn.Location = new System.Drawing.Point(321, 3);
            this.mCtlUartExtDevCtlEn.Name = "mCtlUartExtDevCtlEn";
            this.mCtlUartExtDevCtlEn.Size = new System.Drawing.Size(18, 17);
            this.mCtlUartExtDevCtlEn.TabIndex = 14;
            this.mCtlUartExtDevCtlEn.UseVisualStyleBackColor = true;
            this.mCtlUartExtDevCtlEn.CheckedChanged += new System.EventHandler(this.mCtlUartExtDevCtlEn_CheckedChanged);
            // 
            // mCtlSplitterPanel
            // 
            this.mCtlSplitterPanel.Controls.Add(this.mCtlSplitterInterfaceVal);
            this.mCtlSplitterPanel.Controls.Add(this.mCtlSplitterInterfaceLbl);
            this.mCtlSplitterPanel.Location = new System.Drawing.Point(5, 158);
            this.mCtlSplitterPanel.Name = "mCtlSplitterPanel";
            this.mCtlSplitterPanel.Size = new System.Drawing.Size(345, 48);
            this.mCtlSplitterPanel.TabIndex = 38;
            // 
            // mCtlSplitterInterfaceVal
            // 
            this.mCtlSplitterInterfaceVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlSplitterInterfaceVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlSplitterInterfaceVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSplitterInterfaceVal.FormattingEnabled = true;
            this.mCtlSplitterInterfaceVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlSplitterInterfaceVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlSplitterInterfaceVal.Location = new System.Drawing.Point(9, 22);
            this.mCtlSplitterInterfaceVal.Name = "mCtlSplitterInterfaceVal";
            this.mCtlSplitterInterfaceVal.Size = new System.Drawing.Size(329, 23);
            this.mCtlSplitterInterfaceVal.TabIndex = 50;
            this.mCtlSplitterInterfaceVal.SelectedIndexChanged += new System.EventHandler(this.mCtlSplitterInterfaceVal_SelectedIndexChanged);
            // 
            // mCtlSplitterInterfaceLbl
            // 
            this.mCtlSplitterInterfaceLbl.AutoSize = true;
            this.mCtlSplitterInterfaceLbl.Location = new System.Drawing.Point(4, 3);
            this.mCtlSplitterInterfaceLbl.Name = "mCtlSplitterInterfaceLbl";
            this.mCtlSplitterInterfaceLbl.Size = new System.Drawing.Size(340, 17);
            this.mCtlSplitterInterfaceLbl.TabIndex = 49;
            this.mCtlSplitterInterfaceLbl.Text = "Разветвитель интерфейса (для логгеров типа R2)";
            // 
            // mCtlUartDiagInfoPanel
            // 
            this.mCtlUartDiagInfoPanel.Controls.Add(this.mCtlUartDiagInfoEn);
            this.mCtlUartDiagInfoPanel.Controls.Add(this.mCtlUartDiagInfoEnLabel);
            this.mCtlUartDiagInfoPanel.Location = new System.Drawing.Point(5, 109);
            this.mCtlUartDiagInfoPanel.Name = "mCtlUartDiagInfoPanel";
            this.mCtlUartDiagInfoPanel.Size = new System.Drawing.Size(341, 23);
            this.mCtlUartDiagInfoPanel.TabIndex = 37;
            // 
            // mCtlUartDiagInfoEn
            // 
            this.mCtlUartDiagInfoEn.AutoSize = true;
            this.mCtlUartDiagInfoEn.Location = new System.Drawing.Point(321, 3);
            this.mCtlUartDiagInfoEn.Name = "mCtlUartDiagInfoEn";
            this.mCtlUartDiagInfoEn.Size = new System.Drawing.Size(18, 17);
            this.mCtlUartDiagInfoEn.TabIndex = 19;
            this.mCtlUartDiagInfoEn.UseVisualStyleBackColor = true;
            this.mCtlUartDiagInfoEn.CheckedChanged += new System.EventHandler(this.mCtlUartDiagInfoEn_CheckedChanged);
            // 
            // mCtlUartDiagInfoEnLabel
            // 
            this.mCtlUartDiagInfoEnLabel.AutoSize = true;
            this.mCtlUartDiagInfoEnLabel.Location = new System.Drawing.Point(7, 3);
            this.mCtlUartDiagInfoEnLabel.Name = "mCtlUartDiagInfoEnLabel";
            this.mCtlUartDiagInfoEnLabel.Size = new System.Drawing.Size(254, 17);
            this.mCtlUartDiagInfoEnLabel.TabIndex = 18;
            this.mCtlUartDiagInfoEnLabel.Text = "Вывод технологической информации";
            // 
            // mCtlTtSchedule
            // 
            this.mCtlTtSchedule.Location = new System.Drawing.Point(3, 56);
            this.mCtlTtSchedule.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTtSchedule.Name = "mCtlTtSchedule";
            this.mCtlTtSchedule.SchTypeChanged = null;
            this.mCtlTtSchedule.Size = new System.Drawing.Size(342, 51);
            this.mCtlTtSchedule.TabIndex = 36;
            // 
            // mCtlTtTypePanel
            // 
            this.mCtlTtTypePanel.Controls.Add(this.mCtlTtTypeVal);
            this.mCtlTtTypePanel.Controls.Add(this.mCtlTtTypeLbl);
            this.mCtlTtTypePanel.Location = new System.Drawing.Point(5, 20);
            this.mCtlTtTypePanel.Name = "mCtlTtTypePanel";
            this.mCtlTtTypePanel.Size = new System.Drawing.Size(341, 33);
            this.mCtlTtTypePanel.TabIndex = 35;
            // 
            // mCtlTtTypeVal
            // 
            this.mCtlTtTypeVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTtTypeVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTtTypeVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlTtTypeVal.FormattingEnabled = true;
            this.mCtlTtTypeVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTtTypeVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTtTypeVal.Location = new System.Drawing.Point(111, 5);
            this.mCtlTtTypeVal.Name = "mCtlTtTypeVal";
            this.mCtlTtTypeVal.Size = new System.Drawing.Size(227, 23);
            this.mCtlTtTypeVal.TabIndex = 24;
            this.mCtlTtTypeVal.SelectedIndexChanged += new System.EventHandler(this.mCtlTtTypeVal_SelectedIndexChanged);
            this.mCtlTtTypeVal.Enter += new System.EventHandler(this.mCtlTtTypeVal_SelectedIndexChanged);
            // 
            // mCtlTtTypeLbl
            // 
            this.mCtlTtTypeLbl.AutoSize = true;
            this.mCtlTtTypeLbl.Location = new System.Drawing.Point(2, 8);
            this.mCtlTtTypeLbl.Name = "mCtlTtTypeLbl";
            this.mCtlTtTypeLbl.Size = new System.Drawing.Size(90, 17);
            this.mCtlTtTypeLbl.TabIndex = 22;
            this.mCtlTtTypeLbl.Text = "Канал связи";
            // 
            // mCtlTtTypeGroupLbl
            // 
            this.mCtlTtTypeGroupLbl.AutoSize = true;
            this.mCtlTtTypeGroupLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTtTypeGroupLbl.Location = new System.Drawing.Point(2, 0);
            this.mCtlTtTypeGroupLbl.Name = "mCtlTtTypeGroupLbl";
            this.mCtlTtTypeGroupLbl.Size = new System.Drawing.Size(116, 17);
            this.mCtlTtTypeGroupLbl.TabIndex = 34;
            this.mCtlTtTypeGroupLbl.Text = "Режим работы";
            // 
            // mCtlTtChannelGroup
            // 
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlModbusServiceAddrCaptionLbl);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlModbusServiceIpVal);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlModbusServicePortVal);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlModbusServiceAddrLbl);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlCsdPhoneLbl);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlCsdPhoneVal);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtProtocolLbl);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtProtocol);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtDeviceAddrIp);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtChannelGroupLbl);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlUartGroup);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtTclose);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtDevicePortVal);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtDeviceAddrIpLbl);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtTcloseLbl);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtAddrIp);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtAddrPort);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtAddrLbl);
            this.mCtlTtChannelGroup.Location = new System.Drawing.Point(2, 462);
            this.mCtlTtChannelGroup.Name = "mCtlTtChannelGroup";
            this.mCtlTtChannelGroup.Size = new System.Drawing.Size(355, 256);
            this.mCtlTtChannelGroup.TabIndex = 4;
            this.mCtlTtChannelGroup.TabStop = false;
            // 
            // mCtlModbusServiceAddrCaptionLbl
            // 
            this.mCtlModbusServiceAddrCaptionLbl.AutoSize = true;
            this.mCtlModbusServiceAddrCaptionLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlModbusServiceAddrCaptionLbl.Location = new System.Drawing.Point(0, 127);
            this.mCtlModbusServiceAddrCaptionLbl.Name = "mCtlModbusServiceAddrCaptionLbl";
            this.mCtlModbusServiceAddrCaptionLbl.Size = new System.Drawing.Size(306, 17);
            this.mCtlModbusServiceAddrCaptionLbl.TabIndex = 34;
            this.mCtlModbusServiceAddrCaptionLbl.Text = "Подключение Modbus Service к службе:";
            // 
            // mCtlModbusServiceIpVal
            // 
            this.mCtlModbusServiceIpVal.AllowInternalTab = false;
            this.mCtlModbusServiceIpVal.AutoHeight = true;
            this.mCtlModbusServiceIpVal.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlModbusServiceIpVal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlModbusServiceIpVal.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlModbusServiceIpVal.Location = new System.Drawing.Point(153, 146);
            this.mCtlModbusServiceIpVal.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlModbusServiceIpVal.MinimumSize = new System.Drawing.Size(114, 22);
            this.mCtlModbusServiceIpVal.Name = "mCtlModbusServiceIpVal";
            this.mCtlModbusServiceIpVal.ReadOnly = false;
            this.mCtlModbusServiceIpVal.Size = new System.Drawing.Size(126, 22);
            this.mCtlModbusServiceIpVal.TabIndex = 33;
            this.mCtlModbusServiceIpVal.Text = "...";
            // 
            // mCtlModbusServicePortVal
            // 
            this.mCtlModbusServicePortVal.Format = Custom_UC.NumberFormat.Text;
            this.mCtlModbusServicePortVal.Fractional = false;
            this.mCtlModbusServicePortVal.Location = new System.Drawing.Point(281, 146);
            this.mCtlModbusServicePortVal.LowerLimit = 0D;
            this.mCtlModbusServicePortVal.MaxLength = 5;
            this.mCtlModbusServicePortVal.Name = "mCtlModbusServicePortVal";
            this.mCtlModbusServicePortVal.Size = new System.Drawing.Size(54, 22);
            this.mCtlModbusServicePortVal.TabIndex = 32;
            this.mCtlModbusServicePortVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlModbusServicePortVal.UpperLimit = 65535D;
            // 
            // mCtlModbusServiceAddrLbl
            // 
            this.mCtlModbusServiceAddrLbl.AutoSize = true;
            this.mCtlModbusServiceAddrLbl.Location = new System.Drawing.Point(7, 149);
            this.mCtlModbusServiceAddrLbl.Name = "mCtlModbusServiceAddrLbl";
            this.mCtlModbusServiceAddrLbl.Size = new System.Drawing.Size(116, 17);
            this.mCtlModbusServiceAddrLbl.TabIndex = 31;
            this.mCtlModbusServiceAddrLbl.Text = "IP адрес службы";
            // 
            // mCtlCsdPhoneLbl
            // 
            this.mCtlCsdPhoneLbl.AutoSize = true;
            this.mCtlCsdPhoneLbl.Location = new System.Drawing.Point(7, 175);
            this.mCtlCsdPhoneLbl.Name = "mCtlCsdPhoneLbl";
            this.mCtlCsdPhoneLbl.Size = new System.Drawing.Size(41, 17);
            this.mCtlCsdPhoneLbl.TabIndex = 30;
            this.mCtlCsdPhoneLbl.Text = "Тел. ";
            // 
            // mCtlCsdPhoneVal
            // 
            this.mCtlCsdPhoneVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.mCtlCsdPhoneVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlCsdPhoneVal.Location = new System.Drawing.Point(47, 172);
            this.mCtlCsdPhoneVal.MaxLength = 100;
            this.mCtlCsdPhoneVal.Name = "mCtlCsdPhoneVal";
            this.mCtlCsdPhoneVal.PlaceHolderText = "любой (пусто)/до 5 (+7... через \',\')";
            this.mCtlCsdPhoneVal.Size = new System.Drawing.Size(288, 23);
            this.mCtlCsdPhoneVal.TabIndex = 29;
            this.mCtlCsdPhoneVal.Text = "любой (пусто)/до 5 (+7... через \',\')";
            this.mCtlCsdPhoneVal.Value = "";
            // 
            // mCtlTtProtocolLbl
            // 
            this.mCtlTtProtocolLbl.AutoSize = true;
            this.mCtlTtProtocolLbl.Location = new System.Drawing.Point(7, 23);
            this.mCtlTtProtocolLbl.Name = "mCtlTtProtocolLbl";
            this.mCtlTtProtocolLbl.Size = new System.Drawing.Size(72, 17);
            this.mCtlTtProtocolLbl.TabIndex = 27;
            this.mCtlTtProtocolLbl.Text = "Протокол";
            // 
            // mCtlTtProtocol
            // 
            this.mCtlTtProtocol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTtProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTtProtocol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlTtProtocol.FormattingEnabled = true;
            this.mCtlTtProtocol.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTtProtocol.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTtProtocol.Items.AddRange(new object[] {
            "proxy"});
            this.mCtlTtProtocol.Location = new System.Drawing.Point(88, 20);
            this.mCtlTtProtocol.Name = "mCtlTtProtocol";
            this.mCtlTtProtocol.Size = new System.Drawing.Size(245, 23);
            this.mCtlTtProtocol.TabIndex = 28;
            this.mCtlTtProtocol.SelectedIndexChanged += new System.EventHandler(this.mCtlTtProtocol_SelectedIndexChanged);
            // 
            // mCtlTtDeviceAddrIp
            // 
            this.mCtlTtDeviceAddrIp.AllowInternalTab = false;
            this.mCtlTtDeviceAddrIp.AutoHeight = true;
            this.mCtlTtDeviceAddrIp.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlTtDeviceAddrIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlTtDeviceAddrIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlTtDeviceAddrIp.Location = new System.Drawing.Point(153, 76);
            this.mCtlTtDeviceAddrIp.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlTtDeviceAddrIp.MinimumSize = new System.Drawing.Size(114, 22);
            this.mCtlTtDeviceAddrIp.Name = "mCtlTtDeviceAddrIp";
            this.mCtlTtDeviceAddrIp.ReadOnly = false;
            this.mCtlTtDeviceAddrIp.Size = new System.Drawing.Size(126, 22);
            this.mCtlTtDeviceAddrIp.TabIndex = 22;
            this.mCtlTtDeviceAddrIp.Text = "...";
            // 
            // mCtlTtChannelGroupLbl
            // 
            this.mCtlTtChannelGroupLbl.AutoSize = true;
            this.mCtlTtChannelGroupLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTtChannelGroupLbl.Location = new System.Drawing.Point(3, 2);
            this.mCtlTtChannelGroupLbl.Name = "mCtlTtChannelGroupLbl";
            this.mCtlTtChannelGroupLbl.Size = new System.Drawing.Size(164, 17);
            this.mCtlTtChannelGroupLbl.TabIndex = 21;
            this.mCtlTtChannelGroupLbl.Text = "Прозрачный канал 1";
            // 
            // mCtlUartGroup
            // 
            this.mCtlUartGroup.Controls.Add(this.mCtlUartParity);
            this.mCtlUartGroup.Controls.Add(this.mCtlUartBaudrate);
            this.mCtlUartGroup.Controls.Add(this.mCtlUartStopBits);
            this.mCtlUartGroup.Controls.Add(this.mCtlUartDataBits);
            this.mCtlUartGroup.Location = new System.Drawing.Point(2, 202);
            this.mCtlUartGroup.Name = "mCtlUartGroup";
            this.mCtlUartGroup.Size = new System.Drawing.Size(333, 50);
            this.mCtlUartGroup.TabIndex = 20;
            this.mCtlUartGroup.TabStop = false;
            this.mCtlUartGroup.Text = "Подключение устройства";
            // 
            // mCtlUartParity
            // 
            this.mCtlUartParity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUartParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUartParity.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlUartParity.FormattingEnabled = true;
            this.mCtlUartParity.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUartParity.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUartParity.Location = new System.Drawing.Point(173, 21);
            this.mCtlUartParity.Name = "mCtlUartParity";
            this.mCtlUartParity.Size = new System.Drawing.Size(55, 23);
            this.mCtlUartParity.TabIndex = 10;
            // 
            // mCtlUartBaudrate
            // 
            this.mCtlUartBaudrate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUartBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUartBaudrate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlUartBaudrate.FormattingEnabled = true;
            this.mCtlUartBaudrate.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUartBaudrate.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUartBaudrate.Location = new System.Drawing.Point(9, 21);
            this.mCtlUartBaudrate.Name = "mCtlUartBaudrate";
            this.mCtlUartBaudrate.Size = new System.Drawing.Size(91, 23);
            this.mCtlUartBaudrate.TabIndex = 8;
            // 
            // mCtlUartStopBits
            // 
            this.mCtlUartStopBits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUartStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUartStopBits.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlUartStopBits.FormattingEnabled = true;
            this.mCtlUartStopBits.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUartStopBits.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUartStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.mCtlUartStopBits.Location = new System.Drawing.Point(236, 21);
            this.mCtlUartStopBits.Name = "mCtlUartStopBits";
            this.mCtlUartStopBits.Size = new System.Drawing.Size(55, 23);
            this.mCtlUartStopBits.TabIndex = 11;
            // 
            // mCtlUartDataBits
            // 
            this.mCtlUartDataBits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlUartDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlUartDataBits.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlUartDataBits.FormattingEnabled = true;
            this.mCtlUartDataBits.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlUartDataBits.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlUartDataBits.Items.AddRange(new object[] {
            "6",
            "7",
            "8"});
            this.mCtlUartDataBits.Location = new System.Drawing.Point(110, 21);
            this.mCtlUartDataBits.Name = "mCtlUartDataBits";
            this.mCtlUartDataBits.Size = new System.Drawing.Size(55, 23);
            this.mCtlUartDataBits.TabIndex = 9;
            this.mCtlUartDataBits.SelectedIndexChanged += new System.EventHandler(this.mCtlUartDataBits_SelectedIndexChanged);
            // 
            // mCtlTtDeviceAddrIpLbl
            // 
            this.mCtlTtDeviceAddrIpLbl.AutoSize = true;
            this.mCtlTtDeviceAddrIpLbl.Location = new System.Drawing.Point(7, 79);
            this.mCtlTtDeviceAddrIpLbl.Name = "mCtlTtDeviceAddrIpLbl";
            this.mCtlTtDeviceAddrIpLbl.Size = new System.Drawing.Size(141, 17);
            this.mCtlTtDeviceAddrIpLbl.TabIndex = 17;
            this.mCtlTtDeviceAddrIpLbl.Text = "IP адрес устройства";
            // 
            // mCtlTtTclose
            // 
            this.mCtlTtTclose.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTtTclose.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTtTclose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlTtTclose.FormattingEnabled = true;
            this.mCtlTtTclose.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTtTclose.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTtTclose.IntegralHeight = false;
            this.mCtlTtTclose.Items.AddRange(new object[] {
            "proxy"});
            this.mCtlTtTclose.Location = new System.Drawing.Point(153, 48);
            this.mCtlTtTclose.Name = "mCtlTtTclose";
            this.mCtlTtTclose.Size = new System.Drawing.Size(180, 23);
            this.mCtlTtTclose.TabIndex = 19;
            this.mCtlTtTclose.SelectedIndexChanged += new System.EventHandler(this.mCtlTtTclose_SelectedIndexChanged);
            // 
            // mCtlTtDevicePortVal
            // 
            this.mCtlTtDevicePortVal.Format = Custom_UC.NumberFormat.Text;
            this.mCtlTtDevicePortVal.Fractional = false;
            this.mCtlTtDevicePortVal.Location = new System.Drawing.Point(281, 76);
            this.mCtlTtDevicePortVal.LowerLimit = 0D;
            this.mCtlTtDevicePortVal.MaxLength = 5;
            this.mCtlTtDevicePortVal.Name = "mCtlTtDevicePortVal";
            this.mCtlTtDevicePortVal.Size = new System.Drawing.Size(54, 22);
            this.mCtlTtDevicePortVal.TabIndex = 18;
            this.mCtlTtDevicePortVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlTtDevicePortVal.UpperLimit = 65535D;
            this.mCtlTtDevicePortVal.Leave += new System.EventHandler(this.mCtlTtDevicePortVal_Leave);
            // 
            // mCtlTtTcloseLbl
            // 
            this.mCtlTtTcloseLbl.AutoSize = true;
            this.mCtlTtTcloseLbl.Location = new System.Drawing.Point(7, 51);
            this.mCtlTtTcloseLbl.Name = "mCtlTtTcloseLbl";
            this.mCtlTtTcloseLbl.Size = new System.Drawing.Size(146, 17);
            this.mCtlTtTcloseLbl.TabIndex = 11;
            this.mCtlTtTcloseLbl.Text = "T отсутствия данных";
            // 
            // mCtlTtAddrIp
            // 
            this.mCtlTtAddrIp.AllowInternalTab = false;
            this.mCtlTtAddrIp.AutoHeight = true;
            this.mCtlTtAddrIp.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlTtAddrIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlTtAddrIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlTtAddrIp.Location = new System.Drawing.Point(153, 102);
            this.mCtlTtAddrIp.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlTtAddrIp.MinimumSize = new System.Drawing.Size(114, 22);
            this.mCtlTtAddrIp.Name = "mCtlTtAddrIp";
            this.mCtlTtAddrIp.ReadOnly = false;
            this.mCtlTtAddrIp.Size = new System.Drawing.Size(126, 22);
            this.mCtlTtAddrIp.TabIndex = 9;
            this.mCtlTtAddrIp.Text = "...";
            this.mCtlTtAddrIp.Leave += new System.EventHandler(this.mCtlTtAddrIp_Leave);
            // 
            // mCtlTtAddrPort
            // 
            this.mCtlTtAddrPort.Format = Custom_UC.NumberFormat.Text;
            this.mCtlTtAddrPort.Fractional = false;
            this.mCtlTtAddrPort.Location = new System.Drawing.Point(281, 102);
            this.mCtlTtAddrPort.LowerLimit = 0D;
            this.mCtlTtAddrPort.MaxLength = 5;
            this.mCtlTtAddrPort.Name = "mCtlTtAddrPort";
            this.mCtlTtAddrPort.Size = new System.Drawing.Size(54, 22);
            this.mCtlTtAddrPort.TabIndex = 5;
            this.mCtlTtAddrPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlTtAddrPort.UpperLimit = 65535D;
            this.mCtlTtAddrPort.Leave += new System.EventHandler(this.mCtlTtAddrIp_Leave);
            // 
            // mCtlTtAddrLbl
            // 
            this.mCtlTtAddrLbl.AutoSize = true;
            this.mCtlTtAddrLbl.Location = new System.Drawing.Point(7, 105);
            this.mCtlTtAddrLbl.Name = "mCtlTtAddrLbl";
            this.mCtlTtAddrLbl.Size = new System.Drawing.Size(141, 17);
            this.mCtlTtAddrLbl.TabIndex = 4;
            this.mCtlTtAddrLbl.Text = "IP адрес ПО/службы";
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
            // mCtlInformation
            // 
            this.mCtlInformation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mCtlInformation.ForeColor = System.Drawing.Color.Red;
            this.mCtlInformation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlInformation.Location = new System.Drawing.Point(0, 1028);
            this.mCtlInformation.Name = "mCtlInformation";
            this.mCtlInformation.Size = new System.Drawing.Size(406, 16);
            this.mCtlInformation.TabIndex = 23;
            this.mCtlInformation.Text = "[information]";
            this.mCtlInformation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.mCtlInformation.Visible = false;
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelp.Location = new System.Drawing.Point(276, 2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(81, 25);
            this.btnHelp.TabIndex = 31;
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
            this.labelTabName.Location = new System.Drawing.Point(123, 6);
            this.labelTabName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTabName.Name = "labelTabName";
            this.labelTabName.Size = new System.Drawing.Size(113, 17);
            this.labelTabName.TabIndex = 30;
            this.labelTabName.Text = "Опрос по TCP";
            // 
            // ConnectionSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.labelTabName);
            this.Controls.Add(this.mCtlInformation);
            this.Controls.Add(this.panel_ProxyChannel1);
            this.Name = "ConnectionSettings";
            this.Size = new System.Drawing.Size(406, 1044);
            this.panel_ProxyChannel1.ResumeLayout(false);
            this.mCtlTtModemGroup.ResumeLayout(false);
            this.mCtlTtModemGroup.PerformLayout();
            this.mCtlModbusGroup.ResumeLayout(false);
            this.mCtlModbusGroup.PerformLayout();
            this.mCtlModbusSrcPanel.ResumeLayout(false);
            this.mCtlModbusSrcPanel.PerformLayout();
            this.mCtlModbusPoolingSettPanel.ResumeLayout(false);
            this.mCtlModbusPoolingSettPanel.PerformLayout();
            this.mCtlModbusAddressSlavePanel.ResumeLayout(false);
            this.mCtlModbusAddressSlavePanel.PerformLayout();
            this.mCtlTtChannelGroup2.ResumeLayout(false);
            this.mCtlTtChannelGroup2.PerformLayout();
            this.mCtlUartGroup2.ResumeLayout(false);
            this.mCtlTtTypeGroup.ResumeLayout(false);
            this.mCtlTtTypeGroup.PerformLayout();
            this.mCtlUartExtDevCtlPanel.ResumeLayout(false);
            this.mCtlUartExtDevCtlPanel.PerformLayout();
            this.mCtlSplitterPanel.ResumeLayout(false);
            this.mCtlSplitterPanel.PerformLayout();
            this.mCtlUartDiagInfoPanel.ResumeLayout(false);
            this.mCtlUartDiagInfoPanel.PerformLayout();
            this.mCtlTtTypePanel.ResumeLayout(false);
            this.mCtlTtTypePanel.PerformLayout();
            this.mCtlTtChannelGroup.ResumeLayout(false);
            this.mCtlTtChannelGroup.PerformLayout();
            this.mCtlUartGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mCtlSimSlot;
        private System.Windows.Forms.Panel panel_ProxyChannel1;
        private System.Windows.Forms.GroupBox mCtlTtTypeGroup;
        private System.Windows.Forms.GroupBox mCtlTtChannelGroup;
        private System.Windows.Forms.Label mCtlTtChannelGroupLbl;
        private System.Windows.Forms.GroupBox mCtlUartGroup;
        private System.Windows.Forms.Label mCtlTtDeviceAddrIpLbl;
        private Custom_UC.ColorComboBox mCtlTtTclose;
        private Custom_UC.NumericTextBox mCtlTtDevicePortVal;
        private System.Windows.Forms.Label mCtlTtTcloseLbl;
        private IPAddressControlLib.IPAddressControl mCtlTtAddrIp;
        private Custom_UC.NumericTextBox mCtlTtAddrPort;
        private System.Windows.Forms.Label mCtlTtAddrLbl;
        private System.Windows.Forms.ToolTip mCtlToolTip;
        private System.Windows.Forms.Label mCtlInformation;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label mCtlTtProtocolLbl;
        private Custom_UC.ColorComboBox mCtlTtProtocol;
        private IPAddressControlLib.IPAddressControl mCtlTtDeviceAddrIp;
        private System.Windows.Forms.GroupBox mCtlTtChannelGroup2;
        private System.Windows.Forms.Label mCtlTtProtocolLbl2;
        private Custom_UC.ColorComboBox mCtlTtProtocol2;
        private System.Windows.Forms.GroupBox mCtlUartGroup2;
        private Custom_UC.ColorComboBox mCtlUartParity2;
        private Custom_UC.ColorComboBox mCtlUartBaudrate2;
        private Custom_UC.ColorComboBox mCtlUartStopBits2;
        private Custom_UC.ColorComboBox mCtlUartDataBits2;
        private System.Windows.Forms.Label mCtlTtChannelGroupLbl2;
        private Custom_UC.ColorComboBox mCtlTtTclose2;
        private System.Windows.Forms.Label mCtlTtTcloseLbl2;
        private IPAddressControlLib.IPAddressControl mCtlTtAddrIp2;
        private Custom_UC.NumericTextBox mCtlTtAddrPort2;
        private System.Windows.Forms.Label mCtlTtAddrLbl2;
        private Custom_UC.ColorComboBox mCtlTtTypeVal;
        private Custom_UC.ColorComboBox mCtlUartParity;
        private Custom_UC.ColorComboBox mCtlUartBaudrate;
        private Custom_UC.ColorComboBox mCtlUartStopBits;
        private Custom_UC.ColorComboBox mCtlUartDataBits;
        private System.Windows.Forms.Label mCtlTtTypeLbl;
        private ScheduleSettings mCtlTtSchedule;
        private System.Windows.Forms.Label mCtlTtTypeGroupLbl;
        private System.Windows.Forms.CheckBox mCtlUartDiagInfoEn;
        private System.Windows.Forms.Panel mCtlTtTypePanel;
        private System.Windows.Forms.Panel mCtlUartDiagInfoPanel;
        private System.Windows.Forms.Label mCtlUartDiagInfoEnLabel;
        private System.Windows.Forms.Label mCtlModbusGroupLbl;
        private System.Windows.Forms.Panel mCtlModbusPoolingSettPanel;
        private System.Windows.Forms.GroupBox mCtlModbusGroup;
        private System.Windows.Forms.Label mCtlModbusCntLbl;
        private Custom_UC.ColorComboBox mCtlModbusCntVal;
        private Custom_UC.ColorComboBox mCtlModbusTimeoutVal;
        private System.Windows.Forms.Label mCtlModbusTimeoutLbl;
        private Custom_UC.ColorComboBox mCtlModbusPeriodVal;
        private System.Windows.Forms.Label mCtlModbusPeriodLbl;
        private System.Windows.Forms.CheckBox mCtlModbusTechVal;
        private System.Windows.Forms.Label mCtlModbusTechLbl;
        private System.Windows.Forms.CheckBox mCtlModbusInVal;
        private System.Windows.Forms.Label mCtlModbusInLbl;
        private System.Windows.Forms.CheckBox mCtlAngCntDscInVal;
        private System.Windows.Forms.Label mCtlAngCntDscInLbl;
        private System.Windows.Forms.Panel mCtlModbusAddressSlavePanel;
        private Custom_UC.ColorComboBox mCtlModbusAddressSlaveVal;
        private System.Windows.Forms.Label mCtlModbusAddressSlaveLbl;
        private System.Windows.Forms.Panel mCtlTtModemGroup;
        private System.Windows.Forms.Label mCtlRecvUserIdLbl;
        private PlaceHolderTextBox mCtlChnlUserIdVal;
        private System.Windows.Forms.Label mCtlSendRSSILbl;
        private System.Windows.Forms.Label mCtlSendIMEILbl;
        private System.Windows.Forms.Label mCtlSendIdLbl;
        private System.Windows.Forms.CheckBox mCtlRecvUserIdVal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox mCtlSendRSSIVal;
        private System.Windows.Forms.CheckBox mCtlSendIMEIVal;
        private PlaceHolderTextBox mCtlChnlDevIdVal;
        private System.Windows.Forms.CheckBox mCtlSendIdVal;
        private System.Windows.Forms.Label mCtlTtModemGroupLbl;
        private System.Windows.Forms.Label mCtlModbusServiceAddrCaptionLbl;
        private IPAddressControlLib.IPAddressControl mCtlModbusServiceIpVal;
        private Custom_UC.NumericTextBox mCtlModbusServicePortVal;
        private System.Windows.Forms.Label mCtlModbusServiceAddrLbl;
        private System.Windows.Forms.Label mCtlCsdPhoneLbl;
        private PlaceHolderTextBox mCtlCsdPhoneVal;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label labelTabName;
        private System.Windows.Forms.Panel mCtlUartExtDevCtlPanel;
        private System.Windows.Forms.Label mCtlUartExtDevCtlLbl;
        private System.Windows.Forms.CheckBox mCtlUartExtDevCtlEn;
        private System.Windows.Forms.Label mCtlSplitterInterfaceLbl;
        private System.Windows.Forms.Label mCtlModbusSrcLbl;
        private Custom_UC.ColorComboBox mCtlModbusSrcVal;
        private System.Windows.Forms.Panel mCtlModbusSrcPanel;
        private System.Windows.Forms.Panel mCtlSplitterPanel;
        private Custom_UC.ColorComboBox mCtlSplitterInterfaceVal;
    }
}
