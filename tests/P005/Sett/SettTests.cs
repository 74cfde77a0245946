/*
 * Drives the settings, archive and service-configuration windows by reading their private controls
 * and invoking their private click handlers through reflection. The database-backed forms share
 * one connection string with the test's own ODBC helpers, which check what was written.
 * AnsweringMessages wraps each handler call so that the message boxes it opens are clicked through
 * and their texts can be compared with the save notice. Each test snapshots the global state it
 * touches (Settings fields, static values, files beside the executable, XmlToolModel fields)
 * before the try and restores it in finally. The svc alias gives access to the service's
 * controller, which turns saved rows into items.
 */
extern alias svc;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using brilavio;
using brilavio.Controls.RegSettings;
using brilavio.SvcSettings;
using Util;
using Xunit;
using SvcController = svc::svcManagerService.ManagerServiceController;
using SvcItem = svc::svcManagerService.CustomItem;

namespace Tests.P005.Sett
{
    /// <summary>
    /// The settings window and the small dialogs, driven through their own controls and handlers.
    /// Form_Sett's rows go to the PostgreSQL database .ci/services sets up (DSN PostgreSQL_brilavio);
    /// each test removes the service_config rows it wrote.
    /// </summary>
    public class SettTests
    {
        /// <summary>
        /// The test's own queries use this string, and UseDb pushes it into the program model so
        /// that the forms read and write the same database.
        /// </summary>
        const string ConStr = "DSN=PostgreSQL_brilavio;UID=loggerservice;PWD=loggerservice;";
        /// <summary>
        /// The controls and handlers the tests reach are private instance members, so every
        /// reflection lookup uses these flags.
        /// </summary>
        const BindingFlags Priv = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// The label text the forms show after a successful save; the message texts collected by
        /// AnsweringMessages are compared with it.
        /// </summary>
        const string Saved = "Успешно сохранено.";

        /// <summary>
        /// A misspelled field name makes GetField return null and the call fail with a
        /// NullReferenceException rather than a clear message.
        /// </summary>
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, Priv).GetValue(o);

