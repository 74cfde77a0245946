/*
 * Edits one seasonal clock change rule (month, week of the month, weekday, time of day and offset)
 * and converts it to and from MCKCfgTimeC. Time is stored as minutes after midnight and the offset
 * as the UpDown value divided by 30. Preload stores the template context and the default rule, and
 * should come before SetValue. SetValue fills the controls, lays values from the remote template
 * on top and then sets inited. After that, each change handler compares its control with the
 * default and reports Set or Remove through ChangeStateCfgTemplateParams. Label clicks and
 * recoloring go through the same method.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace brilavio.Controls.RegSettings
{
    public partial class WinSumTime : UserControl
    {
        private RemoteCfgTemplateParams cfgTemplateParams;
        private string prefixName, prefixStrName;
        /// <summary>
        /// Base template index: month uses +0, week +1, weekday +2, time +3 and offset +4.
        /// </summary>
        private int startIndex;
        /// <summary>
        /// Baseline that the change handlers compare with to choose Set or Remove.
        /// </summary>
        private MCKCfgTimeC defValue;

        public WinSumTime()
        {
            InitializeComponent();
            this.SetStyle();

            mCtlMonthVal.SelectedIndex = 0;
            mCtlWeekVal.SelectedIndex = 0;
            mCtlWinSumWeekdayVal.SelectedIndex = 0;
            // Only the hour and minute are ever read, so any fixed date works here.
            mCtlTimeVal.Value = new DateTime(2010, 1, 1); // dummy date
            // Replaces the DefaultModel set by the designer.
            mCtlTzOffsetVal.Model = new SeasonOffsetModel();

            mCtlMonth.Click += MCtlLabel_Click;
            mCtlWeek.Click += MCtlLabel_Click;
            mCtlWeekday.Click += MCtlLabel_Click;
            mCtlTime.Click += MCtlLabel_Click;
            mCtlTzOffset.Click += MCtlLabel_Click;
        }

        public void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlWinSumWeekdayVal);
            FactoryStylized.ControlEvent(mCtlWeekVal);
            FactoryStylized.ControlEvent(mCtlMonthVal);
        }

        private void MCtlLabel_Click(object sender, EventArgs e)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.Click);
        }

        /// <summary>
        /// Sends each of the five labels with SetColor so the template state can repaint those that
        /// carry a stored value.
        /// </summary>
        public void RefreshTemplateUI()// обновить цвета на подсвеченых элементах 
        {
            SetColored(mCtlMonth);
            SetColored(mCtlWeek);
            SetColored(mCtlWeekday);
            SetColored(mCtlTime);
            SetColored(mCtlTzOffset);
        }

        private void SetColored(Label sender)
        {
             ChangeStateCfgTemplateParams(sender,RemoteCfgTemplateParams.TypeChangeState.SetColor);
        }

        /// <summary>
        /// Builds one template entry for the field whose label is sender. The key is prefixName
        /// plus the field name, the display name is "Время.{prefixStrName}.{label text}", and the
        /// value is kept both as shown text and as a raw number string. It reads cfgTemplateParams
        /// without a null check, so label clicks rely on Preload having run.
        /// </summary>
        private void ChangeStateCfgTemplateParams(object sender, RemoteCfgTemplateParams.TypeChangeState type)
        {
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                string str_name = String.Format("{0}.{1}.{2}", "Время", prefixStrName, ((Label)sender).Text);
                string str_name_short = "";
                string name = ""; int i = 0;
                object value = null;
                if (sender == mCtlMonth)
                {
                    i = startIndex;
                    name = "month";
                    str_name_short = mCtlMonthVal.Text;
                    value = mCtlMonthVal.SelectedIndex;
                }
                if (sender == mCtlWeek)
                {
                    i = startIndex + 1; ;
                    name = "week";
                    str_name_short = mCtlWeekVal.Text;
                    value = mCtlWeekVal.SelectedIndex;
                }
                if (sender == mCtlWeekday)
                {
                    i = startIndex + 2;
                    name = "weekday";
                    str_name_short = mCtlWinSumWeekdayVal.Text;
                    value = mCtlWinSumWeekdayVal.SelectedIndex;
                }
                if (sender == mCtlTime)
                {
                    i = startIndex + 3;
                    name = "time";
                    str_name_short = mCtlTimeVal.Value.ToString("HH:mm");
                    // Example: 02:30 becomes 2 * 60 + 30 = 150.
                    value = (ushort)(mCtlTimeVal.Value.Hour * 60 + mCtlTimeVal.Value.Minute);
                }
                if (sender == mCtlTzOffset)
                {
                    i = startIndex + 4;
                    name = "offset";
                    str_name_short = ((SeasonOffsetModel)mCtlTzOffsetVal.Model).ToStringValue(mCtlTzOffsetVal.Value);
                    // Integer division: a value of 60 gives 2, and 45 gives 1.
                    value = (sbyte)(mCtlTzOffsetVal.Value / 30);
                } 
                string new_name = String.Format("{0}{1}", prefixName, name);
                cfgTemplateParams.ChangeState(sender, new_name, new RemoteCfgTemplateParam { Index = i, StrName = str_name, StrValue = str_name_short, Value = value.ToString() }, type);
            }
        }

        /// <summary>
        /// Each of the five keys is read separately; a null result means the template lacks that
        /// field and the control keeps its value. The strings are parsed with Int32.Parse and throw
        /// on non-numeric text.
        /// </summary>
        private void GetValueCfgTemplateParams()
        {
            string name = String.Format("{0}{1}", prefixName, "month");
            String f = cfgTemplateParams.GetValue(name);
            if (f != null)
                mCtlMonthVal.SelectedIndex = Int32.Parse(f);

            name = String.Format("{0}{1}", prefixName, "week");
            f = cfgTemplateParams.GetValue(name);
            if (f != null)
                mCtlWeekVal.SelectedIndex = Int32.Parse(f);

            name = String.Format("{0}{1}", prefixName, "weekday");
            f = cfgTemplateParams.GetValue(name);
            if (f != null)
                mCtlWinSumWeekdayVal.SelectedIndex = Int32.Parse(f);

            name = String.Format("{0}{1}", prefixName, "time");
            f = cfgTemplateParams.GetValue(name);
            if (f != null)
            {
                int t = Int32.Parse(f);
                // Turns minutes back into a time of day, e.g. 150 gives 02:30.
                mCtlTimeVal.Value = new DateTime(2010, 1, 1, t / 60, t % 60, 0);
            }

            name = String.Format("{0}{1}", prefixName, "offset");
            f = cfgTemplateParams.GetValue(name);
            if (f != null)
                mCtlTzOffsetVal.Value  = Int32.Parse(f)*30;
        }

        /// <summary>
        /// Stays false until SetValue finishes, so control events raised while controls are filled
        /// are not reported as user changes.
        /// </summary>
        bool inited = false;
        /// <summary>
        /// Only stores its arguments and changes no control.
        /// </summary>
        public void Preload(MCKCfgTimeC value, RemoteCfgTemplateParams rg_cfgTemplateParams, string prefix, string _prefixStrName, Int32 _startIndex)
        {
            cfgTemplateParams = rg_cfgTemplateParams;
            prefixName = prefix;
            prefixStrName = _prefixStrName;
            startIndex = _startIndex;
            defValue = value;
        }
        public MCKCfgTimeC GetValue()
        {
            MCKCfgTimeC rv = new MCKCfgTimeC();
            rv.month = (byte)mCtlMonthVal.SelectedIndex;
            rv.week = (byte)mCtlWeekVal.SelectedIndex;
            rv.weekday = (byte)mCtlWinSumWeekdayVal.SelectedIndex;

            DateTime dt = mCtlTimeVal.Value;
            rv.time = (ushort)(dt.Hour * 60 + dt.Minute);

            rv.offset = (sbyte)(mCtlTzOffsetVal.Value / 30);

            return rv;
        }

        public void SetValue(MCKCfgTimeC value)
        {
            // The ComboBox throws ArgumentOutOfRangeException for an index outside its items: 0–11
            // for month, 0–4 for week (4 is "Последняя") and 0–6 for weekday.
            mCtlMonthVal.SelectedIndex = value.month;
            mCtlWeekVal.SelectedIndex = value.week;
            mCtlWinSumWeekdayVal.SelectedIndex = value.weekday;

            DateTime dt = new DateTime(2010, 1, 1, value.time / 60, value.time % 60, 0);
            mCtlTimeVal.Value = dt;

            mCtlTzOffsetVal.Value = value.offset * 30;

            // Template values are applied after the device values and while inited is still false,
            // so the handlers stay silent. RefreshTemplateUI then colors the fields.
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {// Обработка настроек из удаленного конфига.
                GetValueCfgTemplateParams();
                RefreshTemplateUI();
            }

            inited = true;
        }

        private void mCtlMonthVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reports Set when the month differs from defValue and Remove when it is back to the
            // default.
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (!(defValue.month == (byte)mCtlMonthVal.SelectedIndex))
                {
                    ChangeStateCfgTemplateParams(mCtlMonth, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlMonth, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        private void mCtlWeekVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (!(defValue.week == (byte)mCtlWeekVal.SelectedIndex))
                {
                    ChangeStateCfgTemplateParams(mCtlWeek, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlWeek, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        private void mCtlWinSumWeekdayVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (!(defValue.weekday == (byte)mCtlWinSumWeekdayVal.SelectedIndex))
                {
                    ChangeStateCfgTemplateParams(mCtlWeekday, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlWeekday, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        private void mCtlTimeVal_ValueChanged(object sender, EventArgs e)
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                DateTime dt = mCtlTimeVal.Value;
                // Example: with defValue.time 150, a picker at 02:30 sends Remove and 02:31 sends
                // Set.
                if (!(defValue.time == (ushort)(dt.Hour * 60 + dt.Minute)))
                {
                    ChangeStateCfgTemplateParams(mCtlTime, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTime, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        private void mCtlTzOffsetVal_ValueChanged(object sender, EventArgs e)
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                // Compares in stored units, so UpDown values 60 and 61 both count as 2.
                if (!(defValue.offset == (sbyte)(mCtlTzOffsetVal.Value / 30)))
                {
                    ChangeStateCfgTemplateParams(mCtlTzOffset, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTzOffset, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }
    }
}
