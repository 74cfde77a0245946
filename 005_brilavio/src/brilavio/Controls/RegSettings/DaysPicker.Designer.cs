namespace brilavio.Controls.RegSettings
{
    partial class DaysPicker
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
            this.mCtlDayFlow = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // mCtlDayFlow
            // 
            this.mCtlDayFlow.BackColor = System.Drawing.Color.White;
            this.mCtlDayFlow.Location = new System.Drawing.Point(1, 1);
            this.mCtlDayFlow.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlDayFlow.Name = "mCtlDayFlow";
            this.mCtlDayFlow.Size = new System.Drawing.Size(252, 125);
            this.mCtlDayFlow.TabIndex = 0;
            // 
            // DaysPicker
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(254, 127);
            this.Controls.Add(this.mCtlDayFlow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DaysPicker";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DaysForm";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel mCtlDayFlow;
    }
}
