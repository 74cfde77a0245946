/*
 * Accepts service start, stop and restart requests arriving over the named pipe, and periodically
 * runs maintenance jobs configured in the database. Raise turns each Service frame into a
 * FrameItem on the cache queue, and ProcessMsgLoop takes items off that queue and runs
 * RunOperation on a task, which drives the named Windows service through ServiceController. When a
 * database connection is available, one loop reloads job settings into dictCustomItem about every
 * minute and another starts each job when its schedule says it is due. Start must run before any
 * frame arrives, because it creates the cache, and Stop stops the pipe before the worker thread,
 * then closes and waits for every job.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Threading.Tasks;
using System.Security.Principal;
using NamedPipes;
using Protocol.Frame;
using Protocol.Frame.Mid;
using Util;
using Microsoft.Win32;
using brilavio.Controls.RegSettings;

namespace svcManagerService
{
    public class ManagerServiceController : IObserver
    {
        private string Version = "Версия 05 от 12.10.2026";
        /// <summary>
        /// Starts signalled, so the first wait in ProcessMsgLoop returns at once; Raise and each
        /// finished operation set it to wake the loop.
        /// </summary>
        private readonly AutoResetEvent mNewFrameEvent = new AutoResetEvent(true);
        /// <summary>
        /// Longest time ProcessMsgLoop sleeps between queue checks when nothing signals it.
        /// </summary>
        private readonly TimeSpan mRetryTimeout = TimeSpan.FromSeconds(10);
        private PipeServer mPipe;
        private Cache cache;
        /// <summary>
        /// Maintenance jobs keyed by settings name; RefreshCfg creates each entry once and
        /// afterwards only updates it, and no code here removes one.
        /// </summary>
        private readonly ConcurrentDictionary<string, CustomItem> dictCustomItem;
        private readonly Thread mWorkThread;
        /// <summary>
        /// Stops ProcessMsgLoop; mStop below stops the two timed loops and CheckSchedule.
        /// </summary>
        private volatile bool mStopThread;
        /// <summary>
        /// Cancelled last in SvcAllStop; its token is passed along with the 60-second delays in the
        /// timed loops.
        /// </summary>
        public CancellationTokenSource s_cts;
        private volatile bool mStop;

        /// <summary>
        /// Minimum spacing between configuration reloads; the next field spaces the schedule checks
        /// the same way.
        /// </summary>
        private TimeSpan tsWaitCheckCfg = new TimeSpan(0,1,0);
        private TimeSpan tsWaitSchedule = new TimeSpan(0,1,0);

        /// <summary>
        /// Schedule for the DatabaseStat job when the database supplies no DatabaseStatSchedule
        /// value.
        /// </summary>
        private MCKCfgSchedule DatabaseStatSchedule = new MCKCfgSchedule
        {
            type = 1,//1-Период,
            time = 66,//seconds
            day = 1,
            period = 0,//0-ежедневно
            weekday = 1
        };

        /// <summary>
        /// True when the registry shows a Wine environment; database backup is then never enabled.
        /// </summary>
        private bool WineLinux = false;

        public ManagerServiceController()
        {
            s_cts = new System.Threading.CancellationTokenSource();
            dictCustomItem = new ConcurrentDictionary<string, CustomItem>();
            mWorkThread = new Thread(ProcessMsgLoop)
            {
                Name = "ManagerServiceThread"
            };
            
            WineLinux= CheckWineLinux();

            mPipe = new PipeServer();
            // Registers this controller with the pipe server for the Service protocol id; Raise
            // still checks the frame id itself.
            mPipe.Attach((short)TypeProtocol.Service, this);
        }

        #region - Operation service -

        /// <summary>
        /// Logs the version, starts everything, then blocks for five seconds before returning.
        /// </summary>
        public void Start()
        {
            Log.Write($"ManagerService {Version}");
            Log.Write("Service starting...");
            SvcStart();
            Log.Write("Service started");
            Thread.Sleep(5000);
        }

        /// <summary>
        /// Order matters: the cache must exist before the worker thread dequeues from it and before
        /// the pipe can deliver frames to Raise, which enqueues into it. Without a database
        /// connection, pipe requests are still served but no maintenance job is loaded or run.
        /// </summary>
        private void SvcStart()
        {
            GetCache();
            SvcThreadStart();
            mPipe.Start();

            if (DataBase.DataBaseOperator.Instance.DBConnectionMode)
            {
                Task.Run(() => ProcessCheckCfgLoop());
                Task.Run(() => ProcessCheckScheduleLoop());
            }
            else
            {
                Log.Write("Database not exist!");
            }
        }

        private void SvcThreadStart()
        {
            // Starts only a never-started thread and waits until it is alive, so the worker is
            // running before the pipe opens.
            if (mWorkThread.ThreadState == ThreadState.Unstarted)
            {
                mWorkThread.Start();
                while (!mWorkThread.IsAlive)
                {
                    // ожидаем запуска потока
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Setting the event wakes ProcessMsgLoop at once instead of after up to 10 seconds, so
        /// Join returns promptly; tasks the loop already started are not waited for here.
        /// </summary>
        private void SvcThreadStop()
        {
            mStopThread = true;
            mNewFrameEvent.Set();
            mWorkThread.Join(); // ждем завершения потока
        }

        /// <summary>
        /// Creates a new, empty queue on each start; nothing is loaded into it.
        /// </summary>
        private void GetCache()
        {
            cache = new Cache();

            Log.Write("Create cache complete");

        }

        #endregion


        #region - FileSystemManager operation

        public void Stop()
        {
            Log.Write("Service stoping...");
            SvcAllStop();
            Log.Stop();
        }

        /// <summary>
        /// mStop is set first so the timed loops and CheckSchedule stop starting jobs, then the
        /// pipe stops so no new frames arrive, then the message thread. Every job gets its close
        /// request before any is waited on. The token handed to the loops' delays is cancelled
        /// last.
        /// </summary>
        private void SvcAllStop()
        {
            mStop = true;
            mPipe.Stop();
            SvcThreadStop();

            foreach (var one in dictCustomItem)
            {
                one.Value.Close();
            }

            Log.Write("WaitProcessOperation...");
            foreach (var one in dictCustomItem)
            {
                one.Value.WaitProcessOperation();
            }
            Log.Write("All ProcessOperation stopped.");
            s_cts.Cancel();
        }

        #endregion


        /// <summary>
        /// dtStart begins 20 minutes in the past so the first pass reloads at once; later passes
        /// reload only when more than tsWaitCheckCfg has passed since the last reload. A failed
        /// reload is logged and retried on a later pass, while an exception escaping the delay wait
        /// is logged and ends the loop.
        /// </summary>
        async Task ProcessCheckCfgLoop()
        {
            try
            {
                DateTime dtStart = DateTime.Now.AddMinutes(-20);
                while (!mStop)
                {
                    DateTime dtCurr = DateTime.Now;
                    if ((dtCurr - dtStart) > tsWaitCheckCfg)
                    {
                        try
                        {
                            RefreshCfg();
                        }
                        catch (Exception ex)
                        {
                            Log.Write($"RefreshCfg {ex.Message}");
                        }
                        dtStart = dtCurr;
                    }                    
                    await Task.Delay(60000).WithCancellation(s_cts.Token);
                }
            }
            catch (Exception ex)
            {
                Log.Write($"ProcessCheckCfgLoop {ex.Message}");
            }
        }



        /// <summary>
        /// Copies database settings into the job table. For each settings group present, the
        /// schedule is deserialized, the job is created the first time and its fields are
        /// overwritten on every later reload; an absent group leaves an existing job as it was. A
        /// value that int.Parse rejects throws out of the method, so groups after it are not
        /// applied on that pass.
        /// </summary>
        private void RefreshCfg()
        {
            Dictionary<string, string> data = DataBase.DataBaseOperator.Instance.GetServiceData();
            // With no settings at all, every job keeps its current values.
            if (data == null) return;

            if (data.ContainsKey("DatabaseBackupSchedule"))
            {
                var schedule = Serializer.DeserializeValue<MCKCfgSchedule>(data["DatabaseBackupSchedule"]);
                string path = data.ContainsKey("DatabaseBackupPath") ? data["DatabaseBackupPath"] : null;
                // Enabled only for the exact text "1" and never under Wine; a missing key disables
                // it.
                bool use = (WineLinux) ? false : (data.ContainsKey("DatabaseBackupUseItem") ? data["DatabaseBackupUseItem"]== "1" : false);
                // Retention defaults to 30 when unset; the DbSysEvent, ArcService and DbCntResult
                // groups below default to 0 instead.
                int duration = data.ContainsKey("DatabaseBackupStorageDuration") ? int.Parse(data["DatabaseBackupStorageDuration"]) : 30;

                if (!dictCustomItem.ContainsKey("DatabaseBackup"))
                {
                    dictCustomItem["DatabaseBackup"] = new CustomItem { type = CustomItemType.DatabaseBackup };
                }
                var item = dictCustomItem["DatabaseBackup"];
                item.schedule = schedule;
                item.PathItem = path;
                item.UseItem = use;
                item.StorageDuration = duration;
            }                

            if (data.ContainsKey("DatabaseServiceSchedule"))
            {
                var schedule = Serializer.DeserializeValue<MCKCfgSchedule>(data["DatabaseServiceSchedule"]);
                if (!dictCustomItem.ContainsKey("DatabaseService"))
                {
                    dictCustomItem["DatabaseService"] = new CustomItem { type = CustomItemType.DatabaseService };
                }
                var item = dictCustomItem["DatabaseService"];
                item.schedule = schedule;
                item.UseItem = true;
            }

            // DatabaseStat always exists and falls back to the built-in schedule when the database
            // gives none.
            MCKCfgSchedule scheduleStat = DatabaseStatSchedule;
            if (data.ContainsKey("DatabaseStatSchedule"))
            {
                scheduleStat = Serializer.DeserializeValue<MCKCfgSchedule>(data["DatabaseStatSchedule"]);
            }
            if (!dictCustomItem.ContainsKey("DatabaseStat"))
            {
                // StartAtService makes CheckSchedule run this job on its first check after
                // creation, whatever its schedule says.
                dictCustomItem["DatabaseStat"] = new CustomItem { type = CustomItemType.DatabaseStat, StartAtService = true };
            }
            var itemStat = dictCustomItem["DatabaseStat"];
            itemStat.schedule = scheduleStat;
            itemStat.UseItem = true;

            if (data.ContainsKey("LogServiceSchedule"))
            {
                var schedule = Serializer.DeserializeValue<MCKCfgSchedule>(data["LogServiceSchedule"]);
                int duration = data.ContainsKey("LogServiceStorageDuration") ? int.Parse(data["LogServiceStorageDuration"]) : 30;
                if (!dictCustomItem.ContainsKey("LogService"))
                {
                    dictCustomItem["LogService"] = new CustomItem { type = CustomItemType.LogService };
                }
                var item = dictCustomItem["LogService"];
                item.schedule = schedule;
                item.UseItem = true;
                // The three log cleanup jobs take their folder from SvcSettings and differ in file
                // pattern: out*.txt here, *.txt for the other two.
                item.PathItem = SvcSettings.LogServicePath;
                item.LogNamePattern = "out*.txt";
                item.StorageDuration = duration;
            }

            if (data.ContainsKey("LogModbusServiceSchedule"))
            {
                var schedule = Serializer.DeserializeValue<MCKCfgSchedule>(data["LogModbusServiceSchedule"]);
                int duration = data.ContainsKey("LogModbusServiceStorageDuration") ? int.Parse(data["LogModbusServiceStorageDuration"]) : 30;
                if (!dictCustomItem.ContainsKey("LogModbusService"))
                {
                    dictCustomItem["LogModbusService"] = new CustomItem { type = CustomItemType.LogModbusService };
                }
                var item = dictCustomItem["LogModbusService"];
                item.schedule = schedule;
                item.UseItem = true;
                item.PathItem = SvcSettings.LogModbusServicePath;
                item.LogNamePattern = "*.txt";
                item.StorageDuration = duration;
            }

            if (data.ContainsKey("LogMessageServiceSchedule"))
            {
                var schedule = Serializer.DeserializeValue<MCKCfgSchedule>(data["LogMessageServiceSchedule"]);
                int duration = data.ContainsKey("LogMessageServiceStorageDuration") ? int.Parse(data["LogMessageServiceStorageDuration"]) : 30;
                if (!dictCustomItem.ContainsKey("LogMessageService"))
                {
                    dictCustomItem["LogMessageService"] = new CustomItem { type = CustomItemType.LogMessageService };
                }
                var item = dictCustomItem["LogMessageService"];
                item.schedule = schedule;
                item.UseItem = true;
                item.PathItem = SvcSettings.LogMessageServicePath;
                item.LogNamePattern = "*.txt";
                item.StorageDuration = duration;
            }

            if (data.ContainsKey("DbSysEventSchedule"))
            {
                var schedule = Serializer.DeserializeValue<MCKCfgSchedule>(data["DbSysEventSchedule"]);
                int duration = data.ContainsKey("DbSysEventStorageDuration") ? int.Parse(data["DbSysEventStorageDuration"]) : 0;
                if (!dictCustomItem.ContainsKey("DbSysEvent"))
                {
                    dictCustomItem["DbSysEvent"] = new CustomItem { type = CustomItemType.DbSysEvent };
                }
                var item = dictCustomItem["DbSysEvent"];
                item.schedule = schedule;
                item.UseItem = true;
                item.StorageDuration = duration;
            }
            //archive

            if (data.ContainsKey("ArcServiceSchedule"))
            {
                var schedule = Serializer.DeserializeValue<MCKCfgSchedule>(data["ArcServiceSchedule"]);
                int duration = data.ContainsKey("ArcServiceStorageDuration") ? int.Parse(data["ArcServiceStorageDuration"]) : 0;
                if (!dictCustomItem.ContainsKey("ArcService"))
                {
                    dictCustomItem["ArcService"] = new CustomItem { type = CustomItemType.ArcService };
                }
                var item = dictCustomItem["ArcService"];
                item.schedule = schedule;
                item.UseItem = true;
                item.PathItem = SvcSettings.ArchivePath;
                item.StorageDuration = duration;
            }

            //result
            if (data.ContainsKey("DbCntResultSchedule"))
            {
                var schedule = Serializer.DeserializeValue<MCKCfgSchedule>(data["DbCntResultSchedule"]);
                int duration = data.ContainsKey("DbCntResultStorageDuration") ? int.Parse(data["DbCntResultStorageDuration"]) : 0;
                if (!dictCustomItem.ContainsKey("DbCntResult"))
                {
                    dictCustomItem["DbCntResult"] = new CustomItem { type = CustomItemType.DbCntResult };
                }
                var item = dictCustomItem["DbCntResult"];
                item.schedule = schedule;
                item.UseItem = true;
                item.StorageDuration = duration;
            }
        } // RefreshCfg

        /// <summary>
        /// Checks schedules on a pool thread. Like ProcessCheckCfgLoop it starts 20 minutes back so
        /// the first check runs at once, then waits 60 seconds per pass; an exception from
        /// CheckSchedule or from the waits is logged and ends the loop.
        /// </summary>
        async Task ProcessCheckScheduleLoop()
        {
            try
            {
                DateTime dtStart = DateTime.Now.AddMinutes(-20);                
                while (!mStop)
                {
                    DateTime dtCurr = DateTime.Now;
                    if ((dtCurr - dtStart) > tsWaitSchedule)
                    {
                        await Task.Run(() => CheckSchedule()).WithCancellation(s_cts.Token).ConfigureAwait(false);
                        dtStart = dtCurr;
                    }
                    await Task.Delay(60000).WithCancellation(s_cts.Token);
                }
            }
            catch (Exception ex)
            {
                Log.Write($"ProcessCheckScheduleLoop {ex.Message}");
            }
        }

        /// <summary>
        /// Starts every job whose StartAtService flag is set or whose CheckSchedule reports it due;
        /// the flag is cleared first so the forced start happens once. mStop is checked after each
        /// job, so during shutdown the remaining jobs are not started.
        /// </summary>
        private void CheckSchedule()
        {
            foreach (var one in dictCustomItem)
            {
                if (one.Value.StartAtService || one.Value.CheckSchedule())
                {
                    one.Value.StartAtService = false;
                    one.Value.StartOperation();
                }
                if (mStop) return;
            }
        }

        /// <summary>
        /// Each wake-up, from the event or the 10-second timeout, takes at most one queued request
        /// and starts it on a task; the task sets the event when finished so the next request is
        /// taken without waiting for the timeout. Example: three frames arriving together set the
        /// event three times, but the AutoResetEvent releases one wait, so the first runs now and
        /// the other two follow as earlier tasks finish or timeouts pass. Requests can overlap when
        /// a new frame signals before the running task ends.
        /// </summary>
        private void ProcessMsgLoop()
        {
            while (true)
            {
                FrameItem frameItem;
                mNewFrameEvent.WaitOne(mRetryTimeout, false);
                if (mStopThread) return;
                if (!cache.TaskQueueMsg.TryDequeue(out frameItem))
                {
                    continue;
                }
                Log.Write($"Dequeue msg: {frameItem}");

                // frameItem is declared inside the loop, so each task captures its own request.
                Task.Factory.StartNew(() =>
                {
                    var item = frameItem;

                    RunOperation(item);

                    mNewFrameEvent.Set();
                });
            }
        }

        /// <summary>
        /// Frames with another id are ignored; a Service frame becomes a FrameItem with its name
        /// and operation, is queued, and wakes the message loop.
        /// </summary>
        public void Raise(MidFrame frame)
        {
            TypeProtocol mid = (TypeProtocol)frame.FrameId;
            if (mid != TypeProtocol.Service) return;

            var data = frame as MidFrameService;
            var item = new FrameItem { Name = data.mName, ServiceOperation = (TypeServiceOperation)data.mOperation };
            cache.TaskQueueMsg.Enqueue(item);
            Log.Write($"Enqueue msg: {item}");                     
            mNewFrameEvent.Set();
        }

        public void RunOperation(FrameItem frame)
        {
            // Finds the installed service by exact, case-sensitive name; an unknown name does
            // nothing and logs nothing.
            var svcEntity = ServiceController.GetServices().Where(x => x.ServiceName.Equals(frame.Name)).FirstOrDefault();
            if (svcEntity == null) return;
            try
            {
                switch (frame.ServiceOperation)
                {
                    // Skips a running service; otherwise starts it and waits up to one minute. A
                    // wait that runs out throws, and the catch below logs it with the request.
                    case TypeServiceOperation.Start:
                        {
                            if (svcEntity.Status == ServiceControllerStatus.Running) return;
                            svcEntity?.Start();
                            svcEntity?.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 1, 0));
                            if (svcEntity?.Status != ServiceControllerStatus.Running)
                            {
                                Log.Write($"Ошибка запуска службы {svcEntity?.ServiceName}");
                            }
                            else
                            {
                                Log.Write($"Служба {svcEntity?.ServiceName} успешно запущена.");
                            }
                        }
                        break;

                    // Skips a stopped service; otherwise stops it and waits up to one minute, like
                    // the Start case.
                    case TypeServiceOperation.Stop:
                        {
                            if (svcEntity.Status == ServiceControllerStatus.Stopped) return;
                            svcEntity?.Stop();
                            svcEntity?.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 1, 0));
                            if (svcEntity?.Status != ServiceControllerStatus.Stopped)
                            {
                                Log.Write($"Ошибка остановки службы {svcEntity?.ServiceName}");
                            }
                            else
                            {
                                Log.Write($"Служба {svcEntity?.ServiceName} успешно остановлена.");
                            }
                        }
                        break;

                    // Stops the service only if it is running, then waits for Stopped before
                    // starting it again; a service already stopped goes straight to the start
                    // step.
                    case TypeServiceOperation.Restart:
                        {
                            if (svcEntity.Status == ServiceControllerStatus.Running) svcEntity?.Stop();
                            svcEntity?.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 1, 0));
                            if (svcEntity?.Status != ServiceControllerStatus.Stopped)
                            {
                                Log.Write($"Ошибка остановки службы {svcEntity?.ServiceName}");
                            }
                            else
                            {
                                svcEntity?.Start();
                                svcEntity?.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 1, 0));
                                if (svcEntity?.Status != ServiceControllerStatus.Running)
                                {
                                    Log.Write($"Ошибка запуска службы {svcEntity?.ServiceName}");
                                }
                                else
                                {
                                    Log.Write($"Служба {svcEntity?.ServiceName} успешно перезапущена.");
                                }
                            }
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                Log.Write($"{frame} Ошибка: {ex.Message}");
            }
        }

        /// <summary>
        /// Looks for HKLM\SOFTWARE\Wine in the registry view matching the OS bitness; the key's
        /// presence is taken to mean Wine.
        /// </summary>
        private bool CheckWineLinux()
        {
            var view = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            using (var key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                return key.OpenSubKey(@"SOFTWARE\Wine") != null;
        }
    }
}
