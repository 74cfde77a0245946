/*
 * Edits one SIM card's settings: the PIN, the phone number and the GPRS APN name, login and
 * password. The caller runs Preload to store the template-parameter store, name prefixes, base
 * index and default value, then SetValue to fill the boxes, which also sets inited and redoes
 * layout. After that, leaving an APN box in remote-template mode compares it with the Preload
 * default and tells the store Set or Remove, while clicking an APN label forwards a Click to the
 * same store. GetValue checks the boxes and builds a new MCKCfgSimCard, and SetControlVisible,
 * UpdateTopPos and the Resize handler keep the rows stacked and aligned.
 */
using System;
using System.Windows.Forms;
using MaskedTextBox;
using System.Text.RegularExpressions;

namespace brilavio.Controls.RegSettings
{
    public partial class SimCard : UserControl
    {
        /// <summary>
        /// Null until Preload runs; the null-conditional checks below treat null as remote-template
        /// mode being off.
        /// </summary>
        private RemoteCfgTemplateParams cfgTemplateParams = null;
        /// <summary>
        /// Prepended to "apn", "apn_login" or "apn_pass" to form the store's key names.
        /// </summary>
        private string prefixName;
        private string prefixStrName;
        /// <summary>
        /// Base for the parameter Index: APN, login and password get startIndex plus 2, 3 and 4.
        /// </summary>
        private int startIndex;
        /// <summary>
        /// The value given to Preload; the Leave handlers compare the APN boxes against it, not
        /// against the value passed to SetValue.
        /// </summary>
        private MCKCfgSimCard defValue;
        /// <summary>
        /// Becomes true only at the end of SetValue, so Leave events that fire while the boxes are
        /// still being filled report nothing.
        /// </summary>
        private bool inited = false;
        
        /// <summary>
        /// Write-only; switches the three APN boxes together, using the APN box's Enabled as the
        /// state of all three, and leaves their labels unchanged.
        /// </summary>
        public bool GPRSEnable
        {
            set 
            {
                if (mCtlGprsApnVal.Enabled != value)
                {
                    mCtlGprsApnLoginVal.Enabled = 
                    mCtlGprsApnPassVal.Enabled = 
                        mCtlGprsApnVal.Enabled = value;
                }
            }
        }
        
        /// <summary>
        /// Turns off the PIN, phone and login rows but not the APN or password rows; nothing in
        /// this class turns them back on.
        /// </summary>
        public void WifiEnable()
        {
            mCtlSimPin.Enabled = false;
            mCtlSimPinVal.Enabled = false;
            mCtlSimPhone.Enabled = false;
            mCtlSimPhoneVal.Enabled = false;
            mCtlGprsApnLogin.Enabled = false;
            mCtlGprsApnLoginVal.Enabled = false;
        }
        public SimCard()
        {
            InitializeComponent();
            Settings.UpdateControlsFont(new Control[] { mCtlSimPhoneVal, mCtlGprsApnVal, mCtlGprsApnLoginVal, mCtlGprsApnPassVal });
            // Only the three APN labels take part in the template store, so only they get this
            // handler.
            mCtlGprsApn.Click += MCtlLabel_Click;
            mCtlGprsApnLogin.Click += MCtlLabel_Click;
            mCtlGprsApnPass.Click += MCtlLabel_Click;
        }

