/*
 * Provides a plain serial-port IConnector at 115200 baud 8N1. Connect opens the port on a
 * background task and hooks SerialPort.DataReceived, or a polling task under Mono. It also starts
 * a 3-second timer that tears the connection down once the port is found closed. Incoming bytes
 * are raised as they are read, writes are spaced by TimeoutBeforeSend milliseconds, and port
 * access goes through mSynchObj. Disconnect can first send a fixed protocol frame, then raises
 * ProtocolDisconnected and can close the port through DisconnectPort, which raises Disconnected
 * once.
 */
using System;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using brilavio.Util;
using System.Threading.Tasks;

namespace brilavio.Connector
{
    class SerialConnector: IConnector
    {
        public event EventHandler<EventArgs> Disconnected;
        public event EventHandler<ReadOnlyEventArgs<byte[]>> DataReceived;
        public event EventHandler<ReadOnlyEventArgs<byte[]>> DataSent;
        public event EventHandler<EventArgs> ProtocolDisconnected;

        private volatile bool mConnected = false;
        private SerialPort mSerial;
        private System.Timers.Timer mSerialTimer;
        /// <summary>
        /// Minimum spacing between writes in ticks: 150 ms, or 1,500,000 ticks, by default.
        /// </summary>
        private long mTicksBeforeWrite = 0;
        private long mLastWriteTicks = 0;

        private readonly object mSynchObj = new object();
        public bool Connected { get { return mConnected; } }
        public bool IsBluetooth { get { return false; } }
        public int TimeoutBeforeSend { set => mTicksBeforeWrite = value * 10000; }

        /// <summary>
        /// Set while a Disconnect call is running, so a nested or concurrent call returns at once.
        /// </summary>
        private bool isProcessDisconected=false;
        public SerialConnector() {
            TimeoutBeforeSend = 150;
        }

        /// <summary>
        /// Does nothing when already connected. The delegate receives (this, null) once the port is
        /// open, or (null, message) if opening fails.
        /// </summary>
        public void Connect(string SerialName, BluetoothDeviceInfo_ device, Delegate _delegate)
        {
            if (mConnected)
                return;
            Task.Factory.StartNew(() =>
            {
                string error = null;
                try
                {
                    lock (mSynchObj)
                    {
                        mSerial = new SerialPort(SerialName, 115200, Parity.None, 8, System.IO.Ports.StopBits.One);
                        mSerial.Open();
                        mSerial.WriteTimeout = 3000;
                        mConnected = true;
                        mSerial.DataReceived += mSerial_DataReceived;
                        // Mono's SerialPort never raises DataReceived; there a poll raises it.
                        if (Type.GetType("Mono.Runtime") != null)
                            Task.Factory.StartNew(PollDataReceived, TaskCreationOptions.LongRunning);
                    // Watchdog that checks every 3 s whether the port is still open.
                    mSerialTimer = new System.Timers.Timer();
                    mSerialTimer.Interval = 3000;
                    mSerialTimer.Elapsed += SerialTimerElapsed;
                    mSerialTimer.Start();
                }
            }
                catch (Exception ex)
                {
                    mSerial = null;
                    error = ex.Message;
                }
                _delegate.DynamicInvoke(mConnected?this:null, error);
            });
        }

        private void SerialTimerElapsed(object sender, EventArgs e)
        {
            // Stopping during the check keeps ticks from overlapping, and the timer restarts only
            // while the port stays open.
            mSerialTimer.Stop();
            if (!mSerial.IsOpen)
            {
                DisconnectPort();
            }
            else mSerialTimer.Start();
        }

        private void PollDataReceived()
        {
            try
            {
                while (mConnected)
                {
                    // Checks every 10 ms and calls the handler with null event args; any exception
                    // ends the poll silently.
                    if (mSerial.BytesToRead > 0) mSerial_DataReceived(mSerial, null);
                    else Thread.Sleep(10);
                }
            }
            catch (Exception)
            {
            }
        }

        private void mSerial_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (!mConnected) return;
            try
            {
                int nBytes = 0;
                byte[] data = null;
                // Reads every byte the port reports as pending and raises DataReceived while
                // holding the lock, so writes from other threads wait until the handlers return.
                // Read errors are swallowed.
                lock (mSynchObj)
                {
                    data = new byte[mSerial.BytesToRead];
                    nBytes = mSerial.Read(data, 0, data.Length);
                    // Only the bytes actually returned by the read are delivered.
                    if (nBytes > 0 && nBytes != data.Length)
                        Array.Resize(ref data, nBytes);
                    if(nBytes>0)
                        DataReceived?.Invoke(this, new ReadOnlyEventArgs<byte[]>(data));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Null data throws, while data written on a closed connection is dropped silently.
        /// </summary>
        public void Write(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException();
            if (!mConnected)
                return;

            int nSleep = 0;
            lock (mSynchObj)
            {
                // The wait is computed under the lock but slept outside it, so incoming data is
                // not blocked meanwhile. With the 150 ms default and a write 60 ms ago, the call
                // sleeps (1,500,000 - 600,000) / 10,000 = 90 ms.
                if (mTicksBeforeWrite != 0)
                {
                    long ltTicks = DateTime.Now.Ticks - mLastWriteTicks;
                    if (ltTicks < mTicksBeforeWrite)
                        nSleep = (int)((mTicksBeforeWrite - ltTicks) / 10000);
                }
            }

            if (nSleep != 0)
            {
                Thread.Sleep(nSleep);
            }

            // Write failures, including the 3-second write timeout, are swallowed, and DataSent is
            // then not raised.
            try
            {
                lock (mSynchObj)
                {
                    mSerial.Write(data, 0, data.Length);
                    if (mTicksBeforeWrite != 0)
                        mLastWriteTicks = DateTime.Now.Ticks;
                }
                if (DataSent != null)
                    DataSent(this, new ReadOnlyEventArgs<byte[]>(data));
            }
            catch (Exception)
            {
            }
        }

        public void Disconnect(bool bPrtMuxDisconnect, bool bPortDisconnect)
        {
            lock (mSynchObj)
            {
                if (isProcessDisconected)
                {
                    return;
                }
                isProcessDisconected = true;
            }
            if(bPrtMuxDisconnect) {
                ProtocolDisconnect();
            }
            // Raised even when bPrtMuxDisconnect is false, and before the port is closed.
            ProtocolDisconnected?.Invoke(this, new EventArgs());
            if (bPortDisconnect)
            {
                DisconnectPort();
            }
            lock (mSynchObj)
            {
                isProcessDisconected = false;
            }
        }

        public void ProtocolDisconnect()
        {

            // Goes through Write, so it waits for the write spacing and is silently dropped when
            // the port is not connected.
            Write(new byte[] { 0x7E, 1, 0, 0x1A });
            System.Threading.Thread.Sleep(1);

        }

        /// <summary>
        /// mConnected is checked once without the lock as a shortcut and again inside it, so only
        /// one caller closes the port and raises Disconnected. The event fires after the lock is
        /// released.
        /// </summary>
        private void DisconnectPort()
        {
            if (!mConnected)
                return;
            bool bNotify = false;
            lock (mSynchObj)
            {
                mSerialTimer.Stop();
                mSerialTimer.Dispose();
                if (mConnected)
                {
                    mConnected = false;
                    mSerial.DataReceived -= mSerial_DataReceived;
                    try
                    {
                        if (mSerial.IsOpen)
                        {
                            mSerial.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.Write(ex.Message + " " + ex.StackTrace);
                    }
                    bNotify = true;
                }
            }
            if (bNotify)
                Disconnected?.Invoke(this, new EventArgs());
        }
    }
}
