using System.Windows.Forms;

namespace brilavio.Controls.RegSettings
{
    partial class RgConfigPanel
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tab_Analog = new System.Windows.Forms.TabPage();
            this.mCtlRgAnalogPanel = new brilavio.Controls.RegSettings.AdcSettings();
            this.tab_Digital = new System.Windows.Forms.TabPage();
            this.mCtlRgDigitalPanel = new brilavio.Controls.RegSettings.DscSettings();
            this.tab_Counter = new System.Windows.Forms.TabPage();
            this.mCtlRgCounterPanel = new brilavio.Controls.RegSettings.CntSettings();
            this.tab_Connection = new System.Windows.Forms.TabPage();
            this.mCtlRgConnectionPanel = new brilavio.Controls.RegSettings.ConnectionSettings();
            this.tab_Basic = new System.Windows.Forms.TabPage();
            this.mCtlRgBasicPanel = new brilavio.Controls.RegSettings.BasicSettings();
            this.mCtlTabs = new System.Windows.Forms.TabControl();
            this.tab_Sim = new System.Windows.Forms.TabPage();
            this.mCtlSimSettingsPanel = new brilavio.Controls.RegSettings.SimSettings();
            this.tab_Time = new System.Windows.Forms.TabPage();
            this.mCtlRgTimeSettingPanel = new brilavio.Controls.RegSettings.TimeSettings();
            this.tab_Modbus = new System.Windows.Forms.TabPage();
            this.modbusSettings1 = new brilavio.Controls.RegSettings.ModbusSettings();
            this.tab_SMSAlarm = new System.Windows.Forms.TabPage();
            this.mCtlSmsAlarmSettingsPanel = new brilavio.Controls.RegSettings.SMSAlarmSettings();
            this.mCtlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.RgConfigCaptionPanel = new System.Windows.Forms.Panel();
            this.mCtlCollapse = new System.Windows.Forms.Button();
            this.mCtlLabel = new System.Windows.Forms.Label();
            this.tab_Analog.SuspendLayout();
            this.tab_Digital.SuspendLayout();
            this.tab_Counter.SuspendLayout();
            this.tab_Connection.SuspendLayout();
            this.tab_Basic.SuspendLayout();
            this.mCtlTabs.SuspendLayout();
            this.tab_Sim.SuspendLayout();
            this.tab_Time.SuspendLayout();
            this.tab_Modbus.SuspendLayout();
            this.tab_SMSAlarm.SuspendLayout();
            this.RgConfigCaptionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_Analog
            // 
            this.tab_Analog.Controls.Add(this.mCtlRgAnalogPanel);
            this.tab_Analog.Location = new System.Drawing.Point(4, 82);
            this.tab_Analog.Name = "tab_Analog";
            this.tab_Analog.Size = new System.Drawing.Size(533, 914);
            this.tab_Analog.TabIndex = 2;
            this.tab_Analog.Text = "Аналоговые входы";
            // 
            // mCtlRgAnalogPanel
            // 
            this.mCtlRgAnalogPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlRgAnalogPanel.Location = new System.Drawing.Point(0, 0);
            this.mCtlRgAnalogPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlRgAnalogPanel.Name = "mCtlRgAnalogPanel";
            this.mCtlRgAnalogPanel.Size = new System.Drawing.Size(530, 615);
            this.mCtlRgAnalogPanel.TabIndex = 0;
            // 
            // tab_Digital
            // 
            this.tab_Digital.Controls.Add(this.mCtlRgDigitalPanel);
            this.tab_Digital.Location = new System.Drawing.Point(4, 82);
            this.tab_Digital.Name = "tab_Digital";
            this.tab_Digital.Size = new System.Drawing.Size(533, 914);
            this.tab_Digital.TabIndex = 3;
            this.tab_Digital.Text = "Дискретные входы/выходы";
            // 
            // mCtlRgDigitalPanel
            // 
            this.mCtlRgDigitalPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlRgDigitalPanel.Location = new System.Drawing.Point(0, 0);
            this.mCtlRgDigitalPanel.Name = "mCtlRgDigitalPanel";
            this.mCtlRgDigitalPanel.Size = new System.Drawing.Size(530, 650);
            this.mCtlRgDigitalPanel.TabIndex = 0;
            this.mCtlRgDigitalPanel.ValidatingError = null;
            // 
            // tab_Counter
            // 
            this.tab_Counter.Controls.Add(this.mCtlRgCounterPanel);
            this.tab_Counter.Location = new System.Drawing.Point(4, 82);
            this.tab_Counter.Name = "tab_Counter";
            this.tab_Counter.Size = new System.Drawing.Size(533, 914);
            this.tab_Counter.TabIndex = 1;
            this.tab_Counter.Text = "Счетные входы";
            // 
            // mCtlRgCounterPanel
            // 
            this.mCtlRgCounterPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlRgCounterPanel.InMclCheckedChanged = null;
            this.mCtlRgCounterPanel.Location = new System.Drawing.Point(0, 0);
            this.mCtlRgCounterPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlRgCounterPanel.Name = "mCtlRgCounterPanel";
            this.mCtlRgCounterPanel.Size = new System.Drawing.Size(530, 680);
            this.mCtlRgCounterPanel.TabIndex = 0;
            // 
            // tab_Connection
            // 
            this.tab_Connection.Controls.Add(this.mCtlRgConnectionPanel);
            this.tab_Connection.Location = new System.Drawing.Point(4, 82);
            this.tab_Connection.Name = "tab_Connection";
            this.tab_Connection.Size = new System.Drawing.Size(533, 914);
            this.tab_Connection.TabIndex = 5;
            this.tab_Connection.Text = "Опрос по TCP";
            // 
            // mCtlRgConnectionPanel
            // 
            this.mCtlRgConnectionPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlRgConnectionPanel.Location = new System.Drawing.Point(64, 2);
            this.mCtlRgConnectionPanel.Name = "mCtlRgConnectionPanel";
            this.mCtlRgConnectionPanel.Size = new System.Drawing.Size(404, 900);
            this.mCtlRgConnectionPanel.TabIndex = 0;
            // 
            // tab_Basic
            // 
            this.tab_Basic.Controls.Add(this.mCtlRgBasicPanel);
            this.tab_Basic.Location = new System.Drawing.Point(4, 82);
            this.tab_Basic.Name = "tab_Basic";
            this.tab_Basic.Size = new System.Drawing.Size(533, 914);
            this.tab_Basic.TabIndex = 0;
            this.tab_Basic.Text = "Отправка архивов";
            // 
            // mCtlRgBasicPanel
            // 
            this.mCtlRgBasicPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlRgBasicPanel.Location = new System.Drawing.Point(72, 8);
            this.mCtlRgBasicPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlRgBasicPanel.Name = "mCtlRgBasicPanel";
            this.mCtlRgBasicPanel.Size = new System.Drawing.Size(394, 660);
            this.mCtlRgBasicPanel.TabIndex = 0;
            // 
            // mCtlTabs
            // 
            this.mCtlTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlTabs.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.mCtlTabs.Controls.Add(this.tab_Sim);
            this.mCtlTabs.Controls.Add(this.tab_Basic);
            this.mCtlTabs.Controls.Add(this.tab_Connection);
            this.mCtlTabs.Controls.Add(this.tab_Time);
            this.mCtlTabs.Controls.Add(this.tab_Digital);
            this.mCtlTabs.Controls.Add(this.tab_Counter);
            this.mCtlTabs.Controls.Add(this.tab_Analog);
            this.mCtlTabs.Controls.Add(this.tab_Modbus);
            this.mCtlTabs.Controls.Add(this.tab_SMSAlarm);
            this.mCtlTabs.Location = new System.Drawing.Point(0, 29);
            this.mCtlTabs.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlTabs.Multiline = true;
            this.mCtlTabs.Name = "mCtlTabs";
            this.mCtlTabs.Padding = new System.Drawing.Point(0, 0);
            this.mCtlTabs.SelectedIndex = 0;
            this.mCtlTabs.Size = new System.Drawing.Size(541, 1000);
            this.mCtlTabs.TabIndex = 4;
            this.mCtlTabs.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.mCtlTabs_Selecting);
            // 
            // tab_Sim
            // 
            this.tab_Sim.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Sim.Controls.Add(this.mCtlSimSettingsPanel);
            this.tab_Sim.Location = new System.Drawing.Point(4, 82);
            this.tab_Sim.Name = "tab_Sim";
            this.tab_Sim.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Sim.Size = new System.Drawing.Size(533, 914);
            this.tab_Sim.TabIndex = 7;
            this.tab_Sim.Text = "SIM-карты";
            // 
            // mCtlSimSettingsPanel
            // 
            this.mCtlSimSettingsPanel.Location = new System.Drawing.Point(60, 4);
            this.mCtlSimSettingsPanel.Name = "mCtlSimSettingsPanel";
            this.mCtlSimSettingsPanel.Size = new System.Drawing.Size(405, 482);
            this.mCtlSimSettingsPanel.TabIndex = 0;
            // 
            // tab_Time
            // 
            this.tab_Time.Controls.Add(this.mCtlRgTimeSettingPanel);
            this.tab_Time.Location = new System.Drawing.Point(4, 82);
            this.tab_Time.Name = "tab_Time";
            this.tab_Time.Size = new System.Drawing.Size(533, 914);
            this.tab_Time.TabIndex = 6;
            this.tab_Time.Text = "Время";
            // 
            // mCtlRgTimeSettingPanel
            // 
            this.mCtlRgTimeSettingPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlRgTimeSettingPanel.Location = new System.Drawing.Point(103, 2);
            this.mCtlRgTimeSettingPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlRgTimeSettingPanel.Name = "mCtlRgTimeSettingPanel";
            this.mCtlRgTimeSettingPanel.Size = new System.Drawing.Size(315, 224);
            this.mCtlRgTimeSettingPanel.TabIndex = 0;
            // 
            // tab_Modbus
            // 
            this.tab_Modbus.Controls.Add(this.modbusSettings1);
            this.tab_Modbus.Location = new System.Drawing.Point(4, 82);
            this.tab_Modbus.Name = "tab_Modbus";
            this.tab_Modbus.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Modbus.Size = new System.Drawing.Size(533, 914);
            this.tab_Modbus.TabIndex = 10;
            this.tab_Modbus.Text = "Цифровые устройства";
            this.tab_Modbus.UseVisualStyleBackColor = true;
            // 
            // modbusSettings1
            // 
            this.modbusSettings1.Location = new System.Drawing.Point(0, 0);
            this.modbusSettings1.Margin = new System.Windows.Forms.Padding(0);
            this.modbusSettings1.Name = "modbusSettings1";
            this.modbusSettings1.Size = new System.Drawing.Size(535, 875);
            this.modbusSettings1.TabIndex = 0;
            // 
            // tab_SMSAlarm
            // 
            this.tab_SMSAlarm.BackColor = System.Drawing.SystemColors.Control;
            this.tab_SMSAlarm.Controls.Add(this.mCtlSmsAlarmSettingsPanel);
            this.tab_SMSAlarm.Location = new System.Drawing.Point(4, 82);
            this.tab_SMSAlarm.Name = "tab_SMSAlarm";
            this.tab_SMSAlarm.Padding = new System.Windows.Forms.Padding(3);
            this.tab_SMSAlarm.Size = new System.Drawing.Size(533, 914);
            this.tab_SMSAlarm.TabIndex = 9;
            this.tab_SMSAlarm.Text = "Уведомления SMS/E-mail";
            // 
            // mCtlSmsAlarmSettingsPanel
            // 
            this.mCtlSmsAlarmSettingsPanel.Location = new System.Drawing.Point(104, 6);
            this.mCtlSmsAlarmSettingsPanel.Name = "mCtlSmsAlarmSettingsPanel";
            this.mCtlSmsAlarmSettingsPanel.Size = new System.Drawing.Size(313, 570);
            this.mCtlSmsAlarmSettingsPanel.TabIndex = 0;
            // 
            // RgConfigCaptionPanel
            // 
            this.RgConfigCaptionPanel.Controls.Add(this.mCtlCollapse);
            this.RgConfigCaptionPanel.Controls.Add(this.mCtlLabel);
            this.RgConfigCaptionPanel.Location = new System.Drawing.Point(0, 0);
            this.RgConfigCaptionPanel.Name = "RgConfigCaptionPanel";
            this.RgConfigCaptionPanel.Size = new System.Drawing.Size(540, 28);
            this.RgConfigCaptionPanel.TabIndex = 5;
            // 
            // mCtlCollapse
            // 
            this.mCtlCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlCollapse.BackColor = System.Drawing.Color.Transparent;
            this.mCtlCollapse.FlatAppearance.BorderSize = 0;
            this.mCtlCollapse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlCollapse.Image = global::brilavio.Properties.Resources.dropdown;
            this.mCtlCollapse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlCollapse.Location = new System.Drawing.Point(515, 3);
            this.mCtlCollapse.Name = "mCtlCollapse";
            this.mCtlCollapse.Size = new System.Drawing.Size(23, 23);
            this.mCtlCollapse.TabIndex = 4;
            this.mCtlCollapse.UseVisualStyleBackColor = false;
            this.mCtlCollapse.Click += new System.EventHandler(this.mCtlCollapse_Click);
            // 
            // mCtlLabel
            // 
            this.mCtlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.mCtlLabel.AutoSize = true;
            this.mCtlLabel.BackColor = System.Drawing.Color.Transparent;
            this.mCtlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.mCtlLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlLabel.Location = new System.Drawing.Point(218, 7);
            this.mCtlLabel.Name = "mCtlLabel";
            this.mCtlLabel.Size = new System.Drawing.Size(121, 18);
            this.mCtlLabel.TabIndex = 1;
            this.mCtlLabel.Text = "Конфигурация";
            // 
            // RgConfigPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.RgConfigCaptionPanel);
            this.Controls.Add(this.mCtlTabs);
            this.Name = "RgConfigPanel";
            this.Size = new System.Drawing.Size(540, 1030);
            this.tab_Analog.ResumeLayout(false);
            this.tab_Digital.ResumeLayout(false);
            this.tab_Counter.ResumeLayout(false);
            this.tab_Connection.ResumeLayout(false);
            this.tab_Basic.ResumeLayout(false);
            this.mCtlTabs.ResumeLayout(false);
            this.tab_Sim.ResumeLayout(false);
            this.tab_Time.ResumeLayout(false);
            this.tab_Modbus.ResumeLayout(false);
            this.tab_SMSAlarm.ResumeLayout(false);
            this.RgConfigCaptionPanel.ResumeLayout(false);
            this.RgConfigCaptionPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tab_Analog;
        private System.Windows.Forms.TabPage tab_Digital;
        private System.Windows.Forms.TabPage tab_Counter;
        private System.Windows.Forms.TabPage tab_Connection;
        private System.Windows.Forms.TabPage tab_Basic;
        private System.Windows.Forms.TabControl mCtlTabs;
        private BasicSettings mCtlRgBasicPanel;
        private ConnectionSettings mCtlRgConnectionPanel;
        private DscSettings mCtlRgDigitalPanel;
        private CntSettings mCtlRgCounterPanel;
        private AdcSettings mCtlRgAnalogPanel;
        private System.Windows.Forms.TabPage tab_Time;
        private TimeSettings mCtlRgTimeSettingPanel;
        private System.Windows.Forms.ToolTip mCtlToolTip;
        private System.Windows.Forms.TabPage tab_Sim;
        private SimSettings mCtlSimSettingsPanel;
        private System.Windows.Forms.TabPage tab_SMSAlarm;
        private SMSAlarmSettings mCtlSmsAlarmSettingsPanel;
        private System.Windows.Forms.Panel RgConfigCaptionPanel;
        private System.Windows.Forms.Button mCtlCollapse;
        private Label mCtlLabel;
        private System.Windows.Forms.TabPage tab_Modbus;
        private ModbusSettings modbusSettings1;
    }
}
