namespace brilavio.Controls.RegSettings
{
    partial class WeekdaysPicker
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
            this.mCtlWeekdayFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // mCtlWeekdayFlow
            // 
            this.mCtlWeekdayFlow.BackColor = System.Drawing.Color.White;
            this.mCtlWeekdayFlow.Location = new System.Drawing.Point(1, 1);
            this.mCtlWeekdayFlow.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlWeekdayFlow.Name = "mCtlWeekdayFlow";
            this.mCtlWeekdayFlow.Size = new System.Drawing.Size(210, 50);
            this.mCtlWeekdayFlow.TabIndex = 0;
            // 
            // WeekdaysPicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(212, 52);
            this.Controls.Add(this.mCtlWeekdayFlow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WeekdaysPicker";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "WeekdaysPickerForm";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel mCtlWeekdayFlow;
    }
}
