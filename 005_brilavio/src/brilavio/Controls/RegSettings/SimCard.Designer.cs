namespace brilavio.Controls.RegSettings
{
    partial class SimCard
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.mCtlSimPin = new System.Windows.Forms.Label();
            this.mCtlSimPinVal = new MaskedTextBox.MaskedTextBox();
            this.mCtlSimPhone = new System.Windows.Forms.Label();
            this.mCtlGprsApn = new System.Windows.Forms.Label();
            this.mCtlGprsApnLogin = new System.Windows.Forms.Label();
            this.mCtlGprsApnPass = new System.Windows.Forms.Label();
            this.mCtlSimNum = new System.Windows.Forms.Label();
            this.mCtlGprsApnPassVal = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlGprsApnLoginVal = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlGprsApnVal = new brilavio.Controls.PlaceHolderTextBox();
            this.mCtlSimPhoneVal = new brilavio.Controls.PlaceHolderTextBox();
            this.SuspendLayout();
            // 
            // mCtlSimPin
            // 
            this.mCtlSimPin.AutoSize = true;
            this.mCtlSimPin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSimPin.Location = new System.Drawing.Point(0, 4);
            this.mCtlSimPin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSimPin.Name = "mCtlSimPin";
            this.mCtlSimPin.Size = new System.Drawing.Size(30, 17);
            this.mCtlSimPin.TabIndex = 0;
            this.mCtlSimPin.Text = "PIN";
            // 
            // mCtlSimPinVal
            // 
            this.mCtlSimPinVal.BackColor = System.Drawing.Color.LightGray;
            this.mCtlSimPinVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCtlSimPinVal.Fractional = ((uint)(0u));
            this.mCtlSimPinVal.Integral = ((uint)(4u));
            this.mCtlSimPinVal.Location = new System.Drawing.Point(99, 2);
            this.mCtlSimPinVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSimPinVal.Masked = MaskedTextBox.Mask.Integer;
            this.mCtlSimPinVal.Max = 9999F;
            this.mCtlSimPinVal.MaxLength = 4;
            this.mCtlSimPinVal.Min = 0F;
            this.mCtlSimPinVal.Name = "mCtlSimPinVal";
            this.mCtlSimPinVal.Negative = false;
            this.mCtlSimPinVal.Size = new System.Drawing.Size(47, 22);
            this.mCtlSimPinVal.TabIndex = 1;
            this.mCtlSimPinVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // mCtlSimPhone
            // 
            this.mCtlSimPhone.AutoSize = true;
            this.mCtlSimPhone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSimPhone.Location = new System.Drawing.Point(0, 32);
            this.mCtlSimPhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSimPhone.Name = "mCtlSimPhone";
            this.mCtlSimPhone.Size = new System.Drawing.Size(68, 17);
            this.mCtlSimPhone.TabIndex = 0;
            this.mCtlSimPhone.Text = "Телефон";
            // 
            // mCtlGprsApn
            // 
            this.mCtlGprsApn.AutoSize = true;
            this.mCtlGprsApn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlGprsApn.Location = new System.Drawing.Point(0, 60);
            this.mCtlGprsApn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlGprsApn.Name = "mCtlGprsApn";
            this.mCtlGprsApn.Size = new System.Drawing.Size(36, 17);
            this.mCtlGprsApn.TabIndex = 0;
            this.mCtlGprsApn.Text = "APN";
            // 
            // mCtlGprsApnLogin
            // 
            this.mCtlGprsApnLogin.AutoSize = true;
            this.mCtlGprsApnLogin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlGprsApnLogin.Location = new System.Drawing.Point(0, 85);
            this.mCtlGprsApnLogin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlGprsApnLogin.Name = "mCtlGprsApnLogin";
            this.mCtlGprsApnLogin.Size = new System.Drawing.Size(47, 17);
            this.mCtlGprsApnLogin.TabIndex = 0;
            this.mCtlGprsApnLogin.Text = "Логин";
            // 
            // mCtlGprsApnPass
            // 
            this.mCtlGprsApnPass.AutoSize = true;
            this.mCtlGprsApnPass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlGprsApnPass.Location = new System.Drawing.Point(0, 110);
            this.mCtlGprsApnPass.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlGprsApnPass.Name = "mCtlGprsApnPass";
            this.mCtlGprsApnPass.Size = new System.Drawing.Size(57, 17);
            this.mCtlGprsApnPass.TabIndex = 0;
            this.mCtlGprsApnPass.Text = "Пароль";
            // 
            // mCtlSimNum
            // 
            this.mCtlSimNum.AutoSize = true;
            this.mCtlSimNum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSimNum.Location = new System.Drawing.Point(172, 4);
            this.mCtlSimNum.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSimNum.Name = "mCtlSimNum";
            this.mCtlSimNum.Size = new System.Drawing.Size(53, 17);
            this.mCtlSimNum.TabIndex = 9;
            this.mCtlSimNum.Text = "SIM #N";
            // 
            // mCtlGprsApnPassVal
            // 
            this.mCtlGprsApnPassVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlGprsApnPassVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlGprsApnPassVal.Location = new System.Drawing.Point(99, 107);
            this.mCtlGprsApnPassVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlGprsApnPassVal.MaxLength = 32;
            this.mCtlGprsApnPassVal.Name = "mCtlGprsApnPassVal";
            this.mCtlGprsApnPassVal.PlaceHolderText = "не обязательно ";
            this.mCtlGprsApnPassVal.Size = new System.Drawing.Size(145, 22);
            this.mCtlGprsApnPassVal.TabIndex = 7;
            this.mCtlGprsApnPassVal.Text = "не обязательно ";
            this.mCtlGprsApnPassVal.Value = "";
            this.mCtlGprsApnPassVal.Leave += new System.EventHandler(this.mCtlGprsApnPassVal_Leave);
            // 
            // mCtlGprsApnLoginVal
            // 
            this.mCtlGprsApnLoginVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlGprsApnLoginVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlGprsApnLoginVal.Location = new System.Drawing.Point(99, 82);
            this.mCtlGprsApnLoginVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlGprsApnLoginVal.MaxLength = 32;
            this.mCtlGprsApnLoginVal.Name = "mCtlGprsApnLoginVal";
            this.mCtlGprsApnLoginVal.PlaceHolderText = "не обязательно ";
            this.mCtlGprsApnLoginVal.Size = new System.Drawing.Size(145, 22);
            this.mCtlGprsApnLoginVal.TabIndex = 6;
            this.mCtlGprsApnLoginVal.Text = "не обязательно ";
            this.mCtlGprsApnLoginVal.Value = "";
            this.mCtlGprsApnLoginVal.Leave += new System.EventHandler(this.mCtlGprsApnLoginVal_Leave);
            // 
            // mCtlGprsApnVal
            // 
            this.mCtlGprsApnVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlGprsApnVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlGprsApnVal.Location = new System.Drawing.Point(99, 57);
            this.mCtlGprsApnVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlGprsApnVal.MaxLength = 32;
            this.mCtlGprsApnVal.Name = "mCtlGprsApnVal";
            this.mCtlGprsApnVal.PlaceHolderText = "Auto";
            this.mCtlGprsApnVal.Size = new System.Drawing.Size(145, 22);
            this.mCtlGprsApnVal.TabIndex = 3;
            this.mCtlGprsApnVal.Text = "Auto";
            this.mCtlGprsApnVal.Value = "";
            this.mCtlGprsApnVal.Leave += new System.EventHandler(this.mCtlGprsApnVal_Leave);
            // 
            // mCtlSimPhoneVal
            // 
            this.mCtlSimPhoneVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            this.mCtlSimPhoneVal.ForeColor = System.Drawing.Color.Gray;
            this.mCtlSimPhoneVal.Location = new System.Drawing.Point(99, 29);
            this.mCtlSimPhoneVal.Margin = new System.Windows.Forms.Padding(4);
            this.mCtlSimPhoneVal.MaxLength = 32;
            this.mCtlSimPhoneVal.Name = "mCtlSimPhoneVal";
            this.mCtlSimPhoneVal.PlaceHolderText = "укажите при работе с двумя SIM";
            this.mCtlSimPhoneVal.Size = new System.Drawing.Size(145, 22);
            this.mCtlSimPhoneVal.TabIndex = 10;
            this.mCtlSimPhoneVal.Text = "укажите при работе с двумя SIM";
            this.mCtlSimPhoneVal.Value = "";
            // 
            // SimCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mCtlSimPhoneVal);
            this.Controls.Add(this.mCtlSimNum);
            this.Controls.Add(this.mCtlGprsApnPassVal);
            this.Controls.Add(this.mCtlGprsApnLoginVal);
            this.Controls.Add(this.mCtlSimPin);
            this.Controls.Add(this.mCtlSimPinVal);
            this.Controls.Add(this.mCtlSimPhone);
            this.Controls.Add(this.mCtlGprsApn);
            this.Controls.Add(this.mCtlGprsApnVal);
            this.Controls.Add(this.mCtlGprsApnLogin);
            this.Controls.Add(this.mCtlGprsApnPass);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SimCard";
            this.Size = new System.Drawing.Size(253, 131);
            this.Resize += new System.EventHandler(this.SimCard_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mCtlSimPin;
        private MaskedTextBox.MaskedTextBox mCtlSimPinVal;
        private System.Windows.Forms.Label mCtlSimPhone;
        private System.Windows.Forms.Label mCtlGprsApn;
        private PlaceHolderTextBox mCtlGprsApnVal;
        private System.Windows.Forms.Label mCtlGprsApnLogin;
        private System.Windows.Forms.Label mCtlGprsApnPass;
        private PlaceHolderTextBox mCtlGprsApnLoginVal;
        private PlaceHolderTextBox mCtlGprsApnPassVal;
        private System.Windows.Forms.Label mCtlSimNum;
        private PlaceHolderTextBox mCtlSimPhoneVal;
    }
}