        private void MCtlLabel_Click(object sender, EventArgs e)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.Click);
        }
        
        public void RefreshTemplateUI()
        {
            SetColored(mCtlGprsApn);
            SetColored(mCtlGprsApnLogin);
            SetColored(mCtlGprsApnPass);
        }

        private void SetColored(Label sender)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.SetColor);
        }

        /// <summary>
        /// Precondition: Preload must have run, since cfgTemplateParams is read here without a null
        /// check.
        /// </summary>
        private void ChangeStateCfgTemplateParams(object sender, RemoteCfgTemplateParams.TypeChangeState type)
        {
            if (cfgTemplateParams.IsRemoteCfgTemplate == true)
            {
                // Uses the label's visible text, so prefixStrName "SIM1" and label "APN" give
                // "SIM1.APN".
                string strName = string.Format("{0}.{1}", prefixStrName, ((Label)sender).Text);
                string nameCfgTemplateParam = "";
                string strValue = "";
                object оbjValue = null;
                int curIndex = 0;
                // The sender is matched by reference against the three APN labels; nothing else
                // sets an index or key.
                if (sender == mCtlGprsApn)
                {
                    curIndex = startIndex + 2;
                    nameCfgTemplateParam = "apn";
                    strValue = mCtlGprsApnVal.Value;
                    оbjValue = mCtlGprsApnVal.Value;
                }
                if (sender == mCtlGprsApnLogin)
                {
                    curIndex = startIndex + 3;
                    nameCfgTemplateParam = "apn_login";
                    strValue = mCtlGprsApnLoginVal.Value;
                    оbjValue = mCtlGprsApnLoginVal.Value;
                }
                if (sender == mCtlGprsApnPass)
                {
                    curIndex = startIndex + 4;
                    nameCfgTemplateParam = "apn_pass";
                    strValue = mCtlGprsApnPassVal.Value;
                    оbjValue = mCtlGprsApnPassVal.Value;
                }

                // With prefixName "s1_" this gives "s1_apn_login" for the login label, the same
                // key GetValueCfgTemplateParams reads.
                string name = string.Format("{0}{1}", prefixName, nameCfgTemplateParam);
                cfgTemplateParams.ChangeState(sender, name, 
                    new RemoteCfgTemplateParam() { Index = curIndex, StrName = strName, StrValue = strValue, Value = оbjValue.ToString() },
                    type
                    );
            }
        }

        /// <summary>
        /// A null from the store means no stored value, so the box keeps what SetValue put there.
        /// </summary>
        private void GetValueCfgTemplateParams()
        {
            string name = string.Format("{0}{1}", prefixName, "apn");
            string value = cfgTemplateParams.GetValue(name);
            if(value != null) mCtlGprsApnVal.Value = value;
            
            name = string.Format("{0}{1}", prefixName, "apn_login");
            value = cfgTemplateParams.GetValue(name);
            if(value != null) mCtlGprsApnLoginVal.Value = value;
            
            name = string.Format("{0}{1}", prefixName, "apn_pass");
            value = cfgTemplateParams.GetValue(name);
            if(value != null) mCtlGprsApnPassVal.Value = value;
        }
        
        /// <summary>
        /// Only stores its arguments; it changes no box, so it must come before SetValue for
        /// template mode to show.
        /// </summary>
        public void Preload(MCKCfgSimCard value, RemoteCfgTemplateParams rg_cfgTemplateParams, string prefix, string _prefixStrName, int _startIndex)
        {
            cfgTemplateParams = rg_cfgTemplateParams;
            prefixName = prefix;
            prefixStrName = _prefixStrName;
            startIndex = _startIndex;
            defValue = value;
        }
        
        /// <summary>
        /// Throws Exception with a message on a bad PIN or phone, so callers must catch it to keep
        /// the user's input.
        /// </summary>
        public MCKCfgSimCard GetValue()
        {
            MCKCfgSimCard rv = new MCKCfgSimCard();

            string pin = mCtlSimPinVal.Text;
            // An empty PIN is stored as -1, which SetValue turns back into an empty box.
            if (pin.Length == 0)
                rv.pinCode = -1;
            else
            {
                // Exactly four characters that parse as short: "0042" gives 42, while "42" or
                // "12a4" throw.
                if (pin.Length != 4 || !short.TryParse(pin, out rv.pinCode))
                    throw new Exception("Неверный формат PIN-кода");
            }

            // Trimmed; empty is allowed, otherwise "+" and 10 to 15 digits, so "+1234567890"
            // passes and "1234567890" throws.
            pin = mCtlSimPhoneVal.Value.Trim();
            if (pin.Length != 0 && !Regex.IsMatch(pin, @"^\+\d{10,15}$"))
                throw new Exception("Неверный формат номера телефона");
            rv.phone = pin;

            // The APN fields are copied as they are, with no checks.
            rv.apnLogin = mCtlGprsApnLoginVal.Value;
            rv.apnName = mCtlGprsApnVal.Value;
            rv.apnPass = mCtlGprsApnPassVal.Value;

            return rv;
        }

        public void SetValue(MCKCfgSimCard value, int simNum, bool isModem)
        {
            // Any negative PIN shows as empty; others are zero-padded, so 42 shows as "0042",
            // matching the four-character rule in GetValue.
            mCtlSimPinVal.Text = (value.pinCode < 0) ? "" : value.pinCode.ToString().PadLeft(4, '0');
            if (!isModem)
            {
                mCtlSimPhoneVal.PlaceHolderText = "";
            }
            mCtlSimPhoneVal.Value = value.phone;
            mCtlGprsApnVal.Value = value.apnName;
            mCtlGprsApnLoginVal.Value = value.apnLogin;
            mCtlGprsApnPassVal.Value = value.apnPass;
            mCtlSimNum.Text = string.Format("SIM #{0}", simNum);
            
            // In template mode every placeholder is cleared before the stored template values are
            // laid over the SIM values and the labels are recoloured.
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                mCtlSimPhoneVal.PlaceHolderText = "";
                mCtlGprsApnVal.PlaceHolderText = "";
                mCtlGprsApnLoginVal.PlaceHolderText = "";
                mCtlGprsApnPassVal.PlaceHolderText = "";
                GetValueCfgTemplateParams();
                RefreshTemplateUI();
            }
            
            // Set before layout so later Leave events report changes.
            inited = true;
            SetControlVisible();
        }

        private void SetControlVisible()
        {
            // True when template mode is off; only then are the PIN and phone rows shown.
            bool isRemoteConfig = !(cfgTemplateParams?.IsRemoteCfgTemplate ?? false);
            mCtlSimPin.Visible = isRemoteConfig;
            mCtlSimPinVal.Visible = isRemoteConfig;
            mCtlSimPhone.Visible = isRemoteConfig;
            mCtlSimPhoneVal.Visible = isRemoteConfig;
            UpdateTopPos(isRemoteConfig);
        }

        private void UpdateTopPos(bool SimPhoneVisible)
        {
            // Rows stack 1 pixel apart below the PIN box: at Top 2 and Height 22 the next row
            // starts at 25.
            int top = mCtlSimPinVal.Top + mCtlSimPinVal.Height + 1;
            if (SimPhoneVisible == true)
            {
                mCtlSimPhoneVal.Top = top;
                // Centres the label on its box: a 22-high box and a 17-high label give an offset
                // of 2 by integer division.
                mCtlSimPhone.Top = mCtlSimPhoneVal.Top + (mCtlSimPhoneVal.Height - mCtlSimPhone.Height) / 2;
                top = mCtlSimPhoneVal.Top + mCtlSimPhoneVal.Height + 1;
            }
            
            mCtlGprsApnVal.Top = top;
            mCtlGprsApn.Top = mCtlGprsApnVal.Top + (mCtlGprsApnVal.Height - mCtlGprsApn.Height) / 2;
            
            mCtlGprsApnLoginVal.Top = mCtlGprsApnVal.Top + mCtlGprsApnVal.Height + 1;
            mCtlGprsApnLogin.Top = mCtlGprsApnLoginVal.Top + (mCtlGprsApnLoginVal.Height - mCtlGprsApnLogin.Height) / 2;
            
            mCtlGprsApnPassVal.Top = mCtlGprsApnLoginVal.Top + mCtlGprsApnLoginVal.Height + 1;
            mCtlGprsApnPass.Top = mCtlGprsApnPassVal.Top + (mCtlGprsApnPassVal.Height - mCtlGprsApnPass.Height) / 2;
            
            // The control shrinks or grows to end 1 pixel below the password box, so hiding the
            // phone row shortens it by one row.
            this.Height = mCtlGprsApnPassVal.Top + mCtlGprsApnPassVal.Height + 1;
        }
        
        private void SimCard_Resize(object sender, EventArgs e)
        {
            // The boxes start where the phone label ends, even when that row is hidden.
            mCtlSimPhoneVal.Left = mCtlSimPhone.Right;
            mCtlSimPinVal.Left = mCtlSimPhone.Right;
            // Fills to 5 pixels from the right edge: width 253 with the label's Right at 68 gives
            // 180.
            mCtlSimPhoneVal.Width = this.Width - mCtlSimPhone.Right - 5;
            
            mCtlGprsApnVal.Left = mCtlSimPhoneVal.Left;
            mCtlGprsApnVal.Width = mCtlSimPhoneVal.Width;
            
            mCtlGprsApnLoginVal.Left = mCtlSimPhoneVal.Left;
            mCtlGprsApnLoginVal.Width = mCtlSimPhoneVal.Width;
            
            mCtlGprsApnPassVal.Left = mCtlSimPhoneVal.Left;
            mCtlGprsApnPassVal.Width = mCtlSimPhoneVal.Width;
            
            // Right-aligns the SIM number label with the box column.
            mCtlSimNum.Left = mCtlSimPhoneVal.Right - mCtlSimNum.Width;
        }

        public int GetHeightOnContent()
        {
            // Same formula as the height UpdateTopPos gives the control.
            return mCtlGprsApnPassVal.Top + mCtlGprsApnPassVal.Height + 1;
        }

        private void mCtlGprsApnVal_Leave(object sender, EventArgs e)
        {
            // Acts only in template mode after SetValue; a value that differs from the Preload
            // default is sent as Set, an equal one as Remove.
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (defValue.apnName != mCtlGprsApnVal.Value)
                {
                    ChangeStateCfgTemplateParams(mCtlGprsApn, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlGprsApn, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        private void mCtlGprsApnLoginVal_Leave(object sender, EventArgs e)
        {
            // Same rule as the APN box, for the login against defValue.apnLogin.
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (defValue.apnLogin != mCtlGprsApnLoginVal.Value)
                {
                    ChangeStateCfgTemplateParams(mCtlGprsApnLogin, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlGprsApnLogin, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        private void mCtlGprsApnPassVal_Leave(object sender, EventArgs e)
        {
            // Same rule as the APN box, for the password against defValue.apnPass.
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (defValue.apnPass != mCtlGprsApnPassVal.Value)
                {
                    ChangeStateCfgTemplateParams(mCtlGprsApnPass, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlGprsApnPass, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }
    }
}
