/*
 * Exercises ManagerService's controller, scheduler and jobs through its own classes, using a
 * shared PostgreSQL database reached through SvcSettings.connectionString. The Sql helper opens a
 * connection per statement to seed and check rows; TempDir and Touch build folders of files with
 * chosen ages; Run builds one CustomItem and starts its job. Private controller members are
 * reached by reflection: RefreshCfg and ProcessCheckCfgLoop are called directly, and
 * dictCustomItem is read afterwards. Several tests change static state that others share
 * (SvcSettings.Archivator7zPath, Console.Out, the role's DateStyle, the dbconn.config file) and
 * put it back in finally blocks.
 */
extern alias svc;

using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Npgsql;
using svc::svcManagerService;
using Xunit;
using MCKCfgSchedule = svc::brilavio.Controls.RegSettings.MCKCfgSchedule;

namespace Tests.P004
{
    // ManagerService's jobs through its own classes, against the PostgreSQL database .ci/services sets up
    // (/LoggerServiceSetup/dbconn.config). Each test makes its own rows and files and removes its rows.
    public class ManagerServiceTests
    {
        const BindingFlags Priv = BindingFlags.Instance | BindingFlags.NonPublic;

        static object Sql(string sql, bool scalar = false, string[] keys = null)
        {
            using (var conn = new NpgsqlConnection(SvcSettings.connectionString))
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                if (keys != null) cmd.Parameters.AddWithValue("keys", keys);
                conn.Open();
                if (scalar) return cmd.ExecuteScalar();
                cmd.ExecuteNonQuery();
                return null;
            }
        }

