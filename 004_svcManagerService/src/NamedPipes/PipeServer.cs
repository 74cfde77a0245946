/*
 * Serves a named pipe that carries length-prefixed binary messages between this process and local
 * clients. One thread (RunProc) creates pipe instances, blocks until a client connects and queues
 * the connected stream. A second thread (WorkerProc) takes queued streams, starts an asynchronous
 * read on each and, about once a second, writes every message queued by SendMessage to all
 * connected clients. Incoming bytes are split into frames in PipeMessageRead, passed through
 * mMessagesIn to the MidProtocol parser, and each detected frame reaches observers through Notify.
 * SendMessage drops messages until Start has run, and Stop ends both threads and closes the pipes.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using Protocol;
using Protocol.Frame;
using Protocol.Frame.Mid;
using Util;

namespace NamedPipes
{
    public class PipeServer : ObservSubject
    {
        /// <summary>
        /// Fixed pipe name that clients must open; every server instance created by RunProc uses
        /// it.
        /// </summary>
        private const string pipeName = "Pipe_{B106FB83-4A0D-4011-B3D5-441ED570B507}";
        /// <summary>
        /// Runs WorkerProc, which handles client reads, broadcast writes and cleanup; the field
        /// below runs RunProc, the accept loop.
        /// </summary>
        private readonly Thread mWorkThread;
        private readonly Thread mDispatcherThread;

        /// <summary>
        /// Hand-off from the accept thread to the worker thread: connected streams the worker has
        /// not yet taken over.
        /// </summary>
        private ConcurrentQueue<NamedPipeServerStream> mClients;
        /// <summary>
        /// Latest instance created by RunProc, kept so Stop can disconnect and close the one still
        /// waiting for a client.
        /// </summary>
        private NamedPipeServerStream pipeServer;
        /// <summary>
        /// Outgoing payloads from SendMessage, drained once per worker pass by GetMessage.
        /// </summary>
        private ConcurrentQueue<byte[]> mMessagesOut;
        /// <summary>
        /// Complete incoming payloads, filled by read callbacks and emptied by NotifyMessage.
        /// </summary>
        private ConcurrentQueue<byte[]> mMessagesIn;
        private readonly MidProtocol mProtocol;
        /// <summary>
        /// Read by both threads and by the read callbacks; volatile so that the false written by
        /// Stop is seen by their loops.
        /// </summary>
        private volatile bool _active=false;

        public PipeServer()
        {
            mWorkThread = new Thread(WorkerProc);
            mDispatcherThread = new Thread(RunProc);
            mClients = new ConcurrentQueue<NamedPipeServerStream>();
            mMessagesOut = new ConcurrentQueue<byte[]>();            
            mMessagesIn = new ConcurrentQueue<byte[]>();
            mProtocol = new MidProtocol();
            mProtocol.FrameDetected += (sender, e) => Notify(e.Parameter);   // перенаправление объекту-подписчику            
        }

        /// <summary>
        /// Sets _active before starting the threads, because both loops exit at once while it is
        /// false.
        /// </summary>
        public void Start()
        {
            _active = true;
            ThreadStart(mWorkThread);
            ThreadStart(mDispatcherThread);
        }

        /// <summary>
        /// Starts a thread only if it has never run, then spins in 10 ms steps until it is alive,
        /// so a second Start call does not start either thread again.
        /// </summary>
        private void ThreadStart(Thread thread)
        {
            if (thread.ThreadState == ThreadState.Unstarted)
            {
                thread.Start();
                while (!thread.IsAlive)
                {
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Accept loop: each pass creates a new pipe instance, so another client can connect while
        /// earlier ones are being served. Any exception, including one from a failed wait, is
        /// logged and the loop tries again while _active holds.
        /// </summary>
        private void RunProc()
        {
            while (_active)
            {
                try
                {
                    // Pipe ACLs exist on Windows only; elsewhere (Mono) the pipe is created without one.
                    PipeSecurity pSecurity = null;
                    if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    {
                        pSecurity = new PipeSecurity();
                        var sid = new SecurityIdentifier(WellKnownSidType.AuthenticatedUserSid, null);
                        var account = sid.Translate(typeof(NTAccount));
                        pSecurity.SetAccessRule(new PipeAccessRule(account, PipeAccessRights.ReadWrite, AccessControlType.Allow));
                        // Authenticated users may read and write the pipe; the account running
                        // this process gets full control.
                        pSecurity.AddAccessRule(new PipeAccessRule(WindowsIdentity.GetCurrent().User, PipeAccessRights.FullControl, AccessControlType.Allow));
                    }

                    //ждём соединение
                    pipeServer = new NamedPipeServerStream(
                        pipeName,
                        PipeDirection.InOut,
                        10,
                        PipeTransmissionMode.Byte,
                        PipeOptions.Asynchronous,
                        0,
                        0,
                        pSecurity);

                    // Blocks until a client connects; at most 10 instances with this name may
                    // exist at once.
                    pipeServer.WaitForConnection();
                    svcManagerService.Log.Write("add pipe client");
                    // A connection accepted after Stop cleared _active is disconnected rather than
                    // queued.
                    if (_active)
                    {
                        mClients.Enqueue(pipeServer);
                    }
                    else
                    {
                        pipeServer.Disconnect();
                        svcManagerService.Log.Write("disconnect pipe client ");
                    }
                }
                catch (Exception ex)
                {
                    svcManagerService.Log.Write(ex.Message);
                }
            }
        }

        /// <summary>
        /// Worker loop. Each pass takes at most one new client, sends the pending outgoing batch to
        /// every client and removes clients whose write failed or whose pipe is no longer
        /// connected, then sleeps one second. Once _active turns false, every remaining client is
        /// disconnected and closed after the loop.
        /// </summary>
        private void WorkerProc()
        {
            PipeData data = null;

            List<PipeData> clients = new List<PipeData>();
            List<int> disconnectedClients = new List<int>();


            do
            {
                // выборка новых клиентов
                NamedPipeServerStream client;
                // Only one queued client is taken per pass, so with the one-second sleep three
                // clients that connect together are all being read after about two seconds.
                if (mClients.TryDequeue(out client))
                {
                    data = new PipeData { Pipe = client };
                    clients.Add(data);
                    // The first read fills from offset 0; PipeMessageRead starts each following
                    // read itself, so the worker never reads from the pipe.
                    data.Pipe.BeginRead(data.Data, data.rdOff, PipeData.DataSize - data.rdOff, PipeMessageRead, data);
                }

                if (clients.Count > 0)
                {
                    // The batch is drained once and written to every client, so each message is
                    // broadcast; while there are no clients the queue is not drained and messages
                    // stay in it.
                    List<byte[]> messages = this.GetMessage();

                    disconnectedClients.Clear();
                    for (int i = 0; i < clients.Count; i++)
                    {
                        bool disconnectedPipe = false;
                        data = clients[i];
                        // After Stop, clients are neither written nor checked here; the shutdown
                        // loop after the main loop closes them.
                        if (_active)
                        {
                            try
                            {
                                HandleClient(data, messages);
                            }
                            catch (Exception)
                            {
                                // A failed write marks the client for removal; messages after the
                                // failing one in this batch are not sent to it.
                                disconnectedPipe = true;
                            }

                            if (!data.Pipe.IsConnected)
                            {
                                disconnectedPipe = true;
                            }
                        }

                        if (disconnectedPipe)
                        {
                            // Indices are collected in rising order and handled from the end
                            // backwards, so removing a client never shifts the index of one still
                            // to be removed.
                            disconnectedClients.Add(i);
                        }
                    }

                    // удаление отключившихся клиентов
                    for (int j = disconnectedClients.Count - 1; j >= 0; j--)
                    {
                        data = clients[disconnectedClients[j]];
                        if (data.Pipe.IsConnected)
                        {
                            data.Pipe.Disconnect();
                        }
                        data.Pipe.Close();
                        clients.Remove(data);
                        svcManagerService.Log.Write("disconnect pipe client ");
                    }
                }
                // Sets the pace of both sending and client pick-up: a queued message can wait
                // about a second before it is written.
                Thread.Sleep(1000);
            } while (_active);


            for (int i = clients.Count - 1; i >= 0; i--)
            {
                data = clients[i];
                if (data.Pipe.IsConnected)
                {
                    data.Pipe.Disconnect();
                }
                data.Pipe.Close();
                clients.Remove(data);
                svcManagerService.Log.Write("disconnect pipe client ");
            }
        }

        /// <summary>
        /// Clears _active first so the loops stop taking work, closes clients the worker has not
        /// yet taken and the instance RunProc holds, then joins both threads. Calls after the first
        /// do nothing.
        /// </summary>
        public void Stop()
        {
            if (_active)
            {
                _active = false;
                while (mClients.Count > 0)
                {
                    NamedPipeServerStream client;
                    if (mClients.TryDequeue(out client))
                    {
                        if (client.IsConnected) client.Disconnect();
                        client.Close();
                    }
                }

                // pipeServer is the instance RunProc created last, whether it is still waiting or
                // was already handed to the worker.
                if (pipeServer != null)
                {
                    if (pipeServer.IsConnected)
                    {
                        pipeServer.Disconnect();
                    }
                    pipeServer.Close();
                    pipeServer = null;
                }

                // The worker exits after its current sleep and closes its own clients before this
                // join returns.
                mWorkThread.Join();
                mDispatcherThread.Join();
            }
        }

        /// <summary>
        /// Queues a payload for broadcast on the worker's next pass; null payloads and calls while
        /// inactive are ignored.
        /// </summary>
        public void SendMessage(byte[] bytes)
        {
            if (!_active || bytes == null) return;
            mMessagesOut.Enqueue(bytes);
        }

        /// <summary>
        /// Empties mMessagesOut into a list in queue order; TryDequeue can fail when another thread
        /// takes the item first, so IsEmpty is checked again on each turn.
        /// </summary>
        public List<byte[]> GetMessage()
        {
            List<byte[]> data = new List<byte[]>();
            while (!mMessagesOut.IsEmpty)
            {
                byte[] item;
                if (mMessagesOut.TryDequeue(out item))
                {
                    data.Add(item);
                }
            }
            return data;
        }

        /// <summary>
        /// Writes each payload as a two-byte little-endian length followed by its bytes: a 300-byte
        /// payload (0x012C) goes out as 0x2C, 0x01, then the 300 bytes.
        /// </summary>
        private void HandleClient(PipeData client, List<byte[]> messages)
        {
            foreach (var one in messages)
            {
                ushort len = (ushort)one.Length;                
                client.Pipe.WriteByte((byte)(len & 0xff));
                client.Pipe.WriteByte((byte)(len >> 8));
                client.Pipe.Write(one, 0, len);                
            }
        }

        /// <summary>
        /// Read callback for one client. It adds the n received bytes to rdOff, cuts every complete
        /// frame (two-byte little-endian length, then payload) off the front of the buffer into
        /// mMessagesIn, passes them on through NotifyMessage and starts the next read at the new
        /// offset. A read of 0 bytes means the client closed its end; the pipe is disconnected and
        /// the worker removes it on its next pass. Any exception silently ends the read chain for
        /// this client.
        /// </summary>
        private void PipeMessageRead(IAsyncResult result)
        {
            PipeData data = result.AsyncState as PipeData;
            try
            {
                int n = data.Pipe.EndRead(result);
                if (n > 0)
                {
                    data.rdOff += n;
                    while (data.rdOff >= 2)
                    {
                        // Example: a buffer starting 05 00 with rdOff 9 gives len 5; the frame
                        // needs 7 bytes, so its payload is copied out and rdOff becomes 2 for the
                        // next frame.
                        int len = (data.Data[1] << 8) | data.Data[0];
                        // A declared length larger than the buffer can never be met, so everything
                        // buffered is dropped and reading restarts at offset 0.
                        if (len > PipeData.DataSize)
                        {
                            data.rdOff = 0;
                            break;
                        }
                        if (data.rdOff >= (len + 2))
                        {
                            byte[] chunk = new byte[len];
                            Array.Copy(data.Data, 2, chunk, 0, len);
                            mMessagesIn.Enqueue(chunk);
                            data.rdOff -= (len + 2);
                            // Leftover bytes move to the front of a fresh buffer so the next
                            // length prefix is again at index 0; when nothing is left, the old
                            // buffer is reused from offset 0.
                            if (data.rdOff > 0)
                            {
                                byte[] newChunk = new byte[PipeData.DataSize];
                                Array.Copy(data.Data, 2 + len, newChunk, 0, data.rdOff);
                                data.Data = newChunk;
                            }
                        }
                        else break;

                    }
                    // Called on the read callback's thread, so frame parsing and observer
                    // notification run there and not on the worker.
                    NotifyMessage();
                    data.Pipe.BeginRead(data.Data, data.rdOff, PipeData.DataSize - data.rdOff, PipeMessageRead, data);
                }
                else
                {
                    data.Pipe.Disconnect();
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Feeds each queued payload to mProtocol.Flush; a detected frame raises FrameDetected,
        /// which the constructor routes to Notify.
        /// </summary>
        public void NotifyMessage()
        {
            while (!mMessagesIn.IsEmpty)
            {
                byte[] msg;
                if (mMessagesIn.TryDequeue(out msg))
                {
                    mProtocol.Flush(msg);
                }
            }
        }

        /// <summary>
        /// Receive state of one client: its stream, a 2048-byte buffer and rdOff, the number of
        /// buffered bytes not yet taken as a frame.
        /// </summary>
        public class PipeData
        {
            public const int DataSize = 2048;

            public NamedPipeServerStream Pipe { get; set; }
            public byte[] Data { get; set; }
            public int rdOff { get; set; }

            public PipeData()
            {
                Data = new byte[DataSize];
                rdOff = 0;
            }
        }
    }
}
