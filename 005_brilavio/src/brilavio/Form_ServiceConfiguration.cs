/*
 * Edits the data service's settings held by the shared XmlToolModel. The constructor copies the
 * model's values into the controls, and Apply copies them back, then saves. A failed save leaves
 * the window open with the user's entries.
 */
using System;
using System.Net;
using System.Windows.Forms;
using brilavio.SvcSettings;
using Util;

namespace brilavio
{
    /// <summary>
    /// Settings of the data service that XmlToolModel keeps in config.ini ([db], [time], [manager])
    /// and items.xml (modem COM port, listening ip:port). Save writes both files.
    /// </summary>
    public partial class Form_ServiceConfiguration : Form
    {
        public Form_ServiceConfiguration()
        {
            Settings.UpdateFont(this);
            InitializeComponent();
            SetStyle();
            var tFm = Singleton<ProgramModel>.Instance.XmlToolModel;
            mCtlOdbcConStr.Text = tFm.OdbcConStr;
            mCtlSntpServer.Text = tFm.SntpServer;
            // The server id is kept between 0 and the control's Maximum, because a NumericUpDown
            // throws when Value is outside its range. For example, -5 shows as 0.
            mCtlServerId.Value = Math.Max(0, Math.Min(tFm.CCCCCC, (int)mCtlServerId.Maximum));
            // Only negative port numbers are raised to 0; there is no upper clamp here.
            mCtlModemPort.Value = Math.Max(0, tFm.DataPortNumber);
            mCtlDataIp.SetAddressBytes(tFm.DataEndPoint.Address.GetAddressBytes());
            mCtlDataPort.Value = tFm.DataEndPoint.Port;
            // Any log level other than "0", null included, shows as enabled.
            mCtlLog.Checked = tFm.logLvl != "0";
            mCtlIpWhite.Checked = tFm.useIpWhiteList == "1";
            mCtlIpBlack.Checked = tFm.useIpBlackList == "1";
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
            // The default handling runs first, then the custom style processes the same message.
            FactoryStylized.CustomWndProc(this, ref m);
        }

        protected override void OnPaint(PaintEventArgs e) => FactoryStylized.CustomPaint(this, e.Graphics);

        private void mCtlApply_Click(object sender, EventArgs e)
        {
            var tFm = Singleton<ProgramModel>.Instance.XmlToolModel;
            tFm.OdbcConStr = mCtlOdbcConStr.Text.Trim();
            tFm.SntpServer = mCtlSntpServer.Text.Trim();
            // Every model field is assigned before Save, so the model keeps the new values even
            // when saving fails.
            tFm.CCCCCC = (int)mCtlServerId.Value;
            tFm.DataPortNumber = (int)mCtlModemPort.Value;
            tFm.DataEndPoint = new IPEndPoint(new IPAddress(mCtlDataIp.GetAddressBytes()), (int)mCtlDataPort.Value);
            // the same values Form_Sett writes for the data service
            tFm.logLvl = mCtlLog.Checked ? "4" : "0";
            tFm.useIpWhiteList = mCtlIpWhite.Checked ? "1" : "0";
            tFm.useIpBlackList = mCtlIpBlack.Checked ? "1" : "0";
            try
            {
                tFm.Save();
            }
            catch (Exception ex)
            {
                // Returning here skips Close, so the user can correct the values and apply again.
                FormMessageBox.Show(ex.Message, "Ошибка");
                return;
            }
            Close();
        }

        private void mCtlCancel_Click(object sender, EventArgs e) => Close();
    }
}