        static string TempDir()
        {
            // A fresh GUID name keeps each test's files apart from other tests and from earlier
            // runs.
            string dir = Path.Combine(Path.GetTempPath(), "p004_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static void Touch(string path, int daysAgo)
        {
            File.WriteAllText(path, "x");
            // Age is set through the last-write time, counted back from now: Touch(p, 40) makes a
            // file 40 days old.
            File.SetLastWriteTime(path, DateTime.Now.AddDays(-daysAgo));
        }

        static string Names(string dir) => string.Join(",", Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(x => x));

        static void Run(CustomItemType type, Action<CustomItem> set = null)
        {
            // UseItem is set before the callback, so a test may still change it. The asserts after
            // each Run read results at once, so they rely on StartOperation having finished the
            // job.
            var item = new CustomItem { type = type, UseItem = true };
            set?.Invoke(item);
            item.StartOperation();
        }

        [Fact]
        public void PipeRequest_ReachesControllerQueueAndIsProcessed()
        {
            var log = new StringWriter();
            var stdout = Console.Out;
            // Console output becomes the log that is polled and asserted; the synchronized wrapper
            // lets the controller's threads write to it while this thread reads it.
            Console.SetOut(TextWriter.Synchronized(log));
            var controller = new ManagerServiceController();
            try
            {
                controller.Start();
                byte[] name = Encoding.UTF8.GetBytes("ModbusService");
                // For the 13-byte name the frame is 19 bytes: a 0x40 byte, the length as four
                // BitConverter bytes, the UTF-8 name and a final byte 2.
                byte[] frame = new byte[] { 0x40 }.Concat(BitConverter.GetBytes(name.Length)).Concat(name).Concat(new byte[] { 2 }).ToArray();
                using (var client = new NamedPipeClientStream(".", "Pipe_{B106FB83-4A0D-4011-B3D5-441ED570B507}", PipeDirection.InOut))
                {
                    client.Connect(5000);
                    // The frame length goes first as two bytes, low byte first, so 19 is sent as
                    // {19, 0}.
                    client.Write(new byte[] { (byte)frame.Length, (byte)(frame.Length >> 8) }, 0, 2);
                    client.Write(frame, 0, frame.Length);
                    client.Flush();
                    // Polls up to 100 times, 100 ms apart, and leaves as soon as the dequeue line
                    // shows up.
                    for (int i = 0; i < 100 && !log.ToString().Contains("Dequeue msg: ModbusService Restart"); i++) Thread.Sleep(100);
                }
            }
            finally
            {
                controller.Stop();
                Console.SetOut(stdout);
            }
            Assert.True(log.ToString().Contains("Enqueue msg: ModbusService Restart"), log.ToString());
            Assert.Contains("Dequeue msg: ModbusService Restart", log.ToString());
        }

        /// <summary>
        /// Rows for all of these names are deleted before and after the test, including names it
        /// never inserts, such as LogServiceSchedule, so leftover rows can't add items.
        /// </summary>
        static readonly string[] Keys = { "DatabaseBackupSchedule", "DatabaseBackupPath", "DatabaseBackupUseItem", "DatabaseBackupStorageDuration", "DatabaseServiceSchedule", "LogModbusServiceSchedule", "LogModbusServiceStorageDuration", "ArcServiceSchedule", "DbCntResultSchedule", "DbCntResultStorageDuration", "ArcServiceStorageDuration", "LogServiceSchedule" };

        [Fact]
        public void RefreshCfg_TurnsServiceConfigRowsIntoItems()
        {
            var controller = new ManagerServiceController();
            Sql("delete from service_config where name = any(@keys)", keys: Keys);
            try
            {
                // Schedule values are JSON; time is minutes after midnight, so 120 is 02:00.
                Sql(@"insert into service_config(name, value) values
                    ('DatabaseBackupSchedule', '{""type"":4,""day"":15,""weekday"":1,""time"":120,""period"":0}'),
                    ('DatabaseBackupPath', '/tmp/backup'), ('DatabaseBackupUseItem', '1'), ('DatabaseBackupStorageDuration', '7'),
                    ('DatabaseServiceSchedule', '{""type"":3,""day"":1,""weekday"":7,""time"":60,""period"":0}'),
                    ('LogModbusServiceSchedule', '{""type"":1,""day"":1,""weekday"":1,""time"":30,""period"":0}'),
                    ('LogModbusServiceStorageDuration', '12'),
                    ('ArcServiceSchedule', '{""type"":1,""day"":1,""weekday"":1,""time"":90,""period"":0}'),
                    ('DbCntResultSchedule', '{""type"":1,""day"":1,""weekday"":1,""time"":200,""period"":0}'),
                    ('DbCntResultStorageDuration', '5000')");
                // RefreshCfg reads the rows before the finally block deletes them; the dictionary
                // is inspected afterwards.
                typeof(ManagerServiceController).GetMethod("RefreshCfg", Priv).Invoke(controller, null);
            }
            finally
            {
                Sql("delete from service_config where name = any(@keys)", keys: Keys);
            }
            // Items are keyed by the setting name without its Schedule suffix, e.g.
            // DatabaseBackupSchedule gives DatabaseBackup.
            var items = (ConcurrentDictionary<string, CustomItem>)typeof(ManagerServiceController).GetField("dictCustomItem", Priv).GetValue(controller);

            var backup = items["DatabaseBackup"];
            // Boxed values compare by type too, so the expected values carry the byte and ushort
            // types of the schedule fields.
            Assert.Equal(new object[] { CustomItemType.DatabaseBackup, "/tmp/backup", true, 7, (byte)4, (byte)15, (ushort)120 },
                new object[] { backup.type, backup.PathItem, backup.UseItem, backup.StorageDuration, backup.schedule.type, backup.schedule.day, backup.schedule.time });
            Assert.Equal((byte)7, items["DatabaseService"].schedule.weekday);
            Assert.Equal(new object[] { SvcSettings.LogModbusServicePath, "*.txt", 12 },
                new object[] { items["LogModbusService"].PathItem, items["LogModbusService"].LogNamePattern, items["LogModbusService"].StorageDuration });
            Assert.Equal(SvcSettings.ArchivePath, items["ArcService"].PathItem);
            // No ArcServiceStorageDuration row is inserted, and the item's duration comes out 0.
            Assert.Equal(0, items["ArcService"].StorageDuration);
            Assert.Equal(5000, items["DbCntResult"].StorageDuration);
            // DatabaseStat is always there, with its default schedule (01:06 daily), and runs at the service's start.
            Assert.True(items["DatabaseStat"].StartAtService);
            Assert.Equal((ushort)66, items["DatabaseStat"].schedule.time);
            Assert.False(items.ContainsKey("LogService"));
        }

        [Fact]
        public async Task BadScheduleValue_KeepsConfigLoop()
        {
            var controller = new ManagerServiceController();
            Sql("delete from service_config where name = 'DatabaseServiceSchedule'");
            Task loop;
            try
            {
                Sql("insert into service_config(name, value) values ('DatabaseServiceSchedule', 'every night')");
                // Invoked directly to get the loop's Task; a loop that faulted or finished would
                // win the race against the 5-second delay.
                loop = (Task)typeof(ManagerServiceController).GetMethod("ProcessCheckCfgLoop", Priv).Invoke(controller, null);
                // The bad value is logged and the loop waits a minute for the next refresh, as with a good config.
                Assert.NotSame(loop, await Task.WhenAny(loop, Task.Delay(5000)));
            }
            finally
            {
                Sql("delete from service_config where name = 'DatabaseServiceSchedule'");
                // Cancelling s_cts ends the loop that was left running.
                controller.s_cts.Cancel();
            }
            var items = (ConcurrentDictionary<string, CustomItem>)typeof(ManagerServiceController).GetField("dictCustomItem", Priv).GetValue(controller);
            Assert.False(items.ContainsKey("DatabaseService"));
        }

        [Fact]
        public void MissingConfigFiles_NoLogAndNoDatabase()
        {
            // A copy of the program without manager_service_config.ini next to it, run with no dbconn.config.
            string dir = TempDir();
            string bin = Path.GetDirectoryName(typeof(CustomItem).Assembly.Location);
            // Every file in the service's build folder is copied except the ini, so the copy has
            // the same assemblies but lacks that config.
            foreach (string f in Directory.GetFiles(bin).Where(f => Path.GetFileName(f) != "manager_service_config.ini"))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            string dbconn = SvcSettings.dbconnCfgPath;
            // dbconn.config is renamed aside and restored in finally, so other tests keep their
            // database settings.
            File.Move(dbconn, dbconn + ".p004");
            try
            {
                // A new AppDomain loads SvcSettings and DataBaseOperator afresh from the copy, so
                // their static setup runs again without the two files.
                var domain = AppDomain.CreateDomain("p004", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = Path.Combine(dir, "Tests.dll.config") });
                domain.DoCallBack(InOtherDomain);
                // The string holds logLvl, DB_Exist and DBConnectionMode as read in the other
                // domain.
                Assert.Equal("0 False False", domain.GetData("result"));
                AppDomain.Unload(domain);
            }
            finally
            {
                File.Move(dbconn + ".p004", dbconn);
                Directory.Delete(dir, true);
            }
        }

        static void InOtherDomain()
        {
            // Runs inside the new domain, whose statics are separate from this one, so the values
            // come back as a string through SetData and GetData.
            AppDomain.CurrentDomain.SetData("result", $"{SvcSettings.logLvl} {SvcSettings.DB_Exist} {(svc::DataBase.DataBaseOperator.Instance.DBConnectionMode)}");
        }

        [Fact]
        public void Scheduler_FiresInTheWindowOnceEveryTwoHours()
        {
            var now = DateTime.Now;
            // Minutes after midnight, the unit of MCKCfgSchedule.time: 14:35 gives 875.
            ushort minutes = (ushort)(now.Hour * 60 + now.Minute);
            var scheduler = new Scheduler();
            var daily = new MCKCfgSchedule { type = 1, time = minutes };
            Assert.True(scheduler.CheckSchedule(daily));
            // Firing is remembered per Scheduler instance, which is why each later check uses a
            // new one.
            Assert.False(scheduler.CheckSchedule(daily));
            // 31 minutes ahead is outside the window; % 1440 wraps past midnight, so at 23:50
            // (1430) the time becomes 21.
            Assert.False(new Scheduler().CheckSchedule(new MCKCfgSchedule { type = 1, time = (ushort)((minutes + 31) % 1440) }));
            // A type 5 schedule does not fire at the current time.
            Assert.False(new Scheduler().CheckSchedule(new MCKCfgSchedule { type = 5, time = minutes }));
            // Weekly: 1..6 = Monday..Saturday, 7 = Sunday.
            byte today = (byte)(now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)now.DayOfWeek);
            // today % 7 + 1 is tomorrow in the 1..7 numbering: Saturday 6 gives 7, and Sunday 7
            // gives 1.
            Assert.False(new Scheduler().CheckSchedule(new MCKCfgSchedule { type = 3, weekday = (byte)(today % 7 + 1), time = minutes }));
            Assert.True(new Scheduler().CheckSchedule(new MCKCfgSchedule { type = 3, weekday = today, time = minutes }));
        }

        [Fact]
        public void DatabaseBackup_DumpsZipsAndDropsOldZips()
        {
            string dir = TempDir();
            Touch(Path.Combine(dir, "loggerServiceDB_PGSQL_backup_old.zip"), 40);
            Touch(Path.Combine(dir, "recent.zip"), 1);
            // With a 30-day limit the 40-day zip goes, and the 1-day recent.zip stays.
            Run(CustomItemType.DatabaseBackup, i => { i.PathItem = dir; i.StorageDuration = 30; });

            // The pattern skips the _old zip seeded above, so it matches only the zip this run
            // made.
            string[] zips = Directory.GetFiles(dir, "loggerServiceDB_PGSQL_backup_2*.zip");
            Assert.Single(zips);
            // Zip entry names are stored uncompressed, so the dump's name can be found in the raw
            // bytes.
            Assert.Contains("loggerservice_", Encoding.ASCII.GetString(File.ReadAllBytes(zips[0])));
            Assert.Empty(Directory.GetFiles(dir, "*.bak"));
            Assert.False(File.Exists(Path.Combine(dir, "loggerServiceDB_PGSQL_backup_old.zip")));
            Assert.True(File.Exists(Path.Combine(dir, "recent.zip")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DatabaseBackup_ArchiverFails_KeepsTheDumps()
        {
            string dir = TempDir();
            string archiver = SvcSettings.Archivator7zPath;
            // /bin/false exits with a failure status; the static path is restored in finally
            // because other tests use it.
            SvcSettings.Archivator7zPath = "/bin/false";
            try
            {
                Assert.Throws<InvalidOperationException>(() => Run(CustomItemType.DatabaseBackup, i => { i.PathItem = dir; i.StorageDuration = 30; }));
            }
            finally
            {
                SvcSettings.Archivator7zPath = archiver;
            }
            // With the archiver failing, the .bak dumps stay in the folder.
            Assert.NotEmpty(Directory.GetFiles(dir, "*.bak"));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DatabaseService_VacuumsTheDatabase()
        {
            var start = (DateTime)Sql("select now()::timestamp", true);
            Run(CustomItemType.DatabaseService);
            // A manual VACUUM sets last_vacuum and autovacuum does not, so a fresh value shows the
            // job ran one.
            var vacuumed = Sql("select last_vacuum::timestamp from pg_stat_user_tables where relname = 'service_config'", true);
            Assert.True(vacuumed is DateTime dt && dt >= start);
        }

        [Fact]
        public void DatabaseStat_WritesDaysOutOfWork()
        {
            // Old T004STAT rows are removed first, so a failed earlier run can't affect the
            // counts.
            Sql("delete from rg_stat_value where uin like 'T004STAT%'; delete from rg_packet_time where uin like 'T004STAT%'; delete from rg_passport where uin like 'T004STAT%';" +
                "insert into rg_passport(uin) values ('T004STAT00001'), ('T004STAT00002');" +
                "insert into rg_packet_time(uin, block_idx, dt_send) values ('T004STAT00001', 1, now() - interval '4 days'), ('T004STAT00001', 2, now() - interval '6 days');");
            try
            {
                Run(CustomItemType.DatabaseStat);
                // The newest packet of unit 00001 is 4 days old (the other is 6 days old), and
                // param 1 holds 4.
                Assert.Equal(4, Sql("select value from rg_stat_value where uin = 'T004STAT00001' and param_id = 1", true));
                // A unit that never sent a packet gets no row.
                Assert.Null(Sql("select value from rg_stat_value where uin = 'T004STAT00002'", true));
            }
            finally
            {
                Sql("delete from rg_stat_value where uin like 'T004STAT%'; delete from rg_packet_time where uin like 'T004STAT%'; delete from rg_passport where uin like 'T004STAT%';");
            }
        }

        [Fact]
        public void LogService_DeletesOldMatchingLogFiles()
        {
            string dir = TempDir();
            Touch(Path.Combine(dir, "out_old.txt"), 40);
            Touch(Path.Combine(dir, "out_new.txt"), 2);
            Touch(Path.Combine(dir, "err_old.txt"), 40);
            // Only files matching out*.txt and older than 10 days go: out_old.txt is deleted,
            // out_new.txt is too young, and err_old.txt doesn't match.
            Run(CustomItemType.LogService, i => { i.PathItem = dir; i.LogNamePattern = "out*.txt"; i.StorageDuration = 10; });
            Assert.Equal("err_old.txt,out_new.txt", Names(dir));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DbSysEvent_DeletesOldEvents()
        {
            Sql("delete from rg_sys_event where uin = 'T004SYSEV0001';" +
                "insert into rg_sys_event(uin, dt, code) values ('T004SYSEV0001', now() - interval '20 days', 1), ('T004SYSEV0001', now() - interval '2 days', 2);");
            try
            {
                // With 10 days kept, the 20-day event (code 1) is deleted and the 2-day one (code
                // 2) stays.
                Run(CustomItemType.DbSysEvent, i => i.StorageDuration = 10);
                Assert.Equal("2", Sql("select string_agg(code::text, ',') from rg_sys_event where uin = 'T004SYSEV0001'", true));
            }
            finally
            {
                Sql("delete from rg_sys_event where uin = 'T004SYSEV0001'");
            }
        }

        [Fact]
        public void Cleanups_FindTheirCutoffOnAMonthFirstServer()
        {
            // A server that reads dates month first, as PostgreSQL's default DateStyle does.
            Sql("alter role current_user set DateStyle = 'ISO, MDY'");
            // The role setting applies to new sessions only; clearing the pools drops connections
            // opened before the change, both here and after the reset.
            NpgsqlConnection.ClearAllPools();
            try
            {
                // The two cleanups run again unchanged under the month-first setting and must give
                // the same results.
                DbSysEvent_DeletesOldEvents();
                DbCntResult_DeletesOldResultRowsInBatches();
            }
            finally
            {
                Sql("alter role current_user reset DateStyle");
                NpgsqlConnection.ClearAllPools();
            }
        }

        [Fact]
        public void ArcService_DeletesOldArchiveFilesPerUnitDuration()
        {
            string dir = TempDir();
            // Per-unit durations sit in rg_service_base with param_id 0: unit 000001 keeps 5 days,
            // unit 000003 has 0, and unit 000002 has no row, so it takes the item's 10.
            Sql("delete from rg_service_base where uin like 'T004ARC%';" +
                "insert into rg_service_base(uin, param_id, value) values ('T004ARC000001', 0, 5), ('T004ARC000003', 0, 0);");
            try
            {
                Touch(Path.Combine(dir, "T004ARC000001000_1.txt"), 7);   // own 5 days: deleted
                Touch(Path.Combine(dir, "T004ARC000001000_2.txt"), 3);
                Touch(Path.Combine(dir, "T004ARC000002000_1"), 12);      // default 10 days: deleted
                Touch(Path.Combine(dir, "T004ARC000002000_2.txt"), 8);
                Touch(Path.Combine(dir, "T004ARC000003000_1.txt"), 100); // own 0: kept
                Touch(Path.Combine(dir, "T004ARC000002000_3.dat"), 100); // not an archive file
                Run(CustomItemType.ArcService, i => { i.PathItem = dir; i.StorageDuration = 10; });
                Assert.Equal("T004ARC000001000_2.txt,T004ARC000002000_2.txt,T004ARC000002000_3.dat,T004ARC000003000_1.txt", Names(dir));
            }
            finally
            {
                Sql("delete from rg_service_base where uin like 'T004ARC%'");
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void DbCntResult_DeletesOldResultRowsInBatches()
        {
            // Runs before and after the test, so rows left by a failed run don't change the
            // counts.
            const string clean = "delete from rg_cnt_value where uin = 'T004CNT000001'; delete from rg_alarm where uin = 'T004CNT000001'; delete from rg_service_base where uin = 'T004CNT000001';";
            // 10050 counter rows a minute apart (over the 10000 that makes a unit a candidate) and two alarms;
            // the unit keeps its newest 100 (+200) rows.
            Sql(clean +
                "insert into rg_cnt_value(uin, dt, param) select 'T004CNT000001', date_trunc('second', now()) - g * interval '1 minute', 'c1' from generate_series(1, 10050) g;" +
                "insert into rg_alarm(uin, dt, param, value) values ('T004CNT000001', now() - interval '30 days', 'a', 1), ('T004CNT000001', now(), 'a', 1);" +
                "insert into rg_service_base(uin, param_id, value) values ('T004CNT000001', 1, 100);");
            try
            {
                // The unit's own limit of 100 comes from rg_service_base param_id 1. The newest
                // 300 rows are g = 1..300, so the row at g = 300 and every older row go, leaving g
                // = 1..299.
                Run(CustomItemType.DbCntResult);
                // Rows at or before the oldest of the newest 300 go.
                Assert.Equal(299L, Sql("select count(*) from rg_cnt_value where uin = 'T004CNT000001'", true));
                // Of the two alarms only the one at now() remains; count(*) is bigint, hence 1L.
                Assert.Equal(1L, Sql("select count(*) from rg_alarm where uin = 'T004CNT000001'", true));
            }
            finally
            {
                Sql(clean);
            }
        }
    }
}
