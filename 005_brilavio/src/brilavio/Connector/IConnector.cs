using System;
using brilavio.Util;

namespace brilavio.Connector
{
    /// <summary>
    /// A link to a device (serial port or Bluetooth). Opening the link is up to each connector;
    /// this is what the program uses once it is open.
    /// </summary>
    public interface IConnector
    {
        event EventHandler<EventArgs> Disconnected;
        event EventHandler<ReadOnlyEventArgs<byte[]>> DataReceived;
        event EventHandler<ReadOnlyEventArgs<byte[]>> DataSent;
        event EventHandler<EventArgs> ProtocolDisconnected;

        bool Connected { get; }
        bool IsBluetooth { get; }
        /// <summary>
        /// Least gap between two writes, in milliseconds.
        /// </summary>
        int TimeoutBeforeSend { set; }

        void Write(byte[] data);
        void Disconnect(bool bPrtMuxDisconnect, bool bPortDisconnect);
        void ProtocolDisconnect();
    }
}
