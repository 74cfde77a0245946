/*
 * Provides the common base for ZigBee controllers. It holds a Connection, a queue of AT requests
 * and the responses collected, and runs the work on a BackgroundWorker off the caller's thread. A
 * caller sets Connection and the queue with SetRequestCollection, then calls Start with
 * WorkerAction.Request. worker_DoWork opens the connection if needed, enters command mode and
 * sends each queued request through the subclass's SendRequest. It then leaves command mode and
 * closes the connection if it opened it, keeping any exception message in LastError. Worker events
 * are forwarded through RaiseEvent, which runs each handler on its target's thread when required.
 * Wrap and GetDeviceTypeByVR are standalone static helpers.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;

using TALLENEX.CustomControls.Con;

using GPGLib_Common_Core;

namespace ZigBeeController
{
    // 此類別抽象化所有控制器型態，主要是封包的封裝格式與傳輸方式不同而已
    public abstract class ZBController
    {
        /// <summary>
        /// Set through the Connection property, which ignores null.
        /// </summary>
        protected Connection _connection;
        protected BackgroundWorker _worker;
        /// <summary>
        /// Chosen by Start and read by worker_DoWork to decide what the run does.
        /// </summary>
        protected WorkerAction _workerAction;
        /// <summary>
        /// 36 characters; Wrap only uses indices 0 to 30.
        /// </summary>
        private static char[] baseAlpha = {
                                              '0', '1', '2', '3', '4', '5', '6', '7', 
                                              '8', '9', 'A', 'B', 'C', 'D', 'E', 'F',
                                              'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 
                                              '0', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 
                                              'W', 'X', 'Y', 'Z'
                                          };
        /// <summary>
        /// Milliseconds passed to SendRequest as the reply wait for each queued request.
        /// </summary>
        public int responseTimeWait = 1000;

        /// <summary>
        /// Milliseconds slept by the Wait action.
        /// </summary>
        public int waitTime;
        /// <summary>
        /// Passed by reference to SendRequest; setting it true ends the reply wait loop.
        /// </summary>
        protected bool stopAction = false;

        protected List<PairAtValue> requestCollection = new List<PairAtValue>();

        protected List<PairAtValue> responseCollection = new List<PairAtValue>();

        /// <summary>
        /// Returns a new array each time, so later runs do not change a copy already taken.
        /// </summary>
        public PairAtValue[] ResponseCollection
        {
            get
            {
                return responseCollection.ToArray();
            }
        }

        /// <summary>
        /// Cleared at the start of every worker run.
        /// </summary>
        protected string lastError = "";

        public string LastError
        {
            get
            {
                return lastError;
            }
        }

        public ZBController()
        {
            _worker = new BackgroundWorker();
            _worker.WorkerReportsProgress = true;
            // Needed for Stop's CancelAsync; cancellation is checked only between queued requests.
            _worker.WorkerSupportsCancellation = true;

            _worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            _worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
        }

        public enum WorkerAction
        {
            None = 0,
            Wait,
            Request,
        };

        public event EventHandler<RunWorkerCompletedEventArgs> RunWorkerCompleted;
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        public abstract event EventHandler<ResponseReceivedEventArgs> ResponseReceived;

        public abstract bool EnterToCommandMode();
        public abstract void LeaveToCommandMode();

        public abstract PairAtValue[] SendRequest(Connection con, string cmd, string param, int waitTime, ref bool stopWaitFlag);

        public void Start(WorkerAction action)
        {
            // A Start while a run is in progress is dropped without error.
            if (!_worker.IsBusy)
            {
                _workerAction = action; //設為非同步動作
                _worker.RunWorkerAsync();//開啟新緒進行動作
            }
        }

        public void Stop()
        {
            if (_worker.WorkerSupportsCancellation)
            {
                // Only sets CancellationPending; a request already being sent runs to completion,
                // and the Wait action does not check it.
                _worker.CancelAsync(); //中斷非同步作用
            }
        }

        //--------------------------------------------------
        //---工作緒事件---
        //--------------------------------------------------
        protected void WaitWorkerAction()
        {
            //此處僅做時間上的等待, 命令於DOWORK事件Invoke本副程式後, 程式間先傳送後等待
            System.Threading.Thread.Sleep(waitTime);
        }

        public void SendRequests()
        {
            string cmd;
            string param;

            // Results from the previous run are discarded even when the queue is empty.
            responseCollection.Clear();

            if (requestCollection.Count == 0)
            {
                return;
            }

            foreach (PairAtValue item in requestCollection)
            {
                if (_worker.CancellationPending)
                {
                    break;
                }

                cmd = item.command;
                param = item.param;

                // An exception here ends the loop and reaches worker_DoWork, which records it;
                // replies gathered so far stay in responseCollection.
                var response = SendRequest(_connection, cmd, param, responseTimeWait, ref stopAction);//送出命令並接收命令
                responseCollection.AddRange(response);
            }
        }

        public void SetRequestCollection(string[] cmds, string[] parms)
        {
            requestCollection.Clear();

            // Mismatched lengths leave the queue empty.
            if (cmds.Length != parms.Length)
            {
                return;
            }

            for (int i = 0; i < cmds.Length; i++)
            {
                // Commands that are not exactly two characters are skipped silently; {"ID", "NI",
                // "XYZ"} queues two requests.
                if (cmds[i].Length == 2)
                {
                    requestCollection.Add(new PairAtValue(cmds[i], parms[i], "", ""));
                }
            }
        }

        public void SetRequestCollection(string[] cmds)
        {
            requestCollection.Clear();

            for (int i = 0; i < cmds.Length; i++)
            {
                if (cmds[i].Length == 2)
                {
                    // Each command is queued with an empty parameter, which SendRequest turns into
                    // zero parameter bytes.
                    requestCollection.Add(new PairAtValue(cmds[i], "", "", ""));
                }
            }
        }

        public static byte GetDeviceTypeByVR(UInt16 firmwareVer)            
        {
            // Keeps bits 9 to 11 but shifts by only 8, so the result is one of 0, 2, …, 14; 0x1A44
            // gives 0x0A00, then 0x0A. Any value matching no profile maps to ND.
            firmwareVer = (UInt16)((firmwareVer & 0x0E00) >> 8);
            if (firmwareVer == (byte)Profile.ZB) return (byte)DeviceType.ZBC;
            if (firmwareVer == (byte)Profile.AP) return (byte)DeviceType.SDS;
            if (firmwareVer == (byte)Profile.AU) return (byte)DeviceType.ZRS;
            if (firmwareVer == (byte)Profile.ZGB) return (byte)DeviceType.PWV;                        
            return (byte)DeviceType.ND;
        }

        public static string Wrap(string strKey)
        {
            UInt64 uiKey = 0;
            string strRet = "";
            // CRC64 of the key's ASCII bytes, then split into eight bytes in BitConverter's host
            // order.
            CRC64.cCRC64.CalcCRC(ref uiKey, Encoding.ASCII.GetBytes(strKey), (UInt32)strKey.Length);
            byte[] byteKey = BitConverter.GetBytes(uiKey);

            //反摺疊處理
            for (byte i = 0; i < 8; i++)
            {
                // Adds each byte's two nibbles, giving 0 to 30: 0xA7 becomes 10 + 7 = 17, which
                // maps to 'H'. The result is always eight characters.
                byteKey[i] = (byte)((byteKey[i] & 0x0F) + ((byteKey[i] & 0xF0) >> 4));
            }

            foreach (byte item in byteKey)
            {
                strRet += baseAlpha[item];
            }

            return strRet;
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            lastError = "";
            if (_workerAction == WorkerAction.None)
            {
                return;
            }
            else if (_workerAction == WorkerAction.Wait)
            {
                WaitWorkerAction();
            }
            else if (_workerAction == WorkerAction.Request)
            {
                // Starts true so the finally block does not close the connection if IsOpen itself
                // throws.
                bool isWasOpened = true;

                try
                {
                    isWasOpened = _connection.IsOpen();
                    if (!isWasOpened)
                    {
                        _connection.Open();
                    }

                    // A false result goes through the catch below and ends up in LastError.
                    if (!EnterToCommandMode())
                    {
                        throw new Exception("Failed to enter the command mode");
                    }

                    SendRequests();
                    // Skipped when SendRequests throws.
                    LeaveToCommandMode();
                }
                catch (Exception ex)
                {
                    // Errors are not rethrown, so RunWorkerCompleted's Error stays null and
                    // callers must read LastError.
                    lastError = ex.Message;
                }
                finally
                {
                    // The connection is closed only when this run opened it.
                    if (!isWasOpened)
                    {
                        _connection.Close();
                    }
                }
            }
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            RaiseEvent<RunWorkerCompletedEventArgs>(RunWorkerCompleted, e);
        }

        private void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            RaiseEvent<ProgressChangedEventArgs>(ProgressChanged, e);
        }

        public Connection Connection
        {
            set 
            {
                // A null value is ignored and the previous connection is kept.
                if (value != null)
                {
                    _connection = value;
                }
            }
            get 
            {
                return _connection;
            }
        }
        
        protected void RaiseEvent<TEventArgs>(EventHandler<TEventArgs> e, TEventArgs a) where TEventArgs : EventArgs
        {
            EventHandler<TEventArgs> handler = e;

            if (handler != null)
            {
                // Each handler is called separately, so an exception in one is swallowed and the
                // remaining handlers still run.
                foreach (EventHandler<TEventArgs> h in handler.GetInvocationList())
                {
                    ISynchronizeInvoke target = h.Target as ISynchronizeInvoke;
                    try
                    {
                        if (target != null && target.InvokeRequired)
                        {
                            // Invoke blocks until the handler has run on the target's thread; the
                            // sender passed is this controller, not the worker.
                            target.Invoke(h, new object[] { this, a });
                        }
                        else
                        {
                            h(this, a);
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
        }
    }
}
