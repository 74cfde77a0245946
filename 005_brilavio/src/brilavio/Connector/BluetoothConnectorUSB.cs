/*
 * Wraps a Bluetooth serial link opened through the InTheHand Bluetooth stack as an IConnector.
 * Static members discover devices, refresh a device name and connect. Discovery and connect report
 * back by dynamically invoking a caller-supplied delegate with two arguments, a result and null. A
 * successful connect builds an instance around the connected client and hands it to that delegate.
 * It then starts a chain of asynchronous reads, each of which raises DataReceived and queues the
 * next. Writes are synchronous, can be spaced by TimeoutBeforeSend, and share one lock with reads
 * and disconnects.
 */
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using System;
using System.Threading;
using brilavio.Util;
using System.Net.Sockets;
using brilavio.Protocol.Frame.Wt;
using System.IO.Ports;

namespace brilavio.Connector
{
	public class BluetoothConnectorUSB : IConnector
	{
        /// <summary>
        /// Fixed PIN used both for the pair request and for the connecting client.
        /// </summary>
        private static string DEVICE_PIN = "1234";
        
        public event EventHandler<EventArgs> Disconnected;
        public event EventHandler<ReadOnlyEventArgs<byte[]>> DataReceived;
        public event EventHandler<ReadOnlyEventArgs<byte[]>> DataSent;
        public event EventHandler<EventArgs> ProtocolDisconnected;

        /// <summary>
        /// Guards mClient across Connected, ReadAsync, Write and Disconnect.
        /// </summary>
        private readonly object mSynchObj = new object();
        private BluetoothClient mClient;
        /// <summary>
        /// Minimum gap between writes in DateTime ticks of 100 ns each; 0 turns the spacing off.
        /// </summary>
        private long mTicksBeforeWrite = 0;
        /// <summary>
        /// Tick stamp of the previous write, updated only while spacing is on.
        /// </summary>
        private long mLastWriteTicks = 0;
        private readonly byte[] mReadByffer = new byte[1024];

        public BluetoothConnectorUSB()
        {
            // Write spacing is off by default for this connector.
            TimeoutBeforeSend = 0;
        }

        public bool IsBluetooth => true;
        /// <summary>
        /// Milliseconds are converted to ticks at 10,000 ticks per millisecond, so 20 ms becomes
        /// 200,000 ticks.
        /// </summary>
        public int TimeoutBeforeSend { set => mTicksBeforeWrite = value*10000; }

        /// <summary>
        /// Asks the stack again for the name of the device at deviceInfo_.DeviceAddress and stores
        /// it in the same object.
        /// </summary>
        public static void Refrash(BluetoothDeviceInfo_ deviceInfo_)
        {
            BluetoothDeviceInfo deviceInfo = new BluetoothDeviceInfo(BluetoothAddress.Parse(deviceInfo_.DeviceAddress));
            deviceInfo.Refresh();
            // When the stack reports the address text itself as the name, the name is treated as
            // unknown and stored as null.
            deviceInfo_.DeviceName = deviceInfo.DeviceAddress.ToString("C").Equals(deviceInfo.DeviceName) ? null : deviceInfo.DeviceName;
        }

        /// <summary>
        /// Starts an inquiry for up to 255 devices with every filter flag set, passing the delegate
        /// as the user state; results arrive later in component_DiscoverDevicesComplete.
        /// </summary>
        public static void StartDiscovery(Delegate _delegate)
        {
            BluetoothComponent component = new BluetoothComponent(new BluetoothClient());
            component.DiscoverDevicesAsync(byte.MaxValue, true,
                true, true, true, _delegate);
            component.DiscoverDevicesComplete
                += new EventHandler<DiscoverDevicesEventArgs>(
                    component_DiscoverDevicesComplete);
        }

