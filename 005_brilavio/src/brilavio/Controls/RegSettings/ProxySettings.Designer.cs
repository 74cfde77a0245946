namespace brilavio.Controls.RegSettings
{
    using Custom_UC;

    partial class ProxySettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mCtlSimSlot = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mCtlTtTypeGroup = new System.Windows.Forms.GroupBox();
            this.mCtlTtModemGroup = new System.Windows.Forms.Panel();
            this.mCtlRecvUserIdLbl = new System.Windows.Forms.Label();
            this.mCtlSendRSSILbl = new System.Windows.Forms.Label();
            this.mCtlSendIMEILbl = new System.Windows.Forms.Label();
            this.mCtlSendIdLbl = new System.Windows.Forms.Label();
            this.mCtlChnlUserIdVal = new PlaceHolderTextBox();
            this.mCtlRecvUserIdVal = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mCtlSendRSSIVal = new System.Windows.Forms.CheckBox();
            this.mCtlSendIMEIVal = new System.Windows.Forms.CheckBox();
            this.mCtlChnlDevIdVal = new PlaceHolderTextBox();
            this.mCtlSendIdVal = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mCtlUartDiagInfoPanel = new System.Windows.Forms.Panel();
            this.mCtlUartDiagInfoEn = new System.Windows.Forms.CheckBox();
            this.mCtlUartDiagInfoEnLabel = new System.Windows.Forms.Label();
            this.mCtlTtProtocolPanel = new System.Windows.Forms.Panel();
            this.mCtlTtProtocol = new Custom_UC.ColorComboBox();
            this.mCtlTtProtocolLbl = new System.Windows.Forms.Label();
            this.mCtlTtSchedule = new brilavio.Controls.RegSettings.ScheduleSettings();
            this.mCtlTtTypePanel = new System.Windows.Forms.Panel();
            this.mCtlTtTypeVal = new Custom_UC.ColorComboBox();
            this.mCtlTtTypeLbl = new System.Windows.Forms.Label();
            this.mCtlTtChannelGroup2 = new System.Windows.Forms.GroupBox();
            this.mCtlTtTclose2 = new Custom_UC.ColorComboBox();
            this.mCtlTtChannelGroupLbl2 = new System.Windows.Forms.Label();
            this.mCtlUartGroup2 = new System.Windows.Forms.GroupBox();
            this.mCtlUartParity2 = new Custom_UC.ColorComboBox();
            this.mCtlUartBaudrate2 = new Custom_UC.ColorComboBox();
            this.mCtlUartStopBits2 = new Custom_UC.ColorComboBox();
            this.mCtlUartDataBits2 = new Custom_UC.ColorComboBox();
            this.mCtlTtTcloseLbl2 = new System.Windows.Forms.Label();
            this.mCtlTtAddrIp2 = new IPAddressControlLib.IPAddressControl();
            this.mCtlTtAddrPort2 = new Custom_UC.NumericTextBox();
            this.mCtlTtAddrLbl2 = new System.Windows.Forms.Label();
            this.mCtlTtChannelGroup = new System.Windows.Forms.GroupBox();
            this.mCtlTtTclose = new Custom_UC.ColorComboBox();
            this.mCtlTtChannelGroupLbl = new System.Windows.Forms.Label();
            this.mCtlUartGroup = new System.Windows.Forms.GroupBox();
            this.mCtlUartParity = new Custom_UC.ColorComboBox();
            this.mCtlUartBaudrate = new Custom_UC.ColorComboBox();
            this.mCtlUartStopBits = new Custom_UC.ColorComboBox();
            this.mCtlUartDataBits = new Custom_UC.ColorComboBox();
            this.mCtlTtServerPortVal = new Custom_UC.NumericTextBox();
            this.mCtlTtServerPortLbl = new System.Windows.Forms.Label();
            this.mCtlTtTcloseLbl = new System.Windows.Forms.Label();
            this.mCtlTtAddrIp = new IPAddressControlLib.IPAddressControl();
            this.mCtlTtAddrPort = new Custom_UC.NumericTextBox();
            this.mCtlTtAddrLbl = new System.Windows.Forms.Label();
            this.mCtlTtChShProtocolLbl = new System.Windows.Forms.Label();
            this.mCtlTtChShTimeoutLbl = new System.Windows.Forms.Label();
            this.mCtlTtChIpAddrLbl = new System.Windows.Forms.Label();
            this.mCtlTtChIp = new IPAddressControlLib.IPAddressControl();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mCtlTtChShProtocol = new Custom_UC.ColorComboBox();
            this.panel1.SuspendLayout();
            this.mCtlTtTypeGroup.SuspendLayout();
            this.mCtlTtModemGroup.SuspendLayout();
            this.mCtlUartDiagInfoPanel.SuspendLayout();
            this.mCtlTtProtocolPanel.SuspendLayout();
            this.mCtlTtTypePanel.SuspendLayout();
            this.mCtlTtChannelGroup2.SuspendLayout();
            this.mCtlUartGroup2.SuspendLayout();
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
            // panel1
            // 
            this.panel1.Controls.Add(this.mCtlTtTypeGroup);
            this.panel1.Controls.Add(this.mCtlTtChannelGroup2);
            this.panel1.Controls.Add(this.mCtlTtChannelGroup);
            this.panel1.Location = new System.Drawing.Point(5, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(397, 584);
            this.panel1.TabIndex = 3;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // mCtlTtTypeGroup
            // 
            this.mCtlTtTypeGroup.Controls.Add(this.mCtlTtModemGroup);
            this.mCtlTtTypeGroup.Controls.Add(this.label1);
            this.mCtlTtTypeGroup.Controls.Add(this.mCtlUartDiagInfoPanel);
            this.mCtlTtTypeGroup.Controls.Add(this.mCtlTtProtocolPanel);
            this.mCtlTtTypeGroup.Controls.Add(this.mCtlTtSchedule);
            this.mCtlTtTypeGroup.Controls.Add(this.mCtlTtTypePanel);
            this.mCtlTtTypeGroup.Location = new System.Drawing.Point(3, 0);
            this.mCtlTtTypeGroup.Name = "mCtlTtTypeGroup";
            this.mCtlTtTypeGroup.Size = new System.Drawing.Size(311, 274);
            this.mCtlTtTypeGroup.TabIndex = 29;
            this.mCtlTtTypeGroup.TabStop = false;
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
            this.mCtlTtModemGroup.Controls.Add(this.label2);
            this.mCtlTtModemGroup.Location = new System.Drawing.Point(2, 145);
            this.mCtlTtModemGroup.Name = "mCtlTtModemGroup";
            this.mCtlTtModemGroup.Size = new System.Drawing.Size(387, 91);
            this.mCtlTtModemGroup.TabIndex = 34;
            // 
            // mCtlRecvUserIdLbl
            // 
            this.mCtlRecvUserIdLbl.AutoSize = true;
            this.mCtlRecvUserIdLbl.Location = new System.Drawing.Point(22, 64);
            this.mCtlRecvUserIdLbl.Name = "mCtlRecvUserIdLbl";
            this.mCtlRecvUserIdLbl.Size = new System.Drawing.Size(199, 17);
            this.mCtlRecvUserIdLbl.TabIndex = 16;
            this.mCtlRecvUserIdLbl.Text = "ID вашей программы опроса ";
            // 
            // mCtlSendRSSILbl
            // 
            this.mCtlSendRSSILbl.AutoSize = true;
            this.mCtlSendRSSILbl.Location = new System.Drawing.Point(266, 21);
            this.mCtlSendRSSILbl.Name = "mCtlSendRSSILbl";
            this.mCtlSendRSSILbl.Size = new System.Drawing.Size(119, 17);
            this.mCtlSendRSSILbl.TabIndex = 15;
            this.mCtlSendRSSILbl.Text = "Уровень сигнала";
            // 
            // mCtlSendIMEILbl
            // 
            this.mCtlSendIMEILbl.AutoSize = true;
            this.mCtlSendIMEILbl.Location = new System.Drawing.Point(211, 21);
            this.mCtlSendIMEILbl.Name = "mCtlSendIMEILbl";
            this.mCtlSendIMEILbl.Size = new System.Drawing.Size(34, 17);
            this.mCtlSendIMEILbl.TabIndex = 14;
            this.mCtlSendIMEILbl.Text = "IMEI";
            // 
            // mCtlSendIdLbl
            // 
            this.mCtlSendIdLbl.AutoSize = true;
            this.mCtlSendIdLbl.Location = new System.Drawing.Point(22, 21);
            this.mCtlSendIdLbl.Name = "mCtlSendIdLbl";
            this.mCtlSendIdLbl.Size = new System.Drawing.Size(21, 17);
            this.mCtlSendIdLbl.TabIndex = 13;
            this.mCtlSendIdLbl.Text = "ID";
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
            this.mCtlChnlDevIdVal.Location = new System.Drawing.Point(44, 18);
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
            this.mCtlSendIdVal.CheckedChanged += new System.EventHandler(this.mCtlSendId_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(261, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Модем при TCP-подключении выдает:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 17);
            this.label1.TabIndex = 33;
            this.label1.Text = "Режим работы";
            // 
            // mCtlUartDiagInfoPanel
            // 
            this.mCtlUartDiagInfoPanel.Controls.Add(this.mCtlUartDiagInfoEn);
            this.mCtlUartDiagInfoPanel.Controls.Add(this.mCtlUartDiagInfoEnLabel);
            this.mCtlUartDiagInfoPanel.Location = new System.Drawing.Point(2, 241);
            this.mCtlUartDiagInfoPanel.Name = "mCtlUartDiagInfoPanel";
            this.mCtlUartDiagInfoPanel.Size = new System.Drawing.Size(305, 28);
            this.mCtlUartDiagInfoPanel.TabIndex = 32;
            // 
            // mCtlUartDiagInfoEn
            // 
            this.mCtlUartDiagInfoEn.AutoSize = true;
            this.mCtlUartDiagInfoEn.Location = new System.Drawing.Point(271, 5);
            this.mCtlUartDiagInfoEn.Name = "mCtlUartDiagInfoEn";
            this.mCtlUartDiagInfoEn.Size = new System.Drawing.Size(18, 17);
            this.mCtlUartDiagInfoEn.TabIndex = 19;
            this.mCtlUartDiagInfoEn.UseVisualStyleBackColor = true;
            this.mCtlUartDiagInfoEn.CheckedChanged += new System.EventHandler(this.mCtlUartDiagInfoEn_CheckedChanged);
            // 
            // mCtlUartDiagInfoEnLabel
            // 
            this.mCtlUartDiagInfoEnLabel.AutoSize = true;
            this.mCtlUartDiagInfoEnLabel.Location = new System.Drawing.Point(2, 5);
            this.mCtlUartDiagInfoEnLabel.Name = "mCtlUartDiagInfoEnLabel";
            this.mCtlUartDiagInfoEnLabel.Size = new System.Drawing.Size(254, 17);
            this.mCtlUartDiagInfoEnLabel.TabIndex = 18;
            this.mCtlUartDiagInfoEnLabel.Text = "Вывод технологической информации";
            // 
            // mCtlTtProtocolPanel
            // 
            this.mCtlTtProtocolPanel.Controls.Add(this.mCtlTtProtocol);
            this.mCtlTtProtocolPanel.Controls.Add(this.mCtlTtProtocolLbl);
            this.mCtlTtProtocolPanel.Location = new System.Drawing.Point(2, 111);
            this.mCtlTtProtocolPanel.Name = "mCtlTtProtocolPanel";
            this.mCtlTtProtocolPanel.Size = new System.Drawing.Size(304, 32);
            this.mCtlTtProtocolPanel.TabIndex = 31;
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
            "proxy",
            "proxy (LS)",
            "Protocol",
            "Protocol (LS)"});
            this.mCtlTtProtocol.Location = new System.Drawing.Point(80, 4);
            this.mCtlTtProtocol.Name = "mCtlTtProtocol";
            this.mCtlTtProtocol.Size = new System.Drawing.Size(220, 23);
            this.mCtlTtProtocol.TabIndex = 26;
            this.mCtlTtProtocol.SelectedIndexChanged += new System.EventHandler(this.mCtlTtProtocol_SelectedIndexChanged);
            // 
            // mCtlTtProtocolLbl
            // 
            this.mCtlTtProtocolLbl.AutoSize = true;
            this.mCtlTtProtocolLbl.Location = new System.Drawing.Point(2, 7);
            this.mCtlTtProtocolLbl.Name = "mCtlTtProtocolLbl";
            this.mCtlTtProtocolLbl.Size = new System.Drawing.Size(72, 17);
            this.mCtlTtProtocolLbl.TabIndex = 25;
            this.mCtlTtProtocolLbl.Text = "Протокол";
            // 
            // mCtlTtSchedule
            // 
            this.mCtlTtSchedule.Location = new System.Drawing.Point(2, 56);
            this.mCtlTtSchedule.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTtSchedule.Name = "mCtlTtSchedule";
            this.mCtlTtSchedule.SchTypeChanged = null;
            this.mCtlTtSchedule.Size = new System.Drawing.Size(304, 51);
            this.mCtlTtSchedule.TabIndex = 30;
            // 
            // mCtlTtTypePanel
            // 
            this.mCtlTtTypePanel.Controls.Add(this.mCtlTtTypeVal);
            this.mCtlTtTypePanel.Controls.Add(this.mCtlTtTypeLbl);
            this.mCtlTtTypePanel.Location = new System.Drawing.Point(2, 20);
            this.mCtlTtTypePanel.Name = "mCtlTtTypePanel";
            this.mCtlTtTypePanel.Size = new System.Drawing.Size(304, 33);
            this.mCtlTtTypePanel.TabIndex = 29;
            // 
            // mCtlTtTypeVal
            // 
            this.mCtlTtTypeVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTtTypeVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTtTypeVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlTtTypeVal.FormattingEnabled = true;
            this.mCtlTtTypeVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTtTypeVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTtTypeVal.Items.AddRange(new object[] {
            "Клиент",
            "Сервер"});
            this.mCtlTtTypeVal.Location = new System.Drawing.Point(111, 4);
            this.mCtlTtTypeVal.Name = "mCtlTtTypeVal";
            this.mCtlTtTypeVal.Size = new System.Drawing.Size(189, 23);
            this.mCtlTtTypeVal.TabIndex = 23;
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
            // mCtlTtChannelGroup2
            // 
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtTclose2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtChannelGroupLbl2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlUartGroup2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtTcloseLbl2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtAddrIp2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtAddrPort2);
            this.mCtlTtChannelGroup2.Controls.Add(this.mCtlTtAddrLbl2);
            this.mCtlTtChannelGroup2.Location = new System.Drawing.Point(2, 438);
            this.mCtlTtChannelGroup2.Name = "mCtlTtChannelGroup2";
            this.mCtlTtChannelGroup2.Size = new System.Drawing.Size(312, 134);
            this.mCtlTtChannelGroup2.TabIndex = 27;
            this.mCtlTtChannelGroup2.TabStop = false;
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
            this.mCtlTtTclose2.Location = new System.Drawing.Point(198, 24);
            this.mCtlTtTclose2.Name = "mCtlTtTclose2";
            this.mCtlTtTclose2.Size = new System.Drawing.Size(91, 23);
            this.mCtlTtTclose2.TabIndex = 22;
            this.mCtlTtTclose2.SelectedIndexChanged += new System.EventHandler(this.mCtlTtTclose2_SelectedIndexChanged);
            // 
            // mCtlTtChannelGroupLbl2
            // 
            this.mCtlTtChannelGroupLbl2.AutoSize = true;
            this.mCtlTtChannelGroupLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTtChannelGroupLbl2.Location = new System.Drawing.Point(2, 3);
            this.mCtlTtChannelGroupLbl2.Name = "mCtlTtChannelGroupLbl2";
            this.mCtlTtChannelGroupLbl2.Size = new System.Drawing.Size(306, 17);
            this.mCtlTtChannelGroupLbl2.TabIndex = 21;
            this.mCtlTtChannelGroupLbl2.Text = "Прозрачный канал 2 (RS485/232-TCP2)";
            // 
            // mCtlUartGroup2
            // 
            this.mCtlUartGroup2.Controls.Add(this.mCtlUartParity2);
            this.mCtlUartGroup2.Controls.Add(this.mCtlUartBaudrate2);
            this.mCtlUartGroup2.Controls.Add(this.mCtlUartStopBits2);
            this.mCtlUartGroup2.Controls.Add(this.mCtlUartDataBits2);
            this.mCtlUartGroup2.Location = new System.Drawing.Point(3, 80);
            this.mCtlUartGroup2.Name = "mCtlUartGroup2";
            this.mCtlUartGroup2.Size = new System.Drawing.Size(305, 50);
            this.mCtlUartGroup2.TabIndex = 13;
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
            this.mCtlUartParity2.Location = new System.Drawing.Point(173, 19);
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
            this.mCtlUartBaudrate2.Location = new System.Drawing.Point(9, 19);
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
            this.mCtlUartStopBits2.Location = new System.Drawing.Point(236, 19);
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
            this.mCtlUartDataBits2.Location = new System.Drawing.Point(110, 19);
            this.mCtlUartDataBits2.Name = "mCtlUartDataBits2";
            this.mCtlUartDataBits2.Size = new System.Drawing.Size(55, 23);
            this.mCtlUartDataBits2.TabIndex = 9;
            this.mCtlUartDataBits2.SelectedIndexChanged += new System.EventHandler(this.mCtlUartDataBits2_SelectedIndexChanged);
            // 
            // mCtlTtTcloseLbl2
            // 
            this.mCtlTtTcloseLbl2.AutoSize = true;
            this.mCtlTtTcloseLbl2.Location = new System.Drawing.Point(6, 27);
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
            this.mCtlTtAddrIp2.Location = new System.Drawing.Point(115, 53);
            this.mCtlTtAddrIp2.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlTtAddrIp2.MinimumSize = new System.Drawing.Size(114, 22);
            this.mCtlTtAddrIp2.Name = "mCtlTtAddrIp2";
            this.mCtlTtAddrIp2.ReadOnly = false;
            this.mCtlTtAddrIp2.Size = new System.Drawing.Size(114, 22);
            this.mCtlTtAddrIp2.TabIndex = 9;
            this.mCtlTtAddrIp2.Text = "...";
            this.mCtlTtAddrIp2.Leave += new System.EventHandler(this.mCtlTtAddrIp2_Leave);
            // 
            // mCtlTtAddrPort2
            // 
            this.mCtlTtAddrPort2.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlTtAddrPort2.Fractional = false;
            this.mCtlTtAddrPort2.Location = new System.Drawing.Point(235, 53);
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
            this.mCtlTtAddrLbl2.Location = new System.Drawing.Point(6, 56);
            this.mCtlTtAddrLbl2.Name = "mCtlTtAddrLbl2";
            this.mCtlTtAddrLbl2.Size = new System.Drawing.Size(63, 17);
            this.mCtlTtAddrLbl2.TabIndex = 4;
            this.mCtlTtAddrLbl2.Text = "IP адрес";
            // 
            // mCtlTtChannelGroup
            // 
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtTclose);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtChannelGroupLbl);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlUartGroup);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtServerPortVal);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtServerPortLbl);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtTcloseLbl);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtAddrIp);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtAddrPort);
            this.mCtlTtChannelGroup.Controls.Add(this.mCtlTtAddrLbl);
            this.mCtlTtChannelGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTtChannelGroup.Location = new System.Drawing.Point(2, 278);
            this.mCtlTtChannelGroup.Name = "mCtlTtChannelGroup";
            this.mCtlTtChannelGroup.Size = new System.Drawing.Size(312, 158);
            this.mCtlTtChannelGroup.TabIndex = 26;
            this.mCtlTtChannelGroup.TabStop = false;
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
            this.mCtlTtTclose.Location = new System.Drawing.Point(198, 23);
            this.mCtlTtTclose.Name = "mCtlTtTclose";
            this.mCtlTtTclose.Size = new System.Drawing.Size(91, 23);
            this.mCtlTtTclose.TabIndex = 21;
            this.mCtlTtTclose.SelectedIndexChanged += new System.EventHandler(this.mCtlTtTclose_SelectedIndexChanged);
            // 
            // mCtlTtChannelGroupLbl
            // 
            this.mCtlTtChannelGroupLbl.AutoSize = true;
            this.mCtlTtChannelGroupLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTtChannelGroupLbl.Location = new System.Drawing.Point(2, 0);
            this.mCtlTtChannelGroupLbl.Name = "mCtlTtChannelGroupLbl";
            this.mCtlTtChannelGroupLbl.Size = new System.Drawing.Size(306, 17);
            this.mCtlTtChannelGroupLbl.TabIndex = 20;
            this.mCtlTtChannelGroupLbl.Text = "Прозрачный канал 1 (RS485/232-TCP1)";
            // 
            // mCtlUartGroup
            // 
            this.mCtlUartGroup.Controls.Add(this.mCtlUartParity);
            this.mCtlUartGroup.Controls.Add(this.mCtlUartBaudrate);
            this.mCtlUartGroup.Controls.Add(this.mCtlUartStopBits);
            this.mCtlUartGroup.Controls.Add(this.mCtlUartDataBits);
            this.mCtlUartGroup.Location = new System.Drawing.Point(3, 106);
            this.mCtlUartGroup.Name = "mCtlUartGroup";
            this.mCtlUartGroup.Size = new System.Drawing.Size(305, 49);
            this.mCtlUartGroup.TabIndex = 19;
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
            this.mCtlUartParity.Location = new System.Drawing.Point(173, 19);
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
            this.mCtlUartBaudrate.Location = new System.Drawing.Point(9, 19);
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
            this.mCtlUartStopBits.Location = new System.Drawing.Point(236, 19);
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
            this.mCtlUartDataBits.Location = new System.Drawing.Point(110, 19);
            this.mCtlUartDataBits.Name = "mCtlUartDataBits";
            this.mCtlUartDataBits.Size = new System.Drawing.Size(55, 23);
            this.mCtlUartDataBits.TabIndex = 9;
            this.mCtlUartDataBits.SelectedIndexChanged += new System.EventHandler(this.mCtlUartDataBits_SelectedIndexChanged);
            // 
            // mCtlTtServerPortVal
            // 
            this.mCtlTtServerPortVal.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlTtServerPortVal.Fractional = false;
            this.mCtlTtServerPortVal.Location = new System.Drawing.Point(235, 52);
            this.mCtlTtServerPortVal.LowerLimit = 0D;
            this.mCtlTtServerPortVal.MaxLength = 5;
            this.mCtlTtServerPortVal.Name = "mCtlTtServerPortVal";
            this.mCtlTtServerPortVal.Size = new System.Drawing.Size(54, 22);
            this.mCtlTtServerPortVal.TabIndex = 18;
            this.mCtlTtServerPortVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlTtServerPortVal.UpperLimit = 65535D;
            this.mCtlTtServerPortVal.Leave += new System.EventHandler(this.mCtlTtServerPortVal_Leave);
            // 
            // mCtlTtServerPortLbl
            // 
            this.mCtlTtServerPortLbl.AutoSize = true;
            this.mCtlTtServerPortLbl.Location = new System.Drawing.Point(6, 55);
            this.mCtlTtServerPortLbl.Name = "mCtlTtServerPortLbl";
            this.mCtlTtServerPortLbl.Size = new System.Drawing.Size(99, 17);
            this.mCtlTtServerPortLbl.TabIndex = 17;
            this.mCtlTtServerPortLbl.Text = "Порт сервера";
            // 
            // mCtlTtTcloseLbl
            // 
            this.mCtlTtTcloseLbl.AutoSize = true;
            this.mCtlTtTcloseLbl.Location = new System.Drawing.Point(6, 26);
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
            this.mCtlTtAddrIp.Location = new System.Drawing.Point(115, 79);
            this.mCtlTtAddrIp.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlTtAddrIp.MinimumSize = new System.Drawing.Size(114, 22);
            this.mCtlTtAddrIp.Name = "mCtlTtAddrIp";
            this.mCtlTtAddrIp.ReadOnly = false;
            this.mCtlTtAddrIp.Size = new System.Drawing.Size(129, 22);
            this.mCtlTtAddrIp.TabIndex = 9;
            this.mCtlTtAddrIp.Text = "...";
            this.mCtlTtAddrIp.Leave += new System.EventHandler(this.mCtlTtAddrIp_Leave);
            // 
            // mCtlTtAddrPort
            // 
            this.mCtlTtAddrPort.Format = Custom_UC.NumberFormat.Decimal;
            this.mCtlTtAddrPort.Fractional = false;
            this.mCtlTtAddrPort.Location = new System.Drawing.Point(235, 79);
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
            this.mCtlTtAddrLbl.Location = new System.Drawing.Point(6, 82);
            this.mCtlTtAddrLbl.Name = "mCtlTtAddrLbl";
            this.mCtlTtAddrLbl.Size = new System.Drawing.Size(63, 17);
            this.mCtlTtAddrLbl.TabIndex = 4;
            this.mCtlTtAddrLbl.Text = "IP адрес";
            // 
            // mCtlTtChShProtocolLbl
            // 
            this.mCtlTtChShProtocolLbl.AutoSize = true;
            this.mCtlTtChShProtocolLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlTtChShProtocolLbl.Location = new System.Drawing.Point(6, 181);
            this.mCtlTtChShProtocolLbl.Name = "mCtlTtChShProtocolLbl";
            this.mCtlTtChShProtocolLbl.Size = new System.Drawing.Size(56, 13);
            this.mCtlTtChShProtocolLbl.TabIndex = 0;
            this.mCtlTtChShProtocolLbl.Text = "Протокол";
            // 
            // mCtlTtChShTimeoutLbl
            // 
            this.mCtlTtChShTimeoutLbl.AutoSize = true;
            this.mCtlTtChShTimeoutLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlTtChShTimeoutLbl.Location = new System.Drawing.Point(6, 157);
            this.mCtlTtChShTimeoutLbl.Name = "mCtlTtChShTimeoutLbl";
            this.mCtlTtChShTimeoutLbl.Size = new System.Drawing.Size(61, 13);
            this.mCtlTtChShTimeoutLbl.TabIndex = 0;
            this.mCtlTtChShTimeoutLbl.Text = "Т отс. дан.";
            // 
            // mCtlTtChIpAddrLbl
            // 
            this.mCtlTtChIpAddrLbl.AutoSize = true;
            this.mCtlTtChIpAddrLbl.Location = new System.Drawing.Point(6, 26);
            this.mCtlTtChIpAddrLbl.Name = "mCtlTtChIpAddrLbl";
            this.mCtlTtChIpAddrLbl.Size = new System.Drawing.Size(50, 13);
            this.mCtlTtChIpAddrLbl.TabIndex = 0;
            this.mCtlTtChIpAddrLbl.Text = "IP адрес";
            // 
            // mCtlTtChIp
            // 
            this.mCtlTtChIp.AllowInternalTab = false;
            this.mCtlTtChIp.AutoHeight = true;
            this.mCtlTtChIp.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlTtChIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlTtChIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlTtChIp.Location = new System.Drawing.Point(61, 23);
            this.mCtlTtChIp.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlTtChIp.MinimumSize = new System.Drawing.Size(114, 22);
            this.mCtlTtChIp.Name = "mCtlTtChIp";
            this.mCtlTtChIp.ReadOnly = false;
            this.mCtlTtChIp.Size = new System.Drawing.Size(114, 22);
            this.mCtlTtChIp.TabIndex = 2;
            this.mCtlTtChIp.Text = "...";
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
            // mCtlTtChShProtocol
            // 
            this.mCtlTtChShProtocol.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTtChShProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTtChShProtocol.Enabled = false;
            this.mCtlTtChShProtocol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlTtChShProtocol.FormattingEnabled = true;
            this.mCtlTtChShProtocol.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTtChShProtocol.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTtChShProtocol.Items.AddRange(new object[] {
            "--"});
            this.mCtlTtChShProtocol.Location = new System.Drawing.Point(100, 178);
            this.mCtlTtChShProtocol.Name = "mCtlTtChShProtocol";
            this.mCtlTtChShProtocol.Size = new System.Drawing.Size(110, 23);
            this.mCtlTtChShProtocol.TabIndex = 6;
            // 
            // ProxySettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Name = "ProxySettings";
            this.Size = new System.Drawing.Size(405, 590);
            this.panel1.ResumeLayout(false);
            this.mCtlTtTypeGroup.ResumeLayout(false);
            this.mCtlTtTypeGroup.PerformLayout();
            this.mCtlTtModemGroup.ResumeLayout(false);
            this.mCtlTtModemGroup.PerformLayout();
            this.mCtlUartDiagInfoPanel.ResumeLayout(false);
            this.mCtlUartDiagInfoPanel.PerformLayout();
            this.mCtlTtProtocolPanel.ResumeLayout(false);
            this.mCtlTtProtocolPanel.PerformLayout();
            this.mCtlTtTypePanel.ResumeLayout(false);
            this.mCtlTtTypePanel.PerformLayout();
            this.mCtlTtChannelGroup2.ResumeLayout(false);
            this.mCtlTtChannelGroup2.PerformLayout();
            this.mCtlUartGroup2.ResumeLayout(false);
            this.mCtlTtChannelGroup.ResumeLayout(false);
            this.mCtlTtChannelGroup.PerformLayout();
            this.mCtlUartGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label mCtlSimSlot;
        private System.Windows.Forms.Panel panel1;
        private ColorComboBox mCtlTtChShProtocol;
        private System.Windows.Forms.Label mCtlTtChShProtocolLbl;
        private System.Windows.Forms.Label mCtlTtChShTimeoutLbl;
        private System.Windows.Forms.Label mCtlTtChIpAddrLbl;
        private IPAddressControlLib.IPAddressControl mCtlTtChIp;
        private System.Windows.Forms.ToolTip mCtlToolTip;
        private System.Windows.Forms.GroupBox mCtlTtChannelGroup;
        private NumericTextBox mCtlTtServerPortVal;
        private System.Windows.Forms.Label mCtlTtServerPortLbl;
        private System.Windows.Forms.Label mCtlTtTcloseLbl;
        private IPAddressControlLib.IPAddressControl mCtlTtAddrIp;
        private NumericTextBox mCtlTtAddrPort;
        private System.Windows.Forms.Label mCtlTtAddrLbl;
        private System.Windows.Forms.GroupBox mCtlUartGroup;
        private ColorComboBox mCtlUartParity;
        private ColorComboBox mCtlUartBaudrate;
        private ColorComboBox mCtlUartStopBits;
        private ColorComboBox mCtlUartDataBits;

        private System.Windows.Forms.GroupBox mCtlTtChannelGroup2;
        private System.Windows.Forms.GroupBox mCtlUartGroup2;
        private ColorComboBox mCtlUartParity2;
        private ColorComboBox mCtlUartBaudrate2;
        private ColorComboBox mCtlUartStopBits2;
        private ColorComboBox mCtlUartDataBits2;

        private System.Windows.Forms.Label mCtlTtTcloseLbl2;
        private IPAddressControlLib.IPAddressControl mCtlTtAddrIp2;
        private NumericTextBox mCtlTtAddrPort2;
        private System.Windows.Forms.Label mCtlTtAddrLbl2;

        private System.Windows.Forms.Label mCtlTtChannelGroupLbl;
        private System.Windows.Forms.Label mCtlTtChannelGroupLbl2;

        private System.Windows.Forms.GroupBox mCtlTtTypeGroup;
        private System.Windows.Forms.Panel mCtlTtTypePanel;
        private ColorComboBox mCtlTtTypeVal;
        private System.Windows.Forms.Label mCtlTtTypeLbl;
        private System.Windows.Forms.Panel mCtlUartDiagInfoPanel;
        private System.Windows.Forms.CheckBox mCtlUartDiagInfoEn;
        private System.Windows.Forms.Label mCtlUartDiagInfoEnLabel;
        private System.Windows.Forms.Panel mCtlTtProtocolPanel;
        private ColorComboBox mCtlTtProtocol;
        private System.Windows.Forms.Label mCtlTtProtocolLbl;
        private ScheduleSettings mCtlTtSchedule;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel mCtlTtModemGroup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox mCtlSendIdVal;
        private PlaceHolderTextBox mCtlChnlUserIdVal;
        private System.Windows.Forms.CheckBox mCtlRecvUserIdVal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox mCtlSendRSSIVal;
        private System.Windows.Forms.CheckBox mCtlSendIMEIVal;
        private PlaceHolderTextBox mCtlChnlDevIdVal;
        private System.Windows.Forms.Label mCtlRecvUserIdLbl;
        private System.Windows.Forms.Label mCtlSendRSSILbl;
        private System.Windows.Forms.Label mCtlSendIMEILbl;
        private System.Windows.Forms.Label mCtlSendIdLbl;
        private ColorComboBox mCtlTtTclose;
        private ColorComboBox mCtlTtTclose2;
    }
}
