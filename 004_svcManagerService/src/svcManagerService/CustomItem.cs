/*
 * Runs one scheduled maintenance job for the service. The job kind held in type selects one of
 * these: a database backup and zip archive, an index rebuild or vacuum, a statistics refresh,
 * pruning of old log or archive files, or deletion of old rows from the database. A caller polls
 * CheckSchedule, which defers to this item's own Scheduler, and then calls StartOperation, which
 * dispatches on type and keeps ProcessOperationStarted true for the whole run. Close sets the
 * volatile mStop flag, which loops and step boundaries check, and WaitProcessOperation lets
 * another thread wait for the run to end. Database work goes through the shared DataBaseOperator
 * singleton, and SvcSettings.MSSQLServer chooses between the SQL Server and PostgreSQL paths.
 */
using IniParser;
using Npgsql;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using DataBase;
using brilavio.Controls.RegSettings;
using System.Data.Common;
using System.Data.SqlClient;

namespace svcManagerService {
    public class CustomItem {
        public Scheduler scheduler { get; set; }
        /// <summary>
        /// Set by Close and reset only by the constructor, so after Close any later StartOperation
        /// on this item stops at its first check.
        /// </summary>
        private volatile bool mStop;
        public MCKCfgSchedule schedule { get; set; }
        public CustomItemType type { get; set; }
        public String PathItem { get; set; }
        public String LogNamePattern { get; set; }
        public bool UseItem { get; set; }
        public bool StartAtService { get; set; }
        /// <summary>
        /// Retention in days. The handlers treat 0 as keep everything, and per-register values from
        /// the database can override it for archive files and result rows.
        /// </summary>
        public int StorageDuration { get; set; }
        /// <summary>
        /// True while StartOperation runs. It is volatile so that WaitProcessOperation, polling
        /// from another thread, sees the finally block clear it.
        /// </summary>
        private volatile bool ProcessOperationStarted;

        public CustomItem() {
            scheduler = new Scheduler();
            mStop = false;
        }

        public void Close() {
            mStop = true;
            // Also calls BreakLongQuery on the shared DataBaseOperator, the counterpart of the
            // StartLongQuery call made at the start of StartDbCntResult.
            Util.Singleton<DataBaseOperator>.Instance.BreakLongQuery();
        }

        public void WaitProcessOperation() {
            DateTime tsmStart = DateTime.Now;
            // The wait limit is ten minutes.
            TimeSpan tsm2min = new TimeSpan(0, 10, 0);
            // The loop is do-while, so it sleeps at least one second even when no operation is
            // running.
            do {
                // On timeout it returns without writing the stopped log line.
                if (DateTime.Now - tsmStart > tsm2min) return;
                Thread.Sleep(1000);
            } while (ProcessOperationStarted);
            Log.Write(string.Format("ProcessOperation {0} stopped, duration={1:hh\\:mm\\:ss}", type, DateTime.Now - tsmStart));
        }

        public Boolean CheckSchedule() {
            return scheduler.CheckSchedule(schedule);
        }

        public void StartOperation() {
            try {
                // Set before the switch and cleared in finally, so the flag drops even when a
                // handler throws, for example on a non-zero exit code from ProcessStart.
                ProcessOperationStarted = true;
                switch (type) {
                    case CustomItemType.DatabaseBackup:
                        StartBackupDb();
                        break;
                    case CustomItemType.DatabaseService:
                        StartServiceDb();
                        break;
                    case (CustomItemType.DatabaseStat):
                        StartStatDb();
                        break;
                    // The three log kinds share one handler and differ only in the PathItem folder
                    // and LogNamePattern mask configured for each item.
                    case CustomItemType.LogService:
                    case (CustomItemType.LogModbusService):
                    case (CustomItemType.LogMessageService):
                        StartLogService();
                        break;
                    case CustomItemType.DbSysEvent:
                        StartRemoveDbSysEvent();
                        break;
                    case CustomItemType.ArcService:
                        StartArcService();
                        break;
                    case CustomItemType.DbCntResult:
                        StartDbCntResult();
                        break;
                }
            } finally {
                ProcessOperationStarted = false;
            }
        }

