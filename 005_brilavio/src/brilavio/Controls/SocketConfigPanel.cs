/*
 * Edits a socket endpoint: an IP address control and a numeric port box. Cfg converts between the
 * controls and a SocketCfg, holding the address as an int and the port as a UInt16. The port box
 * accepts only digits and backspace while typing. On leaving, its text is normalized to a parsed
 * value or to 0.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace brilavio.Controls
{
    /// <summary>
    /// Socket IP Control
    /// </summary>
    public class SocketConfigPanel : UserControl
    {
        #region Components

        private IPAddressControlLib.IPAddressControl mCtlIpValue;
        private Label mCtlIp;
        private Label mCtlPort;
        private MaskedTextBox.MaskedTextBox mCtlPortValue;

        private IContainer components = null;

        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public SocketConfigPanel()
        {
            InitializeComponent();

            // ip control has userdefined edit box, must fix size
            mCtlIpValue.Left = mCtlIp.Right;
            // Widen the IP control so it runs from the right edge of its label to the right edge
            // of the port box.
            mCtlIpValue.Width = mCtlPortValue.Right - mCtlIp.Right;
        }

        #region Property

        /// <summary>
        /// get/set Socket configuration
        /// </summary>
        public SocketCfg Cfg
        {
            get
            {
                var cfg = new SocketCfg
                {
                    Ip = Ip,
                    Port = Port
                };

                return cfg;
            }

            set
            {
                // Ip is applied before Port.
                Ip = value.Ip;
                Port = value.Port;
            }
        }

        public int Ip
        {
            // Converts the first four address bytes using the machine's byte order. On a
            // little-endian machine, bytes 1,2,3,4 give 0x04030201. The setter uses the same
            // conversion in reverse, so on one machine the two round-trip.
            get { return BitConverter.ToInt32(mCtlIpValue.GetAddressBytes(), 0); }
            set
            {
                mCtlIpValue.SetAddressBytes(BitConverter.GetBytes(value));
            }
        }

        public UInt16 Port
        {
            get
            {
                try
                {
                    // Empty text, non-digit text or a value above 65535 makes Parse throw. The
                    // message then goes to the console and the getter returns 0.
                    return UInt16.Parse(mCtlPortValue.Text);
                }
                catch (Exception e)
                {
                    Console.Write(e.Message);
                }
                return 0;
            }
            set { mCtlPortValue.Text = value.ToString(); }
        }

        #endregion

        #region Event Handling

        private void mCtlPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accept only digit and backspace
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 0x08) e.Handled = true;
        }

        private void mCtlPort_Leave(object sender, EventArgs e)
        {
            UInt16 val = 0x00;
            // TryParse leaves val at 0 when parsing fails. The text therefore becomes "0" for bad
            // input, or the canonical number, so "00080" becomes "80".
            UInt16.TryParse(mCtlPortValue.Text, out val);
            mCtlPortValue.Text = val.ToString();
        }

        #endregion

        /// <summary>
        /// <para>Releases resources used by the control.</para>
        /// </summary>
        /// <param name="disposing">If true, releases resources used by the control.</param>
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
        /// <para>Required method for Designer support.</para>
        /// <para>Do not modify the contents of this method.</para>
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SocketConfigPanel));
            this.mCtlIpValue = new IPAddressControlLib.IPAddressControl();
            this.mCtlIp = new System.Windows.Forms.Label();
            this.mCtlPort = new System.Windows.Forms.Label();
            this.mCtlPortValue = new MaskedTextBox.MaskedTextBox();
            this.SuspendLayout();
            // 
            // mCtlIpValue
            // 
            resources.ApplyResources(this.mCtlIpValue, "mCtlIpValue");
            this.mCtlIpValue.AllowInternalTab = false;
            this.mCtlIpValue.AutoHeight = true;
            this.mCtlIpValue.BackColor = System.Drawing.SystemColors.Window;
            this.mCtlIpValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mCtlIpValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.mCtlIpValue.Name = "mCtlIpValue";
            this.mCtlIpValue.ReadOnly = false;
            // 
            // mCtlIp
            // 
            resources.ApplyResources(this.mCtlIp, "mCtlIp");
            this.mCtlIp.Name = "mCtlIp";
            // 
            // mCtlPort
            // 
            resources.ApplyResources(this.mCtlPort, "mCtlPort");
            this.mCtlPort.Name = "mCtlPort";
            // 
            // mCtlPortValue
            // 
            resources.ApplyResources(this.mCtlPortValue, "mCtlPortValue");
            this.mCtlPortValue.BackColor = System.Drawing.Color.LightGray;
            this.mCtlPortValue.Fractional = ((uint)(0u));
            this.mCtlPortValue.Integral = ((uint)(5u));
            this.mCtlPortValue.Masked = MaskedTextBox.Mask.Integer;
            this.mCtlPortValue.Max = 65535F;
            this.mCtlPortValue.Min = 0F;
            this.mCtlPortValue.Name = "mCtlPortValue";
            this.mCtlPortValue.Negative = false;
            // 
            // SocketConfigPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mCtlPortValue);
            this.Controls.Add(this.mCtlIp);
            this.Controls.Add(this.mCtlIpValue);
            this.Controls.Add(this.mCtlPort);
            this.Name = "SocketConfigPanel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

}
