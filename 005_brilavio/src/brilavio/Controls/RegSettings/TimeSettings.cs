/*
 * Shows and edits a recorder's time settings: the sync source, two SNTP server address and port
 * pairs, and the time zone, which it writes back into an RgConfig. Preload stores the template
 * parameters and the recorder config. FillUI then puts that config, and for a remote config
 * template the template's overriding values, into the controls and sets visibility and layout.
 * VerifyAndSet turns the controls back into RgConfig fields. In template mode each edit is
 * compared with the stored config and reported to cfgTemplateParams as set or removed, and
 * VerifyAndSetTemplateToLogger copies active template fields from one config into another, while
 * the inited flag keeps change handlers quiet until FillUI has finished.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Util;

namespace brilavio.Controls.RegSettings
{
    public partial class TimeSettings : UserControl, VerifyConfigInterface, CfgVersionInterface
    {
        /// <summary>
        /// Null until VerifyAndSet rejects an SNTP port; then it holds the message that
        /// ValidatingError exposes.
        /// </summary>
        private string mValidatingError = null;

        /// <summary>
        /// Set by Preload; it is read through null-conditional checks, so the template branches
        /// stay off until Preload has run.
        /// </summary>
        private RemoteCfgTemplateParams cfgTemplateParams;

        /// <summary>
        /// Baseline compared by the Leave and change handlers to decide whether a template
        /// parameter is reported as Set or Remove.
        /// </summary>
        private RgConfig defRgCfg; //исходный конфиг регистратора для отображения данных

        /// <summary>
        /// Source key derived in FillUI (0, 1 or 2) that mCtlTimeSrcVal_SelectedIndexChanged
        /// compares the new selection against.
        /// </summary>
        private int defTimeSyncSrc;//исходное состояние для проверки изменений

        /// <summary>
        /// Becomes true only at the end of FillUI, so the SelectedIndexChanged and CheckedChanged
        /// events raised while FillUI fills the controls are not reported as user edits.
        /// </summary>
        private bool inited = false; //признак, что окончательно отобразили данные в контроле при активации вкладки

        bool IsModem; //признак, что регистратор является модемом

        /// <summary>
        /// Feeds the source-2 rule in FillTimeSrc; UpdateCfgVersion can change it after FillUI.
        /// </summary>
        int CfgVersion = 0; //версия файла конфигурации регистратора

        byte ComnType; //тип канала регистратора

        /// <summary>
        /// Set in FillUI from AAA and BB; when this flag or IsVirtual is true, the source selector
        /// and SNTP fields are hidden and the compact layout is used.
        /// </summary>
        bool IsAAABB_11599 = false;    //признак возможного ограничения функций регистратора
        bool IsVirtual = false;        //признак возможного ограничения функций регистратора

        //Справочник часовых зон
        public static readonly Dictionary<int, string> TimeZoneDict = new Dictionary<int, string>();
        
        //Код устройства
        public ushort AAA { private get; set; }
        /// <summary>
        /// FillUI reads BB together with AAA to compute the modem, restricted and virtual flags, so
        /// both must be assigned before FillUI is called.
        /// </summary>
        public byte BB { private get; set; }
        public byte HH { private get; set; }

        /// <summary>
        /// The static constructor runs once before the first instance is created, so TimeZoneDict
        /// is already filled when an instance constructor copies its texts into the combo box.
        /// </summary>
        static TimeSettings()
        {
            //Фомирование справочника часовых зон
            FillTimeZone();
        }
                
        public TimeSettings()
        {
            // Must come first, because every line below uses controls that InitializeComponent
            // creates.
            InitializeComponent();
            Settings.UpdateControlsFont(new Control[] { labelTabName });
            SetStyle();

            // The designer adds no items to the time zone combo box; clearing it guarantees the
            // list holds only the dictionary texts, in the order the dictionary yields them.
            mCtlTimeZoneVal.Items.Clear();

            //Часовой пояс
            mCtlTimeZoneVal.Items.AddRange(TimeZoneDict.Select(x => x.Value).ToArray());

            // Selects the first of the two designer-defined season items so the combo box never
            // starts without a selection.
            mCtlSeasonVal.SelectedIndex = 0;

            // These label clicks feed ChangeStateCfgTemplateParams with the Click state, which
            // does nothing unless a remote config template is active.
            mCtlTimeSrc.Click += MCtlLabel_Click;
            mCtlTimeSntp1.Click += MCtlLabel_Click;
            mCtlTimeSntp2.Click += MCtlLabel_Click;
            mCtlTimeZone.Click += MCtlLabel_Click;
            mCtlSavingsTimeLabel.Click += MCtlLabel_Click;

            //Источник синхронизации
            var lstTimeSrc = (from x in GlobalParam.dictTimeSrc orderby x.Key select x.Value)
                .ToArray();
            // Starts with every known source ordered by key; FillUI later replaces this list with
            // the subset the recorder supports.
            ServiceInternal.FillCombobox(lstTimeSrc, mCtlTimeSrcVal);
            
            // The night panel and the seasonal-time controls start hidden, and no shown code makes
            // them visible again.
            mCtlNightPanel.Visible = false;
            mCtlSavingsTime.Visible = false;
            mCtlSavingsTimeEnabled.Visible = false;
            mCtlSavingsTimeLabel.Visible = false;
        }

        #region Подготовка данных

        /// <summary>
        /// Фомирование справочника часовых зон
        /// </summary>
        private static void FillTimeZone()
        {
            // Keys are minute offsets in 15-minute steps, giving (840 + 735) / 15 + 1 = 106
            // entries; the first key, -735, is shown as "--:--". As an example, 330 becomes
            // "+05:30", -720 becomes "-12:00", 0 becomes " 00:00" with a leading space, and -30
            // becomes "-00:30" because i / 60 is 0 while i % 60 is -30. Every key divided by 15
            // lies in -49..56, so it fits the sbyte timeTz field.
            int min = -735; //-735
            int max = 14 * 60; //840
            int step = 15;
            for (int i = min; i <= max; i += step)
                TimeZoneDict.Add(i,
                    i == min ? "--:--" : $"{(i == 0 ? ' ' : i > 0 ? '+' : '-')}{Math.Abs(i / 60):00}:{Math.Abs(i % 60):00}");

            
        }

        #endregion Подготовка данных

        public void SetStyle()
        {
            // Applies the shared styling to the three combo boxes; the constructor calls this
            // right after InitializeComponent.
            FactoryStylized.ControlEvent(mCtlTimeSrcVal);
            FactoryStylized.ControlEvent(mCtlTimeZoneVal);
            FactoryStylized.ControlEvent(mCtlSeasonVal);
        }

        private void MCtlLabel_Click(object sender, EventArgs e)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.Click);
        }

        /// <summary>
        /// Обновить состояние шаблонных параметров
        /// </summary>
        public void RefreshTemplateUI()
        {
            // Re-applies the colour state for four labels; the savings-time label is left out,
            // although it does take part in clicks.
            SetColored(mCtlTimeSrc);
            SetColored(mCtlTimeSntp1);
            SetColored(mCtlTimeSntp2);
            SetColored(mCtlTimeZone);
        }

        private void SetColored(Label sender)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.SetColor);
        }

        /// <summary>
        /// Смена состояния шаблонного параметра (формирование массива измененных значений для отображения в окне просмотра)
        /// </summary>
        /// <param name="sender">Объект, сигнализирующий о смене состояния</param>
        /// <param name="type">вид смены состояния</param>
        private void ChangeStateCfgTemplateParams(Object sender, RemoteCfgTemplateParams.TypeChangeState type)
        {
            // Outside a remote config template this method does nothing. Inside one, sender must
            // be a Label, because its text forms part of the displayed name.
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                // For example, the SNTP1 label yields "Время.SNTP1".
                string nameEdit = $"{"Время"}.{((Label) sender).Text}";
                string code = "";
                string value = "";
                Object val = null;
                int CodeParam = 0;
                
                // Each branch picks the template code and builds two values: a readable StrValue
                // for display and a Value string in the format GetValueCfgTemplateParams parses
                // back.
                if (sender == mCtlTimeSntp1)
                {
                    code = "timeSntp1Ip";
                    CodeParam = GlobalParam.dictTemplateCode[code];
                    
                    value = $"{mCtlTimeSntp1Ip.Text}:{mCtlTimeSntp1Port.Text}";

                    // The four address bytes are packed into one Int32 with BitConverter, the same
                    // packing that RgConfig.timeSntp1Ip uses in FillUI and VerifyAndSet; Value
                    // becomes "ip;port".
                    int ip = BitConverter.ToInt32(mCtlTimeSntp1Ip.GetAddressBytes(), 0);
                    val = $"{ip};{mCtlTimeSntp1Port.Text}";
                }

                if (sender == mCtlTimeSntp2)
                {
                    code = "timeSntp2Ip";
                    CodeParam = GlobalParam.dictTemplateCode[code];

                    value = $"{mCtlTimeSntp2Ip.Text}:{mCtlTimeSntp2Port.Text}";

                    int ip = BitConverter.ToInt32(mCtlTimeSntp2Ip.GetAddressBytes(), 0);
                    val = $"{ip};{mCtlTimeSntp2Port.Text}";
                }

                if (sender == mCtlTimeZone)
                {
                    code = "timeTz";
                    CodeParam = GlobalParam.dictTemplateCode[code];

                    value = mCtlTimeZoneVal.Text;
                    // Stores the minute key divided by 15, the same unit as RgConfig.timeTz; for
                    // example, "+05:30" has key 330 and is stored as 22.
                    val = (sbyte) (TimeZoneDict.GetKey(mCtlTimeZoneVal.Text) / 15);
                }

                if (sender == mCtlSavingsTimeLabel)
                {
                    code = "timeSavingEnabled";
                    CodeParam = GlobalParam.dictTemplateCode[code];

                    value = mCtlSavingsTimeEnabled.Checked ? "Вкл" : "Выкл";
                    val = mCtlSavingsTimeEnabled.Checked;
                }

                if (sender == mCtlTimeSrc)
                {
                    code = "timeSyncSrc";
                    CodeParam = GlobalParam.dictTemplateCode[code];

                    value = mCtlTimeSrcVal.Text;
                    // Stores the source key (0, 1 or 2) rather than its display text.
                    val = GlobalParam.dictTimeSrc.GetKey(mCtlTimeSrcVal.Text);
                }

                cfgTemplateParams.ChangeState(sender, code,
                    new RemoteCfgTemplateParam()
                    {
                        Index = CodeParam,
                        StrName = nameEdit,
                        StrValue = value,
                        Value = val.ToString()
                    }, type);
            }
        }

        /// <summary>
        /// Пронициализация значений из конфигурации (приоритетные над конфигурацией регистратора)
        /// </summary>
        private void GetValueCfgTemplateParams()
        {
            string val;

            // Template values replace what FillUI has just loaded from the recorder. Each key is
            // optional, and a missing one leaves the recorder's value in place.
            val = cfgTemplateParams.GetValue("timeSyncSrc");
            if (val != null)
                mCtlTimeSrcVal.Text = GlobalParam.dictTimeSrc[int.Parse(val)];
            

            val = cfgTemplateParams.GetValue("timeSntp1Ip");
            if (val != null)
            {
                // Reverses the "ip;port" format written by ChangeStateCfgTemplateParams: v[0] is
                // the packed Int32 address and v[1] the port text.
                string[] v = val.Split(';');
                mCtlTimeSntp1Ip.SetAddressBytes(BitConverter.GetBytes(int.Parse(v[0])));
                mCtlTimeSntp1Port.Text = v[1];
            }

            val = cfgTemplateParams.GetValue("timeSntp2Ip");
            if (val != null)
            {
                string[] v = val.Split(';');
                mCtlTimeSntp2Ip.SetAddressBytes(BitConverter.GetBytes(int.Parse(v[0])));
                mCtlTimeSntp2Port.Text = v[1];
            }

            val = cfgTemplateParams.GetValue("timeTz");
            // timeTz is stored in 15-minute units, so it is multiplied back to a minute key; for
            // example, 22 becomes 330, shown as "+05:30".
            if (val != null)
                mCtlTimeZoneVal.Text = TimeZoneDict[int.Parse(val)*15];
        }

        public bool VerifyAndSetTemplateToLogger(RemoteCfgTemplateParams cfgTemplateParams, string uin, int ss, RgConfig templateCfg, RgConfig rgCfg, out string validatingError)
        {
            validatingError = "";
            // The time zone is copied before the virtual-device check, so virtual devices still
            // receive it and nothing else.
            if (cfgTemplateParams.IsActive("timeTz"))
            {
                rgCfg.timeTz = templateCfg.timeTz;
            }

            if (RgConfig.IsVirtual(uin))
                return true;

            if(cfgTemplateParams.IsActive("timeSyncSrc"))
            {
                // timeSyncPeriod stands for the sync source here: 0 means no sync, and any other
                // value means sync is on.
                rgCfg.timeSyncPeriod = templateCfg.timeSyncPeriod;
            }

            //Соответствие ТР регистратора
            if (RgConfig.GraterSheduleType(rgCfg.arcSchedule.type, rgCfg.timeSyncPeriod))
            {
                // When GraterSheduleType returns true, the period is replaced: with the schedule
                // type's own numeric value for OneWeek or OneMonth, otherwise with 1.
                var schType = (ScheduleSettings.SchType) rgCfg.arcSchedule.type;

                switch (schType)
                {
                    case ScheduleSettings.SchType.OneWeek:
                    case ScheduleSettings.SchType.OneMonth:
                        rgCfg.timeSyncPeriod = (byte) schType;
                        break;
                    default:
                        rgCfg.timeSyncPeriod = 1;
                        break;
                }
            }

            // The template value "1" is the SNTP source key. Any other active source clears both
            // servers, while an inactive source leaves the SNTP entries to their own active flags.
            if (cfgTemplateParams.IsActive("timeSyncSrc") && !cfgTemplateParams.GetValue("timeSyncSrc").Equals("1"))
            {
                rgCfg.timeSntp1Ip = 0;
                rgCfg.timeSntp1Port = 0;
                rgCfg.timeSntp2Ip = 0;
                rgCfg.timeSntp2Port = 0;
            }
            else
            {
                if (cfgTemplateParams.IsActive("timeSntp1Ip"))
                {
                    rgCfg.timeSntp1Ip = templateCfg.timeSntp1Ip;
                    rgCfg.timeSntp1Port = templateCfg.timeSntp1Port;
                }
                if (cfgTemplateParams.IsActive("timeSntp2Ip"))
                {
                    rgCfg.timeSntp2Ip = templateCfg.timeSntp2Ip;
                    rgCfg.timeSntp2Port = templateCfg.timeSntp2Port;
                }
            }
            

            // The result is true on every path, and validatingError stays empty.
            return true;
        }

        #region Заполнение элементов управления UI данными

        /// <summary>
        /// Отображение источников синхронизации времени
        /// </summary>
        private void FillTimeSrc()
        {
            //Формируем источники синхронизации в зависимости от типа канала и версии прошивки
            Dictionary<int, string> dict = new Dictionary<int, string>();
            // Templates and modems get the full source list. Otherwise key 0 is skipped for GPRS
            // channels, key 1 is always offered, and key 2 only when isSrc2Supported holds.
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true || IsModem)
            {
                dict = GlobalParam.dictTimeSrc;
            }
            else
            {
                // Examples: version 43 gives false, 44 gives true, 1500 gives false and 2000 gives
                // true.
                bool isSrc2Supported = CfgVersion > 43 && (CfgVersion <= 999 || CfgVersion >= 2000);

                if (!GlobalParam.IsGPRS(ComnType))
                {
                    dict[0] = GlobalParam.dictTimeSrc[0];
                }

                dict[1] = GlobalParam.dictTimeSrc[1];
                
                if (isSrc2Supported)
                {
                    dict[2] = GlobalParam.dictTimeSrc[2];
                }
            }

            var lstTimeSrc = (from x in dict orderby x.Key select x.Value).ToArray();
            ServiceInternal.FillCombobox(lstTimeSrc, mCtlTimeSrcVal);
        }

        public string ValidatingError => mValidatingError;

        #endregion Заполнение элементов управления UI данными 
        
        #region Реализация интерфейса настраиваемого параметра вкладки регистратора
        
        /// <summary>
        /// Предварительная инициализация контроля значениями из регистратора
        /// </summary>
        /// <param name="rgCfg">Конфигурация регистратора</param>
        public void Preload(Registrator rg, RgConfig rgCfg)
        {
            // Must run before FillUI, since FillUI and the change handlers read cfgTemplateParams
            // and defRgCfg.
            cfgTemplateParams = rg.cfgTemplateParams;
            
            defRgCfg = rgCfg;
        }

        /// <summary>
        /// Окончательное отображение данных в элементах вкладки
        /// </summary>
        /// <param name="rgCfg">Конфигурация регистратора</param>
        public void FillUI(Registrator rg, RgConfig rgCfg)
        {
            ComnType = rgCfg.comnType;

            // With a remote template the modem flag comes from the template; otherwise it is
            // derived from the device code.
            IsModem = cfgTemplateParams?.IsRemoteCfgTemplate == true ?
                cfgTemplateParams.IsModem :
                RgConfig.IsModem(AAA, BB);

            IsAAABB_11599 = RgConfig.IsAAABB_11599(AAA,BB);
            IsVirtual = RgConfig.IsVirtual(AAA, BB);

            // Builds the source list before the current source is selected, because a value
            // missing from the list is not selected.
            FillTimeSrc(); //отображение типа источника синхронизации времени
            
            // Infers the source from the config: a period of 0 means key 0, a zero SNTP1 address
            // with a nonzero period means key 2, and anything else means key 1.
            defTimeSyncSrc = rgCfg.timeSyncPeriod == 0
                ? 0
                : rgCfg.timeSntp1Ip == 0 
                    ? 2 
                    : 1;
            // If the current source is not offered, for example key 0 on a GPRS channel, the combo
            // box keeps whatever selection filling it left.
            if (mCtlTimeSrcVal.Items.Contains(GlobalParam.dictTimeSrc[defTimeSyncSrc]))
            {
                mCtlTimeSrcVal.Text = GlobalParam.dictTimeSrc[defTimeSyncSrc];
            }

            //заполняем поля ввода SNTP
            mCtlTimeSntp1Ip.SetAddressBytes(BitConverter.GetBytes(rgCfg.timeSntp1Ip));
            mCtlTimeSntp1Port.Text = rgCfg.timeSntp1Port.ToString();
            mCtlTimeSntp2Ip.SetAddressBytes(BitConverter.GetBytes(rgCfg.timeSntp2Ip));
            mCtlTimeSntp2Port.Text = rgCfg.timeSntp2Port.ToString();
                        
            //Часовой пояс
            mCtlTimeZoneVal.Text = TimeZoneDict[rgCfg.timeTz*15];


            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                // Runs after the recorder values are loaded so that template values take
                // precedence, then recolours the labels.
                GetValueCfgTemplateParams();
                RefreshTemplateUI();
            }

            // Runs last so the SNTP visibility, defaults and layout match the final source
            // selection.
            SetControlVisible();

            inited = true;
        }

        /// <summary>
        /// Проверка значений настраиваемых параметров вкладки регистратора в окончательном виде и
        /// сохранение их в структуре `rgCfg`
        /// </summary>
        /// <param name="rgCfg">Конфигурация регистратора</param>
        /// <param name="ss">Код кнопки нажатой пользователем (<see cref="DialogResult"/>)</param>
        /// <param name="isSaving">признак необходимости сохранения параметра для передачи регистратору (true) или для проверки (false)</param>
        /// <returns>Результат проверки</returns>
        public bool VerifyAndSet(ref RgConfig rgCfg, int ss, bool isSaving)
        {
            // The period is 0 only for the key-0 source. Otherwise OneWeek and OneMonth store
            // their own numeric value and every other schedule type stores 1, the same mapping
            // VerifyAndSetTemplateToLogger applies.
            if (mCtlTimeSrcVal.Text.Equals(GlobalParam.dictTimeSrc[0]))
                rgCfg.timeSyncPeriod = 0;
            else 
            {
                var schType = (ScheduleSettings.SchType) rgCfg.arcSchedule.type;

                switch (schType)
                {
                    case ScheduleSettings.SchType.OneWeek:
                    case ScheduleSettings.SchType.OneMonth:
                        rgCfg.timeSyncPeriod = (byte) schType;
                        break;
                    default:
                        rgCfg.timeSyncPeriod = 1;
                        break;
                }
            }
            
            // SNTP servers are kept only for the key-1 source; any other source clears both
            // addresses and ports to 0.
            if (!mCtlTimeSrcVal.Text.Equals(GlobalParam.dictTimeSrc[1]))
            {
                rgCfg.timeSntp1Ip = 0;
                rgCfg.timeSntp1Port = 0;
                rgCfg.timeSntp2Ip = 0;
                rgCfg.timeSntp2Port = 0;
            }
            else
            {
                rgCfg.timeSntp1Ip = BitConverter.ToInt32(mCtlTimeSntp1Ip.GetAddressBytes(), 0);
                string strPort = mCtlTimeSntp1Port.Text;
                ushort port = 0;
                // An empty port is saved as 0, while text that is not a number in 0..65535 fails
                // the check and returns false before any later field is written.
                if (strPort.Length != 0 && !ushort.TryParse(strPort, out port))
                {
                    mValidatingError = "Неверный порт SNTP сервера 1";
                    return false;
                }
                rgCfg.timeSntp1Port = port;
                rgCfg.timeSntp2Ip = BitConverter.ToInt32(mCtlTimeSntp2Ip.GetAddressBytes(), 0);
                strPort = mCtlTimeSntp2Port.Text;
                port = 0;
                if (strPort.Length != 0 && !ushort.TryParse(strPort, out port))
                {
                    mValidatingError = "Неверный порт SNTP сервера 2";
                    return false;
                }
                rgCfg.timeSntp2Port = port;
            }
            
            
            // Turns the selected text back into a minute key and stores it in 15-minute units, so
            // "--:--" (key -735) is stored as -49.
            rgCfg.timeTz = (sbyte) (TimeZoneDict.GetKey(mCtlTimeZoneVal.Text) / 15);

            return true;
        }
        #endregion Реализация интерфейса настраиваемого параметра вкладки регистратора

        #region Реализация изменения внешнего вида элементов управления при сохранении и чтении конфигурации шаблона
        /// <summary>
        /// Смена сезона
        /// </summary>
        private void mCtlSeasonVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            var v = mCtlSeasonVal.SelectedIndex;
        }
        #endregion Реализация изменения внешнего вида элементов управления при сохранении и чтении конфигурации шаблона

        /// <summary>
        /// Пользователь изменил признак сезонного перевода времени
        /// </summary>
        private void mCtlSavingsTimeEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The savings group follows the checkbox; in template mode the change is reported as
            // Set when it differs from the original config, and as Remove when it matches.
            mCtlSavingsTime.Enabled = mCtlSavingsTimeEnabled.Checked;

            if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
            {
                if (defRgCfg.timeSavingEnabled != mCtlSavingsTimeEnabled.Checked)
                {
                    ChangeStateCfgTemplateParams(mCtlSavingsTimeLabel, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlSavingsTimeLabel, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        #region Реализация режима работы SNTP

        /// <summary>
        /// The designer wires this handler to both the SNTP1 address box and the SNTP1 port box. A
        /// port that does not parse as a ushort, including an empty one, leaves the template state
        /// unchanged.
        /// </summary>
        private void mCtlTimeSntp1Ip_Leave(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                ushort port;
                if (!ushort.TryParse(mCtlTimeSntp1Port.Text, out port))
                    return;

                uint ip = BitConverter.ToUInt32(mCtlTimeSntp1Ip.GetAddressBytes(), 0);

                // Compares the address as unsigned to match the uint built from the control's
                // bytes; a change to either the address or the port counts as Set.
                if ((uint)defRgCfg.timeSntp1Ip != ip || defRgCfg.timeSntp1Port != port)
                {
                    ChangeStateCfgTemplateParams(mCtlTimeSntp1, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTimeSntp1, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        /// <summary>
        /// The designer wires this handler to both the SNTP2 address box and the SNTP2 port box; it
        /// follows the same rules as the SNTP1 handler.
        /// </summary>
        private void mCtlTimeSntp2Ip_Leave(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                ushort port;
                if (!ushort.TryParse(mCtlTimeSntp2Port.Text, out port))
                    return;

                uint ip = BitConverter.ToUInt32(mCtlTimeSntp2Ip.GetAddressBytes(), 0);

                if ((uint)defRgCfg.timeSntp2Ip != ip || defRgCfg.timeSntp2Port != port)
                {
                    ChangeStateCfgTemplateParams(mCtlTimeSntp2, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTimeSntp2, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        /// <summary>
        /// Установить видимость элементов вкладки
        /// </summary>
        private void SetControlVisible()
        {
            //Определяем дополнительно зависимости состояния элементов от настроек пользователя

            //источник синхронизации SNTP
            bool TimeSyncSrcSntp = mCtlTimeSrcVal.Text.Equals(GlobalParam.dictTimeSrc[1]);

            //Ограничение функций регистратора
            if (IsAAABB_11599||IsVirtual)
            {

                    // Restricted and virtual devices hide the source selector and force the SNTP
                    // rows hidden, whatever source is selected.
                    mCtlTimeSrc.Visible = false;
                    mCtlTimeSrcVal.Visible = false;
                

                TimeSyncSrcSntp = false;
            }

            //SNTP неактивен - настройки SNTP серверов показываем только в том случае если синхронизация с ними
            if (TimeSyncSrcSntp)
            {
                //Подставить по умолчанию значения SNTP серверов, если они не заполнены
                if (BitConverter.ToInt32(mCtlTimeSntp1Ip.GetAddressBytes(), 0) == 0)
                {
                    // When SNTP is shown with an empty first address, both servers get fixed
                    // default addresses and port 123, the standard NTP port; the second server is
                    // filled even if it already held a value.
                    mCtlTimeSntp1Ip.SetAddressBytes(BitConverter.GetBytes(27836098));
                    mCtlTimeSntp1Port.Text = "123";
                    mCtlTimeSntp2Ip.SetAddressBytes(BitConverter.GetBytes(-352414888));
                    mCtlTimeSntp2Port.Text = "123";
                }
            }

            mCtlTimeSntp1.Visible = TimeSyncSrcSntp;
            mCtlTimeSntp1Ip.Visible = TimeSyncSrcSntp;
            mCtlTimeSntp1Port.Visible = TimeSyncSrcSntp;
            mCtlTimeSntp2.Visible = TimeSyncSrcSntp;
            mCtlTimeSntp2Ip.Visible = TimeSyncSrcSntp;
            mCtlTimeSntp2Port.Visible = TimeSyncSrcSntp;
            // Layout depends on the visibility just set, so it is recalculated on every call.
            UpdateTopPos(TimeSyncSrcSntp);
        }

        private void UpdateTopPos(bool SntpVisible)
        {
            if (IsAAABB_11599 || IsVirtual)
            {
                // Compact layout with designer sizes: the zone row sits at Top 15, and the group
                // height becomes 15 + 23 + 10 = 48.
                mCtlTimeZoneVal.Top = 15;
                // Centres the label on the combo box: (23 - 17) / 2 = 3 pixels below its top.
                mCtlTimeZone.Top = mCtlTimeZoneVal.Top + (mCtlTimeZoneVal.Height - mCtlTimeZone.Height) / 2;

                mCtlSyncTime.Height = mCtlTimeZoneVal.Top + mCtlTimeZoneVal.Height +10;
            }
            else
            {
                // Stretches each address box from the zone column to its port box; with designer
                // positions that is 266 - 119 = 147 pixels.
                mCtlTimeSntp1Ip.Left = mCtlTimeZoneVal.Left;
                mCtlTimeSntp1Ip.Width = mCtlTimeSntp1Port.Left - mCtlTimeZoneVal.Left;
                mCtlTimeSntp2Ip.Left = mCtlTimeZoneVal.Left;
                mCtlTimeSntp2Ip.Width = mCtlTimeSntp2Port.Left - mCtlTimeZoneVal.Left;

                if (SntpVisible)
                {
                    // With designer sizes the rows stack as SNTP1 at 34 + 23 + 5 = 62, SNTP2 at 62
                    // + 22 + 5 = 89, and the zone at 89 + 22 + 5 = 116, which gives a group height
                    // of 144.
                    mCtlTimeSntp1Ip.Top = mCtlTimeSrcVal.Top + mCtlTimeSrcVal.Height + 5;
                    mCtlTimeSntp1.Top = mCtlTimeSntp1Ip.Top + (mCtlTimeSntp1Ip.Height - mCtlTimeSntp1.Height) / 2;
                    mCtlTimeSntp1Port.Top = mCtlTimeSntp1Ip.Top;
                    mCtlTimeSntp2Ip.Top = mCtlTimeSntp1Ip.Top + mCtlTimeSntp1Ip.Height + 5;
                    mCtlTimeSntp2.Top = mCtlTimeSntp2Ip.Top + (mCtlTimeSntp2Ip.Height - mCtlTimeSntp2.Height) / 2;
                    mCtlTimeSntp2Port.Top = mCtlTimeSntp2Ip.Top;
                    mCtlTimeZoneVal.Top = mCtlTimeSntp2Ip.Top + mCtlTimeSntp2Ip.Height + 5;
                }
                else
                {
                    // Without the SNTP rows the zone moves up to 62, and the group height shrinks
                    // to 90.
                    mCtlTimeZoneVal.Top = mCtlTimeSrcVal.Top + mCtlTimeSrcVal.Height + 5;
                }

                mCtlTimeZone.Top = mCtlTimeZoneVal.Top + (mCtlTimeZoneVal.Height - mCtlTimeZone.Height) / 2;

                mCtlSyncTime.Height = mCtlTimeZoneVal.Top + mCtlTimeZoneVal.Height + 5;

                // The groups below are shifted to follow the new height of the sync group, 5
                // pixels apart.
                mCtlSavingsTime.Top = mCtlSyncTime.Top + mCtlSyncTime.Height + 5;
                mCtlSavingsTimeEnabled.Top = mCtlSavingsTime.Top + 1;
                mCtlNightPanel.Top = mCtlSavingsTime.Top + mCtlSavingsTime.Height + 5;
            }
        }
                
        private void mCtlTimeSrcVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores the selection changes that FillTimeSrc and FillUI cause; FillUI calls
            // SetControlVisible itself.
            if(!inited) return;

            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                // Reports the source as changed only when its key differs from the one inferred in
                // FillUI.
                int timeSyncSrc = GlobalParam.dictTimeSrc.GetKey(mCtlTimeSrcVal.Text);
                if (defTimeSyncSrc != timeSyncSrc)
                {
                    ChangeStateCfgTemplateParams(mCtlTimeSrc, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTimeSrc, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }

            SetControlVisible();
        }

        #endregion Реализация режима работы SNTP

        /// <summary>
        /// Изменение версии прошивки регистратора (уже после того, как получили от него соответствующий ответ)
        /// </summary>
        /// <param name="newVersion">Определённая на основании ответов регистратора версия прошивки регистратора</param>
        public void UpdateCfgVersion(int newVersion)
        {
            // The version is always stored, but the list is rebuilt only after FillUI, and only
            // for a non-template, non-modem recorder, since those are the only cases where the
            // version affects the list.
            CfgVersion = newVersion;
            if(!inited) return;
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true)
            {
                return;
            }
            if (IsModem)
            {
                return;
            }
            
            FillTimeSrc();
        }

        private void mCtlTimeZoneVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
            {
                // Compares in the same 15-minute units as RgConfig.timeTz; choosing the original
                // zone again clears the template entry.
                if (defRgCfg.timeTz != (sbyte)(TimeZoneDict.GetKey(mCtlTimeZoneVal.Text) / 15))
                {
                    ChangeStateCfgTemplateParams(mCtlTimeZone, RemoteCfgTemplateParams.TypeChangeState.Set);
                }
                else
                {
                    ChangeStateCfgTemplateParams(mCtlTimeZone, RemoteCfgTemplateParams.TypeChangeState.Remove);
                }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            var str = $"Настройка часового пояса и \r\nпараметров синхронизации времени.";
            
            // Shows fixed help text describing the tab.
            FormMessageBox.Show(str, "Справка");
        }
    }
}
