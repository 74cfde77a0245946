/*
 * Lets the user edit alarm notifications for four recipients (a phone number, an email address and
 * two flag bits each) and moves them between the form and an RgConfig. FillUI takes one of two
 * paths: RgFillUI lays out, fills and enables the controls for a device, and TemplateFillUI fills
 * them from a config, overlays stored remote-template values and recolours the labels. The
 * per-recipient flag bytes in mAcFlags are shared state: loaded from the config, rebuilt by the
 * checkbox handler, and written back by VerifyAndSet after it checks the phone numbers and emails.
 * In template mode, label clicks and leaving a field report that field to cfgTemplateParams, as
 * Set when it differs from the config given to Preload and as Remove when it matches, so Preload
 * must run before FillUI and before any handler fires. VerifyAndSetTemplateToLogger copies only
 * the template-active fields from a template config into a device config.
 */
using static brilavio.Controls.RegSettings.ScheduleSettings;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Mail;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace brilavio.Controls.RegSettings
{
    public partial class SMSAlarmSettings : UserControl, VerifyConfigInterface
    {
        /// <summary>
        /// Prefix of every parameter name sent to cfgTemplateParams; assigned in FillUI.
        /// </summary>
        private string groupName;
        /// <summary>
        /// Set by Preload; FillUI, VerifyAndSet and ChangeStateCfgTemplateParams dereference it
        /// without a null check, so Preload must come first. The leave and checkbox handlers use a
        /// null-safe check instead.
        /// </summary>
        private RemoteCfgTemplateParams cfgTemplateParams = null;
        /// <summary>
        /// Baseline config from Preload; the leave and checkbox handlers compare current values
        /// against it to choose Set or Remove.
        /// </summary>
        private RgConfig defRgCfg = null;

        /// <summary>
        /// Becomes true only at the end of FillUI, so CheckedChanged events raised while the
        /// checkboxes are first filled from the config are ignored and change neither mAcFlags nor
        /// the template state.
        /// </summary>
        private bool inited = false;

        /// <summary>
        /// Holds the message of the last failed VerifyAndSet; exposed through ValidatingError.
        /// </summary>
        private string mValidatingError = "";
        /// <summary>
        /// One byte per recipient, indexed 0 to 3: bit 0 mirrors the In checkbox and bit 1 the Sys
        /// checkbox, so both checked gives 3 and only Sys gives 2.
        /// </summary>
        private byte[] mAcFlags = new byte[4];


        /// <summary>
        /// Set in RgFillUI from the archive schedule type; any value other than Always makes the
        /// phone rows visible and counted.
        /// </summary>
        private SchType SchType { get; set; }

        /// <summary>
        /// When this or FromFileItem is true, the email rows are hidden and email is left out of
        /// the titles.
        /// </summary>
        private bool TemplateItem { get; set; }
        private bool FromFileItem { get; set; }

        /// <summary>
        /// Set by the host; AAA and BB feed the IsVirtual and IsWifi checks in VerifyAndSet and
        /// RgFillUI.
        /// </summary>
        public ushort AAA { private get; set; }
        public byte BB { private get; set; }
        public byte HH { private get; set; }

        /// <summary>
        /// Builds the designer controls, then adds tooltips to the eight text boxes and routes
        /// clicks on all sixteen field labels to MCtlLabel_Click, which reports them to the
        /// template parameters.
        /// </summary>
        public SMSAlarmSettings()
        {
            InitializeComponent();

            Settings.UpdateControlsFont(labelTabName);

            mCtlToolTip.SetToolTip(mCtlSmsAcPhone1Val, "Номер телефона для отправки SMS");
            mCtlToolTip.SetToolTip(mCtlSmsAcPhone2Val, "Номер телефона для отправки SMS");
            mCtlToolTip.SetToolTip(mCtlSmsAcPhone3Val, "Номер телефона для отправки SMS");
            mCtlToolTip.SetToolTip(mCtlSmsAcPhone4Val, "Номер телефона для отправки SMS");
            mCtlToolTip.SetToolTip(mCtlMsgAcEmail1Val, "Эл.почта для отправки сообщения");
            mCtlToolTip.SetToolTip(mCtlMsgAcEmail2Val, "Эл.почта для отправки сообщения");
            mCtlToolTip.SetToolTip(mCtlMsgAcEmail3Val, "Эл.почта для отправки сообщения");
            mCtlToolTip.SetToolTip(mCtlMsgAcEmail4Val, "Эл.почта для отправки сообщения");

            //Установка шаблонов
            mCtlSmsAcPhone1.Click += MCtlLabel_Click;
            mCtlSmsAcPhone2.Click += MCtlLabel_Click;
            mCtlSmsAcPhone3.Click += MCtlLabel_Click;
            mCtlSmsAcPhone4.Click += MCtlLabel_Click;

            mCtlMsgAcEmail1.Click += MCtlLabel_Click;
            mCtlMsgAcEmail2.Click += MCtlLabel_Click;
            mCtlMsgAcEmail3.Click += MCtlLabel_Click;
            mCtlMsgAcEmail4.Click += MCtlLabel_Click;

            mCtlSmsAcCheckIn1.Click += MCtlLabel_Click;
            mCtlSmsAcCheckIn2.Click += MCtlLabel_Click;
            mCtlSmsAcCheckIn3.Click += MCtlLabel_Click;
            mCtlSmsAcCheckIn4.Click += MCtlLabel_Click;

            mCtlSmsAcCheckSys1.Click += MCtlLabel_Click;
            mCtlSmsAcCheckSys2.Click += MCtlLabel_Click;
            mCtlSmsAcCheckSys3.Click += MCtlLabel_Click;
            mCtlSmsAcCheckSys4.Click += MCtlLabel_Click;
        }

        /// <summary>
        /// Shows the group, computes which rows are visible, and stacks the four recipient blocks
        /// from y = 40, each call returning the top of the next block. If neither SMS nor email
        /// applies it hides the group and returns without resizing anything.
        /// </summary>
        void SetControlPosition()
        {
            mCtlAlarmC.Visible = true;
            bool isSMS = SchType != ScheduleSettings.SchType.Always;
            bool isEmail = !FromFileItem && !TemplateItem;
            if (!isSMS && !isEmail)
            {
                mCtlAlarmC.Visible = false;
                return;
            }

            // Chooses the title suffix: both kinds give "(SMS, E-mail)", email only "(E-mail)",
            // SMS only "(SMS)". The empty case is not reached because of the return above.
            mCtlACName.Text = $"Отправка аварийных\r\nсообщений{((isSMS & isEmail) ? " (SMS, E-mail)" : (isEmail ? " (E-mail)" : (isSMS ? " (SMS)" : "")))}";

            int pos = 40;
            pos = SetSMSControlPosition(isSMS, isEmail, pos, mCtlSmsAc1, mCtlSmsAcPhone1, mCtlSmsAcPhone1Val, mCtlMsgAcEmail1, mCtlMsgAcEmail1Val, mCtlSmsAcCheckIn1, mCtlSmsAcCheckIn1Val, mCtlSmsAcCheckSys1, mCtlSmsAcCheckSys1Val);
            pos = SetSMSControlPosition(isSMS, isEmail, pos, mCtlSmsAc2, mCtlSmsAcPhone2, mCtlSmsAcPhone2Val, mCtlMsgAcEmail2, mCtlMsgAcEmail2Val, mCtlSmsAcCheckIn2, mCtlSmsAcCheckIn2Val, mCtlSmsAcCheckSys2, mCtlSmsAcCheckSys2Val);
            pos = SetSMSControlPosition(isSMS, isEmail, pos, mCtlSmsAc3, mCtlSmsAcPhone3, mCtlSmsAcPhone3Val, mCtlMsgAcEmail3, mCtlMsgAcEmail3Val, mCtlSmsAcCheckIn3, mCtlSmsAcCheckIn3Val, mCtlSmsAcCheckSys3, mCtlSmsAcCheckSys3Val);
            pos = SetSMSControlPosition(isSMS, isEmail, pos, mCtlSmsAc4, mCtlSmsAcPhone4, mCtlSmsAcPhone4Val, mCtlMsgAcEmail4, mCtlMsgAcEmail4Val, mCtlSmsAcCheckIn4, mCtlSmsAcCheckIn4Val, mCtlSmsAcCheckSys4, mCtlSmsAcCheckSys4Val);
            // The group ends 5 px below the last block, and the panel ends 10 px below the group.
            mCtlAlarmC.Height = pos + 5;
            panel1.Height = mCtlAlarmC.Top + mCtlAlarmC.Height + 10;
        }

        /// <summary>
        /// Places one recipient block and returns the y where the next should start. Tracing with
        /// the designer sizes (header 13 high, text box 20, checkbox 14), SMS and email, pos = 40:
        /// phone box 53, phone label 56; email box 77; In checkbox 101, Sys checkbox 119; In label
        /// 101 because (13 - 14) / 2 truncates to 0; returns 119 + 13 + 10 = 142.
        /// </summary>
        int SetSMSControlPosition(bool isSMS, bool isEmail, int pos, Label mCtlSmsAc, Label mCtlSmsAcPhone, TextBox mCtlSmsAcPhoneVal, Label mCtlMsgAcEmail, TextBox mCtlMsgAcEmailVal, Label mCtlSmsAcCheckIn, CheckBox mCtlSmsAcCheckInVal, Label mCtlSmsAcCheckSys, CheckBox mCtlSmsAcCheckSysVal)
        {
            mCtlMsgAcEmail.Visible = isEmail;
            mCtlMsgAcEmailVal.Visible = isEmail;
            mCtlSmsAcPhone.Visible = isSMS;
            mCtlSmsAcPhoneVal.Visible = isSMS;

            mCtlSmsAc.Top = pos;
            // The email row is also spaced and centred by the phone box height; both boxes are 20
            // high in the designer.
            int hT = mCtlSmsAcPhoneVal.Height;
            int hCtl = mCtlSmsAcCheckInVal.Height;

            if (isSMS)
            {
                mCtlSmsAcPhoneVal.Top = mCtlSmsAc.Top + mCtlSmsAc.Height;
                // Centres the caption vertically against its text box: (20 - 13) / 2 = 3 px lower.
                mCtlSmsAcPhone.Top = mCtlSmsAcPhoneVal.Top + (hT - mCtlSmsAcPhone.Height) / 2;
                pos = mCtlSmsAcPhoneVal.Top;
                if (isEmail)
                {
                    mCtlMsgAcEmailVal.Top = pos + hT + 4;
                    mCtlMsgAcEmail.Top = mCtlMsgAcEmailVal.Top + (hT - mCtlMsgAcEmail.Height) / 2;
                    pos = mCtlMsgAcEmailVal.Top;
                }
            }
            else
            {
                // Without SMS, the email row moves up into the place directly under the header.
                mCtlMsgAcEmailVal.Top = mCtlSmsAc.Top + mCtlSmsAc.Height;
                mCtlMsgAcEmail.Top = mCtlMsgAcEmailVal.Top + (hT - mCtlMsgAcEmail.Height) / 2;
                pos = mCtlMsgAcEmailVal.Top;
            }

            mCtlSmsAcCheckInVal.Top = pos + hT + 4;
            mCtlSmsAcCheckSysVal.Top = mCtlSmsAcCheckInVal.Top + hCtl + 4;
            mCtlSmsAcCheckIn.Top = mCtlSmsAcCheckInVal.Top + (mCtlSmsAcCheckIn.Height - hCtl) / 2;
            mCtlSmsAcCheckSys.Top = mCtlSmsAcCheckSysVal.Top + (mCtlSmsAcCheckSys.Height - hCtl) / 2;
            // Leaves a 10 px gap below the Sys label before the next recipient's header.
            pos = mCtlSmsAcCheckSys.Top + mCtlSmsAcCheckSys.Height + 10;

            return pos;
        }

        /// <summary>
        /// Обновление состояния элементов UserControl в зависимости от установки config-шаблона
        /// </summary>
        public void RefreshTemplateUI()
        {
            // Sends each of the sixteen field labels through SetColored. The colouring itself is
            // done by cfgTemplateParams.ChangeState, and outside template mode nothing happens
            // because ChangeStateCfgTemplateParams checks IsRemoteCfgTemplate first.
            SetColored(mCtlSmsAcPhone1);
            SetColored(mCtlSmsAcPhone2);
            SetColored(mCtlSmsAcPhone3);
            SetColored(mCtlSmsAcPhone4);

            SetColored(mCtlMsgAcEmail1);
            SetColored(mCtlMsgAcEmail2);
            SetColored(mCtlMsgAcEmail3);
            SetColored(mCtlMsgAcEmail4);

            SetColored(mCtlSmsAcCheckIn1);
            SetColored(mCtlSmsAcCheckIn2);
            SetColored(mCtlSmsAcCheckIn3);
            SetColored(mCtlSmsAcCheckIn4);

            SetColored(mCtlSmsAcCheckSys1);
            SetColored(mCtlSmsAcCheckSys2);
            SetColored(mCtlSmsAcCheckSys3);
            SetColored(mCtlSmsAcCheckSys4);
        }

        private void MCtlLabel_Click(object sender, EventArgs e)
        {
            // Passes the clicked label on with the Click state type.
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.Click);
        }

        /// <summary>
        /// Окрашивание элемента UserControl в зависимости от установки config-шаблона
        /// </summary>
        /// <param name="sender"></param>
        private void SetColored(Label sender)
        {
            // Same path as a click, but with the SetColor state type.
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.SetColor);
        }

        /// <summary>
        /// Only in template mode. Matches the sender against the sixteen field labels to get its
        /// key, its index from GlobalParam.dictTemplateCode, a display name and a value, then
        /// passes them to cfgTemplateParams.ChangeState with the requested type. The display name
        /// is the group, the user number and the label text.
        /// </summary>
        private void ChangeStateCfgTemplateParams(object sender, RemoteCfgTemplateParams.TypeChangeState type)
        {
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                // Line breaks in the label text become spaces, so a two-line caption still gives a
                // one-line name.
                string strName = $"{groupName}.{((Label)sender).Text.Replace("\r\n", " ")}";
                string key = "";
                string strValue = "";
                object value = null;
                int index = 0;

                // Пользователь 1
                if (sender == mCtlSmsAcPhone1) { key = "ac1_phone"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 1"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = mCtlSmsAcPhone1Val.Text; value = mCtlSmsAcPhone1Val.Text; }
                if (sender == mCtlMsgAcEmail1) { key = "ac1_email"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 1"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = mCtlMsgAcEmail1Val.Text; value = mCtlMsgAcEmail1Val.Text; }
                // The In flag is bit 0: with mAcFlags[0] = 3 the text shows on and the raw value
                // is 1.
                if (sender == mCtlSmsAcCheckIn1) {key = "ac1_in"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 1"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = ((mAcFlags[0] & 1) == 1) ? "Вкл" : "Выкл"; value = (mAcFlags[0] & 1);}
                // The Sys flag is bit 1: with mAcFlags[0] = 2, (2 >> 1) & 1 = 1.
                if (sender == mCtlSmsAcCheckSys1) { key = "ac1_sys"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 1"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = (((mAcFlags[0] >> 1) & 1) == 1) ? "Вкл" : "Выкл"; value = ((mAcFlags[0] >> 1) & 1);}

                // Пользователь 2
                if (sender == mCtlSmsAcPhone2) { key = "ac2_phone"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 2"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = mCtlSmsAcPhone2Val.Text; value = mCtlSmsAcPhone2Val.Text; }
                if (sender == mCtlMsgAcEmail2) { key = "ac2_email"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 2"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = mCtlMsgAcEmail2Val.Text; value = mCtlMsgAcEmail2Val.Text; }
                if (sender == mCtlSmsAcCheckIn2) {key = "ac2_in"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 2"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = ((mAcFlags[1] & 1) == 1) ? "Вкл" : "Выкл"; value = (mAcFlags[1] & 1); }
                if (sender == mCtlSmsAcCheckSys2) { key = "ac2_sys"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 2"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = (((mAcFlags[1] >> 1) & 1) == 1) ? "Вкл" : "Выкл"; value = ((mAcFlags[1] >> 1) & 1);}

                // Пользователь 3
                if (sender == mCtlSmsAcPhone3) { key = "ac3_phone"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 3"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = mCtlSmsAcPhone3Val.Text; value = mCtlSmsAcPhone3Val.Text; }
                if (sender == mCtlMsgAcEmail3) { key = "ac3_email"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 3"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = mCtlMsgAcEmail3Val.Text; value = mCtlMsgAcEmail3Val.Text; }
                if (sender == mCtlSmsAcCheckIn3) {key = "ac3_in"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 3"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = ((mAcFlags[2] & 1) == 1) ? "Вкл" : "Выкл"; value = (mAcFlags[2] & 1); }
                if (sender == mCtlSmsAcCheckSys3) { key = "ac3_sys"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 3"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = (((mAcFlags[2] >> 1) & 1) == 1) ? "Вкл" : "Выкл"; value = ((mAcFlags[2] >> 1) & 1);}

                // Пользователь 4
                if (sender == mCtlSmsAcPhone4) { key = "ac4_phone"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 4"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = mCtlSmsAcPhone4Val.Text; value = mCtlSmsAcPhone4Val.Text; }
                if (sender == mCtlMsgAcEmail4) { key = "ac4_email"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 4"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = mCtlMsgAcEmail4Val.Text; value = mCtlMsgAcEmail4Val.Text; }
                if (sender == mCtlSmsAcCheckIn4) {key = "ac4_in"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 4"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = ((mAcFlags[3] & 1) == 1) ? "Вкл" : "Выкл"; value = (mAcFlags[3] & 1); }
                if (sender == mCtlSmsAcCheckSys4) { key = "ac4_sys"; index = GlobalParam.dictTemplateCode[key]; strName = $"{groupName}.{"Пользователь 4"}.{((Label)sender).Text.Replace("\r\n", " ")}"; strValue = (((mAcFlags[3] >> 1) & 1) == 1) ? "Вкл" : "Выкл"; value = ((mAcFlags[3] >> 1) & 1);}

                // For flags, ToString turns the 0 or 1 bit into "0" or "1", which
                // GetValueCfgTemplateParams later reads back with Byte.Parse.
                cfgTemplateParams.ChangeState(sender, key, new RemoteCfgTemplateParam() { Index = index, StrName = strName, StrValue = strValue, Value = value.ToString() }, type);
            }
        }

        /// <summary>
        /// Copies any stored template values over the current ones, and a null result leaves that
        /// field as it is. Phone and email go straight into the text boxes, while the flag values
        /// change only mAcFlags, not the checkboxes.
        /// </summary>
        private void GetValueCfgTemplateParams()
        {
            string retVal;
            retVal = cfgTemplateParams.GetValue("ac1_phone"); if (retVal != null) mCtlSmsAcPhone1Val.Text = retVal;
            retVal = cfgTemplateParams.GetValue("ac1_email"); if (retVal != null) mCtlMsgAcEmail1Val.Text = retVal;
            // Clears bit 0 and ORs in the parsed value: with mAcFlags[0] = 3 and a stored "0", (3
            // & ~1) | 0 = 2, so bit 1 is kept.
            retVal = cfgTemplateParams.GetValue("ac1_in"); if (retVal != null) mAcFlags[0] = (byte)((mAcFlags[0] & ~1) | Byte.Parse(retVal));
            // Same for bit 1: a stored "1" gives (x & ~2) | 2, leaving bit 0 as it was.
            retVal = cfgTemplateParams.GetValue("ac1_sys"); if (retVal != null) mAcFlags[0] = (byte)((mAcFlags[0] & ~2) | (Byte.Parse(retVal) << 1));

            retVal = cfgTemplateParams.GetValue("ac2_phone"); if (retVal != null) mCtlSmsAcPhone2Val.Text = retVal;
            retVal = cfgTemplateParams.GetValue("ac2_email"); if (retVal != null) mCtlMsgAcEmail2Val.Text = retVal;
            retVal = cfgTemplateParams.GetValue("ac2_in"); if (retVal != null) mAcFlags[1] = (byte)((mAcFlags[1] & ~1) | Byte.Parse(retVal));
            retVal = cfgTemplateParams.GetValue("ac2_sys"); if (retVal != null) mAcFlags[1] = (byte)((mAcFlags[1] & ~2) | (Byte.Parse(retVal) << 1));

            retVal = cfgTemplateParams.GetValue("ac3_phone"); if (retVal != null) mCtlSmsAcPhone3Val.Text = retVal;
            retVal = cfgTemplateParams.GetValue("ac3_email"); if (retVal != null) mCtlMsgAcEmail3Val.Text = retVal;
            retVal = cfgTemplateParams.GetValue("ac3_in"); if (retVal != null) mAcFlags[2] = (byte)((mAcFlags[2] & ~1) | Byte.Parse(retVal));
            retVal = cfgTemplateParams.GetValue("ac3_sys"); if (retVal != null) mAcFlags[2] = (byte)((mAcFlags[2] & ~2) | (Byte.Parse(retVal) << 1));

            retVal = cfgTemplateParams.GetValue("ac4_phone"); if (retVal != null) mCtlSmsAcPhone4Val.Text = retVal;
            retVal = cfgTemplateParams.GetValue("ac4_email"); if (retVal != null) mCtlMsgAcEmail4Val.Text = retVal;
            retVal = cfgTemplateParams.GetValue("ac4_in"); if (retVal != null) mAcFlags[3] = (byte)((mAcFlags[3] & ~1) | Byte.Parse(retVal));
            retVal = cfgTemplateParams.GetValue("ac4_sys"); if (retVal != null) mAcFlags[3] = (byte)((mAcFlags[3] & ~2) | (Byte.Parse(retVal) << 1));

        }


        /// <summary>
        /// Works from AAA and BB parsed from uin, not from the properties. A virtual device returns
        /// true with rgCfg untouched; otherwise each of the four recipients gets its active
        /// template fields. It always returns true and always leaves validatingError empty.
        /// </summary>
        public bool VerifyAndSetTemplateToLogger(RemoteCfgTemplateParams cfgTemplateParams, string uin, int ss, RgConfig templateCfg, RgConfig rgCfg, out string validatingError)
        {
            ushort AAA = RgConfig.GetAAA(uin);
            byte BB = RgConfig.GetBB(uin);
            byte HH = RgConfig.GetHH(uin);

            validatingError = "";
            if (RgConfig.IsVirtual(AAA, BB))
            {
                return true;
            }

            for(int i = 0; i < mAcFlags.Length; i++)
            { 
                UpdateACFromTemplate(i, cfgTemplateParams, templateCfg, rgCfg); 
            }

            return true;
        }

        /// <summary>
        /// Builds keys from the one-based recipient number, so index 2 gives "ac3_phone", and
        /// copies a field from templateCfg to rgCfg only when cfgTemplateParams reports that key
        /// active.
        /// </summary>
        private void UpdateACFromTemplate(int index, RemoteCfgTemplateParams cfgTemplateParams, RgConfig templateCfg, RgConfig rgCfg)
        {
            string nameAC = $"ac{index + 1}";
            string key;

            #region Пользователь
            //телефон
            key = $"{nameAC}_phone";
            if (cfgTemplateParams.IsActive(key))
            {
                rgCfg.ac[index].phone = templateCfg.ac[index].phone;
            }

            //почта
            key = $"{nameAC}_email";
            if (cfgTemplateParams.IsActive(key))
            {
                rgCfg.ac[index].email = templateCfg.ac[index].email;
            }

            //in
            key = $"{nameAC}_in";
            if (cfgTemplateParams.IsActive(key))
            {
                // Flag bits are merged one at a time: with rgCfg flags 1 and template flags 2 and
                // both keys active, bit 0 gives (1 & ~1) | (2 & 1) = 0, then bit 1 gives (0 & ~2)
                // | (2 & 2) = 2.
                rgCfg.ac[index].flags = (byte)((rgCfg.ac[index].flags & ~1) | (templateCfg.ac[index].flags & 1));
            }

            //sys
            key = $"{nameAC}_sys";
            if (cfgTemplateParams.IsActive(key))
            {
                rgCfg.ac[index].flags = (byte)((rgCfg.ac[index].flags & ~2) | (templateCfg.ac[index].flags & 2));
            }
            #endregion
        }


        /// <summary>
        /// Meaningful only after VerifyAndSet returns false.
        /// </summary>
        public string ValidatingError { get { return mValidatingError; } }

        /// <summary>
        /// Stores the template parameters and the baseline config; must run before FillUI and
        /// before any handler fires.
        /// </summary>
        public void Preload(Registrator rg, RgConfig rgCfg)
        {
            cfgTemplateParams = rg.cfgTemplateParams;
            defRgCfg = rgCfg;
        }

        /// <summary>
        /// Sets the group name used in parameter names and takes the template or the device path.
        /// inited is set last, so the checkbox handler ignores everything raised while the controls
        /// are being filled.
        /// </summary>
        public void FillUI(Registrator rg, RgConfig rgCfg)
        {
            groupName = "Уведомления SMS/E-mail";

            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                TemplateFillUI(rgCfg);
            }
            else
            {
                RgFillUI(rgCfg, rg);
            }

            inited = true;
        }

        private void RgFillUI(RgConfig rgCfg, Registrator rg)
        {
            //Event
            FromFileItem = rg.FromFileItem || !DataBaseOperator.DBConnectionMode;
            TemplateItem = rg.TemplateItem;
            // SchType, FromFileItem and TemplateItem must be set before SetControlPosition, which
            // reads all three.
            SchType = (ScheduleSettings.SchType)rgCfg.arcSchedule.type;
            bool isSMS = SchType != ScheduleSettings.SchType.Always;
            bool isEmail = !FromFileItem && !TemplateItem;
            labelTabName.Text = $"Уведомления {((isSMS & isEmail) ? "SMS/E-mail" : (isEmail ? "E-mail" : (isSMS ? "SMS" : "")))}";

            SetControlPosition();

            SetACFromConfig(rgCfg.ac[0], mCtlSmsAcPhone1Val, mCtlMsgAcEmail1Val, mCtlSmsAcCheckIn1Val, mCtlSmsAcCheckSys1Val);
            SetACFromConfig(rgCfg.ac[1], mCtlSmsAcPhone2Val, mCtlMsgAcEmail2Val, mCtlSmsAcCheckIn2Val, mCtlSmsAcCheckSys2Val);
            SetACFromConfig(rgCfg.ac[2], mCtlSmsAcPhone3Val, mCtlMsgAcEmail3Val, mCtlSmsAcCheckIn3Val, mCtlSmsAcCheckSys3Val);
            SetACFromConfig(rgCfg.ac[3], mCtlSmsAcPhone4Val, mCtlMsgAcEmail4Val, mCtlSmsAcCheckIn4Val, mCtlSmsAcCheckSys4Val);

            //Flags
            for (int i = 0; i < mAcFlags.Length; i++)
            {
                // Flags come straight from the config, whatever the checkbox handler did while the
                // checkboxes were being set.
                mAcFlags[i] = rgCfg.ac[i].flags;
            }

            // The group is editable only for a non-zero comnType, and a Wi-Fi device disables it
            // in every case.
            mCtlAlarmC.Enabled = rgCfg.comnType != 0;

            if (RgConfig.IsWifi(AAA))
            {
                mCtlAlarmC.Enabled = false;
            }
        }

        /// <summary>
        /// Fills one recipient's controls: bit 0 of the flags checks In and bit 1 checks Sys, so
        /// flags 2 leaves In clear and checks Sys.
        /// </summary>
        private void SetACFromConfig(MCKCfgAlarmC ac, TextBox phone, TextBox email, CheckBox cbIn, CheckBox cbSys)
        {
            phone.Text = ac.phone;
            email.Text = ac.email;
            cbIn.Checked = ((ac.flags & 1) != 0);
            cbSys.Checked = (((ac.flags >> 1) & 1) != 0);
        }

        /// <summary>
        /// Unlike RgFillUI, this does not set SchType or the item flags and does not re-lay out the
        /// controls, and it always enables the group.
        /// </summary>
        private void TemplateFillUI(RgConfig rgCfg)
        {
            SetACFromConfig(rgCfg.ac[0], mCtlSmsAcPhone1Val, mCtlMsgAcEmail1Val, mCtlSmsAcCheckIn1Val, mCtlSmsAcCheckSys1Val);
            SetACFromConfig(rgCfg.ac[1], mCtlSmsAcPhone2Val, mCtlMsgAcEmail2Val, mCtlSmsAcCheckIn2Val, mCtlSmsAcCheckSys2Val);
            SetACFromConfig(rgCfg.ac[2], mCtlSmsAcPhone3Val, mCtlMsgAcEmail3Val, mCtlSmsAcCheckIn3Val, mCtlSmsAcCheckSys3Val);
            SetACFromConfig(rgCfg.ac[3], mCtlSmsAcPhone4Val, mCtlMsgAcEmail4Val, mCtlSmsAcCheckIn4Val, mCtlSmsAcCheckSys4Val);

            //Flags
            for (int i = 0; i < mAcFlags.Length; i++)
            {
                mAcFlags[i] = rgCfg.ac[i].flags;
            }

            mCtlAlarmC.Enabled = true;

            // Runs after the flags are loaded from rgCfg, so template values replace only the
            // matching bits and the other bits stay.
            GetValueCfgTemplateParams();
            // Recolours all sixteen labels through SetColor after the template values are loaded.
            RefreshTemplateUI();
        }

        /// <summary>
        /// Writes the form back into rgCfg. It returns true with no change for a virtual device
        /// outside template mode, or when neither SMS nor email applies. On a Wi-Fi device outside
        /// template mode it also returns true without writing.
        /// </summary>
        public bool VerifyAndSet(ref RgConfig rgCfg, int ss, bool isSaving)
        {
            if (RgConfig.IsVirtual(AAA, BB) && !cfgTemplateParams.IsRemoteCfgTemplate)
            {
                return true;
            }

            bool isSMS = SchType != ScheduleSettings.SchType.Always;
            bool isEmail = !FromFileItem && !TemplateItem;
            if (!isSMS && !isEmail)
            {
                return true;
            }

            if (!RgConfig.IsWifi(AAA) || cfgTemplateParams.IsRemoteCfgTemplate)
            {
                // Runs i from 1 to 4 so it can build field names; the config index is i - 1. It
                // stops at the first invalid entry, and the recipients before it are already
                // written into rgCfg.
                for (int i = 1; i <= mAcFlags.Length; i++)
                {
                    rgCfg.ac[i - 1].flags = mAcFlags[i - 1];

                    // Looks up the text box by field name through reflection, so renaming a field
                    // such as mCtlSmsAcPhone2Val makes GetField return null and GetValue throw.
                    FieldInfo fieldPhone = this.GetType().GetField($"mCtlSmsAcPhone{i}Val", BindingFlags.NonPublic | BindingFlags.Instance);
                    string text = (fieldPhone.GetValue(this) as TextBox).Text.Trim();
                    // An empty phone number is allowed; anything else must be a plus sign followed
                    // by 10 to 15 digits, so "+12345678901" passes and "12345678901" fails.
                    if (text.Length != 0 && !Regex.IsMatch(text, @"^\+\d{10,15}$"))
                    {
                        mValidatingError = "Неверный формат номера телефона аварийной бригады #" + i;
                        return false;
                    }
                    rgCfg.ac[i - 1].phone = text;

                    FieldInfo fieldEmail = this.GetType().GetField($"mCtlMsgAcEmail{i}Val", BindingFlags.NonPublic | BindingFlags.Instance);
                    text = (fieldEmail.GetValue(this) as TextBox).Text.Trim();
                    if (text.Length != 0)
                    {
                        bool valid = false;
                        try
                        {
                            MailAddress ma = new MailAddress(text);
                            valid = (ma.Address == text);
                        }
                        catch (FormatException)
                        { }
                        if (!valid)
                        {
                            mValidatingError = "Неверный формат адреса электронной почты аварийной бригады #" + i;
                            return false;
                        }
                    }
                    rgCfg.ac[i - 1].email = text;
                }
            }
            return true;
        }

        /// <summary>
        /// Shared by the four phone boxes; the sender picks the zero-based index, and the first box
        /// falls through to 0.
        /// </summary>
        private void mCtlSmsAcPhoneNVal_Leave(object sender, EventArgs e)
        {
            int idx = 0;
            if (sender == mCtlSmsAcPhone2Val) idx = 1;
            else if (sender == mCtlSmsAcPhone3Val) idx = 2;
            else if (sender == mCtlSmsAcPhone4Val) idx = 3;

            UpdateCfgTemplateParamsSmsAcPhone(idx);
        }

        /// <summary>
        /// In template mode only, marks the phone field Set when its trimmed text differs from the
        /// baseline config and Remove when it matches, so editing back to the original value drops
        /// the field from the template.
        /// </summary>
        private void UpdateCfgTemplateParamsSmsAcPhone(int idx)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                object textBox = mCtlSmsAcPhone1Val;
                object label = mCtlSmsAcPhone1;
                if (idx == 1)
                {
                    textBox = mCtlSmsAcPhone2Val;
                    label = mCtlSmsAcPhone2;
                }
                else if (idx == 2)
                {
                    textBox = mCtlSmsAcPhone3Val;
                    label = mCtlSmsAcPhone3;
                }
                else if (idx == 3)
                {
                    textBox = mCtlSmsAcPhone4Val;
                    label = mCtlSmsAcPhone4;
                }

                // Trimming means added leading or trailing spaces still count as unchanged.
                if (!defRgCfg.ac[idx].phone.Equals((textBox as TextBox)?.Text.Trim() ?? ""))
                {
                    ChangeStateCfgTemplateParams(label, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(label, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        /// <summary>
        /// Shared by the four email boxes; the sender picks the zero-based index, and the first box
        /// falls through to 0.
        /// </summary>
        private void mCtlMsgAcEmailNVal_Leave(object sender, EventArgs e)
        {
            int idx = 0;
            if (sender == mCtlMsgAcEmail2Val) idx = 1;
            else if (sender == mCtlMsgAcEmail3Val) idx = 2;
            else if (sender == mCtlMsgAcEmail4Val) idx = 3;

            UpdateCfgTemplateParamsMsgAcEmail(idx);
        }

        private void UpdateCfgTemplateParamsMsgAcEmail(int idx)
        {
            // Same Set or Remove rule as for the phone numbers, applied to the trimmed email text.
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                object textBox = mCtlMsgAcEmail1Val;
                object label = mCtlMsgAcEmail1;
                if (idx == 1)
                {
                    textBox = mCtlMsgAcEmail2Val;
                    label = mCtlMsgAcEmail2;
                }
                else if (idx == 2)
                {
                    textBox = mCtlMsgAcEmail3Val;
                    label = mCtlMsgAcEmail3;
                }
                else if (idx == 3)
                {
                    textBox = mCtlMsgAcEmail4Val;
                    label = mCtlMsgAcEmail4;
                }

                if (!defRgCfg.ac[idx].email.Equals((textBox as TextBox)?.Text.Trim() ?? ""))
                {
                    ChangeStateCfgTemplateParams(label, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(label, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        /// <summary>
        /// Shared by all eight checkboxes. It rebuilds the changed recipient's whole flag byte from
        /// its two checkboxes, so the byte holds only bits 0 and 1 afterwards, then reports the
        /// label of whichever checkbox changed.
        /// </summary>
        private void mCtlSmsAcCheckIn1_CheckedChanged(object sender, EventArgs e)
        {
            if (!inited) return;

            int idx = 0;
            object label = null;
            bool checkIn = true;

            if (sender == mCtlSmsAcCheckIn1Val || sender == mCtlSmsAcCheckSys1Val)
            {
                mAcFlags[idx] = GetValueSmsAc(mCtlSmsAcCheckIn1Val, mCtlSmsAcCheckSys1Val);
                checkIn = sender == mCtlSmsAcCheckIn1Val;
                label = checkIn ? mCtlSmsAcCheckIn1 : (object)mCtlSmsAcCheckSys1;
            }
            else if (sender == mCtlSmsAcCheckIn2Val || sender == mCtlSmsAcCheckSys2Val)
            {
                idx = 1;
                mAcFlags[idx] = GetValueSmsAc(mCtlSmsAcCheckIn2Val, mCtlSmsAcCheckSys2Val);
                checkIn = sender == mCtlSmsAcCheckIn2Val;
                label = checkIn ? mCtlSmsAcCheckIn2 : (object)mCtlSmsAcCheckSys2;
            }
            else if (sender == mCtlSmsAcCheckIn3Val || sender == mCtlSmsAcCheckSys3Val)
            {
                idx = 2;
                mAcFlags[idx] = GetValueSmsAc(mCtlSmsAcCheckIn3Val, mCtlSmsAcCheckSys3Val);
                checkIn = sender == mCtlSmsAcCheckIn3Val;
                label = checkIn ? mCtlSmsAcCheckIn3 : (object)mCtlSmsAcCheckSys3;
            }
            else if (sender == mCtlSmsAcCheckIn4Val || sender == mCtlSmsAcCheckSys4Val)
            {
                idx = 3;
                mAcFlags[idx] = GetValueSmsAc(mCtlSmsAcCheckIn4Val, mCtlSmsAcCheckSys4Val);
                checkIn = sender == mCtlSmsAcCheckIn4Val;
                label = checkIn ? mCtlSmsAcCheckIn4 : (object)mCtlSmsAcCheckSys4;
            }

            UpdateCfgTemplateParamsSmsAcInSys(label, idx, checkIn);
        }

        /// <summary>
        /// In sets bit 0 and Sys sets bit 1: both checked gives 1 | 2 = 3.
        /// </summary>
        private byte GetValueSmsAc(CheckBox senderIn, CheckBox senderSys)
        {
            return (byte)((senderIn.Checked ? 1 : 0) | ((senderSys.Checked ? 1 : 0) << 1));
        }

        /// <summary>
        /// Compares only the bit that belongs to the changed checkbox, bit 0 for In and bit 1 for
        /// Sys, with the same bit of the baseline config.
        /// </summary>
        private void UpdateCfgTemplateParamsSmsAcInSys(object obj, int idx, bool checkIn)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                int defValue = checkIn ? (defRgCfg.ac[idx].flags & 1) : ((defRgCfg.ac[idx].flags >> 1) & 1);
                int value = checkIn ? (mAcFlags[idx] & 1) : ((mAcFlags[idx] >> 1) & 1);

                if (defValue != value)
                {
                    ChangeStateCfgTemplateParams(obj, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(obj, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        /// <summary>
        /// The help text mentions email only when the email rows are shown, using the same item
        /// flags as the layout.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            bool isEmail = !FromFileItem && !TemplateItem;
            string info = "Настройка оповещения по SMS и Email при авариях:\r\nпревышение уставок min/max, открытие шкафа и т.п.";

            if (!isEmail)
                info = "Настройка аварийного оповещений по SMS при авариях: \r\nпревышение уставок min/max, открытие шкафа и т.п.";

            FormMessageBox.Show(info, "Справка");
        }
    }
}
