/*
 * Provides a WinForms panel that edits one Modbus device record: an on/off checkbox, a name box,
 * an address from 0 to 255, and a row of numbered buttons that pick which entry of the record's
 * meas array is shown in an embedded parameter panel. SetValue loads a record and lays out the
 * controls for the protocol. RefreshView reapplies that layout, and GetValue writes the control
 * values back into the same record object and returns it. The field mSetIdx is shared by the click
 * handler, GetValue and the embedded panel. SetValue must run before GetValue or any button click,
 * because device is null until then.
 */
using brilavio.Controls.RegSettings;
using Custom_UC;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace brilavio.Controls
{
    /// <summary>
    /// Панель для одного Modbus-устройства
    /// </summary>
    public class ModbusDeviceMclCfgPanel : UserControl
    {
        /// <summary>
        /// Set by UpdateCfgVersion, which also passes the version down to the embedded parameter
        /// panel.
        /// </summary>
        private int CfgVersion { get; set; }


        #region Private Fields
        /// <summary>
        /// Index into both mButtons and device.meas of the entry now shown in modbusParameterSett;
        /// while it is -1, GetValue and the click handler skip the write-back.
        /// </summary>
        private int mSetIdx = -1;

        /// <summary>
        /// Buttons in order 1..16, so list index i corresponds to meas[i]; SetValue indexes this
        /// list for every meas entry, so meas may hold at most 16 entries.
        /// </summary>
        private readonly List<Button> mButtons;

        /// <summary>
        /// Number of leading buttons ModbusRTUCommonView makes visible; with 8, buttons 9–16 keep
        /// the Visible = false they get in InitializeComponent.
        /// </summary>
        private int mButtons_Count = 8;

        /// <summary>
        /// Protocol code from SetValue or RefreshView, reused by the click handler when it reloads
        /// the embedded panel; CustomView handles codes 0–3.
        /// </summary>
        private int ModbusProtocol = 0;

        /// <summary>
        /// The record being edited, held by reference: GetValue and button switches write straight
        /// into it.
        /// </summary>
        private MCKCfgModbusDevice device;

        /// <summary>
        /// When this or TemplateItem is true, the name box is hidden and ModbusRTUCommonView does
        /// not show it again; both flags are forwarded to the embedded panel.
        /// </summary>
        private bool FromFileItem = false;

        private bool TemplateItem = false;
        /// <summary>
        /// Both flags are forwarded to the embedded panel; IsAAABB_11599 also replaces the protocol
        /// layout with AAABB_11599View.
        /// </summary>
        private bool IsAAABB_xx6xx = false;
        private bool IsAAABB_11599 = false;

        /// <summary>
        /// Lets SetControlPosition shift the controls only once; a second shift would move them up
        /// by another name-box height.
        /// </summary>
        bool inited = false;
        #endregion

        #region Public Properties
        public int DeviceId { get; set; }
        #endregion

        #region Public Events
        /// <summary>
        /// Raised with DeviceId and the new checkbox state whenever the device checkbox changes,
        /// including changes made from code.
        /// </summary>
        public event Action<int, bool> ChannelOnOffChanged;
        #endregion

        #region Controls

        private Custom_UC.ColorComboBox mCtlAddressVal;
        private Label mCtlAddress;
        private Panel mCtlPanel;
        private PlaceHolderTextBox mCtlDevNameVal;
        private ToolTip mCtlToolTip;
        private ModbusParameterMclCfgPanel modbusParameterSett;
        private Panel mCtlPanelButtons;
        private Button ModbusParameter14Button;
        private Label mCtlPanelButtonsLbl;
        private Button ModbusParameter16Button;
        private Button ModbusParameter8Button;
        private Button ModbusParameter15Button;
        private Button ModbusParameter7Button;
        private Button ModbusParameter13Button;
        private Button ModbusParameter12Button;
        private Button ModbusParameter11Button;
        private Button ModbusParameter10Button;
        private Button ModbusParameter9Button;
        private Button ModbusParameter6Button;
        private Button ModbusParameter5Button;
        private Button ModbusParameter4Button;
        private Button ModbusParameter3Button;
        private Button ModbusParameter2Button;
        private Button ModbusParameter1Button;
        private Panel MclCfgDevCaptionPanel;
        private CheckBox mCtlOnOfVal;
        #endregion

        #region Constructor

        public ModbusDeviceMclCfgPanel()
        {
            // Создаем элементы пользовательского интерфейса
            InitializeComponent();

            // The list order, not the designer's Controls.Add order, defines the index-to-entry
            // mapping.
            mButtons = new List<Button>()
            {
                ModbusParameter1Button,
                ModbusParameter2Button,
                ModbusParameter3Button,
                ModbusParameter4Button,
                ModbusParameter5Button,
                ModbusParameter6Button,
                ModbusParameter7Button,
                ModbusParameter8Button,
                ModbusParameter9Button,
                ModbusParameter10Button,
                ModbusParameter11Button,
                ModbusParameter12Button,
                ModbusParameter13Button,
                ModbusParameter14Button,
                ModbusParameter15Button,
                ModbusParameter16Button
            };

            Settings.UpdateControlsFont(mButtons.ToArray());
            Settings.UpdateControlsFont(new Control[] { mCtlDevNameVal });
            SetStyle();

            // Items "0".."255" cover the whole byte range that GetValue parses.
            ServiceInternal.FillCombobox(Enumerable.Range(0, 256).Select(x => x.ToString()).ToArray(), mCtlAddressVal);
            // The embedded panel reports a parameter switched on or off, and the matching button
            // is recolored.
            modbusParameterSett.ChannelOnOffChanged += ChannelOnOffChangedInternal;

            // Button 1 is highlighted before any record is loaded.
            mSetIdx = 0;
            FactoryStylized.SelectedButtons(mButtons, mButtons[mSetIdx]);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Установка стилей
        /// </summary>
        public void SetStyle()
        {
            foreach (var btn in mButtons)
            {
                FactoryStylized.ControlEvent(btn);
            }

            FactoryStylized.ControlEvent(mCtlAddressVal);
            SetCaptionStyle();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Установка цветового стиля
        /// </summary>
        private void SetCaptionStyle()
        {
            // The caption panel takes the disabled colour while the device checkbox is unchecked.
            FactoryStylized.SetControlColor(MclCfgDevCaptionPanel, ObjectStyleEnum.caption_level2, mCtlOnOfVal.Checked ? TypeControlEvent.None : TypeControlEvent.Disabled);
        }

        /// <summary>
        /// Событие включения/выключения
        /// </summary>
        private void mCtlOnOfVal_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling mCtlPanel disables everything inside it: name, address, buttons and
            // parameter panel.
            mCtlPanel.Enabled = mCtlOnOfVal.Checked;
            SetCaptionStyle();
            ChannelOnOffChanged?.Invoke(DeviceId, mCtlOnOfVal.Checked);
        }

        /// <summary>
        /// Установка положения элементов управления
        /// </summary>
        /// <param name="fromFileItem">Вчитано из файла</param>
        private void SetControlPosition(bool fromFileItem, bool templateItem)
        {
            // One-time guard, so repeated SetValue calls do not keep shifting controls upward.
            if (inited) return;
            inited = true;

            if (fromFileItem || templateItem)
            {
                mCtlDevNameVal.Visible = false;
                // Everything below the hidden name box moves up by its height: with the designer
                // height 40, the address label goes from 45 to 5, the combo box from 42 to 2, the
                // button panel from 69 to 29 and the parameter panel from 122 to 82.
                mCtlAddress.Top = mCtlAddress.Top - mCtlDevNameVal.Height;
                mCtlAddressVal.Top = mCtlAddressVal.Top - mCtlDevNameVal.Height;
                mCtlPanelButtons.Top = mCtlPanelButtons.Top - mCtlDevNameVal.Height;
                modbusParameterSett.Top = modbusParameterSett.Top - mCtlDevNameVal.Height;
            }
        }

        /// <summary>
        /// Взять набор параметров
        /// </summary>
        /// <returns></returns>
        public MCKCfgModbusDevice GetValue()
        {
            // Fills the stored record in place, so the caller's object is also changed.
            device.enabled = mCtlOnOfVal.Checked;
            device.name = mCtlDevNameVal.Value;
            // The text is always one of the combo box items "0".."255", or "0"/"1" set by
            // SGBMView/SensonView, so it fits a byte.
            device.addr = byte.Parse(mCtlAddressVal.Text);

            // Only the currently shown entry is read back here; other entries were saved when the
            // user switched away from them.
            if (mSetIdx > -1)
            {
                device.meas[mSetIdx] = modbusParameterSett.GetValue();
            }
            
            return device;
        }

        /// <summary>
        /// Установка параметров
        /// </summary>
        /// <param name="deviceId">Код устройства</param>
        /// <param name="value">Устройство</param>
        /// <param name="fromFileItem">Вчитано из файла</param>
        public void SetValue(int deviceId, MCKCfgModbusDevice value, int modbusProtocol,
            bool fromFileItem, bool templateItem,
            bool isAAABB_xx6xx, bool isAAABB_11599)
        {
            DeviceId = deviceId;
            ModbusProtocol = modbusProtocol;
            device = value;
            // Picks the first enabled meas entry, or 0 when none is enabled; for enabled flags
            // [false, true, true] this gives 1. Entry 0 is still read later, so meas needs at
            // least one element.
            mSetIdx = value.meas.Select((x, i) => new { enabled = x.enabled, index = i }).FirstOrDefault(x => x.enabled)?.index ?? 0;

            FromFileItem = fromFileItem;
            TemplateItem = templateItem;
            IsAAABB_xx6xx = isAAABB_xx6xx;
            IsAAABB_11599 = isAAABB_11599;

            // Numbering is 1-based for display: DeviceId 0 gives "Устройство 1".
            string devDefaultCaption = string.Format("Устройство {0}", DeviceId + 1);
            mCtlOnOfVal.Text = devDefaultCaption;

            // CheckedChanged fires only if the state actually changes, and then also raises
            // ChannelOnOffChanged.
            mCtlOnOfVal.Checked = value.enabled;
            SetControlPosition(fromFileItem, templateItem);

            // A null name falls back to the default caption.
            mCtlDevNameVal.Value = value.name ?? devDefaultCaption;
            // For protocols 1 and 3, SensonView/SGBMView below overwrite this with a fixed
            // address.
            mCtlAddressVal.Text = value.addr.ToString();

            // The 11599 layout takes precedence over every protocol layout.
            if (IsAAABB_11599)
            {
                AAABB_11599View();
            }
            else
            {
                CustomView(modbusProtocol);
            }

            // Each button is coloured by its entry's enabled flag before the highlight below is
            // applied.
            for (int i = 0; i < value.meas.Length; i++)
            {
                FactoryStylized.RefreshButtonIn(mButtons[i], mButtons[i].Text, value.meas[i].enabled, false);
            }
            FactoryStylized.SelectedButtons(mButtons, mButtons[mSetIdx]);

            // The embedded panel is loaded last, after mSetIdx and all flags are set, because it
            // receives them as arguments.
            modbusParameterSettSetValue(deviceId, value, modbusProtocol);
        }

        /// <summary>
        /// Keeps only buttons 1 and 2 and moves them up to the label's row. Button tops become 2,
        /// so the button panel height is 2 + 25 + 5 = 32, and the parameter panel starts at 32.
        /// </summary>
        void AAABB_11599View()
        {
            MclCfgDevCaptionPanel.Visible = false;
            mCtlDevNameVal.Visible = false;
            mCtlAddress.Visible = false;
            mCtlAddressVal.Visible = false;
            for (int i = 2; i < mButtons.Count(); i++)
            {
                mButtons[i].Visible = false;
            }
            ModbusParameter1Button.Top = mCtlPanelButtonsLbl.Top;
            ModbusParameter2Button.Top = mCtlPanelButtonsLbl.Top;
            mCtlPanelButtonsLbl.Visible = false;
            mCtlPanel.Top = 0;
            mCtlPanelButtons.Top = 0;
            mCtlPanelButtons.Height = ModbusParameter1Button.Top + ModbusParameter1Button.Height + 5;
            modbusParameterSett.Top = mCtlPanelButtons.Top + mCtlPanelButtons.Height;
        }

        public void CustomView(int modbusProtocol)
        {
            // Protocols 0 and 2 share one layout and 1 and 3 share another; any other code leaves
            // the layout unchanged.
            switch (modbusProtocol)
            {
                case 0 /*Modbus Online RTU*/:
                    {
                        ModbusRTUView();
                        break;
                    }
                case 1 /*Sensone RTU*/:
                    {
                        SensonView();
                        break;
                    }
                case 2 /*Aqua-mp RTU*/:
                    {
                        ModbusRTU_AquaMPView();
                        break;
                    }
                case 3 /*SGBM RTU*/:
                    {
                        SGBMView();
                        break;
                    }
            }
        }

        private void SensonView()
        {
            mCtlAddressVal.Text = "1";
            SetSensonSGBMCommonView();
        }

        private void SGBMView()
        {
            mCtlAddressVal.Text = "0";
            SetSensonSGBMCommonView();
        }

        void SetSensonSGBMCommonView()
        {
            // Forces the device on, which can raise ChannelOnOffChanged if it was off.
            mCtlOnOfVal.Checked = true;
            MclCfgDevCaptionPanel.Visible = false;
            mCtlDevNameVal.Visible = false;
            mCtlAddress.Visible = false;
            mCtlAddressVal.Visible = false;
            for (int i = 0; i < mButtons.Count(); i++)
            {
                mButtons[i].Visible = false;
            }
            mCtlPanelButtons.Visible = false;
            // With everything above hidden, the parameter panel moves to the top.
            modbusParameterSett.Top = 0;
        }

        private void ModbusRTUView()
        {
            ModbusRTUCommonView();
        }

        private void ModbusRTU_AquaMPView()
        {
            ModbusRTUCommonView();
        }

        /// <summary>
        /// Shows the caption, address and first mButtons_Count buttons; buttons beyond that count
        /// are not touched.
        /// </summary>
        private void ModbusRTUCommonView()
        {
            MclCfgDevCaptionPanel.Visible = true;
            mCtlAddress.Visible = true;
            mCtlAddressVal.Visible = true;
            for (int i = 0; i < mButtons_Count; i++)
            {
                mButtons[i].Visible = true;
            }
            mCtlPanelButtons.Visible = true;
            modbusParameterSett.Top = mCtlPanelButtons.Top + mCtlPanelButtons.Height;

            // Mirrors SetControlPosition: the name box returns only for items not read from a file
            // and not templates.
            if (!FromFileItem && !TemplateItem)
            {
                mCtlDevNameVal.Visible = true;
            }
        }

        private void modbusParameterSettSetValue(int deviceId, MCKCfgModbusDevice device, int modbusProtocol)
        {
            // mSetIdx must already point at the entry to show; device.meas[mSetIdx] is passed by
            // value of the array element.
            modbusParameterSett.SetValue(deviceId, mSetIdx, device.meas[mSetIdx], modbusProtocol, FromFileItem, TemplateItem, IsAAABB_xx6xx, IsAAABB_11599);

        }

        public void RefreshView(int deviceId, MCKCfgModbusDevice value, int modbusProtocol,
            bool isAAABB_xx6xx, bool isAAABB_11599)
        {
            ModbusProtocol = modbusProtocol;
            // Same first-enabled selection as SetValue, taken from the passed record.
            mSetIdx = value.meas.Select((x, i) => new { enabled = x.enabled, index = i }).FirstOrDefault(x => x.enabled)?.index ?? 0;
            IsAAABB_xx6xx = isAAABB_xx6xx;
            IsAAABB_11599 = isAAABB_11599;

            FactoryStylized.SelectedButtons(mButtons, mButtons[mSetIdx]);
            for (int i = 0; i < value.meas.Length; i++)
            {
                FactoryStylized.RefreshButtonIn(mButtons[i], mButtons[i].Text, value.meas[i].enabled, false);
            }

            if (modbusProtocol == 1 /*Sension RTU*/
                || modbusProtocol == 3 /*SGBM RTU*/)
            {
                // Only protocols 1 and 3 adopt the passed id and record here; for other protocols
                // the record stored by SetValue stays in use, including for the entry read below.
                DeviceId = deviceId;
                device = value;
                string devDefaultCaption = string.Format("Устройство {0}", DeviceId + 1);
                mCtlOnOfVal.Text = devDefaultCaption;
                mCtlDevNameVal.Text = value.name;
            }
            CustomView(modbusProtocol);
            modbusParameterSett.RefreshView(deviceId, mSetIdx, device.meas[mSetIdx], modbusProtocol, isAAABB_xx6xx, isAAABB_11599);
        }
        #endregion

        #region Events
        private void ModbusParameterButton_Click(object sender, EventArgs e)
        {
            // Gives 0–15 for the sixteen buttons, matching the meas index.
            int newSetIdx = mButtons.IndexOf((Button)sender);
            // Clicking the already selected button does nothing, so its entry is not reloaded over
            // unsaved edits.
            if (newSetIdx != mSetIdx)
            {
                if (mSetIdx > -1)
                {
                    // This read must happen before mSetIdx changes; otherwise the edits of the old
                    // entry would be stored in the new slot.
                    device.meas[mSetIdx] = modbusParameterSett.GetValue();
                }
                mSetIdx = newSetIdx;
                FactoryStylized.SelectedButtons(mButtons, sender);
                modbusParameterSettSetValue(DeviceId, device, ModbusProtocol);
            }
        }

        private void ChannelOnOffChangedInternal(int id, bool enabled)
        {
            // The id from the embedded panel is used directly as a button index, so it must be
            // 0–15.
            FactoryStylized.RefreshButtonIn(mButtons[id], mButtons[id].Text, enabled, false);
        }
        #endregion

        #region UserControl Form
        public void UpdateCfgVersion(int newVersion)
        {
            CfgVersion = newVersion;
            // Propagates the version so the embedded parameter panel works with the same
            // configuration version.
            modbusParameterSett.UpdateCfgVersion(newVersion);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container that owns the tooltip; child controls are disposed by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: buttons 1–8 start visible and 9–16 hidden, all buttons share
        /// ModbusParameterButton_Click, and the device checkbox starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            mCtlAddress = new System.Windows.Forms.Label();
            mCtlPanel = new System.Windows.Forms.Panel();
            mCtlPanelButtons = new Panel();
            ModbusParameter14Button = new Button();
            mCtlPanelButtonsLbl = new Label();
            ModbusParameter16Button = new Button();
            ModbusParameter8Button = new Button();
            ModbusParameter15Button = new Button();
            ModbusParameter7Button = new Button();
            ModbusParameter13Button = new Button();
            ModbusParameter12Button = new Button();
            ModbusParameter11Button = new Button();
            ModbusParameter10Button = new Button();
            ModbusParameter9Button = new Button();
            ModbusParameter6Button = new Button();
            ModbusParameter5Button = new Button();
            ModbusParameter4Button = new Button();
            ModbusParameter3Button = new Button();
            ModbusParameter2Button = new Button();
            ModbusParameter1Button = new Button();
            modbusParameterSett = new brilavio.Controls.ModbusParameterMclCfgPanel();
            mCtlDevNameVal = new brilavio.Controls.PlaceHolderTextBox();
            mCtlAddressVal = new Custom_UC.ColorComboBox();
            mCtlToolTip = new System.Windows.Forms.ToolTip(components);
            MclCfgDevCaptionPanel = new Panel();
            mCtlOnOfVal = new System.Windows.Forms.CheckBox();
            mCtlPanel.SuspendLayout();
            mCtlPanelButtons.SuspendLayout();
            MclCfgDevCaptionPanel.SuspendLayout();
            SuspendLayout();
            // 
            // mCtlAddress
            // 
            mCtlAddress.AutoSize = true;
            mCtlAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mCtlAddress.Location = new System.Drawing.Point(8, 45);
            mCtlAddress.Name = "mCtlAddress";
            mCtlAddress.Size = new System.Drawing.Size(126, 17);
            mCtlAddress.TabIndex = 23;
            mCtlAddress.Text = "Адрес устройства";
            // 
            // mCtlPanel
            // 
            mCtlPanel.Controls.Add(mCtlPanelButtons);
            mCtlPanel.Controls.Add(modbusParameterSett);
            mCtlPanel.Controls.Add(mCtlDevNameVal);
            mCtlPanel.Controls.Add(mCtlAddress);
            mCtlPanel.Controls.Add(mCtlAddressVal);
            mCtlPanel.Location = new System.Drawing.Point(0, 26);
            mCtlPanel.Margin = new Padding(0);
            mCtlPanel.Name = "mCtlPanel";
            mCtlPanel.Size = new System.Drawing.Size(530, 567);
            mCtlPanel.TabIndex = 0;
            // 
            // mCtlPanelButtons
            // 
            mCtlPanelButtons.Controls.Add(ModbusParameter14Button);
            mCtlPanelButtons.Controls.Add(mCtlPanelButtonsLbl);
            mCtlPanelButtons.Controls.Add(ModbusParameter16Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter8Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter15Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter7Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter13Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter12Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter11Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter10Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter9Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter6Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter5Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter4Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter3Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter2Button);
            mCtlPanelButtons.Controls.Add(ModbusParameter1Button);
            mCtlPanelButtons.Location = new System.Drawing.Point(1, 69);
            mCtlPanelButtons.Name = "mCtlPanelButtons";
            mCtlPanelButtons.Size = new System.Drawing.Size(528, 50);
            mCtlPanelButtons.TabIndex = 45;
            // 
            // ModbusParameter14Button
            // 
            ModbusParameter14Button.FlatAppearance.BorderSize = 0;
            ModbusParameter14Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter14Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter14Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter14Button.Location = new System.Drawing.Point(419, 23);
            ModbusParameter14Button.Name = "ModbusParameter14Button";
            ModbusParameter14Button.Size = new System.Drawing.Size(30, 25);
            ModbusParameter14Button.TabIndex = 63;
            ModbusParameter14Button.Tag = "";
            ModbusParameter14Button.Text = "14";
            ModbusParameter14Button.UseVisualStyleBackColor = false;
            ModbusParameter14Button.Visible = false;
            ModbusParameter14Button.Click += ModbusParameterButton_Click;
            // 
            // mCtlPanelButtonsLbl
            // 
            mCtlPanelButtonsLbl.AutoSize = true;
            mCtlPanelButtonsLbl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mCtlPanelButtonsLbl.Location = new System.Drawing.Point(8, 2);
            mCtlPanelButtonsLbl.Name = "mCtlPanelButtonsLbl";
            mCtlPanelButtonsLbl.Size = new System.Drawing.Size(164, 17);
            mCtlPanelButtonsLbl.TabIndex = 62;
            mCtlPanelButtonsLbl.Text = "Доступные параметры:";
            // 
            // ModbusParameter16Button
            // 
            ModbusParameter16Button.FlatAppearance.BorderSize = 0;
            ModbusParameter16Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter16Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter16Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter16Button.Location = new System.Drawing.Point(489, 23);
            ModbusParameter16Button.Name = "ModbusParameter16Button";
            ModbusParameter16Button.Size = new System.Drawing.Size(30, 25);
            ModbusParameter16Button.TabIndex = 61;
            ModbusParameter16Button.Tag = "";
            ModbusParameter16Button.Text = "16";
            ModbusParameter16Button.UseVisualStyleBackColor = false;
            ModbusParameter16Button.Visible = false;
            ModbusParameter16Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter8Button
            // 
            ModbusParameter8Button.FlatAppearance.BorderSize = 0;
            ModbusParameter8Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter8Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter8Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter8Button.Location = new System.Drawing.Point(219, 23);
            ModbusParameter8Button.Name = "ModbusParameter8Button";
            ModbusParameter8Button.Size = new System.Drawing.Size(25, 25);
            ModbusParameter8Button.TabIndex = 60;
            ModbusParameter8Button.Tag = "";
            ModbusParameter8Button.Text = "8";
            ModbusParameter8Button.UseVisualStyleBackColor = false;
            ModbusParameter8Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter15Button
            // 
            ModbusParameter15Button.FlatAppearance.BorderSize = 0;
            ModbusParameter15Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter15Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter15Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter15Button.Location = new System.Drawing.Point(454, 23);
            ModbusParameter15Button.Name = "ModbusParameter15Button";
            ModbusParameter15Button.Size = new System.Drawing.Size(30, 25);
            ModbusParameter15Button.TabIndex = 59;
            ModbusParameter15Button.Tag = "";
            ModbusParameter15Button.Text = "15";
            ModbusParameter15Button.UseVisualStyleBackColor = false;
            ModbusParameter15Button.Visible = false;
            ModbusParameter15Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter7Button
            // 
            ModbusParameter7Button.FlatAppearance.BorderSize = 0;
            ModbusParameter7Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter7Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter7Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter7Button.Location = new System.Drawing.Point(189, 23);
            ModbusParameter7Button.Name = "ModbusParameter7Button";
            ModbusParameter7Button.Size = new System.Drawing.Size(25, 25);
            ModbusParameter7Button.TabIndex = 58;
            ModbusParameter7Button.Tag = "";
            ModbusParameter7Button.Text = "7";
            ModbusParameter7Button.UseVisualStyleBackColor = false;
            ModbusParameter7Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter13Button
            // 
            ModbusParameter13Button.FlatAppearance.BorderSize = 0;
            ModbusParameter13Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter13Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter13Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter13Button.Location = new System.Drawing.Point(384, 23);
            ModbusParameter13Button.Name = "ModbusParameter13Button";
            ModbusParameter13Button.Size = new System.Drawing.Size(30, 25);
            ModbusParameter13Button.TabIndex = 56;
            ModbusParameter13Button.Tag = "";
            ModbusParameter13Button.Text = "13";
            ModbusParameter13Button.UseVisualStyleBackColor = false;
            ModbusParameter13Button.Visible = false;
            ModbusParameter13Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter12Button
            // 
            ModbusParameter12Button.FlatAppearance.BorderSize = 0;
            ModbusParameter12Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter12Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter12Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter12Button.Location = new System.Drawing.Point(349, 23);
            ModbusParameter12Button.Name = "ModbusParameter12Button";
            ModbusParameter12Button.Size = new System.Drawing.Size(30, 25);
            ModbusParameter12Button.TabIndex = 55;
            ModbusParameter12Button.Tag = "";
            ModbusParameter12Button.Text = "12";
            ModbusParameter12Button.UseVisualStyleBackColor = false;
            ModbusParameter12Button.Visible = false;
            ModbusParameter12Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter11Button
            // 
            ModbusParameter11Button.FlatAppearance.BorderSize = 0;
            ModbusParameter11Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter11Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter11Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter11Button.Location = new System.Drawing.Point(314, 23);
            ModbusParameter11Button.Name = "ModbusParameter11Button";
            ModbusParameter11Button.Size = new System.Drawing.Size(30, 25);
            ModbusParameter11Button.TabIndex = 54;
            ModbusParameter11Button.Tag = "";
            ModbusParameter11Button.Text = "11";
            ModbusParameter11Button.UseVisualStyleBackColor = false;
            ModbusParameter11Button.Visible = false;
            ModbusParameter11Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter10Button
            // 
            ModbusParameter10Button.FlatAppearance.BorderSize = 0;
            ModbusParameter10Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter10Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter10Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter10Button.Location = new System.Drawing.Point(279, 23);
            ModbusParameter10Button.Name = "ModbusParameter10Button";
            ModbusParameter10Button.Size = new System.Drawing.Size(30, 25);
            ModbusParameter10Button.TabIndex = 53;
            ModbusParameter10Button.Tag = "";
            ModbusParameter10Button.Text = "10";
            ModbusParameter10Button.UseVisualStyleBackColor = false;
            ModbusParameter10Button.Visible = false;
            ModbusParameter10Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter9Button
            // 
            ModbusParameter9Button.FlatAppearance.BorderSize = 0;
            ModbusParameter9Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter9Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter9Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter9Button.Location = new System.Drawing.Point(249, 23);
            ModbusParameter9Button.Name = "ModbusParameter9Button";
            ModbusParameter9Button.Size = new System.Drawing.Size(25, 25);
            ModbusParameter9Button.TabIndex = 52;
            ModbusParameter9Button.Tag = "";
            ModbusParameter9Button.Text = "9";
            ModbusParameter9Button.UseVisualStyleBackColor = false;
            ModbusParameter9Button.Visible = false;
            ModbusParameter9Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter6Button
            // 
            ModbusParameter6Button.FlatAppearance.BorderSize = 0;
            ModbusParameter6Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter6Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter6Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter6Button.Location = new System.Drawing.Point(159, 23);
            ModbusParameter6Button.Name = "ModbusParameter6Button";
            ModbusParameter6Button.Size = new System.Drawing.Size(25, 25);
            ModbusParameter6Button.TabIndex = 49;
            ModbusParameter6Button.Tag = "";
            ModbusParameter6Button.Text = "6";
            ModbusParameter6Button.UseVisualStyleBackColor = false;
            ModbusParameter6Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter5Button
            // 
            ModbusParameter5Button.FlatAppearance.BorderSize = 0;
            ModbusParameter5Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter5Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter5Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter5Button.Location = new System.Drawing.Point(129, 23);
            ModbusParameter5Button.Name = "ModbusParameter5Button";
            ModbusParameter5Button.Size = new System.Drawing.Size(25, 25);
            ModbusParameter5Button.TabIndex = 48;
            ModbusParameter5Button.Tag = "";
            ModbusParameter5Button.Text = "5";
            ModbusParameter5Button.UseVisualStyleBackColor = false;
            ModbusParameter5Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter4Button
            // 
            ModbusParameter4Button.FlatAppearance.BorderSize = 0;
            ModbusParameter4Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter4Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter4Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter4Button.Location = new System.Drawing.Point(99, 23);
            ModbusParameter4Button.Name = "ModbusParameter4Button";
            ModbusParameter4Button.Size = new System.Drawing.Size(25, 25);
            ModbusParameter4Button.TabIndex = 47;
            ModbusParameter4Button.Tag = "";
            ModbusParameter4Button.Text = "4";
            ModbusParameter4Button.UseVisualStyleBackColor = false;
            ModbusParameter4Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter3Button
            // 
            ModbusParameter3Button.FlatAppearance.BorderSize = 0;
            ModbusParameter3Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter3Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter3Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter3Button.Location = new System.Drawing.Point(69, 23);
            ModbusParameter3Button.Name = "ModbusParameter3Button";
            ModbusParameter3Button.Size = new System.Drawing.Size(25, 25);
            ModbusParameter3Button.TabIndex = 46;
            ModbusParameter3Button.Tag = "";
            ModbusParameter3Button.Text = "3";
            ModbusParameter3Button.UseVisualStyleBackColor = false;
            ModbusParameter3Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter2Button
            // 
            ModbusParameter2Button.FlatAppearance.BorderSize = 0;
            ModbusParameter2Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter2Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter2Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter2Button.Location = new System.Drawing.Point(39, 23);
            ModbusParameter2Button.Name = "ModbusParameter2Button";
            ModbusParameter2Button.Size = new System.Drawing.Size(25, 25);
            ModbusParameter2Button.TabIndex = 45;
            ModbusParameter2Button.Tag = "";
            ModbusParameter2Button.Text = "2";
            ModbusParameter2Button.UseVisualStyleBackColor = false;
            ModbusParameter2Button.Click += ModbusParameterButton_Click;
            // 
            // ModbusParameter1Button
            // 
            ModbusParameter1Button.FlatAppearance.BorderSize = 0;
            ModbusParameter1Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            ModbusParameter1Button.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ModbusParameter1Button.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ModbusParameter1Button.Location = new System.Drawing.Point(9, 23);
            ModbusParameter1Button.Name = "ModbusParameter1Button";
            ModbusParameter1Button.Size = new System.Drawing.Size(25, 25);
            ModbusParameter1Button.TabIndex = 44;
            ModbusParameter1Button.Tag = "";
            ModbusParameter1Button.Text = "1";
            ModbusParameter1Button.UseVisualStyleBackColor = false;
            ModbusParameter1Button.Click += ModbusParameterButton_Click;
            // 
            // modbusParameterSett
            // 
            modbusParameterSett.Location = new System.Drawing.Point(1, 122);
            modbusParameterSett.Margin = new Padding(0);
            modbusParameterSett.Name = "modbusParameterSett";
            modbusParameterSett.ParameterId = 0;
            modbusParameterSett.Size = new System.Drawing.Size(527, 446);
            modbusParameterSett.TabIndex = 31;
            // 
            // mCtlDevNameVal
            // 
            mCtlDevNameVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Italic);
            mCtlDevNameVal.ForeColor = System.Drawing.Color.Gray;
            mCtlDevNameVal.Location = new System.Drawing.Point(8, 0);
            mCtlDevNameVal.MaxLength = 256;
            mCtlDevNameVal.Multiline = true;
            mCtlDevNameVal.Name = "mCtlDevNameVal";
            mCtlDevNameVal.PlaceHolderText = "Имя устройства";
            mCtlDevNameVal.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            mCtlDevNameVal.Size = new System.Drawing.Size(513, 40);
            mCtlDevNameVal.TabIndex = 30;
            mCtlDevNameVal.Text = "Имя устройства";
            mCtlDevNameVal.Value = "";
            // 
            // mCtlAddressVal
            // 
            mCtlAddressVal.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            mCtlAddressVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            mCtlAddressVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            mCtlAddressVal.FormattingEnabled = true;
            mCtlAddressVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            mCtlAddressVal.HighlightFontColor = System.Drawing.Color.Black;
            mCtlAddressVal.IntegralHeight = false;
            mCtlAddressVal.Location = new System.Drawing.Point(154, 42);
            mCtlAddressVal.Name = "mCtlAddressVal";
            mCtlAddressVal.Size = new System.Drawing.Size(60, 23);
            mCtlAddressVal.TabIndex = 2;
            // 
            // mCtlToolTip
            // 
            mCtlToolTip.AutomaticDelay = 100;
            mCtlToolTip.AutoPopDelay = 5000;
            mCtlToolTip.InitialDelay = 100;
            mCtlToolTip.ReshowDelay = 20;
            mCtlToolTip.ShowAlways = true;
            mCtlToolTip.UseAnimation = false;
            mCtlToolTip.UseFading = false;
            // 
            // MclCfgDevCaptionPanel
            // 
            MclCfgDevCaptionPanel.Controls.Add(mCtlOnOfVal);
            MclCfgDevCaptionPanel.Location = new System.Drawing.Point(8, 0);
            MclCfgDevCaptionPanel.Name = "MclCfgDevCaptionPanel";
            MclCfgDevCaptionPanel.Size = new System.Drawing.Size(513, 26);
            MclCfgDevCaptionPanel.TabIndex = 48;
            // 
            // mCtlOnOfVal
            // 
            mCtlOnOfVal.AutoSize = true;
            mCtlOnOfVal.BackColor = System.Drawing.Color.Transparent;
            mCtlOnOfVal.Checked = true;
            mCtlOnOfVal.CheckState = System.Windows.Forms.CheckState.Checked;
            mCtlOnOfVal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            mCtlOnOfVal.Location = new System.Drawing.Point(6, 4);
            mCtlOnOfVal.Margin = new Padding(0);
            mCtlOnOfVal.Name = "mCtlOnOfVal";
            mCtlOnOfVal.Size = new System.Drawing.Size(90, 21);
            mCtlOnOfVal.TabIndex = 2;
            mCtlOnOfVal.Text = "Device ID";
            mCtlOnOfVal.UseVisualStyleBackColor = false;
            mCtlOnOfVal.CheckedChanged += mCtlOnOfVal_CheckedChanged;
            // 
            // ModbusDeviceMclCfgPanel
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(MclCfgDevCaptionPanel);
            Controls.Add(mCtlPanel);
            Margin = new Padding(0);
            Name = "ModbusDeviceMclCfgPanel";
            Size = new System.Drawing.Size(530, 593);
            mCtlPanel.ResumeLayout(false);
            mCtlPanel.PerformLayout();
            mCtlPanelButtons.ResumeLayout(false);
            mCtlPanelButtons.PerformLayout();
            MclCfgDevCaptionPanel.ResumeLayout(false);
            MclCfgDevCaptionPanel.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