        private void StartBackupDb() {
            // Only the backup job consults UseItem; the other handlers run regardless of it.
            if (!UseItem) return;
            if (!Directory.Exists(PathItem)) Directory.CreateDirectory(PathItem);
            DateTime dtStart = DateTime.Now;

            // One timestamp names every .bak file of this run and the zip, so the archive step can
            // select exactly this run's dumps with the mask "*{dt}.bak".
            string dt = string.Format("{0:yyyyMMdd_HHmmss}", dtStart);
            Log.Write("Start Backup DB ...");
            if (SvcSettings.MSSQLServer) Backup_MSSQL(PathItem, dt);
            else Backup_PGSQL(PathItem, dt);
            Log.Write(string.Format("Backup DB complete, duration = {0:hh\\:mm\\:ss}", DateTime.Now - dtStart));
            // The steps run in order: dump, zip, remove the .bak files, prune old zips. Each later
            // step depends on the earlier one's files, and mStop is checked between them.
            if (mStop) return;

            dtStart = DateTime.Now;
            Log.Write("Start Archive DB ...");
            CreateArchiveBackupDb(PathItem, dt);
            Log.Write(string.Format("Archive DB complete, duration = {0:hh\\:mm\\:ss}", DateTime.Now - dtStart));
            if (mStop) return;

            // This removes every .bak in the folder, not only this run's files, once they have
            // been zipped.
            DeleteFiles(PathItem, "*.bak");
            if (mStop) return;

            DeleteOldestFiles(PathItem, "*.zip", StorageDuration);
        }

        /// <summary>
        /// The auth database is dumped first and the main one second, with the same timestamp, so
        /// both land in the same zip. A failure on the first throws before the second runs.
        /// </summary>
        private static void Backup_MSSQL(string backupDBPath, string dt) {
            Backup_MSSQL_Internal(backupDBPath, dt, SvcSettings.connectionString_auth);
            Backup_MSSQL_Internal(backupDBPath, dt, SvcSettings.connectionString);
        }

        private static void Backup_MSSQL_Internal(string backupDBPath, string dt, string connectionString) {
            SqlConnectionStringBuilder builder = Util.Singleton<DataBaseOperator>.Instance.GetConnBuilder_MSSQL(connectionString);
            string backupFile = Path.Combine(backupDBPath, string.Format("{0}_{1}.bak", builder.InitialCatalog, dt));
            // The catalog name is escaped for the bracketed identifier (] becomes ]]) and the file
            // path and backup name for quoted literals (' becomes ''). NOINIT appends to an
            // existing file rather than overwriting it.
            string sqlBackup = string.Format("BACKUP DATABASE[{0}] TO  DISK = N'{1}' WITH NOFORMAT, NOINIT,  NAME = N'{2}_full_backup', SKIP, NOREWIND, NOUNLOAD,  STATS = 10",
                builder.InitialCatalog.Replace("]", "]]"), backupFile.Replace("'", "''"), builder.InitialCatalog.Replace("'", "''"));
            Util.Singleton<DataBaseOperator>.Instance.CreateCommand_MSSQL(sqlBackup, builder.ConnectionString, 1200);
        }

        private static void Backup_PGSQL(string backupDBPath, string dt) {
            Backup_PGSQL_Internal(backupDBPath, dt, SvcSettings.connectionString_auth);
            Backup_PGSQL_Internal(backupDBPath, dt, SvcSettings.connectionString);
        }

        private static void Backup_PGSQL_Internal(string backupDBPath, string dt, string connectionString) {
            NpgsqlConnectionStringBuilder builder = Util.Singleton<DataBaseOperator>.Instance.GetConnBuilder_PGSQL(connectionString);
            string backupFile = Path.Combine(backupDBPath, string.Format("{0}_{1}.bak", builder.Database, dt));
            string arg = string.Format("--file=\"{0}\" --format=plain --if-exists --clean --create --verbose --dbname=\"postgresql://{1}:{2}@{3}:{4}/{5}\"",
                backupFile, Uri.EscapeDataString(builder.Username ?? string.Empty), Uri.EscapeDataString(builder.Password ?? string.Empty),
                builder.Host, builder.Port, builder.Database);
            // Runs the dump tool and blocks until it exits; a non-zero exit code throws.
            ProcessStart(Util.Singleton<DataBaseOperator>.Instance.pathDump_PGSQL, arg, true, false, true, true);
        }

