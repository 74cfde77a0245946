/*
 * Shows a dialog for editing serial connection settings, and when Apply is pressed with the serial
 * tab active it builds a ComCon from them. The constructor removes the tabs that the interface
 * mask does not allow, fills the port list from the ports the system reports and loads defaults
 * through ComConfig. ComConfig's getter and setter move values between a ComConConfig and the
 * combo boxes' text and selected indices. The outcome is exposed through Connection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Resources;

namespace TALLENEX.CustomControls.Con {
	public class Form_ConSettings : System.Windows.Forms.Form {
		protected Connection connection = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabPage_Serial;
		private System.Windows.Forms.TabPage tabPage_TcpIpClient;
		private System.Windows.Forms.ComboBox comboBox_Handshake;
		private System.Windows.Forms.ComboBox comboBox_StopBits;
		private System.Windows.Forms.ComboBox comboBox_Parity;
		private System.Windows.Forms.ComboBox comboBox_DataBits;
		private System.Windows.Forms.ComboBox comboBox_portName;
		private System.Windows.Forms.Label label_Handshake;
		private System.Windows.Forms.Label label_StopBits;
		private System.Windows.Forms.Label label_Parity;
		private System.Windows.Forms.Label label_DataBits;
		private System.Windows.Forms.Label label_PortName;
		private System.Windows.Forms.Button button_Apply;
		private System.Windows.Forms.Label label_Baudrate;
		private System.Windows.Forms.ComboBox comboBox_Baudrate;

		public Form_ConSettings(InterfaceMask intMask) {
			InitializeComponent();

			// Bit test against the mask, e.g. a mask of Serial (1) gives 1 & 2 == 0 in the next
			// test, so only the TCP/IP page is removed.
			if ((intMask & InterfaceMask.Serial) == 0) {
				this.tabControl.TabPages.Remove(this.tabPage_Serial);
			}

			if ((intMask & InterfaceMask.Socket) == 0) {
				this.tabControl.TabPages.Remove(this.tabPage_TcpIpClient);
			}

			string[] sPortNames = System.IO.Ports.SerialPort.GetPortNames();
			this.comboBox_portName.Items.AddRange(sPortNames);

			//most common setting to pop up
			ComConConfig cfg;
			cfg.port = "";
			cfg.baudrate = 9600;
			cfg.dataBits = 8;
			cfg.parity = Parity.None;
			cfg.stopBits = StopBits.One;
			cfg.handshake = Handshake.None;
			// Defaults are applied through the setter so the combo boxes display them.
			this.ComConfig = cfg;
		}

		public ComConConfig ComConfig {
			get {
				ComConConfig cfg;
				cfg.port = this.comboBox_portName.Text;
				// int.Parse throws FormatException if no baud rate is selected and the text is
				// empty.
				cfg.baudrate = int.Parse(this.comboBox_Baudrate.Text);
				cfg.dataBits = byte.Parse(this.comboBox_DataBits.Text);
				// Casting indices to enums only works while the resource item order matches the
				// enum value order, e.g. Parity.None (0) is the first item.
				cfg.parity = (Parity)this.comboBox_Parity.SelectedIndex;
				cfg.stopBits = (StopBits)this.comboBox_StopBits.SelectedIndex;
				cfg.handshake = (Handshake)this.comboBox_Handshake.SelectedIndex;
				return cfg;
			}
			set {
				this.comboBox_portName.Text = value.port;
				this.comboBox_Baudrate.Text = value.baudrate.ToString();
				this.comboBox_DataBits.Text = value.dataBits.ToString();
				// Assigning an enum value beyond the item count throws
				// ArgumentOutOfRangeException.
				this.comboBox_Parity.SelectedIndex = (int)value.parity;
				this.comboBox_StopBits.SelectedIndex = (int)value.stopBits;
				this.comboBox_Handshake.SelectedIndex = (int)value.handshake;
			}
		}

		public Connection Connection {
			get {
				return connection;
			}
		}

		public void ReLocalize() {
			ComponentResourceManager res = new ComponentResourceManager(this.GetType());
			// Edit settings form
			res.ApplyResources(this, "$this");
			// Controls placed on the form and those nested inside them, such as tab pages, are
			// reached here.
			foreach (System.Windows.Forms.Control ctl in this.Controls) {
				ApplyResourcesTo(res, ctl);
			}
		}

		/// <summary>
		/// Depth-first walk; each control's resources are looked up by its Name.
		/// </summary>
		private void ApplyResourcesTo(ComponentResourceManager res, System.Windows.Forms.Control ctl) {
			res.ApplyResources(ctl, ctl.Name);
			foreach (System.Windows.Forms.Control child in ctl.Controls) {
				ApplyResourcesTo(res, child);
			}
		}

		protected Connection ApplyConnection() {
			// Only the serial tab is handled; any other selected tab leaves the previous
			// connection unchanged.
			if (tabControl.SelectedTab == tabPage_Serial) {
				if (ComConfig.port.Length != 0) {
					//se asigna una nueva comconfig
					connection = new ComCon(ComConfig);
				} else {
					// An empty port name clears any connection built by an earlier Apply.
					connection = null;
				}
			}
			return connection;
		}

		private void button_Apply_Click(object sender, EventArgs e) {
			ApplyConnection();
			// The form closes straight after applying, so Connection already holds the result.
			this.Close();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_ConSettings));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage_Serial = new System.Windows.Forms.TabPage();
			this.label_Baudrate = new System.Windows.Forms.Label();
			this.comboBox_Baudrate = new System.Windows.Forms.ComboBox();
			this.comboBox_Handshake = new System.Windows.Forms.ComboBox();
			this.comboBox_StopBits = new System.Windows.Forms.ComboBox();
			this.comboBox_Parity = new System.Windows.Forms.ComboBox();
			this.comboBox_DataBits = new System.Windows.Forms.ComboBox();
			this.comboBox_portName = new System.Windows.Forms.ComboBox();
			this.label_Handshake = new System.Windows.Forms.Label();
			this.label_StopBits = new System.Windows.Forms.Label();
			this.label_Parity = new System.Windows.Forms.Label();
			this.label_DataBits = new System.Windows.Forms.Label();
			this.label_PortName = new System.Windows.Forms.Label();
			this.tabPage_TcpIpClient = new System.Windows.Forms.TabPage();
			this.button_Apply = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.tabPage_Serial.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.AccessibleDescription = null;
			this.tabControl.AccessibleName = null;
			resources.ApplyResources(this.tabControl, "tabControl");
			this.tabControl.BackgroundImage = null;
			this.tabControl.Controls.Add(this.tabPage_Serial);
			this.tabControl.Controls.Add(this.tabPage_TcpIpClient);
			this.tabControl.Font = null;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			// 
			// tabPage_Serial
			// 
			this.tabPage_Serial.AccessibleDescription = null;
			this.tabPage_Serial.AccessibleName = null;
			resources.ApplyResources(this.tabPage_Serial, "tabPage_Serial");
			this.tabPage_Serial.BackgroundImage = null;
			this.tabPage_Serial.Controls.Add(this.label_Baudrate);
			this.tabPage_Serial.Controls.Add(this.comboBox_Baudrate);
			this.tabPage_Serial.Controls.Add(this.comboBox_Handshake);
			this.tabPage_Serial.Controls.Add(this.comboBox_StopBits);
			this.tabPage_Serial.Controls.Add(this.comboBox_Parity);
			this.tabPage_Serial.Controls.Add(this.comboBox_DataBits);
			this.tabPage_Serial.Controls.Add(this.comboBox_portName);
			this.tabPage_Serial.Controls.Add(this.label_Handshake);
			this.tabPage_Serial.Controls.Add(this.label_StopBits);
			this.tabPage_Serial.Controls.Add(this.label_Parity);
			this.tabPage_Serial.Controls.Add(this.label_DataBits);
			this.tabPage_Serial.Controls.Add(this.label_PortName);
			this.tabPage_Serial.Font = null;
			this.tabPage_Serial.Name = "tabPage_Serial";
			this.tabPage_Serial.UseVisualStyleBackColor = true;
			// 
			// label_Baudrate
			// 
			this.label_Baudrate.AccessibleDescription = null;
			this.label_Baudrate.AccessibleName = null;
			resources.ApplyResources(this.label_Baudrate, "label_Baudrate");
			this.label_Baudrate.Font = null;
			this.label_Baudrate.Name = "label_Baudrate";
			// 
			// comboBox_Baudrate
			// 
			this.comboBox_Baudrate.AccessibleDescription = null;
			this.comboBox_Baudrate.AccessibleName = null;
			resources.ApplyResources(this.comboBox_Baudrate, "comboBox_Baudrate");
			this.comboBox_Baudrate.BackgroundImage = null;
			this.comboBox_Baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Baudrate.Font = null;
			this.comboBox_Baudrate.FormattingEnabled = true;
			this.comboBox_Baudrate.Items.AddRange(new object[] {
				resources.GetString("comboBox_Baudrate.Items"),
				resources.GetString("comboBox_Baudrate.Items1"),
				resources.GetString("comboBox_Baudrate.Items2"),
				resources.GetString("comboBox_Baudrate.Items3"),
				resources.GetString("comboBox_Baudrate.Items4"),
				resources.GetString("comboBox_Baudrate.Items5"),
				resources.GetString("comboBox_Baudrate.Items6"),
				resources.GetString("comboBox_Baudrate.Items7"),
				resources.GetString("comboBox_Baudrate.Items8"),
				resources.GetString("comboBox_Baudrate.Items9"),
				resources.GetString("comboBox_Baudrate.Items10"),
				resources.GetString("comboBox_Baudrate.Items11"),
				resources.GetString("comboBox_Baudrate.Items12")});
			this.comboBox_Baudrate.Name = "comboBox_Baudrate";
			// 
			// comboBox_Handshake
			// 
			this.comboBox_Handshake.AccessibleDescription = null;
			this.comboBox_Handshake.AccessibleName = null;
			resources.ApplyResources(this.comboBox_Handshake, "comboBox_Handshake");
			this.comboBox_Handshake.BackgroundImage = null;
			this.comboBox_Handshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Handshake.Font = null;
			this.comboBox_Handshake.FormattingEnabled = true;
			this.comboBox_Handshake.Items.AddRange(new object[] {
				resources.GetString("comboBox_Handshake.Items"),
				resources.GetString("comboBox_Handshake.Items1"),
				resources.GetString("comboBox_Handshake.Items2"),
				resources.GetString("comboBox_Handshake.Items3")});
			this.comboBox_Handshake.Name = "comboBox_Handshake";
			// 
			// comboBox_StopBits
			// 
			this.comboBox_StopBits.AccessibleDescription = null;
			this.comboBox_StopBits.AccessibleName = null;
			resources.ApplyResources(this.comboBox_StopBits, "comboBox_StopBits");
			this.comboBox_StopBits.BackgroundImage = null;
			this.comboBox_StopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_StopBits.Font = null;
			this.comboBox_StopBits.FormattingEnabled = true;
			this.comboBox_StopBits.Items.AddRange(new object[] {
				resources.GetString("comboBox_StopBits.Items"),
				resources.GetString("comboBox_StopBits.Items1"),
				resources.GetString("comboBox_StopBits.Items2"),
				resources.GetString("comboBox_StopBits.Items3")});
			this.comboBox_StopBits.Name = "comboBox_StopBits";
			// 
			// comboBox_Parity
			// 
			this.comboBox_Parity.AccessibleDescription = null;
			this.comboBox_Parity.AccessibleName = null;
			resources.ApplyResources(this.comboBox_Parity, "comboBox_Parity");
			this.comboBox_Parity.BackgroundImage = null;
			this.comboBox_Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Parity.Font = null;
			this.comboBox_Parity.FormattingEnabled = true;
			this.comboBox_Parity.Items.AddRange(new object[] {
				resources.GetString("comboBox_Parity.Items"),
				resources.GetString("comboBox_Parity.Items1"),
				resources.GetString("comboBox_Parity.Items2"),
				resources.GetString("comboBox_Parity.Items3"),
				resources.GetString("comboBox_Parity.Items4")});
			this.comboBox_Parity.Name = "comboBox_Parity";
			// 
			// comboBox_DataBits
			// 
			this.comboBox_DataBits.AccessibleDescription = null;
			this.comboBox_DataBits.AccessibleName = null;
			resources.ApplyResources(this.comboBox_DataBits, "comboBox_DataBits");
			this.comboBox_DataBits.BackgroundImage = null;
			this.comboBox_DataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DataBits.Font = null;
			this.comboBox_DataBits.FormattingEnabled = true;
			this.comboBox_DataBits.Items.AddRange(new object[] {
				resources.GetString("comboBox_DataBits.Items"),
				resources.GetString("comboBox_DataBits.Items1"),
				resources.GetString("comboBox_DataBits.Items2"),
				resources.GetString("comboBox_DataBits.Items3")});
			this.comboBox_DataBits.Name = "comboBox_DataBits";
			// 
			// comboBox_portName
			// 
			this.comboBox_portName.AccessibleDescription = null;
			this.comboBox_portName.AccessibleName = null;
			resources.ApplyResources(this.comboBox_portName, "comboBox_portName");
			this.comboBox_portName.BackgroundImage = null;
			this.comboBox_portName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_portName.Font = null;
			this.comboBox_portName.FormattingEnabled = true;
			this.comboBox_portName.Name = "comboBox_portName";
			// 
			// label_Handshake
			// 
			this.label_Handshake.AccessibleDescription = null;
			this.label_Handshake.AccessibleName = null;
			resources.ApplyResources(this.label_Handshake, "label_Handshake");
			this.label_Handshake.Font = null;
			this.label_Handshake.Name = "label_Handshake";
			// 
			// label_StopBits
			// 
			this.label_StopBits.AccessibleDescription = null;
			this.label_StopBits.AccessibleName = null;
			resources.ApplyResources(this.label_StopBits, "label_StopBits");
			this.label_StopBits.Font = null;
			this.label_StopBits.Name = "label_StopBits";
			// 
			// label_Parity
			// 
			this.label_Parity.AccessibleDescription = null;
			this.label_Parity.AccessibleName = null;
			resources.ApplyResources(this.label_Parity, "label_Parity");
			this.label_Parity.Font = null;
			this.label_Parity.Name = "label_Parity";
			// 
			// label_DataBits
			// 
			this.label_DataBits.AccessibleDescription = null;
			this.label_DataBits.AccessibleName = null;
			resources.ApplyResources(this.label_DataBits, "label_DataBits");
			this.label_DataBits.Font = null;
			this.label_DataBits.Name = "label_DataBits";
			// 
			// label_PortName
			// 
			this.label_PortName.AccessibleDescription = null;
			this.label_PortName.AccessibleName = null;
			resources.ApplyResources(this.label_PortName, "label_PortName");
			this.label_PortName.Font = null;
			this.label_PortName.Name = "label_PortName";
			// 
			// tabPage_TcpIpClient
			// 
			this.tabPage_TcpIpClient.AccessibleDescription = null;
			this.tabPage_TcpIpClient.AccessibleName = null;
			resources.ApplyResources(this.tabPage_TcpIpClient, "tabPage_TcpIpClient");
			this.tabPage_TcpIpClient.BackgroundImage = null;
			this.tabPage_TcpIpClient.Font = null;
			this.tabPage_TcpIpClient.Name = "tabPage_TcpIpClient";
			this.tabPage_TcpIpClient.UseVisualStyleBackColor = true;
			// 
			// button_Apply
			// 
			this.button_Apply.AccessibleDescription = null;
			this.button_Apply.AccessibleName = null;
			resources.ApplyResources(this.button_Apply, "button_Apply");
			this.button_Apply.BackgroundImage = null;
			this.button_Apply.Font = null;
			this.button_Apply.Name = "button_Apply";
			this.button_Apply.UseVisualStyleBackColor = true;
			this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
			// 
			// Form_ConSettings
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.button_Apply);
			this.Controls.Add(this.tabControl);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = null;
			this.Name = "Form_ConSettings";
			this.tabControl.ResumeLayout(false);
			this.tabPage_Serial.ResumeLayout(false);
			this.tabPage_Serial.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Values combine as flags, e.g. Serial | Socket (3) keeps both tabs.
		/// </summary>
		public enum InterfaceMask { Serial = 1, Socket = 2}
	}
}
