// Stand-in for the pipe end of the data service (the service that polls the devices in the list;
// it is not in the tree). 005's PipeInspector connects to its named pipe
// (brilavio.PipeInspector.DataServicePipeName) and sends Rg frames as [UInt16 length][frame]; this
// stand-in accepts any number of such clients, logs every frame it gets, and sends a notice frame
// (RgAdd 0x10, RgUpdt 0x14, RgArc 0x31, the ones 005 reloads its list on) to every client when
// asked on its standard input:
//   add <uid> | updt <uid> <ss_fw> <n> | arc <uid> | quit
//   mono DataService.exe
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using ConversionExtensions;
using Protocol.Frame.Mid;

namespace Stubs
{
    public class DataService : IDisposable
    {
        private readonly string mPipeName;
        private readonly List<NamedPipeServerStream> mClients = new List<NamedPipeServerStream>();
        private volatile bool mStop;

        /// <summary>Frames received from the clients, in order.</summary>
        public readonly BlockingCollection<MidFrame> Received = new BlockingCollection<MidFrame>();

        public DataService(string pipeName)
        {
            mPipeName = pipeName;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            while (!mStop)
            {
                var pipe = new NamedPipeServerStream(mPipeName, PipeDirection.InOut,
                    NamedPipeServerStream.MaxAllowedServerInstances, PipeTransmissionMode.Byte, PipeOptions.None);
                pipe.WaitForConnection();
                if (mStop)
                {
                    pipe.Dispose();
                    return;
                }
                lock (mClients)
                    mClients.Add(pipe);
                Console.WriteLine("client connected");
                new Thread(() => Read(pipe)) { IsBackground = true }.Start();
            }
        }

        private void Read(NamedPipeServerStream pipe)
        {
            try
            {
                byte[] head = new byte[2];
                while (ReadAll(pipe, head))
                {
                    byte[] data = new byte[head[0] | (head[1] << 8)];
                    if (!ReadAll(pipe, data))
                        break;
                    MidFrame frame = data.Length == 0 ? null : MidFrame.Parse(data);
                    // RgDel (005's Удалить / Выключить) is one 005 only sends, so MidFrame.Parse does not read it.
                    if (frame == null && data.Length == 9 && data[0] == RgDelFrame.frameId)
                        frame = RgDelFrame.Create(data.Bin2StrHEX(1, 8));
                    Console.WriteLine("got {0}: {1}", frame == null ? "unknown frame" : frame.GetType().Name, BitConverter.ToString(data));
                    if (frame != null)
                        Received.Add(frame);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            lock (mClients)
                mClients.Remove(pipe);
            pipe.Dispose();
            Console.WriteLine("client gone");
        }

        private static bool ReadAll(Stream stream, byte[] buf)
        {
            for (int off = 0; off < buf.Length; )
            {
                int n = stream.Read(buf, off, buf.Length - off);
                if (n <= 0) return false;
                off += n;
            }
            return true;
        }

        /// <summary>Sends a notice frame to every connected client.</summary>
        public void Send(MidFrame frame)
        {
            byte[] data = frame.ToBytes();
            byte[] buf = new byte[data.Length + 2];
            buf[0] = (byte)data.Length;
            buf[1] = (byte)(data.Length >> 8);
            Array.Copy(data, 0, buf, 2, data.Length);
            lock (mClients)
                foreach (var pipe in mClients)
                {
                    try
                    {
                        pipe.Write(buf, 0, buf.Length);
                        pipe.Flush();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            Console.WriteLine("sent {0}: {1}", frame.GetType().Name, BitConverter.ToString(data));
        }

        public void Dispose()
        {
            mStop = true;
            // A connect of its own ends the wait for the next client.
            try
            {
                using (var c = new NamedPipeClientStream(".", mPipeName, PipeDirection.InOut))
                    c.Connect(1000);
            }
            catch (Exception)
            {
            }
            lock (mClients)
                foreach (var pipe in mClients)
                    pipe.Dispose();
        }

        public static void Main(string[] args)
        {
            using (var service = new DataService(brilavio.PipeInspector.DataServicePipeName))
            {
                Console.WriteLine("data service pipe {0}", brilavio.PipeInspector.DataServicePipeName);
                string line;
                while ((line = Console.ReadLine()) != "quit")
                {
                    if (line == null)
                    {
                        Thread.Sleep(Timeout.Infinite);
                        continue;
                    }
                    string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    MidFrame frame = null;
                    if (w.Length == 2 && w[0] == "add") frame = RgAddFrame.Create(w[1]);
                    else if (w.Length == 2 && w[0] == "arc") frame = RgArcFrame.Create(w[1]);
                    else if (w.Length == 4 && w[0] == "updt") frame = RgUpdtFrame.Create(w[1], byte.Parse(w[2]), byte.Parse(w[3]), 1);
                    if (frame != null) service.Send(frame);
                    else Console.WriteLine("add <uid> | updt <uid> <ss_fw> <n> | arc <uid> | quit");
                }
            }
        }
    }
}