        /// <summary>
        /// Converts each discovered device into a BluetoothDeviceInfo_ and invokes the delegate
        /// from the user state with the array and null. This matches the (result, error) shape used
        /// by the WT12 discovery.
        /// </summary>
        private static void component_DiscoverDevicesComplete(object sender,
            DiscoverDevicesEventArgs e)
        {
            // Without a delegate in the user state there is nobody to report to, so the results
            // are dropped.
            if (e.UserState != null)
            {
                BluetoothDeviceInfo_[] devicesInfo_ = new BluetoothDeviceInfo_[(e.Devices.Length)];
                for(int ii=0; ii<devicesInfo_.Length; ii++)
                {
                    devicesInfo_[ii] = new BluetoothDeviceInfo_();
                    devicesInfo_[ii].DeviceAddress = e.Devices[ii].DeviceAddress.ToString("C");
                    devicesInfo_[ii].DeviceName = devicesInfo_[ii].DeviceAddress.Equals(e.Devices[ii].DeviceName) ? null : e.Devices[ii].DeviceName;
                    devicesInfo_[ii].Authenticated = e.Devices[ii].Authenticated;
                }
                ((Delegate)e.UserState).DynamicInvoke(devicesInfo_, null);
            }
        }

        /// <summary>
        /// Carries the caller's delegate and the new client through BeginConnect to
        /// ConnectCallback.
        /// </summary>
        private struct ConnectAsync
        {
            public Delegate _delegate;
            public BluetoothClient client;
        }


        /// <summary>
        /// Pairs first if the device is not yet marked authenticated, then opens an asynchronous
        /// connection; the delegate later receives either a connected BluetoothConnectorUSB or
        /// null.
        /// </summary>
        public static void Connect(BluetoothDeviceInfo_ device, Delegate _delegate)
        {
            BluetoothAddress ba = BluetoothAddress.Parse(device.DeviceAddress);

            bool bAuthenticated = device.Authenticated;
            if (!bAuthenticated)
            {
                bAuthenticated = BluetoothSecurity.PairRequest(ba, DEVICE_PIN);
                if (!bAuthenticated)
                {
                    // Pairing failed: the delegate gets null for both connector and error, and no
                    // connection is attempted.
                    _delegate.DynamicInvoke(null, null);
                    return;
                }
                // Marking the device authenticated lets a later Connect skip the pair request.
                device.Authenticated = bAuthenticated;
            }

            BluetoothClient client = new BluetoothClient();
            ConnectAsync connectAsync = new ConnectAsync() { _delegate = _delegate, client = client };
            client.SetPin(DEVICE_PIN);
            // The GUID is the standard Serial Port Profile service class UUID.
            client.BeginConnect(ba, Guid.Parse("00001101-0000-1000-8000-00805F9B34FB"),
                       new AsyncCallback(ConnectCallback), connectAsync);
        }

        private static void ConnectCallback(IAsyncResult ar)
        {
            if (ar.IsCompleted)
            {
                ConnectAsync connectAsync = (ConnectAsync)ar.AsyncState;
                BluetoothConnectorUSB conn = null;
                if (connectAsync.client.Connected)
                {
                    conn = new BluetoothConnectorUSB();
                    conn.mClient = connectAsync.client;
                }
                // The delegate runs before ReadAsync starts. Handlers it attaches to DataReceived
                // are therefore in place before any data can be raised. A failed connect passes
                // null.
                connectAsync._delegate.DynamicInvoke(conn, null);
                if (conn != null)
                    conn.ReadAsync();
            }
        }

        /// <summary>
        /// Per-read state holding the client and a fresh buffer; offset is only read and advanced
        /// by WriteCallback.
        /// </summary>
        private struct StateObjectRW
        {
            public BluetoothClient socket;
            public byte[] buffer;
            public int offset;
        }

        public bool Connected
        {
            get
            {
                lock (mSynchObj)
                {
                    return mClient != null && mClient.Connected;
                }
            }
        }

        /// <summary>
        /// Both flags are ignored. The client is closed and disposed and Disconnected is raised,
        /// all inside the lock, so handlers run while mSynchObj is held.
        /// </summary>
        public void Disconnect(bool bPrtMuxDisconnect, bool bPortDisconnect)
        {
            lock (mSynchObj)
            {
                if (mClient != null)
                {
                    mClient.Close();
                    mClient.Dispose();
                    Disconnected?.Invoke(this, new EventArgs());
                }
            }
        }

        public void ProtocolDisconnect()
        {

        }