        private static void CreateArchiveBackupDb(string backupDBPath, string dt) {
            // The 7-Zip arguments are: "a" adds to an archive, -tzip selects the zip format, and
            // -mx=3 sets compression level 3. The archive is named
            // loggerServiceDB_MSSQL_backup_{dt}.zip or loggerServiceDB_PGSQL_backup_{dt}.zip in
            // the same folder.
            String arg = String.Format("a -tzip -mx=3 \"{0}\\loggerServiceDB_{1}_backup_{2}.zip\" \"{0}\\*{2}.bak\"",
                backupDBPath, (SvcSettings.MSSQLServer ? "MSSQL" : "PGSQL"), dt);
            ProcessStart(SvcSettings.Archivator7zPath, arg, true, false, true, true);
        }

        /// <summary>
        /// Starts an external program. With waitExit it blocks until the program exits and turns a
        /// non-zero exit code into an InvalidOperationException that reaches StartOperation's
        /// caller.
        /// </summary>
        private static void ProcessStart(string name, string arg, bool createNoWindow, bool useShellExecute, bool hidden, bool waitExit) {
            ProcessStartInfo startInfo = new ProcessStartInfo {
                Verb = "runas",
                FileName = name,
                Arguments = arg,
                CreateNoWindow = createNoWindow,
                UseShellExecute = useShellExecute,
                WindowStyle = hidden ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal
            };
            Process process = Process.Start(startInfo);
            if (waitExit) {
                process.WaitForExit();
                if (process.ExitCode != 0) throw new InvalidOperationException(string.Format("{0} exited with code {1}", Path.GetFileName(name), process.ExitCode));
            }
        }

        /// <summary>
        /// Stops early on mStop. A File.Delete failure is not caught here, so it ends the backup
        /// job.
        /// </summary>
        private void DeleteFiles(string folder, string fmtFile) {
            string[] ffiles = Directory.GetFiles(folder, fmtFile);
            foreach (string logfile in ffiles) {
                if (mStop) break;
                File.Delete(logfile);
            }
        }

        private void DeleteOldestFiles(string folder, string fmtFile, int storageDuration) {
            // A storageDuration of zero or below does nothing.
            if (storageDuration > 0 && Directory.Exists(folder)) {
                var directory = new DirectoryInfo(folder);
                // Example: with storageDuration 30, a matching file is deleted when its last write
                // time is more than 30 days before now. Failures are written to the console and
                // the loop continues.
                DateTime dtm = DateTime.Now.AddDays(-1 * storageDuration);
                foreach (var file in directory.EnumerateFiles(fmtFile)) {
                    if (mStop) return;
                    if (file.LastWriteTime < dtm) {
                        try {
                            file.Delete();
                        } catch (Exception ex) {
                            Console.WriteLine("Failed to delete " + file.Name + ": " + ex.Message);
                        }
                    }
                }
            }
        }

        private void StartServiceDb() {
            if (SvcSettings.MSSQLServer) Service_MSSQL();
            else Service_PGSQL();
        }

        private void Service_MSSQL() {
            DateTime dtStart = DateTime.Now;
            SqlConnectionStringBuilder builder = Util.Singleton<DataBaseOperator>.Instance.GetConnBuilder_MSSQL(SvcSettings.connectionString);

            // The reindex step runs only when the script file exists. The shrink below runs either
            // way, including after a stop during reindexing.
            if (File.Exists(SvcSettings.reindex_MSSQL_Path)) {
                Log.Write("Start service DB reindex...");
                string strReindex = File.ReadAllText(SvcSettings.reindex_MSSQL_Path);
                // The script is cut at each "GO" because GO is a batch separator rather than a
                // T-SQL statement. Empty pieces and pieces that are only a line break are dropped.
                string[] actionReindex = strReindex.Split(new string[] { "GO" }, StringSplitOptions.RemoveEmptyEntries).Where(x => x != "\r\n").ToArray();

                for (int k = actionReindex.Length, i = 0; i < k; i++) {
                    if (mStop) break;

                    DateTime dtItem = DateTime.Now;
                    Util.Singleton<DataBaseOperator>.Instance.CreateCommand_MSSQL(actionReindex[i], builder.ConnectionString, 1800);
                    Log.Write(string.Format("Service DB recreated index ({0}/{1}) duration = {2:hh\\:mm\\:ss}", i + 1, k, DateTime.Now - dtItem));
                }

                Log.Write(string.Format("Service DB reindex complete, duration = {0:hh\\:mm\\:ss}", DateTime.Now - dtStart));
                // The timer is reset so that the shrink log line reports the shrink time alone.
                dtStart = DateTime.Now;
            }

            Log.Write("Start service DB shrink...");
            string strShrink = string.Format("DBCC SHRINKDATABASE ([{0}]);", builder.InitialCatalog.Replace("]", "]]"));
            Util.Singleton<DataBaseOperator>.Instance.CreateCommand_MSSQL(strShrink, builder.ConnectionString, 7200);
            Log.Write(string.Format("Service DB shrink complete, duration = {0:hh\\:mm\\:ss}", DateTime.Now - dtStart));
        }

