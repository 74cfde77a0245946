/*
 * Drives Form_Main against a live ODBC database and, for the device jobs, a DeviceStandIn device
 * on a pty. Each test inserts its own rows through AddDevice and opens the window. It then calls
 * the window's private handlers by reflection with the senders its controls would pass, and pumps
 * the message loop until the expected state shows. The constructor copies config.ini, loads the
 * ODBC settings and points Settings at a fresh temp file before any window exists. Dispose deletes
 * every recorded uin from each table in UinTables and restores the settings path. Device tests end
 * in Disconnect so the shared Connection singleton is Disconnected for the next test.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using brilavio;
using brilavio.Controls.RegSettings;
using ConversionExtensions;
using Custom_UC;
using Stubs;
using Util;
using Xunit;

namespace Tests.P005.Main
{
    /// <summary>
    /// Form_Main as Program.Main builds it: its constructor and Load against the PostgreSQL that
    /// .ci/services starts (ODBC DSN) and, for the device jobs, the device stand-in on a socat pty
    /// (run with the pty shim preloaded, see README). The window's handlers are called as its
    /// buttons and menus call them; each test makes its own rows and removes them.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// Used only by the test's own setup and checks; the window reads its DSN through the
        /// copied config.ini.
        /// </summary>
        const string ConStr = "DSN=PostgreSQL_brilavio;UID=loggerservice;PWD=loggerservice;";
        /// <summary>
        /// Handlers and fields are private, so reflection searches both visibilities.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Clean deletes a uin from each of these tables, so rows left by an aborted run cannot
        /// change the next one.
        /// </summary>
        static readonly string[] UinTables = { "rg_alarm", "rg_sys_event", "rg_cnt_value", "rg_stat_value", "rg_dsc_value",
            "rg_packet_time", "rg_passport", "rg_config_base", "rg_connector", "rg_service_base" };

        /// <summary>
        /// Settings.FilePath is static and shared, so its previous value is kept for Dispose to
        /// restore.
        /// </summary>
        readonly string mOldSettings = Settings.FilePath;
        static readonly string Ini = Path.Combine(GlobalParam.ExePath, "config.ini");
        /// <summary>
        /// Every uin passed to AddDevice, deleted again in Dispose even when the test failed.
        /// </summary>
        readonly List<string> mUins = new List<string>();

        public MainFormTests()
        {
            // The program's settings (its DSN, its server id) from its config.ini: the build's copy, put beside
            // the program's exe (here the test host's) and read as the program reads it.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Form_Main).Assembly.Location), "config.ini"), Ini, true);
            // Runs before any Form_Main is built, so the window's database code already has the
            // DSN from the copied config.ini.
            Call(Singleton<ProgramModel>.Instance.XmlToolModel, "LoadODBCCfg");
            // A GUID-named file per test keeps settings one window saves from reaching the next;
            // the values below fix the name sort, ascending order, grouping and filters that the
            // sort and filter tests rely on.
            Settings.FilePath = Path.Combine(Path.GetTempPath(), "p005_main_" + Guid.NewGuid().ToString("N") + ".ini");
            Settings.TableColSortName = "Name";
            Settings.TableColSortType = ColSortTypeEnum.Asc;
            Settings.TableStyleView = false;
            Settings.TableShowGroup = true;
            Settings.filtersLogger = new List<FiltersLogger.FiltersKey> { FiltersLogger.FiltersKey.NameLogger, FiltersLogger.FiltersKey.GroupLogger,
                FiltersLogger.FiltersKey.LoggerType, FiltersLogger.FiltersKey.ModemType,
                FiltersLogger.FiltersKey.TemplateLoggerType, FiltersLogger.FiltersKey.TemplateModemType };
        }

        public void Dispose()
        {
            // Removes the test's rows first, then the two files made in the constructor.
            foreach (var uin in mUins) Clean(uin);
            File.Delete(Settings.FilePath);
            File.Delete(Ini);
            Settings.FilePath = mOldSettings;
        }

        /// <summary>
        /// Runs the statement through Scalar and discards the result.
        /// </summary>
        static void Exec(string sql, params object[] values) => Scalar(sql, values);

        /// <summary>
        /// Opens a connection per call; values bind in order to the positional ? markers, hence the
        /// empty names. The result comes back as text: a NULL or missing row gives an empty string,
        /// a count its digits, e.g. "0".
        /// </summary>
        static string Scalar(string sql, params object[] values)
        {
            using (var c = new OdbcConnection(ConStr))
            {
                c.Open();
                var cmd = new OdbcCommand(sql, c);
                foreach (var v in values) cmd.Parameters.AddWithValue("", v);
                return Convert.ToString(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// The table name is formatted into the SQL because it cannot be a parameter; it only ever
        /// comes from UinTables.
        /// </summary>
        static void Clean(string uin) { foreach (var t in UinTables) Exec($"DELETE FROM {t} WHERE uin = ?", uin); }

        /// <summary>A device in the database: its passport and one saved configuration.</summary>
        void AddDevice(string uin, string name, string group, int ss = 51, int n = 1)
        {
            // Recorded before the inserts so Dispose removes the rows even if an insert fails.
            mUins.Add(uin);
            // The same uins are reused by several tests, so leftovers are removed first.
            Clean(uin);
            Exec("INSERT INTO rg_passport (uin, name, group_name, active) VALUES (?, ?, ?, 1::bit)", uin, name, group);
            // up starts at 0; the handshake test later expects 1 for the row whose ss and n the
            // device's identity names.
            Exec("INSERT INTO rg_config_base (uin, ss, n, dt, up) VALUES (?, ?, ?, '2000-01-01 00:00:00', 0)", uin, ss, n);
        }

        /// <summary>
        /// Keeps the message loop turning on this thread so work posted to the window runs while
        /// waiting; fails with the given text after ms milliseconds, 15 seconds by default.
        /// </summary>
        static void Pump(Func<bool> done, string what, int ms = 15000)
        {
            var sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.ElapsedMilliseconds < ms, what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Reads a private field by name; a wrong name gives a null FieldInfo and the call fails
        /// with an exception.
        /// </summary>
        static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, Any).GetValue(o);

        /// <summary>
        /// Single requires exactly one method with that name and argument count, so a renamed
        /// handler or a second overload with the same count fails instead of being skipped.
        /// </summary>
        static object Call(object o, string method, params object[] args) =>
            o.GetType().GetMethods(Any).Single(m => m.Name == method && m.GetParameters().Length == args.Length).Invoke(o, args);

        /// <summary>
        /// The sender is the form itself, or the control held in the named field when one is given.
        /// </summary>
        static void Click(Form_Main f, string handler, string sender = null) =>
            Call(f, handler, sender == null ? f : Get<object>(f, sender), EventArgs.Empty);

        /// <summary>Posts to the window's own thread, as a post on the program's one window thread is handled there.</summary>
        sealed class WindowContext : SynchronizationContext
        {
            /// <summary>
            /// The control whose handle owns the thread the callbacks must run on.
            /// </summary>
            readonly Control mWindow;
            public WindowContext(Control window) { mWindow = window; }
            /// <summary>
            /// BeginInvoke queues the callback on the window's thread, where Pump processes it, so
            /// a BackgroundWorker's progress and completion reports run there.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => mWindow.BeginInvoke(d, state);
            /// <summary>
            /// Returns itself, so a copy taken by a worker still posts to the same window.
            /// </summary>
            public override SynchronizationContext CreateCopy() => this;
        }

        /// <summary>
        /// Calls a handler whose BackgroundWorker reports back (progress, end) to the window's thread. Mono sends every
        /// WindowsFormsSynchronizationContext post to the thread that made the process's first control, while the tests
        /// run on changing pool threads, so for this call the window's thread posts to the window itself.
        /// </summary>
        static void ClickPostingToWindow(Form_Main f, string handler, string sender)
        {
            // Restored afterwards because the test runs on a pool thread that other tests reuse.
            var previous = SynchronizationContext.Current;
            // Turned off during the call so creating a control cannot install a
            // WindowsFormsSynchronizationContext over the window context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new WindowContext(f));
            try { Click(f, handler, sender); }
            finally
            {
                WindowsFormsSynchronizationContext.AutoInstall = true;
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        static Form_Main Open()
        {
            var f = new Form_Main();
            f.Show();
            // Pumps messages until the window is visible, failing after 15 seconds.
            Pump(() => f.Visible, "window shown");
            return f;
        }

        static void Close(Form_Main f)
        {
            f.Close();
            f.Dispose();
            // Processes the messages queued by closing before the next test opens its window.
            Application.DoEvents();
        }

        /// <summary>
        /// Items.Find matches the item's Name, the uin; SingleOrDefault gives null for a device
        /// hidden by a filter or not listed, and throws on a duplicate.
        /// </summary>
        static ListViewItem Item(Form_Main f, string uin) => Get<CustomListView>(f, "mCtlRgList").Items.Find(uin, false).SingleOrDefault();

        [Fact]
        public void Device_list_comes_from_the_database_in_its_groups()
        {
            // Names and groups come from the rows inserted here; the Cyrillic names also cover
            // non-ASCII text from the database.
            AddDevice("1200200000M01", "Main Альфа", "P005 Main G1");
            AddDevice("1200200000M03", "Main Гамма", "P005 Main G2");
            var f = Open();
            try
            {
                var a = Item(f, "1200200000M01");
                var c = Item(f, "1200200000M03");
                Assert.Equal("Main Альфа", a.Text);
                Assert.Equal("P005 Main G1", a.Group.Header);
                Assert.Equal("P005 Main G2", c.Group.Header);
                Assert.IsType<RegistratorListViewItem>(a);
            }
            finally { Close(f); }
        }

        [Fact]
        public void Sort_orders_by_group_first_and_a_second_click_reverses_within_groups()
        {
            AddDevice("1200200000M01", "Main Альфа", "P005 Main G1");
            AddDevice("1200200000M02", "Main Бета", "P005 Main G1");
            AddDevice("1200200000M03", "Main Гамма", "P005 Main G2");
            var f = Open();
            try
            {
                var list = Get<CustomListView>(f, "mCtlRgList");
                // Switches to the details view, where the column headers that take the sort click
                // are shown.
                Click(f, "MenuTableViewItem_Click");
                Assert.Equal(View.Details, list.View);
                Func<string, int> pos = uin => list.Items.IndexOf(Item(f, uin));
                Assert.True(pos("1200200000M01") < pos("1200200000M02"));

                int nameCol = list.Columns.IndexOfKey("Name");
                // The constructor set an ascending sort on Name, so one click reverses it and
                // marks the header with "<< ".
                Call(f, "mCtlRgList_ColumnClick", list, new ColumnClickEventArgs(nameCol));
                Assert.StartsWith("<< ", list.Columns["Name"].Text);
                Assert.True(pos("1200200000M02") < pos("1200200000M01"));
                // descending names, but G1 still comes before G2
                Assert.True(pos("1200200000M01") < pos("1200200000M03"));
            }
            finally { Close(f); }
        }

        [Fact]
        public void Filter_text_hides_the_others_and_keeps_them_for_uid_lookups()
        {
            AddDevice("1200200000M01", "Main Альфа", "P005 Main G1");
            AddDevice("1200200000M02", "Main Бета", "P005 Main G1");
            var f = Open();
            try
            {
                // Lower-case "альфа" must still match "Main Альфа"; Return applies the filter.
                Get<TextBox>(f, "mCtlEditVal").Text = "альфа";
                Call(f, "mCtlEdit_KeyDown", f, new KeyEventArgs(Keys.Return));
                Assert.NotNull(Item(f, "1200200000M01"));
                Assert.Null(Item(f, "1200200000M02"));
                // The hidden device stays in mFiltered, so uid lookups still find it although the
                // list does not show it.
                Assert.Contains(Get<List<ListViewItem>>(f, "mFiltered"), x => x.Name == "1200200000M02");

                // Empty text applied with Return brings the hidden devices back.
                Get<TextBox>(f, "mCtlEditVal").Text = "";
                Call(f, "mCtlEdit_KeyDown", f, new KeyEventArgs(Keys.Return));
                Assert.NotNull(Item(f, "1200200000M02"));
            }
            finally { Close(f); }
        }

        [Fact]
        public void Group_edit_moves_the_selected_device_and_stores_its_group()
        {
            AddDevice("1200200000M01", "Main Альфа", "P005 Main G1");
            AddDevice("1200200000M02", "Main Бета", "P005 Main G1");
            var f = Open();
            try
            {
                // The group menu acts on the selected item and puts its current group into the
                // edit box; Return then applies the new text as the group.
                Item(f, "1200200000M02").Selected = true;
                Call(f, "toolStripMenuItem_RegistratorItemClick", Get<object>(f, "mCtlMiRgGroup"), EventArgs.Empty);
                var edit = Get<TextBox>(f, "mCtlEditVal");
                Assert.Equal("P005 Main G1", edit.Text);
                edit.Text = "P005 Main G2";
                Call(f, "mCtlEdit_KeyDown", f, new KeyEventArgs(Keys.Return));

                Assert.Equal("P005 Main G2", Item(f, "1200200000M02").Group.Header);
                Assert.Equal("P005 Main G1", Item(f, "1200200000M01").Group.Header);
                // The new group must reach rg_passport, and the unselected device must keep its
                // group.
                Assert.Equal("P005 Main G2", Scalar("SELECT group_name FROM rg_passport WHERE uin = '1200200000M02'"));
            }
            finally { Close(f); }
        }

        [Fact]
        public void Remote_template_for_a_group_of_loggers_offers_the_loggers_and_is_saved()
        {
            AddDevice("1200200000M03", "Main Remote", "P005 Main G1");
            const string name = "P005 Main RT";
            // A template left under this name by an aborted run is removed first, so it cannot
            // satisfy the check below.
            Exec("DELETE FROM rg_template WHERE name = ?", name);
            var f = Open();
            try
            {
                // The handler does not return the configuration form, so it is found among the
                // open forms.
                Click(f, "toolStripMenuItem_Click", "mCtlMiTemplateGroupLoggerCreate");
                var form = Application.OpenForms.OfType<Form_RgConfiguration>().Single();
                var loggers = Get<object>(Get<object>(form, "mCtlRgSelectedLoggersPanel"), "mCtlRgListAll");
                // The device added above must be offered among all loggers in the selection panel.
                Assert.Contains(((List<Registrator>)loggers.GetType().GetProperty("RgList").GetValue(loggers)), x => x.mPassport.uid == "1200200000M03");
                Get<TextBox>(form, "mCtlNameVal").Text = name;
                Get<Button>(form, "mCtlApply").PerformClick();
                // The saved template is stored in the group "Общая группа", not in the device's
                // own group.
                Assert.Equal("Общая группа", Scalar("SELECT group_name FROM rg_template WHERE name = ?", name));
                form.Close();
            }
            finally
            {
                // Removes the template even when an assertion failed, before the window closes.
                Exec("DELETE FROM rg_template WHERE name = ?", name);
                Close(f);
            }
        }

        // --- the device jobs, against the device stand-in

        static readonly byte[] DeviceIdent = "1200100077140951".StrHEX2Bin();
        /// <summary>
        /// The uin the device tests store their rows under; Connect must identify the device as
        /// this uin.
        /// </summary>
        const string DeviceUin = "1200100077140";

        /// <summary>
        /// Process id in the name keeps the ptys of concurrent test processes apart.
        /// </summary>
        static string PortName(string name) => "/dev/ttyS_p005_main" + name + "_" + Process.GetCurrentProcess().Id;

        /// <summary>Takes the device's port and connects to it, as the two buttons of the window do.</summary>
        static RegistratorListViewItem Connect(Form_Main f, string port)
        {
            // Fails at once without the preloaded shim, because the serial port cannot open the
            // pty without it.
            Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyshim"),
                "run the tests with LD_PRELOAD=$(sh stubs/build-ptyshim.sh) (see README)");
            var combo = Get<ColorComboBox>(f, "mCtlComPortValue");
            // The drop-down handler fills the list, after which the pty can be selected; the text
            // is checked before the closing handler runs.
            Call(f, "mCtlComPortValue_DropDown", combo, EventArgs.Empty);
            combo.SelectedItem = port;
            Assert.Equal(port, combo.Text);
            Call(f, "mCtlComPortValue_DropDownClosed", combo, EventArgs.Empty);
            // This button opens the chosen port; the handshake is complete once mConnectedItem is
            // set.
            Click(f, "mCtlConnect_Click", "mCtlConnect");
            Pump(() => Singleton<Connection>.Instance.State == Connection.ConnectingState.Connected, "port taken");
            // the old interface's panel offers the device connection as well
            Pump(() => Get<Button>(Get<object>(f, "mCtlMdmConnection"), "mCtlProtocolConnect").Enabled, "old panel's connect button");
            Click(f, "mCtlProtocolConnect_Click", "mCtlProtocolConnect");
            Pump(() => Get<RegistratorListViewItem>(f, "mConnectedItem") != null, "device identified");
            return Get<RegistratorListViewItem>(f, "mConnectedItem");
        }

        static void Disconnect(Form_Main f)
        {
            // The same button toggles: pressing it while a port is held releases the port.
            if (Singleton<Connection>.Instance.State != Connection.ConnectingState.Disconnected)
            {
                Click(f, "mCtlConnect_Click", "mCtlConnect");
                Pump(() => Singleton<Connection>.Instance.State == Connection.ConnectingState.Disconnected, "port released");
            }
            Close(f);
        }

        [Fact]
        public void Connect_and_handshake_show_the_connected_device_alone_in_the_list()
        {
            AddDevice(DeviceUin, "Main Устройство", "P005 Main G1", 95, 1);
            AddDevice("1200200000M01", "Main Альфа", "P005 Main G1");
            using (var device = new DeviceStandIn(PortName("hs"), DeviceIdent, null))
            {
                var f = Open();
                try
                {
                    // Connect only returns after the handshake has produced the connected item.
                    var item = Connect(f, device.PortName);
                    Assert.Equal(DeviceUin, item.Rg.mPassport.uid);
                    // the list item of the device itself, and only it is shown while it is connected
                    Assert.Same(item, Item(f, DeviceUin));
                    // While a device is connected, only its item is listed; the other device's
                    // item is gone.
                    Assert.Null(Item(f, "1200200000M01"));
                    Assert.Equal(Connection.ConnectingState.ProtocolConnected, Singleton<Connection>.Instance.State);
                    Assert.Contains(DeviceUin, Get<Label>(f, "mCtlStatusPortDesc").Text);
                    // the template choice is filled for the device (no template of its own: the placeholder)
                    Assert.Equal("не выбран", Get<ColorComboBox>(f, "cbTemplateDefault").Text);
                    // the configuration the identity names (ss 95, n 1) is marked as the one on the device
                    Assert.Equal("1", Scalar("SELECT up FROM rg_config_base WHERE uin = ?", DeviceUin));
                }
                finally { Disconnect(f); }
            }
        }

        [Fact]
        public void Read_config_opens_the_devices_configuration_window()
        {
            AddDevice(DeviceUin, "Main Устройство", "P005 Main G1", 95, 1);
            using (var device = new DeviceStandIn(PortName("cfg"), DeviceIdent, null))
            {
                var f = Open();
                try
                {
                    var item = Connect(f, device.PortName);
                    Click(f, "mCtlReadCfg_Click", "mCtlReadCfg");
                    // The configuration window appears asynchronously, so the test pumps until
                    // item.CfgForm is set.
                    Pump(() => item.CfgForm != null, "configuration window");
                    Assert.Contains("Main Устройство", item.CfgForm.Text);
                    item.CfgForm.Close();
                }
                finally { Disconnect(f); }
            }
        }

        [Fact]
        public void Upload_WithoutTheFirmwareFile_DoesNotMarkTheConfigSent()
        {
            AddDevice(DeviceUin, "Main Устройство", "P005 Main G1", 95, 1);
            // A 64-byte configuration file named after the full ident gives the upload a
            // configuration to send.
            Directory.CreateDirectory(GlobalParam.ConfigPath);
            var cfg = Path.Combine(GlobalParam.ConfigPath, "1200100077140951");
            File.WriteAllBytes(cfg, new byte[64]);
            using (var device = new DeviceStandIn(PortName("up"), DeviceIdent, null))
            {
                var f = Open();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                try
                {
                    Connect(f, device.PortName);
                    // The firmware file for this uin and ss 95 must be absent; that is the case
                    // under test.
                    Assert.False(File.Exists(Path.Combine(GlobalParam.FwPath, GlobalParam.GetActualFwName(DeviceUin, 95) + ".bin")));
                    // The block operation reads "None" when the upload has ended.
                    Func<bool> ended = () => Get<object>(f, "mLoadBlockOperation").ToString() == "None";
                    // the upload's progress window is closed once the upload has ended
                    timer.Tick += (s, e) =>
                    {
                        // Closes the progress windows once the upload has ended, letting the wait
                        // below see mProgressForm cleared.
                        if (ended()) foreach (var p in Application.OpenForms.OfType<Form_Progress>().ToList()) p.Close();
                    };
                    timer.Start();
                    // The upload reports through a BackgroundWorker, so the click runs with
                    // WindowContext to bring those reports to this window.
                    ClickPostingToWindow(f, "mCtlMdmUploadFwConfigNew_Click", "mCtlMdmUploadFwConfigNew");
                    Pump(() => ended() && Get<object>(f, "mProgressForm") == null, "upload ended");
                    // Without firmware, up must not become 2 and SendedCfg must stay false.
                    Assert.NotEqual("2", Scalar("SELECT up FROM rg_config_base WHERE uin = ? AND ss = 95 AND n = 1", DeviceUin));
                    Assert.False(Get<RegistratorListViewItem>(f, "mConnectedItem").Rg.SendedCfg);
                }
                finally
                {
                    // The timer is stopped and the configuration file deleted even when an
                    // assertion failed.
                    timer.Dispose();
                    File.Delete(cfg);
                    Disconnect(f);
                }
            }
        }

        /// <summary>The file is there and written to its end (the window writes it on a worker).</summary>
        static bool Closed(string path)
        {
            try
            {
                // FileShare.None fails while another handle still has the file open, so success
                // means its writer has closed it.
                using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) return true;
            }
            catch (IOException)
            {
                // A file not yet created also lands here, because FileNotFoundException is an
                // IOException.
                return false;
            }
        }

        [Fact]
        public void Archive_download_saves_the_devices_file_which_imports_into_the_database()
        {
            AddDevice(DeviceUin, "Main Устройство", "P005 Main G1", 95, 1);
            // Archive files from earlier runs are noted, so only the file this test produces is
            // picked up.
            var before = new HashSet<string>(Directory.GetFiles(GlobalParam.ArchivePath, "1200100077140951_*.bin"));
            using (var device = new DeviceStandIn(PortName("arc"), DeviceIdent, null))
            {
                var f = Open();
                try
                {
                    Connect(f, device.PortName);
                    // "Прочитать" in the archive dialog, which the command shows modal
                    var archiveForm = Get<Form_Archive>(f, "mArchiveForm");
                    // The click shows the archive dialog modally, which blocks this thread inside
                    // the dialog's own loop; the timer ticks inside that loop and presses the
                    // dialog's apply once it is visible.
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        if (!archiveForm.Visible) return;
                        timer.Stop();
                        Call(archiveForm, "mCtlApply_Click", archiveForm, EventArgs.Empty);
                    };
                    timer.Start();
                    Click(f, "mCtlMdmButton_Click", "mCtlMdmArcLoadNew");
                    // Disposed once the modal dialog has returned, so it cannot press apply a
                    // second time.
                    timer.Dispose();

                    string file = null;
                    // Waits for a new archive file, the end of the block operation and a closed
                    // _.txt log, so the import below reads finished files.
                    Pump(() => (file = Directory.GetFiles(GlobalParam.ArchivePath, "1200100077140951_*.bin").FirstOrDefault(x => !before.Contains(x))) != null
                        && Get<object>(f, "mLoadBlockOperation").ToString() == "None" && Closed(file + "_.txt"), "archive file and its log");

                    // "загрузить архив в БД" hands the chosen file to WriteArchive like this
                    Singleton<DataBaseOperator>.Instance.WriteArchive(file, DataBaseOperator.DBConnectionMode, null);
                    // The import must add both packet times and discrete values for the uin.
                    Assert.NotEqual("0", Scalar("SELECT COUNT(*) FROM rg_packet_time WHERE uin = ?", DeviceUin));
                    Assert.NotEqual("0", Scalar("SELECT COUNT(*) FROM rg_dsc_value WHERE uin = ?", DeviceUin));
                    // The files are deleted only when the checks pass.
                    foreach (var x in new[] { file, file + "_.txt" }) File.Delete(x);
                }
                finally { Disconnect(f); }
            }
        }
    }
}