        /// <summary>
        /// Starts one asynchronous read of up to 256 bytes into a new buffer. ReadCallback calls
        /// this again after each successful read, so one read is outstanding at a time.
        /// </summary>
        private void ReadAsync()
        {
            lock (mSynchObj)
            {
                if (mClient != null && mClient.Connected)
                {
                    NetworkStream stream = mClient.GetStream();
                    if (stream.CanRead)
                    {
                        StateObjectRW soRW = new StateObjectRW
                        {
                            socket = mClient,
                            buffer = new byte[256],
                        };
                        stream.BeginRead(soRW.buffer, 0, soRW.buffer.Length,
                         new AsyncCallback(ReadCallback), soRW);
                        // A synchronous completion is also delivered through the callback, so
                        // nothing more is done here.
                    }
                }
            }
        }

        /// <summary>
        /// Completes a read. Errors and zero-byte reads disconnect; otherwise the received bytes
        /// are raised and the next read is queued.
        /// </summary>
        private void ReadCallback(IAsyncResult ar)
        {
            StateObjectRW soRW = (StateObjectRW)ar.AsyncState;
            // Once the client reports it is not connected, the read chain stops here without
            // raising Disconnected.
            if (!soRW.socket.Connected)
                return;

            // A read of zero bytes means the remote side closed the stream.
            int byteRead = -1;
            try
            {
                NetworkStream stream = soRW.socket.GetStream();
                byteRead = stream.EndRead(ar);
            }
            catch (Exception ex)
            {
                Disconnect(true, true);
                return;
            }

            if (byteRead > 0)
            {
                if (DataReceived != null)
                {
                    // The buffer holds 256 bytes but only byteRead of them are valid, so an
                    // exact-size copy is raised; a 40-byte read yields a 40-byte array.
                    byte[] data = new byte[byteRead];
                    Array.Copy(soRW.buffer, data, byteRead);
                    DataReceived(this, new ReadOnlyEventArgs<byte[]>(data));
                }
            }
            else
            {
                Disconnect(true, true);
                return;
            }

            ReadAsync();
        }

        /// <summary>
        /// Sends synchronously under the lock, first sleeping if the previous write was too recent.
        /// A failed write leads to Disconnect after the lock is released.
        /// </summary>
        public void Write(byte[] data)
        {
            bool bWriteError = false;
            lock (mSynchObj)
            {
                if (mClient != null && mClient.Connected)
                {
                    if (mTicksBeforeWrite != 0)
                    {
                        // Example: with a 20 ms gap (200,000 ticks) and 50,000 ticks since the
                        // last write, the thread sleeps (200,000 - 50,000) / 10,000 = 15 ms while
                        // still holding the lock.
                        long ltTicks = DateTime.Now.Ticks - mLastWriteTicks;
                        if (ltTicks < mTicksBeforeWrite)
                            Thread.Sleep((int)((mTicksBeforeWrite - ltTicks) / 10000));
                    }

                    NetworkStream stream = mClient.GetStream();
                    try
                    {
                        mClient.GetStream().Write(data, 0, data.Length);

                        if (DataSent != null)
                        {
                            byte[] writeData = new byte[data.Length];
                            Array.Copy(data, writeData, writeData.Length);
                            DataSent(this, new ReadOnlyEventArgs<byte[]>(data));
                        }
                    }
                    catch (Exception ex)
                    {
                        bWriteError = true;
                    }

                    // The stamp is taken after the write, even a failed one, so the gap is
                    // measured from the end of the previous send.
                    if (mTicksBeforeWrite != 0)
                        mLastWriteTicks = DateTime.Now.Ticks;
                }
            }

            if (bWriteError)
                Disconnect(true, true);
        }

        private void WriteCallback(IAsyncResult ar)
        {
            StateObjectRW soRW = (StateObjectRW)ar.AsyncState;
            NetworkStream stream = soRW.socket.GetStream();
            int b = stream.EndRead(ar);
            if (DataSent != null)
            {
                byte[] data = new byte[b];
                Array.Copy(soRW.buffer, soRW.offset, data, 0, b);
                DataSent(this, new ReadOnlyEventArgs<byte[]>(data));
            }
            soRW.offset += b;
        }
    }
}
