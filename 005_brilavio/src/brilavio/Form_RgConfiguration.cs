/*
 * Opens one configuration for editing and saves it back. The constructor stores its arguments and
 * calls LoadItem, which settles the model parts. LoadItem then finds the configuration (the one
 * passed in, else the database or the newest file, else a default) and the connectors, lists the
 * firmware versions, and fills and wires the panels. Apply runs ApplyItem or ApplyRemoteTemplate,
 * which let the panels verify their input, give the configuration the next number and write it to
 * a file, a passport or the database; on success the list row is refreshed and the main window is
 * notified. The static members read and write the configuration and passport files behind the main
 * window's list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using brilavio.Controls.RegSettings;
using ConversionExtensions;
using Protocol.Frame.Mid;
using Util;

namespace brilavio
{
    /// <summary>A configuration saved as (uin, ss_fw, n) at dt.</summary>
    public delegate void CfgStateChangedHandler(string uin, byte ss_fw, byte n, DateTime dt);

    /// <summary>
    /// The configuration window of one device, template or remote template. It hosts the
    /// settings pages (RgConfigPanel), the connectors (RgConnectorPanel) and, for a remote
    /// template, the loggers it is applied to (RgSelectedLoggersPanel). Apply saves the
    /// configuration: a device to the database (when connected to it) and to its file in
    /// GlobalParam.ConfigPath, which is the file the upload sends; a template to its files in
    /// GlobalParam.TemplatePath; a remote template to the database and onto each logger chosen.
    /// A file is named by the 16-character configuration id (uid, ss_fw as two digits, n) and holds
    /// that id in 8 bytes followed by RgConfig.GetBytes. Beside the files, passport/uid.xml keeps
    /// what the list shows of the item (name, group, version, the template flags).
    /// </summary>
    public class Form_RgConfiguration : Form
    {
        /// <summary>
        /// A subfolder of ConfigPath or TemplatePath holding one uid.xml per item; GetFiles on the
        /// parent lists only files directly in it, so the passports stay apart from the
        /// configuration files.
        /// </summary>
        private const string PassportDir = "passport";

        private readonly RegistratorListViewItem mItem;
        private readonly Registrator mRg;
        private readonly CfgStateChangedHandler mOnCfgState;
        /// <summary>
        /// The item that was connected when the window opened; RefreshUploadState matches it
        /// against this item by uid.
        /// </summary>
        private readonly RegistratorListViewItem mConnectedItem;
        /// <summary>
        /// Run with true after a successful Apply from the upload button; when null, the upload
        /// button stays hidden.
        /// </summary>
        private readonly Action<bool> mUploadConfig;
        /// <summary>
        /// When set, a device's configuration and connectors are read from and written to the
        /// database; otherwise a device keeps its passport in a file.
        /// </summary>
        private readonly bool mDbMode;
        private readonly Dictionary<string, Form_Main.TableColumns> mColumns;
        private readonly bool mRemoteTemplate;

        /// <summary>
        /// Replaced in ApplyItem by the configuration the panel verified.
        /// </summary>
        private RgConfig mCfg;
        /// <summary>
        /// Stays as the caller passed it for a remote template, possibly null; ApplyItem copies its
        /// channel names into the configuration.
        /// </summary>
        private Registrator.RgConnector[] mCons;
        /// <summary>
        /// The model parts of the uid, or fixed values when there is no usable uid or the item is a
        /// remote template; they are handed to the config panel.
        /// </summary>
        private ushort mAAA;
        private byte mBB, mHH;
        private bool mAllowApply = true;
        /// <summary>
        /// Set at the end of LoadItem. FillVersions selects an item, which raises
        /// SelectedIndexChanged before the panel is initialised, and this flag keeps that event
        /// from reaching the panel.
        /// </summary>
        private bool mFilled;

        private Panel mCtlTopPanel;
        private Label mCtlUidLbl;
        private Label mCtlNameLbl;
        private TextBox mCtlNameVal;
        private Label mCtlVersionLbl;
        private ComboBox mCtlVersionVal;
        private Button mCtlApply;
        private Button mCtlUpload;
        private Button mCtlClose;
        private Label mCtlStatus;
        private Panel mCtlScrollPanel;
        private RgConfigPanel mCtlRgConfigPanel;
        private RgConnectorPanel mCtlRgConnectorPanel;
        private RgSelectedLoggersPanel mCtlRgSelectedLoggersPanel;

        public Form_RgConfiguration(RegistratorListViewItem item, RgConfig cfg, Registrator.RgConnector[] cons, CfgStateChangedHandler onCfgState,
            RegistratorListViewItem connectedItem, Action<bool> uploadConfig, bool dbMode, Dictionary<string, Form_Main.TableColumns> columns)
        {
            // Everything LoadItem reads is stored first; LoadItem runs after InitializeComponent
            // so that the controls exist.
            mItem = item;
            mRg = item.Rg;
            mOnCfgState = onCfgState;
            mConnectedItem = connectedItem;
            mUploadConfig = uploadConfig;
            mDbMode = dbMode;
            mColumns = columns;
            // A null cfgTemplateParams counts as an ordinary item.
            mRemoteTemplate = mRg.cfgTemplateParams?.IsRemoteCfgTemplate ?? false;

            InitializeComponent();
            Settings.UpdateFont(this);
            LoadItem(cfg, cons);
        }

        /// <summary>Apply (and so upload) is offered only when set; the window starts with it set.</summary>
        public bool AllowApply
        {
            get { return mAllowApply; }
            set
            {
                mAllowApply = value;
                // Whether the upload is enabled also depends on this flag, so it is refreshed
                // along with it.
                mCtlApply.Enabled = value;
                RefreshUploadState();
            }
        }

        /// <summary>The upload is offered for the device connected now, when it takes one.</summary>
        public void RefreshUploadState()
        {
            if (InvokeRequired)
            {
                // Other threads call this too; it re-queues itself on the UI thread instead of
                // touching controls from theirs.
                BeginInvoke((MethodInvoker)RefreshUploadState);
                return;
            }
            // Shown only for a real device that is connected now with the same uid, and only when
            // the caller gave an upload action.
            mCtlUpload.Visible = !mRg.TemplateItem && !mRemoteTemplate && mConnectedItem != null && mUploadConfig != null &&
                mConnectedItem.Rg.mPassport.uid == mRg.mPassport.uid;
            // Enabling also needs the connected item to accept a configuration (CfgAllowApply).
            mCtlUpload.Enabled = mAllowApply && mConnectedItem != null && mConnectedItem.CfgAllowApply;
        }

        #region Loading
        private void LoadItem(RgConfig cfg, Registrator.RgConnector[] cons)
        {
            string uid = mRg.mPassport.uid;
            // GetCfgId cuts the uid to its first 13 characters, so a shorter uid is treated as no
            // uid.
            bool hasUid = !string.IsNullOrEmpty(uid) && uid.Length >= 13;
            if (mRemoteTemplate || !hasUid)
            {
                // A remote template holds no device: it takes the model of its kind.
                bool modem = mRg.cfgTemplateParams?.IsModem ?? false;
                mAAA = (ushort)(modem ? 0x4D0 : 0x120);
                mBB = 0;
                mHH = 40;
            }
            else
            {
                mAAA = RgConfig.GetAAA(uid);
                mBB = RgConfig.GetBB(uid);
                mHH = RgConfig.GetHH(uid);
            }

            // ss is trusted only when a stored configuration was found (ssKnown); FillVersions
            // then prefers that configuration's firmware.
            byte ss = 0;
            bool ssKnown = false;
            // A configuration passed in by the caller skips every store lookup.
            if (cfg == null && !mRemoteTemplate && hasUid)
            {
                if (mRg.TemplateItem)
                {
                    // Templates are read only from files under TemplatePath.
                    cfg = GetConfigFromFile(GlobalParam.TemplatePath, uid, out ss);
                }
                else
                {
                    if (mDbMode)
                    {
                        byte n = 0;
                        // In database mode the database is asked first; if it gives no
                        // configuration, the newest file is used instead.
                        Singleton<DataBaseOperator>.Instance.GetLastChangedConfig(uid, ref ss, ref n, out cfg);
                    }
                    if (cfg == null)
                        cfg = GetConfigFromFile(GlobalParam.ConfigPath, uid, out ss);
                }
                ssKnown = cfg != null;
            }
            if (cfg == null)
                cfg = new RgConfig(mAAA, mBB, mRg.mCSD);
            mCfg = cfg;

            if (!mRemoteTemplate)
            {
                // Connectors come from the database only for a device in database mode; when none
                // are found, they are built from the configuration's channels.
                if (cons == null && mDbMode && !mRg.TemplateItem && hasUid)
                    cons = Singleton<DataBaseOperator>.Instance.GetRgConnectors(uid);
                if (cons == null || cons.Length == 0)
                    cons = GetDefaultConnectors(mCfg);
            }
            mCons = cons;

            // With null, FillVersions chooses from the item's own versions.
            FillVersions(ssKnown ? GlobalParam.GetActualFwName(uid, ss) : null);

            // cfgTemplateParams is non-null whenever mRemoteTemplate is set, since that flag was
            // read from it.
            mCtlUidLbl.Text = mRemoteTemplate ? (mRg.cfgTemplateParams.IsModem ? "Шаблон удаленной настройки модемов" : "Шаблон удаленной настройки логгеров")
                : $"ID: {uid}";
            mCtlNameVal.Text = mRg.mPassport.name ?? "";
            // An unnamed item shows its uid in the title.
            Text = $"Конфигурация {(mRg.TemplateItem ? "шаблона " : "")}{(string.IsNullOrEmpty(mRg.mPassport.name) ? uid : mRg.mPassport.name)}";

            mCtlRgConfigPanel.Init(mRg, mCfg, mAAA, mBB, mHH);
            // mFilled is still false here, so this call is how the panel gets the selected version
            // during loading, between Init and FillUI.
            mCtlRgConfigPanel.CfgVersionChanged(GetSelectedFwId());
            mCtlRgConfigPanel.FillUI();
            // The status line shows the panel's latest validation message.
            mCtlRgConfigPanel.ValidatingErrorDetected += (s, e) => mCtlStatus.Text = mCtlRgConfigPanel.ValidatingError;

            if (mRemoteTemplate)
            {
                mCtlRgConnectorPanel.Visible = false;
                // A remote template lives in the database, whatever mode the window was opened in
                // (Form_Main opens a new one with dbMode false).
                Registrator[] all = DataBaseOperator.DBConnectionMode ? Singleton<DataBaseOperator>.Instance.GetRg("*", false, false) : null;
                mCtlRgSelectedLoggersPanel.FillUI(all, mRg.cfgTemplateParams);
                // Changing which loggers are selected makes the config panel redraw its template
                // part.
                mCtlRgSelectedLoggersPanel.TemplateUIChanged = () => mCtlRgConfigPanel.RefreshTemplateUI();
            }
            else
            {
                mCtlRgSelectedLoggersPanel.Visible = false;
                mCtlRgConnectorPanel.FillUI(mCons);
                // A channel renamed on one panel is renamed on the other.
                mCtlRgConnectorPanel.ChannelNameChanged += (c, name) => mCtlRgConfigPanel.UpdateChannelName(c, name);
                mCtlRgConfigPanel.ChannelNameChanged += (c, name) => mCtlRgConnectorPanel.UpdateChannelName(c, name);
            }
            // A panel folding or unfolding restacks all of them.
            mCtlRgConfigPanel.CollapseChanged += (s, e) => LayoutPanels();
            mCtlRgConnectorPanel.CollapseChanged += (s, e) => LayoutPanels();
            mCtlRgSelectedLoggersPanel.CollapseChanged += (s, e) => LayoutPanels();
            LayoutPanels();

            mCtlApply.Enabled = mAllowApply;
            RefreshUploadState();
            mFilled = true;
        }

        /// <summary>
        /// The firmware versions a configuration can be made for: those in FwPath of the device's
        /// line, the ones of the device and of its configuration, the newest. The configuration's
        /// own is chosen, else the device's, else the newest.
        /// </summary>
        private void FillVersions(string loaded)
        {
            // Whether the item is a modem decides which newest version GetLastVersion returns.
            bool modem = mRemoteTemplate ? (mRg.cfgTemplateParams?.IsModem ?? false) : RgConfig.IsModem(mAAA, mBB);
            string last = GlobalParam.GetLastVersion(modem);
            var names = new List<string>();
            string major = null;
            if (!mRemoteTemplate && !string.IsNullOrEmpty(mRg.mPassport.uid))
            {
                // major is the device's current firmware name up to its first dot; only versions
                // of that line are offered.
                major = GlobalParam.GetActualFwName(mRg.mPassport.uid, 0).Split('.')[0];
                try
                {
                    // Firmware files of that line in FwPath, kept only when GetDictFwId knows
                    // their name (a result that isn't negative).
                    names.AddRange(Directory.GetFiles(GlobalParam.FwPath, major + ".*.bin")
                        .Select(x => Path.GetFileNameWithoutExtension(x))
                        .Where(x => GlobalParam.GetDictFwId(x) >= 0));
                }
                catch (Exception e) { Console.Write(e.Message); }
            }
            // The configuration's version, then the item's configuration and device versions, each
            // added when it is known and of the same line.
            foreach (var v in new[] { loaded, mRg.IdScfg, mRg.IdSdev })
                if (GlobalParam.GetDictFwId(v) >= 0 && (major == null || v.Split('.')[0] == major)) names.Add(v);
            // The newest version is added only when it is of the same line, or when no line is
            // known.
            if (major == null || last.Split('.')[0] == major) names.Add(last);
            // When nothing was gathered, the device's current version (ss 0) is offered alone.
            if (names.Count == 0) names.Add(GlobalParam.GetActualFwName(mRg.mPassport.uid, 0));

            mCtlVersionVal.Items.Clear();
            // Duplicates are dropped and the list is sorted by firmware id, so the last entry has
            // the highest id.
            mCtlVersionVal.Items.AddRange(names.Distinct().OrderBy(x => GlobalParam.GetDictFwId(x)).ToArray());
            // The order of preference is loaded, IdScfg, IdSdev, newest. For example, with loaded
            // null and IdScfg listed, IdScfg is chosen; when none of them is listed, the highest
            // id is taken.
            string chosen = new[] { loaded, mRg.IdScfg, mRg.IdSdev, last }.FirstOrDefault(x => x != null && mCtlVersionVal.Items.Contains(x));
            mCtlVersionVal.SelectedItem = chosen ?? mCtlVersionVal.Items[mCtlVersionVal.Items.Count - 1];
        }

        private int GetSelectedFwId()
        {
            return GlobalParam.GetDictFwId(mCtlVersionVal.SelectedItem as string);
        }

        private byte GetSelectedSs()
        {
            // This ss_fw goes into the saved file's id and its database record.
            return GlobalParam.GetActual_ss_fw(mCtlVersionVal.SelectedItem as string);
        }

        private void mCtlVersionVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mFilled) mCtlRgConfigPanel.CfgVersionChanged(GetSelectedFwId());
        }

        /// <summary>
        /// One record for each input and output connector (codes as RgConfig.SetChannelNameToCfg
        /// reads them), named after its channel in the configuration.
        /// </summary>
        private static Registrator.RgConnector[] GetDefaultConnectors(RgConfig cfg)
        {
            var list = new List<Registrator.RgConnector>();
            // Each record keeps empty texts except the channel name, which becomes "" when the
            // configuration's name is null.
            Action<int, string> add = (c, name) =>
            {
                Registrator.RgConnector con = default(Registrator.RgConnector);
                con.connector = (byte)c;
                con.channel_name = name ?? "";
                con.equipment_name = "";
                con.manufacture_number = "";
                con.info = "";
                con.note = "";
                list.Add(con);
            };
            // Codes: counters count up from 0x10, discrete inputs up from 0x20, discrete outputs
            // down from 0x2F, analog channels up from 0x30.
            for (int i = 0; i < cfg.cnt.Length; i++) add(0x10 + i, cfg.cnt[i].channel_name);
            for (int i = 0; i < cfg.dsc.Length; i++) add(0x20 + i, cfg.dsc[i].channel_name);
            // Outputs are walked from the last one so the codes come out ascending: with two
            // outputs, dscOut[1] gets 0x2E first, then dscOut[0] gets 0x2F.
            for (int i = cfg.dscOut.Length - 1; i >= 0; i--) add(0x2F - i, cfg.dscOut[i].channel_name);
            for (int i = 0; i < cfg.ang.Length; i++) add(0x30 + i, cfg.ang[i].channel_name);
            return list.ToArray();
        }

        private void LayoutPanels()
        {
            int top = 0;
            // The panel the window hides (LoadItem) takes no room; Visible can't tell it before the window shows.
            foreach (Control c in mRemoteTemplate ? new Control[] { mCtlRgSelectedLoggersPanel, mCtlRgConfigPanel } : new Control[] { mCtlRgConfigPanel, mCtlRgConnectorPanel })
            {
                // Inside an AutoScroll panel a Location is relative to the scrolled view, so the
                // scroll offset is subtracted to place the panel at its position in the content.
                c.Location = new Point(0, top - mCtlScrollPanel.VerticalScroll.Value);
                // Panels are 4 pixels apart; for example, heights of 300 and 200 put the second
                // panel at 304.
                top += c.Height + 4;
            }
        }
        #endregion

        #region Apply
        private void mCtlApply_Click(object sender, EventArgs e)
        {
            Apply();
        }

        private void mCtlUpload_Click(object sender, EventArgs e)
        {
            // The upload sends the saved file, so the edits are saved first.
            if (Apply()) mUploadConfig?.Invoke(true);
        }

        private void mCtlClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Verifies the pages and saves the configuration; false with the reason shown when refused.</summary>
        private bool Apply()
        {
            // The wait cursor is reset in finally, even if saving throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                string error = mRemoteTemplate ? ApplyRemoteTemplate() : ApplyItem();
                if (error == null) return false; // a question of the pages was cancelled: nothing saved
                if (error.Length != 0)
                {
                    mCtlStatus.Text = error;
                    FormMessageBox.Show(error, "Сообщение");
                    return false;
                }
                mCtlStatus.Text = "Конфигурация сохранена.";
                // The list row is refreshed from the edited item before the main window is
                // notified.
                mItem.RefreshSubItems(mColumns);
                // The main window reloads its list (a new device or template shows up there).
                ModelObservationObject<ConfigManipulation>.Instance.Notify(ConfigManipulation.RgCreated, mRg);
                return true;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private string ApplyItem()
        {
            // A refusal with no message means the user cancelled a question of the panel;
            // returning null makes Apply return false without showing anything.
            if (!mCtlRgConfigPanel.VerifyAndSet(out RgConfig cfg, true))
                return string.IsNullOrEmpty(mCtlRgConfigPanel.ValidatingError) ? null : mCtlRgConfigPanel.ValidatingError;
            mCfg = cfg;
            // A null result keeps the previous connectors; otherwise their channel names are
            // copied into the configuration before it is saved.
            mCtlRgConnectorPanel.VerifyAndSet(out Registrator.RgConnector[] cons);
            if (cons != null)
            {
                mCons = cons;
                RgConfig.SynchAllChannelNameInCfg(mCfg, mCons);
            }

            string uid = mRg.mPassport.uid;
            // The trimmed name is taken before saving, so the passport written below carries it.
            mRg.mPassport.name = mCtlNameVal.Text.Trim();
            byte ss = GetSelectedSs();
            // Each saved configuration takes the next number (one hex digit).
            byte n = (byte)(mRg.IdNcfg < 0 ? 0 : (mRg.IdNcfg + 1) & 0x0F);
            // One UTC time stamps the item, the database record and the callback.
            DateTime dt = DateTime.UtcNow;

            // The file is written first; if that fails, the item's version, number and time stay
            // as they were, and so do the passport and the database.
            string error = SaveConfigFile(mRg.TemplateItem ? GlobalParam.TemplatePath : GlobalParam.ConfigPath, uid, ss, n, mCfg);
            if (error.Length != 0) return error;

            mRg.IdScfg = GlobalParam.GetActualFwName(uid, ss);
            mRg.IdNcfg = (sbyte)n;
            mRg.dtCfgCreated = dt;
            mRg.SendedCfg = false;

            if (mRg.TemplateItem)
            {
                // A template's passport file records its new version and number.
                UpdateParamTemplateItem(mRg);
            }
            else if (mDbMode)
            {
                var db = Singleton<DataBaseOperator>.Instance;
                // Each database step runs only after the previous one returned ""; a null from
                // AddRgToAccount counts as success.
                error = db.SynchRgPas(mRg.mPassport);
                if (error.Length == 0 && mCons != null) error = db.SynchRgCon(uid, mCons);
                if (error.Length == 0) error = db.SynchRgCfg(uid, ss, n, dt, 0, mCfg);
                if (error.Length == 0) error = db.AddRgToAccount(uid, mCfg) ?? "";
                if (error.Length != 0) return error;
                // The data service takes the new configuration from the database.
                var pipe = Singleton<ProgramModel>.Instance.PipeInspector;
                if (pipe != null && pipe.IsConnected) pipe.SendMessage(RgUpdtFrame.Create(uid, ss, n, 0).ToBytes());
            }
            else
            {
                // Without a database, the passport file in ConfigPath carries the name, version
                // and number.
                UpdatePassportFile(mRg.mPassport, ss, (sbyte)n);
            }
            // The callback runs only after every store has taken the configuration.
            mOnCfgState?.Invoke(uid, ss, n, dt);
            return "";
        }

        /// <summary>
        /// Saves the remote template and applies it to the last configuration of each logger
        /// chosen: each logger gets a new configuration with the template's values.
        /// </summary>
        private string ApplyRemoteTemplate()
        {
            // A refusal is handled as in ApplyItem.
            if (!mCtlRgConfigPanel.VerifyAndSet(out RgConfig templateCfg, true))
                return string.IsNullOrEmpty(mCtlRgConfigPanel.ValidatingError) ? null : mCtlRgConfigPanel.ValidatingError;
            // The logger panel writes its selection into cfgTemplateParams; its result isn't
            // checked.
            mCtlRgSelectedLoggersPanel.VerifyAndSet();
            string name = mCtlNameVal.Text.Trim();
            // The name and database checks come before anything is saved.
            if (name.Length == 0) return "Задайте имя шаблона";
            if (!DataBaseOperator.DBConnectionMode) return "Шаблон удаленной настройки хранится в базе данных: нет соединения с базой данных";
            mRg.mPassport.name = name;
            // The template is saved before any logger is touched, so it stays saved even when
            // loggers fail.
            if (!RemoteCfgTemplateParams.SaveTemplate(mRg)) return "Шаблон не сохранен";

            var db = Singleton<DataBaseOperator>.Instance;
            var errors = new List<string>();
            // A logger that fails is listed with its uid and skipped; the others still get their
            // configuration.
            foreach (string uid in mRg.cfgTemplateParams.SelectedRg)
            {
                byte ss = 0, n = 0;
                // The logger's last configuration, with its ss and number, is the base the
                // template is merged into.
                db.GetLastChangedConfig(uid, ref ss, ref n, out RgConfig rgCfg);
                if (rgCfg == null)
                {
                    errors.Add($"{uid}: нет конфигурации");
                    continue;
                }
                // The panel writes the template's values into rgCfg for that logger's firmware, or
                // puts the reason in err.
                if (!mCtlRgConfigPanel.VerifyAndSetTemplateToLogger(mRg.cfgTemplateParams, uid, GlobalParam.GetActualFwId(uid, ss), templateCfg, rgCfg, out string err))
                {
                    errors.Add($"{uid}: {err}");
                    continue;
                }
                // The next number is worked out as in ApplyItem (0x0F becomes 0); the logger keeps
                // its own firmware ss.
                byte next = (byte)((n + 1) & 0x0F);
                DateTime dt = DateTime.UtcNow;
                err = db.SynchRgCfg(uid, ss, next, dt, 0, rgCfg);
                if (err.Length != 0)
                {
                    errors.Add($"{uid}: {err}");
                    continue;
                }
                mOnCfgState?.Invoke(uid, ss, next, dt);
            }
            // Empty when every logger succeeded. Otherwise Apply shows the list and returns false,
            // although the template and the loggers that succeeded are already saved.
            return string.Join("\r\n", errors);
        }
        #endregion

        #region Files
        /// <summary>the 16-character id of a configuration</summary>
        private static string GetCfgId(string uid, byte ss_fw, int n)
        {
            // 13 uid characters, the ss_fw text and one hex digit for n, which make 16 characters
            // when the ss_fw text has two; for example, n = 10 gives A.
            return uid.Substring(0, 13) + GlobalParam.ss_fw_ToStr(ss_fw) + n.ToString("X1");
        }

        private static string GetPassportPath(string dir, string uid)
        {
            return Path.Combine(dir, PassportDir, uid + ".xml");
        }

        /// <summary>the configuration files of uid in dir, the newest first</summary>
        private static FileInfo[] GetCfgFiles(string dir, string uid)
        {
            if (!Directory.Exists(dir)) return new FileInfo[0];
            // Only 16-character names count. The newest write comes first, so the first file is
            // the one saved last.
            return new DirectoryInfo(dir).GetFiles(uid + "*")
                .Where(x => x.Name.Length == 16 && x.Name.StartsWith(uid, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(x => x.LastWriteTimeUtc).ToArray();
        }

        /// <summary>
        /// Writes the configuration file (id, then the configuration) in place of the older ones
        /// of the device. A template's X (any value) is kept as F in the binary id, which is how
        /// the configuration reads it back.
        /// </summary>
        private static string SaveConfigFile(string dir, string uid, byte ss_fw, int n, RgConfig cfg)
        {
            try
            {
                string id = GetCfgId(uid, ss_fw, n);
                // The body is built before the old files are removed, so a failing GetBytes leaves
                // them in place.
                byte[] body = cfg.GetBytes(id, ss_fw);
                Directory.CreateDirectory(dir);
                // The older files go, so the directory keeps one file per uid, and GetCfgFiles
                // later finds that one first.
                foreach (var f in GetCfgFiles(dir, uid)) f.Delete();
                using (var s = new FileStream(Path.Combine(dir, id), FileMode.Create, FileAccess.Write))
                {
                    // The 16 hex characters make the 8-byte id at the head of the file.
                    byte[] head = id.Replace('X', 'F').StrHEX2Bin();
                    s.Write(head, 0, head.Length);
                    s.Write(body, 0, body.Length);
                }
            }
            catch (Exception e)
            {
                // Any failure comes back as its message; files already deleted stay deleted.
                return e.Message;
            }
            return "";
        }

        private static RgConfig GetConfigFromFile(string dir, string uid, out byte ss_fw)
        {
            ss_fw = 0;
            try
            {
                var file = GetCfgFiles(dir, uid).FirstOrDefault();
                if (file == null) return null;
                // Characters 13 and 14 of the name give ss_fw: the first read as a hex digit times
                // 10, plus the second as a decimal digit; A3 there gives 10 * 10 + 3 = 103.
                ss_fw = (byte)(int.Parse(file.Name.Substring(13, 1), NumberStyles.HexNumber) * 10 + int.Parse(file.Name.Substring(14, 1)));
                // A parse or read failure is caught and gives null.
                return new RgConfig(File.ReadAllBytes(file.FullName), ss_fw);
            }
            catch (Exception e)
            {
                Console.Write(e.Message);
            }
            return null;
        }

        /// <summary>the newest configuration of uid saved in dir, null when there is none or it can't be read</summary>
        public static RgConfig GetConfigFromFile(string dir, string uid)
        {
            // The ss_fw read from the name is dropped.
            return GetConfigFromFile(dir, uid, out byte ss_fw);
        }

        private static void WritePassport(string dir, Registrator.RgPassport pas, byte ss_fw, sbyte n, Registrator rg)
        {
            // Null texts are written as "", and without an rg the three flags are written as
            // false.
            var x = new XElement("passport",
                new XAttribute("uid", pas.uid ?? ""),
                new XAttribute("name", pas.name ?? ""),
                new XAttribute("group", pas.group ?? ""),
                new XAttribute("depiction", pas.depiction ?? ""),
                new XAttribute("active", pas.active),
                new XAttribute("ss_fw", ss_fw),
                new XAttribute("n", n),
                new XAttribute("csd", rg?.mCSD ?? false),
                new XAttribute("default", rg?.TemplateDefault ?? false),
                new XAttribute("factory", rg?.FactoryTemplateItem ?? false));
            string path = GetPassportPath(dir, pas.uid);
            // Creates the passport subfolder when it is missing.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            new XDocument(x).Save(path);
        }

        /// <summary>the template item of a passport file, null when it can't be read</summary>
        private static Registrator ReadTemplatePassport(string path)
        {
            try
            {
                XElement x = XDocument.Load(path).Root;
                Registrator.RgPassport pas = new Registrator.RgPassport();
                pas.Default();
                // A missing text attribute reads as null, but a missing number or flag makes its
                // cast throw, and the whole passport then gives null.
                pas.uid = (string)x.Attribute("uid");
                pas.name = (string)x.Attribute("name");
                pas.group = (string)x.Attribute("group");
                pas.depiction = (string)x.Attribute("depiction");
                pas.active = (byte)(int)x.Attribute("active");
                // Templates keep no storage durations of their own.
                pas.ArcServiceStorageDuration = -2;
                pas.DbCntResultStorageDuration = -2;
                byte ss_fw = (byte)(int)x.Attribute("ss_fw");
                var rg = new Registrator(pas, RemoteCfgTemplateTypeDevice.None, null)
                {
                    mCSD = (bool)x.Attribute("csd"),
                    TemplateItem = true,
                    TemplateDefault = (bool)x.Attribute("default"),
                    FactoryTemplateItem = (bool)x.Attribute("factory"),
                };
                // The device and configuration versions both come from the stored ss_fw, and both
                // numbers come from n.
                rg.IdScfg = rg.IdSdev = GlobalParam.GetActualFwName(pas.uid, ss_fw);
                rg.IdNcfg = rg.IdNdev = (sbyte)(int)x.Attribute("n");
                return rg;
            }
            catch (Exception e)
            {
                Console.Write(e.Message);
            }
            return null;
        }
        #endregion

        #region Static helpers of the device list
        /// <summary>A group named after the factory holds the factory templates.</summary>
        public static bool CheckFactory(string group)
        {
            if (string.IsNullOrEmpty(group)) return false;
            group = group.Trim();
            // The group is trimmed and compared ignoring case; FactoryOld counts only when it
            // isn't empty.
            return string.Equals(group, FactoryStylized.Factory, StringComparison.OrdinalIgnoreCase) ||
                (FactoryStylized.FactoryOld.Length != 0 && string.Equals(group, FactoryStylized.FactoryOld, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Rewrites the template's passport file (name, group, flags) from rg.</summary>
        public static void UpdateParamTemplateItem(Registrator rg)
        {
            // ss_fw is recovered from the item's version name.
            WritePassport(GlobalParam.TemplatePath, rg.mPassport, GlobalParam.GetActual_ss_fw(rg.IdScfg), rg.IdNcfg, rg);
        }

        /// <summary>Rewrites the passport file of a device kept in files only (no database).</summary>
        public static void UpdatePassportFile(Registrator.RgPassport pas, byte ss_fw, sbyte n)
        {
            WritePassport(GlobalParam.ConfigPath, pas, ss_fw, n, null);
        }

        /// <summary>Deletes a template's files: "" when done, else the reason.</summary>
        public static string DeleteTemplateItem(string uid, bool factory)
        {
            // A factory template can be deleted only in manufacture mode.
            if (factory && !Settings.Manufacture)
                return "Заводской шаблон удаляется только в режиме производства";
            return DeleteItemFiles(GlobalParam.TemplatePath, uid);
        }

        /// <summary>Deletes a device's configuration files: "" when done, else the reason.</summary>
        public static string DeleteCfgFileItem(string uid)
        {
            return DeleteItemFiles(GlobalParam.ConfigPath, uid);
        }

        private static string DeleteItemFiles(string dir, string uid)
        {
            try
            {
                // The first failing delete stops the rest, and its message is returned.
                foreach (var f in GetCfgFiles(dir, uid)) f.Delete();
                string pas = GetPassportPath(dir, uid);
                if (File.Exists(pas)) File.Delete(pas);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return "";
        }

        /// <summary>
        /// Makes the template's configuration the target device's next one, in the file the
        /// upload sends (and in the database when connected to it).
        /// </summary>
        public static void CreateConfigFromTemplate(Registrator template, Registrator target)
        {
            // The template's newest file gives both the configuration and its ss_fw, which the
            // device's file keeps.
            RgConfig cfg = GetConfigFromFile(GlobalParam.TemplatePath, template.mPassport.uid, out byte ss);
            if (cfg == null)
            {
                FormMessageBox.Show($"Нет конфигурации шаблона {template.mPassport.name}", "Сообщение");
                return;
            }
            string uid = target.mPassport.uid;
            // Numbered as in ApplyItem: none gives 0, otherwise the next number modulo 16.
            byte n = (byte)(target.IdNcfg < 0 ? 0 : (target.IdNcfg + 1) & 0x0F);
            string error = SaveConfigFile(GlobalParam.ConfigPath, uid, ss, n, cfg);
            // The database is written only after the file succeeded, and only when a database
            // connection exists.
            if (error.Length == 0 && DataBaseOperator.DBConnectionMode)
                error = Singleton<DataBaseOperator>.Instance.SynchRgCfg(uid, ss, n, DateTime.UtcNow, 0, cfg);
            if (error.Length != 0)
            {
                FormMessageBox.Show(error, "Сообщение");
                return;
            }
            // The target's version, number and time change only on success; this time is taken
            // again here and isn't the one stored in the database.
            target.IdScfg = GlobalParam.GetActualFwName(uid, ss);
            target.IdNcfg = (sbyte)n;
            target.dtCfgCreated = DateTime.UtcNow;
        }

        public static bool ExistTemplateItem(string uid)
        {
            // A template counts as existing when its passport file does, whatever configuration
            // files it has.
            return File.Exists(GetPassportPath(GlobalParam.TemplatePath, uid));
        }

        public static Registrator GetTemplateItem(string uid)
        {
            string path = GetPassportPath(GlobalParam.TemplatePath, uid);
            return File.Exists(path) ? ReadTemplatePassport(path) : null;
        }

        public static List<Registrator> GetTemplateItems()
        {
            string dir = Path.Combine(GlobalParam.TemplatePath, PassportDir);
            if (!Directory.Exists(dir)) return new List<Registrator>();
            // Passports that can't be read are left out.
            return Directory.GetFiles(dir, "*.xml").Select(ReadTemplatePassport).Where(x => x != null).ToList();
        }
        #endregion

        /// <summary>
        /// Docking takes controls in the reverse of the order they were added, so the top and
        /// bottom bars, added last, claim their room before the scroll panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            mCtlTopPanel = new Panel();
            mCtlUidLbl = new Label();
            mCtlNameLbl = new Label();
            mCtlNameVal = new TextBox();
            mCtlVersionLbl = new Label();
            mCtlVersionVal = new ComboBox();
            mCtlApply = new Button();
            mCtlUpload = new Button();
            mCtlClose = new Button();
            mCtlStatus = new Label();
            mCtlScrollPanel = new Panel();
            mCtlRgConfigPanel = new RgConfigPanel();
            mCtlRgConnectorPanel = new RgConnectorPanel();
            mCtlRgSelectedLoggersPanel = new RgSelectedLoggersPanel();
            mCtlTopPanel.SuspendLayout();
            mCtlScrollPanel.SuspendLayout();
            SuspendLayout();

            mCtlUidLbl.Location = new Point(8, 8);
            mCtlUidLbl.Size = new Size(400, 20);
            mCtlUidLbl.Font = new Font(Font, FontStyle.Bold);
            mCtlUidLbl.Name = "mCtlUidLbl";

            mCtlNameLbl.Location = new Point(8, 36);
            mCtlNameLbl.Size = new Size(60, 20);
            mCtlNameLbl.Text = "Имя";
            mCtlNameLbl.Name = "mCtlNameLbl";

            mCtlNameVal.Location = new Point(70, 33);
            mCtlNameVal.Size = new Size(230, 23);
            mCtlNameVal.MaxLength = 128;
            mCtlNameVal.Name = "mCtlNameVal";

            mCtlVersionLbl.Location = new Point(310, 36);
            mCtlVersionLbl.Size = new Size(90, 20);
            mCtlVersionLbl.Text = "Версия ПО";
            mCtlVersionLbl.Name = "mCtlVersionLbl";

            mCtlVersionVal.Location = new Point(400, 33);
            mCtlVersionVal.Size = new Size(110, 23);
            mCtlVersionVal.DropDownStyle = ComboBoxStyle.DropDownList;
            mCtlVersionVal.Name = "mCtlVersionVal";
            mCtlVersionVal.SelectedIndexChanged += mCtlVersionVal_SelectedIndexChanged;

            mCtlApply.Location = new Point(8, 64);
            mCtlApply.Size = new Size(110, 27);
            mCtlApply.Text = "Применить";
            mCtlApply.FlatStyle = FlatStyle.Popup;
            mCtlApply.Name = "mCtlApply";
            mCtlApply.Click += mCtlApply_Click;

            mCtlUpload.Location = new Point(124, 64);
            mCtlUpload.Size = new Size(200, 27);
            mCtlUpload.Text = "Загрузить в устройство";
            mCtlUpload.FlatStyle = FlatStyle.Popup;
            mCtlUpload.Name = "mCtlUpload";
            mCtlUpload.Click += mCtlUpload_Click;

            mCtlClose.Location = new Point(420, 64);
            mCtlClose.Size = new Size(90, 27);
            mCtlClose.Text = "Закрыть";
            mCtlClose.FlatStyle = FlatStyle.Popup;
            mCtlClose.Name = "mCtlClose";
            mCtlClose.Click += mCtlClose_Click;

            mCtlTopPanel.Dock = DockStyle.Top;
            mCtlTopPanel.Height = 98;
            mCtlTopPanel.Controls.AddRange(new Control[] { mCtlUidLbl, mCtlNameLbl, mCtlNameVal, mCtlVersionLbl, mCtlVersionVal, mCtlApply, mCtlUpload, mCtlClose });
            mCtlTopPanel.Name = "mCtlTopPanel";

            mCtlStatus.Dock = DockStyle.Bottom;
            mCtlStatus.Height = 40;
            mCtlStatus.ForeColor = Color.Red;
            mCtlStatus.Name = "mCtlStatus";

            mCtlRgConfigPanel.Name = "mCtlRgConfigPanel";
            mCtlRgConnectorPanel.Name = "mCtlRgConnectorPanel";
            mCtlRgSelectedLoggersPanel.Name = "mCtlRgSelectedLoggersPanel";

            mCtlScrollPanel.Dock = DockStyle.Fill;
            mCtlScrollPanel.AutoScroll = true;
            mCtlScrollPanel.Controls.AddRange(new Control[] { mCtlRgSelectedLoggersPanel, mCtlRgConfigPanel, mCtlRgConnectorPanel });
            mCtlScrollPanel.Name = "mCtlScrollPanel";

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(580, 800);
            Controls.Add(mCtlScrollPanel);
            Controls.Add(mCtlStatus);
            Controls.Add(mCtlTopPanel);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "Form_RgConfiguration";
            mCtlTopPanel.ResumeLayout(false);
            mCtlScrollPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
