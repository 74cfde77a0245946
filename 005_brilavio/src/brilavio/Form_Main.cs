/*
 * Main window that lists devices and configuration templates, holds a session with one device over
 * a connector, and reacts to the frames the device sends. The constructor loads settings, wires
 * the timers and the program singletons and starts the data-service thread. Form_Main_Load applies
 * the settings and calls Reload, which gathers devices and templates into mRgItems; RefreshRgList
 * sorts them and RefreshFilteredItems rebuilds the ListView. A session starts in
 * DevProtocolConnecting, which repeats a handshake until mMuxProtocol_FrameDetected gets an
 * IdentFrame; it answers, matches the device to a list item and calls ItemConnected, and later
 * frames carry block transfers, measurement results and the end of the session. UI work from the
 * frame and task code goes through Invoke or BeginInvoke, and Form_Main_FormClosing undoes the
 * singleton subscriptions.
 */
using Protocol.Frame.Mux;
using ConversionExtensions;
using brilavio.Controls;
using brilavio.Controls.RegSettings;
using brilavio.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using brilavio.Connector;
using TALLENEX.CustomControls;
using Protocol.Frame.Mid;
using Protocol.Frame;
using Microsoft.Win32;
using Util;

namespace brilavio
{
    public partial class Form_Main : Form, IModelObserver<ConfigManipulation>
    {
        private const string CaptionMeasureNewButtonConnected = "  сервисные функции";
        private const string CaptionMeasureNewButtonDisconnected = "  просмотр архива измерений";
        // First character of a name, for the sort key of GetSortedValue: digit, Cyrillic, Latin.
        private const string NumPattern = @"^[0-9]";
        private const string CyrPattern = @"^[А-Яа-яЁё]";
        private const string LatPattern = @"^[A-Za-z]";
        /// <summary>Service name of the data service, which polls the devices of the list.</summary>
        private const string DataServiceName = "LoggerService";

        /// <summary>
        /// List item of the device in session. It is null outside a session and also when the ident
        /// gave -1, which calls ItemConnected(null). RefreshFilteredItems moves it to the rebuilt
        /// item that has the same name.
        /// </summary>
        private RegistratorListViewItem mConnectedItem;
        /// <summary>
        /// Last UidFrame of the session; ItemConnected and ItemDisconnected reset it to null, and
        /// it is passed on to the measuring form.
        /// </summary>
        private MuxFrame mUidFrame;
        /// <summary>
        /// Kind of block transfer in progress; when it is not None at disconnect, ItemDisconnected
        /// shows the connection-break marker and reports the error.
        /// </summary>
        private LoadBlockOperation mLoadBlockOperation = LoadBlockOperation.None;
        /// <summary>
        /// Builds PcsDataFrame fragments into one file buffer; Put returns null on a transfer
        /// error, which the frame handler reports.
        /// </summary>
        private readonly PcsCollector mPcsCollector = new PcsCollector();
        /// <summary>
        /// Progress dialog of the current long operation; the delete tasks, the disconnect path and
        /// the firmware timer write to it, and each of them checks for null first.
        /// </summary>
        private Form_Progress mProgressForm;
        /// <summary>
        /// Frames are forwarded to the measuring form only while this is set.
        /// </summary>
        private Form_Measuring mMeasuringForm;
        private readonly Form_Archive mArchiveForm = new Form_Archive();
        /// <summary>The version shown in Form_About.</summary>
        private readonly Version mVersionController = typeof(Form_Main).Assembly.GetName().Version;

        /// <summary>The devices and templates the list is built from, in sort order.</summary>
        private List<Registrator> mRgItems = new List<Registrator>();
        /// <summary>Items the filter hides; lookups by uid search them too.</summary>
        private readonly List<ListViewItem> mFiltered = new List<ListViewItem>();
        /// <summary>
        /// Every list column by name. Reload and the ident path read the DaysOutOfWork and
        /// LimitDbData entries with the indexer, so those keys must exist or a KeyNotFoundException
        /// is thrown.
        /// </summary>
        private readonly Dictionary<string, TableColumns> tableColumnsFull = new Dictionary<string, TableColumns>();
        /// <summary>
        /// Sort column and direction, used when the list is sorted and saved by SaveSettings.
        /// </summary>
        private string TableColSortName;
        private ColSortTypeEnum TableColSortType;
        private string mRegFilter = "";
        private bool bTableStyleView;
        private bool bDiagnosticVisible;
        private bool bManagePanelNewVisible;
        private bool mManagePanelCollapsed;
        private List<TemplateConnected> lstTemplateConnected = new List<TemplateConnected>();
        private bool RefreshTemplatesForConnectedItemProcessed;

        // Data service (its Windows service and the pipe notices that ask for a reload).
        private readonly ServiceController mSvcController;
        private int idxSvc;
        private Thread mExternServiceThread;
        private readonly AutoResetEvent mExternServiceEvent = new AutoResetEvent(false);
        private readonly int mExternServiceTimeout = 1000;
        /// <summary>
        /// volatile because it is written by one thread and read by the data-service thread.
        /// </summary>
        private volatile bool mStopThread;
        /// <summary>
        /// Guards mNeedReload, which Reload clears.
        /// </summary>
        private readonly object objNeedReload = new object();
        private bool mNeedReload;
        /// <summary>
        /// Set once the closing steps have run, so that Form_Main_FormClosing does not wait for the
        /// last frame or stop the thread a second time.
        /// </summary>
        private bool mCloseApp;

        // COM monitor.
        private readonly object MonitorTextLock = new object();
        private readonly List<MonitorText> lstMonitor = new List<MonitorText>();
        private int lastMonitorLines = -1;
        private bool DevMonitorEnable;
        private bool DevMonitorStarted;
        /// <summary>The monitor opens with each port taken until the user closes it.</summary>
        private bool UserDevMonitorEnable = true;

        // Stop of the measuring polling before a disconnect.
        private readonly object ObjStoppedLock = new object();
        /// <summary>
        /// While true, result frames are not passed to the measuring form; it is read and cleared
        /// under ObjStoppedLock in the frame handler.
        /// </summary>
        private bool NeedStopped;
        private readonly AutoResetEvent mStopEvent = new AutoResetEvent(false);
        private readonly int mStopEventTimeout = 5000;

        // Firmware apply after an upload.
        private readonly object mApplyUploadObj = new object();
        /// <summary>
        /// Time at which ItemDisconnected started waiting for the device after a firmware upload.
        /// </summary>
        private DateTime timeApplyUploadFwStart;

