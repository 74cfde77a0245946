using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using Protocol;
using Util;

namespace brilavio
{
    /// <summary>
    /// Client end of a service's named pipe. Keeps connecting in the background, sends each
    /// message as [UInt16 length, little-endian][frame] (the framing of the service's PipeServer),
    /// and hands the Mid frames it receives to the attached observers.
    /// </summary>
    public class PipeInspector : ObservSubject
    {
        /// <summary>
        /// Pipe of the data service, which polls the devices in the list.
        /// </summary>
        public const string DataServicePipeName = "Pipe_{0FAF19B5-B179-400F-8DFE-C60216FFA780}";
        /// <summary>
        /// Pipe of the ManagerService, which starts and stops the services.
        /// </summary>
        public const string ManagerServicePipeName = "Pipe_{B106FB83-4A0D-4011-B3D5-441ED570B507}";

        private const int ConnectTimeout = 1000;

        private readonly string mPipeName;
        private readonly object mSynchObj = new object();
        private readonly MidProtocol mProtocol = new MidProtocol();
        private NamedPipeClientStream mPipe;

        /// <summary>
        /// Raised from the background thread each time the pipe connects or drops.
        /// </summary>
        public event EventHandler ConnectionChangedEvent;

        public bool IsConnected
        {
            get
            {
                var pipe = mPipe;
                return pipe != null && pipe.IsConnected;
            }
        }

        public PipeInspector(string pipeName)
        {
            mPipeName = pipeName;
            mProtocol.FrameDetected += (sender, e) => Notify(e.Parameter);
            new Thread(WorkerProc) { IsBackground = true, Name = pipeName }.Start();
        }

        /// <summary>
        /// Sends one frame; when the pipe is not connected yet, one connect is tried first. A frame
        /// that cannot be sent is dropped.
        /// </summary>
        public void SendMessage(byte[] data)
        {
            if (data == null || data.Length > UInt16.MaxValue) return;
            var pipe = mPipe ?? Connect();
            if (pipe == null) return;
            byte[] buf = new byte[data.Length + 2];
            buf[0] = (byte)(data.Length & 0xff);
            buf[1] = (byte)(data.Length >> 8);
            Array.Copy(data, 0, buf, 2, data.Length);
            try
            {
                lock (mSynchObj)
                {
                    pipe.Write(buf, 0, buf.Length);
                    pipe.Flush();
                }
            }
            catch (Exception)
            {
                Drop(pipe);
            }
        }

        private NamedPipeClientStream Connect()
        {
            lock (mSynchObj)
            {
                if (mPipe != null) return mPipe;
                var pipe = new NamedPipeClientStream(".", mPipeName, PipeDirection.InOut);
                try
                {
                    pipe.Connect(ConnectTimeout);
                }
                catch (Exception)
                {
                    pipe.Dispose();
                    return null;
                }
                mPipe = pipe;
            }
            ConnectionChangedEvent?.Invoke(this, EventArgs.Empty);
            return mPipe;
        }

        private void Drop(NamedPipeClientStream pipe)
        {
            lock (mSynchObj)
            {
                if (mPipe != pipe) return;
                mPipe = null;
                pipe.Dispose();
            }
            ConnectionChangedEvent?.Invoke(this, EventArgs.Empty);
        }

        private void WorkerProc()
        {
            byte[] head = new byte[2];
            while (true)
            {
                var pipe = mPipe ?? Connect();
                if (pipe == null)
                {
                    Thread.Sleep(ConnectTimeout);
                    continue;
                }
                try
                {
                    while (true)
                    {
                        ReadAll(pipe, head);
                        byte[] frame = new byte[head[0] | (head[1] << 8)];
                        ReadAll(pipe, frame);
                        if (frame.Length > 0)
                            mProtocol.Flush(frame);
                    }
                }
                catch (Exception)
                {
                    Drop(pipe);
                }
            }
        }

        private static void ReadAll(Stream stream, byte[] buf)
        {
            for (int off = 0; off < buf.Length; )
            {
                int n = stream.Read(buf, off, buf.Length - off);
                if (n <= 0) throw new EndOfStreamException();
                off += n;
            }
        }
    }
}
