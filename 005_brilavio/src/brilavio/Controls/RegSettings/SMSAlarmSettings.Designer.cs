namespace brilavio.Controls.RegSettings
{
    partial class SMSAlarmSettings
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
            this.mCtlSmsAcPhone1Val = new System.Windows.Forms.TextBox();
            this.mCtlSmsAcPhone2Val = new System.Windows.Forms.TextBox();
            this.mCtlSmsAcPhone3Val = new System.Windows.Forms.TextBox();
            this.mCtlSmsAcPhone4Val = new System.Windows.Forms.TextBox();
            this.mCtlAlarmC = new System.Windows.Forms.GroupBox();
            this.mCtlSmsAcCheckSys4 = new System.Windows.Forms.Label();
            this.mCtlSmsAcCheckIn4 = new System.Windows.Forms.Label();
            this.mCtlSmsAc4 = new System.Windows.Forms.Label();
            this.mCtlSmsAcCheckSys3 = new System.Windows.Forms.Label();
            this.mCtlSmsAcCheckIn3 = new System.Windows.Forms.Label();
            this.mCtlSmsAc3 = new System.Windows.Forms.Label();
            this.mCtlSmsAcCheckSys2 = new System.Windows.Forms.Label();
            this.mCtlSmsAcCheckIn2 = new System.Windows.Forms.Label();
            this.mCtlSmsAc2 = new System.Windows.Forms.Label();
            this.mCtlSmsAc1 = new System.Windows.Forms.Label();
            this.mCtlACName = new System.Windows.Forms.Label();
            this.mCtlMsgAcEmail4 = new System.Windows.Forms.Label();
            this.mCtlMsgAcEmail3 = new System.Windows.Forms.Label();
            this.mCtlMsgAcEmail2 = new System.Windows.Forms.Label();
            this.mCtlMsgAcEmail1 = new System.Windows.Forms.Label();
            this.mCtlMsgAcEmail4Val = new System.Windows.Forms.TextBox();
            this.mCtlMsgAcEmail3Val = new System.Windows.Forms.TextBox();
            this.mCtlMsgAcEmail2Val = new System.Windows.Forms.TextBox();
            this.mCtlMsgAcEmail1Val = new System.Windows.Forms.TextBox();
            this.mCtlSmsAcCheckSys1 = new System.Windows.Forms.Label();
            this.mCtlSmsAcCheckIn1 = new System.Windows.Forms.Label();
            this.mCtlSmsAcCheckSys4Val = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAcCheckIn4Val = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAcCheckSys3Val = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAcCheckIn3Val = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAcCheckSys2Val = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAcCheckIn2Val = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAcCheckSys1Val = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAcCheckIn1Val = new System.Windows.Forms.CheckBox();
            this.mCtlSmsAcPhone4 = new System.Windows.Forms.Label();
            this.mCtlSmsAcPhone3 = new System.Windows.Forms.Label();
            this.mCtlSmsAcPhone2 = new System.Windows.Forms.Label();
            this.mCtlSmsAcPhone1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.labelTabName = new System.Windows.Forms.Label();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mCtlAlarmC.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlSmsAcPhone1Val
            // 
            this.mCtlSmsAcPhone1Val.Location = new System.Drawing.Point(56, 60);
            this.mCtlSmsAcPhone1Val.MaxLength = 16;
            this.mCtlSmsAcPhone1Val.Name = "mCtlSmsAcPhone1Val";
            this.mCtlSmsAcPhone1Val.Size = new System.Drawing.Size(189, 20);
            this.mCtlSmsAcPhone1Val.TabIndex = 10;
            this.mCtlSmsAcPhone1Val.Leave += new System.EventHandler(this.mCtlSmsAcPhoneNVal_Leave);
            // 
            // mCtlSmsAcPhone2Val
            // 
            this.mCtlSmsAcPhone2Val.Location = new System.Drawing.Point(56, 175);
            this.mCtlSmsAcPhone2Val.MaxLength = 32;
            this.mCtlSmsAcPhone2Val.Name = "mCtlSmsAcPhone2Val";
            this.mCtlSmsAcPhone2Val.Size = new System.Drawing.Size(189, 20);
            this.mCtlSmsAcPhone2Val.TabIndex = 13;
            this.mCtlSmsAcPhone2Val.Leave += new System.EventHandler(this.mCtlSmsAcPhoneNVal_Leave);
            // 
            // mCtlSmsAcPhone3Val
            // 
            this.mCtlSmsAcPhone3Val.Location = new System.Drawing.Point(56, 291);
            this.mCtlSmsAcPhone3Val.MaxLength = 16;
            this.mCtlSmsAcPhone3Val.Name = "mCtlSmsAcPhone3Val";
            this.mCtlSmsAcPhone3Val.Size = new System.Drawing.Size(189, 20);
            this.mCtlSmsAcPhone3Val.TabIndex = 16;
            this.mCtlSmsAcPhone3Val.Leave += new System.EventHandler(this.mCtlSmsAcPhoneNVal_Leave);
            // 
            // mCtlSmsAcPhone4Val
            // 
            this.mCtlSmsAcPhone4Val.Location = new System.Drawing.Point(56, 411);
            this.mCtlSmsAcPhone4Val.MaxLength = 32;
            this.mCtlSmsAcPhone4Val.Name = "mCtlSmsAcPhone4Val";
            this.mCtlSmsAcPhone4Val.Size = new System.Drawing.Size(189, 20);
            this.mCtlSmsAcPhone4Val.TabIndex = 19;
            this.mCtlSmsAcPhone4Val.Leave += new System.EventHandler(this.mCtlSmsAcPhoneNVal_Leave);
            // 
            // mCtlAlarmC
            // 
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckSys4);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckIn4);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAc4);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckSys3);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckIn3);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAc3);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckSys2);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckIn2);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAc2);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAc1);
            this.mCtlAlarmC.Controls.Add(this.mCtlACName);
            this.mCtlAlarmC.Controls.Add(this.mCtlMsgAcEmail4);
            this.mCtlAlarmC.Controls.Add(this.mCtlMsgAcEmail3);
            this.mCtlAlarmC.Controls.Add(this.mCtlMsgAcEmail2);
            this.mCtlAlarmC.Controls.Add(this.mCtlMsgAcEmail1);
            this.mCtlAlarmC.Controls.Add(this.mCtlMsgAcEmail4Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlMsgAcEmail3Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlMsgAcEmail2Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlMsgAcEmail1Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckSys1);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckIn1);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckSys4Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckIn4Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckSys3Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckIn3Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckSys2Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckIn2Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckSys1Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcCheckIn1Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcPhone4);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcPhone3);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcPhone2);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcPhone1);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcPhone1Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcPhone2Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcPhone4Val);
            this.mCtlAlarmC.Controls.Add(this.mCtlSmsAcPhone3Val);
            this.mCtlAlarmC.Location = new System.Drawing.Point(0, 30);
            this.mCtlAlarmC.Name = "mCtlAlarmC";
            this.mCtlAlarmC.Size = new System.Drawing.Size(302, 510);
            this.mCtlAlarmC.TabIndex = 0;
            this.mCtlAlarmC.TabStop = false;
            // 
            // mCtlSmsAcCheckSys4
            // 
            this.mCtlSmsAcCheckSys4.AutoSize = true;
            this.mCtlSmsAcCheckSys4.Location = new System.Drawing.Point(31, 486);
            this.mCtlSmsAcCheckSys4.Name = "mCtlSmsAcCheckSys4";
            this.mCtlSmsAcCheckSys4.Size = new System.Drawing.Size(173, 13);
            this.mCtlSmsAcCheckSys4.TabIndex = 52;
            this.mCtlSmsAcCheckSys4.Text = "Системные (ввод конфигурации)";
            // 
            // mCtlSmsAcCheckIn4
            // 
            this.mCtlSmsAcCheckIn4.AutoSize = true;
            this.mCtlSmsAcCheckIn4.Location = new System.Drawing.Point(31, 464);
            this.mCtlSmsAcCheckIn4.Name = "mCtlSmsAcCheckIn4";
            this.mCtlSmsAcCheckIn4.Size = new System.Drawing.Size(198, 13);
            this.mCtlSmsAcCheckIn4.TabIndex = 51;
            this.mCtlSmsAcCheckIn4.Text = "Входы (D,CT,A, питание внеш./внутр.)";
            // 
            // mCtlSmsAc4
            // 
            this.mCtlSmsAc4.AutoSize = true;
            this.mCtlSmsAc4.Location = new System.Drawing.Point(94, 391);
            this.mCtlSmsAc4.Name = "mCtlSmsAc4";
            this.mCtlSmsAc4.Size = new System.Drawing.Size(89, 13);
            this.mCtlSmsAc4.TabIndex = 50;
            this.mCtlSmsAc4.Text = "Пользователь 4";
            // 
            // mCtlSmsAcCheckSys3
            // 
            this.mCtlSmsAcCheckSys3.AutoSize = true;
            this.mCtlSmsAcCheckSys3.Location = new System.Drawing.Point(31, 366);
            this.mCtlSmsAcCheckSys3.Name = "mCtlSmsAcCheckSys3";
            this.mCtlSmsAcCheckSys3.Size = new System.Drawing.Size(173, 13);
            this.mCtlSmsAcCheckSys3.TabIndex = 49;
            this.mCtlSmsAcCheckSys3.Text = "Системные (ввод конфигурации)";
            // 
            // mCtlSmsAcCheckIn3
            // 
            this.mCtlSmsAcCheckIn3.AutoSize = true;
            this.mCtlSmsAcCheckIn3.Location = new System.Drawing.Point(31, 343);
            this.mCtlSmsAcCheckIn3.Name = "mCtlSmsAcCheckIn3";
            this.mCtlSmsAcCheckIn3.Size = new System.Drawing.Size(198, 13);
            this.mCtlSmsAcCheckIn3.TabIndex = 48;
            this.mCtlSmsAcCheckIn3.Text = "Входы (D,CT,A, питание внеш./внутр.)";
            // 
            // mCtlSmsAc3
            // 
            this.mCtlSmsAc3.AutoSize = true;
            this.mCtlSmsAc3.Location = new System.Drawing.Point(94, 271);
            this.mCtlSmsAc3.Name = "mCtlSmsAc3";
            this.mCtlSmsAc3.Size = new System.Drawing.Size(89, 13);
            this.mCtlSmsAc3.TabIndex = 47;
            this.mCtlSmsAc3.Text = "Пользователь 3";
            // 
            // mCtlSmsAcCheckSys2
            // 
            this.mCtlSmsAcCheckSys2.AutoSize = true;
            this.mCtlSmsAcCheckSys2.Location = new System.Drawing.Point(31, 248);
            this.mCtlSmsAcCheckSys2.Name = "mCtlSmsAcCheckSys2";
            this.mCtlSmsAcCheckSys2.Size = new System.Drawing.Size(173, 13);
            this.mCtlSmsAcCheckSys2.TabIndex = 46;
            this.mCtlSmsAcCheckSys2.Text = "Системные (ввод конфигурации)";
            // 
            // mCtlSmsAcCheckIn2
            // 
            this.mCtlSmsAcCheckIn2.AutoSize = true;
            this.mCtlSmsAcCheckIn2.Location = new System.Drawing.Point(31, 226);
            this.mCtlSmsAcCheckIn2.Name = "mCtlSmsAcCheckIn2";
            this.mCtlSmsAcCheckIn2.Size = new System.Drawing.Size(198, 13);
            this.mCtlSmsAcCheckIn2.TabIndex = 45;
            this.mCtlSmsAcCheckIn2.Text = "Входы (D,CT,A, питание внеш./внутр.)\r\n";
            // 
            // mCtlSmsAc2
            // 
            this.mCtlSmsAc2.AutoSize = true;
            this.mCtlSmsAc2.Location = new System.Drawing.Point(94, 155);
            this.mCtlSmsAc2.Name = "mCtlSmsAc2";
            this.mCtlSmsAc2.Size = new System.Drawing.Size(89, 13);
            this.mCtlSmsAc2.TabIndex = 44;
            this.mCtlSmsAc2.Text = "Пользователь 2";
            // 
            // mCtlSmsAc1
            // 
            this.mCtlSmsAc1.AutoSize = true;
            this.mCtlSmsAc1.Location = new System.Drawing.Point(94, 40);
            this.mCtlSmsAc1.Name = "mCtlSmsAc1";
            this.mCtlSmsAc1.Size = new System.Drawing.Size(89, 13);
            this.mCtlSmsAc1.TabIndex = 43;
            this.mCtlSmsAc1.Text = "Пользователь 1";
            // 
            // mCtlACName
            // 
            this.mCtlACName.AutoSize = true;
            this.mCtlACName.Location = new System.Drawing.Point(4, 0);
            this.mCtlACName.Name = "mCtlACName";
            this.mCtlACName.Size = new System.Drawing.Size(130, 26);
            this.mCtlACName.TabIndex = 42;
            this.mCtlACName.Text = "Отправка аварийных \r\nсообщений (SMS, E-mail)";
            // 
            // mCtlMsgAcEmail4
            // 
            this.mCtlMsgAcEmail4.AutoSize = true;
            this.mCtlMsgAcEmail4.Location = new System.Drawing.Point(7, 438);
            this.mCtlMsgAcEmail4.Name = "mCtlMsgAcEmail4";
            this.mCtlMsgAcEmail4.Size = new System.Drawing.Size(35, 13);
            this.mCtlMsgAcEmail4.TabIndex = 41;
            this.mCtlMsgAcEmail4.Text = "E-mail";
            // 
            // mCtlMsgAcEmail3
            // 
            this.mCtlMsgAcEmail3.AutoSize = true;
            this.mCtlMsgAcEmail3.Location = new System.Drawing.Point(7, 318);
            this.mCtlMsgAcEmail3.Name = "mCtlMsgAcEmail3";
            this.mCtlMsgAcEmail3.Size = new System.Drawing.Size(35, 13);
            this.mCtlMsgAcEmail3.TabIndex = 40;
            this.mCtlMsgAcEmail3.Text = "E-mail";
            // 
            // mCtlMsgAcEmail2
            // 
            this.mCtlMsgAcEmail2.AutoSize = true;
            this.mCtlMsgAcEmail2.Location = new System.Drawing.Point(7, 202);
            this.mCtlMsgAcEmail2.Name = "mCtlMsgAcEmail2";
            this.mCtlMsgAcEmail2.Size = new System.Drawing.Size(35, 13);
            this.mCtlMsgAcEmail2.TabIndex = 39;
            this.mCtlMsgAcEmail2.Text = "E-mail";
            // 
            // mCtlMsgAcEmail1
            // 
            this.mCtlMsgAcEmail1.AutoSize = true;
            this.mCtlMsgAcEmail1.Location = new System.Drawing.Point(7, 87);
            this.mCtlMsgAcEmail1.Name = "mCtlMsgAcEmail1";
            this.mCtlMsgAcEmail1.Size = new System.Drawing.Size(35, 13);
            this.mCtlMsgAcEmail1.TabIndex = 38;
            this.mCtlMsgAcEmail1.Text = "E-mail";
            // 
            // mCtlMsgAcEmail4Val
            // 
            this.mCtlMsgAcEmail4Val.BackColor = System.Drawing.Color.Azure;
            this.mCtlMsgAcEmail4Val.Location = new System.Drawing.Point(56, 435);
            this.mCtlMsgAcEmail4Val.MaxLength = 128;
            this.mCtlMsgAcEmail4Val.Name = "mCtlMsgAcEmail4Val";
            this.mCtlMsgAcEmail4Val.Size = new System.Drawing.Size(189, 20);
            this.mCtlMsgAcEmail4Val.TabIndex = 37;
            this.mCtlMsgAcEmail4Val.Leave += new System.EventHandler(this.mCtlMsgAcEmailNVal_Leave);
            // 
            // mCtlMsgAcEmail3Val
            // 
            this.mCtlMsgAcEmail3Val.BackColor = System.Drawing.Color.Azure;
            this.mCtlMsgAcEmail3Val.Location = new System.Drawing.Point(56, 315);
            this.mCtlMsgAcEmail3Val.MaxLength = 128;
            this.mCtlMsgAcEmail3Val.Name = "mCtlMsgAcEmail3Val";
            this.mCtlMsgAcEmail3Val.Size = new System.Drawing.Size(189, 20);
            this.mCtlMsgAcEmail3Val.TabIndex = 35;
            this.mCtlMsgAcEmail3Val.Leave += new System.EventHandler(this.mCtlMsgAcEmailNVal_Leave);
            // 
            // mCtlMsgAcEmail2Val
            // 
            this.mCtlMsgAcEmail2Val.BackColor = System.Drawing.Color.Azure;
            this.mCtlMsgAcEmail2Val.Location = new System.Drawing.Point(56, 199);
            this.mCtlMsgAcEmail2Val.MaxLength = 128;
            this.mCtlMsgAcEmail2Val.Name = "mCtlMsgAcEmail2Val";
            this.mCtlMsgAcEmail2Val.Size = new System.Drawing.Size(189, 20);
            this.mCtlMsgAcEmail2Val.TabIndex = 33;
            this.mCtlMsgAcEmail2Val.Leave += new System.EventHandler(this.mCtlMsgAcEmailNVal_Leave);
            // 
            // mCtlMsgAcEmail1Val
            // 
            this.mCtlMsgAcEmail1Val.BackColor = System.Drawing.Color.Azure;
            this.mCtlMsgAcEmail1Val.Location = new System.Drawing.Point(56, 84);
            this.mCtlMsgAcEmail1Val.MaxLength = 128;
            this.mCtlMsgAcEmail1Val.Name = "mCtlMsgAcEmail1Val";
            this.mCtlMsgAcEmail1Val.Size = new System.Drawing.Size(189, 20);
            this.mCtlMsgAcEmail1Val.TabIndex = 31;
            this.mCtlMsgAcEmail1Val.Leave += new System.EventHandler(this.mCtlMsgAcEmailNVal_Leave);
            // 
            // mCtlSmsAcCheckSys1
            // 
            this.mCtlSmsAcCheckSys1.AutoSize = true;
            this.mCtlSmsAcCheckSys1.Location = new System.Drawing.Point(31, 131);
            this.mCtlSmsAcCheckSys1.Name = "mCtlSmsAcCheckSys1";
            this.mCtlSmsAcCheckSys1.Size = new System.Drawing.Size(173, 13);
            this.mCtlSmsAcCheckSys1.TabIndex = 29;
            this.mCtlSmsAcCheckSys1.Text = "Системные (ввод конфигурации)";
            // 
            // mCtlSmsAcCheckIn1
            // 
            this.mCtlSmsAcCheckIn1.AutoSize = true;
            this.mCtlSmsAcCheckIn1.Location = new System.Drawing.Point(31, 110);
            this.mCtlSmsAcCheckIn1.Name = "mCtlSmsAcCheckIn1";
            this.mCtlSmsAcCheckIn1.Size = new System.Drawing.Size(198, 13);
            this.mCtlSmsAcCheckIn1.TabIndex = 28;
            this.mCtlSmsAcCheckIn1.Text = "Входы (D,CT,A, питание внеш./внутр.)";
            // 
            // mCtlSmsAcCheckSys4Val
            // 
            this.mCtlSmsAcCheckSys4Val.AutoSize = true;
            this.mCtlSmsAcCheckSys4Val.Location = new System.Drawing.Point(10, 486);
            this.mCtlSmsAcCheckSys4Val.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSmsAcCheckSys4Val.Name = "mCtlSmsAcCheckSys4Val";
            this.mCtlSmsAcCheckSys4Val.Size = new System.Drawing.Size(15, 14);
            this.mCtlSmsAcCheckSys4Val.TabIndex = 27;
            this.mCtlSmsAcCheckSys4Val.UseVisualStyleBackColor = true;
            this.mCtlSmsAcCheckSys4Val.CheckedChanged += new System.EventHandler(this.mCtlSmsAcCheckIn1_CheckedChanged);
            // 
            // mCtlSmsAcCheckIn4Val
            // 
            this.mCtlSmsAcCheckIn4Val.AutoSize = true;
            this.mCtlSmsAcCheckIn4Val.Location = new System.Drawing.Point(10, 464);
            this.mCtlSmsAcCheckIn4Val.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSmsAcCheckIn4Val.Name = "mCtlSmsAcCheckIn4Val";
            this.mCtlSmsAcCheckIn4Val.Size = new System.Drawing.Size(15, 14);
            this.mCtlSmsAcCheckIn4Val.TabIndex = 26;
            this.mCtlSmsAcCheckIn4Val.UseVisualStyleBackColor = true;
            this.mCtlSmsAcCheckIn4Val.CheckedChanged += new System.EventHandler(this.mCtlSmsAcCheckIn1_CheckedChanged);
            // 
            // mCtlSmsAcCheckSys3Val
            // 
            this.mCtlSmsAcCheckSys3Val.AutoSize = true;
            this.mCtlSmsAcCheckSys3Val.Location = new System.Drawing.Point(10, 366);
            this.mCtlSmsAcCheckSys3Val.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSmsAcCheckSys3Val.Name = "mCtlSmsAcCheckSys3Val";
            this.mCtlSmsAcCheckSys3Val.Size = new System.Drawing.Size(15, 14);
            this.mCtlSmsAcCheckSys3Val.TabIndex = 25;
            this.mCtlSmsAcCheckSys3Val.UseVisualStyleBackColor = true;
            this.mCtlSmsAcCheckSys3Val.CheckedChanged += new System.EventHandler(this.mCtlSmsAcCheckIn1_CheckedChanged);
            // 
            // mCtlSmsAcCheckIn3Val
            // 
            this.mCtlSmsAcCheckIn3Val.AutoSize = true;
            this.mCtlSmsAcCheckIn3Val.Location = new System.Drawing.Point(10, 343);
            this.mCtlSmsAcCheckIn3Val.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSmsAcCheckIn3Val.Name = "mCtlSmsAcCheckIn3Val";
            this.mCtlSmsAcCheckIn3Val.Size = new System.Drawing.Size(15, 14);
            this.mCtlSmsAcCheckIn3Val.TabIndex = 24;
            this.mCtlSmsAcCheckIn3Val.UseVisualStyleBackColor = true;
            this.mCtlSmsAcCheckIn3Val.CheckedChanged += new System.EventHandler(this.mCtlSmsAcCheckIn1_CheckedChanged);
            // 
            // mCtlSmsAcCheckSys2Val
            // 
            this.mCtlSmsAcCheckSys2Val.AutoSize = true;
            this.mCtlSmsAcCheckSys2Val.Location = new System.Drawing.Point(10, 248);
            this.mCtlSmsAcCheckSys2Val.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSmsAcCheckSys2Val.Name = "mCtlSmsAcCheckSys2Val";
            this.mCtlSmsAcCheckSys2Val.Size = new System.Drawing.Size(15, 14);
            this.mCtlSmsAcCheckSys2Val.TabIndex = 23;
            this.mCtlSmsAcCheckSys2Val.UseVisualStyleBackColor = true;
            this.mCtlSmsAcCheckSys2Val.CheckedChanged += new System.EventHandler(this.mCtlSmsAcCheckIn1_CheckedChanged);
            // 
            // mCtlSmsAcCheckIn2Val
            // 
            this.mCtlSmsAcCheckIn2Val.AutoSize = true;
            this.mCtlSmsAcCheckIn2Val.Location = new System.Drawing.Point(10, 226);
            this.mCtlSmsAcCheckIn2Val.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSmsAcCheckIn2Val.Name = "mCtlSmsAcCheckIn2Val";
            this.mCtlSmsAcCheckIn2Val.Size = new System.Drawing.Size(15, 14);
            this.mCtlSmsAcCheckIn2Val.TabIndex = 22;
            this.mCtlSmsAcCheckIn2Val.UseVisualStyleBackColor = true;
            this.mCtlSmsAcCheckIn2Val.CheckedChanged += new System.EventHandler(this.mCtlSmsAcCheckIn1_CheckedChanged);
            // 
            // mCtlSmsAcCheckSys1Val
            // 
            this.mCtlSmsAcCheckSys1Val.AutoSize = true;
            this.mCtlSmsAcCheckSys1Val.Location = new System.Drawing.Point(10, 131);
            this.mCtlSmsAcCheckSys1Val.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSmsAcCheckSys1Val.Name = "mCtlSmsAcCheckSys1Val";
            this.mCtlSmsAcCheckSys1Val.Size = new System.Drawing.Size(15, 14);
            this.mCtlSmsAcCheckSys1Val.TabIndex = 21;
            this.mCtlSmsAcCheckSys1Val.UseVisualStyleBackColor = true;
            this.mCtlSmsAcCheckSys1Val.CheckedChanged += new System.EventHandler(this.mCtlSmsAcCheckIn1_CheckedChanged);
            // 
            // mCtlSmsAcCheckIn1Val
            // 
            this.mCtlSmsAcCheckIn1Val.AutoSize = true;
            this.mCtlSmsAcCheckIn1Val.Location = new System.Drawing.Point(10, 110);
            this.mCtlSmsAcCheckIn1Val.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSmsAcCheckIn1Val.Name = "mCtlSmsAcCheckIn1Val";
            this.mCtlSmsAcCheckIn1Val.Size = new System.Drawing.Size(15, 14);
            this.mCtlSmsAcCheckIn1Val.TabIndex = 20;
            this.mCtlSmsAcCheckIn1Val.UseVisualStyleBackColor = true;
            this.mCtlSmsAcCheckIn1Val.CheckedChanged += new System.EventHandler(this.mCtlSmsAcCheckIn1_CheckedChanged);
            // 
            // mCtlSmsAcPhone4
            // 
            this.mCtlSmsAcPhone4.AutoSize = true;
            this.mCtlSmsAcPhone4.Location = new System.Drawing.Point(4, 414);
            this.mCtlSmsAcPhone4.Name = "mCtlSmsAcPhone4";
            this.mCtlSmsAcPhone4.Size = new System.Drawing.Size(29, 13);
            this.mCtlSmsAcPhone4.TabIndex = 0;
            this.mCtlSmsAcPhone4.Text = "Тел.";
            // 
            // mCtlSmsAcPhone3
            // 
            this.mCtlSmsAcPhone3.AutoSize = true;
            this.mCtlSmsAcPhone3.Location = new System.Drawing.Point(4, 294);
            this.mCtlSmsAcPhone3.Name = "mCtlSmsAcPhone3";
            this.mCtlSmsAcPhone3.Size = new System.Drawing.Size(29, 13);
            this.mCtlSmsAcPhone3.TabIndex = 0;
            this.mCtlSmsAcPhone3.Text = "Тел.";
            // 
            // mCtlSmsAcPhone2
            // 
            this.mCtlSmsAcPhone2.AutoSize = true;
            this.mCtlSmsAcPhone2.Location = new System.Drawing.Point(4, 178);
            this.mCtlSmsAcPhone2.Name = "mCtlSmsAcPhone2";
            this.mCtlSmsAcPhone2.Size = new System.Drawing.Size(29, 13);
            this.mCtlSmsAcPhone2.TabIndex = 0;
            this.mCtlSmsAcPhone2.Text = "Тел.";
            // 
            // mCtlSmsAcPhone1
            // 
            this.mCtlSmsAcPhone1.AutoSize = true;
            this.mCtlSmsAcPhone1.Location = new System.Drawing.Point(4, 63);
            this.mCtlSmsAcPhone1.Name = "mCtlSmsAcPhone1";
            this.mCtlSmsAcPhone1.Size = new System.Drawing.Size(29, 13);
            this.mCtlSmsAcPhone1.TabIndex = 0;
            this.mCtlSmsAcPhone1.Text = "Тел.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.labelTabName);
            this.panel1.Controls.Add(this.mCtlAlarmC);
            this.panel1.Location = new System.Drawing.Point(3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(302, 570);
            this.panel1.TabIndex = 3;
            // 
            // btnHelp
            // 
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHelp.Location = new System.Drawing.Point(218, 2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(81, 25);
            this.btnHelp.TabIndex = 41;
            this.btnHelp.Text = "Справка";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // labelTabName
            // 
            this.labelTabName.AutoSize = true;
            this.labelTabName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelTabName.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.labelTabName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTabName.Location = new System.Drawing.Point(7, 6);
            this.labelTabName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTabName.Name = "labelTabName";
            this.labelTabName.Size = new System.Drawing.Size(158, 13);
            this.labelTabName.TabIndex = 40;
            this.labelTabName.Text = "Уведомления SMS/E-mail";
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
            // SMSAlarmSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Name = "SMSAlarmSettings";
            this.Size = new System.Drawing.Size(313, 570);
            this.mCtlAlarmC.ResumeLayout(false);
            this.mCtlAlarmC.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label mCtlSimSlot;
        private System.Windows.Forms.TextBox mCtlSmsAcPhone1Val;
        private System.Windows.Forms.TextBox mCtlSmsAcPhone2Val;
        private System.Windows.Forms.TextBox mCtlSmsAcPhone3Val;
        private System.Windows.Forms.TextBox mCtlSmsAcPhone4Val;
        private System.Windows.Forms.GroupBox mCtlAlarmC;
        private System.Windows.Forms.Label mCtlSmsAcPhone4;
        private System.Windows.Forms.Label mCtlSmsAcPhone3;
        private System.Windows.Forms.Label mCtlSmsAcPhone2;
        private System.Windows.Forms.Label mCtlSmsAcPhone1;
        private System.Windows.Forms.Panel panel1;
        private Custom_UC.ColorComboBox mCtlTtChShProtocol;
        private System.Windows.Forms.Label mCtlTtChShProtocolLbl;
        private System.Windows.Forms.Label mCtlTtChShTimeoutLbl;
        private System.Windows.Forms.Label mCtlTtChIpAddrLbl;
        private IPAddressControlLib.IPAddressControl mCtlTtChIp;
        private System.Windows.Forms.CheckBox mCtlSmsAcCheckIn1Val;
        private System.Windows.Forms.CheckBox mCtlSmsAcCheckSys1Val;
        private System.Windows.Forms.CheckBox mCtlSmsAcCheckSys4Val;
        private System.Windows.Forms.CheckBox mCtlSmsAcCheckIn4Val;
        private System.Windows.Forms.CheckBox mCtlSmsAcCheckSys3Val;
        private System.Windows.Forms.CheckBox mCtlSmsAcCheckIn3Val;
        private System.Windows.Forms.CheckBox mCtlSmsAcCheckSys2Val;
        private System.Windows.Forms.CheckBox mCtlSmsAcCheckIn2Val;
        private System.Windows.Forms.Label mCtlSmsAcCheckSys1;
        private System.Windows.Forms.Label mCtlSmsAcCheckIn1;
        private System.Windows.Forms.ToolTip mCtlToolTip;
        private System.Windows.Forms.TextBox mCtlMsgAcEmail1Val;
        private System.Windows.Forms.TextBox mCtlMsgAcEmail4Val;
        private System.Windows.Forms.TextBox mCtlMsgAcEmail3Val;
        private System.Windows.Forms.TextBox mCtlMsgAcEmail2Val;
        private System.Windows.Forms.Label mCtlMsgAcEmail4;
        private System.Windows.Forms.Label mCtlMsgAcEmail3;
        private System.Windows.Forms.Label mCtlMsgAcEmail2;
        private System.Windows.Forms.Label mCtlMsgAcEmail1;
        private System.Windows.Forms.Label mCtlACName;
        private System.Windows.Forms.Label mCtlSmsAc1;
        private System.Windows.Forms.Label mCtlSmsAcCheckSys2;
        private System.Windows.Forms.Label mCtlSmsAcCheckIn2;
        private System.Windows.Forms.Label mCtlSmsAc2;
        private System.Windows.Forms.Label mCtlSmsAcCheckSys4;
        private System.Windows.Forms.Label mCtlSmsAcCheckIn4;
        private System.Windows.Forms.Label mCtlSmsAc4;
        private System.Windows.Forms.Label mCtlSmsAcCheckSys3;
        private System.Windows.Forms.Label mCtlSmsAcCheckIn3;
        private System.Windows.Forms.Label mCtlSmsAc3;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label labelTabName;
    }
}
