/*
 * Edits one polling schedule (MCKCfgSchedule) as a WinForms user control: a type combo box, plus
 * period, day-of-month, weekday and time rows that are shown only for the types that use them.
 * SetValue loads a schedule into the controls, and GetValue rebuilds one from them, converting
 * between display text and stored numbers through the static dictionaries. After Preload supplies
 * a RemoteCfgTemplateParams object with IsRemoteCfgTemplate set, every edit is compared with the
 * Preload baseline and reported to that object field by field, and that object's stored values
 * override the loaded schedule. The static helpers compute the next connection time and the
 * interval in minutes for a schedule without a control instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Custom_UC;
using Util;

namespace brilavio.Controls.RegSettings
{
    public class ScheduleSettings : UserControl
    {
        /// <summary>
        /// Display text for each schedule type. The type combo box holds only this text, and the
        /// selected type is recovered by passing the shown text to GetKey. The texts must therefore
        /// stay distinct. SchType.Unknown has no entry here.
        /// </summary>
        public static readonly Dictionary<SchType, string> SchTypeDict = new Dictionary<SchType, string>
        {
            { SchType.Never, "Никогда" },
            { SchType.NcountThruDay, "N раз в день" },
            { SchType.OneDay, "один раз в день" },
            { SchType.OneWeek, "один раз в неделю" },
            { SchType.OneMonth, "один раз в месяц" },
            { SchType.Always, "постоянный" },
        };

        /// <summary>
        /// Period choices for the N-times-a-day type, keyed by minutes. The constructor fills the
        /// period combo from this, and GetValue maps the chosen text back to minutes, so a stored
        /// period that is not a key here has no matching item.
        /// </summary>
        public static readonly Dictionary<int, string> PeriodDict = new Dictionary<int, string>
        {
            { 5, "5 мин" },
            { 10, "10 мин" },
            { 15, "15 мин" },
            { 30, "30 мин" },
            { 60, "1 час" },
            { 120, "2 часа" },
            { 180, "3 часа" },
            { 240, "4 часа" },
            { 360, "6 часов" },
            { 480, "8 часов" },
            { 720, "12 часов" },
        };

        /// <summary>
        /// Minutes for every interval GetLastPeriod can return: -1 for never, 1 for constant, 1440
        /// for a day, 1440*7 = 10080 for a week, 1440*31 = 44640 for a month, plus the PeriodDict
        /// entries.
        /// </summary>
        public static readonly Dictionary<int, string> FullPeriodDict = new Dictionary<int, string>
        {
            { -1, "никогда" },
            { 1, "постоянный" },
            { 5, "5 мин" },
            { 10, "10 мин" },
            { 15, "15 мин" },
            { 30, "30 мин" },
            { 60, "1 час" },
            { 120, "2 часа" },
            { 180, "3 часа" },
            { 240, "4 часа" },
            { 360, "6 часов" },
            { 480, "8 часов" },
            { 720, "12 часов" },
            { 1440, "один раз в день" },
            { 10080, "один раз в неделю" },
            { 44640, "один раз в месяц" },
        };

        /// <summary>
        /// Numeric values are what MCKCfgSchedule.type holds as a byte. The declaration order
        /// differs from the SchTypeDict order that the combo box shows.
        /// </summary>
        public enum SchType : byte
        {
            Never,
            OneDay,
            NcountThruDay,
            OneWeek,
            OneMonth,
            Always,
            Unknown = 0xFF
        }

        /// <summary>
        /// Called with the newly selected type after the rows have been re-laid out and the
        /// template state has been updated.
        /// </summary>
        public Action<SchType> SchTypeChanged { get; set; }

        /// <summary>
        /// Write-only; sets the group box title.
        /// </summary>
        public string Caption
        {
            set { mCtlSch.Text = value; }
        }

        /// <summary>
        /// Public so that callers can also fire the callback; the control fires it itself after
        /// each type selection change.
        /// </summary>
        public void RiseSchTypeChanged(SchType type)
        {
            SchTypeChanged?.Invoke(type);
        }

        /// <summary>
        /// Null until Preload runs. ChangeStateCfgTemplateParams dereferences it without a null
        /// check, so label clicks and RefreshTemplateUI need Preload to have been called first.
        /// </summary>
        private RemoteCfgTemplateParams cfgTemplateParams;
        /// <summary>
        /// prefixName builds the unique key of each field ("SchType", "SchPeriod", …), and
        /// prefixStrName builds its readable name together with the label text.
        /// </summary>
        private string prefixName;
        private string prefixStrName;
        /// <summary>
        /// Base of five consecutive indices: type +0, period +1, day +2, weekday +3, time +4.
        /// </summary>
        private int startIndex;
        /// <summary>
        /// Baseline schedule from Preload. Template edits count as changes only when they differ
        /// from it.
        /// </summary>
        private MCKCfgSchedule defValue;
        /// <summary>
        /// Becomes true at the end of the first SetValue. Until then the Update* methods skip
        /// template bookkeeping, so populating the controls registers no changes.
        /// </summary>
        private bool inited = false;

        /// <summary>
        /// Returns the next moment the schedule fires, or null for null input and for Never, Always
        /// or an unlisted type. Each branch subtracts the elapsed time since the start of the
        /// period (day, Monday or first of the month), compares it with the target offset, and
        /// moves one period ahead if the target has already passed.
        /// </summary>
        public static DateTime? GetNextConnectedTime(MCKCfgSchedule schedule)
        {
            if (schedule == null)
                return null;
            var now = DateTime.Now;
            switch ((SchType)schedule.type)
            {
                case SchType.NcountThruDay:
                    {
                        // Elapsed time since midnight, in whole seconds. Example: at 10:07:30 with
                        // period 15, 607.5/15 = 40.5, +1 truncates to 41, and 41*15 = 615 minutes
                        // gives 10:15. At 23:50 the result is 1440, which is midnight of the next
                        // day.
                        var tNow = new TimeSpan(now.Hour, now.Minute, now.Second);
                        return now.Subtract(tNow).AddMinutes((int) (tNow.TotalMinutes / schedule.period + 1) * schedule.period);
                    }
                case SchType.OneDay:
                    {
                        var tNow = new TimeSpan(now.Hour, now.Minute, now.Second);
                        var t = now.Subtract(tNow);
                        // schedule.time is minutes since midnight. At 14:00 with time 600, 840 >
                        // 600, so the result is tomorrow at 10:00. Only a strictly greater value
                        // moves it, so exactly 10:00:00 returns today.
                        if(tNow.TotalMinutes > schedule.time)
                            t = t.AddDays(1);
                        return t.AddMinutes(schedule.time);
                    }
                case SchType.OneWeek:
                {
                        // Renumbers the week so that Monday = 1 … Sunday = 7, making tNow the time
                        // since the start of Monday. weekday is 1-based in the same numbering.
                        var dayOfWeek = (int)now.DayOfWeek == 0 ? 7 : (int)now.DayOfWeek;
                        var tNow = new TimeSpan(dayOfWeek - 1, now.Hour, now.Minute, now.Second);
                        var t = now.Subtract(tNow);
                        // Example: on Wednesday at 12:00, tNow is 2 days 12 h = 3600 minutes. For
                        // weekday 2 with time 540 the target is 1*1440+540 = 1980, which has
                        // passed, so the result is next Tuesday at 09:00.
                        if (tNow.TotalMinutes > (schedule.weekday - 1) * 24 * 60 + schedule.time)
                            t = t.AddDays(7);
                        return t.AddDays(schedule.weekday - 1).AddMinutes(schedule.time);
                }
                case SchType.OneMonth:
                {
                    // Time since the first of the month. day is 1-based. Example: on the 20th at
                    // 08:00 with day 5 and time 0, 27840 > 5760, so the result is the 5th of the
                    // next month at 00:00.
                    var tNow = new TimeSpan(now.Day - 1, now.Hour, now.Minute, now.Second);
                    var t = now.Subtract(tNow);
                    if (tNow.TotalMinutes > (schedule.day - 1) * 24 * 60 + schedule.time)
                        t = t.AddMonths(1);
                    return t.AddDays(schedule.day - 1).AddMinutes(schedule.time);
                }
                default:
                    return null;
            }
        }
        /// <summary>
        /// Null-safe entry point that forwards the schedule's type and period.
        /// </summary>
        public static int? GetLastPeriod(MCKCfgSchedule schedule)
        {
            if (schedule == null)
                return null;
            return GetLastPeriod(schedule.type, schedule.period);
        }

        /// <summary>
        /// Nominal interval in minutes between connections: the configured period, a day, a week,
        /// 31 days, 1 for the constant type, or -1 for Never and unknown types. Every result except
        /// the period itself is a FullPeriodDict key.
        /// </summary>
        public static int? GetLastPeriod(byte schedule_type, ushort schedule_period)
        {
            switch ((SchType)schedule_type)
            {
                case SchType.NcountThruDay:
                    {
                        return schedule_period;
                    }
                case SchType.OneDay:
                    {
                        return 1440;
                    }
                case SchType.OneWeek:
                    {
                        return 1440 * 7;
                    }
                case SchType.OneMonth:
                    {
                        return 1440 * 31;
                    }
                case SchType.Always:
                    {
                        return 1;//МИНУТА в любом случае нужно выдержать
                    }
                default:
                    return -1;
            }
        }

        public ScheduleSettings()
        {
            InitializeComponent();

            SetStyle();

            mCtlSchPeriodVal.Items.Clear();
            // Items are sorted by minutes, so the list reads from 5 minutes to 12 hours whatever
            // the dictionary order.
            mCtlSchPeriodVal.Items.AddRange(PeriodDict.OrderBy(x => x.Key).Select(x => x.Value).ToArray());

            // The setter refills the type combo only when the mask changes. mShdTypeMask starts at
            // 0, so this assignment always fills it.
            TypeMask = 31; //нельзя определять "постоянный" . Включено "никогда"(это чтобы было с чего начинать в последующих версиях)

            // Selects the first type and lays out its rows, so the control looks consistent before
            // any SetValue.
            mCtlSchTypeVal.SelectedIndex = 0;
            UpdateShdParamsVisible(SchTypeDict.GetKey(mCtlSchTypeVal.Text));

            #region Настройка удаления/восстановления конфигурации с шаблона конфигуратора

            // All five labels share one handler. The handler identifies the field by comparing the
            // sender with each label.
            mCtlSchTypeLabel.Click += MCtlLabel_Click;
            mCtlSchPeriodLabel.Click += MCtlLabel_Click;
            mCtlSchDayLabel.Click += MCtlLabel_Click;
            mCtlSchWeekdayLabel.Click += MCtlLabel_Click;
            mCtlSchTimeLabel.Click += MCtlLabel_Click;

            #endregion
        }

        /// <summary>
        /// Applies the shared FactoryStylized behaviour to both combo boxes.
        /// </summary>
        public void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlSchTypeVal);
            FactoryStylized.ControlEvent(mCtlSchPeriodVal);
        }

        /// <summary>
        /// Клик по лэйблу, для выставления настройки удаленной конфигурации
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MCtlLabel_Click(object sender, EventArgs e)
        {
            // Reports a Click state change for the clicked label's field to the template object.
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.Click);
        }

        /// <summary>
        /// Обновление цвета лэйблов с учетом настроек конфигуратора
        /// </summary>
        public void RefreshTemplateUI()
        {
            // Sends a SetColor state change for each field's label, letting the template object
            // colour it.
            SetColored(mCtlSchTypeLabel);
            SetColored(mCtlSchPeriodLabel);
            SetColored(mCtlSchDayLabel);
            SetColored(mCtlSchWeekdayLabel);
            SetColored(mCtlSchTimeLabel);
        }

        private void SetColored(Label sender)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.SetColor);
        }

        /// <summary>
        /// Выставление настройки для отослать удаленной конфигурации
        /// </summary>
        /// <param name="sender">лэйбл,для которого нужно удалить/добавить в удаленную конфигурацию настройки</param>
        private void ChangeStateCfgTemplateParams(object sender, RemoteCfgTemplateParams.TypeChangeState type)
        {
            //если конфигурация изменена конфигуратором
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                // The sender must be one of the five labels. Its text forms the readable name, and
                // the checks below pick the key suffix, index and encoded value.
                string strName = $"{prefixStrName}.{(sender as Label).Text}";

                //получить уникальное имя конфигурации из лэйбла
                int index = 0;
                var name = "";
                string str = "";
                object val = null;
                if (sender == mCtlSchTypeLabel)
                {
                    index = startIndex;
                    name = "SchType";
                    str = mCtlSchTypeVal.Text;
                    // The stored value is the numeric code or raw number, not the display text, so
                    // GetValueCfgTemplateParams can parse it back.
                    val = (byte)SchTypeDict.GetKey(mCtlSchTypeVal.Text);
                }
                if (sender == mCtlSchPeriodLabel)
                {
                    index = startIndex + 1;
                    name = "SchPeriod";
                    str = mCtlSchPeriodVal.Text;
                    val = (ushort)PeriodDict.GetKey(mCtlSchPeriodVal.Text);
                }
                if (sender == mCtlSchDayLabel)
                {
                    index = startIndex + 2;
                    name = "SchDay";
                    str = mCtlSchDayCurValue.Text;
                    // The day and weekday fields keep zero-based indices, but the stored values
                    // are 1-based, matching MCKCfgSchedule.
                    val = (byte)(mShdDaysTmp + 1);
                }
                if (sender == mCtlSchWeekdayLabel)
                {
                    index = startIndex + 3;
                    name = "SchWeek";
                    str = mCtlSchWeekdayCurValue.Text;
                    val = (byte)(mShdWeekdaysTmp + 1);
                }
                if (sender == mCtlSchTimeLabel)
                {
                    index = startIndex + 4;
                    name = "SchTime";
                    str = mCtlSchTimeVal.Value.ToString("HH:mm");
                    var dt = mCtlSchTimeVal.Value;
                    // Time is stored as minutes since midnight. For example, 13:45 gives 13*60+45
                    // = 825.
                    val = (ushort)(dt.Hour * 60 + dt.Minute);
                }
                // Same key format that GetValueCfgTemplateParams reads, so a stored field
                // round-trips.
                var unique_name = $"{prefixName}{name}";

                cfgTemplateParams.ChangeState(sender, unique_name, new RemoteCfgTemplateParam
                {
                    Index = index,
                    StrName = strName,
                    StrValue = str,
                    Value = val.ToString()
                }, type);
            }
        }

        /// <summary>
        /// Взять информацию о удаленной конфигурации и выставить её
        /// </summary>
        private void GetValueCfgTemplateParams()
        {
            // Reverses the encoding of ChangeStateCfgTemplateParams for each field present in the
            // template; fields without a value keep what SetValue loaded. A type code missing from
            // SchTypeDict makes the indexer throw.
            string name = $"{prefixName}{"SchType"}";
            var val = cfgTemplateParams.GetValue(name);
            if (val != null)
                mCtlSchTypeVal.Text = SchTypeDict[(SchType) byte.Parse(val)];

            name = $"{prefixName}{"SchPeriod"}";
            val = cfgTemplateParams.GetValue(name);
            if (val != null)
                mCtlSchPeriodVal.Text = PeriodDict.GetValue(int.Parse(val));

            name = $"{prefixName}{"SchDay"}";
            val = cfgTemplateParams.GetValue(name);
            if (val != null)
            {
                // Converts the 1-based stored day back into the zero-based index that the day
                // picker uses.
                mShdDaysTmp = (byte) (byte.Parse(val) - 1);
                mCtlSchDayCurValue.Text = (mShdDaysTmp + 1).ToString();
            }

            name = $"{prefixName}{"SchWeek"}";
            val = cfgTemplateParams.GetValue(name);
            if (val != null)
            {
                mShdWeekdaysTmp = (byte) (byte.Parse(val) - 1);
                mCtlSchWeekdayCurValue.Text = WeekdaysPicker.Weekdays[mShdWeekdaysTmp];
            }

            name = $"{prefixName}{"SchTime"}";
            val = cfgTemplateParams.GetValue(name);
            if (val != null)
            {
                var time = int.Parse(val);
                // Only the hour and minute matter. The fixed date just gives the picker a valid
                // DateTime, so 825 becomes 13:45.
                var dt = new DateTime(2010, 1, 1, time / 60, time % 60, 0);
                mCtlSchTimeVal.Value = dt;
            }
        }

        #region Свойства

        /// <summary>
        /// Last mask applied to the type combo; compared so that repeated assignments do nothing.
        /// </summary>
        private byte mShdTypeMask;
        /// <summary>
        /// When true, the period and time rows stay hidden whatever the type. The rows are re-laid
        /// out only when the flag actually changes.
        /// </summary>
        public bool DayMin
        {
            set
            {
                if (mDayMin != value)
                {
                    mDayMin = value;
                    UpdateShdParamsVisible(SchTypeDict.GetKey(mCtlSchTypeVal.Text));
                }
            }
        }

        /// <summary>
        /// Zero-based day-of-month index; the stored day is this plus one.
        /// </summary>
        private byte mShdDaysTmp;
        /// <summary>
        /// Zero-based weekday index into WeekdaysPicker.Weekdays; the stored weekday is this plus
        /// one.
        /// </summary>
        private byte mShdWeekdaysTmp;
        private bool mDayMin = false;

        public byte TypeMask
        {
            set
            {
                if (mShdTypeMask != value)
                {
                    mShdTypeMask = value;
                    mCtlSchTypeVal.FillComboBox(SchTypeDict.Select(x => x.Value).ToArray(), mShdTypeMask);
                }
            }
        }
        #endregion

        /// <summary>
        /// Stores the template context and baseline only; nothing is shown. Call it before SetValue
        /// so that SetValue can apply template overrides and later edits have a baseline to compare
        /// against.
        /// </summary>
        public void Preload(MCKCfgSchedule value, RemoteCfgTemplateParams rg_cfgTemplateParams, string prefix, string prefixStr, int _startIndex)
        {
            cfgTemplateParams = rg_cfgTemplateParams;
            prefixName = prefix;
            prefixStrName = prefixStr;
            startIndex = _startIndex;
            defValue = value;
        }

        public void SetValue(MCKCfgSchedule value)
        {
            // Setting the combo text can raise SelectedIndexChanged. On the first call inited is
            // still false, so this registers no template change.
            mCtlSchTypeVal.Text = SchTypeDict.GetValue((SchType) value.type);

            mShdDaysTmp = (byte) (value.day - 1);
            mCtlSchDayCurValue.Text = (mShdDaysTmp + 1).ToString();

            mShdWeekdaysTmp = (byte) (value.weekday - 1);
            mCtlSchWeekdayCurValue.Text = WeekdaysPicker.Weekdays[mShdWeekdaysTmp];

            var dt = new DateTime(2010, 1, 1, value.time / 60, value.time % 60, 0);
            mCtlSchTimeVal.Value = dt;

            // Periods that are not PeriodDict keys are passed to GetValue as they stand; the
            // period combo only lists PeriodDict entries.
            mCtlSchPeriodVal.Text = PeriodDict.GetValue(value.period);

            //странная проверка на null, Resharper
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                // Template values are applied after the schedule, so they win over the loaded
                // fields. The labels are then recoloured.
                GetValueCfgTemplateParams();
                RefreshTemplateUI();
            }

            inited = true;
        }

        /// <summary>
        /// Rebuilds a schedule from the controls, including hidden rows, so fields unused by the
        /// chosen type keep their last values.
        /// </summary>
        public MCKCfgSchedule GetValue()
        {
            MCKCfgSchedule result = new MCKCfgSchedule();

            result.type = (byte)SchTypeDict.GetKey(mCtlSchTypeVal.Text);
            result.day = (byte)(mShdDaysTmp + 1);
            result.weekday = (byte)(mShdWeekdaysTmp + 1);
            var dt = mCtlSchTimeVal.Value;
            result.time = (ushort)(dt.Hour * 60 + dt.Minute);
            result.period = (ushort)PeriodDict.GetKey(mCtlSchPeriodVal.Text);

            return result;
        }

        private void UpdateShdParamsVisible(SchType shdType)
        {
            // Rows by type: N-times-a-day shows period; daily shows time; weekly shows weekday and
            // time; monthly shows day and time. DayMin hides period and time.
            bool shdPeriod_visible = !mDayMin && (shdType == SchType.NcountThruDay);
            mCtlSchPeriod.Visible = shdPeriod_visible;

            bool shdDay_visible = shdType == SchType.OneMonth;
            mCtlSchDay.Visible = shdDay_visible;

            bool shdWeekday_visible = shdType == SchType.OneWeek;
            mCtlSchWeekday.Visible = shdWeekday_visible;

            bool shdTime_visible = mDayMin ? false : (shdType == SchType.OneDay || shdType == SchType.OneWeek || shdType == SchType.OneMonth);
            mCtlSchTime.Visible = shdTime_visible;
            // The row panels are docked to the top. Keeping the time panel at the front of the
            // z-order keeps it docked below the other rows.
            if (shdTime_visible)
                mCtlSchTime.BringToFront();

            UpdateShdParamsPos(shdPeriod_visible, shdDay_visible, shdWeekday_visible, shdTime_visible);
        }

        private void UpdateShdParamsPos(bool SchPeriod_Visible, bool SchDay_Visible, bool SchWeekday_Visible, bool SchTime_Visible)
        {
            // Later checks overwrite y, so the lowest visible row sets the group box height. This
            // relies on the rows being ordered type, period, day, weekday, time from top to
            // bottom. Example: weekly shows weekday and time, so the height becomes time bottom +
            // 5.
            var y = mCtlSchType.Top + mCtlSchType.Height + 5;
            if (SchPeriod_Visible)
            {
                y = mCtlSchPeriod.Top + mCtlSchPeriod.Height + 5;
            }
            if(SchDay_Visible)
            {
                y = mCtlSchDay.Top + mCtlSchDay.Height + 5;
            }
            if (SchWeekday_Visible)
            {
                y = mCtlSchWeekday.Top + mCtlSchWeekday.Height + 5;
            }
            if(SchTime_Visible)
            {
                y = mCtlSchTime.Top + mCtlSchTime.Height + 5;
            }
            mCtlSch.Height = y;
        }

        #region Обработчики событий формы

        private void mCtlSchVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Visibility is updated first because the template updates use each label's Visible,
            // which reads false when the label's row is hidden.
            var selectedType = SchTypeDict.GetKey(mCtlSchTypeVal.Text);
            UpdateShdParamsVisible(selectedType);

            UpdateCfgTemplateParamsSchTypeChanged();
            RiseSchTypeChanged(selectedType);
        }

        /// <summary>
        /// Marks the type as changed (Set) or back to the baseline (Remove), then re-evaluates the
        /// four dependent fields, whose visibility may just have changed.
        /// </summary>
        private void UpdateCfgTemplateParamsSchTypeChanged()
        {
            //если конфигурация изменена конфигуратором
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (defValue.type != (byte)SchTypeDict.GetKey(mCtlSchTypeVal.Text))
                {
                    ChangeStateCfgTemplateParams(mCtlSchTypeLabel, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlSchTypeLabel, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }

            UpdateCfgTemplateParamsSchPeriod();
            UpdateCfgTemplateParamsSchDay();
            UpdateCfgTemplateParamsSchWeekday();
            UpdateCfgTemplateParamsSchTime();
        }

        /// <summary>
        /// Visible field: Set if it differs from the baseline, Remove if it matches. Hidden field:
        /// SystemRemove, so fields unused by the current type are dropped. The day, weekday and
        /// time methods below follow the same rule.
        /// </summary>
        private void UpdateCfgTemplateParamsSchPeriod()
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (mCtlSchPeriodLabel.Visible)
                {
                    if (defValue.period != (ushort)PeriodDict.GetKey(mCtlSchPeriodVal.Text))
                    {
                        ChangeStateCfgTemplateParams(mCtlSchPeriodLabel, RemoteCfgTemplateParams.TypeChangeState.Set);
                    }
                    else
                        ChangeStateCfgTemplateParams(mCtlSchPeriodLabel, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                    ChangeStateCfgTemplateParams(mCtlSchPeriodLabel, RemoteCfgTemplateParams.TypeChangeState.SystemRemove);
            }
        }

        private void UpdateCfgTemplateParamsSchDay()
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (mCtlSchDayLabel.Visible)
                {
                    if (defValue.day != (byte)(mShdDaysTmp + 1))
                    {
                        ChangeStateCfgTemplateParams(mCtlSchDayLabel, RemoteCfgTemplateParams.TypeChangeState.Set);
                    }
                    else
                        ChangeStateCfgTemplateParams(mCtlSchDayLabel, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                    ChangeStateCfgTemplateParams(mCtlSchDayLabel, RemoteCfgTemplateParams.TypeChangeState.SystemRemove);
            }
        }

        private void UpdateCfgTemplateParamsSchWeekday()
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (mCtlSchWeekdayLabel.Visible)
                {
                    if (defValue.weekday != (byte)(mShdWeekdaysTmp + 1))
                    {
                        ChangeStateCfgTemplateParams(mCtlSchWeekdayLabel, RemoteCfgTemplateParams.TypeChangeState.Set);
                    }
                    else
                        ChangeStateCfgTemplateParams(mCtlSchWeekdayLabel, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                    ChangeStateCfgTemplateParams(mCtlSchWeekdayLabel, RemoteCfgTemplateParams.TypeChangeState.SystemRemove);
            }
        }

        private void UpdateCfgTemplateParamsSchTime()
        {
            if ((cfgTemplateParams?.IsRemoteCfgTemplate ?? false) && inited)
            {
                if (mCtlSchTimeLabel.Visible)
                {
                    var dt = mCtlSchTimeVal.Value;
                    // Compares in minutes since midnight, the same encoding used for storage.
                    if (defValue.time != (ushort)(dt.Hour * 60 + dt.Minute))
                    {
                        ChangeStateCfgTemplateParams(mCtlSchTimeLabel, RemoteCfgTemplateParams.TypeChangeState.Set);
                    }
                    else
                        ChangeStateCfgTemplateParams(mCtlSchTimeLabel, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
                else
                    ChangeStateCfgTemplateParams(mCtlSchTimeLabel, RemoteCfgTemplateParams.TypeChangeState.SystemRemove);
            }
        }

        /// <summary>
        /// Opens the modal day picker at the cursor with the current zero-based day. The choice is
        /// copied back in FormClosing, so closing the picker in any way keeps the picker's value.
        /// </summary>
        private void mCtlSchDayPicker_Click(object sender, EventArgs e)
        {
            var picker = new DaysPicker();
            picker.Location = Cursor.Position;
            picker.Font = new Font(Font, FontStyle.Regular);
            picker.Value = mShdDaysTmp;
            picker.FormClosing += (picker_s, arg) =>
            {
                mShdDaysTmp = (byte)(picker_s as DaysPicker).Value;
                mCtlSchDayCurValue.Text = (mShdDaysTmp + 1).ToString();
                UpdateCfgTemplateParamsSchDay();
            };
            picker.ShowDialog();
            picker.Focus();
        }

        /// <summary>
        /// Same flow as the day picker, using the zero-based weekday index and the Weekdays names
        /// for display.
        /// </summary>
        private void mCtlSchWeekdayPicker_Click(object sender, EventArgs e)
        {
            var picker = new WeekdaysPicker();
            picker.Location = Cursor.Position;
            picker.Font = new Font(Font, FontStyle.Regular);
            picker.Value = mShdWeekdaysTmp;
            picker.FormClosing += (picker_s, arg) =>
            {
                mShdWeekdaysTmp = (picker_s as WeekdaysPicker).Value;
                mCtlSchWeekdayCurValue.Text = WeekdaysPicker.Weekdays[mShdWeekdaysTmp];
                UpdateCfgTemplateParamsSchWeekday();
            };
            picker.ShowDialog();
            picker.Focus();
        }

        private void mCtlSchPeriod_Resize(object sender, EventArgs e)
        {
            // Puts the period combo right after its label and stretches it to the panel's right
            // edge.
            mCtlSchPeriodVal.Left = mCtlSchPeriodLabel.Right;
            mCtlSchPeriodVal.Width = mCtlSchPeriod.Width - mCtlSchPeriodLabel.Right;
        }

        private void mCtlSchTime_Resize(object sender, EventArgs e)
        {
            // Right-aligns the time picker within its panel.
            mCtlSchTimeVal.Left = mCtlSchTime.Width - mCtlSchTimeVal.Width;
        }

        private void mCtlSchWeekday_Resize(object sender, EventArgs e)
        {
            // Right-aligns the picker button, with the current value 5 px to its left; the next
            // handler does the same for the day row.
            mCtlSchWeekdayPicker.Left = mCtlSchWeekday.Width - mCtlSchWeekdayPicker.Width;
            mCtlSchWeekdayCurValue.Left = mCtlSchWeekdayPicker.Left - mCtlSchWeekdayCurValue.Width - 5;
        }

        private void mCtlSchDay_Resize(object sender, EventArgs e)
        {
            mCtlSchDayPicker.Left = mCtlSchDay.Width - mCtlSchDayPicker.Width;
            mCtlSchDayCurValue.Left = mCtlSchDayPicker.Left - mCtlSchDayCurValue.Width - 5;
        }

        private void mCtlSchType_Resize(object sender, EventArgs e)
        {
            // Places the type combo 5 px after its label and fills the rest of the width.
            mCtlSchTypeVal.Left = mCtlSchTypeLabel.Right + 5;
            mCtlSchTypeVal.Width = mCtlSchType.Width - mCtlSchTypeLabel.Right - 5;
        }

        /// <summary>
        /// Each change of the time picker re-evaluates the template state of the time field.
        /// </summary>
        private void mCtlSchTimeVal_ValueChanged(object sender, EventArgs e)
        {
            UpdateCfgTemplateParamsSchTime();
        }

        /// <summary>
        /// Высота максимального контента
        /// </summary>
        /// <returns></returns>
        public int GetHeightOnContent()
        {
            // Bottom edge of the group box. UpdateShdParamsPos resizes the box, so this follows
            // the visible rows.
            return mCtlSch.Top + mCtlSch.Height;
        }

        /// <summary>
        /// Each period selection re-evaluates the template state of the period field.
        /// </summary>
        private void mCtlSchPeriodVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCfgTemplateParamsSchPeriod();
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        private GroupBox mCtlSch;
        private Panel mCtlSchTime;
        private Label mCtlSchTimeLabel;
        private DateTimePicker mCtlSchTimeVal;
        private Panel mCtlSchWeekday;
        private Button mCtlSchWeekdayPicker;
        private Label mCtlSchWeekdayCurValue;
        private Label mCtlSchWeekdayLabel;
        private Panel mCtlSchDay;
        private Button mCtlSchDayPicker;
        private Label mCtlSchDayCurValue;
        private Label mCtlSchDayLabel;
        private Panel mCtlSchPeriod;
        private Label mCtlSchPeriodLabel;
        private Panel mCtlSchType;
        private Label mCtlSchTypeLabel;
        private ColorComboBox mCtlSchTypeVal;
        private ColorComboBox mCtlSchPeriodVal;

        /// <summary>
        /// Disposes the designer component container when disposing explicitly, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and wires the combo, picker, time and resize events. The rows
        /// are added to the group box from time to type, so with Dock Top the type row ends up
        /// highest and the time row lowest.
        /// </summary>
        private void InitializeComponent()
        {
            this.mCtlSch = new System.Windows.Forms.GroupBox();
            this.mCtlSchTime = new System.Windows.Forms.Panel();
            this.mCtlSchTimeLabel = new System.Windows.Forms.Label();
            this.mCtlSchTimeVal = new System.Windows.Forms.DateTimePicker();
            this.mCtlSchWeekday = new System.Windows.Forms.Panel();
            this.mCtlSchWeekdayPicker = new System.Windows.Forms.Button();
            this.mCtlSchWeekdayCurValue = new System.Windows.Forms.Label();
            this.mCtlSchWeekdayLabel = new System.Windows.Forms.Label();
            this.mCtlSchDay = new System.Windows.Forms.Panel();
            this.mCtlSchDayPicker = new System.Windows.Forms.Button();
            this.mCtlSchDayCurValue = new System.Windows.Forms.Label();
            this.mCtlSchDayLabel = new System.Windows.Forms.Label();
            this.mCtlSchPeriod = new System.Windows.Forms.Panel();
            this.mCtlSchPeriodVal = new Custom_UC.ColorComboBox();
            this.mCtlSchPeriodLabel = new System.Windows.Forms.Label();
            this.mCtlSchType = new System.Windows.Forms.Panel();
            this.mCtlSchTypeLabel = new System.Windows.Forms.Label();
            this.mCtlSchTypeVal = new Custom_UC.ColorComboBox();
            this.mCtlSch.SuspendLayout();
            this.mCtlSchTime.SuspendLayout();
            this.mCtlSchWeekday.SuspendLayout();
            this.mCtlSchDay.SuspendLayout();
            this.mCtlSchPeriod.SuspendLayout();
            this.mCtlSchType.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCtlSch
            // 
            this.mCtlSch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCtlSch.Controls.Add(this.mCtlSchTime);
            this.mCtlSch.Controls.Add(this.mCtlSchWeekday);
            this.mCtlSch.Controls.Add(this.mCtlSchDay);
            this.mCtlSch.Controls.Add(this.mCtlSchPeriod);
            this.mCtlSch.Controls.Add(this.mCtlSchType);
            this.mCtlSch.Location = new System.Drawing.Point(0, 0);
            this.mCtlSch.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mCtlSch.Name = "mCtlSch";
            this.mCtlSch.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mCtlSch.Size = new System.Drawing.Size(309, 218);
            this.mCtlSch.TabIndex = 0;
            this.mCtlSch.TabStop = false;
            this.mCtlSch.Text = "Расписание опроса";
            // 
            // mCtlSchTime
            // 
            this.mCtlSchTime.Controls.Add(this.mCtlSchTimeLabel);
            this.mCtlSchTime.Controls.Add(this.mCtlSchTimeVal);
            this.mCtlSchTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlSchTime.Location = new System.Drawing.Point(4, 164);
            this.mCtlSchTime.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSchTime.Name = "mCtlSchTime";
            this.mCtlSchTime.Size = new System.Drawing.Size(301, 38);
            this.mCtlSchTime.TabIndex = 5;
            this.mCtlSchTime.Resize += new System.EventHandler(this.mCtlSchTime_Resize);
            // 
            // mCtlSchTimeLabel
            // 
            this.mCtlSchTimeLabel.AutoSize = true;
            this.mCtlSchTimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSchTimeLabel.Location = new System.Drawing.Point(3, 8);
            this.mCtlSchTimeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSchTimeLabel.Name = "mCtlSchTimeLabel";
            this.mCtlSchTimeLabel.Size = new System.Drawing.Size(58, 20);
            this.mCtlSchTimeLabel.TabIndex = 0;
            this.mCtlSchTimeLabel.Text = "Время";
            // 
            // mCtlSchTimeVal
            // 
            this.mCtlSchTimeVal.CustomFormat = "HH:mm";
            this.mCtlSchTimeVal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.mCtlSchTimeVal.Location = new System.Drawing.Point(199, 5);
            this.mCtlSchTimeVal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mCtlSchTimeVal.Name = "mCtlSchTimeVal";
            this.mCtlSchTimeVal.ShowUpDown = true;
            this.mCtlSchTimeVal.Size = new System.Drawing.Size(90, 26);
            this.mCtlSchTimeVal.TabIndex = 5;
            this.mCtlSchTimeVal.ValueChanged += new System.EventHandler(this.mCtlSchTimeVal_ValueChanged);
            // 
            // mCtlSchWeekday
            // 
            this.mCtlSchWeekday.Controls.Add(this.mCtlSchWeekdayPicker);
            this.mCtlSchWeekday.Controls.Add(this.mCtlSchWeekdayCurValue);
            this.mCtlSchWeekday.Controls.Add(this.mCtlSchWeekdayLabel);
            this.mCtlSchWeekday.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlSchWeekday.Location = new System.Drawing.Point(4, 129);
            this.mCtlSchWeekday.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSchWeekday.Name = "mCtlSchWeekday";
            this.mCtlSchWeekday.Size = new System.Drawing.Size(301, 35);
            this.mCtlSchWeekday.TabIndex = 4;
            this.mCtlSchWeekday.Resize += new System.EventHandler(this.mCtlSchWeekday_Resize);
            // 
            // mCtlSchWeekdayPicker
            // 
            this.mCtlSchWeekdayPicker.FlatAppearance.BorderSize = 0;
            this.mCtlSchWeekdayPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlSchWeekdayPicker.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSchWeekdayPicker.Location = new System.Drawing.Point(256, 0);
            this.mCtlSchWeekdayPicker.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mCtlSchWeekdayPicker.Name = "mCtlSchWeekdayPicker";
            this.mCtlSchWeekdayPicker.Size = new System.Drawing.Size(35, 35);
            this.mCtlSchWeekdayPicker.TabIndex = 4;
            this.mCtlSchWeekdayPicker.Text = "▼";
            this.mCtlSchWeekdayPicker.UseVisualStyleBackColor = true;
            this.mCtlSchWeekdayPicker.Click += new System.EventHandler(this.mCtlSchWeekdayPicker_Click);
            // 
            // mCtlSchWeekdayCurValue
            // 
            this.mCtlSchWeekdayCurValue.AutoSize = true;
            this.mCtlSchWeekdayCurValue.Location = new System.Drawing.Point(212, 8);
            this.mCtlSchWeekdayCurValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSchWeekdayCurValue.Name = "mCtlSchWeekdayCurValue";
            this.mCtlSchWeekdayCurValue.Size = new System.Drawing.Size(46, 20);
            this.mCtlSchWeekdayCurValue.TabIndex = 0;
            this.mCtlSchWeekdayCurValue.Text = "<val>";
            // 
            // mCtlSchWeekdayLabel
            // 
            this.mCtlSchWeekdayLabel.AutoSize = true;
            this.mCtlSchWeekdayLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSchWeekdayLabel.Location = new System.Drawing.Point(3, 8);
            this.mCtlSchWeekdayLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSchWeekdayLabel.Name = "mCtlSchWeekdayLabel";
            this.mCtlSchWeekdayLabel.Size = new System.Drawing.Size(109, 20);
            this.mCtlSchWeekdayLabel.TabIndex = 0;
            this.mCtlSchWeekdayLabel.Text = "День недели";
            // 
            // mCtlSchDay
            // 
            this.mCtlSchDay.Controls.Add(this.mCtlSchDayPicker);
            this.mCtlSchDay.Controls.Add(this.mCtlSchDayCurValue);
            this.mCtlSchDay.Controls.Add(this.mCtlSchDayLabel);
            this.mCtlSchDay.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlSchDay.Location = new System.Drawing.Point(4, 94);
            this.mCtlSchDay.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSchDay.Name = "mCtlSchDay";
            this.mCtlSchDay.Size = new System.Drawing.Size(301, 35);
            this.mCtlSchDay.TabIndex = 3;
            this.mCtlSchDay.Resize += new System.EventHandler(this.mCtlSchDay_Resize);
            // 
            // mCtlSchDayPicker
            // 
            this.mCtlSchDayPicker.FlatAppearance.BorderSize = 0;
            this.mCtlSchDayPicker.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mCtlSchDayPicker.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSchDayPicker.Location = new System.Drawing.Point(256, 0);
            this.mCtlSchDayPicker.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mCtlSchDayPicker.Name = "mCtlSchDayPicker";
            this.mCtlSchDayPicker.Size = new System.Drawing.Size(35, 35);
            this.mCtlSchDayPicker.TabIndex = 3;
            this.mCtlSchDayPicker.Text = "▼";
            this.mCtlSchDayPicker.UseVisualStyleBackColor = true;
            this.mCtlSchDayPicker.Click += new System.EventHandler(this.mCtlSchDayPicker_Click);
            // 
            // mCtlSchDayCurValue
            // 
            this.mCtlSchDayCurValue.AutoSize = true;
            this.mCtlSchDayCurValue.Location = new System.Drawing.Point(212, 8);
            this.mCtlSchDayCurValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSchDayCurValue.Name = "mCtlSchDayCurValue";
            this.mCtlSchDayCurValue.Size = new System.Drawing.Size(46, 20);
            this.mCtlSchDayCurValue.TabIndex = 0;
            this.mCtlSchDayCurValue.Text = "<val>";
            // 
            // mCtlSchDayLabel
            // 
            this.mCtlSchDayLabel.AutoSize = true;
            this.mCtlSchDayLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSchDayLabel.Location = new System.Drawing.Point(3, 8);
            this.mCtlSchDayLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSchDayLabel.Name = "mCtlSchDayLabel";
            this.mCtlSchDayLabel.Size = new System.Drawing.Size(48, 20);
            this.mCtlSchDayLabel.TabIndex = 0;
            this.mCtlSchDayLabel.Text = "День";
            // 
            // mCtlSchPeriod
            // 
            this.mCtlSchPeriod.Controls.Add(this.mCtlSchPeriodVal);
            this.mCtlSchPeriod.Controls.Add(this.mCtlSchPeriodLabel);
            this.mCtlSchPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlSchPeriod.Location = new System.Drawing.Point(4, 59);
            this.mCtlSchPeriod.Margin = new System.Windows.Forms.Padding(0);
            this.mCtlSchPeriod.Name = "mCtlSchPeriod";
            this.mCtlSchPeriod.Size = new System.Drawing.Size(301, 35);
            this.mCtlSchPeriod.TabIndex = 2;
            this.mCtlSchPeriod.Resize += new System.EventHandler(this.mCtlSchPeriod_Resize);
            // 
            // mCtlSchPeriodVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlSchPeriodVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlSchPeriodVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlSchPeriodVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSchPeriodVal.FormattingEnabled = true;
            this.mCtlSchPeriodVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlSchPeriodVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlSchPeriodVal.IntegralHeight = false;
            this.mCtlSchPeriodVal.Location = new System.Drawing.Point(69, 4);
            this.mCtlSchPeriodVal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mCtlSchPeriodVal.Name = "mCtlSchPeriodVal";
            this.mCtlSchPeriodVal.Size = new System.Drawing.Size(226, 27);
            this.mCtlSchPeriodVal.TabIndex = 4;
            this.mCtlSchPeriodVal.SelectedIndexChanged += new System.EventHandler(this.mCtlSchPeriodVal_SelectedIndexChanged);
            // 
            // mCtlSchPeriodLabel
            // 
            this.mCtlSchPeriodLabel.AutoSize = true;
            this.mCtlSchPeriodLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSchPeriodLabel.Location = new System.Drawing.Point(3, 8);
            this.mCtlSchPeriodLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSchPeriodLabel.Name = "mCtlSchPeriodLabel";
            this.mCtlSchPeriodLabel.Size = new System.Drawing.Size(68, 20);
            this.mCtlSchPeriodLabel.TabIndex = 0;
            this.mCtlSchPeriodLabel.Text = "Период";
            // 
            // mCtlSchType
            // 
            this.mCtlSchType.Controls.Add(this.mCtlSchTypeLabel);
            this.mCtlSchType.Controls.Add(this.mCtlSchTypeVal);
            this.mCtlSchType.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCtlSchType.Location = new System.Drawing.Point(4, 24);
            this.mCtlSchType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.mCtlSchType.Name = "mCtlSchType";
            this.mCtlSchType.Size = new System.Drawing.Size(301, 35);
            this.mCtlSchType.TabIndex = 6;
            this.mCtlSchType.Resize += new System.EventHandler(this.mCtlSchType_Resize);
            // 
            // mCtlSchTypeLabel
            // 
            this.mCtlSchTypeLabel.AutoSize = true;
            this.mCtlSchTypeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mCtlSchTypeLabel.Location = new System.Drawing.Point(3, 8);
            this.mCtlSchTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.mCtlSchTypeLabel.Name = "mCtlSchTypeLabel";
            this.mCtlSchTypeLabel.Size = new System.Drawing.Size(36, 20);
            this.mCtlSchTypeLabel.TabIndex = 2;
            this.mCtlSchTypeLabel.Text = "Тип";
            // 
            // mCtlSchTypeVal
            // 
            ((System.Windows.Forms.ComboBox)this.mCtlSchTypeVal).DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.mCtlSchTypeVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCtlSchTypeVal.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.mCtlSchTypeVal.FormattingEnabled = true;
            this.mCtlSchTypeVal.HighlightBackColor = System.Drawing.Color.LightBlue;
            this.mCtlSchTypeVal.HighlightFontColor = System.Drawing.Color.Black;
            this.mCtlSchTypeVal.Location = new System.Drawing.Point(69, 2);
            this.mCtlSchTypeVal.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.mCtlSchTypeVal.Name = "mCtlSchTypeVal";
            this.mCtlSchTypeVal.Size = new System.Drawing.Size(226, 27);
            this.mCtlSchTypeVal.TabIndex = 3;
            this.mCtlSchTypeVal.SelectedIndexChanged += new System.EventHandler(this.mCtlSchVal_SelectedIndexChanged);
            // 
            // ScheduleSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mCtlSch);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ScheduleSettings";
            this.Size = new System.Drawing.Size(309, 222);
            this.mCtlSch.ResumeLayout(false);
            this.mCtlSchTime.ResumeLayout(false);
            this.mCtlSchTime.PerformLayout();
            this.mCtlSchWeekday.ResumeLayout(false);
            this.mCtlSchWeekday.PerformLayout();
            this.mCtlSchDay.ResumeLayout(false);
            this.mCtlSchDay.PerformLayout();
            this.mCtlSchPeriod.ResumeLayout(false);
            this.mCtlSchPeriod.PerformLayout();
            this.mCtlSchType.ResumeLayout(false);
            this.mCtlSchType.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
