/*
 * Loads the service-maintenance settings into the tabbed settings window and writes them back one
 * tab at a time. Schedules, storage durations and mail settings come from a key/value store that
 * DataBaseOperator reads and writes. The Modbus and message service settings come from their
 * config.ini files, and the IP masks come from text files. Form_Sett_Load runs in a fixed order:
 * fill the combos, create the report dictionary, read the database, push the fields to the
 * controls, set the enabled states, then read and show the service configs. Each save button
 * writes only its own keys, and database writes happen only when Settings.Manufacture and
 * DataBaseOperator.DBConnectionMode are both true. The CSV report editor works on a private copy
 * of Settings.ReportArchiveCsvDict, which is copied back only by btnSaveReportCsv_Click.
 */
using brilavio.Controls.RegSettings;
using brilavio.Properties;
using IniParser;
using IniParser.Model;
using Protocol.Frame.Mid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using Util;

namespace brilavio
{

    public partial class Form_Sett : Form
    {

        /// <summary>
        /// Supplied by the owner of the form and invoked after a save only when a measurement or
        /// arc storage duration changed from its previous value.
        /// </summary>
        public Action RefreshRgList { get; set; }
        /// <summary>
        /// Supplied by the owner and invoked after the data service settings and IP list files are
        /// written.
        /// </summary>
        public Action RestartService { get; set; }


        /// <summary>
        /// Default mail password for a new CfgMessageService; because it is non-empty,
        /// InitMessageService passes it through Coder.decode like any stored password.
        /// </summary>
        private const string defCodePass = "ENCODED_PASSWORD_PLACEHOLDER";


        /// <summary>
        /// Working copy of the CSV report definitions, keyed by mask id. Each value list holds the
        /// status "1"/"0" at index 0, the mask id at index 1 and the parameter names from index 2
        /// on.
        /// </summary>
        private Dictionary<string, List<string>> ReportCsvDict { get; set; }
        /// <summary>
        /// Parameter names offered in the available list, taken once in the constructor from
        /// GlobalParam.AllParamArchiveCsv minus every name in GlobalParam.RInNameList.
        /// </summary>
        private List<string> AllParamArchiveCsv;

        //------------------------------
        // резервное копирование БД
        private int DatabaseBackupStorage = 30;
        /// <summary>
        /// Kept in step with cbDbBackup by cbDbBackup_CheckedChanged; SetDbBackupEnable and the
        /// database save read it.
        /// </summary>
        private bool DatabaseBackupUseItem = false;
        /// <summary>
        /// Default that applies until GetDataFromDb finds a DatabaseBackupPath key; the folder
        /// dialog and the save both refresh it from the text box.
        /// </summary>
        private string DatabaseBackupPath = @"C:\Temp\Backup\";
        /// <summary>
        /// Schedule defaults like this one are replaced as whole objects, either by a deserialized
        /// database value or by the control's GetValue on save; they are never edited in place.
        /// </summary>
        private MCKCfgSchedule DatabaseBackupSchedule = new MCKCfgSchedule()
        {
            type = 1,
            time = 1175,
            day = 1,
            period = 0,
            weekday = 1
        };

        //------------------------------
        // обслуживание БД (переиндисация, сжатие)
        private MCKCfgSchedule DatabaseServiceSchedule = new MCKCfgSchedule()
        {
            type = 4,
            time = 250,
            day = 2,
            period = 0,
            weekday = 1
        };

        /// <summary>
        /// Shown in mCtlDbStatShedule with TypeMask 4 and saved with the other database schedules
        /// under the DatabaseStatSchedule key.
        /// </summary>
        private MCKCfgSchedule DatabaseStatSchedule = new MCKCfgSchedule()
        {
            type = 1,
            time = 66,
            day = 1,
            period = 0,
            weekday = 1
        };

        //------------------------------
        // обслуживание Пользовательских журналов
        private int LogServiceStorage = 30;
        /// <summary>
        /// The three log schedule defaults differ only in their day value.
        /// </summary>
        private MCKCfgSchedule LogServiceSchedule = new MCKCfgSchedule()
        {
            type = 4,
            time = 250,
            day = 3,
            period = 0,
            weekday = 1
        };

        //------------------------------
        // обслуживание журнала Modbus службы
        private int LogModbusServiceStorage = 30;
        /// <summary>
        /// Saved only by btnSaveServiceModbus_Click, under the LogModbusServiceSchedule key.
        /// </summary>
        private MCKCfgSchedule LogModbusServiceSchedule = new MCKCfgSchedule()
        {
            type = 4,
            time = 250,
            day = 4,
            period = 0,
            weekday = 1
        };

        //------------------------------
        // обслуживание журнала службы сообщений
        private int LogMessageServiceStorage = 30;
        /// <summary>
        /// Saved only by btnSaveMessageService_Click, under the LogMessageServiceSchedule key.
        /// </summary>
        private MCKCfgSchedule LogMessageServiceSchedule = new MCKCfgSchedule()
        {
            type = 4,
            time = 250,
            day = 5,
            period = 0,
            weekday = 1
        };

        //------------------------------
        // обслуживание БД от системных событий
        private int DbSysEventStorage = 0;
        /// <summary>
        /// The system event, arc and measurement schedules share all-default values with type 0,
        /// and their storage ids fall back to key 0 in SetDataOnForm.
        /// </summary>
        private MCKCfgSchedule DbSysEventSchedule = new MCKCfgSchedule()
        {
            type = 0,
            time = 0,
            day = 1,
            period = 0,
            weekday = 1
        };

        //------------------------------
        // обслуживание технологических csv файлов
        private int ArcServiceStorage = 0;
        /// <summary>
        /// Saved only by btnSaveServiceArc_Click, together with the arc storage duration.
        /// </summary>
        private MCKCfgSchedule ArcServiceSchedule = new MCKCfgSchedule()
        {
            type = 0,
            time = 0,
            day = 1,
            period = 0,
            weekday = 1
        };

        // обслуживание измерений в БД
        private int DbCntResultStorage = 0;
        /// <summary>
        /// Saved by btnSaveServiceDB_Click; a change in the matching storage duration makes that
        /// method invoke RefreshRgList.
        /// </summary>
        private MCKCfgSchedule DbCntResultSchedule = new MCKCfgSchedule()
        {
            type = 0,
            time = 0,
            day = 1,
            period = 0,
            weekday = 1
        };

        //------------------------------
        // параметры службы данных
        private List<string> ipWhiteListServiceData = new List<string>();
        /// <summary>
        /// Filled from the file by GetListFromFile and then copied into the text box. Saving writes
        /// the text box lines, not this list.
        /// </summary>
        private List<string> ipBlackListServiceData = new List<string>();
        /// <summary>
        /// Folder beside the executable that holds both data service IP list files;
        /// btnSaveCfgServiceData_Click creates it if it is missing.
        /// </summary>
        private static string ipListServiceDataDir = Path.Combine(GlobalParam.ExePath, "ip");
        /// <summary>
        /// One IP mask per line, as the form's hint label says; blank lines are skipped on both
        /// read and write.
        /// </summary>
        private static string ipBlackListServiceDataPath = Path.Combine(ipListServiceDataDir, "ip_black_list.txt");
        private static string ipWhiteListServiceDataPath = Path.Combine(ipListServiceDataDir, "ip_white_list.txt");

        //------------------------------
        // параметры Modbus службы
        private static string ModbusServiceName = string.Format("{0} ModbusService", GlobalParam.MyPrg);
        /// <summary>
        /// Static initializers run in textual order, so ModbusServiceName must stay above this line
        /// to be set when this path is built.
        /// </summary>
        private static string ModbusServicePath = string.Format(@"C:\{0}\{1}", GlobalParam.MyPrg, ModbusServiceName);
        /// <summary>
        /// The Modbus service keeps its own ip folder inside its install folder, separate from the
        /// data service's folder under the exe path.
        /// </summary>
        private static string ipModbusServicePath = Path.Combine(ModbusServicePath, "ip");
        private static string ipBlackListModbusServicePath = Path.Combine(ipModbusServicePath, "ip_black_list.txt");
        private static string ipWhiteListModbusServicePath = Path.Combine(ipModbusServicePath, "ip_white_list.txt");
        /// <summary>
        /// Whether this file exists decides whether the Modbus configuration panel is enabled at
        /// all; see InitModbusService.
        /// </summary>
        private static string cfgModbusServicePath = Path.Combine(ModbusServicePath, "config.ini");
        private List<string> ipWhiteListServiceModbus = new List<string>();
        private List<string> ipBlackListServiceModbus = new List<string>();
        /// <summary>
        /// Starts with the constructor defaults, is overwritten key by key from config.ini by
        /// GetConfigModbusService, and is updated from the controls on save.
        /// </summary>
        private CfgModbusService cfgModbusService = new CfgModbusService();
        /// <summary>
        /// In-memory copy of the Modbus service config.ini. The integers map to the server/port key
        /// and the manager section keys.
        /// </summary>
        private class CfgModbusService
        {
            public int WebServerPort { get; set; }
            public int logLvl { get; set; }
            public int intervalMinutesToConnect { get; set; }
            /// <summary>
            /// Read as a flag: only the value 1 checks the box, and saving writes either 1 or 0.
            /// </summary>
            public int useIpWhiteList { get; set; }
            public int useIpBlackList { get; set; }
            /// <summary>
            /// Port 41000 and interval 6 apply when config.ini is missing or those keys do not
            /// parse; the log level and both list flags stay 0.
            /// </summary>
            public CfgModbusService()
            {
                WebServerPort = 41000; intervalMinutesToConnect = 6;
            }
        }