        private void Service_PGSQL() {
            DateTime dtStart = DateTime.Now;

            Log.Write("Start service DB vacuum...");
            NpgsqlConnectionStringBuilder builder = Util.Singleton<DataBaseOperator>.Instance.GetConnBuilder_PGSQL(SvcSettings.connectionString);
            // Vacuums and analyzes the whole database rather than single tables.
            Util.Singleton<DataBaseOperator>.Instance.CreateCommand_PGSQL("VACUUM ANALYZE;", builder.ConnectionString, null, false, 7200);
            Log.Write(string.Format("Service DB vacuum complete, duration = {0:hh\\:mm\\:ss}", DateTime.Now - dtStart));
        }

        private void StartStatDb() {
            DateTime dtStart = DateTime.Now;

            Log.Write("Start update statistics data ...");
            // Register ids are processed in slices of 500. Example: 1234 ids give slices of 500,
            // 500 and 234.
            List<string> rgUin = new List<string>();
            Util.Singleton<DataBaseOperator>.Instance.GetRgUinAll(rgUin);
            if (mStop) return;
            Dictionary<string, int?> rgDaysOutOfWork = new Dictionary<string, int?>();
            int j, begin = 0;
            while (begin < rgUin.Count) {
                if (mStop) return;

                string[] tmpLstQuery = rgUin.Skip(begin).Take(500).ToArray();
                begin += tmpLstQuery.Length;
                Util.Singleton<DataBaseOperator>.Instance.GetRgDaysOutOfWorkPart(rgDaysOutOfWork, tmpLstQuery);
                j = 0;
                // Only ids for which the query returned a value are written back. These are sent
                // in chunks of 100, so 230 ids with values become updates of 100, 100 and 30.
                string[] tmpLstUpdate = rgDaysOutOfWork.Where(kv => kv.Value.HasValue).Select(kv => kv.Key).ToArray();

                while (j < tmpLstUpdate.Length) {
                    if (mStop) return;
                    var tmpLstInsert = tmpLstUpdate.Skip(j).Take(100);
                    j += tmpLstInsert.Count();
                    var rgDaysOutOfWorkPairs = rgDaysOutOfWork.Where(kv => tmpLstInsert.Contains(kv.Key)).ToDictionary(x => x.Key, x => x.Value);
                    Util.Singleton<DataBaseOperator>.Instance.UpdateStatData(rgDaysOutOfWorkPairs);
                }
                // The dictionary is cleared so that the next slice's lookups do not carry over
                // earlier ids.
                rgDaysOutOfWork.Clear();
            }

            Log.Write(string.Format("Update statistics data complete, duration = {0:hh\\:mm\\:ss}", DateTime.Now - dtStart));
        }

        private void StartLogService() {
            // A missing folder or a zero retention skips the job. A negative retention passes this
            // check, but DeleteOldestFiles ignores it.
            if (!Directory.Exists(PathItem) || StorageDuration == 0) return;
            DateTime dtStart = DateTime.Now;
            Log.Write(string.Format("Start {0} ...", type));
            DeleteOldestFiles(PathItem, LogNamePattern, StorageDuration);
            Log.Write(string.Format("{0} complete, duration = {1:hh\\:mm\\:ss}", type, DateTime.Now - dtStart));
        }

        private void StartRemoveDbSysEvent() {
            // Zero retention disables the cleanup.
            if (StorageDuration == 0) return;

            DateTime dtStart = DateTime.Now;
            Log.Write("Start remove old sys_event from DB...");
            if (SvcSettings.MSSQLServer) RemoveDbSysEvent_MSSQL();
            else RemoveDbSysEvent_PGSQL();
            Log.Write(string.Format("Remove old sys_event from DB complete, duration = {0:hh\\:mm\\:ss}", DateTime.Now - dtStart));
        }

