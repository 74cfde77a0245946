/*
 * Shows the caption from Settings.GetCaptionMainForm and the version the caller passes, in a
 * window whose messages and painting go through FactoryStylized; the OK button closes it.
 */
using System;
using System.Windows.Forms;

namespace brilavio
{
    /// <summary>
    /// "О программе": the product name and the version Form_Main holds in mVersionController.
    /// </summary>
    public partial class Form_About : Form
    {
        public Form_About(Version version)
        {
            Settings.UpdateFont(this);
            InitializeComponent();
            SetStyle();
            lblProduct.Text = Settings.GetCaptionMainForm();
            // A null version shows as "Версия -".
            lblVersion.Text = "Версия " + (version?.ToString() ?? "-");
        }

        private void SetStyle()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            FactoryStylized.ControlEvent(mCtlOk);
            FactoryStylized.SetControlColor(lblCaption, ObjectStyleEnum.caption_window, true);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The stylized handling runs after the default one, so it works on the message as the
            // base window procedure left it.
            FactoryStylized.CustomWndProc(this, ref m);
        }

        /// <summary>
        /// base.OnPaint isn't called, so the Paint event isn't raised and FactoryStylized draws the
        /// whole surface.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) => FactoryStylized.CustomPaint(this, e.Graphics);

        private void mCtlOk_Click(object sender, EventArgs e) => Close();
    }
}
