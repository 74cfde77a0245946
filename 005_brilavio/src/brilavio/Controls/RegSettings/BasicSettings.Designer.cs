namespace brilavio.Controls.RegSettings
{
    partial class BasicSettings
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
            this.mCtlComn = new System.Windows.Forms.Label();
            this.mCtlTimeShiftBox = new System.Windows.Forms.GroupBox();
            this.mCtlGSMQuality = new System.Windows.Forms.Label();
            this.mCtlGSMQualityVal = new Custom_UC.ColorComboBox();
            this.mCtlTimeShiftVal = new JCS.ToggleSwitch();
            this.mCtlTimeShift = new System.Windows.Forms.Label();
            this.mCtlAccountBox = new System.Windows.Forms.GroupBox();
            this.mCtlAccountsNameVal = new System.Windows.Forms.TextBox();
            this.mCtlAccountsLabel = new System.Windows.Forms.Label();
            this.mCtlDataC2 = new System.Windows.Forms.GroupBox();
            this.mCtlGprsAddrIp2 = new IPAddressControlLib.IPAddressControl();
            this.mCtlGprsAddrPort2 = new MaskedTextBox.MaskedTextBox();
            this.mCtlGprsAddr2 = new System.Windows.Forms.Label();
            this.mCtlTypeServerPanel = new System.Windows.Forms.Panel();
            this.mCtlTypeServerVal = new Custom_UC.ColorComboBox();
            this.mCtlTypeServer = new System.Windows.Forms.Label();
            this.mCtlDataC = new System.Windows.Forms.GroupBox();
            this.mCtlSmsUserPhone = new System.Windows.Forms.Label();
            this.mCtlSmsUserPhoneVal = new System.Windows.Forms.TextBox();
            this.mCtlSmsDcPhone = new System.Windows.Forms.Label();
            this.mCtlGprsAddrIp = new IPAddressControlLib.IPAddressControl();
            this.mCtlGprsAddrPort = new MaskedTextBox.MaskedTextBox();
            this.mCtlSmsDcPhoneVal = new System.Windows.Forms.TextBox();
            this.mCtlGprsAddr = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.labelTabName = new System.Windows.Forms.Label();
            this.mCtlSmsBox = new System.Windows.Forms.GroupBox();
            this.mCtlSmsPassVal = new System.Windows.Forms.MaskedTextBox();
            this.mCtlSmsPassLbl = new System.Windows.Forms.Label();
            this.mCtlSmsPhoneLbl = new System.Windows.Forms.Label();
            this.mCtlSmsPhoneVal = new PlaceHolderTextBox();
            this.mCtlSmsLbl = new System.Windows.Forms.Label();
            this.mCtlSmsVal = new Custom_UC.ColorComboBox();
            this.mCtlShedule = new ScheduleSettings();
            this.mCtlComnVal = new Custom_UC.ColorComboBox();
            this.mCtlTimeShiftBox.SuspendLayout();
            this.mCtlAccountBox.SuspendLayout();
            this.mCtlDataC2.SuspendLayout();
            this.mCtlTypeServerPanel.SuspendLayout();
            this.mCtlDataC.SuspendLayout();
            this.mCtlSmsBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlComn
            // 
            this.mCtlComn.AutoSize = true;
            this.mCtlComn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlComn.Location = new System.Drawing.Point(6, 40);
            this.mCtlComn.Name = "mCtlComn";
            this.mCtlComn.Size = new System.Drawing.Size(74, 17);
            this.mCtlComn.TabIndex = 3;
            this.mCtlComn.Text = "Тип связи";
            // 
            // mCtlTimeShiftBox
            // 
            this.mCtlTimeShiftBox.Controls.Add(this.mCtlGSMQuality);
            this.mCtlTimeShiftBox.Controls.Add(this.mCtlGSMQualityVal);
            this.mCtlTimeShiftBox.Controls.Add(this.mCtlTimeShiftVal);
            this.mCtlTimeShiftBox.Controls.Add(this.mCtlTimeShift);
            this.mCtlTimeShiftBox.Location = new System.Drawing.Point(0, 360);
            this.mCtlTimeShiftBox.Name = "mCtlTimeShiftBox";
            this.mCtlTimeShiftBox.Size = new System.Drawing.Size(393, 74);
            this.mCtlTimeShiftBox.TabIndex = 6;
            this.mCtlTimeShiftBox.TabStop = false;
            this.mCtlTimeShiftBox.Text = "Выход на связь";
            // 
            // mCtlGSMQuality
            // 
            this.mCtlGSMQuality.AutoSize = true;
            this.mCtlGSMQuality.Location = new System.Drawing.Point(5, 49);
            this.mCtlGSMQuality.Name = "mCtlGSMQuality";
            this.mCtlGSMQuality.Size = new System.Drawing.Size(139, 17);
            this.mCtlGSMQuality.TabIndex = 22;
            this.mCtlGSMQuality.Text = "Качество GSM сети";
            // 
            // mCtlGSMQualityVal
            // 
            this.mCtlGSMQualityVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlGSMQualityVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlGSMQualityVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlGSMQualityVal.FormattingEnabled = true;
            this.mCtlGSMQualityVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlGSMQualityVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlGSMQualityVal.Items.AddRange(new object[] {
            "высокое",
            "среднее",
            "низкое"});
            this.mCtlGSMQualityVal.Location = new System.Drawing.Point(148, 45);
            this.mCtlGSMQualityVal.Name = "mCtlGSMQualityVal";
            this.mCtlGSMQualityVal.Size = new System.Drawing.Size(105, 23);
            this.mCtlGSMQualityVal.TabIndex = 23;
            this.mCtlGSMQualityVal.SelectedIndexChanged += new System.EventHandler(this.mCtlGSMQualityVal_SelectedIndexChanged);
            // 
            // mCtlTimeShiftVal
            // 
            this.mCtlTimeShiftVal.Location = new System.Drawing.Point(148, 18);
            this.mCtlTimeShiftVal.Name = "mCtlTimeShiftVal";
            this.mCtlTimeShiftVal.OffFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTimeShiftVal.OffText = "Выкл";
            this.mCtlTimeShiftVal.OnFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mCtlTimeShiftVal.OnText = "Вкл";
            this.mCtlTimeShiftVal.Size = new System.Drawing.Size(102, 22);
            this.mCtlTimeShiftVal.TabIndex = 21;
            this.mCtlTimeShiftVal.CheckedChanged += new JCS.ToggleSwitch.CheckedChangedDelegate(this.mCtlTimeShiftVal_CheckedChanged);
            // 
            // mCtlTimeShift
            // 
            this.mCtlTimeShift.AutoSize = true;
            this.mCtlTimeShift.Location = new System.Drawing.Point(5, 21);
            this.mCtlTimeShift.Name = "mCtlTimeShift";
            this.mCtlTimeShift.Size = new System.Drawing.Size(137, 17);
            this.mCtlTimeShift.TabIndex = 20;
            this.mCtlTimeShift.Text = "Смещение времени";
            // 
            // mCtlAccountBox
            // 
            this.mCtlAccountBox.Controls.Add(this.mCtlAccountsNameVal);
            this.mCtlAccountBox.Controls.Add(this.mCtlAccountsLabel);
            this.mCtlAccountBox.Location = new System.Drawing.Point(0, 538);
            this.mCtlAccountBox.Name = "mCtlAccountBox";
            this.mCtlAccountBox.Size = new System.Drawing.Size(393, 107);
            this.mCtlAccountBox.TabIndex = 24;
            this.mCtlAccountBox.TabStop = false;
            this.mCtlAccountBox.Text = "Регистрация в WEB-системе";
            // 
            // mCtlAccountsNameVal
            // 
            this.mCtlAccountsNameVal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlAccountsNameVal.Location = new System.Drawing.Point(8, 49);
            this.mCtlAccountsNameVal.Margin = new System.Windows.Forms.Padding(2);
            this.mCtlAccountsNameVal.MaxLength = 64;
            this.mCtlAccountsNameVal.Multiline = true;
            this.mCtlAccountsNameVal.Name = "mCtlAccountsNameVal";
            this.mCtlAccountsNameVal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.mCtlAccountsNameVal.Size = new System.Drawing.Size(378, 53);
            this.mCtlAccountsNameVal.TabIndex = 22;
            this.mCtlAccountsNameVal.Leave += new System.EventHandler(this.mCtlAccountsNameVal_Leave);
            // 
            // mCtlAccountsLabel
            // 
            this.mCtlAccountsLabel.AutoSize = true;
            this.mCtlAccountsLabel.Location = new System.Drawing.Point(5, 21);
            this.mCtlAccountsLabel.Name = "mCtlAccountsLabel";
            this.mCtlAccountsLabel.Size = new System.Drawing.Size(283, 17);
            this.mCtlAccountsLabel.TabIndex = 21;
            this.mCtlAccountsLabel.Text = "Список учетных записей (через запятую)";
            // 
            // mCtlDataC2
            // 
            this.mCtlDataC2.Controls.Add(this.mCtlGprsAddrIp2);
            this.mCtlDataC2.Controls.Add(this.mCtlGprsAddrPort2);
            this.mCtlDataC2.Controls.Add(this.mCtlGprsAddr2);
            this.mCtlDataC2.Location = new System.Drawing.Point(0, 314);
            this.mCtlDataC2.Name = "mCtlDataC2";
            this.mCtlDataC2.Size = new System.Drawing.Size(393, 43);
            this.mCtlDataC2.TabIndex = 25;
            this.mCtlDataC2.TabStop = false;
            this.mCtlDataC2.Text = "Сервер обновлений";
            // 
            // mCtlGprsAddrIp2
            // 
            this.mCtlGprsAddrIp2.AllowInternalTab = false;
            this.mCtlGprsAddrIp2.AutoHeight = true;
            this.mCtlGprsAddrIp2.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlGprsAddrIp2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlGprsAddrIp2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlGprsAddrIp2.Location = new System.Drawing.Point(138, 18);
            this.mCtlGprsAddrIp2.MinimumSize = new System.Drawing.Size(114, 22);
            this.mCtlGprsAddrIp2.Name = "mCtlGprsAddrIp2";
            this.mCtlGprsAddrIp2.ReadOnly = false;
            this.mCtlGprsAddrIp2.Size = new System.Drawing.Size(146, 22);
            this.mCtlGprsAddrIp2.TabIndex = 6;
            this.mCtlGprsAddrIp2.Text = "...";
            this.mCtlGprsAddrIp2.Leave += new System.EventHandler(this.mCtlGprsAddrIp2_Leave);
            // 
            // mCtlGprsAddrPort2
            // 
            this.mCtlGprsAddrPort2.BackColor = System.Drawing.Color.LightGray;
            this.mCtlGprsAddrPort2.Fractional = 0U;
            this.mCtlGprsAddrPort2.Integral = 5U;
            this.mCtlGprsAddrPort2.Location = new System.Drawing.Point(287, 18);
            this.mCtlGprsAddrPort2.Masked = MaskedTextBox.Mask.Digit;
            this.mCtlGprsAddrPort2.Max = 65535F;
            this.mCtlGprsAddrPort2.MaxLength = 5;
            this.mCtlGprsAddrPort2.Min = 0F;
            this.mCtlGprsAddrPort2.Name = "mCtlGprsAddrPort2";
            this.mCtlGprsAddrPort2.Negative = false;
            this.mCtlGprsAddrPort2.Size = new System.Drawing.Size(46, 22);
            this.mCtlGprsAddrPort2.TabIndex = 7;
            this.mCtlGprsAddrPort2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlGprsAddrPort2.Leave += new System.EventHandler(this.mCtlGprsAddrIp2_Leave);
            // 
            // mCtlGprsAddr2
            // 
            this.mCtlGprsAddr2.AutoSize = true;
            this.mCtlGprsAddr2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlGprsAddr2.Location = new System.Drawing.Point(6, 21);
            this.mCtlGprsAddr2.Name = "mCtlGprsAddr2";
            this.mCtlGprsAddr2.Size = new System.Drawing.Size(64, 17);
            this.mCtlGprsAddr2.TabIndex = 0;
            this.mCtlGprsAddr2.Text = "IP Адрес";
            // 
            // mCtlTypeServerPanel
            // 
            this.mCtlTypeServerPanel.Controls.Add(this.mCtlTypeServerVal);
            this.mCtlTypeServerPanel.Controls.Add(this.mCtlTypeServer);
            this.mCtlTypeServerPanel.Location = new System.Drawing.Point(0, 186);
            this.mCtlTypeServerPanel.Name = "mCtlTypeServerPanel";
            this.mCtlTypeServerPanel.Size = new System.Drawing.Size(393, 30);
            this.mCtlTypeServerPanel.TabIndex = 27;
            // 
            // mCtlTypeServerVal
            // 
            this.mCtlTypeServerVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlTypeServerVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlTypeServerVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTypeServerVal.FormattingEnabled = true;
            this.mCtlTypeServerVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlTypeServerVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlTypeServerVal.Items.AddRange(new object[] {
            "Сервер данных и обновлений",
            "Сервер данных + Сервер обновлений"});
            this.mCtlTypeServerVal.Location = new System.Drawing.Point(116, 3);
            this.mCtlTypeServerVal.Name = "mCtlTypeServerVal";
            this.mCtlTypeServerVal.Size = new System.Drawing.Size(273, 23);
            this.mCtlTypeServerVal.TabIndex = 16;
            this.mCtlTypeServerVal.SelectedIndexChanged += new System.EventHandler(this.mCtlTypeServerVal_SelectedIndexChanged);
            // 
            // mCtlTypeServer
            // 
            this.mCtlTypeServer.AutoSize = true;
            this.mCtlTypeServer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlTypeServer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlTypeServer.Location = new System.Drawing.Point(6, 6);
            this.mCtlTypeServer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlTypeServer.Name = "mCtlTypeServer";
            this.mCtlTypeServer.Size = new System.Drawing.Size(108, 17);
            this.mCtlTypeServer.TabIndex = 13;
            this.mCtlTypeServer.Text = "Типы серверов";
            // 
            // mCtlDataC
            // 
            this.mCtlDataC.Controls.Add(this.mCtlSmsUserPhone);
            this.mCtlDataC.Controls.Add(this.mCtlSmsUserPhoneVal);
            this.mCtlDataC.Controls.Add(this.mCtlSmsDcPhone);
            this.mCtlDataC.Controls.Add(this.mCtlGprsAddrIp);
            this.mCtlDataC.Controls.Add(this.mCtlGprsAddrPort);
            this.mCtlDataC.Controls.Add(this.mCtlSmsDcPhoneVal);
            this.mCtlDataC.Controls.Add(this.mCtlGprsAddr);
            this.mCtlDataC.Location = new System.Drawing.Point(0, 221);
            this.mCtlDataC.Name = "mCtlDataC";
            this.mCtlDataC.Size = new System.Drawing.Size(393, 93);
            this.mCtlDataC.TabIndex = 26;
            this.mCtlDataC.TabStop = false;
            this.mCtlDataC.Text = "Сервер данных и обновлений";
            // 
            // mCtlSmsUserPhone
            // 
            this.mCtlSmsUserPhone.AutoSize = true;
            this.mCtlSmsUserPhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSmsUserPhone.Location = new System.Drawing.Point(6, 45);
            this.mCtlSmsUserPhone.Name = "mCtlSmsUserPhone";
            this.mCtlSmsUserPhone.Size = new System.Drawing.Size(129, 17);
            this.mCtlSmsUserPhone.TabIndex = 9;
            this.mCtlSmsUserPhone.Text = "Тел.пользователя";
            // 
            // mCtlSmsUserPhoneVal
            // 
            this.mCtlSmsUserPhoneVal.Location = new System.Drawing.Point(138, 42);
            this.mCtlSmsUserPhoneVal.MaxLength = 16;
            this.mCtlSmsUserPhoneVal.Name = "mCtlSmsUserPhoneVal";
            this.mCtlSmsUserPhoneVal.Size = new System.Drawing.Size(248, 22);
            this.mCtlSmsUserPhoneVal.TabIndex = 10;
            this.mCtlSmsUserPhoneVal.Leave += new System.EventHandler(this.mCtlSmsUserPhoneVal_Leave);
            // 
            // mCtlSmsDcPhone
            // 
            this.mCtlSmsDcPhone.AutoSize = true;
            this.mCtlSmsDcPhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSmsDcPhone.Location = new System.Drawing.Point(6, 21);
            this.mCtlSmsDcPhone.Name = "mCtlSmsDcPhone";
            this.mCtlSmsDcPhone.Size = new System.Drawing.Size(126, 17);
            this.mCtlSmsDcPhone.TabIndex = 0;
            this.mCtlSmsDcPhone.Text = "Телефон сервера";
            // 
            // mCtlGprsAddrIp
            // 
            this.mCtlGprsAddrIp.AllowInternalTab = false;
            this.mCtlGprsAddrIp.AutoHeight = true;
            this.mCtlGprsAddrIp.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlGprsAddrIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlGprsAddrIp.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlGprsAddrIp.Location = new System.Drawing.Point(138, 66);
            this.mCtlGprsAddrIp.MinimumSize = new System.Drawing.Size(114, 22);
            this.mCtlGprsAddrIp.Name = "mCtlGprsAddrIp";
            this.mCtlGprsAddrIp.ReadOnly = false;
            this.mCtlGprsAddrIp.Size = new System.Drawing.Size(146, 22);
            this.mCtlGprsAddrIp.TabIndex = 6;
            this.mCtlGprsAddrIp.Text = "...";
            this.mCtlGprsAddrIp.Leave += new System.EventHandler(this.mCtlGprsAddrIp_Leave);
            // 
            // mCtlGprsAddrPort
            // 
            this.mCtlGprsAddrPort.BackColor = System.Drawing.Color.LightGray;
            this.mCtlGprsAddrPort.Fractional = 0U;
            this.mCtlGprsAddrPort.Integral = 5U;
            this.mCtlGprsAddrPort.Location = new System.Drawing.Point(287, 66);
            this.mCtlGprsAddrPort.Masked = MaskedTextBox.Mask.Digit;
            this.mCtlGprsAddrPort.Max = 65535F;
            this.mCtlGprsAddrPort.MaxLength = 5;
            this.mCtlGprsAddrPort.Min = 0F;
            this.mCtlGprsAddrPort.Name = "mCtlGprsAddrPort";
            this.mCtlGprsAddrPort.Negative = false;
            this.mCtlGprsAddrPort.Size = new System.Drawing.Size(46, 22);
            this.mCtlGprsAddrPort.TabIndex = 7;
            this.mCtlGprsAddrPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.mCtlGprsAddrPort.Leave += new System.EventHandler(this.mCtlGprsAddrIp_Leave);
            // 
            // mCtlSmsDcPhoneVal
            // 
            this.mCtlSmsDcPhoneVal.Location = new System.Drawing.Point(138, 18);
            this.mCtlSmsDcPhoneVal.MaxLength = 16;
            this.mCtlSmsDcPhoneVal.Name = "mCtlSmsDcPhoneVal";
            this.mCtlSmsDcPhoneVal.Size = new System.Drawing.Size(248, 22);
            this.mCtlSmsDcPhoneVal.TabIndex = 8;
            this.mCtlSmsDcPhoneVal.Leave += new System.EventHandler(this.mCtlSmsDcPhoneVal_Leave);
            // 
            // mCtlGprsAddr
            // 
            this.mCtlGprsAddr.AutoSize = true;
            this.mCtlGprsAddr.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlGprsAddr.Location = new System.Drawing.Point(6, 69);
            this.mCtlGprsAddr.Name = "mCtlGprsAddr";
            this.mCtlGprsAddr.Size = new System.Drawing.Size(64, 17);
            this.mCtlGprsAddr.TabIndex = 0;
            this.mCtlGprsAddr.Text = "IP Адрес";
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelp.Location = new System.Drawing.Point(308, 2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(81, 25);
            this.btnHelp.TabIndex = 29;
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
            this.labelTabName.Location = new System.Drawing.Point(124, 6);
            this.labelTabName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTabName.Name = "labelTabName";
            this.labelTabName.Size = new System.Drawing.Size(144, 17);
            this.labelTabName.TabIndex = 28;
            this.labelTabName.Text = "Отправка архивов";
            // 
            // mCtlSmsBox
            // 
            this.mCtlSmsBox.Controls.Add(this.mCtlSmsPassVal);
            this.mCtlSmsBox.Controls.Add(this.mCtlSmsPassLbl);
            this.mCtlSmsBox.Controls.Add(this.mCtlSmsPhoneLbl);
            this.mCtlSmsBox.Controls.Add(this.mCtlSmsPhoneVal);
            this.mCtlSmsBox.Controls.Add(this.mCtlSmsLbl);
            this.mCtlSmsBox.Controls.Add(this.mCtlSmsVal);
            this.mCtlSmsBox.Location = new System.Drawing.Point(0, 438);
            this.mCtlSmsBox.Name = "mCtlSmsBox";
            this.mCtlSmsBox.Size = new System.Drawing.Size(393, 97);
            this.mCtlSmsBox.TabIndex = 30;
            this.mCtlSmsBox.TabStop = false;
            this.mCtlSmsBox.Text = "SMS настройка";
            // 
            // mCtlSmsPassVal
            // 
            this.mCtlSmsPassVal.AsciiOnly = true;
            this.mCtlSmsPassVal.Location = new System.Drawing.Point(138, 42);
            this.mCtlSmsPassVal.Mask = "AAAA";
            this.mCtlSmsPassVal.Name = "mCtlSmsPassVal";
            this.mCtlSmsPassVal.Size = new System.Drawing.Size(105, 22);
            this.mCtlSmsPassVal.TabIndex = 36;
            this.mCtlSmsPassVal.Leave += new System.EventHandler(this.mCtlSmsPassVal_Leave);
            // 
            // mCtlSmsPassLbl
            // 
            this.mCtlSmsPassLbl.AutoSize = true;
            this.mCtlSmsPassLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSmsPassLbl.Location = new System.Drawing.Point(6, 45);
            this.mCtlSmsPassLbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSmsPassLbl.Name = "mCtlSmsPassLbl";
            this.mCtlSmsPassLbl.Size = new System.Drawing.Size(57, 17);
            this.mCtlSmsPassLbl.TabIndex = 33;
            this.mCtlSmsPassLbl.Text = "Пароль";
            // 
            // mCtlSmsPhoneLbl
            // 
            this.mCtlSmsPhoneLbl.AutoSize = true;
            this.mCtlSmsPhoneLbl.Location = new System.Drawing.Point(6, 71);
            this.mCtlSmsPhoneLbl.Name = "mCtlSmsPhoneLbl";
            this.mCtlSmsPhoneLbl.Size = new System.Drawing.Size(41, 17);
            this.mCtlSmsPhoneLbl.TabIndex = 32;
            this.mCtlSmsPhoneLbl.Text = "Тел. ";
            // 
            // mCtlSmsPhoneVal
            // 
            this.mCtlSmsPhoneVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
            this.mCtlSmsPhoneVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlSmsPhoneVal.Location = new System.Drawing.Point(53, 68);
            this.mCtlSmsPhoneVal.MaxLength = 100;
            this.mCtlSmsPhoneVal.Name = "mCtlSmsPhoneVal";
            this.mCtlSmsPhoneVal.PlaceHolderText = "любой (пусто)/до 5 (+7... через ',')";
            this.mCtlSmsPhoneVal.Size = new System.Drawing.Size(333, 23);
            this.mCtlSmsPhoneVal.TabIndex = 31;
            this.mCtlSmsPhoneVal.Text = "любой (пусто)/до 5 (+7... через ',')";
            this.mCtlSmsPhoneVal.Value = "";
            this.mCtlSmsPhoneVal.Leave += new System.EventHandler(this.mCtlSmsPhoneVal_Leave);
            // 
            // mCtlSmsLbl
            // 
            this.mCtlSmsLbl.AutoSize = true;
            this.mCtlSmsLbl.Location = new System.Drawing.Point(6, 20);
            this.mCtlSmsLbl.Name = "mCtlSmsLbl";
            this.mCtlSmsLbl.Size = new System.Drawing.Size(100, 17);
            this.mCtlSmsLbl.TabIndex = 24;
            this.mCtlSmsLbl.Text = "SMS-команды";
            // 
            // mCtlSmsVal
            // 
            this.mCtlSmsVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlSmsVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlSmsVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlSmsVal.FormattingEnabled = true;
            this.mCtlSmsVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlSmsVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlSmsVal.Items.AddRange(new object[] {
            "запрещены",
            "разрешены"});
            this.mCtlSmsVal.Location = new System.Drawing.Point(138, 15);
            this.mCtlSmsVal.Name = "mCtlSmsVal";
            this.mCtlSmsVal.Size = new System.Drawing.Size(105, 23);
            this.mCtlSmsVal.TabIndex = 25;
            this.mCtlSmsVal.SelectedIndexChanged += new System.EventHandler(this.mCtlSmsVal_SelectedIndexChanged);
            // 
            // mCtlShedule
            // 
            this.mCtlShedule.Location = new System.Drawing.Point(0, 66);
            this.mCtlShedule.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlShedule.Name = "mCtlShedule";
            this.mCtlShedule.SchTypeChanged = null;
            this.mCtlShedule.Size = new System.Drawing.Size(393, 114);
            this.mCtlShedule.TabIndex = 5;
            // 
            // mCtlComnVal
            // 
            this.mCtlComnVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlComnVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlComnVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlComnVal.FormattingEnabled = true;
            this.mCtlComnVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlComnVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlComnVal.Location = new System.Drawing.Point(138, 37);
            this.mCtlComnVal.Name = "mCtlComnVal";
            this.mCtlComnVal.Size = new System.Drawing.Size(251, 23);
            this.mCtlComnVal.TabIndex = 4;
            this.mCtlComnVal.SelectedIndexChanged += new System.EventHandler(this.mCtlComnVal_SelectedIndexChanged);
            // 
            // BasicSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mCtlSmsBox);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.labelTabName);
            this.Controls.Add(this.mCtlTypeServerPanel);
            this.Controls.Add(this.mCtlDataC);
            this.Controls.Add(this.mCtlDataC2);
            this.Controls.Add(this.mCtlAccountBox);
            this.Controls.Add(this.mCtlTimeShiftBox);
            this.Controls.Add(this.mCtlShedule);
            this.Controls.Add(this.mCtlComnVal);
            this.Controls.Add(this.mCtlComn);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BasicSettings";
            this.Size = new System.Drawing.Size(401, 652);
            this.Resize += new System.EventHandler(this.BasicSettings_Resize);
            this.mCtlTimeShiftBox.ResumeLayout(false);
            this.mCtlTimeShiftBox.PerformLayout();
            this.mCtlAccountBox.ResumeLayout(false);
            this.mCtlAccountBox.PerformLayout();
            this.mCtlDataC2.ResumeLayout(false);
            this.mCtlDataC2.PerformLayout();
            this.mCtlTypeServerPanel.ResumeLayout(false);
            this.mCtlTypeServerPanel.PerformLayout();
            this.mCtlDataC.ResumeLayout(false);
            this.mCtlDataC.PerformLayout();
            this.mCtlSmsBox.ResumeLayout(false);
            this.mCtlSmsBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Custom_UC.ColorComboBox mCtlComnVal;
        private System.Windows.Forms.Label mCtlComn;
        private ScheduleSettings mCtlShedule;
        private System.Windows.Forms.GroupBox mCtlTimeShiftBox;
        private JCS.ToggleSwitch mCtlTimeShiftVal;
        private System.Windows.Forms.Label mCtlTimeShift;
        private System.Windows.Forms.Label mCtlGSMQuality;
        private Custom_UC.ColorComboBox mCtlGSMQualityVal;
        private System.Windows.Forms.GroupBox mCtlAccountBox;
        private System.Windows.Forms.Label mCtlAccountsLabel;
        private System.Windows.Forms.TextBox mCtlAccountsNameVal;
        private System.Windows.Forms.GroupBox mCtlDataC2;
        private IPAddressControlLib.IPAddressControl mCtlGprsAddrIp2;
        private MaskedTextBox.MaskedTextBox mCtlGprsAddrPort2;
        private System.Windows.Forms.Label mCtlGprsAddr2;
        private System.Windows.Forms.Panel mCtlTypeServerPanel;
        private Custom_UC.ColorComboBox mCtlTypeServerVal;
        private System.Windows.Forms.Label mCtlTypeServer;
        private System.Windows.Forms.GroupBox mCtlDataC;
        private System.Windows.Forms.Label mCtlSmsUserPhone;
        private System.Windows.Forms.TextBox mCtlSmsUserPhoneVal;
        private System.Windows.Forms.Label mCtlSmsDcPhone;
        private IPAddressControlLib.IPAddressControl mCtlGprsAddrIp;
        private MaskedTextBox.MaskedTextBox mCtlGprsAddrPort;
        private System.Windows.Forms.TextBox mCtlSmsDcPhoneVal;
        private System.Windows.Forms.Label mCtlGprsAddr;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label labelTabName;
        private System.Windows.Forms.GroupBox mCtlSmsBox;
        private System.Windows.Forms.Label mCtlSmsLbl;
        private Custom_UC.ColorComboBox mCtlSmsVal;
        private System.Windows.Forms.Label mCtlSmsPhoneLbl;
        private PlaceHolderTextBox mCtlSmsPhoneVal;
        private System.Windows.Forms.Label mCtlSmsPassLbl;
        private System.Windows.Forms.MaskedTextBox mCtlSmsPassVal;
    }
}
