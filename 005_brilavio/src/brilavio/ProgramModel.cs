using brilavio.Connector;
using brilavio.SvcSettings;
using brilavio.Util;
using Protocol.Frame.Mux;

namespace brilavio
{
    /// <summary>
    /// What the program holds for its whole run: the settings next to the exe, the device
    /// protocol with the connector it talks through, and the pipes to the services.
    /// </summary>
    class ProgramModel
    {
        private readonly object mSynchObj = new object();
        private IConnector mConnector;

        public XmlToolModel XmlToolModel { get; }
        /// <summary>
        /// Parses what the connector receives and packs the frames to send.
        /// </summary>
        public MuxProtocol Protocol { get; }
        /// <summary>
        /// Pipe to the data service: Rg frames out, its notices in.
        /// </summary>
        public PipeInspector PipeInspector { get; }
        /// <summary>
        /// Pipe to the ManagerService: start/stop requests for the services.
        /// </summary>
        public PipeInspector PipeServiceInspector { get; }
        /// <summary>
        /// Gap between writes (ms) to set on the connector at each protocol connect; 0 keeps the
        /// connector's own.
        /// </summary>
        public int SendTimeout { get; set; }
        /// <summary>
        /// The device has identified itself in the current protocol session.
        /// </summary>
        public bool Identified { get; set; }

        protected ProgramModel()
        {
            XmlToolModel = new XmlToolModel();
            Protocol = new MuxProtocol();
            PipeInspector = new PipeInspector(PipeInspector.DataServicePipeName);
            PipeServiceInspector = new PipeInspector(PipeInspector.ManagerServicePipeName);
        }

        /// <summary>
        /// The connector of the current protocol session, or null.
        /// </summary>
        public IConnector TakeConnector()
        {
            return mConnector;
        }

        /// <summary>
        /// Makes connector the one the protocol talks through: what it receives goes to the
        /// protocol, which starts with no partly received packet.
        /// </summary>
        public void ResetConnector(IConnector connector)
        {
            lock (mSynchObj)
            {
                if (mConnector != null)
                    mConnector.DataReceived -= Connector_DataReceived;
                mConnector = connector;
                Protocol.Reset();
                if (connector != null)
                    connector.DataReceived += Connector_DataReceived;
            }
        }

        private void Connector_DataReceived(object sender, ReadOnlyEventArgs<byte[]> e)
        {
            Protocol.Flush(e.Parameter);
        }
    }
}
