namespace brilavio.Controls
{
  partial class ConnectionPanel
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
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionPanel));
      this.mCtlProtocolConnect = new System.Windows.Forms.Button();
      this.mImgConnect = new System.Windows.Forms.ImageList(this.components);
      this.mCtlStatus = new System.Windows.Forms.Label();
      this.mCtlMonitor = new System.Windows.Forms.Button();
      this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
      this.mCtlComPortValue = new Custom_UC.ColorComboBox();
      this.mCtlConnect = new System.Windows.Forms.Button();
      this.mCtlConnectProgress = new OptProgressControl.CircularProgressControl();
      this.mCtlDeviceName = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // mCtlProtocolConnect
      // 
      this.mCtlProtocolConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.mCtlProtocolConnect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.mCtlProtocolConnect.ImageIndex = 3;
      this.mCtlProtocolConnect.ImageList = this.mImgConnect;
      this.mCtlProtocolConnect.Location = new System.Drawing.Point(170, 31);
      this.mCtlProtocolConnect.Margin = new System.Windows.Forms.Padding(0);
      this.mCtlProtocolConnect.Name = "mCtlProtocolConnect";
      this.mCtlProtocolConnect.Size = new System.Drawing.Size(23, 23);
      this.mCtlProtocolConnect.TabIndex = 4;
      this.mCtlProtocolConnect.UseVisualStyleBackColor = true;
      this.mCtlProtocolConnect.Click += new System.EventHandler(this.mCtlProtocolConnect_Click);
      // 
      // mImgConnect
      // 
      this.mImgConnect.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImgConnect.ImageStream")));
      this.mImgConnect.TransparentColor = System.Drawing.Color.Transparent;
      this.mImgConnect.Images.SetKeyName(0, "start");
      this.mImgConnect.Images.SetKeyName(1, "stop");
      this.mImgConnect.Images.SetKeyName(2, "connect");
      this.mImgConnect.Images.SetKeyName(3, "disconnect");
      // 
      // mCtlStatus
      // 
      this.mCtlStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.mCtlStatus.AutoEllipsis = true;
      this.mCtlStatus.Location = new System.Drawing.Point(2, 33);
      this.mCtlStatus.Name = "mCtlStatus";
      this.mCtlStatus.Size = new System.Drawing.Size(140, 18);
      this.mCtlStatus.TabIndex = 0;
      this.mCtlStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // mCtlMonitor
      // 
      this.mCtlMonitor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.mCtlMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.mCtlMonitor.Image = ((System.Drawing.Image)(resources.GetObject("mCtlMonitor.Image")));
      this.mCtlMonitor.Location = new System.Drawing.Point(194, 31);
      this.mCtlMonitor.Margin = new System.Windows.Forms.Padding(0);
      this.mCtlMonitor.Name = "mCtlMonitor";
      this.mCtlMonitor.Size = new System.Drawing.Size(23, 23);
      this.mCtlMonitor.TabIndex = 5;
      this.mCtlToolTip.SetToolTip(this.mCtlMonitor, "Монитор");
      this.mCtlMonitor.UseVisualStyleBackColor = true;
      this.mCtlMonitor.Click += new System.EventHandler(this.mCtlMonitor_Click);
      // 
      // mCtlComPortValue
      // 
      this.mCtlComPortValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.mCtlComPortValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.mCtlComPortValue.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.mCtlComPortValue.FormattingEnabled = true;
      this.mCtlComPortValue.Location = new System.Drawing.Point(126, 1);
      this.mCtlComPortValue.Name = "mCtlComPortValue";
      this.mCtlComPortValue.Size = new System.Drawing.Size(91, 21);
      this.mCtlComPortValue.TabIndex = 2;
      this.mCtlComPortValue.DropDown += new System.EventHandler(this.mCtlComPortValue_DropDown);
      this.mCtlComPortValue.DropDownClosed += new System.EventHandler(this.mCtlComPortValue_DropDownClosed);
      // 
      // mCtlConnect
      // 
      this.mCtlConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.mCtlConnect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.mCtlConnect.ImageKey = "start";
      this.mCtlConnect.ImageList = this.mImgConnect;
      this.mCtlConnect.Location = new System.Drawing.Point(146, 31);
      this.mCtlConnect.Margin = new System.Windows.Forms.Padding(0);
      this.mCtlConnect.Name = "mCtlConnect";
      this.mCtlConnect.Size = new System.Drawing.Size(23, 23);
      this.mCtlConnect.TabIndex = 6;
      this.mCtlConnect.UseVisualStyleBackColor = true;
      this.mCtlConnect.Click += new System.EventHandler(this.mCtlConnect_Click);
      // 
      // mCtlConnectProgress
      // 
      this.mCtlConnectProgress.BackColor = System.Drawing.Color.Transparent;
      this.mCtlConnectProgress.Interval = 60;
      this.mCtlConnectProgress.Location = new System.Drawing.Point(145, 30);
      this.mCtlConnectProgress.MinimumSize = new System.Drawing.Size(21, 21);
      this.mCtlConnectProgress.Name = "mCtlConnectProgress";
      this.mCtlConnectProgress.Size = new System.Drawing.Size(21, 21);
      this.mCtlConnectProgress.StartAngle = 270;
      this.mCtlConnectProgress.TabIndex = 7;
      this.mCtlConnectProgress.Visible = false;
      // 
      // mCtlDeviceName
      // 
      this.mCtlDeviceName.AutoSize = true;
      this.mCtlDeviceName.Location = new System.Drawing.Point(3, 5);
      this.mCtlDeviceName.Name = "mCtlDeviceName";
      this.mCtlDeviceName.Size = new System.Drawing.Size(18, 13);
      this.mCtlDeviceName.TabIndex = 8;
      this.mCtlDeviceName.Text = "ID";
      // 
      // ConnectionPanel
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSize = true;
      this.Controls.Add(this.mCtlDeviceName);
      this.Controls.Add(this.mCtlComPortValue);
      this.Controls.Add(this.mCtlMonitor);
      this.Controls.Add(this.mCtlStatus);
      this.Controls.Add(this.mCtlProtocolConnect);
      this.Controls.Add(this.mCtlConnect);
      this.Controls.Add(this.mCtlConnectProgress);
      this.Name = "ConnectionPanel";
      this.Size = new System.Drawing.Size(219, 62);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Button mCtlProtocolConnect;
    private System.Windows.Forms.Label mCtlStatus;
    private System.Windows.Forms.Button mCtlMonitor;
    private System.Windows.Forms.ToolTip mCtlToolTip;
    private Custom_UC.ColorComboBox mCtlComPortValue;
    private System.Windows.Forms.Button mCtlConnect;
    private OptProgressControl.CircularProgressControl mCtlConnectProgress;
    private System.Windows.Forms.ImageList mImgConnect;
    private System.Windows.Forms.Label mCtlDeviceName;
  }
}