        //------------------------------
        // параметры службы сообщений
        private CfgMessageService cfgMessageService = new CfgMessageService();
        /// <summary>
        /// Used both to find the message service config folder and to look the service up by name
        /// for the restart message.
        /// </summary>
        private static string MessageServiceName = string.Format("{0} MessageService", GlobalParam.MyPrg);
        private static string MessageServicePath = string.Format(@"C:\{0}\{1}", GlobalParam.MyPrg, MessageServiceName);
        private static string cfgMessageServicePath = Path.Combine(MessageServicePath, "config.ini");
        /// <summary>
        /// Mail settings for the message service. Only logLvl round-trips through its config.ini;
        /// the other properties are read from and saved to the database.
        /// </summary>
        private class CfgMessageService
        {
            public int logLvl { get; set; }
            public string ServerMailHost { get; set; }
            public int ServerMailPort { get; set; }
            public bool ServerMailSSL { get; set; }
            public string ServerMailUserName { get; set; }
            public string ServerMailPassword { get; set; }
            /// <summary>
            /// When true, InitMessageService checks the Windows authentication radio button
            /// whatever the password holds.
            /// </summary>
            public bool ServerMailDefaultCredentials { get; set; }
            public CfgMessageService()
            {
                ServerMailHost = "smtp.yandex.ru";
                ServerMailPort = 25;
                ServerMailUserName = "noreply@mailer.example";
                ServerMailPassword = defCodePass;
                ServerMailSSL = true;
                ServerMailDefaultCredentials = false;
            }
        }

        /// <summary>
        /// Each value is the index step that MoveListViewItems adds to an item's position: -1 moves
        /// it up, +1 moves it down.
        /// </summary>
        private enum MoveDirection
        {
            Up = -1,
            Down = 1
        }

        public Form_Sett()
        {
            // Runs before InitializeComponent so the form font is in place before the controls are
            // created and laid out.
            Settings.UpdateFont(this);
            InitializeComponent();
            // Must run after InitializeComponent because it needs the created header labels and
            // colour text boxes.
            Settings.UpdateControlsFont(new Control[] { lblDbBackup, lblDbService, lblDbStat,
                lblLogService, lblLogModbusService, lblLogMessageService,
                lblDbSysEvent, lblArcService, lblDbCntResult, lblArcCsvService, lblDevMonitorColor, txtGreen, txtBlue, txtRed});
            // Calls the private SetStyle() overload defined below, not Control.SetStyle, which
            // needs arguments.
            SetStyle();
            //
            AllParamArchiveCsv = GlobalParam.AllParamArchiveCsv
                .Where(x => !GlobalParam.RInNameList.Contains(x)).ToList();
        }

        /// <summary>
        /// Turns on double buffering and a full redraw on resize, then registers the buttons,
        /// storage combos and navigator arrows with FactoryStylized.ControlEvent.
        /// </summary>
        private void SetStyle()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            FactoryStylized.SetControlColor(lblCaption, ObjectStyleEnum.caption_window);
            // reg
            FactoryStylized.ControlEvent(btnDbBackupFolderBrowser);
            FactoryStylized.ControlEvent(btnSaveServiceDB);
            FactoryStylized.ControlEvent(btnSaveServiceArc);
            FactoryStylized.ControlEvent(btnCancelReportCsv);
            FactoryStylized.ControlEvent(btnSaveReportCsv);
            FactoryStylized.ControlEvent(btnSaveDevMonitor);
            FactoryStylized.ControlEvent(btnSaveCfgServiceData);
            FactoryStylized.ControlEvent(btnSaveServiceData);
            FactoryStylized.ControlEvent(btnSaveCfgModbusService);
            FactoryStylized.ControlEvent(btnSaveModbusService);
            FactoryStylized.ControlEvent(btnSaveCfgMessageService);
            FactoryStylized.ControlEvent(btnSaveMessageService);
            // 
            FactoryStylized.ControlEvent(cbDbBackupStorageValue);
            FactoryStylized.ControlEvent(cbLogServiceStorageValue);
            FactoryStylized.ControlEvent(cbLogModbusServiceStorageValue);
            FactoryStylized.ControlEvent(cbLogMessageServiceStorageValue);
            FactoryStylized.ControlEvent(cbDbSysEventStorageValue);
            FactoryStylized.ControlEvent(cbArcServiceStorageValue);
            FactoryStylized.ControlEvent(cbDbCntResultStorageValue);
            //
            FactoryStylized.ControlEvent(btnAddItems);
            FactoryStylized.ControlEvent(btnAddAllItems);
            FactoryStylized.ControlEvent(btnRemoveItems);
            FactoryStylized.ControlEvent(btnRemoveAllItems);
            FactoryStylized.ControlEvent(btnUpItems);
            FactoryStylized.ControlEvent(btnDnItems);
        }
        /// <summary>
        /// Base handling runs first, and FactoryStylized then processes the same message.
        /// </summary>
        protected override void WndProc(ref Message m) { base.WndProc(ref m); FactoryStylized.CustomWndProc(this, ref m); }
        /// <summary>
        /// base.OnPaint is not called, so handlers attached to this form's Paint event do not run;
        /// FactoryStylized.CustomPaint does all the drawing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e) { FactoryStylized.CustomPaint(this, e.Graphics, false); }


        /// <summary>
        /// Closing raises FormClosed, and Form_Sett_FormClosed saves the window settings.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e) { this.Close(); }

        /// <summary>
        /// Applies the stored window settings through Settings.Form_Sett; it runs during Load, and
        /// SaveSettings is its counterpart on close.
        /// </summary>
        private void SetSettings() { Settings.Form_Sett.Set(this, false, false); }

        private void SaveSettings() { Settings.Form_Sett.Get(this); }

        /// <summary>
        /// The order matters. The combos must hold their items before SetDataOnForm sets their
        /// Text, GetDataFromDb must run before SetDataOnForm, and each service config must be read
        /// before it is shown.
        /// </summary>
        private void Form_Sett_Load(object sender, EventArgs e)
        {
            //
            var SelItems = GlobalParam.dictStorageDuration.OrderBy(x => x.Key).Select(x => x.Value).ToArray();
            // One array of duration texts, ordered by dictionary key, serves all six general
            // storage combos.
            ServiceInternal.FillCombobox(SelItems, cbDbBackupStorageValue);
            ServiceInternal.FillCombobox(SelItems, cbLogServiceStorageValue);
            ServiceInternal.FillCombobox(SelItems, cbDbSysEventStorageValue);
            ServiceInternal.FillCombobox(SelItems, cbArcServiceStorageValue);
            ServiceInternal.FillCombobox(SelItems, cbLogModbusServiceStorageValue);
            ServiceInternal.FillCombobox(SelItems, cbLogMessageServiceStorageValue);
            // The measurement limit combo uses its own dictionary, so its texts and ids differ
            // from the other combos.
            SelItems = GlobalParam.dictDbCntResultStorageDuration.OrderBy(x => x.Key).Select(x => x.Value).ToArray();
            ServiceInternal.FillCombobox(SelItems, cbDbCntResultStorageValue);
            //
            ReportCsvDict = new Dictionary<string, List<string>>();
            //
            SetSettings();
            //
            GetDataFromDb();
            // Job
            SetDataOnForm();
            // Enables the shared panels only when Settings.Manufacture and DBConnectionMode are
            // both true, the same test the save handlers use before writing to the database.
            SetCommonEnable();
            // Also needed because setting cbDbBackup.Checked in SetDataOnForm raises
            // CheckedChanged only when the value changes; a stored false leaves the default false
            // and raises no event.
            SetDbBackupEnable();
            // Loads the report definitions from Settings and selects the first row, which also
            // fills the parameter lists.
            ReinitReportCsv();
            //
            InitDevMonitor();
            InitServiceData();
            // GetDataFromDb has already put the database mail values into cfgMessageService; this
            // call adds only the ini log level on top.
            GetConfigModbusService(cfgModbusService);
            GetConfigMessageService(cfgMessageService);
            InitModbusService(cfgModbusService);
            InitMessageService(cfgMessageService);
        }

