using System;
using System.IO.Ports;
using System.Linq;
using brilavio.Connector;
using Custom_UC;

namespace brilavio
{
    /// <summary>
    /// The one link to a device: takes a COM port, starts and ends the protocol session on it and
    /// tells every panel which state it is in.
    /// </summary>
    public class Connection
    {
        /// <summary>
        /// Declaration order matters: panels test "state &gt;= Connected".
        /// </summary>
        public enum ConnectingState { Disconnected, Connecting, Connected, ProtocolConnecting, ProtocolConnected }

        /// <summary>
        /// One text per state, indexed by the state's value.
        /// </summary>
        public static readonly string[] StateText =
        {
            "COM-порт не занят",
            "занимаем COM-порт...",
            "устройство не подключено",
            "подключение к устройству...",
            "устройство подключено"
        };

        private const string NoPort = "--";

        private readonly object mSynchObj = new object();
        private IConnector mConnector;
        private string mComPort;
        private string mUid;

        public ConnectingState State { get; private set; } = ConnectingState.Disconnected;

        /// <summary>
        /// Raised from any thread on every state change and on RefreshState; uid is the connected
        /// device's, or null.
        /// </summary>
        public event Action<ConnectingState, string> StateUpdated;
        /// <summary>
        /// The port is open (GetConnector returns it) / the port is closed / a protocol session
        /// is to be started on the open port.
        /// </summary>
        public event Action DevConnected;
        public event Action DevDisconnected;
        public event Action DevProtocolConnecting;

        protected Connection() { }

        public IConnector GetConnector()
        {
            return mConnector;
        }

        public void RefreshComPorts(ColorComboBox comboBox)
        {
            string current = comboBox.Text;
            string[] ports = SerialPort.GetPortNames().Distinct().OrderBy(x => x).ToArray();
            comboBox.Items.Clear();
            if (ports.Length == 0)
            {
                comboBox.Items.Add(NoPort);
                comboBox.SelectedIndex = 0;
                return;
            }
            comboBox.Items.AddRange(ports);
            // The port shown before the refresh stays selected while it still exists.
            int idx = comboBox.Items.IndexOf(current);
            comboBox.SelectedIndex = idx >= 0 ? idx : 0;
        }

        public void RefreshAndSetComPort(ColorComboBox comboBox)
        {
            RefreshComPorts(comboBox);
            if (mComPort != null && comboBox.Items.Contains(mComPort))
                comboBox.SelectedItem = mComPort;
        }

        public void SetComPort(ColorComboBox comboBox)
        {
            if (comboBox.Text != NoPort)
                mComPort = comboBox.Text;
        }

        /// <summary>
        /// Opens the port when none is taken; otherwise releases the taken one (ending a protocol
        /// session first).
        /// </summary>
        public void StartConnect(string portName)
        {
            IConnector connector;
            lock (mSynchObj)
            {
                connector = mConnector;
                if (State == ConnectingState.Disconnected)
                {
                    if (string.IsNullOrEmpty(portName) || portName == NoPort)
                        return;
                    mComPort = portName;
                    SetState(ConnectingState.Connecting, null);
                    new SerialConnector().Connect(portName, null, new Action<IConnector, string>(OnPortConnected));
                    return;
                }
                if (State == ConnectingState.Connecting)
                    return;
            }
            connector.Disconnect(State >= ConnectingState.ProtocolConnecting, true);
        }

        private void OnPortConnected(IConnector connector, string error)
        {
            if (connector == null)
            {
                SetState(ConnectingState.Disconnected, null);
                FormMessageBox.Show(error ?? mComPort, "Ошибка");
                return;
            }
            lock (mSynchObj)
            {
                mConnector = connector;
                connector.Disconnected += Connector_Disconnected;
                connector.ProtocolDisconnected += Connector_ProtocolDisconnected;
            }
            DevConnected?.Invoke();
            SetState(ConnectingState.Connected, null);
        }

        private void Connector_Disconnected(object sender, EventArgs e)
        {
            var connector = (IConnector)sender;
            connector.Disconnected -= Connector_Disconnected;
            connector.ProtocolDisconnected -= Connector_ProtocolDisconnected;
            DevDisconnected?.Invoke();
            lock (mSynchObj)
            {
                if (mConnector == connector)
                    mConnector = null;
            }
            SetState(ConnectingState.Disconnected, null);
        }

        private void Connector_ProtocolDisconnected(object sender, EventArgs e)
        {
            if (State >= ConnectingState.ProtocolConnecting)
                SetState(ConnectingState.Connected, null);
        }

        /// <summary>
        /// Starts the protocol session on the taken port, or ends the one that is running.
        /// </summary>
        public void StartProtocolConnect()
        {
            switch (State)
            {
                case ConnectingState.Connected:
                    SetState(ConnectingState.ProtocolConnecting, null);
                    DevProtocolConnecting?.Invoke();
                    break;
                case ConnectingState.ProtocolConnecting:
                case ConnectingState.ProtocolConnected:
                    mConnector.Disconnect(true, false);
                    break;
            }
        }

        /// <summary>
        /// The device has identified itself; uid is null for a device with no list entry.
        /// </summary>
        public void ItemConnected(string uid)
        {
            SetState(ConnectingState.ProtocolConnected, uid);
        }

        public void RefreshState()
        {
            StateUpdated?.Invoke(State, mUid);
        }

        private void SetState(ConnectingState state, string uid)
        {
            State = state;
            mUid = uid;
            StateUpdated?.Invoke(state, uid);
        }
    }
}