        /// <summary>
        /// Handshake attempt number shown in the monitor; DevProtocolConnecting resets it to 0 for
        /// each new session.
        /// </summary>
        private int cntConnect;
        /// <summary>Packet timeout of a block transfer (archive, config).</summary>
        private readonly System.Timers.Timer mBtTimer = new System.Timers.Timer();
        /// <summary>Repeats the handshake request until the device identifies itself.</summary>
        private readonly System.Timers.Timer mConnectTimer = new System.Timers.Timer(3000);
        /// <summary>Ends the session after an upload when the device has not ended it itself.</summary>
        private readonly System.Timers.Timer mDisconnectTimer = new System.Timers.Timer(10000) { AutoReset = false };
        /// <summary>How long the device is given to come back after applying a firmware.</summary>
        private readonly System.Timers.Timer mApplyUploadFwTimer = new System.Timers.Timer(300000) { AutoReset = false };
        private readonly System.Timers.Timer mMonitorTimer = new System.Timers.Timer(500);
        /// <summary>Applies the filter text once typing pauses.</summary>
        private readonly System.Timers.Timer mEditorTimer = new System.Timers.Timer(700) { AutoReset = false };

        public Form_Main()
        {
            // Settings are read first; Form_Main_Load takes its values from them.
            Settings.Load();
            InitializeComponent();

            // With a SynchronizingObject, Elapsed runs on the UI thread, so EditorTimerElapsed can
            // touch controls. The monitor, connect and disconnect timers have none and fire on a
            // thread-pool thread.
            mEditorTimer.SynchronizingObject = this;
            mEditorTimer.Elapsed += EditorTimerElapsed;
            mMonitorTimer.Elapsed += MonitorTimerElapsed;
            mConnectTimer.Elapsed += mConnectTimer_Elapsed;
            mDisconnectTimer.Elapsed += mDisconnectTimer_Elapsed;
            // mApplyUploadFwTimer_Elapsed also runs on the UI thread, so it can write to
            // mProgressForm directly.
            mApplyUploadFwTimer.SynchronizingObject = this;
            mApplyUploadFwTimer.Elapsed += mApplyUploadFwTimer_Elapsed;

            try
            {
                // FirstOrDefault leaves mSvcController null when no service has that name.
                mSvcController = ServiceController.GetServices().FirstOrDefault(x => x.ServiceName == DataServiceName);
            }
            catch (Exception e)
            {
                // Mono implements no ServiceController: the service is then not found.
                Console.WriteLine(e.Message);
            }

            InitTableView();
            SetStyle();
            // Its constructor sets DataBaseOperator.DBConnectionMode, which the column menu reads.
            var db = Singleton<DataBaseOperator>.Instance;

            var md = Singleton<ProgramModel>.Instance;
            // These subscriptions to singletons outlive the form, so Form_Main_FormClosing removes
            // each of them.
            md.Protocol.FrameDetected += mMuxProtocol_FrameDetected;
            md.PipeInspector.ConnectionChangedEvent += pipeInspector_ConnectionChangedEvent;
            md.PipeInspector.Attach(this);
            ModelObservationObject<ConfigManipulation>.Instance.Attach(this);

            var connection = Singleton<Connection>.Instance;
            ConnectionInit();
            connection.DevConnected += DevConnected;
            connection.DevDisconnected += DevDisconnected;
            connection.DevProtocolConnecting += DevProtocolConnecting;
            mCtlMdmConnection.Init();
            mCtlMdmConnection.DevMonitorOpened += DevMonitorOpen;

            // Starts the data-service thread, which SvcThreadStop ends when the form closes.
            SvcThreadStart();
        }

        private void Form_Main_Load(object sender, EventArgs e)
        {
            // Restores the window placement that SaveSettings stored with Get(this).
            Settings.Form_Main.Set(this, true, true);
            // A distance of zero or less is ignored and the designer value is kept.
            if (Settings.DevMonitorSplitterDistance > 0)
                mCtlSplitMain.SplitterDistance = Settings.DevMonitorSplitterDistance;
            mManagePanelCollapsed = !Settings.ManagePanelVisible;
            bDiagnosticVisible = Settings.DiagnosticVisible;
            bTableStyleView = Settings.TableStyleView;
            mCtlRgList.ShowGroups = Settings.TableShowGroup;
            // Drag and drop is allowed only when groups are shown.
            mCtlRgList.AllowDrop = mCtlRgList.ShowGroups;

            // The old panel is offered in the factory's manufacture mode only.
            mCtlBtnOldInterface.Enabled = Settings.Manufacture && Settings.Factory;
            // The new panel is used when it was chosen last time or when the old one is not
            // allowed. For example, with Manufacture true and Factory false, the old button is
            // disabled and the new interface is set whatever NewInterfaceVisible says.
            if (Settings.NewInterfaceVisible || !mCtlBtnOldInterface.Enabled) SetNewInterface();
            else SetOldInterface();
            ManagePanelCollapsed();
            UpdateDiagnosticViewState();
            UpdateStateSplitContainers();
            Singleton<Connection>.Instance.RefreshState();

            SetRgListColNames();
            ChangeView();
            // bInit is true at startup, so the template export and the column setup in Reload run
            // once before the first list is built.
            Reload(true, false);
            PipeStatusChange();
        }

        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closed otherwise than by the close button: the same steps as BtnClose_Click.
            if (!mCloseApp)
            {
                // Set first, so a close that comes later skips the wait and the thread stop.
                mCloseApp = true;
                WaitProtocolReceiveLastFrame(mCtlConnect);
                SvcThreadStop();
            }
            // Settings are saved on every close path, including a close through the button.
            SaveSettings();

            mMeasuringForm?.Close();
            // The COM port is released for other programs.
            var connection = Singleton<Connection>.Instance;
            // The first argument is true only when the connection has reached ProtocolConnecting
            // or a later state.
            connection.GetConnector()?.Disconnect(connection.State >= Connection.ConnectingState.ProtocolConnecting, true);

            // What the constructor joined to the program's singletons is undone.
            ModelObservationObject<ConfigManipulation>.Instance.Detach(this);
            var md = Singleton<ProgramModel>.Instance;
            md.PipeInspector.Detach(this);
            md.PipeInspector.ConnectionChangedEvent -= pipeInspector_ConnectionChangedEvent;
            md.Protocol.FrameDetected -= mMuxProtocol_FrameDetected;
            connection.StateUpdated -= UpdateStateUC;
            connection.DevConnected -= DevConnected;
            connection.DevDisconnected -= DevDisconnected;
            connection.DevProtocolConnecting -= DevProtocolConnecting;
        }