        /// <summary>
        /// Rebuilds the working copy from Settings and refreshes the grid. It is called at load and
        /// by the cancel button, so unsaved report edits are dropped.
        /// </summary>
        private void ReinitReportCsv()
        {
            ReportCsvDict.Clear();
            foreach (var item in Settings.ReportArchiveCsvDict)
            {
                // The lists are shared by reference with Settings, but the form only replaces or
                // removes whole entries and never edits a list, so Settings stays unchanged until
                // save.
                ReportCsvDict[item.Key] = item.Value;
            }
            ReportGridViewFill();
            // Does nothing when the dictionary is empty, because ReportGridViewSelectedRow checks
            // the row count.
            ReportGridViewSelectedRow(0);
        }

        /// <summary>
        /// Shows each highlight word list joined by ';'; a null or empty list gives an empty box.
        /// </summary>
        private void InitDevMonitor()
        {
            txtGreen.Text = (Settings.lstGreen != null && Settings.lstGreen.Count > 0) ?
                string.Join(";", Settings.lstGreen) : "";
            txtBlue.Text = (Settings.lstBlue != null && Settings.lstBlue.Count > 0) ?
                string.Join(";", Settings.lstBlue) : "";
            txtRed.Text = (Settings.lstRed != null && Settings.lstRed.Count > 0) ?
                string.Join(";", Settings.lstRed) : "";
        }

        /// <summary>
        /// Reads the data service options from the XmlToolModel strings. Any log level other than
        /// "0" checks the logging box, while each IP list flag needs exactly "1".
        /// </summary>
        private void InitServiceData()
        {
            var tFm = Singleton<ProgramModel>.Instance.XmlToolModel;
            cbLogServiceDataVal.Checked = tFm.logLvl != "0";
            cbIpWhiteServiceDataVal.Checked = tFm.useIpWhiteList == "1";
            cbIpBlackServiceDataVal.Checked = tFm.useIpBlackList == "1";
            // If the file is missing, GetListFromFile leaves the list as it was, so the box shows
            // the list's start-up contents, which are empty.
            GetListFromFile(ipWhiteListServiceDataPath, ipWhiteListServiceData);
            txtIpWhiteListServiceData.Lines = ipWhiteListServiceData.ToArray();
            GetListFromFile(ipBlackListServiceDataPath, ipBlackListServiceData);
            txtIpBlackListServiceData.Lines = ipBlackListServiceData.ToArray();
        }

        /// <summary>
        /// Shows the config values, either from the file or the constructor defaults, and loads the
        /// IP list files whether or not config.ini exists.
        /// </summary>
        private void InitModbusService(CfgModbusService cfg)
        {
            cbLogModbusServiceVal.Checked = cfg.logLvl != 0;
            txtWebServerPortVal.Text = cfg.WebServerPort.ToString();
            txtIntervalMinutesToConnectVal.Text = cfg.intervalMinutesToConnect.ToString();

            cbIpWhiteModbusServiceVal.Checked = cfg.useIpWhiteList == 1;
            cbIpBlackModbusServiceVal.Checked = cfg.useIpBlackList == 1;
            GetListFromFile(ipWhiteListModbusServicePath, ipWhiteListServiceModbus);
            txtIpWhiteListModbusService.Lines = ipWhiteListServiceModbus.ToArray();
            GetListFromFile(ipBlackListModbusServicePath, ipBlackListServiceModbus);
            txtIpBlackListModbusService.Lines = ipBlackListServiceModbus.ToArray();
            var exists = File.Exists(cfgModbusServicePath);
            // Without config.ini the whole panel is disabled, including its save button, so
            // nothing can create that file from here.
            panelCfgModbusService.Enabled = exists;
        }

        /// <summary>
        /// Shows the mail settings and picks the authentication radio button from them.
        /// </summary>
        private void InitMessageService(CfgMessageService cfg)
        {
            cbLogMessageServiceVal.Checked = cfg.logLvl != 0;
            mailServerTextBox.Text = cfg.ServerMailHost;
            portServerUpDown.Value = cfg.ServerMailPort;
            SslCheckBox.Checked = cfg.ServerMailSSL;
            userNameTextBox.Text = cfg.ServerMailUserName;
            // An empty stored password skips decoding, so the password box keeps its designer
            // text, which is empty.
            if (cfg.ServerMailPassword != string.Empty)
            {
                passwordTextBox.Text = Coder.decode(cfg.ServerMailPassword);
            }
            // Worked case: DefaultCredentials false with an empty password selects "no password",
            // while a non-empty decoded password selects login. Each Checked assignment raises the
            // shared CheckedChanged handler, which updates the label and password box.
            if (cfg.ServerMailDefaultCredentials) windowsRadioButton.Checked = true;
            else
            {
                if (passwordTextBox.Text.Equals(string.Empty)) noPasswordRadioButton.Checked = true;
                else loginRadioButton.Checked = true;
            }
            // Only the logging box depends on the ini file, because logLvl is the only value
            // written to it.
            bool exists = File.Exists(cfgMessageServicePath);
            cbLogMessageServiceVal.Enabled = exists;
        }


        /// <summary>
        /// Overwrites the field defaults only in database mode and only for the keys that are
        /// present, so an absent key keeps the default declared above.
        /// </summary>
        private void GetDataFromDb()
        {
            if (DataBaseOperator.DBConnectionMode)
            {
                var dict = Singleton<DataBaseOperator>.Instance.GetSettServiceData();
                if (dict != null && dict.Count > 0)
                {
                    if (dict.ContainsKey("DatabaseBackupPath")) { DatabaseBackupPath = dict["DatabaseBackupPath"]; }
                    // Every schedule key is deserialized into a new MCKCfgSchedule that replaces
                    // the field.
                    if (dict.ContainsKey("DatabaseBackupSchedule")) { DatabaseBackupSchedule = Serializer.DeserializeValue<MCKCfgSchedule>(dict["DatabaseBackupSchedule"]); }
                    if (dict.ContainsKey("DatabaseBackupUseItem")) { DatabaseBackupUseItem = dict["DatabaseBackupUseItem"] == "1"; }
                    // Storage durations use int.Parse, so a non-numeric stored value throws here,
                    // while the mail port and flags below use TryParse and keep their defaults.
                    if (dict.ContainsKey("DatabaseBackupStorageDuration")) { DatabaseBackupStorage = int.Parse(dict["DatabaseBackupStorageDuration"]); }
                    if (dict.ContainsKey("DatabaseServiceSchedule")) { DatabaseServiceSchedule = Serializer.DeserializeValue<MCKCfgSchedule>(dict["DatabaseServiceSchedule"]); }
                    if (dict.ContainsKey("DatabaseStatSchedule")) { DatabaseStatSchedule = Serializer.DeserializeValue<MCKCfgSchedule>(dict["DatabaseStatSchedule"]); }
                    if (dict.ContainsKey("LogServiceStorageDuration")) { LogServiceStorage = int.Parse(dict["LogServiceStorageDuration"]); }
                    if (dict.ContainsKey("LogServiceSchedule")) { LogServiceSchedule = Serializer.DeserializeValue<MCKCfgSchedule>(dict["LogServiceSchedule"]); }
                    if (dict.ContainsKey("LogModbusServiceStorageDuration")) { LogModbusServiceStorage = int.Parse(dict["LogModbusServiceStorageDuration"]); }
                    if (dict.ContainsKey("LogModbusServiceSchedule")) { LogModbusServiceSchedule = Serializer.DeserializeValue<MCKCfgSchedule>(dict["LogModbusServiceSchedule"]); }
                    if (dict.ContainsKey("LogMessageServiceStorageDuration")) { LogMessageServiceStorage = int.Parse(dict["LogMessageServiceStorageDuration"]); }
                    if (dict.ContainsKey("LogMessageServiceSchedule")) { LogMessageServiceSchedule = Serializer.DeserializeValue<MCKCfgSchedule>(dict["LogMessageServiceSchedule"]); }
                    if (dict.ContainsKey("DbSysEventStorageDuration")) { DbSysEventStorage = int.Parse(dict["DbSysEventStorageDuration"]); }
                    if (dict.ContainsKey("DbSysEventSchedule")) { DbSysEventSchedule = Serializer.DeserializeValue<MCKCfgSchedule>(dict["DbSysEventSchedule"]); }
                    if (dict.ContainsKey("ArcServiceStorageDuration")) { ArcServiceStorage = int.Parse(dict["ArcServiceStorageDuration"]); }
                    if (dict.ContainsKey("ArcServiceSchedule")) { ArcServiceSchedule = Serializer.DeserializeValue<MCKCfgSchedule>(dict["ArcServiceSchedule"]); }
                    if (dict.ContainsKey("DbCntResultStorageDuration")) { DbCntResultStorage = int.Parse(dict["DbCntResultStorageDuration"]); }
                    if (dict.ContainsKey("DbCntResultSchedule")) { DbCntResultSchedule = Serializer.DeserializeValue<MCKCfgSchedule>(dict["DbCntResultSchedule"]); }
                    //
                    if (dict.ContainsKey("ServerMailHost")) { cfgMessageService.ServerMailHost = dict["ServerMailHost"]; }
                    // A port that does not parse keeps the current value, which is 25 from the
                    // constructor.
                    if (dict.ContainsKey("ServerMailPort") && int.TryParse(dict["ServerMailPort"], out int tmp_ServerMailPort)) { cfgMessageService.ServerMailPort = tmp_ServerMailPort; }
                    // bool.TryParse accepts the "True"/"False" text that bool.ToString writes on
                    // save, ignoring case.
                    if (dict.ContainsKey("ServerMailSSL") && bool.TryParse(dict["ServerMailSSL"], out bool tmp_ServerMailSSL)) { cfgMessageService.ServerMailSSL = tmp_ServerMailSSL; }
                    if (dict.ContainsKey("ServerMailUserName")) { cfgMessageService.ServerMailUserName = dict["ServerMailUserName"]; }
                    // An empty stored password is kept as well, so it selects the "no password"
                    // mode.
                    if (dict.ContainsKey("ServerMailPassword")) { cfgMessageService.ServerMailPassword = dict["ServerMailPassword"]; }
                    if (dict.ContainsKey("ServerMailDefaultCredentials") && bool.TryParse(dict["ServerMailDefaultCredentials"], out bool tmp_ServerMailDefaultCredentials)) { cfgMessageService.ServerMailDefaultCredentials = tmp_ServerMailDefaultCredentials; }
                }
            }
        }