        private void RemoveDbSysEvent_MSSQL() {
            DateTime dtm = DateTime.Now.AddDays(-1 * StorageDuration);
            SqlConnectionStringBuilder builder = Util.Singleton<DataBaseOperator>.Instance.GetConnBuilder_MSSQL(SvcSettings.connectionString);
            // The cutoff is formatted as an unseparated year-month-day literal, which the server
            // parses the same way whatever its date settings.
            string sqlDelete = string.Format("DELETE FROM [dbo].[rg_sys_event] WHERE dt < '{0:yyyyMMdd}'", dtm);
            Util.Singleton<DataBaseOperator>.Instance.CreateCommand_MSSQL(sqlDelete, builder.ConnectionString, 1200);
        }

        private void RemoveDbSysEvent_PGSQL() {
            DateTime dtm = DateTime.Now.AddDays(-1 * StorageDuration);
            NpgsqlConnectionStringBuilder builder = Util.Singleton<DataBaseOperator>.Instance.GetConnBuilder_PGSQL(SvcSettings.connectionString);
            // The cutoff is written as an ISO year-month-day literal for PostgreSQL.
            string sqlDelete = string.Format("DELETE FROM rg_sys_event WHERE dt < '{0:yyyy-MM-dd}'", dtm);
            Util.Singleton<DataBaseOperator>.Instance.CreateCommand_PGSQL(sqlDelete, builder.ConnectionString, null, false, 1200);
        }

        private void StartArcService() {
            // Returns only when a folder is set but missing. A null PathItem continues, but
            // Directory.Exists(null) is false in DeleteOldestArcFiles, so nothing is deleted.
            if (PathItem != null && !System.IO.Directory.Exists(PathItem)) {
                return;
            }
            // Per-register retention values keyed by register id; they override StorageDuration
            // for matching files.
            Dictionary<string, int> dict = Util.Singleton<DataBaseOperator>.Instance.GetRgServiceData(0);
            DateTime dtStart = DateTime.Now;
            Log.Write("Start remove arc files ...");
            DeleteOldestArcFiles(PathItem, StorageDuration, dict);
            Log.Write(string.Format("Remove arc files complete, duration = {0:hh\\:mm\\:ss}", DateTime.Now - dtStart));
        }

        private void DeleteOldestArcFiles(string folder, int storageDurationDef, Dictionary<string, int> dict) {
            DateTime now = DateTime.Now;
            // Default cutoff, used for files whose register has no entry in dict.
            DateTime dtm = now.AddDays(-1 * storageDurationDef);
            if (Directory.Exists(folder)) {
                var directory = new DirectoryInfo(folder);
                foreach (var file in directory.EnumerateFiles()) {
                    if (mStop) return;
                    // Only .txt files and files without an extension are considered.
                    if (!(file.Extension == ".txt" || string.IsNullOrEmpty(file.Extension))) {
                        continue;
                    }
                    string[] split = file.Name.Split('_');
                    // The name must contain an underscore and have a 16-character first part, for
                    // example "ABCDEFGHIJKLMNOP_x.txt".
                    if (split.Length < 2 || split[0].Length != 16) {
                        continue;
                    }

                    DateTime dtmSpan = dtm;
                    int storageDurationFile = storageDurationDef;

                    // The register id is the first 13 characters of that part, "ABCDEFGHIJKLM" in
                    // the example above.
                    string uinReg = split[0].Substring(0, 13);
                    if (dict != null && dict.ContainsKey(uinReg)) {
                        storageDurationFile = dict[uinReg];
                        // A retention of 0, whether per register or default, keeps the file.
                        if (storageDurationFile == 0) {
                            continue;
                        }
                        dtmSpan = now.AddDays(-1 * storageDurationFile);
                    }
                    else {
                        if (storageDurationFile == 0) {
                            continue;
                        }
                    }

                    if (file.LastWriteTime < dtmSpan) {
                        try {
                            file.Delete();
                        }
                        catch (Exception ex) {
                            Console.WriteLine("Failed to delete " + file.Name + ": " + ex.Message);
                        }
                    }
                }
            }
        }

