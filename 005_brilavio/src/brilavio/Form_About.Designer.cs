namespace brilavio
{
    partial class Form_About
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
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.mCtlOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Location = new System.Drawing.Point(6, 10);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "О программе";
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(16, 44);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.TabIndex = 1;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(16, 72);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 2;
            // 
            // mCtlOk
            // 
            this.mCtlOk.Location = new System.Drawing.Point(125, 108);
            this.mCtlOk.Name = "mCtlOk";
            this.mCtlOk.Size = new System.Drawing.Size(100, 28);
            this.mCtlOk.TabIndex = 3;
            this.mCtlOk.Text = "OK";
            this.mCtlOk.UseVisualStyleBackColor = true;
            this.mCtlOk.Click += new System.EventHandler(this.mCtlOk_Click);
            // 
            // Form_About
            // 
            this.AcceptButton = this.mCtlOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCtlOk;
            this.ClientSize = new System.Drawing.Size(349, 149);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.mCtlOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_About";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "О программе";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button mCtlOk;
    }
}