        /// <summary>
        /// Reads the device list again: the devices and remote templates from the database, the
        /// local templates from their files. bInit: the database was (re)connected, so the file
        /// templates go to an empty template table and the columns that need the database are
        /// set up again. bRefresh is handed to GetRg. Safe from any thread.
        /// </summary>
        private void Reload(bool bInit, bool bRefresh)
        {
            // The flag is cleared on the calling thread before the call is marshalled, so a
            // request made after this point sets it again and is not lost.
            lock (objNeedReload)
            {
                mNeedReload = false;
            }
            if (InvokeRequired)
            {
                // Not Invoke: SvcThreadStop joins the calling thread from the UI thread.
                if (!IsDisposed) BeginInvoke((MethodInvoker)(() => Reload(bInit, bRefresh)));
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            var list = new List<Registrator>();
            // Without a database only the local file templates are listed.
            if (DataBaseOperator.DBConnectionMode)
            {
                var db = Singleton<DataBaseOperator>.Instance;
                if (bInit)
                {
                    db.ExportTemplatesToDb();
                    ReinitColumnsVisible();
                    SetRgListColNames();
                }
                // "*" asks for the whole list, where the ident path passes one uid. The two flags
                // fetch the extra data of the DaysOutOfWork and LimitDbData columns only while
                // those columns are visible.
                var rgs = db.GetRg("*", bRefresh, tableColumnsFull["DaysOutOfWork"].Visible, tableColumnsFull["LimitDbData"].Visible);
                // GetRg may return null, and the list then holds only the templates.
                if (rgs != null) list.AddRange(rgs);
                list.AddRange(db.GetRemoteCfgTemplate());
            }
            var templates = Form_RgConfiguration.GetTemplateItems();
            list.AddRange(templates);
            // The new list replaces mRgItems before RefreshRgList sorts it.
            mRgItems = list;

            RefreshTemplatesForConnectedItem(templates);
            RefreshRgList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sorts the devices by the chosen column (within their groups when groups are shown) and
        /// shows them anew.
        /// </summary>
        private void RefreshRgList()
        {
            mRgItems = SortedLogger(mRgItems);
            RefreshFilteredItems();
        }

        /// <summary>
        /// Builds the list from the devices in their order: the cells of the visible columns, the
        /// groups, and the filter (text, filter keys, and with a device connected only it and its
        /// templates). Selection and the connected item carry over to the new items.
        /// </summary>
        private void RefreshFilteredItems()
        {
            // Selection is kept by item Name, because every item is recreated below and the old
            // ones are lost.
            var selected = mCtlRgList.SelectedItems.Cast<ListViewItem>().Select(x => x.Name).ToList();

            // BeginUpdate and EndUpdate stop the list from redrawing for each item added during
            // the rebuild.
            mCtlRgList.BeginUpdate();
            mCtlRgList.Items.Clear();
            mCtlRgList.Groups.Clear();
            mFiltered.Clear();
            // FilteredLogger adds the shown items to the list and puts the hidden ones in
            // mFiltered.
            FilteredLogger(mRgItems, mCtlRgList.ShowGroups);

            // ListView is null once Items.Clear has removed the old item, so the connected device
            // is looked up among the new items first and then among the hidden ones.
            if (mConnectedItem != null && mConnectedItem.ListView == null)
            {
                // The connected device is shown by a new item: the one that has its uid.
                var items = mCtlRgList.Items.Find(mConnectedItem.Name, false);
                var item = items.Length == 1 ? (RegistratorListViewItem)items[0]
                    : mFiltered.Cast<RegistratorListViewItem>().FirstOrDefault(x => x.Name == mConnectedItem.Name);
                // While the old item has a config form open, it stays the connected item even
                // though it is no longer in the list; ItemDisconnected later closes that form.
                if (item != null && mConnectedItem.CfgForm == null) mConnectedItem = item;
            }
            foreach (ListViewItem item in mCtlRgList.Items)
                item.Selected = selected.Contains(item.Name);
            mCtlRgList.EndUpdate();
            mCtlRgList.RefreshGroupCollapse();
        }

        /// <summary>
        /// Runs on a pool thread every 3 s. If the connector is gone the retries stop; otherwise
        /// the handshake is sent again with the next number. DevProtocolConnecting sends attempt
        /// #1, so the first tick sends #2.
        /// </summary>
        private void mConnectTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (Singleton<ProgramModel>.Instance.TakeConnector() == null)
            {
                mConnectTimer.Stop();
                return;
            }
            ProtocolConnectInit(++cntConnect);
        }

        private void mDisconnectTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The device keeps the session after the upload: it is ended here, and the device
            // then applies what it got.
            Singleton<ProgramModel>.Instance.TakeConnector()?.Disconnect(true, false);
        }