        /// <summary>
        /// Invokes a handler as a click would, with a null sender and empty args; an exception
        /// thrown inside arrives wrapped in a TargetInvocationException.
        /// </summary>
        static void Call(object o, string handler) => o.GetType().GetMethod(handler, Priv).Invoke(o, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// ODBC parameters are positional: each ? in sql is bound to the value added in the same
        /// order, and the empty names are ignored.
        /// </summary>
        static OdbcCommand Command(OdbcConnection c, string sql, params object[] values)
        {
            var cmd = new OdbcCommand(sql, c);
            foreach (var v in values) cmd.Parameters.AddWithValue("", v);
            return cmd;
        }

        /// <summary>
        /// Opens a fresh connection for each statement and discards the affected-row count.
        /// </summary>
        static void Sql(string sql, params object[] values)
        {
            using (var c = new OdbcConnection(ConStr))
            {
                c.Open();
                Command(c, sql, values).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// keys is one comma-joined string that string_to_array splits on the server, so a single
        /// parameter matches every name. A name with no row is simply absent, and indexing it later
        /// throws KeyNotFoundException.
        /// </summary>
        static Dictionary<string, string> Rows(string keys)
        {
            var rows = new Dictionary<string, string>();
            using (var c = new OdbcConnection(ConStr))
            {
                c.Open();
                using (var r = Command(c, "SELECT name, value FROM service_config WHERE name = ANY(string_to_array(?, ','))", keys).ExecuteReader())
                    while (r.Read()) rows[r.GetString(0)] = r.GetString(1);
            }
            return rows;
        }

        /// <summary>The program's database, as Form_Main leaves it: connection string from config.ini, operator up.</summary>
        static void UseDb()
        {
            // The asserts stop the test before any form opens if the operator singleton is not in
            // connection mode with this string.
            Singleton<ProgramModel>.Instance.XmlToolModel.OdbcConStr = ConStr;
            Assert.NotNull(Singleton<DataBaseOperator>.Instance);
            Assert.True(DataBaseOperator.DBConnectionMode);
        }

        /// <summary>Runs the action and answers (OK, Да) every FormMessageBox it opens; returns their texts.</summary>
        internal static List<string> AnsweringMessages(Action action)
        {
            var texts = new List<string>();
            // A WinForms timer ticks on this thread only while a message loop runs. The loop a box
            // runs while it is shown is what lets the handler answer boxes opened inside action.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a snapshot, because clicking a box closes it and changes
                    // OpenForms while it is being enumerated.
                    foreach (var box in Application.OpenForms.OfType<FormMessageBox>().ToList())
                    {
                        // every button lies inside the box
                        texts.AddRange(All(box).OfType<Button>().Where(b => !box.ClientRectangle.Contains(box.RectangleToClient(b.RectangleToScreen(b.ClientRectangle)))).Select(b => "outside: " + b.Text));
                        // Records the box's first label, or null if it has none. Any "outside:"
                        // entry added above makes an exact comparison of the list fail.
                        texts.Add(Labels(box).FirstOrDefault());
                        ((Button)box.AcceptButton).PerformClick();
                    }
                };
                // Started just before action, and disposed by the using block when action returns,
                // so boxes shown later are not answered.
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>
        /// Lists every descendant control depth-first, each parent before its children.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// Collects the texts of descendant Labels in the same depth-first order as All.
        /// </summary>
        static IEnumerable<string> Labels(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => (x is Label ? new[] { x.Text } : new string[0]).Concat(Labels(x)));

        /// <summary>
        /// The service_config names the database tab writes. They are deleted before and after the
        /// test, so it starts and ends with none of them.
        /// </summary>
        const string DbKeys = "DatabaseBackupPath,DatabaseBackupSchedule,DatabaseBackupUseItem,DatabaseBackupStorageDuration,DatabaseServiceSchedule,DatabaseStatSchedule,DbSysEventStorageDuration,DbSysEventSchedule,DbCntResultStorageDuration,DbCntResultSchedule";

        [Fact]
        public void SaveServiceDb_WritesRowsThatRefreshCfgTurnsIntoItems_AndReopenShows()
        {
            UseDb();
            bool manufacture = Settings.Manufacture;
            int cntDuration = DataBaseOperator.DbCntResultStorageDuration;
            // Picks a retention different from the current one (90 becomes 180, anything else
            // becomes 90), so the save is a change and should trigger the refresh callback.
            int newCntDuration = cntDuration == 90 ? 180 : 90;
            Sql("DELETE FROM service_config WHERE name = ANY(string_to_array(?, ','))", DbKeys);
            // Filled inside try but asserted after finally: the items are already in memory, so
            // the rows can be removed before the checks run.
            var items = (ConcurrentDictionary<string, SvcItem>)null;
            try
            {
                Settings.Manufacture = true;
                bool refreshed = false;
                using (var f = new Form_Sett())
                {
                    // Replaces the refresh callback with a flag, so the test sees whether the save
                    // asked for the device list to be refreshed.
                    f.RefreshRgList = () => refreshed = true;
                    f.Show();
                    Get<CheckBox>(f, "cbDbBackup").Checked = true;
                    Get<TextBox>(f, "txtDbBackupPath").Text = "/tmp/p005_backup";
                    // The combo shows the display text stored under 7 in the dictionary; the saved
                    // item is later expected to hold StorageDuration 7.
                    Get<ComboBox>(f, "cbDbBackupStorageValue").Text = GlobalParam.dictStorageDuration[7];
                    // The reopened form checks type 4, day 15 and time 120 from this schedule; the
                    // weekday is not read back.
                    Get<ScheduleSettings>(f, "mCtlDbBackupShedule").SetValue(new MCKCfgSchedule { type = 4, day = 15, weekday = 1, time = 120 });
                    Get<ScheduleSettings>(f, "mCtlDbServiceShedule").SetValue(new MCKCfgSchedule { type = 3, day = 1, weekday = 7, time = 60 });
                    Get<ComboBox>(f, "cbDbCntResultStorageValue").Text = GlobalParam.dictDbCntResultStorageDuration[newCntDuration];
                    // Exactly one box must appear, and it must be the save notice.
                    Assert.Equal(new[] { Saved }, AnsweringMessages(() => Call(f, "btnSaveServiceDB_Click")));
                }
                // the measurement retention changed: the device list is refreshed
                Assert.True(refreshed);
                // The save also updates the static retention in memory, not only the database row.
                Assert.Equal(newCntDuration, DataBaseOperator.DbCntResultStorageDuration);

                var controller = new SvcController();
                // RefreshCfg is private to the service controller; calling it makes a fresh
                // controller load the saved rows into dictCustomItem.
                typeof(SvcController).GetMethod("RefreshCfg", Priv).Invoke(controller, null);
                items = (ConcurrentDictionary<string, SvcItem>)typeof(SvcController).GetField("dictCustomItem", Priv).GetValue(controller);

                // A second form instance has only the database to load from, so this checks the
                // round trip.
                using (var f = new Form_Sett())
                {
                    f.Show();
                    var backup = Get<ScheduleSettings>(f, "mCtlDbBackupShedule").GetValue();
                    // The expected values are cast to byte and ushort because the arrays compare
                    // boxed objects by Equals, and a boxed int 4 is not equal to a boxed byte 4.
                    Assert.Equal(new object[] { true, "/tmp/p005_backup", GlobalParam.dictStorageDuration[7], (byte)4, (byte)15, (ushort)120 },
                        new object[] { Get<CheckBox>(f, "cbDbBackup").Checked, Get<TextBox>(f, "txtDbBackupPath").Text,
                            Get<ComboBox>(f, "cbDbBackupStorageValue").Text, backup.type, backup.day, backup.time });
                }
            }
            finally
            {
                // Cleanup runs even when an assert or handler above fails, restoring the rows and
                // both static values.
                Sql("DELETE FROM service_config WHERE name = ANY(string_to_array(?, ','))", DbKeys);
                DataBaseOperator.DbCntResultStorageDuration = cntDuration;
                Settings.Manufacture = manufacture;
            }
            var item = items["DatabaseBackup"];
            // Both the path and the flag reach the service item, and the combo text becomes the
            // number 7.
            Assert.Equal(new object[] { "/tmp/p005_backup", true, 7, (byte)4, (byte)15, (ushort)120 },
                new object[] { item.PathItem, item.UseItem, item.StorageDuration, item.schedule.type, item.schedule.day, item.schedule.time });
            Assert.Equal(new object[] { (byte)3, (byte)7, (ushort)60 },
                new object[] { items["DatabaseService"].schedule.type, items["DatabaseService"].schedule.weekday, items["DatabaseService"].schedule.time });
            Assert.Equal(newCntDuration, items["DbCntResult"].StorageDuration);
            // the form's defaults for the schedules nobody touched are saved too
            Assert.Equal((ushort)66, items["DatabaseStat"].schedule.time);
            // DbSysEvent's schedule was never set, so type 0 is what the form saved for it
            // unchanged.
            Assert.Equal((byte)0, items["DbSysEvent"].schedule.type);
        }

        /// <summary>
        /// The mail rows this test writes and removes.
        /// </summary>
        const string MailKeys = "ServerMailHost,ServerMailPort,ServerMailSSL,ServerMailUserName,ServerMailPassword,ServerMailDefaultCredentials";

        [Fact]
        public void SaveMail_StoresEncodedPassword_AndReopenShowsLogin()
        {
            UseDb();
            bool manufacture = Settings.Manufacture;
            Sql("DELETE FROM service_config WHERE name = ANY(string_to_array(?, ','))", MailKeys);
            try
            {
                Settings.Manufacture = true;
                using (var f = new Form_Sett())
                {
                    f.Show();
                    Get<TextBox>(f, "mailServerTextBox").Text = "smtp.test.local";
                    Get<NumericUpDown>(f, "portServerUpDown").Value = 2525;
                    Get<RadioButton>(f, "loginRadioButton").Checked = true;
                    Get<TextBox>(f, "userNameTextBox").Text = "user";
                    Get<TextBox>(f, "passwordTextBox").Text = "secret";
                    // Mono has no ServiceController: the service restart reports that, the save still ends with its notice
                    Assert.Equal(Saved, AnsweringMessages(() => Call(f, "btnSaveCfgMessageService_Click")).Last());
                }
                // Reads the rows straight from the table, bypassing the form's own loading.
                var rows = Rows(MailKeys);
                // Values are stored as text, so the port comes back as "2525" and the credentials
                // flag as "False".
                Assert.Equal(new[] { "smtp.test.local", "2525", "user", "False" },
                    new[] { rows["ServerMailHost"], rows["ServerMailPort"], rows["ServerMailUserName"], rows["ServerMailDefaultCredentials"] });
                // The stored password differs from what was typed but is not empty; the reopened
                // form below shows "secret" again, so loading reverses the encoding.
                Assert.NotEqual("secret", rows["ServerMailPassword"]);
                Assert.NotEmpty(rows["ServerMailPassword"]);

                using (var f = new Form_Sett())
                {
                    f.Show();
                    Assert.Equal("secret", Get<TextBox>(f, "passwordTextBox").Text);
                    Assert.True(Get<RadioButton>(f, "loginRadioButton").Checked);
                    Assert.Equal(2525, Get<NumericUpDown>(f, "portServerUpDown").Value);
                }
            }
            finally
            {
                Sql("DELETE FROM service_config WHERE name = ANY(string_to_array(?, ','))", MailKeys);
                Settings.Manufacture = manufacture;
            }
        }

        [Fact]
        public void SaveDataServiceCfg_WritesConfigIniAndIpLists_ThenRestartsService()
        {
            string iniPath = Path.Combine(GlobalParam.ExePath, "config.ini");
            string ipDir = Path.Combine(GlobalParam.ExePath, "ip");
            // A null here means config.ini did not exist, and finally deletes the file again
            // instead of rewriting it.
            string ini = File.Exists(iniPath) ? File.ReadAllText(iniPath) : null;
            bool ipDirExisted = Directory.Exists(ipDir);
            var model = Singleton<ProgramModel>.Instance.XmlToolModel;
            var old = new[] { model.logLvl, model.useIpWhiteList, model.useIpBlackList };
            try
            {
                int restarts = 0;
                using (var f = new Form_Sett())
                {
                    // Counts restarts instead of restarting a real service; the save must request
                    // exactly one.
                    f.RestartService = () => restarts++;
                    f.Show();
                    Get<CheckBox>(f, "cbLogServiceDataVal").Checked = true;
                    Get<CheckBox>(f, "cbIpWhiteServiceDataVal").Checked = true;
                    Get<CheckBox>(f, "cbIpBlackServiceDataVal").Checked = false;
                    // The blank middle line is expected to be dropped, leaving two addresses in
                    // the written file.
                    Get<TextBox>(f, "txtIpWhiteListServiceData").Lines = new[] { "192.168.1.*", "  ", "10.0.0.1" };
                    // An empty black list must still produce a file, one that reads back with no
                    // lines.
                    Get<TextBox>(f, "txtIpBlackListServiceData").Lines = new string[0];
                    Assert.Equal(new[] { Saved }, AnsweringMessages(() => Call(f, "btnSaveCfgServiceData_Click")));
                }
                Assert.Equal(1, restarts);
                // A new XmlToolModel rereads the saved config.ini. The checked log box shows as
                // "4", and the white and black flags as "1" and "0".
                var read = new XmlToolModel();
                Assert.Equal(new[] { "4", "1", "0" }, new[] { read.logLvl, read.useIpWhiteList, read.useIpBlackList });
                Assert.Equal(new[] { "192.168.1.*", "10.0.0.1" }, File.ReadAllLines(Path.Combine(ipDir, "ip_white_list.txt")));
                Assert.Empty(File.ReadAllLines(Path.Combine(ipDir, "ip_black_list.txt")));
            }
            finally
            {
                if (ini == null) File.Delete(iniPath); else File.WriteAllText(iniPath, ini);
                // Removes the ip folder only if the save created it, keeping one that was already
                // there.
                if (!ipDirExisted && Directory.Exists(ipDir)) Directory.Delete(ipDir, true);
                model.logLvl = old[0]; model.useIpWhiteList = old[1]; model.useIpBlackList = old[2];
            }
        }

        [Fact]
        public void ReportCsvMask_AddAndSave_GoesToSettings()
        {
            string filePath = Settings.FilePath;
            var saved = Settings.ReportArchiveCsvDict.ToDictionary(x => x.Key, x => x.Value);
            // Points Settings at a unique temporary ini, so Save and Load in this test never touch
            // the real settings file.
            Settings.FilePath = Path.Combine(Path.GetTempPath(), "p005_sett_" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                // Starts with no masks, which is the state in which "<<" fills the parameter
                // lists.
                Settings.ReportArchiveCsvDict.Clear();
                using (var f = new Form_Sett())
                {
                    f.Show();
                    // with no mask yet the lists fill on "<<"
                    Call(f, "btnRemoveAllItems_Click");
                    var all = Get<ListView>(f, "lstParameterAll");
                    string first = all.Items[0].Text, second = all.Items[1].Text;
                    all.Items[1].Checked = true;
                    // Items are checked in reverse order, yet the saved mask lists first before
                    // second, so additions follow list order, not the order of checking.
                    all.Items[0].Checked = true;
                    Call(f, "btnAddItems_Click");
                    var mask = Get<TextBox>(f, "MaskIdVal");
                    mask.Text = "12";
                    // Runs the Leave handler as leaving the box would; it turns "12" into the key
                    // "12XXX" used below.
                    Call(f, "MaskIdVal_Leave");
                    Get<CheckBox>(f, "cbStatusMask").Checked = true;
                    Call(f, "btnAddUpdateCsvReport_Click");
                    // nothing reaches Settings before Save
                    Assert.Empty(Settings.ReportArchiveCsvDict);
                    Assert.Equal(new[] { Saved }, AnsweringMessages(() => Call(f, "btnSaveReportCsv_Click")));
                    // The saved array holds "1", then the formatted mask, then the chosen
                    // parameters in list order.
                    Assert.Equal(new[] { "1", "12XXX", first, second }, Settings.ReportArchiveCsvDict["12XXX"]);
                }
                Settings.ReportArchiveCsvDict.Clear();
                // Reloading from the temporary file checks that Save wrote the mask to disk; only
                // the first two entries are compared.
                Settings.Load();
                Assert.Equal(new[] { "1", "12XXX" }, Settings.ReportArchiveCsvDict["12XXX"].Take(2));
            }
            finally
            {
                // Deletes the temporary file and restores the path and the saved masks, so later
                // tests see the original settings.
                File.Delete(Settings.FilePath);
                Settings.FilePath = filePath;
                Settings.ReportArchiveCsvDict.Clear();
                foreach (var pair in saved) Settings.ReportArchiveCsvDict[pair.Key] = pair.Value;
            }
        }

        [Fact]
        public void Archive_ReadingParamFollowsChoices()
        {
            // A Local kind makes DateTimeOffset apply the machine's offset, so the Unix seconds
            // below are the same instant the picker holds.
            var beg = new DateTime(2026, 1, 15, 10, 30, 0, DateTimeKind.Local);
            using (var f = new Form_Archive())
            {
                f.Show();
                Get<CheckBox>(f, "mCtlNoInterval").Checked = false;
                Get<DateTimePicker>(f, "mCtlIntervalBeg").Value = beg;
                Get<DateTimePicker>(f, "mCtlIntervalEnd").Value = beg.AddDays(2);
                Get<CheckBox>(f, "mCtlReadAll").Checked = true;
                Get<CheckBox>(f, "mCtlMarkRecord").Checked = false;
                Call(f, "mCtlApply_Click");
                Assert.True(f.UserApply);
                uint unix = (uint)new DateTimeOffset(beg).ToUnixTimeSeconds();
                // The end time is two days later: unix + 2 * 86400 = unix + 172800. Read-all with
                // marking off gives mode 0x02.
                Assert.Equal(new object[] { unix, unix + 2 * 86400, 0x02 },
                    new object[] { f.ReadingParam.begTime, f.ReadingParam.endTime, f.ReadingParam.readMode });
            }
            // as it opens: the whole archive, marking what is read
            using (var f = new Form_Archive())
            {
                f.Show();
                Call(f, "mCtlApply_Click");
                // An untouched form spans 0 to int.MaxValue with mode 0x01.
                Assert.Equal(new object[] { 0u, (uint)int.MaxValue, 0x01 },
                    new object[] { f.ReadingParam.begTime, f.ReadingParam.endTime, f.ReadingParam.readMode });
            }
        }

        [Fact]
        public void ServiceConfiguration_SaveWritesConfigIniAndItemsXml()
        {
            string iniPath = Path.Combine(GlobalParam.ExePath, "config.ini");
            string xmlPath = Path.Combine(GlobalParam.ExePath, "items.xml");
            string ini = File.Exists(iniPath) ? File.ReadAllText(iniPath) : null;
            string xml = File.Exists(xmlPath) ? File.ReadAllText(xmlPath) : null;
            var model = Singleton<ProgramModel>.Instance.XmlToolModel;
            // Snapshot of every model field the apply handler may overwrite, restored in finally.
            var old = new object[] { model.OdbcConStr, model.SntpServer, model.CCCCCC, model.DataPortNumber, model.DataEndPoint, model.logLvl, model.useIpWhiteList, model.useIpBlackList };
            try
            {
                using (var f = new Form_ServiceConfiguration())
                {
                    f.Show();
                    // The form must open showing the model's current connection string.
                    Assert.Equal(model.OdbcConStr, Get<TextBox>(f, "mCtlOdbcConStr").Text);
                    Get<TextBox>(f, "mCtlOdbcConStr").Text = "DSN=PostgreSQL_test;UID=u;PWD=p;";
                    Get<TextBox>(f, "mCtlSntpServer").Text = "127.0.0.1:1123";
                    Get<NumericUpDown>(f, "mCtlServerId").Value = 42;
                    Get<NumericUpDown>(f, "mCtlModemPort").Value = 7;
                    Get<IPAddressControlLib.IPAddressControl>(f, "mCtlDataIp").Text = "127.0.0.1";
                    Get<NumericUpDown>(f, "mCtlDataPort").Value = 6000;
                    Get<CheckBox>(f, "mCtlIpWhite").Checked = true;
                    // Applying is expected to write both config.ini and items.xml, so both are
                    // saved beforehand and restored afterwards.
                    Call(f, "mCtlApply_Click");
                }
                var read = new XmlToolModel();
                // The rereading model must return each value typed into the form. IPEndPoint
                // compares by address and port, so a new loopback endpoint on 6000 matches.
                Assert.Equal(new object[] { "DSN=PostgreSQL_test;UID=u;PWD=p;", "127.0.0.1:1123", 42, 7, new IPEndPoint(IPAddress.Loopback, 6000), "1", "0" },
                    new object[] { read.OdbcConStr, read.SntpServer, read.CCCCCC, read.DataPortNumber, read.DataEndPoint, read.useIpWhiteList, read.useIpBlackList });
            }
            finally
            {
                if (ini == null) File.Delete(iniPath); else File.WriteAllText(iniPath, ini);
                if (xml == null) File.Delete(xmlPath); else File.WriteAllText(xmlPath, xml);
                model.OdbcConStr = (string)old[0]; model.SntpServer = (string)old[1];
                // These two values are written back through their private fields by reflection.
                typeof(XmlToolModel).GetField("mCCCCCC", Priv).SetValue(model, old[2]);
                typeof(XmlToolModel).GetField("mDataPortN", Priv).SetValue(model, old[3]);
                model.DataEndPoint = (IPEndPoint)old[4];
                model.logLvl = (string)old[5]; model.useIpWhiteList = (string)old[6]; model.useIpBlackList = (string)old[7];
            }
        }
    }
}
