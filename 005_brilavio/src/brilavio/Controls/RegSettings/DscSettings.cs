/*
 * Drives a settings page for the discrete inputs D1, D2 and D6 to D11 and the outputs OUT1 to
 * OUT5. It uses a row of thirteen selector buttons, one configuration panel per channel stacked on
 * the same spot, and a bottom label that explains why channels are unavailable. Preload must run
 * before FillUI, because FillUI reads the template parameters it stores. In template mode FillUI
 * hides everything; otherwise it loads every panel from RgConfig, picks a button layout from AAA,
 * BB and HH, and disables channels that clash with enabled counters. A button click stores its
 * index in mDscSetIdx and shows the matching panel. VerifyAndSet copies panel values back into
 * RgConfig, and on/off events from panels update dscState and, in the three combined-key layouts,
 * re-run the exclusion rules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace brilavio.Controls.RegSettings
{
    public partial class DscSettings : UserControl, VerifyConfigInterface, ChannelConfigInterface, CfgVersionInterface, AngUpdateInterface
    {
        /// <summary>
        /// Stored by Preload; FillUI and VerifyAndSet read IsRemoteCfgTemplate on it without a null
        /// check, so Preload has to come first, while UpdateCfgVersion tolerates a null value
        /// through the null-conditional operator.
        /// </summary>
        private RemoteCfgTemplateParams cfgTemplateParams;
        /// <summary>
        /// Passed to every input and output panel in SetValue and to the input panels in
        /// SetControlVisible; UpdateCfgVersion replaces it.
        /// </summary>
        private int CfgVersion = 0;
        /// <summary>
        /// Becomes true only at the end of FillUI, so UpdateCfgVersion can tell whether the panels
        /// already hold loaded values and skip refreshing them before that.
        /// </summary>
        private bool inited = false;

        /// <summary>
        /// Together with BB and HH, this value feeds every layout selector and availability check
        /// below and is forwarded unchanged to each channel panel.
        /// </summary>
        public ushort AAA { private get; set; }

        /// <summary>
        /// Read as two four-bit halves (BB &gt;&gt; 4 and BB &amp; 0xF) in the GetEnabled checks
        /// and as a whole byte in the get_arrBB lookups; the constructor sets it to 0xff until a
        /// caller assigns it.
        /// </summary>
        public byte BB { private get; set; }

        public byte HH { private get; set; }

        /// <summary>
        /// Captured in FillUI from the registrator and forwarded to each panel's SetValue and
        /// SetControlVisible.
        /// </summary>
        private bool TemplateItem { get; set; }

        /// <summary>
        /// Set in FillUI to true when the registrator says so or when the database connection mode
        /// is off; forwarded to the panels like TemplateItem.
        /// </summary>
        private bool FromFileItem { get; set; }

        /// <summary>
        /// The panel for D1 comes from the designer as dscInMclCfgPanel1; these hold the remaining
        /// inputs and are created in the constructor.
        /// </summary>
        private readonly DscInMclCfgPanel dscInMclCfgPanel2;
        private readonly DscInMclCfgPanel dscInMclCfgPanel6;
        private readonly DscInMclCfgPanel dscInMclCfgPanel7;
        private readonly DscInMclCfgPanel dscInMclCfgPanel8;
        private readonly DscInMclCfgPanel dscInMclCfgPanel9;
        private readonly DscInMclCfgPanel dscInMclCfgPanel10;
        private readonly DscInMclCfgPanel dscInMclCfgPanel11;

        /// <summary>
        /// Output panels for OUT1 to OUT5, created and added to Controls in the constructor.
        /// </summary>
        private readonly DscOutMclCfgPanel dscOutMclCfgPanel1;
        private readonly DscOutMclCfgPanel dscOutMclCfgPanel2;
        private readonly DscOutMclCfgPanel dscOutMclCfgPanel3;
        private readonly DscOutMclCfgPanel dscOutMclCfgPanel4;
        private readonly DscOutMclCfgPanel dscOutMclCfgPanel5;

        /// <summary>
        /// Input panels in the order D1, D2, D6 to D11; position i here equals button index i and
        /// is the position passed to GlobalParam.DscMapIndex when reading or writing rgCfg.dsc.
        /// </summary>
        private readonly DscInMclCfgPanel[] mDscInChPanels;
        /// <summary>
        /// Output panels OUT1 to OUT5; a button index of 8 to 12 maps to position index minus 8
        /// here.
        /// </summary>
        private readonly DscOutMclCfgPanel[] mDscOutChPanels;
        /// <summary>
        /// Wrappers around the thirteen buttons whose Visible flags the layout methods set first;
        /// RgFillUI and TemplateFillUI then copy those flags onto the real buttons. The list order
        /// must match DscInNum.
        /// </summary>
        private readonly List<ButtonIn> mDscInOutButtons;

        /// <summary>
        /// Taken from rgCfg.angDelay in RgFillUI or from UpdateAngDelay; a nonzero value makes D9
        /// unavailable in the Dsc1789Out345 and Dsc789Out345 layouts.
        /// </summary>
        private int angDelay;

        /// <summary>
        /// Index of the selected button and panel, -1 before any selection; values of 8 and above
        /// address output panels.
        /// </summary>
        private int mDscSetIdx = -1;
        /// <summary>
        /// On/off state per connector, stored at connector minus 0x20, so the 16 slots cover
        /// connectors 0x20 to 0x2F; for example OUT4 at 0x2C lands in slot 12. Only
        /// RefreshDscButton writes it.
        /// </summary>
        private bool[] dscState = new bool[16];
        /// <summary>
        /// Counter on/off states copied from rgCfg.cnt in RgFillUI; slot n goes with counter n+1 in
        /// the messages (slot 2 with CT3). With six slots, rgCfg.cnt must not have more than six
        /// entries.
        /// </summary>
        private bool[] ctState = new bool[6];
        /// <summary>
        /// Raised with the connector and the new name whenever any channel panel reports a rename.
        /// </summary>
        public event Action<int, string> ChannelNameChanged;

        /// <summary>
        /// Holds the FormatException message when RgVerifyAndSet fails.
        /// </summary>
        public string ValidatingError { get; set; }

        #region Константы выходов/входов D1-11, OUT1-5
        /// <summary>
        /// Positions in mDscInOutButtons; there are no D3 to D5 entries, so In6 is 2, In11 is 7 and
        /// Out1 is 8, the same numbering DscInOutPanelView uses.
        /// </summary>
        private enum DscInNum
        {
            In1 = 0,
            In2,
            In6,
            In7,
            In8,
            In9,
            In10,
            In11,
            Out1,
            Out2,
            Out3,
            Out4,
            Out5,
        };
        #endregion

        /// <summary>
        /// Builds the button list, then creates the extra panels, assigns each panel its connector
        /// and name, and subscribes to their events before any FillUI call can fire them.
        /// </summary>
        public DscSettings()
        {
            InitializeComponent();

            #region Настройка кнопок выборап входов/выходов D1-11, OUT1-5
            {

                // The order of this list fixes every button index used by DscInNum,
                // DscInButton_Click and DscInOutPanelView.
                mDscInOutButtons = new List<ButtonIn>{
                        new ButtonIn() {Obj = DscIn1Button},
                        new ButtonIn() {Obj = DscIn2Button},
                        new ButtonIn() {Obj = DscIn6Button},
                        new ButtonIn() {Obj = DscIn7Button},
                        new ButtonIn() {Obj = DscIn8Button},
                        new ButtonIn() {Obj = DscIn9Button},
                        new ButtonIn() {Obj = DscIn10Button},
                        new ButtonIn() {Obj = DscIn11Button},
                        new ButtonIn() {Obj = DscOut1Button},
                        new ButtonIn() {Obj = DscOut2Button},
                        new ButtonIn() {Obj = DscOut3Button},
                        new ButtonIn() {Obj = DscOut4Button},
                        new ButtonIn() {Obj = DscOut5Button}
                    };

                // Applies the application font to all thirteen buttons and then to the page title
                // label.
                Settings.UpdateControlsFont(mDscInOutButtons.Select(x => x.Obj).ToArray());

                Settings.UpdateControlsFont(labelTabName);

                #endregion

                // Runs after the list exists; it hooks the style events of the same thirteen
                // buttons.
                SetStyle();
            }

            #region Каналы входов D1-D11
            dscInMclCfgPanel2 = new DscInMclCfgPanel();
            dscInMclCfgPanel6 = new DscInMclCfgPanel();
            dscInMclCfgPanel7 = new DscInMclCfgPanel();
            dscInMclCfgPanel8 = new DscInMclCfgPanel();
            dscInMclCfgPanel9 = new DscInMclCfgPanel();
            dscInMclCfgPanel10 = new DscInMclCfgPanel();
            dscInMclCfgPanel11 = new DscInMclCfgPanel();
            // The designer panel goes first so that index 0 is D1 and the button and panel indices
            // line up.
            mDscInChPanels = new[]
            {
                dscInMclCfgPanel1,
                dscInMclCfgPanel2,
                dscInMclCfgPanel6,
                dscInMclCfgPanel7,
                dscInMclCfgPanel8,
                dscInMclCfgPanel9,
                dscInMclCfgPanel10,
                dscInMclCfgPanel11
            };
            for (int i = 0; i < mDscInChPanels.Length; i++)
            {
                // Inputs get consecutive connectors with a gap for the absent D3 to D5: i = 0
                // gives 32 (0x20), i = 1 gives 33, i = 2 gives 37 (0x25, D6) and i = 7 gives 42
                // (0x2A, D11), matching the cases in RefreshDscButton.
                mDscInChPanels[i].Connector = i < 2 ? 32 + i : 35 + i;
                mDscInChPanels[i].ChannelNameChanged += ChannelNameChangedInternal;
                mDscInChPanels[i].ChannelOnOffChanged += ChannelOnOffChangedInternal;
                // The name follows the same gap: i = 1 gives D2, while i = 2 gives D6 (2 + 4).
                mDscInChPanels[i].ChannelName = string.Format("D{0}", i < 2 ? i + 1 : i + 4);
                // Every panel sits where the designer panel sits, so only visibility decides which
                // one is seen.
                mDscInChPanels[i].Top = dscInMclCfgPanel1.Top;
                mDscInChPanels[i].Left = dscInMclCfgPanel1.Left;
                // The designer already added panel 0 to Controls, so only the new panels are added
                // here.
                if (i > 0)
                {
                    Controls.Add(mDscInChPanels[i]);
                }
            }
            #endregion

            #region Каналы выходов OUT1-OUT5
            dscOutMclCfgPanel1 = new DscOutMclCfgPanel();
            dscOutMclCfgPanel2 = new DscOutMclCfgPanel();
            dscOutMclCfgPanel3 = new DscOutMclCfgPanel();
            dscOutMclCfgPanel4 = new DscOutMclCfgPanel();
            dscOutMclCfgPanel5 = new DscOutMclCfgPanel();
            mDscOutChPanels = new[]
            {
                dscOutMclCfgPanel1,
                dscOutMclCfgPanel2,
                dscOutMclCfgPanel3,
                dscOutMclCfgPanel4,
                dscOutMclCfgPanel5
            };
            for (int i = 0; i < mDscOutChPanels.Length; i++)
            {
                // Outputs count down from 47: OUT1 gets 47 (0x2F) and OUT5 gets 43 (0x2B),
                // matching the output cases in RefreshDscButton and the 0xF - minor lookup in
                // UpdateChannelName.
                mDscOutChPanels[i].Connector = 47 - i;
                mDscOutChPanels[i].ChannelNameChanged += ChannelNameChangedInternal;
                mDscOutChPanels[i].ChannelOnOffChanged += ChannelOnOffChangedInternal;
                mDscOutChPanels[i].ChannelName = string.Format("OUT{0}", i + 1);
                mDscOutChPanels[i].Top = dscInMclCfgPanel1.Top;
                mDscOutChPanels[i].Left = dscInMclCfgPanel1.Left;
                // All output panels are stacked on the input panel's spot as well.
                Controls.Add(mDscOutChPanels[i]);
            }
            #endregion

            // Placeholder value kept until the caller assigns the real one before FillUI.
            BB = 0xff;
        }

        #region Доп.функции
        /// <summary>
        /// Включение/выключение активности кнопки входа D1-11, OUT1-5
        /// </summary>
        /// <param name="connector"></param>
        /// <param name="enabled"></param>
        private void RefreshDscButton(int connector, bool enabled)
        {
            // Records the state before restyling, so the exclusion rules read the new value; a
            // connector outside 0x20 to 0x2F would index past the array. Connectors with no case
            // below, such as 0x22, only update the state.
            dscState[connector - 0x20] = enabled;

            // Chooses the button for the connector and restyles it with its label and the on/off
            // state.
            switch (connector)
            {
                case 0x20: // вход D1
                    FactoryStylized.RefreshButtonIn(DscIn1Button, "D1", enabled, true);
                    break;
                case 0x21: // вход D2
                    FactoryStylized.RefreshButtonIn(DscIn2Button, "D2", enabled, true);
                    break;
                case 0x25: // вход D6
                    FactoryStylized.RefreshButtonIn(DscIn6Button, "D6", enabled, true);
                    break;
                case 0x26: // вход D7
                    FactoryStylized.RefreshButtonIn(DscIn7Button, "D7", enabled, true);
                    break;
                case 0x27: // вход D8
                    FactoryStylized.RefreshButtonIn(DscIn8Button, "D8", enabled, true);
                    break;
                case 0x28: // вход D9
                    FactoryStylized.RefreshButtonIn(DscIn9Button, "D9", enabled, true);
                    break;
                case 0x29: // вход D10
                    FactoryStylized.RefreshButtonIn(DscIn10Button, "D10", enabled, true);
                    break;
                case 0x2A: // вход D11
                    FactoryStylized.RefreshButtonIn(DscIn11Button, "D11", enabled, true);
                    break;
                case 0x2F: // ОК1
                    FactoryStylized.RefreshButtonIn(DscOut1Button, "OUT1", enabled, true);
                    break;
                case 0x2E: // ОК2
                    FactoryStylized.RefreshButtonIn(DscOut2Button, "OUT2", enabled, true);
                    break;
                case 0x2D: // ОК3
                    FactoryStylized.RefreshButtonIn(DscOut3Button, "OUT3", enabled, true);
                    break;
                case 0x2C: // ОК4
                    FactoryStylized.RefreshButtonIn(DscOut4Button, "OUT4", enabled, true);
                    break;
                case 0x2B: // ОК5
                    FactoryStylized.RefreshButtonIn(DscOut5Button, "OUT5", enabled, true);
                    break;
            }
        }

        /// <summary>
        /// Установка позиции высоты блока описания входов/выходов D1-11, OUT1-5
        /// </summary>
        private void SetControlPosition()
        {
            int posY;

            // Indices at or beyond the eight input panels address the output array; for example
            // index 10 gives output position 2, OUT3.
            if (mDscSetIdx >= mDscInChPanels.Length)
            {
                posY = mDscOutChPanels[mDscSetIdx - mDscInChPanels.Length].Top + mDscOutChPanels[mDscSetIdx - mDscInChPanels.Length].Height + 5;
            }
            else
            {
                // Panel bottom plus a 5 pixel gap marks where the message label should start.
                posY = mDscInChPanels[mDscSetIdx].Top + mDscInChPanels[mDscSetIdx].Height + 5;
            }
            // The label is docked to the bottom, so changing its height moves its top edge; with a
            // panel at Top 78 and Height 480, posY is 563 and a 640 high control leaves a 77 pixel
            // label.
            mCtlInformation.Height = Height - posY;
        }
        #endregion

        public void RefreshTemplateUI()
        { }

        /// <summary>
        /// Only keeps the template parameters; FillUI and VerifyAndSet depend on them.
        /// </summary>
        public void Preload(Registrator rg, RgConfig rgCfg)
        {
            cfgTemplateParams = rg.cfgTemplateParams;
        }

        /// <summary>
        /// Sets the flags the panels need and then fills either the template view or the full view,
        /// marking the page as initialized only afterwards.
        /// </summary>
        public void FillUI(Registrator rg, RgConfig rgCfg)
        {
            // The page treats its data as coming from a file whenever the registrator says so or
            // the database connection mode is off.
            FromFileItem = rg.FromFileItem || !DataBaseOperator.DBConnectionMode;
            TemplateItem = rg.TemplateItem;
            if (cfgTemplateParams.IsRemoteCfgTemplate)
            {
                TemplateFillUI(rgCfg);
            }
            else
            {
                RgFillUI(rgCfg);
            }
            inited = true;
        }

        /// <summary>
        /// Loads all panels and the on/off states first, then picks one layout, publishes the
        /// button visibility and restores the selection; the layout methods rely on dscState and
        /// ctState already being filled.
        /// </summary>
        private void RgFillUI(RgConfig rgCfg)
        {
            // Stored before the panels load, because both SetValue and the Dsc1789Out345 rules
            // read it.
            angDelay = rgCfg.angDelay;
            #region Описание режима работы функциональных кнопок БЛОКА D1-11, OUT1-5
            {
                #region Каналы входов D1-D11
                for (int i = 0; i < mDscInChPanels.Length; i++)
                {
                    // GlobalParam.DscMapIndex translates the panel position into the slot of
                    // rgCfg.dsc, so panel order and array order may differ.
                    mDscInChPanels[i].SetValue(rgCfg.dsc[GlobalParam.DscMapIndex[i]], FromFileItem, TemplateItem, AAA, BB, HH, CfgVersion, angDelay);
                    // Filling dscState here makes it reflect the loaded configuration before any
                    // exclusion rule reads it.
                    RefreshDscButton(mDscInChPanels[i].Connector, rgCfg.dsc[GlobalParam.DscMapIndex[i]].enabled);
                }
                #endregion

                // The static output data is refreshed before the individual output panels load
                // their values.
                DscOutMclCfgPanel.UpdateAllNum(rgCfg, BB, HH);
                #region Каналы выходов OUT1-OUT5
                for (int i = 0; i < mDscOutChPanels.Length; i++)
                {
                    mDscOutChPanels[i].SetValue(rgCfg.dscOut[i], FromFileItem, TemplateItem, AAA, BB, HH, CfgVersion);
                    // Every output panel is re-enabled first so that the layout chosen below
                    // starts from a known state and disables only what its rules require.
                    mDscOutChPanels[i].Enabled = true;
                    RefreshDscButton(mDscOutChPanels[i].Connector, rgCfg.dscOut[i].enabled);
                }
                #endregion

                // Copies as many counter states as the configuration has; ctState has six slots.
                for (int i = 0; i < rgCfg.cnt.Length; i++)
                {
                    ctState[i] = rgCfg.cnt[i].enabled;
                }

                //допустимые варианты при которых настройка дискретных входов может без ограничений (например, Cnt3-Cnt6)
                bool xx1256 = CntSettings.get_arrBBwithCt1256(AAA, BB, HH);
                // This check runs before the chain below, so its layout wins whenever its
                // condition holds.
                if (xx1256)
                {
                    DscInOutButtonView_ExcludeCt34(rgCfg);
                }
                else if (get_arrBBwithDsc00(AAA, BB, HH) || get_arrBBwithDsc5(AAA, BB, HH) || get_arrBBwithDsc345(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc00();
                }
                else if (get_arrBBwithDsc1(AAA, BB, HH) || get_arrBBwithDsc1345(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc1();
                }
                else if (get_arrBBwithDsc12(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc12(rgCfg);
                }
                else if (get_arrBBwithDsc1267(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc1267(rgCfg);
                }
                else if (get_arrBBwithDsc126789(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc126789(rgCfg);
                }
                else if (get_arrBBwithDsc126789_10_11(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc126789_10_11(rgCfg);
                }
                else if (get_arrBBwithDsc126789Out1(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc126789Out1(rgCfg);
                }
                else if (get_arrBBwithDsc126789Out12(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc126789Out12(rgCfg);
                }
                else if (get_arrBBwithDsc6Out1(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc6Out1(rgCfg);
                }
                else if (get_arrBBwithDsc1Out1(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc1Out1(rgCfg);
                }
                else if (get_arrBBwithDsc1289(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc1289(rgCfg);
                }
                else if (get_arrBBwithDsc178(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc178(rgCfg);
                }
                else if (get_arrBBwithDsc1789Out345(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc1789Out345(rgCfg);
                }
                else if (get_arrBBwithDsc789Out345(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc789Out345(rgCfg);
                }
                else if (get_arrBBwithDsc789Out45(AAA, BB, HH))
                {
                    DscInOutButtonView_Dsc789Out45(rgCfg);
                }
                else
                {
                    // Reached when no selector matches, including the default BB of 0xff for a key
                    // that no list holds.
                    DscInOutButtonView_Default(rgCfg);
                }

                // The layout methods set only the wrapper flags, so they take effect on screen
                // here.
                foreach (var buttonIn in mDscInOutButtons)
                {
                    buttonIn.Obj.Visible = buttonIn.Visible;
                }

                // The helper returns the selection to use after visibility changed; -1 means no
                // button is selected.
                mDscSetIdx = GlobalParam.CheckVisibleButtonIn(mDscInOutButtons, mDscSetIdx);

                if (mDscSetIdx > -1)
                {
                    // Highlights the selected button among all thirteen.
                    FactoryStylized.SelectedButtons(mDscInOutButtons, mDscInOutButtons[mDscSetIdx].Obj);
                }

                // Shows the panel for the selection and resizes the message label.
                DscInOutPanelView();
            }
            #endregion
        }

        /// <summary>
        /// Hides every button and clears the message; TemplateFillUI reuses it to hide all buttons
        /// in template mode.
        /// </summary>
        private void DscInOutButtonView_Dsc00()
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, false);
            mCtlInformation.Text = "";
        }

        /// <summary>
        /// Only D1 is shown and no availability rule runs, so the message stays empty.
        /// </summary>
        private void DscInOutButtonView_Dsc1()
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, false);
            mDscInOutButtons[(int)DscInNum.In1].Visible = true;
            mCtlInformation.Text = "";
        }

        /// <summary>
        /// Shows D1 and D2 only; the shared rule still sets enablement for all D1 to D9 panels and
        /// buttons.
        /// </summary>
        private void DscInOutButtonView_Dsc12(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, false);
            mDscInOutButtons[(int)DscInNum.In1].Visible = true;
            mDscInOutButtons[(int)DscInNum.In2].Visible = true;
            GetEnabledD1_D7_D8_D9_Default(rgCfg, false, false, false);
        }

        /// <summary>
        /// Shows D1, D2, D6 and D7; through GetEnabledD8_D9 this layout always keeps D8 and D9
        /// enabled.
        /// </summary>
        private void DscInOutButtonView_Dsc1267(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, false);
            mDscInOutButtons[(int)DscInNum.In1].Visible = true;
            mDscInOutButtons[(int)DscInNum.In2].Visible = true;
            mDscInOutButtons[(int)DscInNum.In6].Visible = true;
            mDscInOutButtons[(int)DscInNum.In7].Visible = true;
            GetEnabledD1_D7_D8_D9_Default(rgCfg, false, false, false);
        }

        /// <summary>
        /// Starts from all visible and hides D10, D11 and every output.
        /// </summary>
        private void DscInOutButtonView_Dsc126789(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, true);
            mDscInOutButtons[(int)DscInNum.In10].Visible = false;
            mDscInOutButtons[(int)DscInNum.In11].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out1].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out2].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out3].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out4].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out5].Visible = false;
            GetEnabledD1_D7_D8_D9_Default(rgCfg, false, false, false);
        }

        /// <summary>
        /// Same as Dsc126789 but keeps D10 and D11 visible.
        /// </summary>
        private void DscInOutButtonView_Dsc126789_10_11(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, true);
            mDscInOutButtons[(int)DscInNum.Out1].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out2].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out3].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out4].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out5].Visible = false;
            GetEnabledD1_D7_D8_D9_Default(rgCfg, false, false, false);
        }

        /// <summary>
        /// D10 is hidden, so OUT1 moves into its slot to avoid a gap.
        /// </summary>
        private void DscInOutButtonView_Dsc126789Out1(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, true);
            mDscInOutButtons[(int)DscInNum.In10].Visible = false;
            mDscInOutButtons[(int)DscInNum.In11].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out2].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out3].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out4].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out5].Visible = false;
            DscOut1Button.Left = DscIn10Button.Left;
            GetEnabledD1_D7_D8_D9_Default(rgCfg, false, false, false);
        }

        /// <summary>
        /// OUT1 takes D10's slot and OUT2 follows with the same 6 pixel spacing the other layouts
        /// use.
        /// </summary>
        private void DscInOutButtonView_Dsc126789Out12(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, true);
            mDscInOutButtons[(int)DscInNum.In10].Visible = false;
            mDscInOutButtons[(int)DscInNum.In11].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out3].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out4].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out5].Visible = false;
            DscOut1Button.Left = DscIn10Button.Left;
            DscOut2Button.Left = DscOut1Button.Left + DscOut1Button.Width + 6;
            GetEnabledD1_D7_D8_D9_Default(rgCfg, false, false, false);
        }

        /// <summary>
        /// Shows only D6 and OUT1, moving them into the first two slots.
        /// </summary>
        private void DscInOutButtonView_Dsc6Out1(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, false);
            mDscInOutButtons[(int)DscInNum.In6].Visible = true;
            mDscInOutButtons[(int)DscInNum.Out1].Visible = true;
            DscIn6Button.Left = DscIn1Button.Left;
            DscOut1Button.Left = DscIn2Button.Left;

            // D6 is usable only while the first counter is off; all other input panels are
            // disabled in this layout.
            var enabled = GetEnabledD6(rgCfg);
            dscInMclCfgPanel1.Enabled = false;
            dscInMclCfgPanel2.Enabled = false;
            dscInMclCfgPanel6.Enabled = enabled;
            dscInMclCfgPanel7.Enabled = false;
            dscInMclCfgPanel8.Enabled = false;
            dscInMclCfgPanel9.Enabled = false;
            dscInMclCfgPanel10.Enabled = false;
            dscInMclCfgPanel11.Enabled = false;
            // The message names CT1, the counter GetEnabledD6 checks.
            mCtlInformation.Text = enabled ? "" : "Вход D6 недоступен, т.к. включен вход CT1";
            DscIn6Button.Enabled = enabled;
        }

        /// <summary>
        /// Shows only D1 and OUT1, with OUT1 moved into the D2 slot.
        /// </summary>
        private void DscInOutButtonView_Dsc1Out1(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, false);
            mDscInOutButtons[(int)DscInNum.In1].Visible = true;
            mDscInOutButtons[(int)DscInNum.Out1].Visible = true;
            DscOut1Button.Left = DscIn2Button.Left;

            // D1 is usable only while the third counter is off, the CT3 named in the message.
            var enabled = GetEnabledD1(rgCfg);
            dscInMclCfgPanel1.Enabled = enabled;
            dscInMclCfgPanel2.Enabled = false;
            dscInMclCfgPanel6.Enabled = false;
            dscInMclCfgPanel7.Enabled = false;
            dscInMclCfgPanel8.Enabled = false;
            dscInMclCfgPanel9.Enabled = false;
            dscInMclCfgPanel10.Enabled = false;
            dscInMclCfgPanel11.Enabled = false;
            mCtlInformation.Text = enabled ? "" : "Вход D1 недоступен, т.к. включен вход CT3";
            DscIn1Button.Enabled = enabled;
        }

        /// <summary>
        /// Вариант, когда дискретные входы могут работать без ограничений, кроме Cnt3 и Cnt4 (Cnt5, Cnt6)
        /// </summary>
        /// <param name="rgCfg"></param>
        private void DscInOutButtonView_ExcludeCt34(RgConfig rgCfg)
        {
            // Shows D1, D2, D6 to D9, OUT1 and OUT2, with the two outputs moved into the D10 and
            // D11 slots.
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, true);
            mDscInOutButtons[(int)DscInNum.In10].Visible = false;
            mDscInOutButtons[(int)DscInNum.In11].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out3].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out4].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out5].Visible = false;
            DscOut1Button.Left = DscIn10Button.Left;
            DscOut2Button.Left = DscIn11Button.Left;

            // D6 and D7 share one result that depends on the first two counters.
            bool dsc67enabled = GetEnabledD6_D7(rgCfg);
            dscInMclCfgPanel6.Enabled = dscInMclCfgPanel7.Enabled = DscIn6Button.Enabled = DscIn7Button.Enabled = dsc67enabled;
            // D1, D2, D8 and D9 share one result that depends on counters five and six.
            bool dsc89enabled = GetEnabledD12_D89(rgCfg);
            dscInMclCfgPanel1.Enabled = dscInMclCfgPanel2.Enabled = dscInMclCfgPanel8.Enabled = dscInMclCfgPanel9.Enabled = DscIn1Button.Enabled = DscIn2Button.Enabled = DscIn8Button.Enabled = DscIn9Button.Enabled = dsc89enabled;
            // With excludeCt34 set, GenerateMessage names D6,D7 with CT1,CT2 for the first state
            // and D1,D2,D8,D9 with CT5,CT6 for the second, matching the two checks above.
            mCtlInformation.Text = GenerateMessage(dsc67enabled, dsc89enabled, true, false, false);
        }

        /// <summary>
        /// Shows D1, D2, D8 and D9 only; D8 and D9 take the D6 and D7 slots.
        /// </summary>
        private void DscInOutButtonView_Dsc1289(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, true);
            mDscInOutButtons[(int)DscInNum.Out1].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out2].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out3].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out4].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out5].Visible = false;
            mDscInOutButtons[(int)DscInNum.In6].Visible = false;
            mDscInOutButtons[(int)DscInNum.In7].Visible = false;
            mDscInOutButtons[(int)DscInNum.In10].Visible = false;
            mDscInOutButtons[(int)DscInNum.In11].Visible = false;


            DscIn8Button.Left = DscIn6Button.Left;
            DscIn9Button.Left = DscIn7Button.Left;
            // OUT2 is placed but stays hidden because its wrapper was set invisible above.
            DscOut2Button.Left = DscIn9Button.Left + DscIn9Button.Width + 6;
            // xx3xA switches the messages to D1,D2 with CT3,CT4 and to D8,D9 with CT5,CT6.
            GetEnabledD1_D7_D8_D9_Default(rgCfg, false, true, false);
        }

        /// <summary>
        /// Shows D1, D7 and D8, moving D7 and D8 into the D2 and D6 slots.
        /// </summary>
        private void DscInOutButtonView_Dsc178(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, false);
            mDscInOutButtons[(int)DscInNum.In1].Visible = true;
            mDscInOutButtons[(int)DscInNum.In7].Visible = true;
            mDscInOutButtons[(int)DscInNum.In8].Visible = true;
            DscIn7Button.Left = DscIn2Button.Left;
            DscIn8Button.Left = DscIn6Button.Left;
            // xxx5A switches the messages to D1,D7 with CT2,CT3 and to D8 with CT5.
            GetEnabledD1_D7_D8_D9_Default(rgCfg, false, false, true);
        }

        /// <summary>
        /// Shows D1, D7, D8, D9 and OUT3 to OUT5 and then applies the paired exclusion rules.
        /// </summary>
        private void DscInOutButtonView_Dsc1789Out345(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, false);
            mDscInOutButtons[(int)DscInNum.In1].Visible = true;
            mDscInOutButtons[(int)DscInNum.In7].Visible = true;
            mDscInOutButtons[(int)DscInNum.In8].Visible = true;
            mDscInOutButtons[(int)DscInNum.In9].Visible = true;
            mDscInOutButtons[(int)DscInNum.Out3].Visible = true;
            mDscInOutButtons[(int)DscInNum.Out4].Visible = true;
            mDscInOutButtons[(int)DscInNum.Out5].Visible = true;
            // Each button follows the previous one with a 6 pixel gap: D1 at 3 with width 50 puts
            // D7 at 59, D8 at 115, D9 at 171, OUT3 at 227, and with the 53 pixel output width OUT4
            // at 286 and OUT5 at 345.
            DscIn7Button.Left = DscIn1Button.Left + DscIn1Button.Width + 6;
            DscIn8Button.Left = DscIn7Button.Left + DscIn7Button.Width + 6;
            DscIn9Button.Left = DscIn8Button.Left + DscIn8Button.Width + 6;
            DscOut3Button.Left = DscIn9Button.Left + DscIn9Button.Width + 6;
            DscOut4Button.Left = DscOut3Button.Left + DscOut3Button.Width + 6;
            DscOut5Button.Left = DscOut4Button.Left + DscOut4Button.Width + 6;
            DscInOutButtonEnable_Dsc1789Out345();
        }

        /// <summary>
        /// Enables everything this layout shows and then disables by pairs: D1 with OUT3 against
        /// CT3, D7 with OUT4 against CT2, and D8 with OUT5 against CT5. D9 goes with CT6 or the
        /// delay. ChannelOnOffChangedInternal calls it again after each on/off change.
        /// </summary>
        private void DscInOutButtonEnable_Dsc1789Out345()
        {
            string msg = "";

            // Counter slots follow the slot n for counter n+1 rule, so slot 1 is CT2 and slot 4 is
            // CT5.
            bool ct2 = ctState[1];
            bool ct3 = ctState[2];
            bool ct5 = ctState[4];
            bool ct6 = ctState[5];

            bool dsc1 = dscState[0];
            bool dsc7 = dscState[6];
            bool dsc8 = dscState[7];
            bool dsc9 = dscState[8];

            // Output slots come from connector minus 0x20: 13 is 0x2D (OUT3), 12 is 0x2C (OUT4)
            // and 11 is 0x2B (OUT5), as the messages confirm.
            bool out345_1 = dscState[13];
            bool out7 = dscState[12];
            bool out8 = dscState[11];

            // A nonzero delay alone is enough to block D9.
            bool delaydependDsc9 = angDelay != 0;

            // Resetting everything first lets each rule below only disable, and keeps the D2, D6,
            // D10 and D11 panels off in this layout.
            DscIn1Button.Enabled = true;
            dscInMclCfgPanel1.Enabled = true;
            dscInMclCfgPanel2.Enabled = false;
            dscInMclCfgPanel6.Enabled = false;
            DscIn7Button.Enabled = true;
            dscInMclCfgPanel7.Enabled = true;
            DscIn8Button.Enabled = true;
            dscInMclCfgPanel8.Enabled = true;
            DscIn9Button.Enabled = true;
            dscInMclCfgPanel9.Enabled = true;
            dscInMclCfgPanel10.Enabled = false;
            dscInMclCfgPanel11.Enabled = false;
            DscOut3Button.Enabled = true;
            dscOutMclCfgPanel3.Enabled = true;
            DscOut4Button.Enabled = true;
            dscOutMclCfgPanel4.Enabled = true;
            DscOut5Button.Enabled = true;
            dscOutMclCfgPanel5.Enabled = true;

            // Within a pair the counter has priority, then the output, then the input; so with CT3
            // off and both D1 and OUT3 on, D1 is blocked and OUT3 stays usable.
            if (ct3)
            {
                DscIn1Button.Enabled = false;
                dscInMclCfgPanel1.Enabled = false;
                DscOut3Button.Enabled = false;
                dscOutMclCfgPanel3.Enabled = false;
                // Each message is appended after a newline when earlier text exists, so several
                // reasons stack in the label.
                msg = string.Format("{0}Вход D1,OUT3 недоступны, т.к. включен вход CT3", msg.Length > 0 ? msg + "\n" : "");
            }
            else if (out345_1)
            {
                DscIn1Button.Enabled = false;
                dscInMclCfgPanel1.Enabled = false;
                msg = string.Format("{0}Вход D1 недоступен, т.к. включен вход OUT3", msg.Length > 0 ? msg + "\n" : "");
            }
            else if (dsc1)
            {
                DscOut3Button.Enabled = false;
                dscOutMclCfgPanel3.Enabled = false;
                msg = string.Format("{0}Вход OUT3 недоступен, т.к. включен вход D1", msg.Length > 0 ? msg + "\n" : "");
            }

            // Same three-step priority for D7 and OUT4 against CT2.
            if (ct2)
            {
                DscIn7Button.Enabled = false;
                dscInMclCfgPanel7.Enabled = false;
                DscOut4Button.Enabled = false;
                dscOutMclCfgPanel4.Enabled = false;
                msg = string.Format("{0}Вход D7,OUT4 недоступны, т.к. включен вход CT2", msg.Length > 0 ? msg + "\n" : "");
            }
            else if (out7)
            {
                DscIn7Button.Enabled = false;
                dscInMclCfgPanel7.Enabled = false;
                msg = string.Format("{0}Вход D7 недоступен, т.к. включен вход OUT4", msg.Length > 0 ? msg + "\n" : "");
            }
            else if (dsc7)
            {
                DscOut4Button.Enabled = false;
                dscOutMclCfgPanel4.Enabled = false;
                msg = string.Format("{0}Вход OUT4 недоступен, т.к. включен вход D7", msg.Length > 0 ? msg + "\n" : "");
            }

            // Same three-step priority for D8 and OUT5 against CT5.
            if (ct5)
            {
                DscIn8Button.Enabled = false;
                dscInMclCfgPanel8.Enabled = false;
                DscOut5Button.Enabled = false;
                dscOutMclCfgPanel5.Enabled = false;
                msg = string.Format("{0}Вход D8,OUT5 недоступны, т.к. включен вход CT5", msg.Length > 0 ? msg + "\n" : "");
            }
            else if (out8)
            {
                DscIn8Button.Enabled = false;
                dscInMclCfgPanel8.Enabled = false;
                msg = string.Format("{0}Вход D8 недоступен, т.к. включен вход OUT5", msg.Length > 0 ? msg + "\n" : "");
            }
            else if (dsc8)
            {
                DscOut5Button.Enabled = false;
                dscOutMclCfgPanel5.Enabled = false;
                msg = string.Format("{0}Вход OUT5 недоступен, т.к. включен вход D8", msg.Length > 0 ? msg + "\n" : "");
            }

            // D9 has no paired output; when both causes hold, the text names CT6 rather than the
            // delay.
            if (ct6 | delaydependDsc9)
            {
                DscIn9Button.Enabled = false;
                dscInMclCfgPanel9.Enabled = false;
                msg = string.Format("{0}Вход D9 недоступен, т.к. {1}", msg.Length > 0 ? msg + "\n" : "", ct6 ? "включен вход CT6" : "источник постоянно ВКЛ");
            }

            mCtlInformation.Text = msg;
        }

        /// <summary>
        /// Shows D7, D8, D9, OUT4 and OUT5 only, starting D7 in the D1 slot and chaining the rest
        /// with 6 pixel gaps.
        /// </summary>
        private void DscInOutButtonView_Dsc789Out45(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, false);
            mDscInOutButtons[(int)DscInNum.In7].Visible = true;
            mDscInOutButtons[(int)DscInNum.In8].Visible = true;
            mDscInOutButtons[(int)DscInNum.In9].Visible = true;
            mDscInOutButtons[(int)DscInNum.Out4].Visible = true;
            mDscInOutButtons[(int)DscInNum.Out5].Visible = true;
            DscIn7Button.Left = DscIn1Button.Left;
            DscIn8Button.Left = DscIn7Button.Left + DscIn7Button.Width + 6;
            DscIn9Button.Left = DscIn8Button.Left + DscIn8Button.Width + 6;
            DscOut4Button.Left = DscIn9Button.Left + DscIn9Button.Width + 6;
            DscOut5Button.Left = DscOut4Button.Left + DscOut4Button.Width + 6;
            // Neither the delay nor OUT3 is considered here, so D9 depends only on CT6 and OUT3
            // stays disabled.
            DscInOutButtonEnable_Dsc789Out345(false, false);
        }

        /// <summary>
        /// Like Dsc789Out45 with OUT3 added between D9 and OUT4.
        /// </summary>
        private void DscInOutButtonView_Dsc789Out345(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, false);
            mDscInOutButtons[(int)DscInNum.In7].Visible = true;
            mDscInOutButtons[(int)DscInNum.In8].Visible = true;
            mDscInOutButtons[(int)DscInNum.In9].Visible = true;
            mDscInOutButtons[(int)DscInNum.Out3].Visible = true;
            mDscInOutButtons[(int)DscInNum.Out4].Visible = true;
            mDscInOutButtons[(int)DscInNum.Out5].Visible = true;
            DscIn7Button.Left = DscIn1Button.Left;
            DscIn8Button.Left = DscIn7Button.Left + DscIn7Button.Width + 6;
            DscIn9Button.Left = DscIn8Button.Left + DscIn8Button.Width + 6;
            DscOut3Button.Left = DscIn9Button.Left + DscIn9Button.Width + 6;
            DscOut4Button.Left = DscOut3Button.Left + DscOut3Button.Width + 6;
            DscOut5Button.Left = DscOut4Button.Left + DscOut4Button.Width + 6;
            // Here the delay can block D9 and OUT3 starts enabled.
            DscInOutButtonEnable_Dsc789Out345(angDelay != 0, true);
        }

        /// <summary>
        /// Shared rules for the two layouts without D1: PowerOn adds the delay condition for D9 and
        /// Out3_Enabled sets OUT3's starting state, which no pair rule changes here.
        /// </summary>
        private void DscInOutButtonEnable_Dsc789Out345(bool PowerOn, bool Out3_Enabled)
        {
            string msg = "";

            bool ct2 = ctState[1];
            bool ct5 = ctState[4];
            bool ct6 = ctState[5];

            bool dsc7 = dscState[6];
            bool dsc8 = dscState[7];
            bool dsc9 = dscState[8];

            bool out7 = dscState[12];
            bool out8 = dscState[11];

            // D1 and its panel are always disabled in these layouts.
            DscIn1Button.Enabled = false;
            dscInMclCfgPanel1.Enabled = false;
            dscInMclCfgPanel2.Enabled = false;
            dscInMclCfgPanel6.Enabled = false;
            DscIn7Button.Enabled = true;
            dscInMclCfgPanel7.Enabled = true;
            DscIn8Button.Enabled = true;
            dscInMclCfgPanel8.Enabled = true;
            DscIn9Button.Enabled = true;
            dscInMclCfgPanel9.Enabled = true;
            dscInMclCfgPanel10.Enabled = false;
            dscInMclCfgPanel11.Enabled = false;
            DscOut3Button.Enabled = Out3_Enabled;
            dscOutMclCfgPanel3.Enabled = Out3_Enabled;
            DscOut4Button.Enabled = true;
            dscOutMclCfgPanel4.Enabled = true;
            DscOut5Button.Enabled = true;
            dscOutMclCfgPanel5.Enabled = true;

            // Same counter, output, input priority as in the Dsc1789Out345 rules for the D7 and
            // OUT4 pair.
            if (ct2)
            {
                DscIn7Button.Enabled = false;
                dscInMclCfgPanel7.Enabled = false;
                DscOut4Button.Enabled = false;
                dscOutMclCfgPanel4.Enabled = false;
                msg = string.Format("{0}Вход D7,OUT4 недоступны, т.к. включен вход CT2", msg.Length > 0 ? msg + "\n" : "");
            }
            else if (out7)
            {
                DscIn7Button.Enabled = false;
                dscInMclCfgPanel7.Enabled = false;
                msg = string.Format("{0}Вход D7 недоступен, т.к. включен вход OUT4", msg.Length > 0 ? msg + "\n" : "");
            }
            else if (dsc7)
            {
                DscOut4Button.Enabled = false;
                dscOutMclCfgPanel4.Enabled = false;
                msg = string.Format("{0}Вход OUT4 недоступен, т.к. включен вход D7", msg.Length > 0 ? msg + "\n" : "");
            }


            // Same priority for D8 and OUT5 against CT5.
            if (ct5)
            {
                DscIn8Button.Enabled = false;
                dscInMclCfgPanel8.Enabled = false;
                DscOut5Button.Enabled = false;
                dscOutMclCfgPanel5.Enabled = false;
                msg = string.Format("{0}Вход D8,OUT5 недоступны, т.к. включен вход CT5", msg.Length > 0 ? msg + "\n" : "");
            }
            else if (out8)
            {
                DscIn8Button.Enabled = false;
                dscInMclCfgPanel8.Enabled = false;
                msg = string.Format("{0}Вход D8 недоступен, т.к. включен вход OUT5", msg.Length > 0 ? msg + "\n" : "");
            }
            else if (dsc8)
            {
                DscOut5Button.Enabled = false;
                dscOutMclCfgPanel5.Enabled = false;
                msg = string.Format("{0}Вход OUT5 недоступен, т.к. включен вход D8", msg.Length > 0 ? msg + "\n" : "");
            }

            // D9 is blocked by CT6 or by PowerOn; the text prefers CT6 when both hold.
            if (ct6 | PowerOn)
            {
                DscIn9Button.Enabled = false;
                dscInMclCfgPanel9.Enabled = false;
                msg = string.Format("{0}Вход D9 недоступен, т.к. {1}", msg.Length > 0 ? msg + "\n" : "", ct6 ? "включен вход CT6" : "источник постоянно ВКЛ");
            }

            mCtlInformation.Text = msg;
        }

        /// <summary>
        /// Shows D1, D2, D6 to D9, OUT1 and OUT2, with OUT1 and OUT2 moved into the D10 and D11
        /// slots.
        /// </summary>
        private void DscInOutButtonView_Default(RgConfig rgCfg)
        {
            GlobalParam.ChangeVisibleButtonIn(mDscInOutButtons, true);
            mDscInOutButtons[(int)DscInNum.In10].Visible = false;
            mDscInOutButtons[(int)DscInNum.In11].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out3].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out4].Visible = false;
            mDscInOutButtons[(int)DscInNum.Out5].Visible = false;
            DscOut1Button.Left = DscIn10Button.Left;
            DscOut2Button.Left = DscIn11Button.Left;
            GetEnabledD1_D7_D8_D9_Default(rgCfg, false, false, false);
        }

        /// <summary>
        /// D1, D2, D6 and D7 share one result and D8 and D9 another; the three flags only change
        /// the wording of the message.
        /// </summary>
        private void GetEnabledD1_D7_D8_D9_Default(RgConfig rgCfg, bool excludeCt34, bool xx3xA, bool xxx5A)
        {
            bool dsc17enabled = GetEnabledD1_D7(rgCfg);
            dscInMclCfgPanel1.Enabled = dscInMclCfgPanel2.Enabled = dscInMclCfgPanel6.Enabled = dscInMclCfgPanel7.Enabled = DscIn1Button.Enabled = DscIn2Button.Enabled = DscIn6Button.Enabled = DscIn7Button.Enabled = dsc17enabled;
            bool dsc89enabled = GetEnabledD8_D9(rgCfg);
            dscInMclCfgPanel8.Enabled = dscInMclCfgPanel9.Enabled = DscIn8Button.Enabled = DscIn9Button.Enabled = dsc89enabled;
            mCtlInformation.Text = GenerateMessage(dsc17enabled, dsc89enabled, excludeCt34, xx3xA, xxx5A);
        }

        /// <summary>
        /// Returns true unless the key falls in a restricted range; in that case D1 to D7 stay
        /// available only while the first four counters are all off.
        /// </summary>
        private bool GetEnabledD1_D7(RgConfig rgCfg)
        {
            // Keys for which Is_4xx is true never restrict these inputs.
            if (RgConfig.Is_4xx(AAA))
                return true;

            #region Контрольные суммы устройства, у которых запрещено вкл.D1_D7
            int[] arrBB1_3 = { 0, 1, 2, 3 };
            int[] arrBB4_6_7 = { 4, 6, 7 };
            int[] arrBB4_5 = { 4, 5 };
            int[] arrBB1_2_3_4 = { 0, 1, 2, 3, 4 };
            int[] arrBB1_5_14 = { 0, 1, 2, 3, 4, 5, 14 };
            int[] arrBB1_6_8_10 = { 0, 1, 2, 3, 4, 5, 6, 8, 10 };
            #endregion

            // The two halves of BB are tested separately; for example BB 0x14 with HH 10 has high
            // half 1 and low half 4, so the first rule applies and any enabled counter among the
            // first four blocks the inputs.
            if (HH < 20)
            {
                if (arrBB1_3.Contains(BB >> 4) && arrBB4_6_7.Contains(BB & 0xF))  // 0-3-4-6-7
                {
                    return rgCfg.cnt.Take(4).All(x => x.enabled == false);
                }
                // Second range for HH below 20: high half 4 or 5 with low half 0 to 4, such as BB
                // 0x52.
                if (arrBB4_5.Contains(BB >> 4) && arrBB1_2_3_4.Contains(BB & 0xF))  // 4-5-0-1-2-3-4
                {
                    return rgCfg.cnt.Take(4).All(x => x.enabled == false);
                }
            }
            else
            {
                // For HH of 20 and above a single wider range applies, such as BB 0xE8 (high half
                // 14, low half 8).
                if (arrBB1_5_14.Contains(BB >> 4) && arrBB1_6_8_10.Contains(BB & 0xF)) // 0-5-14-6-8-10
                {
                    return rgCfg.cnt.Take(4).All(x => x.enabled == false);
                }
            }

            // Keys outside all ranges leave the inputs available regardless of counters.
            return true;
        }

        /// <summary>
        /// Same pattern as GetEnabledD1_D7, but the restriction depends on counters five and six.
        /// </summary>
        private bool GetEnabledD8_D9(RgConfig rgCfg)
        {
            // Keys in the Dsc1267 lists never restrict D8 and D9.
            if (get_arrBBwithDsc1267(AAA, BB, HH))
                return true;

            int[] arrBB4_5 = { 4, 5 };
            int[] arrBB1_2_3_4 = { 0, 1, 2, 3, 4 };
            int[] arrBB1_5_14 = { 0, 1, 2, 3, 4, 5, 14 };
            int[] arrBB1_6_8_10 = { 0, 1, 2, 3, 4, 5, 6, 8, 10 };
            if (HH < 20)
            {
                if (arrBB4_5.Contains(BB >> 4) && arrBB1_2_3_4.Contains(BB & 0xF))  // 4-5-0-1-2-3-4
                {
                    // Skip(4).Take(2) picks counters five and six; with fewer than five counters
                    // the sequence is empty and All returns true.
                    return rgCfg.cnt.Skip(4).Take(2).All(x => x.enabled == false);
                }
            }
            else
            {
                if (arrBB1_5_14.Contains(BB >> 4) && arrBB1_6_8_10.Contains(BB & 0xF)) // 0-5-14-6-8-10
                {
                    return rgCfg.cnt.Skip(4).Take(2).All(x => x.enabled == false);
                }
            }

            return true;
        }

        /// <summary>
        /// Only the first counter matters for D6; an empty counter list yields true.
        /// </summary>
        private bool GetEnabledD6(RgConfig rgCfg)
        {
            return rgCfg.cnt.Take(1).All(x => x.enabled == false);
        }

        /// <summary>
        /// Only the third counter matters for D1.
        /// </summary>
        private bool GetEnabledD1(RgConfig rgCfg)
        {
            return rgCfg.cnt.Skip(2).Take(1).All(x => x.enabled == false);
        }

        /// <summary>
        /// The first two counters decide D6 and D7.
        /// </summary>
        private bool GetEnabledD6_D7(RgConfig rgCfg)
        {
            return rgCfg.cnt.Take(2).All(x => x.enabled == false);
        }

        /// <summary>
        /// Counters five and six decide D1, D2, D8 and D9 in the ExcludeCt34 layout.
        /// </summary>
        private bool GetEnabledD12_D89(RgConfig rgCfg)
        {
            return rgCfg.cnt.Skip(4).Take(2).All(x => x.enabled == false);
        }

        /// <summary>
        /// Hides every channel panel, the message label and all buttons, so nothing is editable in
        /// template mode.
        /// </summary>
        private void TemplateFillUI(RgConfig rgCfg)
        {
            #region Описание для режима шаблонов работы функциональных кнопок БЛОКА D1-11, OUT1-5
            {
                for (int i = 0; i < mDscInChPanels.Length; i++)
                {
                    mDscInChPanels[i].Visible = (false);
                }
                for (int i = 0; i < mDscOutChPanels.Length; i++)
                {
                    mDscOutChPanels[i].Visible = (false);
                }

                mCtlInformation.Visible = false;
                DscInOutButtonView_Dsc00();
                foreach (var buttonIn in mDscInOutButtons)
                {
                    buttonIn.Obj.Visible = buttonIn.Visible;
                }
            }
            #endregion
        }

        public bool VerifyAndSet(ref RgConfig rgCfg, int ss, bool isSaving)
        {
            // Dispatches on template mode the same way FillUI does, which again needs Preload to
            // have run.
            return cfgTemplateParams.IsRemoteCfgTemplate ? TemplateVerifyAndSet(ref rgCfg, ss) : RgVerifyAndSet(ref rgCfg, ss);
        }

        private bool RgVerifyAndSet(ref RgConfig rgCfg, int ss)
        {
            // A virtual key skips the copy entirely and reports success.
            if (RgConfig.IsVirtual(AAA, BB)) return true;

            try
            {
                #region Описание режима работы функциональных кнопок БЛОКА D1-11, OUT1-5
                {
                    #region Каналы входов D1-D11
                    for (int i = 0; i < mDscInChPanels.Length; i++)
                    {
                        // Only slots that already hold an entry are overwritten; a null slot stays
                        // null and its panel's values are ignored.
                        if (rgCfg.dsc[GlobalParam.DscMapIndex[i]] != null)
                        {
                            // The same DscMapIndex translation as in RgFillUI places each panel's
                            // values back in its own slot.
                            rgCfg.dsc[GlobalParam.DscMapIndex[i]] = mDscInChPanels[i].GetValue();
                        }
                    }
                    #endregion

                    #region Каналы выходов OUT1-OUT5
                    for (int i = 0; i < mDscOutChPanels.Length; i++)
                    {
                        if (rgCfg.dscOut[i] != null)
                        {
                            rgCfg.dscOut[i] = mDscOutChPanels[i].GetValue();
                        }
                    }
                    #endregion
                }
                #endregion
            }
            catch (FormatException ex)
            {
                // Values copied before the failing panel stay in rgCfg; the caller gets false and
                // the message.
                ValidatingError = ex.Message;
                return false;
            }

            return true;
        }

        private bool TemplateVerifyAndSet(ref RgConfig rgCfg, int ss)
        {
            return true;
        }

        #region Обработка событий у элементов управления
        /// <summary>
        /// Shows exactly the one panel whose index equals mDscSetIdx, using the same numbering as
        /// the button list, and refreshes output data when an output is selected.
        /// </summary>
        private void DscInOutPanelView()
        {
            #region Описание режима работы функциональных кнопок БЛОКА D1-11, OUT1-5
            {
                #region Каналы входов D1-D11
                dscInMclCfgPanel1.Visible = mDscSetIdx == 0;
                dscInMclCfgPanel2.Visible = mDscSetIdx == 1;
                dscInMclCfgPanel6.Visible = mDscSetIdx == 2;
                dscInMclCfgPanel7.Visible = mDscSetIdx == 3;
                dscInMclCfgPanel8.Visible = mDscSetIdx == 4;
                dscInMclCfgPanel9.Visible = mDscSetIdx == 5;
                dscInMclCfgPanel10.Visible = mDscSetIdx == 6;
                dscInMclCfgPanel11.Visible = mDscSetIdx == 7;
                #endregion

                #region Каналы выходов OUT1-OUT5
                dscOutMclCfgPanel1.Visible = mDscSetIdx == 8;
                dscOutMclCfgPanel2.Visible = mDscSetIdx == 9;
                dscOutMclCfgPanel3.Visible = mDscSetIdx == 10;
                dscOutMclCfgPanel4.Visible = mDscSetIdx == 11;
                dscOutMclCfgPanel5.Visible = mDscSetIdx == 12;

                // Output panels display data derived from the input states, so it is rebuilt each
                // time an output is opened.
                if (mDscSetIdx >= mDscInChPanels.Length)
                {
                    UpdateDscOutValues();
                }
                #endregion

                #region Обработка смещения блока текстового описания входов/выходов D1-11, OUT1-5
                // Runs last so the label fits under the panel that is now visible.
                SetControlPosition();
                #endregion
            }
            #endregion
        }

        private void DscInButton_Click(object sender, EventArgs e)
        {
            // The clicked button's position in the list becomes the selection; every button wired
            // to this handler is in the list, so First finds a match.
            mDscSetIdx = mDscInOutButtons.Select((value, index) => new { value, index }).First(x => x.value.Obj.Equals(sender)).index;
            FactoryStylized.SelectedButtons(mDscInOutButtons, sender);
            DscInOutPanelView();
        }
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // One placeholder, used in both paragraphs, fills the device name.
            var t = string.Format(
                    "  Настройка опроса датчиков затопления, открытия шкафа, \r\n" +
                    "пожарно-охранной сигнализация и т.д., подключенным \r\n" +
                    "к дискретным входам устройства {0}.\r\n\r\n" +
                    "    Настройка управления нагрузкой вкл/выкл сирены, \r\n" +
                    "запуск/остановка насоса и т.д., подключенной \r\n" +
                    "к выходам ОК (при их наличии) устройства {0}.", "PRIROTEC");

            FormMessageBox.Show(t, "Справка");
            return;
        }

        /// <summary>
        /// Reads the current on/off state of every input panel, passes it to the static output
        /// data, and lets each output panel rebuild its list; a failed read leaves the outputs
        /// unchanged.
        /// </summary>
        public void UpdateDscOutValues()
        {
            var dscInValues = GetDscInValues();

            if (dscInValues == null)
            {
                return;
            }

            DscOutMclCfgPanel.UpdateDscNum(dscInValues);

            #region Каналы выходов OUT1-OUT5
            for (int i = 0; i < mDscOutChPanels.Length; i++)
            {
                mDscOutChPanels[i].UpdateAllNumInList();
            }
            #endregion
        }

        /// <summary>
        /// Builds nine values: the eight input states with a true placed before D6, giving D1, D2,
        /// true, D6, D7, D8, D9, D10, D11.
        /// </summary>
        public bool[] GetDscInValues()
        {
            try
            {
                var dscInValues = new bool[mDscInChPanels.Length + 1];
                int k = 0;

                for (int i = 0; i < mDscInChPanels.Length; i++)
                {
                    // The extra entry is written just before the third panel, at position 2.
                    if (i == 2) { dscInValues[k++] = true; }
                    dscInValues[k++] = mDscInChPanels[i].GetValue().enabled;
                }

                return dscInValues;
            }
            catch (Exception ex)
            {
                // Any failure reading a panel is written to the console and reported as null,
                // which UpdateDscOutValues treats as nothing to update.
                Console.Write(ex.Message + " " + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Returns an empty string when both groups are available; otherwise it names the blocked
        /// inputs and the counters that block them, with the flags choosing the wording for each
        /// layout.
        /// </summary>
        private string GenerateMessage(bool state1_6, bool state8_9, bool excludeCt34, bool xx3xA, bool xxx5A)
        {
            // These texts describe the case where only the first group is blocked; for example
            // with all flags false it reads D1,D2,D6,D7 against CT1 to CT4.
            string dsc = xx3xA ? "D1,D2" : xxx5A ? "D1,D7" : excludeCt34 ? "D6,D7" : "D1,D2,D6,D7";
            string counters = xx3xA ? "СТ3,СТ4" : xxx5A ? "СТ2,СТ3" : excludeCt34 ? "СТ1,СТ2" : "СТ1,СТ2,СТ3,СТ4";

            // When both groups are blocked, both input lists and both counter lists are joined.
            if ((!state1_6) && (!state8_9))
            {
                dsc = xx3xA ? "D1,D2,D8,D9" : xxx5A ? "D1,D7,D8" : "D1,D2,D6,D7,D8,D9";
                counters = xx3xA ? "СТ3,СТ4,СТ5,СТ6" : xxx5A ? "СТ2,СТ3,СТ5" : excludeCt34 ? "СТ1,СТ2,СТ5,СТ6" : "СТ1,СТ2,СТ3,СТ4,СТ5,СТ6";
            }
            else if (!state8_9)
            {
                // When only the second group is blocked, with excludeCt34 set it names D1,D2,D8,D9
                // and otherwise D8,D9 (or D8 with xxx5A), with CT5,CT6 (or CT5).
                dsc = xx3xA ? "D8,D9" : xxx5A ? "D8" : excludeCt34 ? "D1,D2,D8,D9" : "D8,D9";
                counters = xxx5A ? "СТ5" : "СТ5,СТ6";
            }

            // The outer format adds nothing beyond returning the inner text or an empty string.
            return string.Format("{0}", state1_6 & state8_9 ? "" : string.Format("Входы {0} недоступны, т.к. включен один из входов {1}", dsc, counters));
        }

        /// <summary>
        /// Задать имя канала выхода.
        /// </summary>
        /// <param name="connector">коннектор</param>
        /// <param name="channelName">наименование канала</param>
        public void UpdateChannelName(int connector, string channelName)
        {
            // The upper four bits select the connector group and the lower four the channel; for
            // example 0x2C splits into 2 and 12.
            int major = connector >> 4;
            int minor = connector & 0xF;
            switch (major)
            {
                case 2:
                    if (minor < 11) // Номер дискретного входа
                    {
                        // A low part below 11 is an input; its position in DscMapIndex is the
                        // panel index, and an unmatched value is ignored.
                        int index = Array.IndexOf(GlobalParam.DscMapIndex, minor);
                        if (index > -1) mDscInChPanels[index].UpdateChannelName(connector, channelName);
                    }
                    else
                    {
                        // Output connectors count down from 0x2F, so 0xF minus the low part gives
                        // the panel; 0x2C gives 3, OUT4.
                        mDscOutChPanels[0xF - minor].UpdateChannelName(connector, channelName);
                    }
                    // Connectors in other groups are ignored.
                    break;
            }
        }

        /// <summary>
        /// Forwards a panel's rename to listeners of this page; nothing happens when no one is
        /// subscribed.
        /// </summary>
        private void ChannelNameChangedInternal(int connector, string channelName)
        {
            ChannelNameChanged?.Invoke(connector, channelName);
        }

        /// <summary>
        /// Keeps the button and dscState in step with the panel's switch, then re-applies the
        /// paired rules of the three combined-key layouts; other layouts are not recomputed on a
        /// toggle.
        /// </summary>
        private void ChannelOnOffChangedInternal(int connector, bool enabled)
        {
            RefreshDscButton(connector, enabled);
            if (get_arrBBwithDsc1789Out345(AAA, BB, HH))
            {
                DscInOutButtonEnable_Dsc1789Out345();
            }
            else if (get_arrBBwithDsc789Out345(AAA, BB, HH))
            {
                DscInOutButtonEnable_Dsc789Out345(angDelay != 0, true);
            }
            else if (get_arrBBwithDsc789Out45(AAA, BB, HH))
            {
                DscInOutButtonEnable_Dsc789Out345(false, false);
            }
        }

        /// <summary>
        /// For keys where Is_4xx is true, the key is AAA shifted left eight bits ORed with BB and
        /// looked up in a list; otherwise AAA, BB and HH all zero counts as a match, HH below 20
        /// never matches and HH of 20 and above checks BB.
        /// </summary>
        public static bool get_arrBBwithDsc00(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBB4xx_withDsc00 = { 0x4F010, 0x4F011 };
            int[] arrBBwithDsc00_HH20 = { 0xA2, 0xB2, 0xA8, 0xB8, 0x99, 0xA9, 0xB9 };
            return RgConfig.Is_4xx(mAAA) ? arrBB4xx_withDsc00.Contains(mAAA << 8 | mBB) : mAAA == 0 && mBB == 0 && mHH == 0 ? true : mHH < 20 ? false : arrBBwithDsc00_HH20.Contains(mBB);
        }

        /// <summary>
        /// Matches only when Is_4xx is false and HH is 20 or above, on four BB values.
        /// </summary>
        public static bool get_arrBBwithDsc1(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBBwithDsc1_HH20 = { 0x69, 0x79, 0xC9, 0xE9 };
            return RgConfig.Is_4xx(mAAA) ? false : mHH < 20 ? false : arrBBwithDsc1_HH20.Contains(mBB);
        }

        /// <summary>
        /// Matches a single BB value when Is_4xx is false and HH is 20 or above.
        /// </summary>
        public static bool get_arrBBwithDsc5(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBBwithDsc5_HH20 = { 0x89 };
            return RgConfig.Is_4xx(mAAA) ? false : mHH < 20 ? false : arrBBwithDsc5_HH20.Contains(mBB);
        }

        /// <summary>
        /// Matches three BB values when Is_4xx is false and HH is 20 or above.
        /// </summary>
        public static bool get_arrBBwithDsc1345(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBBwithDsc1345_HH20 = { 0x09, 0x19, 0x29 };
            return RgConfig.Is_4xx(mAAA) ? false : mHH < 20 ? false : arrBBwithDsc1345_HH20.Contains(mBB);
        }

        public static bool get_arrBBwithDsc345(ushort mAAA, byte mBB, int mHH)
        {
            return false;
        }
        /// <summary>
        /// Uses separate BB lists for HH below 20 and for 20 and above; the all-zero triple is
        /// explicitly excluded, so it reaches the Dsc00 layout instead.
        /// </summary>
        public static bool get_arrBBwithDsc12(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBBwithDsc12_HH0_19 = { 0x00, 0x01, 0x02, 0x03, 0x05, 0x10, 0x11, 0x12, 0x13, 0x15, 0x20, 0x21, 0x22, 0x23, 0x25, 0x31, 0x32, 0x33, 0x35 };
            int[] arrBBwithDsc12_HH20 = { 0x31, 0x32, 0x33, 0x35 };
            return RgConfig.Is_4xx(mAAA) ? false : mAAA == 0 && mBB == 0 && mHH == 0 ? false : mHH < 20 ? arrBBwithDsc12_HH0_19.Contains(mBB) : arrBBwithDsc12_HH20.Contains(mBB);
        }

        /// <summary>
        /// Also consulted by GetEnabledD8_D9, where a match keeps D8 and D9 available.
        /// </summary>
        public static bool get_arrBBwithDsc1267(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBBwithDsc1267_HH0_19 = { 0x04, 0x06, 0x07, 0x14, 0x16, 0x17, 0x24, 0x26, 0x27, 0x34, 0x36, 0x37 };
            int[] arrBBwithDsc1267_HH20 = { 0x34, 0x36, 0x37 };
            return RgConfig.Is_4xx(mAAA) ? false : mHH < 20 ? arrBBwithDsc1267_HH0_19.Contains(mBB) : arrBBwithDsc1267_HH20.Contains(mBB);
        }

        /// <summary>
        /// Both lists hold the same values, so when Is_4xx is false only BB decides.
        /// </summary>
        public static bool get_arrBBwithDsc126789Out1(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBBwithDsc126789Out1_HH0_19 = { 0x40, 0x50, 0x51, 0x52, 0x53, 0x54 };
            int[] arrBBwithDsc126789Out1_HH20 = { 0x40, 0x50, 0x51, 0x52, 0x53, 0x54 };
            return RgConfig.Is_4xx(mAAA) ? false : mHH < 20 ? arrBBwithDsc126789Out1_HH0_19.Contains(mBB) : arrBBwithDsc126789Out1_HH20.Contains(mBB);
        }

        /// <summary>
        /// Matches only when HH is 20 or above; BB 0x05 is one of its values.
        /// </summary>
        public static bool get_arrBBwithDsc126789Out12(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBBwithDsc126789Out12_HH20 = { 0x05, 0x07, 0x08, 0x15, 0x17, 0x18, 0x25, 0x27, 0x28, 0x65, 0x67, 0x68, 0xE5, 0xE7, 0xE8 };
            return RgConfig.Is_4xx(mAAA) ? false : mHH < 20 ? false : arrBBwithDsc126789Out12_HH20.Contains(mBB);
        }

        /// <summary>
        /// Matches only when HH is 20 or above, over the BB values listed.
        /// </summary>
        public static bool get_arrBBwithDsc126789_10_11(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBBwithDsc126789_10_11_HH20 = { 0x00, 0x01, 0x02, 0x03, 0x04, 0x06, 0x10, 0x11, 0x12, 0x13, 0x14, 0x16, 0x20, 0x21, 0x22, 0x23, 0x24, 0x26, 0x60, 0x61, 0x62, 0x63, 0x64, 0x66, 0xE0, 0xE1, 0xE2, 0xE3, 0xE4, 0xE6 };
            return RgConfig.Is_4xx(mAAA) ? false : mHH < 20 ? false : arrBBwithDsc126789_10_11_HH20.Contains(mBB);
        }

        /// <summary>
        /// Matches only BB 0x41 with HH below 20.
        /// </summary>
        public static bool get_arrBBwithDsc126789(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBBwithDsc126789_HH0_19 = { 0x41 };
            return RgConfig.Is_4xx(mAAA) ? false : mHH < 20 ? arrBBwithDsc126789_HH0_19.Contains(mBB) : false;
        }

        /// <summary>
        /// Matches BB 0x95 or 0x98 with HH of 20 and above.
        /// </summary>
        public static bool get_arrBBwithDsc6Out1(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBBwithDsc6Out1_HH20 = { 0x95, 0x98 };
            return RgConfig.Is_4xx(mAAA) ? false : mHH < 20 ? false : arrBBwithDsc6Out1_HH20.Contains(mBB);
        }
        public static bool get_arrBBwithDsc1Out1(ushort mAAA, byte mBB, int mHH)
        {
            return RgConfig.Is_4xx(mAAA) ? false : mHH < 20 ? false : false;
        }

        /// <summary>
        /// Matches BB 0x0A or 0x2A with HH of 20 and above.
        /// </summary>
        public static bool get_arrBBwithDsc1289(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBBwithDsc1289_HH20 = { 0x0A, 0x2A };
            return RgConfig.Is_4xx(mAAA) ? false : mHH < 20 ? false : arrBBwithDsc1289_HH20.Contains(mBB);
        }
        /// <summary>
        /// Matches BB 0x5A with HH of 20 and above.
        /// </summary>
        public static bool get_arrBBwithDsc178(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBBwithDsc178_HH20 = { 0x5A };
            return RgConfig.Is_4xx(mAAA) ? false : mHH < 20 ? false : arrBBwithDsc178_HH20.Contains(mBB);
        }
        /// <summary>
        /// Applies only when Is_4xx is true; the key is AAA shifted left eight bits ORed with BB,
        /// so AAA 0x4D0 with BB 0x21 forms 0x4D021, one of the listed keys.
        /// </summary>
        public static bool get_arrBBwithDsc1789Out345(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBB4xx_withDsc1789Out345 = { 0x4D020, 0x4D021, 0x4D022, 0x4D024, 0x4D025, 0x4D026, 0x4D030, 0x4D031, 0x4D032, 0x4D034, 0x4D035, 0x4D036, 0x4D040, 0x4D041, 0x4D042, 0x4D044, 0x4D045, 0x4D046, 0x4D050, 0x4D051, 0x4D052, 0x4D054, 0x4D055, 0x4D056 };
            return RgConfig.Is_4xx(mAAA) ? arrBB4xx_withDsc1789Out345.Contains(mAAA << 8 | mBB) : false;
        }

        /// <summary>
        /// Same combined-key lookup as Dsc1789Out345 against its own list; HH is not used.
        /// </summary>
        public static bool get_arrBBwithDsc789Out345(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBB4xx_withDsc789Out345 = { 0x4D121, 0x4D125, 0x4D131, 0x4D135, 0x4D141, 0x4D145, 0x4D151, 0x4D155 };
            return RgConfig.Is_4xx(mAAA) ? arrBB4xx_withDsc789Out345.Contains(mAAA << 8 | mBB) : false;
        }

        /// <summary>
        /// Same combined-key lookup against four keys; HH is not used.
        /// </summary>
        public static bool get_arrBBwithDsc789Out45(ushort mAAA, byte mBB, int mHH)
        {
            int[] arrBB4xx_withDsc789Out45 = { 0x4D029, 0x4D039, 0x4D049, 0x4D059 };
            return RgConfig.Is_4xx(mAAA) ? arrBB4xx_withDsc789Out45.Contains(mAAA << 8 | mBB) : false;
        }

        #endregion

        public bool VerifyAndSetTemplateToLogger(RemoteCfgTemplateParams cfgTemplateParams, string uin, int ss, RgConfig templateCfg, RgConfig rgCfg, out string validatingError)
        {
            validatingError = "";
            return true;
        }

        /// <summary>
        /// Attaches the shared style event handling to the thirteen selector buttons, in the same
        /// order as the button list.
        /// </summary>
        public void SetStyle()
        {
            var ctrs = new[]
            {
                DscIn1Button,
                DscIn2Button,
                DscIn6Button,
                DscIn7Button,
                DscIn8Button,
                DscIn9Button,
                DscIn10Button,
                DscIn11Button,
                DscOut1Button,
                DscOut2Button,
                DscOut3Button,
                DscOut4Button,
                DscOut5Button,
            };

            Array.ForEach(ctrs, FactoryStylized.ControlEvent);
        }

        /// <summary>
        /// Always stores the version; the panels are refreshed only after FillUI has run and
        /// outside template mode, since template mode hides them anyway.
        /// </summary>
        public void UpdateCfgVersion(int newVersion)
        {
            CfgVersion = newVersion;
            if (!inited) return;
            if (cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
            {
                return;
            }
            // Only input panels react to the version; output panels keep their state until the
            // next FillUI.
            for (int i = 0; i < mDscInChPanels.Length; i++)
            {
                mDscInChPanels[i].SetControlVisible(FromFileItem, TemplateItem, AAA, BB, HH, CfgVersion);
            }
        }

        /// <summary>
        /// Stores the delay for later rule checks; the exclusion rules themselves are not re-run
        /// here.
        /// </summary>
        public void UpdateAngDelay(int _angDelay)
        {
            angDelay = _angDelay;
            if (RgConfig.Is_4Dx(AAA) && angDelay > 0)//передача р8 с задержкой включена для 4Dx
            {
                // Panel index 5 is D9, so enabling the delay on a key where Is_4Dx is true
                // switches D9 off through its own panel.
                mDscInChPanels[5].OnOffChanged(false);//откл входа D9 если включим р8 с задержкой
            }
        }
    }
}
