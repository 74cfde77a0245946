/*
 * Builds the device measuring window: it declares every control and the state the window keeps,
 * and starts the layout. The constructor calls the four InitializeComponentPart methods in order
 * before it touches any control, because Part1 is where every control field gets its instance.
 * Part1 suspends layout on the containers and the form, then sets up the tab control, the measure
 * page and the measurement table. That table gets 96 Modbus cells, 12 rows of 8 slots, each slot a
 * yellow value label plus a unit label. After the parts run, the constructor finishes the table
 * columns, links the analog labels, hooks the timers and loads the graph settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using Protocol;
using Protocol.Frame.Mux;

namespace brilavio
{
    public partial class Form_Measuring : Form
    {
        #region Controls
        /// <summary>
        /// Owner container for the tool tip and image list, which Part1 creates with it as their
        /// constructor argument.
        /// </summary>
        private IContainer components;
        private ToolTip mCtlToolTip;
        private ImageList mCtlMeasureControlImages;
        private TabControl mCtlTab;
        private TabPage mCtlMeasurePage, mCtlActivatingPage, mCtlRadioPage, mCtlCalibPage, mCtlMetrologPage, mCtlMeasureGraphPage;
        private Label lblCaption, lblCaptionRxq, labelRSSI, label1, label2, label3;
        private Label label4, label5, label6, label7, label8, label9;
        private Label label10, label11, label12, label13, label16, label17;
        private Label label18, label19, label20, label21, mCtlMsrHeadAC_N, mCtlMsrHeadC;
        private Label mCtlMsrHeadAA_N, mCtlMsrHeadA, mCtlMeasViewMode, mCtlMsrDscAC0_N, mCtlMsrDscAC1_N, mCtlMsrDscAC2_N;
        private Label mCtlMsrDscAC3_N, mCtlMsrDscAC4_N, mCtlMsrDscAC5_N, mCtlMsrDscAC6_N, mCtlMsrDscAC7_N, mCtlMsrValC1;
        private Label mCtlMsrValC2, mCtlMsrValC3, mCtlMsrValC4, mCtlMsrValC5, mCtlMsrValC6, mCtlMsrDimC1;
        private Label mCtlMsrDimC2, mCtlMsrDimC3, mCtlMsrDimC4, mCtlMsrDimC5, mCtlMsrDimC6, mCtlMsrA1_N;
        private Label mCtlMsrA2_N, mCtlMsrA3_N, mCtlMsrA4_N, mCtlMsrA5_N, mCtlMsrA6_N, mCtlMsrA7_N;
        private Label mCtlMsrA8_N, mCtlMsrA9_N, mCtlMsrA11_N, mCtlMsrA12_N, mCtlMsrValA1, mCtlMsrValA2;
        private Label mCtlMsrValA3, mCtlMsrValA4, mCtlMsrValA5, mCtlMsrValA6, mCtlMsrValA7, mCtlMsrValA8;
        private Label mCtlMsrValA9, mCtlMsrValA11, mCtlMsrValA12, mCtlMsrDimA1, mCtlMsrDimA2, mCtlMsrDimA3;
        private Label mCtlMsrDimA4, mCtlMsrDimA5, mCtlMsrDimA6, mCtlMsrDimA7, mCtlMsrDimA8, mCtlMsrDimA9;
        private Label mCtlMsrDimA11, mCtlMsrDimA12, mCtlIdLbl, mCtlDevIdLbl, mCtlDevId, mCtlImeiLbl;
        private Label mCtlImei, mCtlSetupFuncLbl, mCtlCalibAngInfo, mCtlClbAngLowVal_, mCtlClbAngHighVal_, mCtlClbAngLow;
        private Label mCtlClbAngHigh, mCtlCalibRtc, mCtlCalibRtcInfo, mCtlClbRtcFLbl, mCtlClbRtcPpmInfo, mCtlMetrolInfo;
        private Label mCtlMeasureCalcInNameLbl, mCtlMeasureCalcInA1ConstLbl, mCtlMeasureCalcInA2ConstLbl;
        private Button btnView, btnClose, mCtlBtnIncId, mCtlActivate, mCtlEraseArc, mCtlClbAngLowGo;
        private Button mCtlClbAngHighGo, mCtlClbRtcGo, mCtlClbRtcFOutEnable, mCtlClbRtcFOutDisable, mCtlArcLoadFile, mCtlTableView;
        private Button mCtlGraphView, mCtlMeasureGraphSettBtn, mCtlMeasureBtn, mCtlMeasureBtnRefresh, mCtlTableBtnSave, mCtlArcLoadDeviceBtn;
        private Button mCtlMeasureCalcInSettingsBtnHelp, mCtlMeasureCalcInSettingsBtnSaveClose, mCtlMeasureCalcInSettingsBtnClose, mCtlChartBtnZoom, mCtlChartBtnZoomX, mCtlChartBtnZoomY;
        private Button mCtlChartBtnUnZoom, mCtlChartBtnUnZoomX, mCtlChartBtnUnZoomY, mCtlChartBtnScrollLeft, mCtlChartBtnScrollRight, mCtlChartBtnScrollUp;
        private Button mCtlChartBtnScrollDown, mCtlChartBtnResetZoom, mCtlChartBtnSave;
        private RadioButton mCtlClbRtcCycle8, mCtlClbRtcCycle32;
        private GroupBox mCtlClbRtcCycle;
        private Custom_UC.NumericTextBox mCtlId, mCtlSetupFunc, mCtlClbRtcHzVal;
        private Custom_UC.ColorComboBox mCtlCalibAngN, mCtlMeasureCalcInUnitVal, mCtlMeasureCalcInFormulaVal, mCtlMeasureCalcInA1Val, mCtlMeasureCalcInA2Val, mCtlPeriodCloseArchiveVal;
        private MaskedTextBox.MaskedTextBox mCtlMeasureCalcInA1ConstVal, mCtlMeasureCalcInA2ConstVal, mCtlMeasureCalcInK1Val, mCtlMeasureCalcInK2Val;
        private TextBox mCtlEditValue;
        private TableLayoutPanel mCtlMsrAngCntTable, mCtlMsrDscTable, mCtlMsrOutTable, mCtlRadioTable;
        private Panel mCtlPanelEditValue, mCtlMeasureGraphSettPanel, mCtlMeasureCalcInSettingsPanel, mCtlMeasureCommonSettingsPanel, mCtlChartScalePanel;
        private SplitContainer mCtlMeasureGraphMainSplit, mCtlMeasureGraphSplit;
        private DataGridView mCtlMeasureGraphSett, mCtlMeasureGraphChartSett, mCtlMeasureGraphTable;
        private Chart mCtlMeasureGraphChart;
        #endregion

        #region State
        private readonly object ObjLock = new object();
        /// <summary>
        /// Its interval is not set here; ticks go to mTimer_Tick, hooked in the constructor, and it
        /// is not started there.
        /// </summary>
        private readonly Timer mTimer = new Timer();
        /// <summary>
        /// One-minute interval (60000 ms); ticks go to mTimerSaveFile_Tick, hooked in the
        /// constructor.
        /// </summary>
        private readonly Timer mTimerSaveFile = new Timer { Interval = 60000 };
        /// <summary>
        /// Starts at Environment.TickCount, the milliseconds since system start, taken when the
        /// form is constructed.
        /// </summary>
        private int tickMeasure = Environment.TickCount;
        /// <summary>
        /// Request frame built once by MeasureReqFrame.Create when the field is initialised, before
        /// the constructor body runs.
        /// </summary>
        private MuxFrame mReqFrame = MeasureReqFrame.Create();
        private MuxFrame mResFrame;
        private TabPage mLastTabPage;
        private Form_Archive mArchiveForm;

        // the connected device as its uid frame tells it
        private string mUidStr;
        private ushort mAAA;
        private byte mBB, mHH;

        // measurement table
        private bool mUnitMode = true;
        private Label mEditLabel;
        /// <summary>
        /// Both start at -1, which is outside any table row or column.
        /// </summary>
        private int mEditRow = -1, mEditCol = -1;
        /// <summary>
        /// Index i holds the labels of analog input i+1; the constructor leaves index 9 null
        /// because no A10 labels exist, so code indexing these arrays must allow for null.
        /// </summary>
        private Label[] mAngValLabels, mAngDimLabels;
        /// <summary>
        /// 12 * 8 = 96 entries, one per Modbus value cell that Part1 adds (rows 1-12, slots 0-7).
        /// </summary>
        private readonly ModbusResFrame.ModbusValue[] modbusValues = new ModbusResFrame.ModbusValue[12 * 8];
        // Channels of the connected device that are shown and archived: from its stored
        // configuration, or every channel when none is stored.
        private readonly HashSet<byte> DscValueEn = new HashSet<byte>();
        private readonly HashSet<byte> CntValueEn = new HashSet<byte>();
        private readonly HashSet<byte> AngValueEn = new HashSet<byte>();
        private readonly HashSet<byte> ModbusValueEn = new HashSet<byte>();

        // radio
        private byte mRadioSimN = 1;
        /// <summary>
        /// Two entries, both null until assigned.
        /// </summary>
        private readonly RadioInfo[] mRadioInfo = new RadioInfo[2];
        private readonly RadioConfig mRadioConfig = new RadioConfig();
        private readonly RadioNetworkInfoCollector radioNetworkInfoCollector = new RadioNetworkInfoCollector();
        /// <summary>
        /// Six brushes, from green through red down to grays.
        /// </summary>
        private readonly Brush[] mRxLevRangeBrushes = { Brushes.LimeGreen, Brushes.YellowGreen, Brushes.Orange, Brushes.Red, Brushes.DimGray, Brushes.LightGray };

        // calibration
        private CalibAngState mClbAngState = CalibAngState.None;
        /// <summary>
        /// 0xFF is the starting selection for both the angle and the measurand.
        /// </summary>
        private byte mClbSelAng = 0xFF;
        private byte mClbSelMeasurand = 0xFF;
        private double mClbAngValL, mClbAngValH;
        /// <summary>
        /// Fixed at five values each, filled by index through mClbAngValIdx.
        /// </summary>
        private readonly double[] mClbAngValL_ = new double[5];
        private readonly double[] mClbAngValH_ = new double[5];
        private int mClbAngValIdx;
        /// <summary>
        /// Up to six decimals with trailing zeros dropped: 2.50 formats as "2.5", 3.0 as "3".
        /// </summary>
        private readonly string fmtDbl = "0.######";
        // Reference points of the temperature sensors by the sensor code of the measurement
        // (0 detector, 1 Pt100 three-wire, 2 thermocouple J, 3 Pt500, 4 Pt1000): what to connect
        // for the low and the high point, and the temperatures (°C) these stand for.
        private readonly string[,] rageInfo =
        {
            { "?", "?" },
            { "100 Ом (0 °C)", "138,51 Ом (100 °C)" },
            { "0 мВ (0 °C)", "5,269 мВ (100 °C)" },
            { "500 Ом (0 °C)", "692,53 Ом (100 °C)" },
            { "1000 Ом (0 °C)", "1385,06 Ом (100 °C)" },
        };
        /// <summary>
        /// Rows parallel rageInfo by the same sensor code: row 0 is all zero, and rows 1-4 give 0
        /// and 100, the °C of their low and high reference points.
        /// </summary>
        private readonly double[,] Tparam =
        {
            { 0, 0 },
            { 0, 100 },
            { 0, 100 },
            { 0, 100 },
            { 0, 100 },
        };

        // measurements: table, chart and CSV archive
        private readonly Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>> dictMeasureValues = new Dictionary<string, Dictionary<DateTime, ParamValueUnit[]>>();
        /// <summary>
        /// Keyed by string; filled by the graph-setting methods the constructor calls.
        /// </summary>
        private readonly Dictionary<string, GraphSett> dictGraphSettValues = new Dictionary<string, GraphSett>();
        /// <summary>
        /// Four chart options, keyed by their caption, each starting at 1 or 0.
        /// </summary>
        private readonly Dictionary<string, int> dictGraphSettChartValues = new Dictionary<string, int>
        {
            { "Курсор графика", 1 },
            { "Точки графика", 0 },
            { "Описание графиков", 1 },
            { "Описание точек", 0 },
        };
        /// <summary>
        /// Keys 0-3 combine A1 and A2 by +, -, * or /, then scale by k1 and offset by k2. For
        /// example key 1 with A1 = 10, A2 = 4, k1 = 2, k2 = 1 gives (10 - 4) * 2 + 1 = 13.
        /// </summary>
        private readonly Dictionary<int, string> FormulaDict = new Dictionary<int, string>
        {
            { 0, "(A1 + A2) * k1 + k2" },
            { 1, "(A1 - A2) * k1 + k2" },
            { 2, "(A1 * A2) * k1 + k2" },
            { 3, "(A1 / A2) * k1 + k2" },
        };
        /// <summary>
        /// Ten colour pairs; the second of each pair is White or Black.
        /// </summary>
        private readonly Tuple<Color, Color>[] GraphColor =
        {
            Tuple.Create(Color.RoyalBlue, Color.White),
            Tuple.Create(Color.Crimson, Color.White),
            Tuple.Create(Color.ForestGreen, Color.White),
            Tuple.Create(Color.DarkOrange, Color.Black),
            Tuple.Create(Color.DarkViolet, Color.White),
            Tuple.Create(Color.Teal, Color.White),
            Tuple.Create(Color.Gold, Color.Black),
            Tuple.Create(Color.SaddleBrown, Color.White),
            Tuple.Create(Color.DeepPink, Color.White),
            Tuple.Create(Color.SlateGray, Color.White),
        };
        /// <summary>
        /// The selection colours equal the normal ones, so a selected title cell looks the same as
        /// an unselected one.
        /// </summary>
        private readonly DataGridViewCellStyle TitleStyle = new DataGridViewCellStyle
        {
            BackColor = Color.LightGray,
            SelectionBackColor = Color.LightGray,
            SelectionForeColor = Color.Black,
            Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold),
        };
        /// <summary>
        /// All four view flags start true.
        /// </summary>
        private bool TableViewState = true;
        private bool GraphViewState = true;
        private bool SettViewState = true;
        private bool ConnectItemViewState = true;
        /// <summary>
        /// The graph table sort starts ascending on the column named "dt".
        /// </summary>
        private ColSortTypeEnum GraphTableColSortType = ColSortTypeEnum.Asc;
        private readonly string GraphTableColSortName = "dt";
        private int currentCalcInRowIndex, currentCalcInColumnIndex;
        /// <summary>
        /// Starts empty, with firstMeasureCache set until changed.
        /// </summary>
        private readonly List<string> MeasureDataCache = new List<string>();
        private bool firstMeasureCache = true;
        private string CaptionMeasure = "";
        /// <summary>
        /// Stays null until assigned.
        /// </summary>
        private bool[] CaptionMeasureSlots;
        private string filePathCsvArchive = "";
        /// <summary>
        /// DateTime.MinValue here means no start time has been set yet; filePathCsvArchive likewise
        /// starts empty.
        /// </summary>
        private DateTime startDateTimeCsvArchive = DateTime.MinValue;

        // chart drawing
        private readonly float ZoomScale = 0.25f;
        private bool IsZoomed;
        private bool cursorVisible;
        private bool UseMouseDown;
        private bool bDrawZoomRect;
        private Rectangle zoomRect;
        private Point MouseDownPoint;
        private int cursorX;
        /// <summary>
        /// Stays null until assigned.
        /// </summary>
        private List<CursorInfo> cursorInfo;
        private readonly Font cursorFont = new Font("Microsoft Sans Serif", 8.25f);
        private readonly Font cursorFontBold = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
        /// <summary>
        /// Dashed black outline pen, used alongside zoomRect and bDrawZoomRect.
        /// </summary>
        private readonly Pen penZoomRect = new Pen(Color.Black) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash };
        private readonly Pen penGray = new Pen(Color.Gray);
        private readonly Pen penCursorLine = new Pen(Color.DimGray);
        private readonly Brush brushWhite = Brushes.White;
        private readonly Brush brushBlack = Brushes.Black;
        #endregion

        /// <summary>
        /// Builds the window in a fixed order: all controls first, then the table columns and label
        /// arrays, event wiring, style and font, and last the settings-dependent views.
        /// </summary>
        public Form_Measuring()
        {
            InitializeComponentPart1();
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();

            // Part2 styles columns 0-21; the last slot's unit column and a filler that takes the rest.
            mCtlMsrAngCntTable.ColumnStyles.Add(new ColumnStyle());
            // Part1 sets ColumnCount to 24, and Part2 styles 22 columns, so these two styles
            // complete it. The last Modbus slot (slot 7) uses columns 7 + 14 = 21 for its value
            // and 22 for its unit, leaving column 23 to take the remaining width.
            mCtlMsrAngCntTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            // Position 9 is null where an A10 label would be, keeping each analog input at index
            // number minus one.
            mAngValLabels = new[] { mCtlMsrValA1, mCtlMsrValA2, mCtlMsrValA3, mCtlMsrValA4, mCtlMsrValA5, mCtlMsrValA6, mCtlMsrValA7, mCtlMsrValA8, mCtlMsrValA9, null, mCtlMsrValA11, mCtlMsrValA12 };
            mAngDimLabels = new[] { mCtlMsrDimA1, mCtlMsrDimA2, mCtlMsrDimA3, mCtlMsrDimA4, mCtlMsrDimA5, mCtlMsrDimA6, mCtlMsrDimA7, mCtlMsrDimA8, mCtlMsrDimA9, null, mCtlMsrDimA11, mCtlMsrDimA12 };
            // Handlers are attached here only; neither timer is started in the constructor.
            mTimer.Tick += mTimer_Tick;
            mTimerSaveFile.Tick += mTimerSaveFile_Tick;
            // One archive form is made per measuring form and kept in mArchiveForm.
            mArchiveForm = new Form_Archive();

            SetStyle();
            // The font is applied after SetStyle has run.
            Settings.UpdateFont(this);
            // mUnitMode starts true, so the view-mode caption begins in the units mode rather than
            // the impulse mode.
            mCtlMeasViewMode.Text = mUnitMode ? "ед.изм." : "имп.";
            // A stored value of 0 selects item 0; any other value, including negatives, selects
            // item 1.
            mCtlPeriodCloseArchiveVal.SelectedIndex = Settings.MeasurePeriodCloseArchive == 0 ? 0 : 1;
            // The graph settings are built before the chart settings are built and then refreshed.
            MeasureGraphSettInit();
            MeasureGraphSettChartInit();
            MeasureGraphSettChartRefresh();
            UpdateCursorView();
            UpdateStateSplitContainers();
            // Last step, after the cursor view and split-container state are set.
            MeasureBtnRefresh();
        }

        /// <summary>
        /// Creates every control and begins the layout that Parts 2 to 4 continue: the tabs, the
        /// measure page and its tables (with the Modbus slots), the tool tip and the image list.
        /// </summary>
        private void InitializeComponentPart1()
        {
            components = new Container();
            mCtlToolTip = new ToolTip(components);
            mCtlMeasureControlImages = new ImageList(components);
            mCtlTab = new TabControl();
            mCtlMeasurePage = new TabPage();
            mCtlActivatingPage = new TabPage();
            mCtlRadioPage = new TabPage();
            mCtlCalibPage = new TabPage();
            mCtlMetrologPage = new TabPage();
            mCtlMeasureGraphPage = new TabPage();
            lblCaption = new Label();
            lblCaptionRxq = new Label();
            labelRSSI = new Label();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            label13 = new Label();
            label16 = new Label();
            label17 = new Label();
            label18 = new Label();
            label19 = new Label();
            label20 = new Label();
            label21 = new Label();
            mCtlMsrHeadAC_N = new Label();
            mCtlMsrHeadC = new Label();
            mCtlMsrHeadAA_N = new Label();
            mCtlMsrHeadA = new Label();
            mCtlMeasViewMode = new Label();
            mCtlMsrDscAC0_N = new Label();
            mCtlMsrDscAC1_N = new Label();
            mCtlMsrDscAC2_N = new Label();
            mCtlMsrDscAC3_N = new Label();
            mCtlMsrDscAC4_N = new Label();
            mCtlMsrDscAC5_N = new Label();
            mCtlMsrDscAC6_N = new Label();
            mCtlMsrDscAC7_N = new Label();
            mCtlMsrValC1 = new Label();
            mCtlMsrValC2 = new Label();
            mCtlMsrValC3 = new Label();
            mCtlMsrValC4 = new Label();
            mCtlMsrValC5 = new Label();
            mCtlMsrValC6 = new Label();
            mCtlMsrDimC1 = new Label();
            mCtlMsrDimC2 = new Label();
            mCtlMsrDimC3 = new Label();
            mCtlMsrDimC4 = new Label();
            mCtlMsrDimC5 = new Label();
            mCtlMsrDimC6 = new Label();
            mCtlMsrA1_N = new Label();
            mCtlMsrA2_N = new Label();
            mCtlMsrA3_N = new Label();
            mCtlMsrA4_N = new Label();
            mCtlMsrA5_N = new Label();
            mCtlMsrA6_N = new Label();
            mCtlMsrA7_N = new Label();
            mCtlMsrA8_N = new Label();
            mCtlMsrA9_N = new Label();
            mCtlMsrA11_N = new Label();
            mCtlMsrA12_N = new Label();
            mCtlMsrValA1 = new Label();
            mCtlMsrValA2 = new Label();
            mCtlMsrValA3 = new Label();
            mCtlMsrValA4 = new Label();
            mCtlMsrValA5 = new Label();
            mCtlMsrValA6 = new Label();
            mCtlMsrValA7 = new Label();
            mCtlMsrValA8 = new Label();
            mCtlMsrValA9 = new Label();
            mCtlMsrValA11 = new Label();
            mCtlMsrValA12 = new Label();
            mCtlMsrDimA1 = new Label();
            mCtlMsrDimA2 = new Label();
            mCtlMsrDimA3 = new Label();
            mCtlMsrDimA4 = new Label();
            mCtlMsrDimA5 = new Label();
            mCtlMsrDimA6 = new Label();
            mCtlMsrDimA7 = new Label();
            mCtlMsrDimA8 = new Label();
            mCtlMsrDimA9 = new Label();
            mCtlMsrDimA11 = new Label();
            mCtlMsrDimA12 = new Label();
            mCtlIdLbl = new Label();
            mCtlDevIdLbl = new Label();
            mCtlDevId = new Label();
            mCtlImeiLbl = new Label();
            mCtlImei = new Label();
            mCtlSetupFuncLbl = new Label();
            mCtlCalibAngInfo = new Label();
            mCtlClbAngLowVal_ = new Label();
            mCtlClbAngHighVal_ = new Label();
            mCtlClbAngLow = new Label();
            mCtlClbAngHigh = new Label();
            mCtlCalibRtc = new Label();
            mCtlCalibRtcInfo = new Label();
            mCtlClbRtcFLbl = new Label();
            mCtlClbRtcPpmInfo = new Label();
            mCtlMetrolInfo = new Label();
            mCtlMeasureCalcInNameLbl = new Label();
            mCtlMeasureCalcInA1ConstLbl = new Label();
            mCtlMeasureCalcInA2ConstLbl = new Label();
            btnView = new Button();
            btnClose = new Button();
            mCtlBtnIncId = new Button();
            mCtlActivate = new Button();
            mCtlEraseArc = new Button();
            mCtlClbAngLowGo = new Button();
            mCtlClbAngHighGo = new Button();
            mCtlClbRtcGo = new Button();
            mCtlClbRtcFOutEnable = new Button();
            mCtlClbRtcFOutDisable = new Button();
            mCtlArcLoadFile = new Button();
            mCtlTableView = new Button();
            mCtlGraphView = new Button();
            mCtlMeasureGraphSettBtn = new Button();
            mCtlMeasureBtn = new Button();
            mCtlMeasureBtnRefresh = new Button();
            mCtlTableBtnSave = new Button();
            mCtlArcLoadDeviceBtn = new Button();
            mCtlMeasureCalcInSettingsBtnHelp = new Button();
            mCtlMeasureCalcInSettingsBtnSaveClose = new Button();
            mCtlMeasureCalcInSettingsBtnClose = new Button();
            mCtlChartBtnZoom = new Button();
            mCtlChartBtnZoomX = new Button();
            mCtlChartBtnZoomY = new Button();
            mCtlChartBtnUnZoom = new Button();
            mCtlChartBtnUnZoomX = new Button();
            mCtlChartBtnUnZoomY = new Button();
            mCtlChartBtnScrollLeft = new Button();
            mCtlChartBtnScrollRight = new Button();
            mCtlChartBtnScrollUp = new Button();
            mCtlChartBtnScrollDown = new Button();
            mCtlChartBtnResetZoom = new Button();
            mCtlChartBtnSave = new Button();
            mCtlClbRtcCycle8 = new RadioButton();
            mCtlClbRtcCycle32 = new RadioButton();
            mCtlClbRtcCycle = new GroupBox();
            mCtlId = new Custom_UC.NumericTextBox();
            mCtlSetupFunc = new Custom_UC.NumericTextBox();
            mCtlClbRtcHzVal = new Custom_UC.NumericTextBox();
            mCtlCalibAngN = new Custom_UC.ColorComboBox();
            mCtlMeasureCalcInUnitVal = new Custom_UC.ColorComboBox();
            mCtlMeasureCalcInFormulaVal = new Custom_UC.ColorComboBox();
            mCtlMeasureCalcInA1Val = new Custom_UC.ColorComboBox();
            mCtlMeasureCalcInA2Val = new Custom_UC.ColorComboBox();
            mCtlPeriodCloseArchiveVal = new Custom_UC.ColorComboBox();
            mCtlMeasureCalcInA1ConstVal = new MaskedTextBox.MaskedTextBox();
            mCtlMeasureCalcInA2ConstVal = new MaskedTextBox.MaskedTextBox();
            mCtlMeasureCalcInK1Val = new MaskedTextBox.MaskedTextBox();
            mCtlMeasureCalcInK2Val = new MaskedTextBox.MaskedTextBox();
            mCtlEditValue = new TextBox();
            mCtlMsrAngCntTable = new TableLayoutPanel();
            mCtlMsrDscTable = new TableLayoutPanel();
            mCtlMsrOutTable = new TableLayoutPanel();
            mCtlRadioTable = new TableLayoutPanel();
            mCtlPanelEditValue = new Panel();
            mCtlMeasureGraphSettPanel = new Panel();
            mCtlMeasureCalcInSettingsPanel = new Panel();
            mCtlMeasureCommonSettingsPanel = new Panel();
            mCtlChartScalePanel = new Panel();
            mCtlMeasureGraphMainSplit = new SplitContainer();
            mCtlMeasureGraphSplit = new SplitContainer();
            mCtlMeasureGraphSett = new DataGridView();
            mCtlMeasureGraphChartSett = new DataGridView();
            mCtlMeasureGraphTable = new DataGridView();
            mCtlMeasureGraphChart = new Chart();

            mCtlTab.SuspendLayout();
            mCtlMeasurePage.SuspendLayout();
            mCtlMsrOutTable.SuspendLayout();
            mCtlMsrDscTable.SuspendLayout();
            mCtlMsrAngCntTable.SuspendLayout();
            mCtlPanelEditValue.SuspendLayout();
            mCtlMeasureGraphPage.SuspendLayout();
            ((ISupportInitialize)mCtlMeasureGraphMainSplit).BeginInit();
            mCtlMeasureGraphMainSplit.Panel1.SuspendLayout();
            mCtlMeasureGraphMainSplit.Panel2.SuspendLayout();
            mCtlMeasureGraphMainSplit.SuspendLayout();
            ((ISupportInitialize)mCtlMeasureGraphSett).BeginInit();
            mCtlMeasureCalcInSettingsPanel.SuspendLayout();
            mCtlMeasureCommonSettingsPanel.SuspendLayout();
            ((ISupportInitialize)mCtlMeasureGraphChartSett).BeginInit();
            ((ISupportInitialize)mCtlMeasureGraphSplit).BeginInit();
            mCtlMeasureGraphSplit.Panel1.SuspendLayout();
            mCtlMeasureGraphSplit.Panel2.SuspendLayout();
            mCtlMeasureGraphSplit.SuspendLayout();
            ((ISupportInitialize)mCtlMeasureGraphTable).BeginInit();
            ((ISupportInitialize)mCtlMeasureGraphChart).BeginInit();
            mCtlChartScalePanel.SuspendLayout();
            mCtlMeasureGraphSettPanel.SuspendLayout();
            mCtlRadioPage.SuspendLayout();
            mCtlRadioTable.SuspendLayout();
            mCtlActivatingPage.SuspendLayout();
            mCtlCalibPage.SuspendLayout();
            mCtlClbRtcCycle.SuspendLayout();
            mCtlMetrologPage.SuspendLayout();
            SuspendLayout();

            // вкладки
            mCtlTab.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mCtlTab.Controls.Add(mCtlMeasurePage);
            mCtlTab.Controls.Add(mCtlActivatingPage);
            mCtlTab.Controls.Add(mCtlRadioPage);
            mCtlTab.Controls.Add(mCtlCalibPage);
            mCtlTab.Controls.Add(mCtlMetrologPage);
            mCtlTab.Controls.Add(mCtlMeasureGraphPage);
            mCtlTab.Location = new Point(4, 32);
            mCtlTab.Name = "mCtlTab";
            mCtlTab.SelectedIndex = 0;
            mCtlTab.Size = new Size(987, 669);
            mCtlTab.TabIndex = 0;
            mCtlTab.Selecting += new TabControlCancelEventHandler(mCtlTab_Selecting);
            mCtlTab.SelectedIndexChanged += new EventHandler(mCtlTab_SelectedIndexChanged);

            // страница "Текущие показания"
            mCtlMeasurePage.AutoScroll = true;
            mCtlMeasurePage.Controls.Add(mCtlMsrOutTable);
            mCtlMeasurePage.Controls.Add(mCtlMsrDscTable);
            mCtlMeasurePage.Controls.Add(mCtlMsrAngCntTable);
            mCtlMeasurePage.Controls.Add(mCtlPanelEditValue);
            mCtlMeasurePage.Location = new Point(4, 25);
            mCtlMeasurePage.Name = "mCtlMeasurePage";
            mCtlMeasurePage.Size = new Size(979, 640);
            mCtlMeasurePage.TabIndex = 0;
            mCtlMeasurePage.Text = "Текущие показания";
            mCtlMeasurePage.UseVisualStyleBackColor = true;
            foreach (var table in new[] { mCtlMsrDscTable, mCtlMsrOutTable })
            {
                table.AutoSize = true;
                table.Dock = DockStyle.Top;
            }
            mCtlMsrDscTable.Name = "mCtlMsrDscTable";
            mCtlMsrOutTable.Name = "mCtlMsrOutTable";

            // таблица измерений: номера и значения D/C (колонки 0-2), A (3-5), слоты Modbus
            // (по 8 в строке, значение и единица, с колонки 7)
            mCtlMsrAngCntTable.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            mCtlMsrAngCntTable.ColumnCount = 24;
            mCtlMsrAngCntTable.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            for (int row = 1; row <= 12; row++)
            {
                for (int slot = 0; slot < 8; slot++)
                {
                    var val = new Label();
                    SetupCell(val, $"mCtlMsrValM{row}_{slot}", Point.Empty, new Size(1, 22), 0, ContentAlignment.MiddleRight);
                    val.BackColor = Color.LightYellow;
                    var unit = new Label();
                    SetupCell(unit, $"mCtlMsrDimM{row}_{slot}", Point.Empty, new Size(1, 22), 0, ContentAlignment.MiddleLeft);
                    mCtlMsrAngCntTable.Controls.Add(val, 7 + slot * 2, row);
                    mCtlMsrAngCntTable.Controls.Add(unit, 8 + slot * 2, row);
                }
            }

            mCtlCalibAngN.DropDownStyle = ComboBoxStyle.DropDownList;
            mCtlCalibAngN.SelectedIndexChanged += new EventHandler(mCtlCalibAngN_SelectedIndexChanged);

            mCtlToolTip.AutoPopDelay = 5000;
            mCtlToolTip.InitialDelay = 300;
            mCtlToolTip.ReshowDelay = 100;

            mCtlMeasureControlImages.ColorDepth = ColorDepth.Depth32Bit;
            mCtlMeasureControlImages.ImageSize = new Size(24, 24);
        }
    }
}
