/*
 * Lets the user pick a start and an end time for deleting data, and reports the choice through
 * public fields. Only the Apply button fills StartTime and EndTime and sets UserApply to true;
 * closing by any other path leaves them at their defaults, so callers should check UserApply
 * first. Window settings are applied on Load and saved on every close.
 */
using System;
using System.Windows.Forms;

namespace brilavio
{
    public partial class Form_Interval : Form
    {
        public bool UserApply = false;

        public DateTime StartTime;
        public DateTime EndTime;

        public Form_Interval()
        {
            Settings.UpdateFont(this);
            InitializeComponent();
            SetStyle();
        }

        private void Form_Interval_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
        }

        private void mCtlApply_Click(object sender, EventArgs e)
        {
            StartTime = mCtlIntervalBeg.Value;
            EndTime = mCtlIntervalEnd.Value;

            UserApply = true;

            Close();
        }

        private void SetStyle()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            FactoryStylized.ControlEvent(mCtlApply);
            FactoryStylized.ControlEvent(mCtlCancel);
            FactoryStylized.SetControlColor(lblCaption, ObjectStyleEnum.caption_window, true);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Base handling runs first, then the shared styling hook, with resizing disabled.
            FactoryStylized.CustomWndProc(this, ref m, FactoryStylized.TypeResizeWnd.None);
        }

        protected override void OnPaint(PaintEventArgs e) => FactoryStylized.CustomPaint(this, e.Graphics, false);

        private void mCtlCancel_Click(object sender, EventArgs e) => Close();

        private void SetSettings() => Settings.Form_Interval.Set(this, false, false);
        private void SaveSettings() => Settings.Form_Interval.Get(this);

        private void Form_Interval_Load(object sender, EventArgs e) => SetSettings();
    }
}