        /// <summary>
        /// Pushes the loaded fields into the controls. Every storage combo shows the text for its
        /// stored id, falling back to a fixed key when the id is not in the dictionary.
        /// </summary>
        private void SetDataOnForm()
        {
            // БД резервное копирование
            cbDbBackup.Checked = DatabaseBackupUseItem;
            txtDbBackupPath.Text = DatabaseBackupPath;
            // Example: a stored id with no entry in dictStorageDuration makes GetDictValue return
            // null, so the combo shows the text for key 30.
            cbDbBackupStorageValue.Text = GlobalParam.GetDictValue(DatabaseBackupStorage, GlobalParam.dictStorageDuration)
                ?? GlobalParam.dictStorageDuration[30];
            mCtlDbBackupShedule.Caption = "Расписание";
            mCtlDbBackupShedule.DayMin = false;
            // The mask adds the flags 1, 4, 8 and 16; what each flag allows is decided inside
            // ScheduleSettings.
            mCtlDbBackupShedule.TypeMask = 29; //1 + 4 + 8 + 16
            mCtlDbBackupShedule.SetValue(DatabaseBackupSchedule);
            //
            // БД обслуживание
            mCtlDbServiceShedule.Caption = "Расписание";
            mCtlDbServiceShedule.DayMin = false;
            // Same flags as the backup schedule minus 4.
            mCtlDbServiceShedule.TypeMask = 25; //1 + 8 + 16
            mCtlDbServiceShedule.SetValue(DatabaseServiceSchedule);
            //
            // БД статистика
            mCtlDbStatShedule.Caption = "Расписание";
            mCtlDbStatShedule.DayMin = false;
            // The statistics schedule allows only flag 4.
            mCtlDbStatShedule.TypeMask = 4;
            mCtlDbStatShedule.SetValue(DatabaseStatSchedule);
            //
            // обслуживание Пользовательских журналов
            cbLogServiceStorageValue.Text = GlobalParam.GetDictValue(LogServiceStorage, GlobalParam.dictStorageDuration)
                ?? GlobalParam.dictStorageDuration[30];
            mCtlLogServiceShedule.Caption = "Расписание";
            mCtlLogServiceShedule.DayMin = false;
            mCtlLogServiceShedule.TypeMask = 1 + 8 + 16;
            mCtlLogServiceShedule.SetValue(LogServiceSchedule);
            //
            // обслуживание журнала Modbus службы
            cbLogModbusServiceStorageValue.Text = GlobalParam.GetDictValue(LogModbusServiceStorage, GlobalParam.dictStorageDuration)
                ?? GlobalParam.dictStorageDuration[30];
            mCtlLogModbusServiceShedule.Caption = "Расписание";
            mCtlLogModbusServiceShedule.DayMin = false;
            mCtlLogModbusServiceShedule.TypeMask = 1 + 8 + 16;
            mCtlLogModbusServiceShedule.SetValue(LogModbusServiceSchedule);
            //
            // обслуживание журнала службы сообщений
            cbLogMessageServiceStorageValue.Text = GlobalParam.GetDictValue(LogMessageServiceStorage, GlobalParam.dictStorageDuration)
                ?? GlobalParam.dictStorageDuration[30];
            mCtlLogMessageServiceShedule.Caption = "Расписание";
            mCtlLogMessageServiceShedule.DayMin = false;
            mCtlLogMessageServiceShedule.TypeMask = 1 + 8 + 16;
            mCtlLogMessageServiceShedule.SetValue(LogMessageServiceSchedule);
            //
            // БД системные события
            cbDbSysEventStorageValue.Text = GlobalParam.GetDictValue(DbSysEventStorage, GlobalParam.dictStorageDuration) ??
                GlobalParam.dictStorageDuration[0];
            mCtlDbSysEventShedule.Caption = "Расписание";
            mCtlDbSysEventShedule.DayMin = false;
            mCtlDbSysEventShedule.TypeMask = 1 + 8 + 16;
            mCtlDbSysEventShedule.SetValue(DbSysEventSchedule);
            //
            // технологические файлы .arc
            cbArcServiceStorageValue.Text = GlobalParam.GetDictValue(ArcServiceStorage, GlobalParam.dictStorageDuration) ??
                GlobalParam.dictStorageDuration[0];
            mCtlArcServiceShedule.Caption = "Расписание";
            mCtlArcServiceShedule.DayMin = false;
            mCtlArcServiceShedule.TypeMask = 1 + 8 + 16;
            mCtlArcServiceShedule.SetValue(ArcServiceSchedule);
            //
            // измерения в БД
            cbDbCntResultStorageValue.Text = GlobalParam.GetDictValue(DbCntResultStorage, GlobalParam.dictDbCntResultStorageDuration)
                ?? GlobalParam.dictDbCntResultStorageDuration[0];
            mCtlDbCntResultShedule.Caption = "Расписание";
            mCtlDbCntResultShedule.DayMin = false;
            mCtlDbCntResultShedule.TypeMask = 1 + 4 + 8 + 16;
            // SetValue is called after the mask is set, so the value is applied with the intended
            // restrictions in place.
            mCtlDbCntResultShedule.SetValue(DbCntResultSchedule);
        }
        /// <summary>
        /// One flag drives every panel that is saved to the database. The backup path controls get
        /// a stricter test in SetDbBackupEnable, and the mail group box is included because its
        /// fields are stored in the database.
        /// </summary>
        private void SetCommonEnable()
        {
            // False when the form is not in manufacture mode or has no database connection; the
            // panels stay visible but cannot be used.
            bool en = Settings.Manufacture && DataBaseOperator.DBConnectionMode;
            // Панель резервное копирование БД
            lblDbBackup.Enabled = en;
            cbDbBackup.Enabled = en;
            btnSaveServiceDB.Enabled = en;
            // Панель обслуживание БД
            lblDbService.Enabled = en;
            mCtlDbServiceShedule.Enabled = en;
            // Панель статистика БД
            lblDbStat.Enabled = en;
            mCtlDbStatShedule.Enabled = en;
            // Панель обслуживание журнала системных событий
            lblDbSysEventStorageValue.Enabled = en;
            cbDbSysEventStorageValue.Enabled = en;
            lblDbSysEvent.Enabled = en;
            mCtlDbSysEventShedule.Enabled = en;
            // Панель обслуживание технологических файлов .arc
            lblArcServiceStorageValue.Enabled = en;
            cbArcServiceStorageValue.Enabled = en;
            lblArcService.Enabled = en;
            mCtlArcServiceShedule.Enabled = en;
            btnSaveServiceArc.Enabled = en;
            // Панель измерений в БД
            lblDbCntResultStorageValue.Enabled = en;
            cbDbCntResultStorageValue.Enabled = en;
            lblDbCntResult.Enabled = en;
            mCtlDbCntResultShedule.Enabled = en;
            // Панель обслуживание Пользовательских журналов
            lblLogServiceStorageValue.Enabled = en;
            cbLogServiceStorageValue.Enabled = en;
            lblLogService.Enabled = en;
            mCtlLogServiceShedule.Enabled = en;
            btnSaveServiceData.Enabled = en;
            // Панель обслуживание журнала Modbus службы
            lblLogModbusServiceStorageValue.Enabled = en;
            cbLogModbusServiceStorageValue.Enabled = en;
            lblLogModbusService.Enabled = en;
            mCtlLogModbusServiceShedule.Enabled = en;
            btnSaveModbusService.Enabled = en;
            // Панель обслуживание журнала службы сообщений
            lblLogMessageServiceStorageValue.Enabled = en;
            cbLogMessageServiceStorageValue.Enabled = en;
            lblLogMessageService.Enabled = en;
            mCtlLogMessageServiceShedule.Enabled = en;
            btnSaveMessageService.Enabled = en;
            //
            mailServerGroupBox.Enabled = en;
        }
        /// <summary>
        /// The backup detail controls also need the backup checkbox; cbDbBackup itself stays under
        /// SetCommonEnable so it can switch them back on.
        /// </summary>
        private void SetDbBackupEnable()
        {
            bool en = Settings.Manufacture && DataBaseOperator.DBConnectionMode && DatabaseBackupUseItem;
            lblDbBackupPath.Enabled = en;
            txtDbBackupPath.Enabled = en;
            mCtlDbBackupShedule.Enabled = en;
            btnDbBackupFolderBrowser.Enabled = en;
            lblDbBackupStorageValue.Enabled = en;
            cbDbBackupStorageValue.Enabled = en;
        }
        /// <summary>
        /// Persists the window settings on every close, whichever way the form is closed.
        /// </summary>
        private void Form_Sett_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveSettings();
        }

        /// <summary>
        /// Starts the dialog at the path typed in the box. The typed path is kept if the dialog is
        /// cancelled and replaced only on OK.
        /// </summary>
        private void btnFolderBrowser_Click(object sender, EventArgs e)
        {
            DatabaseBackupPath = txtDbBackupPath.Text;
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = "Выберите папку";
                folderBrowserDialog.ShowNewFolderButton = true;
                folderBrowserDialog.SelectedPath = DatabaseBackupPath;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    DatabaseBackupPath = folderBrowserDialog.SelectedPath;
                    txtDbBackupPath.Text = DatabaseBackupPath;
                }
            }
        }

        /// <summary>
        /// Collects every schedule on the database tab into the fields, then writes the combined
        /// key set to the database in one call if allowed. A change to the measurement limit
        /// triggers RefreshRgList.
        /// </summary>
        private void btnSaveServiceDB_Click(object sender, EventArgs e)
        {
            // The button is disabled and DoEvents lets it repaint before the blocking 200 ms pause
            // and save; it is re-enabled at the end.
            btnSaveServiceDB.Enabled = false;
            Application.DoEvents();
            System.Threading.Thread.Sleep(200);
            //
            DatabaseBackupPath = txtDbBackupPath.Text;
            // The fields are updated from the controls even when the database write below is
            // skipped.
            DatabaseBackupSchedule = mCtlDbBackupShedule.GetValue();
            DatabaseServiceSchedule = mCtlDbServiceShedule.GetValue();
            DatabaseStatSchedule = mCtlDbStatShedule.GetValue();
            DbSysEventSchedule = mCtlDbSysEventShedule.GetValue();
            DbCntResultSchedule = mCtlDbCntResultShedule.GetValue();

            bool refreshRgList = false;
            if (Settings.Manufacture && DataBaseOperator.DBConnectionMode)
            {
                // Example: a previous id of 0 and a newly chosen id of 2 make the comparison
                // differ, so refreshRgList becomes true and RefreshRgList is invoked after the
                // save.
                int tmp_DbCntResultStorageDuration = DataBaseOperator.DbCntResultStorageDuration;
                // Changes the static DataBaseOperator value right away, before the database write,
                // so other readers of it see the new id at once.
                DataBaseOperator.DbCntResultStorageDuration = GlobalParam.GetDictId(cbDbCntResultStorageValue.Text, GlobalParam.dictDbCntResultStorageDuration);
                refreshRgList |= !(tmp_DbCntResultStorageDuration == DataBaseOperator.DbCntResultStorageDuration);
                //
                var serviceDataSettings = new Dictionary<string, string>
                {
                    ["DatabaseBackupStorageDuration"] = GlobalParam.GetDictId(cbDbBackupStorageValue.Text, GlobalParam.dictStorageDuration).ToString(),
                    ["DatabaseBackupUseItem"] = DatabaseBackupUseItem ? "1" : "0",
                    ["DatabaseBackupPath"] = DatabaseBackupPath,
                    ["DatabaseBackupSchedule"] = Serializer.SerializeValue(DatabaseBackupSchedule),

                    ["DatabaseServiceSchedule"] = Serializer.SerializeValue(DatabaseServiceSchedule),
                    ["DatabaseStatSchedule"] = Serializer.SerializeValue(DatabaseStatSchedule),

                    ["DbSysEventStorageDuration"] = GlobalParam.GetDictId(cbDbSysEventStorageValue.Text, GlobalParam.dictStorageDuration).ToString(),
                    ["DbSysEventSchedule"] = Serializer.SerializeValue(DbSysEventSchedule),

                    ["DbCntResultStorageDuration"] = DataBaseOperator.DbCntResultStorageDuration.ToString(),
                    ["DbCntResultSchedule"] = Serializer.SerializeValue(DbCntResultSchedule)
                };
                // Log, arc and mail keys are not in this set; their own buttons save them.
                Singleton<DataBaseOperator>.Instance.SaveSettServiceData(serviceDataSettings);
            }
            // Runs even when the database branch was skipped.
            GlobalParam.StorageDurationRefresh();
            //
            if (refreshRgList)
            {
                RefreshRgList?.Invoke();
            }
            // Shown whether or not the database write took place.
            FormMessageBox.Show("Успешно сохранено.");
            btnSaveServiceDB.Enabled = true;
        }
        /// <summary>
        /// Keeps the field and the backup detail controls in step with the checkbox.
        /// </summary>
        private void cbDbBackup_CheckedChanged(object sender, EventArgs e)
        {
            DatabaseBackupUseItem = cbDbBackup.Checked;
            SetDbBackupEnable();
        }

        /// <summary>
        /// Same pattern as the database save, limited to the arc keys. The arc storage duration is
        /// also set on DataBaseOperator, and a change triggers RefreshRgList.
        /// </summary>
        private void btnSaveServiceArc_Click(object sender, EventArgs e)
        {
            btnSaveServiceArc.Enabled = false;
            Application.DoEvents();
            System.Threading.Thread.Sleep(200);
            //
            ArcServiceSchedule = mCtlArcServiceShedule.GetValue();
            bool refreshRgList = false;
            if (Settings.Manufacture && DataBaseOperator.DBConnectionMode)
            {
                int tmp_ArcServiceStorageDuration = DataBaseOperator.ArcServiceStorageDuration;
                DataBaseOperator.ArcServiceStorageDuration = GlobalParam.GetDictId(cbArcServiceStorageValue.Text, GlobalParam.dictStorageDuration);
                refreshRgList |= (tmp_ArcServiceStorageDuration != DataBaseOperator.ArcServiceStorageDuration);
                //
                var serviceDataSettings = new Dictionary<string, string>
                {
                    ["ArcServiceStorageDuration"] = DataBaseOperator.ArcServiceStorageDuration.ToString(),
                    ["ArcServiceSchedule"] = Serializer.SerializeValue(ArcServiceSchedule)
                };
                Singleton<DataBaseOperator>.Instance.SaveSettServiceData(serviceDataSettings);
            }
            GlobalParam.StorageDurationRefresh();
            //
            if (refreshRgList)
            {
                RefreshRgList?.Invoke();
            }
            FormMessageBox.Show("Успешно сохранено.");
            btnSaveServiceArc.Enabled = true;
        }

        /// <summary>
        /// Wired to the data service log panel's save button; saves only the log storage duration
        /// and schedule.
        /// </summary>
        private void btnSaveService_Click(object sender, EventArgs e)
        {
            btnSaveServiceData.Enabled = false;
            Application.DoEvents();
            System.Threading.Thread.Sleep(200);
            //
            LogServiceSchedule = mCtlLogServiceShedule.GetValue();
            if (Settings.Manufacture && DataBaseOperator.DBConnectionMode)
            {
                var serviceDataSettings = new Dictionary<string, string>
                {
                    ["LogServiceStorageDuration"] = GlobalParam.GetDictId(cbLogServiceStorageValue.Text, GlobalParam.dictStorageDuration).ToString(),
                    ["LogServiceSchedule"] = Serializer.SerializeValue(LogServiceSchedule)
                };
                Singleton<DataBaseOperator>.Instance.SaveSettServiceData(serviceDataSettings);
            }
            FormMessageBox.Show("Успешно сохранено.");
            btnSaveServiceData.Enabled = true;
        }

        /// <summary>
        /// Same as btnSaveService_Click, for the Modbus service log keys.
        /// </summary>
        private void btnSaveServiceModbus_Click(object sender, EventArgs e)
        {
            btnSaveModbusService.Enabled = false;
            Application.DoEvents();
            System.Threading.Thread.Sleep(200);
            //
            LogModbusServiceSchedule = mCtlLogModbusServiceShedule.GetValue();
            if (Settings.Manufacture && DataBaseOperator.DBConnectionMode)
            {
                var serviceDataSettings = new Dictionary<string, string>
                {
                    ["LogModbusServiceStorageDuration"] = GlobalParam.GetDictId(cbLogModbusServiceStorageValue.Text, GlobalParam.dictStorageDuration).ToString(),
                    ["LogModbusServiceSchedule"] = Serializer.SerializeValue(LogModbusServiceSchedule)
                };
                Singleton<DataBaseOperator>.Instance.SaveSettServiceData(serviceDataSettings);
            }
            FormMessageBox.Show("Успешно сохранено.");
            btnSaveModbusService.Enabled = true;
        }

        #region Навигатор
        /// <summary>
        /// Appends the checked available names after the current selection, then rebuilds both
        /// lists. The available list never holds a selected name, so no name is added twice.
        /// </summary>
        private void btnAddItems_Click(object sender, EventArgs e)
        {
            var checkedItems = lstParameterAll.CheckedItems;
            // CheckedItems is never null in practice; the null check folds that case into the
            // empty case, which does nothing.
            if ((checkedItems?.Count ?? 0) == 0) return;
            //
            List<string> selectedLst = new List<string>();
            foreach (ListViewItem item in lstParameterSelected.Items)
            {
                selectedLst.Add(item.Text);
            }
            foreach (ListViewItem item in checkedItems)
            {
                selectedLst.Add(item.Text);
            }
            SelectedParamsFillInternal(selectedLst);
        }

        /// <summary>
        /// The available list holds only unselected names, so the result is the current selection
        /// followed by every remaining name in its listed order.
        /// </summary>
        private void btnAddAllItems_Click(object sender, EventArgs e)
        {
            List<string> selectedLst = new List<string>();
            foreach (ListViewItem item in lstParameterSelected.Items)
            {
                selectedLst.Add(item.Text);
            }
            foreach (ListViewItem item in lstParameterAll.Items)
            {
                selectedLst.Add(item.Text);
            }
            SelectedParamsFillInternal(selectedLst);
        }

        /// <summary>
        /// An empty selection puts every name from AllParamArchiveCsv back into the available list.
        /// </summary>
        private void btnRemoveAllItems_Click(object sender, EventArgs e)
        {
            SelectedParamsFillInternal(new List<string>());
        }

        /// <summary>
        /// Keeps the unchecked selected names in their order; the removed names go back to the
        /// available list in AllParamArchiveCsv order.
        /// </summary>
        private void btnRemoveItems_Click(object sender, EventArgs e)
        {
            var checkedItems = lstParameterSelected.CheckedItems;
            if ((checkedItems?.Count ?? 0) == 0) return;
            //
            List<string> selectedLst = new List<string>();
            foreach (ListViewItem item in lstParameterSelected.Items)
            {
                if (checkedItems.Contains(item)) continue;
                selectedLst.Add(item.Text);
            }
            SelectedParamsFillInternal(selectedLst);
        }

        /// <summary>
        /// Rebuilds the grid from the working dictionary, sorted by mask id, numbering rows from 1.
        /// Example: key "12XXX" with ["1","12XXX","P1","P2"] gives the row (delete icon, 1,
        /// checked, "12XXX", "P1;P2").
        /// </summary>
        private void ReportGridViewFill()
        {
            mCtlReportGridView.Rows.Clear();
            //
            if (ReportCsvDict.Count == 0) return;
            //
            int idx = 1;
            foreach (var item in ReportCsvDict.OrderBy(x => x.Key))
            {
                // The cell values follow the column order ColDel, ColNumPP, ColState, ColMaskId,
                // ColValue. The mask column shows the dictionary key, which matches index 1
                // because add/update stores the same text in both.
                mCtlReportGridView.Rows
                    .Add(
                    Resources.close,
                    idx++,
                    item.Value[0] == "1",
                    item.Key,
                    string.Join(";", item.Value.Skip(2).ToArray()));
            }
        }

        /// <summary>
        /// Selects the given row and loads its entry into the editor; a row must exist at the given
        /// index, and only an empty grid is checked for.
        /// </summary>
        private void ReportGridViewSelectedRow(int idxSelected)
        {
            if (mCtlReportGridView.Rows.Count > 0)
            {
                mCtlReportGridView.Rows[idxSelected].Selected = true;
                // The mask text in the row is the key used to look the entry up.
                string selVal = mCtlReportGridView.Rows[idxSelected].Cells["ColMaskId"].Value.ToString();
                SelectedParamsFill(ReportCsvDict[selVal]);
            }
        }

        /// <summary>
        /// A click on the header row (index -1) is ignored. Column 0 is the delete image column,
        /// and any other column loads that row's entry into the editor.
        /// </summary>
        private void mCtlReportGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            //
            string val = mCtlReportGridView.Rows[e.RowIndex].Cells["ColMaskId"].Value.ToString();
            if (ReportCsvDict.ContainsKey(val))
            {
                if (e.ColumnIndex == 0)
                {
                    //
                    if (FormMessageBox.Show(string.Format("Вы точно хотите удалить маску id '{0}'?", val), FormMessageBoxButtons.YesNo).Result == DialogResult.Yes)
                    {
                        ReportCsvDict.Remove(val);
                        ReportGridViewFill();
                        // After a delete the first row is selected again, or nothing if the grid
                        // is now empty.
                        ReportGridViewSelectedRow(0);
                    }
                }
                else
                {
                    SelectedParamsFill(ReportCsvDict[val]);
                }
            }
        }

        /// <summary>
        /// Unpacks one entry: index 0 sets the status box, index 1 the mask field, and the rest the
        /// selected list. Setting the mask text raises TextChanged, which updates the add button.
        /// </summary>
        private void SelectedParamsFill(List<string> values)
        {
            cbStatusMask.Checked = values[0] == "1";
            MaskIdVal.Text = values[1];
            List<string> selectedLst = values.Skip(2).ToList();
            SelectedParamsFillInternal(selectedLst);
        }

        /// <summary>
        /// Rebuilds both lists from scratch. The available list keeps AllParamArchiveCsv order
        /// minus the selected names, and the selected list keeps the order it is given.
        /// BeginUpdate/EndUpdate avoid repainting for each added item.
        /// </summary>
        private void SelectedParamsFillInternal(List<string> selectedLst)
        {
            //
            lstParameterAll.BeginUpdate();
            lstParameterSelected.BeginUpdate();
            //
            lstParameterAll.Clear();
            lstParameterSelected.Clear();
            foreach (var str in AllParamArchiveCsv)
            {
                if (selectedLst.Contains(str)) continue;
                lstParameterAll.Items.Add(str);
            }
            foreach (var str in selectedLst)
            {
                lstParameterSelected.Items.Add(str);
            }
            //
            lstParameterAll.EndUpdate();
            lstParameterSelected.EndUpdate();
        }


        private void btnDnItems_Click(object sender, EventArgs e)
        {
            MoveListViewItems(lstParameterSelected, MoveDirection.Down);
        }

        private void btnUpItems_Click(object sender, EventArgs e)
        {
            MoveListViewItems(lstParameterSelected, MoveDirection.Up);
        }

        /// <summary>
        /// Moves all checked items one step as a block. Nothing moves if none are checked or the
        /// outermost checked item already sits at the edge in that direction.
        /// </summary>
        private static void MoveListViewItems(ListView sender, MoveDirection direction)
        {
            var step = (int)direction;
            var canMove = sender.CheckedItems.Count > 0 &&
            ((direction == MoveDirection.Down && sender.CheckedItems[sender.CheckedItems.Count - 1].Index < sender.Items.Count - 1) ||
            (direction == MoveDirection.Up && sender.CheckedItems[0].Index > 0));
            if (canMove)
            {
                sender.BeginUpdate();
                // The count is captured first; CheckedItems is re-read each pass because remove
                // and insert change the positions.
                var l = sender.CheckedItems.Count;
                for (var i = 0; i < l; i++)
                {
                    // Down works from the last checked item back to the first, and Up from the
                    // first forward, so the moved item never lands on a checked item not yet
                    // moved. Example: A,B,C,D with B and C checked, moved down: C goes to 3
                    // (A,B,D,C), then B to 2 (A,D,B,C).
                    var item = direction == MoveDirection.Down ? sender.CheckedItems[l - i - 1] : sender.CheckedItems[i];
                    // The target index is computed before RemoveAt; after the removal, inserting
                    // at index+step places the item one step away from where it was.
                    var index = item.Index + step;
                    sender.Items.RemoveAt(item.Index);
                    sender.Items.Insert(index, item);
                }
                sender.EndUpdate();
            }
        }
        #endregion


        /// <summary>
        /// Builds [status, mask id, selected names...] from the editor and stores it under the mask
        /// id. An existing key is overwritten, so the button both adds and updates. The grid is
        /// then refilled and the row for this mask selected.
        /// </summary>
        private void btnAddUpdateCsvReport_Click(object sender, EventArgs e)
        {
            string val = MaskIdVal.Text;
            List<string> values = new List<string>();
            values.Add(cbStatusMask.Checked ? "1" : "0");

            //
            values.Add(val);
            foreach (ListViewItem item in lstParameterSelected.Items)
            {
                values.Add(item.Text);
            }
            // Example: mask "12XXX" with P1 and P2 selected and status checked stores
            // ["1","12XXX","P1","P2"], replacing any earlier "12XXX" entry.
            ReportCsvDict[val] = values;
            //
            ReportGridViewFill();
            //
            int idxSelected = 0;
            // Sorting may move the entry, so its row is found by mask text; if it is not found,
            // row 0 is used.
            foreach (DataGridViewRow row in mCtlReportGridView.Rows)
            {
                if (row.Cells["ColMaskId"].Value.ToString() == val)
                {
                    idxSelected = row.Index;
                    break;
                }
            }
            ReportGridViewSelectedRow(idxSelected);

        }

        private void MaskIdVal_TextChanged(object sender, EventArgs e)
        {
            AddUpdateCsvReportState();
        }

        /// <summary>
        /// Pads the mask to the five-character MaxLength with 'X', so "12" becomes "12XXX";
        /// five-character text is left unchanged. The padding raises TextChanged again.
        /// </summary>
        private void MaskIdVal_Leave(object sender, EventArgs e)
        {
            MaskIdVal.Text = MaskIdVal.Text.PadRight(5, 'X');
        }

        private void lstParameterSelected_SizeChanged(object sender, EventArgs e)
        {
            AddUpdateCsvReportState();
        }

        /// <summary>
        /// Add/update needs a non-empty mask and at least one selected parameter. It is rechecked
        /// when the mask text or the selected list size changes.
        /// </summary>
        private void AddUpdateCsvReportState()
        {
            btnAddUpdateCsvReport.Enabled = !string.IsNullOrEmpty(MaskIdVal.Text) && lstParameterSelected.Items.Count > 0;
        }

        /// <summary>
        /// Discards every unsaved add, update and delete by reloading from Settings.
        /// </summary>
        private void btnCancelReportCsv_Click(object sender, EventArgs e)
        {
            ReinitReportCsv();
        }

        /// <summary>
        /// Replaces the stored definitions with the working copy and persists them; entries deleted
        /// in the grid are gone after this.
        /// </summary>
        private void btnSaveReportCsv_Click(object sender, EventArgs e)
        {
            Settings.ReportArchiveCsvDict.Clear();
            foreach (var item in ReportCsvDict)
            {
                Settings.ReportArchiveCsvDict[item.Key] = item.Value;
            }
            Settings.SaveSettings();
            FormMessageBox.Show("Успешно сохранено.");
        }

        /// <summary>
        /// Each list is normalised the same way: spaces removed, upper-cased, split on ';', empty
        /// parts dropped. Example: "ok; Ready;;" is saved as ["OK","READY"].
        /// </summary>
        private void btnSaveDevMonitor_Click(object sender, EventArgs e)
        {
            Settings.lstGreen = txtGreen.Text.Replace(" ", "").ToUpper().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            Settings.lstBlue = txtBlue.Text.Replace(" ", "").ToUpper().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            Settings.lstRed = txtRed.Text.Replace(" ", "").ToUpper().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            Settings.SaveSettings();
            FormMessageBox.Show("Успешно сохранено.");
        }


        /// <summary>
        /// Stores the three data service options in XmlToolModel and saves them through
        /// SaveODBCCfg. It then rewrites both IP list files from the text boxes and invokes
        /// RestartService.
        /// </summary>
        private void btnSaveCfgServiceData_Click(object sender, EventArgs e)
        {
            var tFm = Singleton<ProgramModel>.Instance.XmlToolModel;
            //
            tFm.logLvl = cbLogServiceDataVal.Checked ? "4" : "0"; //Debug, без Debug "0"
            //
            tFm.useIpWhiteList = cbIpWhiteServiceDataVal.Checked ? "1" : "0";
            //
            tFm.useIpBlackList = cbIpBlackServiceDataVal.Checked ? "1" : "0";
            //
            tFm.SaveODBCCfg();
            //
            if (!Directory.Exists(ipListServiceDataDir))
            {
                // The folder is created before the first write so that WriteListToFile can open
                // its files.
                Directory.CreateDirectory(ipListServiceDataDir);
            }
            WriteListToFile(ipWhiteListServiceDataPath, txtIpWhiteListServiceData.Lines);
            WriteListToFile(ipBlackListServiceDataPath, txtIpBlackListServiceData.Lines);
            // Runs after the files are written, so a restarted service reads the new lists.
            RestartService?.Invoke();
            FormMessageBox.Show("Успешно сохранено.");
        }


        /// <summary>
        /// Fills cfg from the ini file. A missing file or a read error leaves cfg as it was, with
        /// the error written to the console. Each key is applied only if it parses as an int, so a
        /// bad value keeps the current one.
        /// </summary>
        private void GetConfigModbusService(CfgModbusService cfg)
        {
            if (!File.Exists(cfgModbusServicePath))
            {
                return;
            }
            var parser = new FileIniDataParser();
            IniData data = null;
            try
            {
                data = parser.ReadFile(cfgModbusServicePath);
            }
            catch (Exception e) { Console.Write(e.Message); }
            //
            if (data != null)
            {
                if (int.TryParse(data["server"]["port"], out int port))
                {
                    cfg.WebServerPort = port;
                }
                if (int.TryParse(data["manager"]["logLvl"], out int logLvl))
                {
                    cfg.logLvl = logLvl;
                }
                if (int.TryParse(data["manager"]["intervalMinutesToConnect"], out int intervalMinutesToConnect))
                {
                    cfg.intervalMinutesToConnect = intervalMinutesToConnect;
                }
                if (int.TryParse(data["manager"]["useIpWhiteList"], out int useIpWhiteList))
                {
                    cfg.useIpWhiteList = useIpWhiteList;
                }
                if (int.TryParse(data["manager"]["useIpBlackList"], out int useIpBlackList))
                {
                    cfg.useIpBlackList = useIpBlackList;
                }
            }
        }

        /// <summary>
        /// Builds the file from a fresh IniData holding only these five keys and writes it to the
        /// config path, replacing what the file held before.
        /// </summary>
        private void SaveConfigModbusService(CfgModbusService cfg)
        {
            IniData data = new IniData();
            data["server"]["port"] = cfg.WebServerPort.ToString();
            data["manager"]["logLvl"] = cfg.logLvl.ToString();
            data["manager"]["intervalMinutesToConnect"] = cfg.intervalMinutesToConnect.ToString();
            data["manager"]["useIpWhiteList"] = cfg.useIpWhiteList.ToString();
            data["manager"]["useIpBlackList"] = cfg.useIpBlackList.ToString();
            var parser = new FileIniDataParser();
            parser.WriteFile(cfgModbusServicePath, data);
        }

        /// <summary>
        /// Reads only manager/logLvl; every other message setting comes from the database.
        /// </summary>
        private void GetConfigMessageService(CfgMessageService cfg)
        {
            if (!File.Exists(cfgMessageServicePath))
            {
                return;
            }
            var parser = new FileIniDataParser();
            IniData data = null;
            try
            {
                data = parser.ReadFile(cfgMessageServicePath);
            }
            catch (Exception e) { Console.Write(e.Message); }
            //
            if (data != null)
            {
                if (int.TryParse(data["manager"]["logLvl"], out int logLvl))
                {
                    cfg.logLvl = logLvl;
                }
            }
        }

        /// <summary>
        /// Writes a file with only manager/logLvl in it.
        /// </summary>
        private void SaveConfigMessageService(CfgMessageService cfg)
        {
            IniData data = new IniData();
            data["manager"]["logLvl"] = cfg.logLvl.ToString();
            var parser = new FileIniDataParser();
            parser.WriteFile(cfgMessageServicePath, data);
        }

        /// <summary>
        /// Copies the controls into cfgModbusService and writes config.ini, then rewrites both IP
        /// list files and asks the running service to restart. This panel is enabled only when
        /// config.ini already exists.
        /// </summary>
        private void btnSaveCfgServiceModbus_Click(object sender, EventArgs e)
        {
            // Logging on is stored as 4 and off as 0, matching the data service save.
            cfgModbusService.logLvl = cbLogModbusServiceVal.Checked ? 4 : 0; //Debug, без Debug "0"
            //
            cfgModbusService.useIpWhiteList = cbIpWhiteModbusServiceVal.Checked ? 1 : 0;
            //
            cfgModbusService.useIpBlackList = cbIpBlackModbusServiceVal.Checked ? 1 : 0;
            //
            if (int.TryParse(txtWebServerPortVal.Text, out int port))
            {
                cfgModbusService.WebServerPort = port;
            }
            if (int.TryParse(txtIntervalMinutesToConnectVal.Text, out int intervalMinutesToConnect))
            {
                cfgModbusService.intervalMinutesToConnect = intervalMinutesToConnect;
            }
            SaveConfigModbusService(cfgModbusService);
            //
            if (!Directory.Exists(ipModbusServicePath))
            {
                Directory.CreateDirectory(ipModbusServicePath);
            }
            WriteListToFile(ipWhiteListModbusServicePath, txtIpWhiteListModbusService.Lines);
            WriteListToFile(ipBlackListModbusServicePath, txtIpBlackListModbusService.Lines);
            // Restarts only after the ini and both list files are written.
            RestartCustomService(ModbusServiceName);
            FormMessageBox.Show("Успешно сохранено.");
        }

        /// <summary>
        /// Looks up an installed service with exactly this name. It returns quietly if none is
        /// found or the service is stopped; otherwise it sends a MidFrameService frame built from
        /// the name and 2 over the program's service pipe. Any exception is shown in a message box.
        /// </summary>
        private static void RestartCustomService(string serviceName)
        {
            try
            {
                // The service is matched by exact service name, so a renamed service is silently
                // skipped. Where ServiceController is not implemented (Mono) the error is shown.
                var serv = ServiceController.GetServices().Where(x => x.ServiceName.Equals(serviceName))
                    .FirstOrDefault();
                if (serv == null)
                {
                    return;
                }
                if (serv.Status == ServiceControllerStatus.Stopped)
                {
                    return;
                }
                byte[] buffer = MidFrameService.Create(serv.ServiceName, 2).ToBytes();
                Singleton<ProgramModel>.Instance.PipeServiceInspector.SendMessage(buffer);
            }
            catch (Exception e)
            {
                FormMessageBox.Show(e.Message, "Ошибка");
            }
        }

        /// <summary>
        /// Replaces the list's contents with the file's non-empty lines. A missing file leaves the
        /// list unchanged. Only zero-length lines are skipped, so lines of spaces are kept. Read
        /// errors are swallowed, which can leave the list partly filled.
        /// </summary>
        private static void GetListFromFile(string filePath, List<string> lst)
        {
            if (!File.Exists(filePath))
            {
                return;
            }
            try
            {
                // The list is cleared only once the file is known to exist.
                lst.Clear();
                using (StreamReader file = new StreamReader(filePath))
                {
                    while (file.Peek() >= 0)
                    {
                        var str = file.ReadLine();
                        if (str.Length == 0)
                        {
                            continue;
                        }
                        lst.Add(str);
                    }
                    file.Close();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Overwrites the file, because append is false, with every line that is not blank after
        /// trimming. The kept lines are written as typed, not trimmed. Write errors are ignored.
        /// </summary>
        private static void WriteListToFile(string filePath, string[] lst)
        {
            try
            {
                using (StreamWriter file = new StreamWriter(filePath, false))
                {
                    foreach (var str in lst)
                    {
                        if (string.IsNullOrEmpty(str.Trim()))
                        {
                            continue;
                        }
                        file.WriteLine(str);
                    }
                    file.Close();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shared by all three authentication radio buttons. Only the button tagged "1", the login
        /// option, enables the password and switches the label to a user name; the others label the
        /// field as the sending address. The result depends only on the sender's Tag, not on
        /// whether it is now checked.
        /// </summary>
        private void noPasswordRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            var state = rb.Tag.Equals("1");
            userNameLabel.Text = state ? "имя пользователя" : "адрес отправки";
            passwordLabel.Enabled = state;
            passwordTextBox.Enabled = state;
        }

        /// <summary>
        /// Builds the mail settings from the controls. logLvl goes to config.ini if the file
        /// exists, and the mail fields go to the database under the usual condition. A restart
        /// request follows.
        /// </summary>
        private void btnSaveCfgMessageService_Click(object sender, EventArgs e)
        {
            cfgMessageService.logLvl = cbLogMessageServiceVal.Checked ? 4 : 0; //Debug, без Debug "0"
            //
            cfgMessageService.ServerMailHost = mailServerTextBox.Text;
            //
            string passCode = string.Empty;
            bool isDefaultCredentials = false;
            // A password is encoded and saved only in login mode. Windows and no-password modes
            // save an empty password, which the next load then keeps.
            if (windowsRadioButton.Checked) { isDefaultCredentials = true; }
            else
            if (loginRadioButton.Checked) { passCode = Coder.encode(passwordTextBox.Text); }
            cfgMessageService.ServerMailPassword = passCode;
            // The up-down control holds 1–65535, so the cast to int cannot overflow.
            cfgMessageService.ServerMailPort = (int)portServerUpDown.Value;
            cfgMessageService.ServerMailUserName = userNameTextBox.Text;
            cfgMessageService.ServerMailSSL = SslCheckBox.Checked;
            // True only when the Windows radio button is checked; that choice also leaves passCode
            // empty.
            cfgMessageService.ServerMailDefaultCredentials = isDefaultCredentials;
            //
            btnSaveCfgMessageService.Enabled = false;
            Application.DoEvents();
            System.Threading.Thread.Sleep(200);
            // The ini file receives only logLvl. The mail settings are stored in the database, and
            // only under the manufacture/connection condition. Without the service's config.ini
            // (service not installed: its logging box is disabled) there is no ini to write.
            if (File.Exists(cfgMessageServicePath)) SaveConfigMessageService(cfgMessageService);
            //
            if (Settings.Manufacture && DataBaseOperator.DBConnectionMode)
            {
                var serviceDataSettings = new Dictionary<string, string>
                {
                    ["ServerMailHost"] = cfgMessageService.ServerMailHost,
                    ["ServerMailPort"] = cfgMessageService.ServerMailPort.ToString(),
                    ["ServerMailUserName"] = cfgMessageService.ServerMailUserName,
                    ["ServerMailPassword"] = cfgMessageService.ServerMailPassword,
                    ["ServerMailSSL"] = cfgMessageService.ServerMailSSL.ToString(),
                    ["ServerMailDefaultCredentials"] = cfgMessageService.ServerMailDefaultCredentials.ToString()
                };
                Singleton<DataBaseOperator>.Instance.SaveSettServiceData(serviceDataSettings);
            }
            //
            RestartCustomService(MessageServiceName);
            FormMessageBox.Show("Успешно сохранено.");
            btnSaveCfgMessageService.Enabled = true;
        }

        /// <summary>
        /// Same pattern as the other log panels, for the message service log storage duration and
        /// schedule.
        /// </summary>
        private void btnSaveMessageService_Click(object sender, EventArgs e)
        {
            btnSaveMessageService.Enabled = false;
            Application.DoEvents();
            System.Threading.Thread.Sleep(200);
            //
            LogMessageServiceSchedule = mCtlLogMessageServiceShedule.GetValue();
            if (Settings.Manufacture && DataBaseOperator.DBConnectionMode)
            {
                var serviceDataSettings = new Dictionary<string, string>
                {
                    ["LogMessageServiceStorageDuration"] = GlobalParam.GetDictId(cbLogMessageServiceStorageValue.Text, GlobalParam.dictStorageDuration).ToString(),
                    ["LogMessageServiceSchedule"] = Serializer.SerializeValue(LogMessageServiceSchedule)
                };
                Singleton<DataBaseOperator>.Instance.SaveSettServiceData(serviceDataSettings);
            }
            FormMessageBox.Show("Успешно сохранено.");
            btnSaveMessageService.Enabled = true;
        }
    }
}
