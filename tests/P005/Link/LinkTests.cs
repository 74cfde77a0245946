/*
 * Runs the program's device link end to end against a DeviceStandIn device on a pty. A Session
 * hooks into the Connection and ProgramModel singletons and answers the handshake in its event
 * handlers. It queues state changes and frames into blocking collections, which the tests drain
 * with timeouts. One test covers the port list, the connect, the handshake and the two steps back
 * down. The other requests the configuration and rebuilds it from PcsData fragments with
 * PcsCollector. The singletons outlive each test, so every Session must unsubscribe and drop the
 * connector when disposed.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using brilavio;
using brilavio.Util;
using ConversionExtensions;
using Custom_UC;
using Protocol.Frame.Mux;
using Stubs;
using Util;
using Xunit;
using State = brilavio.Connection.ConnectingState;

namespace Tests.P005.Link
{
    // The device link as the program joins it: Connection takes the COM port that the device stand-in shows in the
    // port list and opens it through SerialConnector; ProgramModel's protocol talks through that connector.
    // Form_Main's part of the handshake (DevProtocolConnecting, the IdentFrame reply and ItemConnected) is done here
    // as Form_Main does it. Mono's SerialPort opens the pty only with stubs/ptyshim.c preloaded (see README).
    public class DeviceLinkTests
    {
        /// <summary>
        /// Identity the device reports, which is also the first part of the data it serves; the
        /// first test expects ItemConnected to report the uid text derived from it.
        /// </summary>
        static readonly byte[] DeviceIdent = "1200100000140951".StrHEX2Bin();

        /// <summary>
        /// Lives for one test only; because the singletons it wraps outlive it, the handlers added
        /// in the constructor must be removed again in Dispose.
        /// </summary>
        sealed class Session : IDisposable
        {
            public readonly Connection Conn = Singleton<Connection>.Instance;
            public readonly ProgramModel Model = Singleton<ProgramModel>.Instance;
            /// <summary>
            /// State changes are raised on the connection's threads; the blocking collection passes
            /// them to the test thread in the order raised.
            /// </summary>
            public readonly BlockingCollection<Tuple<State, string>> States = new BlockingCollection<Tuple<State, string>>();
            /// <summary>
            /// Every decoded frame except IdentFrame, for tests that read device data after the
            /// handshake.
            /// </summary>
            public readonly BlockingCollection<MuxFrame> Frames = new BlockingCollection<MuxFrame>();

            public Session()
            {
                // Fails at once with a hint when the shim is not preloaded, because the serial
                // port then cannot open the pty and every later wait would only time out.
                Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyshim"),
                    "run the tests with LD_PRELOAD=$(sh stubs/build-ptyshim.sh) (see README)");
                Conn.StateUpdated += OnState;
                Conn.DevProtocolConnecting += OnProtocolConnecting;
                Model.Protocol.FrameDetected += OnFrame;
            }

            void OnState(State state, string uid) => States.Add(Tuple.Create(state, uid));

            void OnProtocolConnecting()
            {
                // Gives the model's protocol the connector Connection opened before anything is
                // written, so the device's replies are decoded by Model.Protocol and reach
                // OnFrame.
                Model.ResetConnector(Conn.GetConnector());
                Model.TakeConnector().Write(Encoding.ASCII.GetBytes("USARTFORAPP"));
            }

            void OnFrame(object sender, ReadOnlyEventArgs<MuxFrame> e)
            {
                // The device's IdentFrame completes the handshake: its MRU becomes the outgoing
                // payload limit, the local IdentFrame with 2048 is sent back, and ItemConnected
                // then raises ProtocolConnected with the uid.
                if (e.Parameter is IdentFrame ident)
                {
                    Model.Identified = true;
                    Model.Protocol.PayloadMaxSize = ident.MRU;
                    Model.TakeConnector().Write(Model.Protocol.ToPacket(IdentFrame.Create(IdentFrame.LocalBtId, 2048)));
                    Conn.ItemConnected(new MCKid(ident.Ident).uidStr);
                }
                else Frames.Add(e.Parameter);
            }

            /// <summary>
            /// Waits at most 5 seconds for the next state, so a stalled link fails the test instead
            /// of hanging it.
            /// </summary>
            public Tuple<State, string> Next()
            {
                Assert.True(States.TryTake(out var s, 5000), "no state change");
                return s;
            }

            /// <summary>
            /// Expected order: StartConnect yields Connecting then Connected, and
            /// StartProtocolConnect yields ProtocolConnecting; the caller takes the final
            /// ProtocolConnected itself to check its uid.
            /// </summary>
            public void Connect(string port)
            {
                Conn.StartConnect(port);
                Assert.Equal(State.Connecting, Next().Item1);
                Assert.Equal(State.Connected, Next().Item1);
                Conn.StartProtocolConnect();
                Assert.Equal(State.ProtocolConnecting, Next().Item1);
            }

            public void Dispose()
            {
                // Releases the port only if the test left it open, then drains states until
                // Disconnected or a 5 second gap, so the next test starts from a closed port.
                if (Conn.State != State.Disconnected)
                {
                    Conn.StartConnect(null);
                    while (States.TryTake(out var s, 5000) && s.Item1 != State.Disconnected) { }
                }
                Conn.StateUpdated -= OnState;
                Conn.DevProtocolConnecting -= OnProtocolConnecting;
                Model.Protocol.FrameDetected -= OnFrame;
                Model.ResetConnector(null);
            }
        }

        /// <summary>
        /// The process id keeps pty names apart between concurrent test processes, e.g.
        /// /dev/ttyS_p005_link_4321 for process 4321.
        /// </summary>
        static string PortName(string name) => "/dev/ttyS_p005_" + name + "_" + System.Diagnostics.Process.GetCurrentProcess().Id;

        [Fact]
        public void Connection_opens_the_devices_port_and_the_handshake_reaches_ProtocolConnected()
        {
            string port = PortName("link");
            // The device's data is its ident followed by 100 zero bytes.
            using (var device = new DeviceStandIn(port, DeviceIdent, DeviceIdent.Concat(new byte[100]).ToArray()))
            using (var s = new Session())
            {
                var combo = new ColorComboBox();
                // The pty must appear in the list the program itself builds, not only exist on
                // disk.
                s.Conn.RefreshComPorts(combo);
                Assert.Contains(port, combo.Items.Cast<string>());

                s.Connect(port);
                var connected = s.Next();
                Assert.Equal(State.ProtocolConnected, connected.Item1);
                Assert.Equal("1200100000140", connected.Item2);
                Assert.True(s.Model.Identified);

                // The second click ends the session and keeps the port; the one after releases it.
                s.Conn.StartProtocolConnect();
                // A second StartProtocolConnect drops back to Connected and keeps the port;
                // StartConnect while connected then releases it, after which GetConnector returns
                // null.
                Assert.Equal(State.Connected, s.Next().Item1);
                s.Conn.StartConnect(port);
                Assert.Equal(State.Disconnected, s.Next().Item1);
                Assert.Null(s.Conn.GetConnector());
            }
        }

        [Fact]
        public void A_config_read_over_PcsData_comes_back_whole()
        {
            // Larger than one fragment, so it comes in several PcsData frames.
            byte[] config = DeviceIdent.Concat(Enumerable.Range(0, 5000).Select(i => (byte)(i * 7))).ToArray();
            // 5000 bytes after the ident exceed one fragment, so the read spans several PcsData
            // frames.
            using (var device = new DeviceStandIn(PortName("cfg"), DeviceIdent, config))
            using (var s = new Session())
            {
                s.Connect(device.PortName);
                Assert.Equal(State.ProtocolConnected, s.Next().Item1);

                s.Model.TakeConnector().Write(s.Model.Protocol.ToPacket(CfgReqFrame.Create()));
                var collector = new PcsCollector();
                PcsCollector.FragmentDataBuffer file = null;
                int fragments = 0;
                PcsDataFrame last = null;
                // Loops until the collector's buffer has Offset equal to its length; every
                // accepted fragment must return that buffer, so a null fails at once.
                while (file == null || file.Offset < file.Buffer.Length)
                {
                    Assert.True(s.Frames.TryTake(out var frame, 5000), "no PcsData");
                    // The device sends its UidFrame after the handshake.
                    if (!(frame is PcsDataFrame)) continue;
                    last = (PcsDataFrame)frame;
                    file = collector.Put(last);
                    Assert.NotNull(file);
                    fragments++;
                }
                // The rebuilt bytes must equal the whole configuration including the ident, and
                // the last fragment's TotalChecksum must equal the CRC32 the collector computed.
                Assert.True(fragments > 1);
                Assert.Equal(0, file.ChIdx);
                Assert.Equal(config, file.Buffer);
                Assert.Equal(last.TotalChecksum, file.Crc32);
            }
        }
    }
}
