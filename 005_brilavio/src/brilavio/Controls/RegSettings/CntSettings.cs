/*
 * Provides the settings page for up to six counting (pulse) inputs, CT1 to CT6, of a device that
 * the caller identifies by setting AAA, HH and BB. Static lookup tables decide which inputs a
 * model has and how the input buttons are laid out. The dscState array and the CT1/CT2 rate
 * selection decide which inputs are enabled. Preload must run before FillUI, because FillUI reads
 * the template parameters that Preload stores. FillUI loads either a device config or a remote
 * config template into the controls, and VerifyAndSet writes the control values back into an
 * RgConfig. Both use the same numeric encoding of period and rate codes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Util;

namespace brilavio.Controls.RegSettings
{
    /// <summary>
    /// A user control that edits the counting-input part of RgConfig in two modes. In device mode
    /// it shows one panel per input. In template mode it shows only the shared period and rate
    /// blocks, and each change is recorded as a template parameter.
    /// </summary>
    public class CntSettings : UserControl, VerifyConfigInterface, ChannelConfigInterface, CfgVersionInterface,
        AngUpdateInterface
    {
        /// <summary>
        /// Maps a measurement period in minutes to its display label; for example 60 maps to "1
        /// час". The key is what is stored in cntPeriod, and the label is what mCtlPeriodVal shows,
        /// so the code converts in both directions with GetValue and GetKey.
        /// </summary>
        public static readonly Dictionary<int, string> CntPeriodDict =
            new Dictionary<int, string>
            {
                { 1, "1 мин" }, { 5, "5 мин" }, { 10, "10 мин" }, { 15, "15 мин" }, { 30, "30 мин" }, { 60, "1 час" },
                { 120, "2 часа" }, { 180, "3 часа" }, { 240, "4 часа" }, { 360, "6 часов" }, { 480, "8 часов" },
                { 720, "12 часов" }, { 1440, "1 день" }
            };

        /// <summary>
        /// BB codes of models grouped by which counting inputs they have. The tables with the
        /// _HH0_19 suffix are consulted when HH is below 20, and the tables with the _HH20 suffix
        /// when HH is 20 or more.
        /// </summary>
        private static readonly int[] arrBBwithCt12_HH0_19 = { 0, 1, 2, 3, 5, 16, 17, 18, 19, 21, 32, 33, 34, 35, 37, 49, 50, 51, 53 };
        private static readonly int[] arrBBwithCt1234_HH0_19 = { 4, 6, 7, 20, 22, 23, 36, 38, 39, 52, 54, 55 };
        private static readonly int[] arrBBwithCt123456_HH0_19 = { 64, 65, 80, 81, 82, 83, 84 };
        private static readonly int[] arrBBwithCt00_HH20 = { 9, 25, 41, 105, 121, 137, 162, 178, 201, 168, 184, 153, 233, 169, 185 };
        private static readonly int[] arrBBwithCt1_HH20 = { 149, 152 };
        private static readonly int[] arrBBwithCt12_HH20 = { 49, 50, 51, 53 };
        private static readonly int[] arrBBwithCt1234_HH20 = { 52, 54, 55 };
        private static readonly int[] arrBBwithCt1256_HH20 = { 7, 23, 39, 103, 231 };
        private static readonly int[] arrBBwithCt123456_HH20 =
        {
            0, 1, 2, 3, 4, 5, 6, 8, 16, 17, 18, 19, 20, 21, 22, 24, 32, 33, 34, 35, 36, 37, 38, 40, 64, 80, 81, 82, 83,
            84, 96, 97, 98, 99, 100, 101, 102, 104, 224, 225, 226, 227, 228, 229, 230, 232
        };
        private static readonly int[] arrBBwithCt3456_HH20 = { 10, 42 };
        private static readonly int[] arrBBwithCt235_HH20 = { 90 };
        /// <summary>
        /// Unlike the BB tables, the 4xx tables hold a combined key, AAA shifted left by 8 bits OR
        /// BB. For example, AAA 0x0102 with BB 0x03 gives the key 0x010203.
        /// </summary>
        private static readonly int[] arr_4xx_withCt00 = { 323600, 323601 };
        private static readonly int[] arr_4xx_withCt2356 =
        {
            315424, 315425, 315426, 315428, 315429, 315430, 315440, 315441, 315442, 315444, 315445, 315446,
            315456, 315457, 315458, 315460, 315461, 315462, 315472, 315473, 315474, 315476, 315477, 315478
        };
        private static readonly int[] arr_4xx_withCt256 =
        {
            315681, 315685, 315697, 315701, 315713, 315717, 315729, 315733, 315433, 315449, 315465, 315481
        };

        ///<summary>
        ///Описание Имени поля в templateCfg RemoteCfgTemplateParams
        ///</summary>
        private RemoteCfgTemplateParams cfgTemplateParams;
        /// <summary>
        /// The config passed to Preload. In template mode the SelectedIndexChanged handlers compare
        /// against it to decide whether a parameter now differs from the default (Set) or has
        /// returned to it (Remove).
        /// </summary>
        private RgConfig defRgCfg;
        private bool TemplateItem { get; set; }
        private bool FromFileItem { get; set; }
        /// <summary>
        /// Config version set through UpdateCfgVersion. It is only forwarded to each channel panel
        /// when RgFillUI calls SetValue.
        /// </summary>
        private int CfgVersion;

        /// <summary>
        /// False until FillUI finishes. While it is false, the handlers do not record template
        /// changes, so filling the controls in code is not taken as a user edit.
        /// </summary>
        private bool inited;

        private readonly CntInMclCfgPanel mCtlCntInMclCfgPanel2;              // СТ 2
        private readonly CntInMclCfgPanel mCtlCntInMclCfgPanel3;              // СТ 3
        private readonly CntInMclCfgPanel mCtlCntInMclCfgPanel4;              // СТ 4
        private readonly CntInMclCfgPanel mCtlCntInMclCfgPanel5;              // СТ 5
        private readonly CntInMclCfgPanel mCtlCntInMclCfgPanel6;              // СТ 6

        /// <summary>
        /// The six channel panels in input order. Index i matches rgCfg.cnt[i], CtInNum and
        /// mCtInButtons[i].
        /// </summary>
        private readonly CntInMclCfgPanel[] mCntChPanels;

        private readonly List<ButtonIn> mCtInButtons;

        /// <summary>
        /// The model identity is write-only from outside. The code reads it to choose layout,
        /// enabling and the Namur flag, so it must be set before FillUI.
        /// </summary>
        public ushort AAA { private get; set; }
        public byte HH { private get; set; }
        public byte BB { private get; set; }

        /// <summary>
        /// Index of the input whose panel is shown, from 0 to 5. The value -1 means no input has
        /// been selected yet, and the delay12 handler returns early in that case.
        /// </summary>
        private int mCntSetIdx = -1;
        /// <summary>
        /// Rate choices. The CT1/CT2 index is stored unchanged as cntDelay[0], while the CT3/CT4
        /// index is stored plus 2 and the CT5/CT6 index plus 5. So "40 Гц" is code 2 in both of the
        /// first two lists (CT1/CT2 index 2, CT3/CT4 index 0+2).
        /// </summary>
        private readonly string[] mCntDelay12 = { "5 кГц", "80 Гц", "40 Гц", "20 Гц", "10 Гц", "5 Гц", "1 Гц", "0,5 Гц", "0,05 Гц" };
        private readonly string[] mCntDelay34 = { "40 Гц", "20 Гц", "10 Гц", "5 Гц", "1 Гц", "0,5 Гц", "0,05 Гц" };
        private readonly string[] mCntDelay56 = { "0,6 Гц" };
        /// <summary>
        /// Source delay received from config or from UpdateAngDelay. A nonzero value disables CT6
        /// in the Ct2356 and Ct256 layouts.
        /// </summary>
        private int angDelay;
        /// <summary>
        /// Enabled flags of the discrete inputs, followed by the discrete outputs in reverse order,
        /// as filled by RgFillUI. The messages treat index 0 as D1, 5 as D6, 7 as D8 and 8 as D9,
        /// and treat 11 to 13 as OUT5 to OUT3.
        /// </summary>
        private readonly bool[] dscState = new bool[16];
        /// <summary>
        /// Caption for a rate block in which {0} is replaced with an input name such as "CT1". It
        /// is used when a model shows only one input of the pair.
        /// </summary>
        private string delayNameFormat = "{0} Максимальная частота \r\nследования импульсов от датчика";
        public event Action<int, string> ChannelNameChanged;

        private IContainer components = null;
        private Label mCtlPeriod;
        private CntInMclCfgPanel mCtlCntInMclCfgPanel1;
        private Panel mCtlPeriodCommon;
        private Label mCtlInformation;
        private Panel mCtlCommon34;
        private Custom_UC.ColorComboBox mCtlDelay34Val;
        private Label mCtlDelay34;
        private Panel mCtlCommon56;
        private Custom_UC.ColorComboBox mCtlDelay56Val;
        private Label mCtlDelay56;
        private ToolTip mCtlToolTip;
        private Panel mCtlCommon12;
        private Custom_UC.ColorComboBox mCtlDelay12Val;
        private Label mCtlDelay12;
        private Button CtIn1Button;
        private Button CtIn2Button;
        private Button CtIn3Button;
        private Button CtIn4Button;
        private Button CtIn5Button;
        private Button CtIn6Button;
        private Custom_UC.ColorComboBox mCtlPeriodVal;
        private Button btnHelp;
        private Label labelTabName;

        /// <summary>
        /// InitializeComponent must run first because every step below uses designer-created
        /// controls. Panels 2 to 6 are created here rather than by the designer.
        /// </summary>
        public CntSettings()
        {
            InitializeComponent();

            // Each ButtonIn holds a visibility flag separate from the button's own Visible
            // property. The layout methods set the flags, and RgFillUI copies them onto the
            // buttons.
            mCtInButtons = new List<ButtonIn> { new ButtonIn { Obj = CtIn1Button, }, new ButtonIn { Obj = CtIn2Button }, new ButtonIn { Obj = CtIn3Button }, new ButtonIn { Obj = CtIn4Button }, new ButtonIn { Obj = CtIn5Button }, new ButtonIn { Obj = CtIn6Button } };
            Control[] controls = mCtInButtons.Select(x => x.Obj).ToArray();
            Settings.UpdateControlsFont(controls);
            Settings.UpdateControlsFont(new Control[] { labelTabName });
            SetStyle();

            //  blocks
            mCtlCommon34.Top = mCtlCommon12.Top;
            // The three rate blocks are stacked on one spot. CtInPanelView shows only the block
            // that belongs to the selected input pair.
            mCtlCommon34.Left = mCtlCommon12.Left;

            mCtlCommon56.Top = mCtlCommon12.Top;
            mCtlCommon56.Left = mCtlCommon12.Left;

            mCtlCntInMclCfgPanel2 = new CntInMclCfgPanel();
            mCtlCntInMclCfgPanel3 = new CntInMclCfgPanel();
            mCtlCntInMclCfgPanel4 = new CntInMclCfgPanel();
            mCtlCntInMclCfgPanel5 = new CntInMclCfgPanel();
            mCtlCntInMclCfgPanel6 = new CntInMclCfgPanel();

            mCntChPanels = new[] { mCtlCntInMclCfgPanel1, mCtlCntInMclCfgPanel2, mCtlCntInMclCfgPanel3, mCtlCntInMclCfgPanel4, mCtlCntInMclCfgPanel5, mCtlCntInMclCfgPanel6 };
            for (int i = 0; i < mCntChPanels.Length; i++)
            {
                // Connectors 16 to 21 stand for CT1 to CT6. RefreshCtButton and UpdateChannelName
                // rely on this numbering, so connector 18 has type 18>>4 = 1 and index 18&0xF = 2,
                // which is CT3.
                mCntChPanels[i].Connector = 16 + i;
                mCntChPanels[i].ChannelNameChanged += ChannelNameChangedInternal;
                mCntChPanels[i].ChannelOnOffChanged += ChannelOnOffChangedInternal;

                mCntChPanels[i].ChannelName = $"СТ{i + 1}";

                // All panels occupy panel 1's position, and CtInPanelView makes exactly one of
                // them visible.
                mCntChPanels[i].Top = mCtlCntInMclCfgPanel1.Top;
                mCntChPanels[i].Left = mCtlCntInMclCfgPanel1.Left;
                // Panel 1 is skipped because the designer has already added it to Controls.
                if (i > 0) Controls.Add(mCntChPanels[i]);
            }

            // Setting SelectedIndex here already raises SelectedIndexChanged. The handlers
            // tolerate this: cfgTemplateParams is still null behind ?., and mCntSetIdx is -1, so
            // the delay12 handler returns at once.
            mCtlDelay12Val.Items.AddRange(mCntDelay12);
            mCtlDelay12Val.SelectedIndex = 4;

            mCtlDelay34Val.Items.AddRange(mCntDelay34);
            mCtlDelay34Val.SelectedIndex = 1;

            mCtlDelay56Val.Items.AddRange(mCntDelay56);
            mCtlDelay56Val.SelectedIndex = 0;

            // The identity defaults to BB 0xff until the owner assigns the real model.
            BB = 0xff;

            // In template mode, clicking a caption label toggles whether that parameter is
            // included in the template.
            mCtlPeriod.Click += MCtlLabel_Click;
            mCtlDelay12.Click += MCtlLabel_Click;
            mCtlDelay34.Click += MCtlLabel_Click;
            mCtlDelay56.Click += MCtlLabel_Click;
        }

        #region Наличие счетных входов по модели устройства
        /// <summary>
        /// Returns true when the model has no counting inputs. For a 4xx model (RgConfig.Is_4xx) it
        /// checks the combined AAA&lt;&lt;8|BB key. The identity AAA=0, BB=0, HH=0 also counts as
        /// no inputs. Below HH 20 it always returns false, and otherwise it looks up BB in the HH20
        /// table.
        /// </summary>
        public static bool get_arrBBwithCt00(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA)) return arr_4xx_withCt00.Contains(mAAA << 8 | mBB);
            if (mAAA == 0 && mBB == 0 && mHH == 0) return true;
            if (mHH < 20) return false;
            return arrBBwithCt00_HH20.Contains(mBB);
        }

        /// <summary>
        /// Every lookup except Ct00, Ct2356 and Ct256 returns false for 4xx models, so a 4xx model
        /// can only match those three tables.
        /// </summary>
        public static bool get_arrBBwithCt1(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA)) return false;
            if (mHH < 20) return false;
            return arrBBwithCt1_HH20.Contains(mBB);
        }

        public static bool get_arrBBwithCt3(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA)) return false;
            if (mHH < 20) return false;
            return false;
        }

        /// <summary>
        /// The check for AAA, BB and HH all zero returns false here, so that identity is handled by
        /// Ct00 alone.
        /// </summary>
        public static bool get_arrBBwithCt12(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA)) return false;
            if (mAAA == 0 && mBB == 0 && mHH == 0) return false;
            if (mHH < 20) return arrBBwithCt12_HH0_19.Contains(mBB);
            return arrBBwithCt12_HH20.Contains(mBB);
        }

        public static bool get_arrBBwithCt1234(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA)) return false;
            if (mHH < 20) return arrBBwithCt1234_HH0_19.Contains(mBB);
            return arrBBwithCt1234_HH20.Contains(mBB);
        }

        public static bool get_arrBBwithCt123456(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA)) return false;
            if (mHH < 20) return arrBBwithCt123456_HH0_19.Contains(mBB);
            return arrBBwithCt123456_HH20.Contains(mBB);
        }

        public static bool get_arrBBwithCt1256(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA)) return false;
            if (mHH < 20) return false;
            return arrBBwithCt1256_HH20.Contains(mBB);
        }

        public static bool get_arrBBwithCt3456(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA)) return false;
            if (mHH < 20) return false;
            return arrBBwithCt3456_HH20.Contains(mBB);
        }

        public static bool get_arrBBwithCt235(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA)) return false;
            if (mHH < 20) return false;
            return arrBBwithCt235_HH20.Contains(mBB);
        }

        public static bool get_arrBBwithCt2356(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA)) return arr_4xx_withCt2356.Contains(mAAA << 8 | mBB);
            return false;
        }

        public static bool get_arrBBwithCt256(ushort mAAA, byte mBB, int mHH)
        {
            if (RgConfig.Is_4xx(mAAA)) return arr_4xx_withCt256.Contains(mAAA << 8 | mBB);
            return false;
        }
        #endregion

        /// <summary>
        /// Updates the caption and enabled look of the button for connectors 16 to 21. Any other
        /// connector leaves every button unchanged.
        /// </summary>
        private void RefreshCtButton(int connector, bool enabled)
        {
            switch (connector)
            {
                case 16:
                    FactoryStylized.RefreshButtonIn(CtIn1Button, "CT1", enabled, true);
                    break;
                case 17:
                    FactoryStylized.RefreshButtonIn(CtIn2Button, "CT2", enabled, true);
                    break;
                case 18:
                    FactoryStylized.RefreshButtonIn(CtIn3Button, "CT3", enabled, true);
                    break;
                case 19:
                    FactoryStylized.RefreshButtonIn(CtIn4Button, "CT4", enabled, true);
                    break;
                case 20:
                    FactoryStylized.RefreshButtonIn(CtIn5Button, "CT5", enabled, true);
                    break;
                case 21:
                    FactoryStylized.RefreshButtonIn(CtIn6Button, "CT6", enabled, true);
                    break;
            }
        }

        /// <summary>
        /// Lets the red information label fill the space from 5 pixels below the selected panel to
        /// the bottom of the control. For example, with a panel Top of 40, a panel Height of 200
        /// and a control Height of 500, the label gets a height of 500 - 245 = 255.
        /// </summary>
        private void SetControlPosition()
        {
            int pos = mCntChPanels[mCntSetIdx].Top + mCntChPanels[mCntSetIdx].Height + 5;
            mCtlInformation.Height = Height - pos;
        }

        /// <summary>
        /// Optional callback, invoked through RiseInMclChecked only when someone has assigned it.
        /// </summary>
        public Action<string, bool> InMclCheckedChanged { get; set; }

        public void RiseInMclChecked(string channelName, bool state)
        {
            InMclCheckedChanged?.Invoke(channelName, state);
        }

        #region Обработка событий с режима "Шаблон конфигурации устройства"
        /// <summary>
        /// Any of the four caption labels can be the sender. ChangeStateCfgTemplateParams uses the
        /// label to identify the parameter.
        /// </summary>
        private void MCtlLabel_Click(object sender, EventArgs e)
        {
            ChangeStateCfgTemplateParams(sender, RemoteCfgTemplateParams.TypeChangeState.Click);
        }

        /// <summary>
        /// Asks the template parameters to recolor each caption label according to its state.
        /// TemplateFillUI calls this after loading stored values.
        /// </summary>
        public void RefreshTemplateUI()
        {
            SetColored(mCtlPeriod);
            SetColored(mCtlDelay12);
            SetColored(mCtlDelay34);
            SetColored(mCtlDelay56);
        }
        private void SetColored(Label sender)
        {
            ChangeStateCfgTemplateParams(
                sender,
                RemoteCfgTemplateParams.TypeChangeState.SetColor
                );
        }

        /// <summary>
        /// Works only in remote-template mode. It builds a template record for one of the four
        /// captions: a display name "Счетные входы.&lt;caption&gt;", a key into
        /// GlobalParam.dictTemplateCode, the shown text, and the stored value encoded the same way
        /// RgVerifyAndSet writes it. For example, a period of "15 мин" is stored as "15", and a
        /// CT3/CT4 index of 1 is stored as "3".
        /// </summary>
        private void ChangeStateCfgTemplateParams(
            object sender,
            RemoteCfgTemplateParams.TypeChangeState type
            )
        {
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                // The sender is cast to Label, so only the caption labels may be passed in.
                string indexName = $"Счетные входы.{((Label)sender).Text}";
                /*Параметры шаблока конфигурации для кнопок
                //Имя параметра для сохранения состояния кнопки в RemoteCfgTemplateParams
                 //значение параметра в RegisterValue
                 */
                string name = ""; string strValue = "";
                object value = null; int index = 0;
                if (sender == mCtlPeriod)
                {
                    name = "cntPeriod";
                    index = GlobalParam.dictTemplateCode[name];
                    strValue = mCtlPeriodVal.Text;
                    value = (ushort)CntPeriodDict.GetKey(mCtlPeriodVal.Text);
                }
                if (sender == mCtlDelay12)
                {
                    name = "cntDelay12";
                    index = GlobalParam.dictTemplateCode[name];
                    strValue = mCtlDelay12Val.Text;
                    value = (byte)mCtlDelay12Val.SelectedIndex;
                }
                if (sender == mCtlDelay34)
                {
                    name = "cntDelay34";
                    index = GlobalParam.dictTemplateCode[name];
                    strValue = mCtlDelay34Val.Text;
                    value = (byte)(mCtlDelay34Val.SelectedIndex + 2);
                }
                if (sender == mCtlDelay56)
                {
                    name = "cntDelay56";
                    index = GlobalParam.dictTemplateCode[name];
                    strValue = mCtlDelay56Val.Text;
                    value = (byte)(mCtlDelay56Val.SelectedIndex + 5);
                }
                cfgTemplateParams.ChangeState(
                    sender,
                    name,
                    new RemoteCfgTemplateParam
                    {
                        Index = index,
                        StrName = indexName,
                        StrValue = strValue,
                        Value = value.ToString()
                    },
                    type
                    );
            }
        }
        /// <summary>
        /// Overwrites the shared controls with values stored in the template. A null value means
        /// the parameter is absent and leaves the control as it is. int.Parse throws on text that
        /// is not an integer.
        /// </summary>
        private void GetValueCfgTemplateParams()
        {
            //Обновление контроллов из конфигурации
            string value = cfgTemplateParams.GetValue("cntPeriod");
            if (value != null)
                mCtlPeriodVal.Text =
                    CntPeriodDict.GetValue(int.Parse(value));
            value = cfgTemplateParams.GetValue("cntDelay12");
            if (value != null)
            {
                int delay1 = int.Parse(value);
                // Accepts codes 0 to 8 as the index itself and otherwise falls back to index 3.
                mCtlDelay12Val.SelectedIndex = (delay1 >= 0 && delay1 <= 8) ? delay1 : 3;
            }
            value = cfgTemplateParams.GetValue("cntDelay34");
            if (value != null)
            {
                int delay2 = int.Parse(value);
                // Turns a code from 2 to 8 back into a list index; for example, code 5 gives index
                // 3, "5 Гц". Any other code selects index 1.
                mCtlDelay34Val.SelectedIndex = (delay2 >= 2 && delay2 <= 8) ? delay2 - 2 : 1;
            }
            value = cfgTemplateParams.GetValue("cntDelay56");
            if (value != null)
                mCtlDelay56Val.SelectedIndex = 0;

        }
        /// <summary>
        /// Applies a template to one device's config. It uses its own AAA, BB and HH decoded from
        /// uin, not the properties. It copies only the parameters that are active in the template,
        /// and only those the model's inputs can use. Returning false means validatingError
        /// describes why the config was rejected.
        /// </summary>
        public bool VerifyAndSetTemplateToLogger(
            RemoteCfgTemplateParams cfgTemplateParams,
            string uin, int ss,
            RgConfig templateCfg,
            RgConfig rgCfg,
            out string validatingError
            )
        {
            validatingError = "";
            ushort AAA = RgConfig.GetAAA(uin);
            byte BB = RgConfig.GetBB(uin);
            byte HH = RgConfig.GetHH(uin);

            //Существующие регистраторы
            if (RgConfig.IsVirtual(AAA, BB)) return true;
            //Устройство не имеет счетных входов
            if (get_arrBBwithCt00(AAA, BB, HH)) return true;

            // This uses the cfgTemplateParams parameter, which shadows the field of the same name.
            if (cfgTemplateParams.IsActive("cntPeriod"))
            {
                rgCfg.cntPeriod = templateCfg.cntPeriod;
            }

            //период передачи данных на сервер (в минутах) 
            //период измерений не может быть больше потому что в диалоге регистратора я его ограничиваю
            if (rgCfg.arcSchedule.type == 2 && rgCfg.cntPeriod > rgCfg.arcSchedule.period)
            {
                // When the schedule has type 2 and the period is longer than the transfer period,
                // any enabled channel rejects the config. Otherwise the period is lowered to the
                // transfer period. For example, cntPeriod 60 with a schedule period of 30 gives an
                // error if a channel is on, and otherwise sets cntPeriod to 30.
                bool oCntInEnabled = rgCfg.cnt.Any(x => x.enabled);
                if (oCntInEnabled)
                {
                    validatingError = $"Период измерения счетных входов '{CntPeriodDict[rgCfg.cntPeriod]}' превышает период передачи данных '{ScheduleSettings.PeriodDict[rgCfg.arcSchedule.period]}'";
                    return false;
                }
                rgCfg.cntPeriod = rgCfg.arcSchedule.period;
            }

            if (cfgTemplateParams.IsActive("cntDelay12"))
            {
                rgCfg.cntDelay[0] = templateCfg.cntDelay[0];
            }

            //-----------------Модули имеют только CT1
            if (get_arrBBwithCt1(AAA, BB, HH)) return true;
            //-----------------Модули имеют только СТ1 и СТ2
            if (get_arrBBwithCt12(AAA, BB, HH)) return true;

            //-----------------Модули имеют CT1234 или CT123456
            {
                // The CT3/CT4 rate is copied only for models that have CT3 and CT4.
                if (get_arrBBwithCt1234(AAA, BB, HH) ||
                    get_arrBBwithCt123456(AAA, BB, HH))
                {
                    if (cfgTemplateParams.IsActive("cntDelay34"))
                    {
                        rgCfg.cntDelay[1] = templateCfg.cntDelay[1];
                    }
                }
            }

            //-----------------Модули имеют CT1234 или CT3
            if (get_arrBBwithCt1234(AAA, BB, HH) ||
                get_arrBBwithCt3(AAA, BB, HH)) return true;

            //-----------------Модули имеют CT56
            {
                if (cfgTemplateParams.IsActive("cntDelay56"))
                {
                    rgCfg.cntDelay[2] = templateCfg.cntDelay[2];
                }
            }

            
            return true;
        }

        #endregion

        #region Обработка контроля входных значений

        /// <summary>
        /// Message from the last FormatException caught in RgVerifyAndSet.
        /// </summary>
        public string ValidatingError => mValidatingError;

        private string mValidatingError;
        #endregion

        #region Заполнение контроллов значениями из конфигурации

        /// <summary>
        /// Rebuilds the period list in ascending order. With a schedule of type 2, only periods no
        /// longer than the transfer period are listed. The previous text is kept if it is still
        /// listed, otherwise the largest allowed period is chosen. For example, with a schedule
        /// period of 30 and a previous "1 час", the list ends at "30 мин" and that entry is
        /// selected.
        /// </summary>
        private void RgFillTimeModel(RgConfig rgCfg)
        {
            string period = mCtlPeriodVal.Text;
            mCtlPeriodVal.Items.Clear();
            if (rgCfg.arcSchedule.type != 2)
            {
                mCtlPeriodVal.Items.AddRange(CntPeriodDict
                    .OrderBy(x => x.Key)
                    .Select(x => x.Value)
                    .ToArray());
            }
            else
            {
                mCtlPeriodVal.Items.AddRange(CntPeriodDict
                    .Where(x => x.Key <= rgCfg.arcSchedule.period)
                    .OrderBy(x => x.Key)
                    .Select(x => x.Value)
                    .ToArray());
            }

            if (mCtlPeriodVal.Items.Contains(period))
            {
                mCtlPeriodVal.Text = period;
            }
            else
            {
                mCtlPeriodVal.SelectedIndex = mCtlPeriodVal.Items.Count - 1;
            }
        }

        /// <summary>
        /// In template mode the full period list is always offered, with no schedule limit. The
        /// previous text is put back afterwards.
        /// </summary>
        private void TemplateFillTimeModel(RgConfig rgCfg)
        {
            string period = mCtlPeriodVal.Text;
            mCtlPeriodVal.Items.Clear();
            mCtlPeriodVal.Items.AddRange(CntPeriodDict
                .OrderBy(x => x.Key)
                .Select(x => x.Value)
                .ToArray());

            mCtlPeriodVal.Text = period;
        }
        /// <summary>
        /// Stores the template parameters and the baseline config. FillUI, VerifyAndSet and the
        /// template handlers read cfgTemplateParams and defRgCfg, so this call must come first.
        /// </summary>
        public void Preload(Registrator rg, RgConfig rgCfg)
        {
            cfgTemplateParams = rg.cfgTemplateParams;
            defRgCfg = rgCfg;
        }
        /// <summary>
        /// An item also counts as coming from a file when there is no database connection mode.
        /// Both flags are forwarded to the channel panels.
        /// </summary>
        public void FillUI(Registrator rg, RgConfig rgCfg)
        {
            FromFileItem = rg.FromFileItem || !DataBaseOperator.DBConnectionMode;
            TemplateItem = rg.TemplateItem;
            // The mode is chosen once, from the template parameters that Preload stored.
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                TemplateFillUI(rgCfg);
            }
            else
            {
                RgFillUI(rgCfg);
            }
            //Запрет на первое изменение
            inited = true;
        }
        /// <summary>
        /// Loads a device config. The shared values come first, then dscState and angDelay, because
        /// the layout and enabling rules below read them. The panels are filled after that, and
        /// finally the selected input is chosen and its panel shown.
        /// </summary>
        public void RgFillUI(RgConfig rgCfg)
        {
            RgFillTimeModel(rgCfg);

            // This overrides the selection made by RgFillTimeModel with the configured period.
            mCtlPeriodVal.Text = (CntPeriodDict.GetValue(rgCfg.cntPeriod));

            // Codes outside the ranges of the lists fall back to index 3 for CT1/CT2 and index 1
            // for CT3/CT4, the same as in GetValueCfgTemplateParams.
            mCtlDelay12Val.SelectedIndex = (rgCfg.cntDelay[0].value >= 0 && rgCfg.cntDelay[0].value <= 8) ? rgCfg.cntDelay[0].value : 3;
            mCtlDelay34Val.SelectedIndex = (rgCfg.cntDelay[1].value >= 2 && rgCfg.cntDelay[1].value <= 8) ? rgCfg.cntDelay[1].value - 2 : 1;
            mCtlDelay56Val.SelectedIndex = 0;

            mCtlCommon12.Enabled = true;

            var isNamur = RgConfig.GetStateNamur(AAA, BB);
            for (int i = 0; i < rgCfg.dsc.Length; i++)
            {
                dscState[i] = rgCfg.dsc[i].enabled;
            }
            // Outputs are written backwards from the end of the combined range. For example, with
            // 10 inputs and 6 outputs, dscOut[0] goes to slot 15 and dscOut[5] to slot 10.
            for (int i = 0; i < rgCfg.dscOut.Length; i++)
            {
                dscState[rgCfg.dsc.Length + rgCfg.dscOut.Length - i - 1] = rgCfg.dscOut[i].enabled;
            }

            angDelay = rgCfg.angDelay;
            var is4Dx = RgConfig.Is_4Dx(AAA);
            // CtInButtonView only sets the ButtonIn visibility flags and moves buttons. The flags
            // are copied onto the real buttons after the panel loop.
            CtInButtonView();
            CtInButtonEnable();

            for (int i = 0; i < mCntChPanels.Length; i++)
            {
                // The Namur flag is passed as true only for CT5 and CT6, and only when the model
                // reports Namur support.
                mCntChPanels[i].SetValue(
                    rgCfg.cnt[i],
                    isNamur && ((mCntChPanels[i] == mCtlCntInMclCfgPanel5) | (mCntChPanels[i] == mCtlCntInMclCfgPanel6)),
                    FromFileItem, TemplateItem,
                    CfgVersion,
                    is4Dx,
                    angDelay);

                // Night consumption can be edited unless the archive type is Очищать.
                mCntChPanels[i].NigthConsuptionEnabled = rgCfg.arcType != Settings.ArcType.Очищать;
                RefreshCtButton(mCntChPanels[i].Connector, rgCfg.cnt[i].enabled);
            }

            // инициализируем активные кнопки (остальные всегда не активны)
            foreach (var rgBtn in mCtInButtons)
                rgBtn.Obj.Visible = rgBtn.Visible;
            // Keeps the current selection if its button is still visible. Otherwise
            // GlobalParam.CheckVisibleButtonIn picks another index, and -1 leaves no button
            // highlighted.
            mCntSetIdx = GlobalParam.CheckVisibleButtonIn(mCtInButtons, mCntSetIdx);
            if (mCntSetIdx > -1)
                FactoryStylized.SelectedButtons(mCtInButtons, mCtInButtons[mCntSetIdx].Obj);

            CtInPanelView();
        }

        /// <summary>
        /// Chooses the button layout. The first table that matches wins, so reordering the branches
        /// changes the layout of any model listed in more than one table. get_arrBBwithCt123456 is
        /// not tested, so those models reach the default branch, which shows all six buttons.
        /// </summary>
        private void CtInButtonView()
        {
            if (get_arrBBwithCt00(AAA, BB, HH))
            {
                CtInButtonView_Ct00();
            }
            else if (get_arrBBwithCt1(AAA, BB, HH))
            {
                CtInButtonView_Ct1();
            }
            else if (get_arrBBwithCt12(AAA, BB, HH))
            {
                CtInButtonView_Ct12();
            }
            else if (get_arrBBwithCt1234(AAA, BB, HH))
            {
                CtInButtonView_Ct1234();
            }
            else if (get_arrBBwithCt3(AAA, BB, HH))
            {
                CtInButtonView_Ct3();
            }
            else if (get_arrBBwithCt1256(AAA, BB, HH))
            {
                CtInButtonView_Ct1256();
            }
            else if (get_arrBBwithCt3456(AAA, BB, HH))
            {
                CtInButtonView_Ct3456();
            }
            else if (get_arrBBwithCt235(AAA, BB, HH))
            {
                CtInButtonView_Ct235();
            }
            else if (get_arrBBwithCt2356(AAA, BB, HH))
            {
                CtInButtonView_Ct2356();
            }
            else if (get_arrBBwithCt256(AAA, BB, HH))
            {
                CtInButtonView_Ct256();
            }
            else
            {
                CtInButtonView_Ct_Default();
            }
        }

        /// <summary>
        /// Uses the same branch order as CtInButtonView, so the enabling rules always match the
        /// layout that was chosen.
        /// </summary>
        private void CtInButtonEnable()
        {
            if (get_arrBBwithCt00(AAA, BB, HH))
            {
                CtInButtonEnable_Ct00();
            }
            else if (get_arrBBwithCt1(AAA, BB, HH))
            {
                CtInButtonEnable_Ct1();
            }
            else if (get_arrBBwithCt12(AAA, BB, HH))
            {
                CtInButtonEnable_Ct12();
            }
            else if (get_arrBBwithCt1234(AAA, BB, HH))
            {
                CtInButtonEnable_Ct1234();
            }
            else if (get_arrBBwithCt3(AAA, BB, HH))
            {
                CtInButtonEnable_Ct3();
            }
            else if (get_arrBBwithCt1256(AAA, BB, HH))
            {
                CtInButtonEnable_Ct1256();
            }
            else if (get_arrBBwithCt3456(AAA, BB, HH))
            {
                CtInButtonEnable_Ct3456();
            }
            else if (get_arrBBwithCt235(AAA, BB, HH))
            {
                CtInButtonEnable_Ct235();
            }
            else if (get_arrBBwithCt2356(AAA, BB, HH))
            {
                CtInButtonEnable_Ct2356();
            }
            else if (get_arrBBwithCt256(AAA, BB, HH))
            {
                CtInButtonEnable_Ct256();
            }
            else
            {
                GetEnabledCT1_CT6_Default();
            }
        }

        private void CtInButtonChangeVisible(bool value)
        {
            for (int i = 0; i < mCtInButtons.Count(); i++)
            {
                mCtInButtons[i].Visible = value;
            }
        }

        #region CntInButtonCategory

        /// <summary>
        /// Shows only the selected input's panel and the rate block of its pair: CT1/CT2 use block
        /// 12, CT3/CT4 block 34 and CT5/CT6 block 56. It then resizes the information label below
        /// that panel.
        /// </summary>
        private void CtInPanelView()
        {
            mCtlCntInMclCfgPanel1.Visible = mCntSetIdx == 0;
            mCtlCntInMclCfgPanel2.Visible = mCntSetIdx == 1;
            mCtlCntInMclCfgPanel3.Visible = mCntSetIdx == 2;
            mCtlCntInMclCfgPanel4.Visible = mCntSetIdx == 3;
            mCtlCntInMclCfgPanel5.Visible = mCntSetIdx == 4;
            mCtlCntInMclCfgPanel6.Visible = mCntSetIdx == 5;
            mCtlCommon12.Visible = mCntSetIdx == 0 || mCntSetIdx == 1;
            mCtlCommon34.Visible = mCntSetIdx == 2 || mCntSetIdx == 3;
            mCtlCommon56.Visible = mCntSetIdx == 4 || mCntSetIdx == 5;
            SetControlPosition();
        }
        /// <summary>
        /// Decides whether CT1 to CT4 may be used, given the enabled discrete inputs. It splits BB
        /// into its high nibble (BB&gt;&gt;4) and low nibble (BB&amp;0xF). For example, BB 0x24
        /// with HH below 20 matches the first pair, so slots 0, 1, 5 and 6 must all be off. Models
        /// that match no pattern, and every 4xx model, return true.
        /// </summary>
        private bool GetEnabledCT1_CT4()
        {
            if (RgConfig.Is_4xx(AAA)) return true;
            if (HH < 20)
            {
                var bbNibbleHigh = new[] { 0, 1, 2, 3 };
                var bbNibbleLow = new[] { 4, 6, 7 };
                if (bbNibbleHigh.Contains(BB >> 4) && bbNibbleLow.Contains(BB & 0xF))
                    return dscState.Take(2).All(x => x == false) &&
                           dscState.Skip(5).Take(2).All(x => x == false);

                bbNibbleHigh = new[] { 4, 5 };
                bbNibbleLow = new[] { 0, 1, 2, 3, 4 };
                if (bbNibbleHigh.Contains(BB >> 4) && bbNibbleLow.Contains(BB & 0xF))
                    return dscState.Take(2).All(x => x == false) &&
                           dscState.Skip(5).Take(2).All(x => x == false);
            }
            else
            {
                // With HH 20 or more, a low nibble of 7 checks only slots 5 and 6. The wider
                // pattern below also checks slots 0 and 1.
                var bbNibbleHigh = new[] { 0, 1, 2, 3, 4, 5 };
                var bbNibbleLow = new[] { 7 };
                if (bbNibbleHigh.Contains(BB >> 4) && bbNibbleLow.Contains(BB & 0xF))
                    return dscState.Skip(5).Take(2).All(x => x == false);

                bbNibbleHigh = new[] { 0, 1, 2, 3, 4, 5, 0xe };
                bbNibbleLow = new[] {0, 1, 2, 3, 4, 5, 6, 8, 0xa };
                if (bbNibbleHigh.Contains(BB >> 4) && bbNibbleLow.Contains(BB & 0xF))
                    return dscState.Take(2).All(x => x == false) &&
                           dscState.Skip(5).Take(2).All(x => x == false);
            }
            return true;
        }

        /// <summary>
        /// Decides whether CT5 and CT6 may be used. For the listed nibble patterns it needs slots 7
        /// and 8 to be off. Every other model, including every 4xx model, returns true.
        /// </summary>
        private bool GetEnabledCT5_CT6()
        {
            if (RgConfig.Is_4xx(AAA)) return true;
            if (HH < 20)
            {
                var bbNibbleHigh = new[] { 4, 5 };
                var bbNibbleLow = new[] { 0, 1, 2, 3, 4 };
                if (bbNibbleHigh.Contains(BB >> 4) && bbNibbleLow.Contains(BB & 0xF))
                    return dscState.Skip(7).Take(2).All(x => x == false);
            }
            else
            {
                var bbNibbleHigh = new[] { 0, 1, 2, 3, 4, 5, 0xe };
                var bbNibbleLow = new[] { 0, 1, 2, 3, 4, 5, 6, 8, 0xa };
                if (bbNibbleHigh.Contains(BB >> 4) && bbNibbleLow.Contains(BB & 0xF))
                    return dscState.Skip(7).Take(2).All(x => x == false);
            }
            return true;
        }

        private void GetEnabledCT1_CT6_Default()
        {
            // Indexes 0 and 1 are 5 kHz and 80 Hz. Only a slower CT1/CT2 rate allows CT3 to CT6.
            var is5kHzOr80HzAndAngNo = mCtlDelay12Val.SelectedIndex > 1;
            var isCT1_CT4 = GetEnabledCT1_CT4();
            var isCT5_CT6 = GetEnabledCT5_CT6();

            mCtlCntInMclCfgPanel1.Enabled = isCT1_CT4;
            mCtlCntInMclCfgPanel2.Enabled = isCT1_CT4;
            mCtlCntInMclCfgPanel3.Enabled = isCT1_CT4 && is5kHzOr80HzAndAngNo;
            mCtlCntInMclCfgPanel4.Enabled = isCT1_CT4 && is5kHzOr80HzAndAngNo;
            mCtlCntInMclCfgPanel5.Enabled = isCT5_CT6 && is5kHzOr80HzAndAngNo;
            mCtlCntInMclCfgPanel6.Enabled = isCT5_CT6 && is5kHzOr80HzAndAngNo;

            CtIn1Button.Enabled = isCT1_CT4;
            CtIn2Button.Enabled = isCT1_CT4;
            CtIn3Button.Enabled = isCT1_CT4 && is5kHzOr80HzAndAngNo;
            CtIn4Button.Enabled = isCT1_CT4 && is5kHzOr80HzAndAngNo;
            CtIn5Button.Enabled = isCT5_CT6 && is5kHzOr80HzAndAngNo;
            CtIn6Button.Enabled = isCT5_CT6 && is5kHzOr80HzAndAngNo;

            // Builds the information text. The frequency line comes first, then at most one
            // discrete-input line, joined by "\n". With neither restriction the text is empty.
            string message = "";
            if (!is5kHzOr80HzAndAngNo)
            {
                message = "Для частот (5 кГц, 80 Гц) входы СТ3,СТ4,CT5,CT6 недоступны!";
            }
            if (!isCT1_CT4 && !isCT5_CT6)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Входы СТ1,СТ2,СТ3,СТ4,СТ5,СТ6 недоступны, т.к. включен один из входов D1,D2,D6,D7,D8,D9";
            }
            else if (!isCT1_CT4)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Входы СТ1,СТ2,СТ3,СТ4 недоступны, т.к. включен один из входов D1,D2,D6,D7";
            }
            else if (!isCT5_CT6)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Входы СТ5,СТ6 недоступны, т.к. включен один из входов D8,D9";
            }
            mCtlInformation.Text = message;

        }
        #endregion

        #region --------------------------------------------------- CT Button View --------------------------------
        /// <summary>
        /// A model without counting inputs hides every button, the CT1/CT2 rate block and the
        /// period block.
        /// </summary>
        private void CtInButtonView_Ct00()
        {
            GlobalParam.ChangeVisibleButtonIn(mCtInButtons, false);
            mCtlCommon12.Visible = false;
            mCtlPeriodCommon.Visible = false;
        }

        private void CtInButtonEnable_Ct00()
        {
            mCtlInformation.Text = "";
        }

        /// <summary>
        /// The rate caption is renamed for the single input. nameof gives "mCtlCntInMclCfgPanel1",
        /// which the Replace call turns into "CT1".
        /// </summary>
        private void CtInButtonView_Ct1()
        {
            GlobalParam.ChangeVisibleButtonIn(mCtInButtons, false);
            mCtInButtons[(int)CtInNum.In1].Visible = true;
            mCtlDelay12.Text = string.Format(delayNameFormat,
                nameof(mCtlCntInMclCfgPanel1).Replace("mCtlCntInMclCfgPanel", "CT"));
        }

        /// <summary>
        /// Only slot 5 (D6) is checked, and the CT1/CT2 rate does not affect this input.
        /// </summary>
        private void CtInButtonEnable_Ct1()
        {
            // D6
            var is5kHzOr80HzAndD6Off = dscState[5] == false;

            mCtlCntInMclCfgPanel1.Enabled = is5kHzOr80HzAndD6Off;
            CtIn1Button.Enabled = is5kHzOr80HzAndD6Off;
            mCtlInformation.Text = is5kHzOr80HzAndD6Off ? "" : $"Вход {nameof(mCtlCntInMclCfgPanel1).Replace("mCtlCntInMclCfgPanel", "СТ")} недоступен, т.к. включен вход D6";
        }

        private void CtInButtonView_Ct12()
        {
            GlobalParam.ChangeVisibleButtonIn(mCtInButtons, false);
            mCtInButtons[(int)CtInNum.In1].Visible = true;
            mCtInButtons[(int)CtInNum.In2].Visible = true;
        }

        private void CtInButtonEnable_Ct12()
        {
            mCtlCntInMclCfgPanel1.Enabled = true;
            CtIn1Button.Enabled = true;
            mCtlCntInMclCfgPanel2.Enabled = true;
            CtIn2Button.Enabled = true;
            mCtlInformation.Text = "";
        }

        /// <summary>
        /// Shows the first four buttons in the positions the designer gave them.
        /// </summary>
        private void CtInButtonView_Ct1234()
        {
            GlobalParam.ChangeVisibleButtonIn(mCtInButtons, false);
            mCtInButtons[(int)CtInNum.In1].Visible = true;
            mCtInButtons[(int)CtInNum.In2].Visible = true;
            mCtInButtons[(int)CtInNum.In3].Visible = true;
            mCtInButtons[(int)CtInNum.In4].Visible = true;
        }

        /// <summary>
        /// CT1 and CT2 depend only on the discrete inputs. CT3 and CT4 also need a rate other than
        /// 5 kHz or 80 Hz.
        /// </summary>
        private void CtInButtonEnable_Ct1234()
        {
            var is5kHzOr80HzAndAngNo = mCtlDelay12Val.SelectedIndex > 1;
            var isNotD7 = GetEnabledCT1_CT4();

            mCtlCntInMclCfgPanel1.Enabled = isNotD7;
            mCtlCntInMclCfgPanel2.Enabled = isNotD7;
            mCtlCntInMclCfgPanel3.Enabled = isNotD7 && is5kHzOr80HzAndAngNo;
            mCtlCntInMclCfgPanel4.Enabled = isNotD7 && is5kHzOr80HzAndAngNo;
            CtIn1Button.Enabled = isNotD7;
            CtIn2Button.Enabled = isNotD7;
            CtIn3Button.Enabled = isNotD7 && is5kHzOr80HzAndAngNo;
            CtIn4Button.Enabled = isNotD7 && is5kHzOr80HzAndAngNo;

            string message = "";
            if (!is5kHzOr80HzAndAngNo)
            {
                message = "Для частот (5 кГц, 80 Гц) входы CT3,CT4 недоступны!";
            }
            if (!isNotD7)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Входы СТ1,СТ2,СТ3,СТ4 недоступны, т.к. включен один из входов D1,D2,D6,D7";
            }

            mCtlInformation.Text = message;
        }

        /// <summary>
        /// The single CT3 button is moved into the CT1 position, and the CT1/CT2 rate block is
        /// hidden.
        /// </summary>
        private void CtInButtonView_Ct3()
        {
            GlobalParam.ChangeVisibleButtonIn(mCtInButtons, false);
            mCtInButtons[(int)CtInNum.In3].Visible = true;
            CtIn3Button.Left = CtIn1Button.Left;
            mCtlDelay34.Text = string.Format(delayNameFormat,
                nameof(mCtlCntInMclCfgPanel3).Replace("mCtlCntInMclCfgPanel", "CT"));
            mCtlCommon12.Visible = false;
        }

        /// <summary>
        /// Only slot 0 (D1) is checked.
        /// </summary>
        private void CtInButtonEnable_Ct3()
        {
            // D1
            var is5kHzOr80HzAndD1Off = dscState[0] == false;

            mCtlCntInMclCfgPanel3.Enabled = is5kHzOr80HzAndD1Off;
            CtIn3Button.Enabled = is5kHzOr80HzAndD1Off;
            mCtlInformation.Text = is5kHzOr80HzAndD1Off ? "" : $"Вход {nameof(mCtlCntInMclCfgPanel3).Replace("mCtlCntInMclCfgPanel", "СТ")} недоступен, т.к. включен вход  D1";
        }

        /// <summary>
        /// CT5 and CT6 take the screen positions of CT3 and CT4.
        /// </summary>
        private void CtInButtonView_Ct1256()
        {
            GlobalParam.ChangeVisibleButtonIn(mCtInButtons, false);
            mCtInButtons[(int)CtInNum.In1].Visible = true;
            mCtInButtons[(int)CtInNum.In2].Visible = true;
            mCtInButtons[(int)CtInNum.In5].Visible = true;
            mCtInButtons[(int)CtInNum.In6].Visible = true;
            CtIn5Button.Left = CtIn3Button.Left;
            CtIn6Button.Left = CtIn4Button.Left;
        }

        /// <summary>
        /// CT1 and CT2 need slots 5 and 6 off. CT5 and CT6 need slots 0, 1, 7 and 8 off and a rate
        /// slower than 80 Hz. The &amp; operator on two bools gives the same result as &amp;&amp;.
        /// </summary>
        private void CtInButtonEnable_Ct1256()
        {
            var is5kHzOr80HzAndAngNo = mCtlDelay12Val.SelectedIndex > 1;
            var isNotD6 = dscState.Skip(5).Take(2).All(x => x == false);
            var isNotD1 = dscState.Take(2).All(x => x == false) 
                && dscState.Skip(7).Take(2).All(x => x == false);

            mCtlCntInMclCfgPanel1.Enabled = isNotD6;
            mCtlCntInMclCfgPanel2.Enabled = isNotD6;

            mCtlCntInMclCfgPanel5.Enabled = isNotD1 & is5kHzOr80HzAndAngNo;
            mCtlCntInMclCfgPanel6.Enabled = isNotD1 & is5kHzOr80HzAndAngNo;

            CtIn1Button.Enabled = isNotD6;
            CtIn2Button.Enabled = isNotD6;
            CtIn5Button.Enabled = isNotD1 & is5kHzOr80HzAndAngNo;
            CtIn6Button.Enabled = isNotD1 & is5kHzOr80HzAndAngNo;

            string message = "";
            if (!is5kHzOr80HzAndAngNo)
            {
                message = "Для частот (5 кГц, 80 Гц) входы CT5,CT6 недоступны!";
            }
            if (!isNotD6 && !isNotD1)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Входы СТ1,СТ2,СТ5,СТ6 недоступны, т.к. включен один из входов D1,D2,D6,D7,D8,D9";
            }
            else
            if (!isNotD6)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Входы СТ1,СТ2 недоступны, т.к. включен один из входов D6,D7";
            }
            else
            if (!isNotD1)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Входы СТ5,СТ6 недоступны, т.к. включен один из входов D1,D2,D8,D9";
            }

            mCtlInformation.Text = message;
        }

        /// <summary>
        /// Starts from all buttons visible, hides CT1 and CT2, then packs the rest from the left
        /// with 6-pixel gaps. For example, CT4 at Left 100 with Width 50 puts CT5 at 156.
        /// </summary>
        private void CtInButtonView_Ct3456()
        {
            GlobalParam.ChangeVisibleButtonIn(mCtInButtons, true);
            mCtInButtons[(int)CtInNum.In1].Visible = false;
            mCtInButtons[(int)CtInNum.In2].Visible = false;
            CtIn3Button.Left = CtIn1Button.Left;
            CtIn4Button.Left = CtIn2Button.Left;
            CtIn5Button.Left = CtIn4Button.Left + CtIn4Button.Width + 6;
            CtIn6Button.Left = CtIn5Button.Left + CtIn5Button.Width + 6;
        }

        /// <summary>
        /// CT3/CT4 use the CT1–CT4 discrete check and CT5/CT6 the CT5–CT6 check, and all four also
        /// need a rate slower than 80 Hz.
        /// </summary>
        private void CtInButtonEnable_Ct3456()
        {
            var is5kHzOr80HzAndAngNo = mCtlDelay12Val.SelectedIndex > 1;
            var isNotD7 = GetEnabledCT1_CT4();
            var isNotD8 = GetEnabledCT5_CT6();

            mCtlCntInMclCfgPanel3.Enabled = isNotD7 && is5kHzOr80HzAndAngNo;
            mCtlCntInMclCfgPanel4.Enabled = isNotD7 && is5kHzOr80HzAndAngNo;
            mCtlCntInMclCfgPanel5.Enabled = isNotD8 && is5kHzOr80HzAndAngNo;
            mCtlCntInMclCfgPanel6.Enabled = isNotD8 && is5kHzOr80HzAndAngNo;

            CtIn3Button.Enabled = isNotD7 && is5kHzOr80HzAndAngNo;
            CtIn4Button.Enabled = isNotD7 && is5kHzOr80HzAndAngNo;
            CtIn5Button.Enabled = isNotD8 && is5kHzOr80HzAndAngNo;
            CtIn6Button.Enabled = isNotD8 && is5kHzOr80HzAndAngNo;

            string message = "";
            if (!is5kHzOr80HzAndAngNo)
            {
                message = "Для частот (5 кГц, 80 Гц) входы CT5,CT6 недоступны!";
            }
            if (!isNotD7 && !isNotD8)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Входы СТ3,СТ4,СТ5,СТ6 недоступны, т.к. включен один из входов D1,D2,D8,D9";
            }
            else
            if (!isNotD7)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Входы СТ3,СТ4 недоступны, т.к. включен один из входов D1,D2";
            }
            else
            if (!isNotD8)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Входы СТ5,СТ6 недоступны, т.к. включен один из входов D8,D9";
            }

            mCtlInformation.Text = message;
        }

        /// <summary>
        /// Shows CT2, CT3 and CT5 packed from the CT1 position with 6-pixel gaps.
        /// </summary>
        private void CtInButtonView_Ct235()
        {
            GlobalParam.ChangeVisibleButtonIn(mCtInButtons, true);
            mCtInButtons[(int)CtInNum.In1].Visible = false;
            mCtInButtons[(int)CtInNum.In4].Visible = false;
            mCtInButtons[(int)CtInNum.In6].Visible = false;
            CtIn2Button.Left = CtIn1Button.Left;
            CtIn3Button.Left = CtIn2Button.Left + CtIn2Button.Width + 6;
            CtIn5Button.Left = CtIn3Button.Left + CtIn3Button.Width + 6;
        }

        /// <summary>
        /// CT2 needs only the discrete check. CT3 and CT5 also need a rate slower than 80 Hz.
        /// </summary>
        private void CtInButtonEnable_Ct235()
        {
            var is5kHzOr80HzAndAngNo = mCtlDelay12Val.SelectedIndex > 1;
            var isNotD7 = GetEnabledCT1_CT4();
            var isNotD8 = GetEnabledCT5_CT6();

            mCtlCntInMclCfgPanel2.Enabled = isNotD7;
            mCtlCntInMclCfgPanel3.Enabled = isNotD7 && is5kHzOr80HzAndAngNo;
            mCtlCntInMclCfgPanel5.Enabled = isNotD8 && is5kHzOr80HzAndAngNo;

            CtIn2Button.Enabled = isNotD7;
            CtIn3Button.Enabled = isNotD7 && is5kHzOr80HzAndAngNo;
            CtIn5Button.Enabled = isNotD8 && is5kHzOr80HzAndAngNo;

            string message = "";
            if (!is5kHzOr80HzAndAngNo)
            {
                message = "Для частот (5 кГц, 80 Гц) входы CT3,CT5 недоступны!";
            }
            if (!isNotD7 && !isNotD8)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Входы СТ2,СТ3,СТ5 недоступны, т.к. включен один из входов D1,D7,D8";
            }
            else
            if (!isNotD7)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Входы СТ2,СТ3 недоступны, т.к. включен один из входов D1,D7";
            }
            else
            if (!isNotD8)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Вход СТ5 недоступен, т.к. включен вход D8";
            }

            mCtlInformation.Text = message;
        }

        /// <summary>
        /// Layout for 4xx models in the Ct2356 table: CT2, CT3, CT5 and CT6 packed from the left.
        /// </summary>
        private void CtInButtonView_Ct2356()
        {
            GlobalParam.ChangeVisibleButtonIn(mCtInButtons, true);
            mCtInButtons[(int)CtInNum.In1].Visible = false;
            mCtInButtons[(int)CtInNum.In4].Visible = false;
            CtIn2Button.Left = CtIn1Button.Left;
            CtIn3Button.Left = CtIn2Button.Left + CtIn2Button.Width + 6;
            CtIn5Button.Left = CtIn3Button.Left + CtIn3Button.Width + 6;
            CtIn6Button.Left = CtIn5Button.Left + CtIn5Button.Width + 6;
        }

        /// <summary>
        /// The 4xx rule checks individual slots rather than nibble patterns. CT2 conflicts with D7
        /// or OUT4, CT3 with D1 or OUT3, CT5 with D8 or OUT5, and CT6 with D9 or a nonzero
        /// angDelay. Each reason adds its own line, so D8 on together with 5 kHz selected gives two
        /// lines.
        /// </summary>
        private void CtInButtonEnable_Ct2356()
        {
            var isNotD1 = dscState[0] == false;
            var isNotD7 = dscState[6] == false;
            var isNotD8 = dscState[7] == false;
            var isNotD9 = dscState[8] == false;
            var isNotOut3 = dscState[13] == false;
            var isNotOut4 = dscState[12] == false;
            var isNotOut5 = dscState[11] == false;

            // Any nonzero angDelay makes isAngNo true, and that disables CT6.
            var isAngNo = angDelay != 0;
            var is5kHzOr80Hz = mCtlDelay12Val.SelectedIndex > 1;

            var is462 = !isNotD7 || !isNotOut4;
            var is463 = !isNotD1 || !isNotOut3;
            var is465 = !isNotD8 || !isNotOut5;
            var is466 = !isNotD9;

            mCtlCntInMclCfgPanel2.Enabled = !is462;
            mCtlCntInMclCfgPanel3.Enabled = !is463 && is5kHzOr80Hz;
            mCtlCntInMclCfgPanel5.Enabled = !is465 && is5kHzOr80Hz;
            mCtlCntInMclCfgPanel6.Enabled = !is466 && is5kHzOr80Hz && !isAngNo;

            CtIn2Button.Enabled = !is462;
            CtIn3Button.Enabled = !is463 && is5kHzOr80Hz;
            CtIn5Button.Enabled = !is465 && is5kHzOr80Hz;
            CtIn6Button.Enabled = !is466 && is5kHzOr80Hz && !isAngNo;

            string message = "";
            if (!is5kHzOr80Hz)
            {
                message = "Для частот (5 кГц, 80 Гц) входы CT3,CT5,CT6 недоступны!";
            }
            if (is462)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Вход СТ2 недоступен, т.к. включен один из входов D7,OUT4";
            }
            if (is463)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Вход СТ3 недоступен, т.к. включен один из входов D1,OUT3";
            }
            if (is465)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Вход СТ5 недоступен, т.к. включен один из входов D8,OUT5";
            }
            if (is466)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Вход СТ6 недоступен, т.к. включен вход D9";
            }
            if (isAngNo)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Вход СТ6 недоступен, т.к. источник постоянно ВКЛ";
            }
            
            mCtlInformation.Text = message;
        }

        private void CtInButtonView_Ct256()
        {
            GlobalParam.ChangeVisibleButtonIn(mCtInButtons, true);
            mCtInButtons[(int)CtInNum.In1].Visible = false;
            mCtInButtons[(int)CtInNum.In3].Visible = false;
            mCtInButtons[(int)CtInNum.In4].Visible = false;
            CtIn2Button.Left = CtIn1Button.Left;
            CtIn5Button.Left = CtIn2Button.Left + CtIn2Button.Width + 6;
            CtIn6Button.Left = CtIn5Button.Left + CtIn5Button.Width + 6;
        }

        /// <summary>
        /// The same rules as Ct2356 without CT3, so slot 0 (D1) and slot 13 (OUT3) play no part
        /// here.
        /// </summary>
        private void CtInButtonEnable_Ct256()
        {
            var isNotD7 = dscState[6] == false;
            var isNotD8 = dscState[7] == false;
            var isNotD9 = dscState[8] == false;
            
            var isNotOut4 = dscState[12] == false;
            var isNotOut5 = dscState[11] == false;

            var isAngNo = angDelay != 0;
            var is5kHzOr80Hz = mCtlDelay12Val.SelectedIndex > 1;

            var is462 = !isNotD7 || !isNotOut4;
            var is465 = !isNotD8 || !isNotOut5;
            var is466 = !isNotD9;

            mCtlCntInMclCfgPanel2.Enabled = !is462;
            mCtlCntInMclCfgPanel5.Enabled = !is465 && is5kHzOr80Hz;
            mCtlCntInMclCfgPanel6.Enabled = !is466 && is5kHzOr80Hz && !isAngNo;

            CtIn2Button.Enabled = !is462;
            CtIn5Button.Enabled = !is465 && is5kHzOr80Hz;
            CtIn6Button.Enabled = !is466 && is5kHzOr80Hz && !isAngNo;

            string message = "";
            if (!is5kHzOr80Hz)
            {
                message = "Для частот (5 кГц, 80 Гц) входы CT5,CT6 недоступны!";
            }
            if (is462)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Вход СТ2 недоступен, т.к. включен один из входов D7,OUT4";
            }
            if (is465)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Вход СТ5 недоступен, т.к. включен один из входов D8,OUT5";
            }
            if (is466)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Вход СТ6 недоступен, т.к. включен вход D9";
            }
            if (isAngNo)
            {
                message = $"{(message.Length > 0 ? message + "\n" : "")}Вход СТ6 недоступен, т.к. источник постоянно ВКЛ";
            }

            mCtlInformation.Text = message;
        }

        /// <summary>
        /// Every button is visible, and enabling is decided by GetEnabledCT1_CT6_Default.
        /// </summary>
        private void CtInButtonView_Ct_Default()
        {
            GlobalParam.ChangeVisibleButtonIn(mCtInButtons, true);
        }

        /// <summary>
        /// Fills the controls for template mode. Values from the config come first, then values
        /// stored in the template overwrite them, and then the captions are recolored. Because
        /// inited is still false, none of this is recorded as a change.
        /// </summary>
        public void TemplateFillUI(RgConfig rgCfg)
        {
            TemplateFillTimeModel(rgCfg);

            mCtlPeriodVal.Text = (CntPeriodDict.GetValue(rgCfg.cntPeriod));

            mCtlDelay12Val.SelectedIndex = (rgCfg.cntDelay[0].value >= 0 && rgCfg.cntDelay[0].value <= 8) ? rgCfg.cntDelay[0].value : 3;
            mCtlDelay34Val.SelectedIndex = (rgCfg.cntDelay[1].value >= 2 && rgCfg.cntDelay[1].value <= 8) ? rgCfg.cntDelay[1].value - 2 : 1;
            mCtlDelay56Val.SelectedIndex = 0;

            CtInButtonView_Template();

            foreach (ButtonIn buttonIn in mCtInButtons)
                buttonIn.Obj.Visible = buttonIn.Visible;

            GetValueCfgTemplateParams();
            RefreshTemplateUI();
        }
        /// <summary>
        /// Hides the input buttons, the information label and every channel panel. It then stacks
        /// the period block, the CT1/CT2 rate block and the CT3/CT4 rate block downward from the
        /// button row.
        /// </summary>
        private void CtInButtonView_Template()
        {
            GlobalParam.ChangeVisibleButtonIn(mCtInButtons, false);
            mCtlInformation.Visible = false;

            //Изменение положения блоков настройки
            mCtlCommon12.Enabled = true;
            mCtlPeriodCommon.Top = CtIn1Button.Top;
            mCtlCommon12.Top = mCtlPeriodCommon.Top + mCtlPeriodCommon.Height;
            mCtlCommon12.Visible = mCtlCommon34.Visible = true;
            mCtlCommon34.Top = mCtlCommon12.Top + mCtlCommon12.Height;

            for (int i = 0; i < mCntChPanels.Length; i++)
            {
                mCntChPanels[i].Visible = false;
            }
        }
        #endregion
        #endregion

        #region Проверка и запись аргументов в exportConfig и rgCfg
        /// <summary>
        /// Writes the controls into rgCfg. Template mode writes only the shared settings, while
        /// device mode also writes the channels.
        /// </summary>
        public bool VerifyAndSet(ref RgConfig rgCfg, int ss, bool isSaving)
        {
            return !cfgTemplateParams.IsRemoteCfgTemplate
                ? RgVerifyAndSet(ref rgCfg, ss)
                : TemplateVerifyAndSet(ref rgCfg, ss);
        }

        /// <summary>
        /// Virtual devices are left unchanged. The rest is written in the encoding used everywhere
        /// in this class: period in minutes, CT1/CT2 code equal to the index, CT3/CT4 code equal to
        /// index + 2, CT5/CT6 code equal to index + 5.
        /// </summary>
        private bool RgVerifyAndSet(ref RgConfig rgCfg, int ss)
        {
            //Существующие регистраторы
            if (RgConfig.IsVirtual(AAA, BB)) return true;

            rgCfg.cntPeriod = (ushort)CntPeriodDict.GetKey(mCtlPeriodVal.Text);
            rgCfg.cntDelay[0].value = (byte)mCtlDelay12Val.SelectedIndex;
            rgCfg.cntDelay[1].value = (byte)(mCtlDelay34Val.SelectedIndex + 2);
            rgCfg.cntDelay[2].value = (byte)(mCtlDelay56Val.SelectedIndex + 5);

            try
            {
                for (int i = 0; i < mCntChPanels.Length; i++)
                {
                    // Only channel slots that already exist in rgCfg are replaced.
                    if (rgCfg.cnt[i] != null)
                    {
                        rgCfg.cnt[i] = mCntChPanels[i].GetValue();
                        // CT3 to CT6 (i > 1) are forced off when the CT1/CT2 code is below 2,
                        // which means 5 kHz or 80 Hz. This matches the enabling rule in the UI.
                        if (i > 1 && rgCfg.cntDelay[0].value < 2) rgCfg.cnt[i].enabled = false;
                    }
                }
            }
            catch (FormatException e)
            {
                // A failing panel aborts the loop. The shared values, and any channels before the
                // failing one, have already been written into rgCfg.
                mValidatingError = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// In template mode only the period and the three rate codes are written. Channel settings
        /// are left as they are.
        /// </summary>
        private bool TemplateVerifyAndSet(ref RgConfig rgCfg, int ss)
        {
            rgCfg.cntPeriod = (ushort)CntPeriodDict.GetKey(mCtlPeriodVal.Text);
            rgCfg.cntDelay[0].value = (byte)mCtlDelay12Val.SelectedIndex;
            rgCfg.cntDelay[1].value = (byte)(mCtlDelay34Val.SelectedIndex + 2);
            rgCfg.cntDelay[2].value = (byte)(mCtlDelay56Val.SelectedIndex + 5);

            return true;
        }
        #endregion

        #region Обработчики событий контроллов

        /// <summary>
        /// In template mode after FillUI, marks the CT1/CT2 rate as Set when it differs from
        /// defRgCfg and Remove when it matches again. Otherwise, once an input has been selected, a
        /// rate index of 0 or 1 turns CT3 to CT6 off before enabling is recomputed.
        /// </summary>
        private void mCtlDelay12Val_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
            {
                if (!(defRgCfg.cntDelay[0].value == (byte)mCtlDelay12Val.SelectedIndex))
                {
                    ChangeStateCfgTemplateParams(
                        mCtlDelay12,
                        RemoteCfgTemplateParams.TypeChangeState.Set
                        );
                }
                else
                {
                    ChangeStateCfgTemplateParams(
                        mCtlDelay12,
                        RemoteCfgTemplateParams.TypeChangeState.Remove
                        );
                }
            }
            else
            {
                if (mCntSetIdx < 0) return;
                if (mCtlDelay12Val.SelectedIndex < 2)
                    for (int i = 2; i < mCntChPanels.Length; i++)
                    {
                        mCntChPanels[i].OnOffChanged(false);
                    }
                CtInButtonEnable();
            }
        }

        /// <summary>
        /// Decodes a connector number into a type (high nibble) and a panel index (low nibble).
        /// Only type 1 is handled; for example, 19 gives type 1 and index 3, which is CT4.
        /// </summary>
        public void UpdateChannelName(int connector, string channelName)
        {
            int channelType = connector >> 4;
            int index = connector & 0xF;
            switch (channelType)
            {
                case 1:
                    mCntChPanels[index].UpdateChannelName(connector, channelName);
                    break;
            }
        }

        private void ChannelNameChangedInternal(int connector, string channelName)
        {
            ChannelNameChanged?.Invoke(connector, channelName);
        }

        /// <summary>
        /// Refreshes the button caption when a panel switches its channel on or off.
        /// </summary>
        private void ChannelOnOffChangedInternal(int connector, bool enabled)
        {
            RefreshCtButton(connector, enabled);
        }

        #region CntInButton
        /// <summary>
        /// Selects the clicked input's index, highlights its button and shows its panel and rate
        /// block.
        /// </summary>
        private void CtInButton_Click(object sender, EventArgs e)
        {
            if (sender == CtIn1Button) mCntSetIdx = (int)CtInNum.In1;
            if (sender == CtIn2Button) mCntSetIdx = (int)CtInNum.In2;
            if (sender == CtIn3Button) mCntSetIdx = (int)CtInNum.In3;
            if (sender == CtIn4Button) mCntSetIdx = (int)CtInNum.In4;
            if (sender == CtIn5Button) mCntSetIdx = (int)CtInNum.In5;
            if (sender == CtIn6Button) mCntSetIdx = (int)CtInNum.In6;

            FactoryStylized.SelectedButtons(mCtInButtons, sender);
            CtInPanelView();
        }
        #endregion

        /// <summary>
        /// The baseline is compared with code index + 2. The cast applies before the addition, so
        /// index 1 gives 3.
        /// </summary>
        private void mCtlDelay34Val_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
            {
                if (!(defRgCfg.cntDelay[1].value == (byte)mCtlDelay34Val.SelectedIndex + 2))
                {
                    ChangeStateCfgTemplateParams(
                        mCtlDelay34,
                        RemoteCfgTemplateParams.TypeChangeState.Set
                        );
                }
                else
                {
                    ChangeStateCfgTemplateParams(
                        mCtlDelay34,
                        RemoteCfgTemplateParams.TypeChangeState.Remove
                        );
                }
            }
        }

        /// <summary>
        /// The CT5/CT6 code is index + 5, so the only entry gives 5.
        /// </summary>
        private void mCtlDelay56Val_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
            {
                if (!(defRgCfg.cntDelay[2].value == (byte)mCtlDelay56Val.SelectedIndex + 5))
                {
                    ChangeStateCfgTemplateParams(
                        mCtlDelay56,
                        RemoteCfgTemplateParams.TypeChangeState.Set
                        );
                }
                else
                {
                    ChangeStateCfgTemplateParams(
                        mCtlDelay56,
                        RemoteCfgTemplateParams.TypeChangeState.Remove
                        );
                }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            var text =
"Настройка опроса импульсных расходомеров воды, газа и т.п., \r\nподключенным к импульсным/счётным входам устройства PRIROTEC.";

            FormMessageBox.Show(text, "Справка");
        }

        /// <summary>
        /// Compares periods in minutes, converting the shown label back through CntPeriodDict.
        /// </summary>
        private void mCtlPeriodVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cfgTemplateParams?.IsRemoteCfgTemplate == true && inited)
            {
                if (!(defRgCfg.cntPeriod == (ushort)CntPeriodDict.GetKey(mCtlPeriodVal.Text)))
                {
                    ChangeStateCfgTemplateParams(
                        mCtlPeriod,
                        RemoteCfgTemplateParams.TypeChangeState.Set
                        );
                }
                else
                {
                    ChangeStateCfgTemplateParams(
                        mCtlPeriod,
                        RemoteCfgTemplateParams.TypeChangeState.Remove
                        );
                }
            }
        }
        #endregion

        #region Обновление стилей элементов формы
        /// <summary>
        /// Attaches the shared FactoryStylized behaviour to the buttons and combo boxes; the
        /// constructor calls it once.
        /// </summary>
        public void SetStyle()
        {
            FactoryStylized.ControlEvent(CtIn1Button);
            FactoryStylized.ControlEvent(CtIn2Button);
            FactoryStylized.ControlEvent(CtIn3Button);
            FactoryStylized.ControlEvent(CtIn4Button);
            FactoryStylized.ControlEvent(CtIn5Button);
            FactoryStylized.ControlEvent(CtIn6Button);
            FactoryStylized.ControlEvent(mCtlPeriodVal);
            FactoryStylized.ControlEvent(mCtlDelay12Val);
            FactoryStylized.ControlEvent(mCtlDelay34Val);
            FactoryStylized.ControlEvent(mCtlDelay56Val);
        }
        #endregion

        #region Enums
        /// <summary>
        /// Positions 0 to 5, used to index mCtInButtons and mCntChPanels.
        /// </summary>
        enum CtInNum
        {
            In1,
            In2,
            In3,
            In4,
            In5,
            In6
        }
        #endregion

        /// <summary>
        /// Stores the version; it takes effect when RgFillUI next passes it to the panels.
        /// </summary>
        public void UpdateCfgVersion(int newVersion)
        {
            CfgVersion = newVersion;
        }

        /// <summary>
        /// On 4Dx models, any positive source delay switches CT6 off straight away through its
        /// panel.
        /// </summary>
        public void UpdateAngDelay(int _angDelay)
        {
            angDelay = _angDelay;
            var is4Dx = RgConfig.Is_4Dx(AAA);
            if (is4Dx && angDelay > 0)
            {
                mCntChPanels[(int) CtInNum.In6].OnOffChanged(false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout: sizes and texts come from the resource file through ApplyResources.
        /// Panel 1's Connector of 0 set here is replaced with 16 by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CntSettings));
            mCtlPeriod = new Label();
            mCtlPeriodCommon = new Panel();
            mCtlPeriodVal = new Custom_UC.ColorComboBox();
            mCtlInformation = new Label();
            mCtlCommon34 = new Panel();
            mCtlDelay34Val = new Custom_UC.ColorComboBox();
            mCtlDelay34 = new Label();
            mCtlCommon56 = new Panel();
            mCtlDelay56Val = new Custom_UC.ColorComboBox();
            mCtlDelay56 = new Label();
            mCtlToolTip = new ToolTip(components);
            mCtlCommon12 = new Panel();
            mCtlDelay12Val = new Custom_UC.ColorComboBox();
            mCtlDelay12 = new Label();
            CtIn1Button = new Button();
            CtIn2Button = new Button();
            CtIn3Button = new Button();
            CtIn4Button = new Button();
            CtIn5Button = new Button();
            CtIn6Button = new Button();
            mCtlCntInMclCfgPanel1 = new CntInMclCfgPanel();
            btnHelp = new Button();
            labelTabName = new Label();
            mCtlPeriodCommon.SuspendLayout();
            mCtlCommon34.SuspendLayout();
            mCtlCommon56.SuspendLayout();
            mCtlCommon12.SuspendLayout();
            SuspendLayout();
            // 
            // mCtlPeriod
            // 
            resources.ApplyResources(mCtlPeriod, "mCtlPeriod");
            mCtlPeriod.Name = "mCtlPeriod";
            // 
            // mCtlPeriodCommon
            // 
            resources.ApplyResources(mCtlPeriodCommon, "mCtlPeriodCommon");
            mCtlPeriodCommon.Controls.Add(mCtlPeriodVal);
            mCtlPeriodCommon.Controls.Add(mCtlPeriod);
            mCtlPeriodCommon.Name = "mCtlPeriodCommon";
            // 
            // mCtlPeriodVal
            // 
            ((ComboBox)mCtlPeriodVal).DrawMode = DrawMode.OwnerDrawFixed;
            mCtlPeriodVal.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(mCtlPeriodVal, "mCtlPeriodVal");
            mCtlPeriodVal.FormattingEnabled = true;
            mCtlPeriodVal.HighlightBackColor = Color.LightBlue;
            mCtlPeriodVal.HighlightFontColor = Color.Black;
            mCtlPeriodVal.Name = "mCtlPeriodVal";
            mCtlPeriodVal.SelectedIndexChanged += mCtlPeriodVal_SelectedIndexChanged;
            // 
            // mCtlInformation
            // 
            resources.ApplyResources(mCtlInformation, "mCtlInformation");
            mCtlInformation.ForeColor = Color.Red;
            mCtlInformation.Name = "mCtlInformation";
            // 
            // mCtlCommon34
            // 
            mCtlCommon34.Controls.Add(mCtlDelay34Val);
            mCtlCommon34.Controls.Add(mCtlDelay34);
            resources.ApplyResources(mCtlCommon34, "mCtlCommon34");
            mCtlCommon34.Name = "mCtlCommon34";
            // 
            // mCtlDelay34Val
            // 
            resources.ApplyResources(mCtlDelay34Val, "mCtlDelay34Val");
            ((ComboBox)mCtlDelay34Val).DrawMode = DrawMode.OwnerDrawFixed;
            mCtlDelay34Val.DropDownStyle = ComboBoxStyle.DropDownList;
            mCtlDelay34Val.FormattingEnabled = true;
            mCtlDelay34Val.HighlightBackColor = Color.LightBlue;
            mCtlDelay34Val.HighlightFontColor = Color.Black;
            mCtlDelay34Val.Name = "mCtlDelay34Val";
            mCtlDelay34Val.SelectedIndexChanged += mCtlDelay34Val_SelectedIndexChanged;
            // 
            // mCtlDelay34
            // 
            resources.ApplyResources(mCtlDelay34, "mCtlDelay34");
            mCtlDelay34.Name = "mCtlDelay34";
            // 
            // mCtlCommon56
            // 
            mCtlCommon56.Controls.Add(mCtlDelay56Val);
            mCtlCommon56.Controls.Add(mCtlDelay56);
            resources.ApplyResources(mCtlCommon56, "mCtlCommon56");
            mCtlCommon56.Name = "mCtlCommon56";
            // 
            // mCtlDelay56Val
            // 
            resources.ApplyResources(mCtlDelay56Val, "mCtlDelay56Val");
            ((ComboBox)mCtlDelay56Val).DrawMode = DrawMode.OwnerDrawFixed;
            mCtlDelay56Val.DropDownStyle = ComboBoxStyle.DropDownList;
            mCtlDelay56Val.FormattingEnabled = true;
            mCtlDelay56Val.HighlightBackColor = Color.LightBlue;
            mCtlDelay56Val.HighlightFontColor = Color.Black;
            mCtlDelay56Val.Name = "mCtlDelay56Val";
            mCtlDelay56Val.SelectedIndexChanged += mCtlDelay56Val_SelectedIndexChanged;
            // 
            // mCtlDelay56
            // 
            resources.ApplyResources(mCtlDelay56, "mCtlDelay56");
            mCtlDelay56.Name = "mCtlDelay56";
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
            // mCtlCommon12
            // 
            resources.ApplyResources(mCtlCommon12, "mCtlCommon12");
            mCtlCommon12.Controls.Add(mCtlDelay12Val);
            mCtlCommon12.Controls.Add(mCtlDelay12);
            mCtlCommon12.Name = "mCtlCommon12";
            // 
            // mCtlDelay12Val
            // 
            ((ComboBox)mCtlDelay12Val).DrawMode = DrawMode.OwnerDrawFixed;
            mCtlDelay12Val.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(mCtlDelay12Val, "mCtlDelay12Val");
            mCtlDelay12Val.FormattingEnabled = true;
            mCtlDelay12Val.HighlightBackColor = Color.LightBlue;
            mCtlDelay12Val.HighlightFontColor = Color.Black;
            mCtlDelay12Val.Name = "mCtlDelay12Val";
            mCtlDelay12Val.SelectedIndexChanged += mCtlDelay12Val_SelectedIndexChanged;
            // 
            // mCtlDelay12
            // 
            resources.ApplyResources(mCtlDelay12, "mCtlDelay12");
            mCtlDelay12.Name = "mCtlDelay12";
            // 
            // CtIn1Button
            // 
            CtIn1Button.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(CtIn1Button, "CtIn1Button");
            CtIn1Button.Name = "CtIn1Button";
            CtIn1Button.Tag = "";
            CtIn1Button.UseVisualStyleBackColor = false;
            CtIn1Button.Click += CtInButton_Click;
            // 
            // CtIn2Button
            // 
            CtIn2Button.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(CtIn2Button, "CtIn2Button");
            CtIn2Button.Name = "CtIn2Button";
            CtIn2Button.Tag = "";
            CtIn2Button.UseVisualStyleBackColor = false;
            CtIn2Button.Click += CtInButton_Click;
            // 
            // CtIn3Button
            // 
            CtIn3Button.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(CtIn3Button, "CtIn3Button");
            CtIn3Button.Name = "CtIn3Button";
            CtIn3Button.Tag = "";
            CtIn3Button.UseVisualStyleBackColor = false;
            CtIn3Button.Click += CtInButton_Click;
            // 
            // CtIn4Button
            // 
            CtIn4Button.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(CtIn4Button, "CtIn4Button");
            CtIn4Button.Name = "CtIn4Button";
            CtIn4Button.Tag = "";
            CtIn4Button.UseVisualStyleBackColor = false;
            CtIn4Button.Click += CtInButton_Click;
            // 
            // CtIn5Button
            // 
            CtIn5Button.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(CtIn5Button, "CtIn5Button");
            CtIn5Button.Name = "CtIn5Button";
            CtIn5Button.Tag = "";
            CtIn5Button.UseVisualStyleBackColor = false;
            CtIn5Button.Click += CtInButton_Click;
            // 
            // CtIn6Button
            // 
            CtIn6Button.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(CtIn6Button, "CtIn6Button");
            CtIn6Button.Name = "CtIn6Button";
            CtIn6Button.Tag = "";
            CtIn6Button.UseVisualStyleBackColor = false;
            CtIn6Button.Click += CtInButton_Click;
            // 
            // mCtlCntInMclCfgPanel1
            // 
            mCtlCntInMclCfgPanel1.ChannelName = "CT1";
            mCtlCntInMclCfgPanel1.Connector = 0;
            resources.ApplyResources(mCtlCntInMclCfgPanel1, "mCtlCntInMclCfgPanel1");
            mCtlCntInMclCfgPanel1.Name = "mCtlCntInMclCfgPanel1";
            // 
            // btnHelp
            // 
            resources.ApplyResources(btnHelp, "btnHelp");
            btnHelp.Name = "btnHelp";
            btnHelp.UseVisualStyleBackColor = true;
            btnHelp.Click += btnHelp_Click;
            // 
            // labelTabName
            // 
            resources.ApplyResources(labelTabName, "labelTabName");
            labelTabName.FlatStyle = FlatStyle.Flat;
            labelTabName.Name = "labelTabName";
            // 
            // CntSettings
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(btnHelp);
            Controls.Add(labelTabName);
            Controls.Add(CtIn6Button);
            Controls.Add(CtIn5Button);
            Controls.Add(CtIn4Button);
            Controls.Add(CtIn3Button);
            Controls.Add(CtIn2Button);
            Controls.Add(CtIn1Button);
            Controls.Add(mCtlCommon12);
            Controls.Add(mCtlCommon56);
            Controls.Add(mCtlCommon34);
            Controls.Add(mCtlInformation);
            Controls.Add(mCtlPeriodCommon);
            Controls.Add(mCtlCntInMclCfgPanel1);
            resources.ApplyResources(this, "$this");
            Name = "CntSettings";
            mCtlPeriodCommon.ResumeLayout(false);
            mCtlPeriodCommon.PerformLayout();
            mCtlCommon34.ResumeLayout(false);
            mCtlCommon34.PerformLayout();
            mCtlCommon56.ResumeLayout(false);
            mCtlCommon56.PerformLayout();
            mCtlCommon12.ResumeLayout(false);
            mCtlCommon12.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
