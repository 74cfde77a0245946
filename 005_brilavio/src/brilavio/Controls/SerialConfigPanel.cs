/*
 * Shows serial-port settings as four drop-down lists and packs them into two bytes: Baudrate is
 * the index of the speed list, and Format combines the data-bits, parity and stop-bits indices
 * into bit fields. Cfg reads and writes both bytes through a ComCfg value. The constructor builds
 * the lists, styles them, widens the speed list, and then selects default indices.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Custom_UC;

#endregion

namespace brilavio.Controls
{
    /// <summary>
    /// COMM IP Control
    /// </summary>
    public class SerialConfigPanel : UserControl
    {
        #region Components

        private ColorComboBox mCtlStopBits;
        private ColorComboBox mCtlParity;
        private ColorComboBox mCtlDataBits;
        private ColorComboBox mCtlBaudrate;
        private Label mCtlFormat;
        private Label mCtlSpeed;
        private IContainer components = null;

        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public SerialConfigPanel()
        {
            InitializeComponent();
            SetStyle();
            // Stretch the speed list so it spans from the right edge of its label to the right
            // edge of the stop-bits list above it.
            mCtlBaudrate.Left = mCtlSpeed.Right;
            mCtlBaudrate.Width = mCtlStopBits.Right - mCtlSpeed.Right;
            
            // Selects index 5 of the ten speed entries, and 0x30 decodes to data-bits index 3,
            // parity index 0 and stop-bits index 0.
            Baudrate = 0x05;
            Format = 0x30;
        }

        #region Style

        /// <summary>
        /// set combobox style
        /// </summary>
        public void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlStopBits);
            FactoryStylized.ControlEvent(mCtlParity);
            FactoryStylized.ControlEvent(mCtlDataBits);
            FactoryStylized.ControlEvent(mCtlBaudrate);
        }

        #endregion

        #region Property

        /// <summary>
        /// get/set COM configuration
        /// </summary>
        public ComCfg Cfg
        {
            get
            {
                var cfg = new ComCfg
                {
                    Baudrate = Baudrate,
                    Format = Format
                };

                return cfg;
            }

            // Baudrate is set before Format, so if Baudrate throws, the format lists keep their
            // old selection.
            set
            {
                this.Baudrate = value.Baudrate;
                this.Format = value.Format;
            }
        }

        public byte Baudrate
        {
            // The byte is simply the selected index in the speed list, which holds ten entries (0
            // to 9).
            get { return (byte)mCtlBaudrate.SelectedIndex; }
            set
            {
                // Any index past the last item is refused with ArgumentException, and nothing is
                // changed.
                if (value >= mCtlBaudrate.Items.Count)
                {
                    throw new ArgumentException();
                }
                mCtlBaudrate.SelectedIndex = value;
            }
        }

        public byte Format
        {
            // Bit layout: bits 4-5 hold the data-bits index, bits 1-3 the parity index and bit 0
            // the stop-bits index. For example, indices 3, 2 and 1 give 0x30 + 0x04 + 0x01 = 0x35.
            get
            {
                var buf = 0;
                buf |= ((mCtlDataBits.SelectedIndex & 0x03) << 4);
                buf += ((mCtlParity.SelectedIndex & 0x07) << 1);
                buf += (mCtlStopBits.SelectedIndex & 0x01);

                return (byte)buf;
            }

            set
            {
                // This is the exact inverse of the getter, so 0x35 selects data bits 3, parity 2
                // and stop bits 1.
                mCtlDataBits.SelectedIndex = (value >> 4) & 0x03;
                mCtlParity.SelectedIndex = (value >> 1) & 0x07;
                mCtlStopBits.SelectedIndex = value & 0x01;
            }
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (SerialConfigPanel));
            this.mCtlStopBits = new Custom_UC.ColorComboBox();
            this.mCtlParity = new Custom_UC.ColorComboBox();
            this.mCtlDataBits = new Custom_UC.ColorComboBox();
            this.mCtlBaudrate = new Custom_UC.ColorComboBox();
            this.mCtlFormat = new System.Windows.Forms.Label();
            this.mCtlSpeed = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mCtlStopBits
            // 
            this.mCtlStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.mCtlStopBits, "mCtlStopBits");
            this.mCtlStopBits.FormattingEnabled = true;
            this.mCtlStopBits.Items.AddRange(new object[] {
            resources.GetString("mCtlStopBits.Items"),
            resources.GetString("mCtlStopBits.Items1")});
            this.mCtlStopBits.Name = "mCtlStopBits";
            // 
            // mCtlParity
            // 
            this.mCtlParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.mCtlParity, "mCtlParity");
            this.mCtlParity.FormattingEnabled = true;
            this.mCtlParity.Items.AddRange(new object[] {
            resources.GetString("mCtlParity.Items"),
            resources.GetString("mCtlParity.Items1"),
            resources.GetString("mCtlParity.Items2"),
            resources.GetString("mCtlParity.Items3"),
            resources.GetString("mCtlParity.Items4")});
            this.mCtlParity.Name = "mCtlParity";
            // 
            // mCtlDataBits
            // 
            this.mCtlDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.mCtlDataBits, "mCtlDataBits");
            this.mCtlDataBits.FormattingEnabled = true;
            this.mCtlDataBits.Items.AddRange(new object[] {
            resources.GetString("mCtlDataBits.Items"),
            resources.GetString("mCtlDataBits.Items1"),
            resources.GetString("mCtlDataBits.Items2"),
            resources.GetString("mCtlDataBits.Items3")});
            this.mCtlDataBits.Name = "mCtlDataBits";
            // 
            // mCtlBaudrate
            // 
            this.mCtlBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.mCtlBaudrate, "mCtlBaudrate");
            this.mCtlBaudrate.FormattingEnabled = true;
            this.mCtlBaudrate.Items.AddRange(new object[] {
            resources.GetString("mCtlBaudrate.Items"),
            resources.GetString("mCtlBaudrate.Items1"),
            resources.GetString("mCtlBaudrate.Items2"),
            resources.GetString("mCtlBaudrate.Items3"),
            resources.GetString("mCtlBaudrate.Items4"),
            resources.GetString("mCtlBaudrate.Items5"),
            resources.GetString("mCtlBaudrate.Items6"),
            resources.GetString("mCtlBaudrate.Items7"),
            resources.GetString("mCtlBaudrate.Items8"),
            resources.GetString("mCtlBaudrate.Items9")});
            this.mCtlBaudrate.Name = "mCtlBaudrate";
            // 
            // mCtlFormat
            // 
            resources.ApplyResources(this.mCtlFormat, "mCtlFormat");
            this.mCtlFormat.Name = "mCtlFormat";
            // 
            // mCtlSpeed
            // 
            resources.ApplyResources(this.mCtlSpeed, "mCtlSpeed");
            this.mCtlSpeed.Name = "mCtlSpeed";
            // 
            // SerialConfigPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.mCtlSpeed);
            this.Controls.Add(this.mCtlBaudrate);
            this.Controls.Add(this.mCtlFormat);
            this.Controls.Add(this.mCtlDataBits);
            this.Controls.Add(this.mCtlParity);
            this.Controls.Add(this.mCtlStopBits);
            resources.ApplyResources(this, "$this");
            this.MaximumSize = new System.Drawing.Size(176, 48);
            this.MinimumSize = new System.Drawing.Size(176, 48);
            this.Name = "SerialConfigPanel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