        /// <summary>
        /// Runs on the UI thread 300 s after ItemDisconnected started waiting. Under
        /// mApplyUploadObj it removes the data handler added there and gives the progress form the
        /// upload-connect error.
        /// </summary>
        private void mApplyUploadFwTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (mApplyUploadObj)
            {
                var connector = Singleton<Connection>.Instance.GetConnector();
                if (connector != null) connector.DataReceived -= ApplyUploadFwDataReceived;
                mProgressForm?.OnStateProgressChanged(ProgressState.ErrorUploadConnect, "Устройство не ответило после загрузки прошивки.");
            }
        }

        /// <summary>
        /// Starts the protocol stage of a session. The model is bound to the connector, the
        /// optional send timeout is applied, the attempt count is reset and the first handshake is
        /// sent; mConnectTimer repeats it until the IdentFrame handler stops all timers.
        /// </summary>
        private void DevProtocolConnecting()
        {
            var connector = Singleton<Connection>.Instance.GetConnector();
            var md = Singleton<ProgramModel>.Instance;
            md.ResetConnector(connector);
            // A SendTimeout of zero or less keeps the connector's own value.
            if (md.SendTimeout > 0)
                connector.TimeoutBeforeSend = md.SendTimeout;

            cntConnect = 0;
            ProtocolConnectInit(++cntConnect);
            mConnectTimer.Start();
        }

        private void ProtocolConnectInit(int currConnect)
        {
            DevMonitorInfo(String.Format("Попытка подключения #{0}...", currConnect), Color.Black);

            var md = Singleton<ProgramModel>.Instance;

            var connector = md.TakeConnector();
            //connection & ident request
            byte[] identReqMsg = Encoding.ASCII.GetBytes(connector.IsBluetooth ? "SIMCOMSPPFORAPP" : "USARTFORAPP");
            connector.Write(identReqMsg);
        }

        private void DevProtocolConnector_Disconnected(object sender, EventArgs e)
        {
            // Timers stop on every disconnect. The list changes only when the session had reached
            // identification, and clearing Identified makes a second notice return here.
            StopAllTimers();
            DevMonitorInfo("Не подключен", Color.Red);

            var md = Singleton<ProgramModel>.Instance;

            if (!md.Identified)
                return;

            md.Identified = false;

            // Invoke runs ItemDisconnected on the UI thread and waits for it to finish.
            mCtlRgList.Invoke((MethodInvoker)(() => ItemDisconnected()));
        }

        /// <summary>
        /// Runs on the UI thread. item is null when the device's ident read as -1, and Connection
        /// then gets a null uid.
        /// </summary>
        private void ItemConnected(RegistratorListViewItem item)
        {
            DevMonitorInfo("Соединение установлено", Color.Green);
            mConnectedItem = item;
            mUidFrame = null;
            mCtlMdmManagePanel.Enabled = true;
            // the templates of the connected device, before the panel reads the choice
            RefreshTemplatesForConnectedItem();

            var uid = (item == null) ? null : item.Rg.mPassport.uid;
            Singleton<Connection>.Instance.ItemConnected(uid);

            // With a device connected, the rebuilt list shows only that device and its templates.
            RefreshFilteredItems();

            // mUidFrame was just cleared, so the measuring form gets a null frame together with
            // the new item.
            if (mMeasuringForm != null)
                mMeasuringForm.BeginInvoke((MethodInvoker)(() => mMeasuringForm.UpdateOnConnectState((UidFrame)mUidFrame, mConnectedItem)));
        }

        private void ItemDisconnected()
        {
            // The session has ended, so the pending forced disconnect is dropped.
            mDisconnectTimer.Stop();

            if (mConnectedItem != null)
            {
                if (mConnectedItem.CfgForm != null && mConnectedItem.ListView == null) //Если регистратор по кнопке "Последнее состояние" добавлен в конфигурируемый список
                {
                    mConnectedItem.CfgForm.Close(); //то эта форма также будет закрыта
                }
                mConnectedItem = null;
            }
            mUidFrame = null;
            // A block transfer still running means the link broke during it: the error image and
            // its tooltip show this, and the progress form gets the upload-connect error.
            if (mLoadBlockOperation != LoadBlockOperation.None)
            {
                mCtlErrImage.Visible = true;
                mCtlToolTip.SetToolTip(mCtlErrImage, "Разрыв соединения");
                if (mProgressForm != null) mProgressForm.OnStateProgressChanged(ProgressState.ErrorUploadConnect, "");
            }

            LoadBlockStop();

            if (mProgressForm != null)
            {
                mProgressForm.OnSuccessDisconnectUpload();
                // In the apply-firmware state the end of the session is expected. Data from the
                // connector is watched, and the one-shot timer reports an error if the device has
                // not answered within 300 s.
                if (mProgressForm.State == ProgressState.ApplyUploadFw)
                {
                    Singleton<Connection>.Instance.GetConnector().DataReceived += new EventHandler<ReadOnlyEventArgs<byte[]>>(ApplyUploadFwDataReceived);
                    mApplyUploadFwTimer.Start();
                    timeApplyUploadFwStart = DateTime.Now;
                }
            }
            // Both values are null here, so the measuring form shows the disconnected state.
            if (mMeasuringForm != null)
                mMeasuringForm.BeginInvoke((MethodInvoker)(() => mMeasuringForm.UpdateOnConnectState((UidFrame)mUidFrame, mConnectedItem)));

            mCtlMdmManagePanel.Enabled = false;
            RefreshFilteredItems();
        }

        private void mMuxProtocol_FrameDetected(object sender, ReadOnlyEventArgs<Protocol.Frame.Mux.MuxFrame> e)
        {
            if (e.Parameter.FrameId == IdentFrame.frameId)
            {
                // The ident ends the handshake retries.
                StopAllTimers();
                //device ident & authorize session
                var ippFrame = (IdentFrame)e.Parameter;
                MCKid mckId = null;
                try
                {
                    // An ident that MCKid cannot parse is dropped; the timers are already stopped,
                    // so no further handshake is sent.
                    mckId = new MCKid(ippFrame.Ident);
                }
                catch
                {
                    return;
                }

                var md = Singleton<ProgramModel>.Instance;
                md.Identified = true;
                // Later packets are limited to the receive size the device reported.
                md.Protocol.PayloadMaxSize = ippFrame.MRU;

                var connector = md.TakeConnector();

                //respond identity
                var remIdentFrame = IdentFrame.Create(IdentFrame.LocalBtId, 2048);
                connector.Write(md.Protocol.ToPacket(remIdentFrame));

                // The first eight bytes of the ident as an Int64. At -1 (all bytes 0xFF) the time
                // sync and the database lookup are skipped, and ItemConnected gets null.
                var rgid = BitConverter.ToInt64(ippFrame.Ident, 0);
                bool bNeedSave = rgid == -1;
                if (!bNeedSave)
                {
                    connector.Write(md.Protocol.ToPacket(CreateSyncTimeFrame(false)));

                    var db = Singleton<DataBaseOperator>.Instance;

                    // Custom fields are fetched only in table view while the LimitDbData column is
                    // shown.
                    bool isGetCustomFields = (bTableStyleView && tableColumnsFull["LimitDbData"].Visible);
                    var rgPasList = db.GetRg(mckId.uidStr, false, false, isGetCustomFields);
                    // Device unknown to the database: a new item is built from a default passport
                    // with this uid, the firmware name and N from the ident. The item is not added
                    // to the list.
                    if (rgPasList == null || rgPasList.Length == 0)
                    {
                        Registrator.RgPassport rgp = new Registrator.RgPassport();
                        rgp.Default();
                        rgp.uid = mckId.uidStr;
                        var newRg = new Registrator(rgp, RemoteCfgTemplateTypeDevice.None, null);
                        var listItem = new RegistratorListViewItem(newRg);
                        string actualSdev = GlobalParam.GetActualFwName(rgp.uid, mckId.S);
                        newRg.IdSdev = newRg.IdScfg = actualSdev;
                        newRg.IdNdev = (sbyte)mckId.N;

                        // Invoke runs ItemConnected on the UI thread and blocks this thread until
                        // it is done.
                        mCtlRgList.Invoke((MethodInvoker)(() => ItemConnected(listItem)));
                    }
                    else
                    {
                        ListViewItem[] items = null;
                        // The list is searched on the UI thread, which owns it; when nothing is
                        // found there, the items hidden by the filter in mFiltered are searched.
                        mCtlRgList.Invoke((MethodInvoker)(() => {
                            items = mCtlRgList.Items.Find(rgPasList[0].mPassport.uid, false);
                        }));
                        if (items.Length == 0)
                        {
                            items = mFiltered.Where(x => ((RegistratorListViewItem)x).Rg.mPassport.uid.Equals(rgPasList[0].mPassport.uid)).ToArray();
                        }

                        // Only a single match connects. With no match or several matches,
                        // ItemConnected is not called.
                        if (items != null && items.Length == 1)
                        {
                            var listItem = (RegistratorListViewItem)items[0];

                            string ss_name = GlobalParam.GetActualFwName(listItem.Rg.mPassport.uid, mckId.S);
                            // When the firmware name or N differs from the item, the database is
                            // updated first. An active item, one included in polling, also
                            // triggers an RgUpdtFrame to the data service. The item's fields are
                            // then changed on the UI thread.
                            if (listItem.Rg.IdSdev != ss_name || listItem.Rg.IdNdev != mckId.N)
                            {
                                db.SetCfgUp(listItem.Rg.mPassport.uid, mckId.S, mckId.N, 1);
                                if (listItem.Active)
                                {
                                    var msg = RgUpdtFrame.Create(listItem.Rg.mPassport.uid, mckId.S, mckId.N, 1);
                                    byte[] data = msg.ToBytes();
                                    Singleton<ProgramModel>.Instance.PipeInspector.SendMessage(data);
                                }
                                mCtlRgList.Invoke((MethodInvoker)(() => {
                                    listItem.Rg.SendedCfg = false;
                                    listItem.Rg.IdSdev = ss_name;
                                    listItem.Rg.IdNdev = (sbyte)mckId.N;
                                    listItem.Rg.IdScfg = ss_name;
                                    listItem.Rg.IdNcfg = (sbyte)mckId.N;
                                }));
                            }
                            mCtlRgList.Invoke((MethodInvoker)(() => ItemConnected(listItem)));
                        }
                    }
                }
                else
                {
                    mCtlRgList.Invoke((MethodInvoker)(() => ItemConnected(null)));
                }

            }
            else if (e.Parameter.FrameId == UidFrame.frameId)
            {
                // Kept for the session and passed on to an open measuring form.
                mUidFrame = (UidFrame)e.Parameter;
                if (mMeasuringForm != null)
                    mMeasuringForm.BeginInvoke((MethodInvoker)(() => mMeasuringForm.UpdateOnGetUidState((UidFrame)e.Parameter)));
            }
            else if (e.Parameter.FrameId == PcsDataFrame.frameId)
            {
                var frame = (PcsDataFrame)e.Parameter;

                // Put returns the file being assembled, or null when a fragment does not fit the
                // transfer.
                PcsCollector.FragmentDataBuffer file = mPcsCollector.Put(frame);
                if (file != null)
                {
                    // Setting Interval on a running System.Timers.Timer restarts its count, so
                    // each fragment gives the next one 8 s.
                    mBtTimer.Interval = 8000;
                    // For example, an Offset of 3000 in a 12000-byte buffer gives 25. An equal
                    // Offset and Length give 100 directly, which also avoids dividing by zero for
                    // an empty buffer.
                    int percentage = (file.Offset == file.Buffer.Length) ? 100 : (int)((file.Offset * 100) / file.Buffer.Length);
                    // The file is used only when it is complete and its CRC matches the total the
                    // frame carries.
                    if (percentage == 100 && frame.TotalChecksum == file.Crc32)
                    {
                        OnFileDownload(file);

                        // A non-empty measurement file on channel 1 goes to the measuring form,
                        // or, when no form is open, the archive folder is opened in Explorer.
                        if (frame.ChannelIndex == 1 && file.Buffer.Length != 0) //Загрузка измерений
                        {
                            if (mMeasuringForm != null)
                                mMeasuringForm.BeginInvoke((MethodInvoker)(() => mMeasuringForm.ProcessFrame(e.Parameter, file.Buffer, NeedStopped)));
                            else Process.Start("explorer.exe", GlobalParam.ArchivePath);
                        }
                    }
                    // The progress bars are updated on the UI thread. At 100 the transfer is
                    // ended, and a CRC mismatch is reported there.
                    this.BeginInvoke((MethodInvoker)(() =>
                    {
                        mCtlMdmProgressBar.Visible = true;
                        mCtlMdmProgressBarNew.Visible = true;
                        mCtlMdmProgressBar.Value = percentage;
                        mCtlMdmProgressBarNew.Value = percentage;
                        if (percentage == 100)
                        {
                            LoadBlockStop();
                            if (frame.TotalChecksum != file.Crc32)
                                FormMessageBox.Show("Checksum error: frame CRC (" + frame.TotalChecksum.ToString("X8") + ") != calc CRC (" + file.Crc32.ToString("X8") + ")");
                        }
                    }));
                }
                else
                {
                    FormMessageBox.Show("Transfer algorithm error");
                }
            }
            else if (e.Parameter.FrameId == Protocol.Frame.Mux.MeasureResFrame.frameId ||
                     e.Parameter.FrameId == ModbusResFrame.frameId ||
                     e.Parameter.FrameId == RadioResFrame.frameId ||
                     e.Parameter.FrameId == CalibAngResFrame.frameId ||
                     e.Parameter.FrameId == CalibAngTResFrame.frameId ||
                     e.Parameter.FrameId == CalibRtcResFrame.frameId ||
                     e.Parameter.FrameId == RadioNetworkInfoFrame.frameId ||
                     e.Parameter.FrameId == MetrologResFrame.frameId)
            {
                // Result frames are handled only while a measuring form is open.
                if (mMeasuringForm != null)
                {
                    lock (ObjStoppedLock)
                    {
                        // While a stop is pending, the first result that is not a Modbus result
                        // signals mStopEvent and ends the pending stop. Frames that arrive during
                        // the stop are dropped.
                        if (NeedStopped)
                        {
                            if (e.Parameter.FrameId != Protocol.Frame.Mux.ModbusResFrame.frameId)
                            {
                                mStopEvent.Set();
                                NeedStopped = false;
                            }
                        }
                        else
                        {
                            mMeasuringForm.BeginInvoke((MethodInvoker)(() => mMeasuringForm.ProcessFrame(e.Parameter, null, NeedStopped)));
                        }
                    }
                }
            }
            else if (e.Parameter.FrameId == DisconnectFrame.frameId)
            {
                // The device asks to end the session.
                Singleton<ProgramModel>.Instance.TakeConnector().Disconnect(false, false);
            }
        }

        /// <summary>
        /// The file is handled on a task so the frame handler is not held up. Channel 0 is a
        /// configuration that is parsed and shown on the UI thread; channel 1 is an archive saved
        /// to a file and to the database.
        /// </summary>
        private void OnFileDownload(PcsCollector.FragmentDataBuffer file)
        {
            Task t = Task.Factory.StartNew(() =>
            {
                if (file.ChIdx == 0) // sdev, sz, pcur, file config
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        RgConfig config = null;
                        if (file.Buffer.Length != 0)
                        {
                            try
                            {
                                byte[] data = file.Buffer;
                                // RgConfig needs the firmware version, which is read from the data
                                // itself.
                                var ss_fw = data.GetFwVersion();
                                config = new RgConfig(data, ss_fw);
                            }
                            catch (Exception)
                            {
                                // A configuration that cannot be parsed ends the session before
                                // the error is shown.
                                Singleton<ProgramModel>.Instance.TakeConnector().Disconnect(true, false);
                                FormMessageBox.Show("Configuration parsing error");
                                return;
                            }
                        }

                        // An empty buffer opens the form with a null config.
                        mConnectedItem?.ShowConfigForm(config, null, null, mConnectedItem, UploadConfig, DataBaseOperator.DBConnectionMode, tableColumnsFull);
                    }));
                }
                else if (file.ChIdx == 1) //Logs
                {
                    ProgramModel md = Singleton<ProgramModel>.Instance;

                    var connector = md.TakeConnector();
                    if (connector != null) connector.Write(md.Protocol.ToPacket(StatusFrame.Create(0))); //req send prev fragment
                    try
                    {
                        if (file.Buffer.Length != 0)
                        {
                            // The name is Bin2StrHEX(buffer, 11, 8), an underscore and the current
                            // local time as yyyyMMddTHHmmss.
                            string path = Path.Combine(GlobalParam.ArchivePath, string.Format("{0}_{1:yyyyMMddTHHmmss}.bin", StringExtensions.Bin2StrHEX(file.Buffer, 11, 8), DateTime.Now));
                            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                            {
                                fs.Write(file.Buffer, 0, file.Buffer.Length);
                                fs.Close();
                            }
                            // Once the file is written it is recorded in the database; any
                            // exception here only goes to the console.
                            Singleton<DataBaseOperator>.Instance.WriteArchive(path, false, null);
                        }
                    }
                    catch (Exception e)
                    {
                        Console.Write(e.Message + " " + e.StackTrace);
                    }
                }
            });
        }

        private void ChangeItemGroup(RegistratorListViewItem li, string newGroupName)
        {
            // Groups are looked up by key, and a new group is created with the name as both key
            // and header so later lookups find it.
            ListViewGroup group = mCtlRgList.Groups[newGroupName];
            if (group == null)
            {
                group = new ListViewGroup(newGroupName, newGroupName);
                mCtlRgList.Groups.Add(group);
            }
            li.Group = group;

        }

        private void AddRgToList(RegistratorListViewItem li)
        {
            if (li == null || li.Rg == null)
                return;
            // A device with no group goes into the default group.
            var groupName = li.Rg.mPassport.group ?? "Общая группа";
            ChangeItemGroup(li, groupName);
            mCtlRgList.Items.Add(li);
        }

        /// <summary>
        /// Returns true only when the group changed and was stored. Factory groups and factory
        /// templates need Manufacture mode. A template is written to its template file, a remote
        /// template to the database by name, and a database device to its passport column. Without
        /// a database, a file item's passport file is written with the firmware byte taken from
        /// IdScfg.
        /// </summary>
        private bool ToGroup(RegistratorListViewItem li, string newGroupName)
        {
            if (newGroupName == null)
                newGroupName = "Общая группа";

            bool factoryGroup = Form_RgConfiguration.CheckFactory(newGroupName);
            if(factoryGroup && !Settings.Manufacture)
            {
                return false;
            }
            else if(li.Rg.FactoryTemplateItem && !Settings.Manufacture)
            {
                return false;
            }
            else if (li.Rg.mPassport.group != newGroupName)
            {
                li.Rg.mPassport.group = newGroupName;
                if (li.Rg.TemplateItem)
                {
                    li.Rg.FactoryTemplateItem = factoryGroup;
                    Form_RgConfiguration.UpdateParamTemplateItem(li.Rg);
                }
                else
                {
                    if (DataBaseOperator.DBConnectionMode)
                    {
                        if(li.Rg.cfgTemplateParams?.IsRemoteCfgTemplate??false)
                        {
                            Singleton<DataBaseOperator>.Instance.ChangeGroupRemoteCfgTemplate(li.Rg.mPassport.name, li.Rg.mPassport.group);
                        }
                        else
                        {
                            // The name becomes a Unicode SQL literal with quotes doubled; for
                            // example, A'B is sent as N'A''B'.
                            Singleton<DataBaseOperator>.Instance.UpdateRgPas(li.Rg.mPassport.uid, "group_name", "N'" + li.Rg.mPassport.group.Replace("'", "''") + "'");
                        }
                    }
                    else
                    {
                        if (li.Rg.FromFileItem)
                        {
                            byte actual_ss_fw = GlobalParam.GetActual_ss_fw(li.Rg.IdScfg);
                            Form_RgConfiguration.UpdatePassportFile(li.Rg.mPassport, actual_ss_fw, li.Rg.IdNcfg);
                        }
                    }
                }
                return true;
            }
            return false;
        }

        private void pipeInspector_ConnectionChangedEvent(object sender, EventArgs e)
        {
            PipeStatusChange();
        }

        private void listView_registrator_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click on an item opens the item menu; a click on empty space opens the
                // list menu.
                if(mCtlRgList.GetItemAt(e.X, e.Y) is RegistratorListViewItem listViewItem)
                    mCtlRgListItemContextMenu.Show(Cursor.Position);
                else
                    mCtlRgListContextMenu.Show(Cursor.Position);
            }
        }

        private void contextMenuStrip_registratorItem_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (mCtlRgList.SelectedItems.Count > 0)
            {
                var listItem = (RegistratorListViewItem)mCtlRgList.SelectedItems[0];
                // Templates are never included in or excluded from polling.
                if (listItem.Rg.TemplateItem)
                {
                    mCtlMiRgInclude.Visible = false;
                    mCtlMiRgExclude.Visible  = false;
                }
                else
                {
                    mCtlMiRgInclude.Visible = !listItem.Active;
                    mCtlMiRgExclude.Visible = listItem.Active;
                }

                // Device settings are keyed by the first 11 characters of the uid, the same key
                // the click handler uses.
                string uidS = listItem.Rg.mPassport.uid.Substring(0, 11);
                var curVersionVisible = (Settings.DeviceSetts.ContainsKey(uidS)
                    && Settings.DeviceSetts[uidS].InfoViewNoShowVersion == 1);
                // The show-version item appears for a plain device whose settings hold
                // InfoViewNoShowVersion 1 while the global setting is 0.
                if (!listItem.Rg.TemplateItem && !(listItem.Rg.cfgTemplateParams?.IsRemoteCfgTemplate??false)
                    & curVersionVisible && Settings.InfoViewNoShowVersionAll == 0)
                {
                    mCtlInfoShowVersion.Visible = true;
                }
                else
                {
                    mCtlInfoShowVersion.Visible = false;
                }

                // A template can be loaded into the connected device when the first 5 characters
                // of both uids match and the device's configuration may be applied.
                if (mConnectedItem != null && listItem.Rg.TemplateItem)
                {
                    mCtlLoadTemplateToDev.Visible = true;
                    var equivalentUid = listItem.Rg.mPassport.uid.Substring(0, 5)
                        .Equals(mConnectedItem.Rg.mPassport.uid.Substring(0, 5));
                    mCtlLoadTemplateToDev.Enabled = equivalentUid && mConnectedItem.CfgAllowApply;
                }
                else
                {
                    mCtlLoadTemplateToDev.Visible = false;
                }

                // The connected device cannot be deleted. With no device connected, the uid is
                // compared with "", so every item with a non-empty uid can be deleted.
                mCtlMiRgDelete.Enabled = !listItem.Rg.mPassport.uid.Equals(mConnectedItem?.Rg.mPassport.uid ?? "");
                mCtlTemplateDefault.Visible = listItem.Rg.TemplateItem;
                mCtlTemplateDefault.Text = listItem.Rg.TemplateDefault ? "Отменить шаблон по умолчанию"
                                                                : "Назначить шаблоном по умолчанию";
                mCtlMiRgCopy.Visible = true;

                // Remote templates cannot be copied, included or excluded.
                if (listItem.Rg.cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
                {
                    mCtlMiRgCopy.Visible = false;
                    mCtlMiRgInclude.Visible = false;
                    mCtlMiRgExclude.Visible = false;
                }

                mCtlRgDeleteDataPeriod.Visible = false;
                if (!(listItem.Rg.cfgTemplateParams?.IsRemoteCfgTemplate ?? false))
                {
                    // Deleting data for a period is offered only in Manufacture mode, with a
                    // database, and for plain devices.
                    mCtlRgDeleteDataPeriod.Visible = Settings.Manufacture && DataBaseOperator.DBConnectionMode && !listItem.Rg.TemplateItem;
                }
            }
        }

        private void toolStripMenuItem_RegistratorItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == mCtlMiRgInclude || item == mCtlMiRgExclude)
            {
                // Include stores 1 and Exclude stores 0.
                int iState = item == mCtlMiRgInclude ? 1 : 0;
                foreach (RegistratorListViewItem li in mCtlRgList.SelectedItems)
                {
                    // Without MSSqlServer the literal gets a ::bit cast. Only a successful update
                    // changes the item and tells the data service: RgAdd for an include, RgDel for
                    // an exclude.
                    if (li != null && Singleton<DataBaseOperator>.Instance.UpdateRgPas(li.Rg.mPassport.uid, "active", String.Format("{0}{1}", iState, (DataBaseOperator.MSSqlServer?"":"::bit"))))
                    {
                        li.Active = iState != 0;
                        var msg = item != mCtlMiRgInclude ? (MidFrame)RgDelFrame.Create(li.Rg.mPassport.uid) : (MidFrame)RgAddFrame.Create(li.Rg.mPassport.uid);
                        byte[] data = msg.ToBytes();
                        Singleton<ProgramModel>.Instance.PipeInspector.SendMessage(data);
                    }
                }
            }
            else if (item == mCtlMiRgDelete)
            {
                if (mCtlRgList.SelectedItems.Count == 0)
                    return;
                var confirm = FormMessageBox.Show("При удалении, все данные будут безвозвратно утеряны. Вы точно хотите удалить?", FormMessageBoxButtons.YesNo);
                if (confirm.Result == DialogResult.Yes)
                {
                    // The estimate runs from the item count to ten times that count in minutes;
                    // for example, 3 items give 3..30.
                    string caption = String.Format("Продолжительность удаления {0}..{1} минут. Ожидайте...", mCtlRgList.SelectedItems.Count, mCtlRgList.SelectedItems.Count * 10);
                    CreateProgressForm(ProgressState.DeleteConfig, caption);
                    // The selection is copied before the task starts, because deleting items
                    // changes SelectedItems.
                    RegistratorListViewItem[] items = mCtlRgList.SelectedItems.Cast<RegistratorListViewItem>().Select(x => x).ToArray();
                    // The task reads the dialog's Stop flag on the UI thread before each item and
                    // deletes each kind in its own way. An empty result means success, and the
                    // first failure ends the loop.
                    new Task(() =>
                    {
                        string bdOpResult = "";
                        bool bStop = false;
                        foreach (var listItem in items)
                        {
                            this.Invoke((MethodInvoker)(() =>
                            {
                                if (mProgressForm != null)
                                {
                                    bStop = mProgressForm.Stop;
                                    mProgressForm.UpdateText(bStop ? "Операция прервана." : string.Format("Удаление {0}", listItem.Rg.mPassport.uid));
                                }
                            }));
                            if (bStop)
                            {
                                break;
                            }

                            if (listItem.Rg.TemplateItem)
                            {
                                bdOpResult = Form_RgConfiguration.DeleteTemplateItem(listItem.Rg.mPassport.uid, listItem.Rg.FactoryTemplateItem);
                            }
                            else if (listItem.Rg.cfgTemplateParams?.IsRemoteCfgTemplate ?? false)
                            {
                                bdOpResult = Singleton<DataBaseOperator>.Instance.DeleteRemoteCfgTemplate(listItem.Rg.mPassport.name);
                            }
                            else if (listItem.Rg.FromFileItem)
                            {
                                bdOpResult = Form_RgConfiguration.DeleteCfgFileItem(listItem.Rg.mPassport.uid);
                            }
                            else
                            {
                                // A database device loses its row first and then its config file.
                                bdOpResult = Singleton<DataBaseOperator>.Instance.DeleteRg(listItem.Rg.mPassport.uid);
                                if(bdOpResult.Length == 0)
                                {
                                    bdOpResult = Form_RgConfiguration.DeleteCfgFileItem(listItem.Rg.mPassport.uid);
                                }
                            }

                            if (bdOpResult.Length == 0)
                            {
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    mCtlRgList.Items.Remove(listItem);
                                    
                                    // The connected item stays, but its name is cleared. A config
                                    // form open on any other deleted item is closed.
                                    if (mConnectedItem == listItem)
                                        mConnectedItem.Rg.mPassport.name = "";
                                    else
                                    {
                                        if (listItem.CfgForm != null) listItem.CfgForm.Close();
                                    }

                                    // The data service is told only about database devices.
                                    if (!listItem.Rg.TemplateItem && !listItem.Rg.FromFileItem)
                                    {
                                        var msg = RgDelFrame.Create(listItem.Rg.mPassport.uid);
                                        Singleton<ProgramModel>.Instance.PipeInspector.SendMessage(msg.ToBytes());
                                    }
                                }));
                            }
                            else
                            {
                                break;
                            }
                        }
                        this.Invoke((MethodInvoker)(() =>
                        {
                            if (bdOpResult.Length > 0)
                            {
                                FormMessageBox.Show(bdOpResult);
                            }

                            if (mProgressForm != null) mProgressForm.Close();
                            this.Enabled = true;
                            // The list is read again after the deletions.
                            Reload(false, false);
                        }));
                    }).Start();
                    // ShowDialog blocks until the task closes the dialog. Its modal loop serves
                    // the task's Invoke calls in the meantime.
                    mProgressForm.ShowDialog();
                    RefreshTemplatesForConnectedItem();
                }
            }
            else if (item == mCtlMiRgProperties)
            {
                foreach (RegistratorListViewItem li in mCtlRgList.SelectedItems)
                {
                    li.ShowConfigForm(null, null, null, mConnectedItem, UploadConfig, DataBaseOperator.DBConnectionMode, tableColumnsFull);
                }
            }
            else if (item == mCtlMiRgCopy)
            {
                if (mCtlRgList.SelectedItems.Count > 0)
                {
                    var listItem = (RegistratorListViewItem)mCtlRgList.SelectedItems[0];
                    if (listItem.Rg.TemplateItem)
                        CreateTemplateCopy(listItem.Rg);
                    else
                    {
                        CreateRgCopy(RgConfig.IsVirtual(listItem.Rg.mPassport.uid));
                    }
                }
            }
            else if (item == mCtlMiRgGroup)
            {
                if (mCtlRgList.SelectedItems.Count > 0)
                {
                    // The filter timer is stopped while the shared edit box holds the group name
                    // of the first selected item.
                    mEditorTimer.Stop();
                    mCtlEdit.Visible = true;
                    btnFilter.Visible = false;
                    mCtlEditVal.Text = mCtlRgList.SelectedItems[0].Group.Name;
                    mCtlEditVal.Focus();
                }
            }
            else if (item == mCtlLoadTemplateToDev)
            {
                if (mCtlRgList.SelectedItems.Count > 0)
                {
                    var listItem = (RegistratorListViewItem)mCtlRgList.SelectedItems[0];
                    LoadTemplateToDev(listItem.Rg);
                }
            }
            else if (item == mCtlTemplateDefault)
            {
                if (mCtlRgList.SelectedItems.Count > 0)
                {
                    var listItem = (RegistratorListViewItem)mCtlRgList.SelectedItems[0];
                    ChangeTemplateDefault(listItem);
                }
            }
            else if (item == mCtlInfoShowVersion)
            {
                if (mCtlRgList.SelectedItems.Count > 0)
                {
                    var listItem = (RegistratorListViewItem)mCtlRgList.SelectedItems[0];
                    string uidS = listItem.Rg.mPassport.uid.Substring(0, 11);
                    if (Settings.DeviceSetts.ContainsKey(uidS))
                    {
                        // At 0 the condition in the menu's Opening handler fails, so the item is
                        // hidden from then on.
                        Settings.DeviceSetts[uidS].InfoViewNoShowVersion = 0;
                    }
                }
            }
            else if (item == mCtlRgDeleteDataPeriod)
            {
                DeleteDataPeriod();
            }
        }
        private void DeleteDataPeriod()
        {
            if (mCtlRgList.SelectedItems.Count == 0)
                return;
            var form = new Form_Interval();
            // Reset before the dialog, so closing it without applying leaves the data untouched.
            form.UserApply = false;
            form.ShowDialog();
            if (form.UserApply)
            {
                var confirm = FormMessageBox.Show($"При удалении, все данные за период {form.StartTime:dd.MM.yyyy HH:mm}-{form.EndTime:dd.MM.yyyy HH:mm} будут безвозвратно утеряны. Вы точно хотите удалить?", FormMessageBoxButtons.YesNo);
                if (confirm.Result == DialogResult.Yes)
                {
                    DeleteDataPeriod(form.StartTime, form.EndTime);
                }
            }
        }

        private void DeleteDataPeriod(DateTime startDate, DateTime endDate)
        {
            string caption = String.Format("Продолжительность удаления {0}..{1} минут. Ожидайте...", mCtlRgList.SelectedItems.Count, mCtlRgList.SelectedItems.Count * 10);
            CreateProgressForm(ProgressState.DeleteConfig, caption);
            RegistratorListViewItem[] items = mCtlRgList.SelectedItems.Cast<RegistratorListViewItem>().Select(x => x).ToArray();
            // The loop goes on after a non-empty result; the message shown afterwards holds the
            // result of the last device processed, and the list is not read again.
            new Task(() =>
            {
                string bdOpResult = "";
                bool bStop = false;
                foreach (var listItem in items)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        if (mProgressForm != null)
                        {
                            bStop = mProgressForm.Stop;
                            mProgressForm.UpdateText(bStop ? "Операция прервана." : string.Format("Удаление {0}", listItem.Rg.mPassport.uid));
                        }
                    }));
                    if (bStop)
                    {
                        break;
                    }
                    bdOpResult = Singleton<DataBaseOperator>.Instance.DeleteRgDataPeriod(listItem.Rg.mPassport.uid, startDate, endDate);
                }
                this.Invoke((MethodInvoker)(() =>
                {
                    if (bdOpResult.Length > 0)
                    {
                        FormMessageBox.Show(bdOpResult);
                    }

                    if (mProgressForm != null) mProgressForm.Close();
                    this.Enabled = true;
                }));
            }).Start();
            mProgressForm.ShowDialog();
        }
    }
}
