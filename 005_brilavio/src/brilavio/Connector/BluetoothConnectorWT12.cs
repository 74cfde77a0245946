/*
 * Drives a Bluetooth module over a serial port at 115200 baud 8N1, wrapping ASCII commands and
 * data in WtFrame frames. Commands are built with 255 as the frame's first argument, and incoming
 * frames whose Link is 255 are read as module text; other frames are connection data. Static
 * methods open a short-lived port to run an inquiry or a name request, then close it again.
 * Connect keeps the port open for the whole connection, issues a CALL and waits for a CONNECT
 * reply. After that a background task reads the port, raises DataReceived for data frames and
 * tears down on NO CARRIER. Discovery and connect report to a caller delegate as (result, error
 * message).
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using brilavio.Protocol.Frame.Wt;
using brilavio.Util;
using System.Collections.Generic;

namespace brilavio.Connector
{
    internal class BluetoothConnectorWT12 : IConnector
    {
        public event EventHandler<EventArgs> Disconnected;
        public event EventHandler<ReadOnlyEventArgs<byte[]>> DataReceived;
        public event EventHandler<ReadOnlyEventArgs<byte[]>> DataSent;
        public event EventHandler<EventArgs> ProtocolDisconnected;

        /// <summary>
        /// Set only once CONNECT is received and cleared by Disconnect0; volatile because the read
        /// task, Write and other callers read it from different threads.
        /// </summary>
        private volatile bool mConnected = false;
        private SerialPort mSerial;
        /// <summary>
        /// Frame parser used by the read task for the lifetime of the connection.
        /// </summary>
        private readonly Protocol.WtProtocol mProtocol = new Protocol.WtProtocol();
        /// <summary>
        /// Loop flag for ReceiveTask, reset to false when the loop exits.
        /// </summary>
        private volatile bool mReadTaskStop;
        private Task mReadTask; 
        private readonly object mSynchObj = new object();
        /// <summary>
        /// Count of connection data bytes raised so far, reset on connect; zero marks the next data
        /// frame as the first one.
        /// </summary>
        private int mDataRecv = 0;
        public bool IsBluetooth { get { return true; } }
        /// <summary>
        /// Write spacing is not supported here, so the value is ignored.
        /// </summary>
        public int TimeoutBeforeSend { set { } }

        /// <summary>
        /// Runs an inquiry on a background task. It sends INQUIRY 6, collects replies for at most 8
        /// seconds and closes the port. It then invokes the delegate with (devices or null, error
        /// message or null).
        /// </summary>
        public static void StartDiscovery(string SerialName, Delegate _delegate)
        {
            Task.Factory.StartNew(() =>
            {
                SerialPort serial = new SerialPort(SerialName, 115200, Parity.None, 8, StopBits.One);
                BluetoothDeviceInfo_[] pDeviceInfo = null;
                string strError = null;
                try
                {
                    serial.Open();
                    Protocol.WtProtocol protocol = new Protocol.WtProtocol();

                    Dictionary<string, string> dicDevices_ = new Dictionary<string, string>();
                    byte[] output = new WtFrame(255, 0, Encoding.ASCII.GetBytes("INQUIRY 6")).ToBytes();
                    serial.Write(output, 0, output.Length);
       
                    // Start time in milliseconds (ticks / 10,000). It doubles as the loop flag,
                    // because setting it to 0 ends the while loop.
                    long ltTime = (DateTime.Now.Ticks) / 10000;
                    byte[] input = new byte[128];
                    while (ltTime > 0)
                    {
                        try
                        {
                            // Remaining budget out of 8000 ms; for example, 3000 ms after the
                            // start the next read may block for 5000 ms.
                            int nRemain = 8000 - (int)((DateTime.Now.Ticks) / 10000 - ltTime);
                            if (nRemain <= 0)
                                break;
                            serial.ReadTimeout = nRemain;
                            int nBytes = serial.Read(input, 0, input.Length);
                            WtFrame[] pData = protocol.Analyze(input, nBytes);

                            foreach (WtFrame frame in pData)
                            {
                                string strRecv = Encoding.ASCII.GetString(frame.Data);
                                if (strRecv.StartsWith("INQUIRY "))
                                {
                                    int nIdx = strRecv.LastIndexOf(' ');
                                    if (nIdx > 8)
                                    {
                                        // A device line has a second space after the address. For
                                        // a 17-character address the last space is at index 25, so
                                        // Substring(8, 17) takes the address. Repeated addresses
                                        // are ignored.
                                        string strAddress = strRecv.Substring(8, nIdx - 8);
                                        if (!dicDevices_.Keys.Contains(strAddress))
                                            dicDevices_.Add(strAddress, null);
                                    }
                                    else if (int.Parse(strRecv.Substring(8)) == 0)
                                    {
                                        // A line with no second space is the count line INQUIRY n,
                                        // and a count of 0 ends the inquiry. Because break only
                                        // leaves the foreach, clearing ltTime is what stops the
                                        // while loop; other counts keep reading.
                                        ltTime = 0;
                                        System.Console.WriteLine("--1--");
                                        break;
                                    }
                                }
                                else if (strRecv.StartsWith("NAME ") && !strRecv.StartsWith("NAME ERROR"))
                                {
                                    int nIdx = strRecv.IndexOf('"');
                                    // In NAME <address> "<name>" the first quote follows a space.
                                    // For a 17-character address the quote is at index 23, so
                                    // Substring(5, 17) is the address and the text up to the next
                                    // quote is the name. The indexer also adds an address the
                                    // inquiry had not listed.
                                    dicDevices_[strRecv.Substring(5, nIdx - 6)] = strRecv.Substring(nIdx + 1, strRecv.IndexOf('"', nIdx + 1) - nIdx - 1);
                                }
                            }
                        }
                        catch (TimeoutException)
                        {
                            // A read timeout means the module stayed silent for the rest of the
                            // budget, so collection ends with what was gathered.
                            break;
                        }
                    }
                    // Entries whose name never arrived keep a null DeviceName, and Authenticated
                    // stays false for every entry.
                    pDeviceInfo = new BluetoothDeviceInfo_[dicDevices_.Count];
                    int ind = 0;
                    foreach (KeyValuePair<string, string> pair in dicDevices_)
                    {
                        pDeviceInfo[ind] = new BluetoothDeviceInfo_() ;
                        pDeviceInfo[ind].DeviceAddress = pair.Key;
                        pDeviceInfo[ind++].DeviceName = pair.Value;
                    }
                }
                catch (Exception ex)
                {
                    // After a failure pDeviceInfo may still be null, and the exception message
                    // goes to the delegate as the error.
                    strError = ex.Message;
                }
                finally
                {
                    serial.Close();
                }
                Console.WriteLine("--2--");
                _delegate.DynamicInvoke(pDeviceInfo, strError);
            });
        }

        /// <summary>
        /// Opens the port briefly, asks the module for the name of deviceInfo's address with a
        /// 4-second wait and stores the quoted name. Any failure, including no answer, leaves
        /// DeviceName unchanged.
        /// </summary>
        public static void Refrash(string SerialName, BluetoothDeviceInfo_ deviceInfo)
        {
            SerialPort serial = new SerialPort(SerialName, 115200, Parity.None, 8, StopBits.One);
            try
            {
                serial.Open();
                string result = SendCommand(serial, "NAME " + deviceInfo.DeviceAddress, 4000);
                if (result.StartsWith("NAME ") && !result.StartsWith("NAME ERROR"))
                {
                    int nIdx = result.IndexOf('"');
                    deviceInfo.DeviceName = result.Substring(nIdx + 1, result.IndexOf('"', nIdx + 1) - nIdx - 1);
                }
            }
            catch
            { }
            finally
            {
                serial.Close();
            }
        }

        public bool Connected { get { return mConnected; } }

        /// <summary>
        /// Does nothing while already connected. On a background task the port is opened and kept
        /// open; the delegate then receives (this, null) on success or (null, message) on failure.
        /// The read task starts only after the delegate returns.
        /// </summary>
        public void Connect(string SerialName, BluetoothDeviceInfo_ device, Delegate _delegate)
        {
            if (mConnected)
                return;
            Task.Factory.StartNew(() =>
            {
                mSerial = new SerialPort(SerialName, 115200, Parity.None, 8, StopBits.One);
                string error = null;
                try
                {
                    mSerial.Open();
                    // The first reply to CALL must arrive within 1 s, but its content is not
                    // checked. The second read waits up to 16 s for the outcome, which must start
                    // with CONNECT or becomes the exception message.
                    string status = SendCommand(mSerial, "CALL " + device.DeviceAddress + " 1101 RFCOMM", 1000);
                    status = SendCommand(mSerial, null, 16000);
                    if (status.StartsWith("CONNECT"))
                        mConnected = true;
                    else
                        throw new Exception(status);
                }
                catch (Exception ex)
                {
                    mSerial.Close();
                    error = ex.Message;
                }
                _delegate.DynamicInvoke(mConnected ? this : null, error);
                if (mConnected)
                {
                    mReadTask = Task.Factory.StartNew(new Action(() => ReceiveTask()));
                    // Restarting the data counter makes the first-frame check in ReceiveTask apply
                    // to the new connection.
                    mDataRecv = 0;
                }
            });
        }

        /// <summary>
        /// Reads the open port in 1-second slices until mReadTaskStop is set or mSerial is gone. A
        /// read timeout falls into the general handler, which logs it, and the loop continues.
        /// </summary>
        private void ReceiveTask()
        {
            byte[] buf = new byte[1024];
            mSerial.ReadTimeout = 1000;
            while (!mReadTaskStop)
            {
                if(mSerial == null)
                {
                    break;
                }
                try
                {
                    int nBytes = mSerial.Read(buf, 0, buf.Length);
                    if (nBytes > 0)
                    {
                        WtFrame[] pData = mProtocol.Analyze(buf, nBytes);

                        foreach (WtFrame frame in pData)
                        {
                            // Link 255 frames are module messages. NO CARRIER means the link
                            // dropped, so the port is closed, Disconnected is raised and the task
                            // ends.
                            if (frame.Link == 255)
                            {
                                string strFrame = Encoding.ASCII.GetString(frame.Data);
                                if (strFrame.StartsWith("NO CARRIER "))
                                {
                                    Disconnect0();
                                    return;
                                }
                            }
                            else 
                            {
                                // If the very first data frame starts with 0x53, Disconnect is
                                // requested instead of raising the data; once data has been
                                // counted the check no longer applies. Frames are dropped, and not
                                // counted, while nobody handles DataReceived.
                                if (mDataRecv == 0 && frame.Data[0] == 0x53)
                                    Disconnect(true, true);
                                else if (DataReceived != null)
                                {
                                    mDataRecv += frame.Data.Length;
                                    DataReceived(this, new ReadOnlyEventArgs<byte[]>(frame.Data));
                                }
                            }
                        }
                    }
                }
                catch (IOException)
                {
                    // Disconnect0 sets mSerial to null, so the next pass of the loop breaks out.
                    Disconnect0();
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Message + " " + ex.StackTrace);
                }
            }
            mReadTaskStop = false;
        }

        /// <summary>
        /// Both flags are ignored. CLOSE 0 is sent on a background task without waiting for a
        /// reply; the teardown itself happens when ReceiveTask later sees NO CARRIER.
        /// </summary>
        public void Disconnect(bool bPrtMuxDisconnect, bool bPortDisconnect)
        {
            if (!mConnected)
                return;
            Task.Factory.StartNew(new Action(() =>
            {
                string error = null;
                try
                {
                    SendCommand(mSerial, "CLOSE 0", 0);
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
            }));

        }

        public void ProtocolDisconnect()
        {

        }

        /// <summary>
        /// Single teardown point. Clearing mConnected first makes a repeated call a no-op, then the
        /// port is closed and released and Disconnected is raised once.
        /// </summary>
        protected void Disconnect0()
        {
            if (mConnected)
            {
                mConnected = false;
                mSerial.Close();
                mSerial = null;
                Disconnected?.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Sends command, when one is given, as a frame built with 255. With a non-zero wait it
        /// reads until the first complete frame arrives and returns its text; later frames from
        /// that same read are discarded. A zero wait returns null without reading. Running out of
        /// time throws IOException("No answer") unless throw_ is false, in which case null is
        /// returned.
        /// </summary>
        private static string SendCommand(SerialPort port, string command, int wait, bool throw_ = true)
        {
            // A separate parser instance per call, distinct from mProtocol.
            Protocol.WtProtocol protocol = new Protocol.WtProtocol();

            if (command != null)
            {
                byte[] output = new WtFrame(255, 0, Encoding.ASCII.GetBytes(command)).ToBytes();
                port.Write(output, 0, output.Length);
            }


            if (wait != 0)
            {
                long ltTime = (DateTime.Now.Ticks) / 10000;
                byte[] input = new byte[128];
                while (true)
                {
                    try
                    {
                        // Example: with wait 4000 and 1500 ms already elapsed, the next read may
                        // block for 2500 ms.
                        int nRemain = wait - (int)((DateTime.Now.Ticks) / 10000 - ltTime);
                        if (nRemain <= 0)
                            break;
                        port.ReadTimeout = nRemain;

                        int nBytes = port.Read(input, 0, input.Length);
                        WtFrame[] pData = protocol.Analyze(input, nBytes);
                        if (pData.Length > 0)
                            return Encoding.ASCII.GetString(pData[0].Data);
                    }
                    catch (TimeoutException)
                    {
                        break;
                    }
                }

                if (throw_)
                    throw new IOException("No answer");
            }
            return null;
        }
        /// <summary>
        /// Splits data into frames with ToFrames(0, ...) and writes them under the lock, so frames
        /// from concurrent writes do not interleave. DataSent gets the original bytes. Nothing is
        /// sent while disconnected, an IOException closes the connection, and other exceptions
        /// reach the caller.
        /// </summary>
        public void Write(byte[] data)
        {
            if (mConnected)
            {
                try
                {
                    lock (mSynchObj)
                    {
                        WtFrame[] frames = WtFrame.ToFrames(0, data);

                        foreach (WtFrame outputFrame in frames)
                        {
                            byte[] output = outputFrame.ToBytes();
                            mSerial.Write(output, 0, output.Length);
                        }
                    }

                    if (DataSent != null)
                        DataSent(this, new ReadOnlyEventArgs<byte[]>(data));
                }
                catch (System.IO.IOException)
                {
                    Disconnect0();
                }
            }
        }



    }
}