        private void StartDbCntResult() {
            Log.Write("Check remove old result from DB...");
            DateTime dtm = DateTime.Now;
            // Paired with BreakLongQuery in Close.
            Util.Singleton<DataBaseOperator>.Instance.StartLongQuery();
            TimeSpan tsmHour = new TimeSpan(1, 0, 0);

            // Per-register retention overrides; registers absent from it fall back to
            // StorageDuration.
            Dictionary<string, int> dictServiceData = Util.Singleton<DataBaseOperator>.Instance.GetRgServiceData(1);

            if (mStop) return;
            Dictionary<string, int> dictRgResultCount = Util.Singleton<DataBaseOperator>.Instance.GetRgResultCountData();
            if (dictRgResultCount == null) { //остановка от пользователя
                Log.Write(string.Format("Remove old result from DB stopped, dictRgResultCount is null, duration = {0:hh\\:mm\\:ss}", DateTime.Now - dtm));
                return;
            }

            Log.Write(string.Format("Check Remove old result from DB, duration = {0:hh\\:mm\\:ss}", DateTime.Now - dtm));
            // Maps each result table to the date column used to select old rows.
            Dictionary<string, string> dictTables = new Dictionary<string, string>() {
                {"rg_cnt_value", "dt"}, {"rg_dsc_value", "dt"}, {"rg_alarm", "dt"}, {"rg_sys_event", "dt"}, {"rg_packet_time", "dt_send"}
            };
            // Deleted-row totals per table, passed to RemoveRowsFromTable and later read by
            // VacuumTable to decide which tables need a vacuum.
            Dictionary<string, int> dictTablesDeletedRows = new Dictionary<string, int>() {
                {"rg_cnt_value", 0}, {"rg_dsc_value", 0}, {"rg_alarm", 0}, {"rg_sys_event", 0}, {"rg_packet_time", 0}
            };

            Log.Write("Start remove old result from DB...");
            foreach (KeyValuePair<string, int> kv in dictRgResultCount) {
                // The whole pass is limited to one hour from the start. When the limit is reached
                // it returns before the vacuum step and without the complete log line.
                if (DateTime.Now - dtm > tsmHour) {
                    Log.Write(string.Format("Remove old result from DB stopped on 1 hour, duration = {0:hh\\:mm\\:ss}", DateTime.Now - dtm));
                    return;
                }
                int storageDuration = StorageDuration;
                string uinReg = kv.Key;
                if (dictServiceData.ContainsKey(uinReg)) {
                    storageDuration = dictServiceData[uinReg];
                }
                if (storageDuration == 0) {
                    continue;
                }
                if (mStop) return;

                // A null result means the register has nothing old enough to remove.
                DateTime? dtFirst = Util.Singleton<DataBaseOperator>.Instance.GetRgDateForRemove(uinReg, storageDuration);
                if (!dtFirst.HasValue) {
                    continue;
                }
                if (mStop) return;

                RemoveDbCntResult(dictTables, dictTablesDeletedRows, uinReg, dtFirst.Value);
            }
            Log.Write(string.Format("Remove old result from DB complete, duration = {0:hh\\:mm\\:ss}", DateTime.Now - dtm));

            // The vacuum step runs only on PostgreSQL.
            if (!SvcSettings.MSSQLServer) {
                VacuumTable(dictTablesDeletedRows);
            }
        }

        /// <summary>
        /// Deletes the register's rows older than offDate from each of the five tables in turn,
        /// stopping after the current table when mStop is set.
        /// </summary>
        private void RemoveDbCntResult(Dictionary<string, string> dictTables, Dictionary<string, int> dictTablesDeletedRows, string uin, DateTime offDate) {
            foreach (KeyValuePair<string, string> kv in dictTables) {
                Util.Singleton<DataBaseOperator>.Instance.RemoveRowsFromTable(dictTablesDeletedRows,kv.Key, kv.Value, uin, offDate);
                if (mStop) return;
            }
        }

        private void VacuumTable(Dictionary<string, int> dictTablesDeletedRows) {
            NpgsqlConnectionStringBuilder builder = Util.Singleton<DataBaseOperator>.Instance.GetConnBuilder_PGSQL(SvcSettings.connectionString);

            foreach (KeyValuePair<string, int> kv in dictTablesDeletedRows) {
                // Only tables with more than 250000 rows removed in this pass are vacuumed.
                if (dictTablesDeletedRows[kv.Key] > 250000) {
                    DateTime dt0 = DateTime.Now;
                    Log.Write(string.Format("Start vacuum {0} ...", kv.Key));
                    // The table name comes from the fixed dictionary in StartDbCntResult, so it is
                    // placed into the statement unquoted.
                    String strVacuum = String.Format("VACUUM ANALYZE {0};", kv.Key);
                    Util.Singleton<DataBaseOperator>.Instance.CreateCommand_PGSQL(strVacuum, builder.ConnectionString, null, false, 7200);
                    Log.Write(string.Format("vacuum {0} complete, duration = {1:hh\\:mm\\:ss}", kv.Key, DateTime.Now - dt0));
                }
                if (mStop) return;
            }
        }
    }
}
