using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TALLENEX.CustomControls.Con;
using Xunit;

namespace Tests.P001
{
    // The connection dialog as a user meets it: the port list comes from SerialPort.GetPortNames, which on Mono lists
    // /dev/ttyS* entries, so the pty pair made by socat is linked there; Apply hands back a ComCon on that port.
    // Mono's SerialPort opens a pty only with stubs/ptyshim.c preloaded (the test command sets LD_PRELOAD, see README).
    public class ConSettingsTests
    {
        sealed class PtyPair : IDisposable
        {
            public readonly string Port, Peer;
            readonly Process socat;

            public PtyPair()
            {
                string id = "p001_" + Process.GetCurrentProcess().Id;
                Port = "/dev/ttyS_" + id;
                Peer = Path.Combine(Path.GetTempPath(), id + "_peer");
                socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={Port} pty,raw,echo=0,link={Peer}") { UseShellExecute = false });
                var sw = Stopwatch.StartNew();
                while (!(File.Exists(Port) && File.Exists(Peer)) && sw.ElapsedMilliseconds < 5000)
                    Thread.Sleep(50);
            }

            public void Dispose()
            {
                socat.Kill();
                socat.WaitForExit();
                // Killed, socat leaves its links behind: a stale one would stay in the port list.
                File.Delete(Port);
                File.Delete(Peer);
            }
        }

        static ComConConfig Config(string port) => new ComConConfig
        {
            port = port, baudrate = 19200, dataBits = 7, parity = Parity.Even, stopBits = StopBits.Two, handshake = Handshake.RequestToSend
        };

        static byte[] ReadAll(Connection con, int count)
        {
            var got = new System.Collections.Generic.List<byte>();
            var sw = Stopwatch.StartNew();
            while (got.Count < count && sw.ElapsedMilliseconds < 3000)
            {
                byte[] part = con.Read();
                if (part != null) got.AddRange(part); else Thread.Sleep(20);
            }
            return got.ToArray();
        }

        [Fact]
        public void Dialog_shows_the_defaults_and_gives_back_the_settings_it_was_set_to()
        {
            using (var pty = new PtyPair())
            using (var dialog = new Form_ConSettings(Form_ConSettings.InterfaceMask.Serial | Form_ConSettings.InterfaceMask.Socket))
            {
                ComConConfig fresh = dialog.ComConfig;
                Assert.Equal(new ComConConfig { port = "", baudrate = 9600, dataBits = 8, parity = Parity.None, stopBits = StopBits.One, handshake = Handshake.None }, fresh);

                // The settings are chosen from fixed lists: each enum value must land on its own item.
                dialog.ComConfig = Config(pty.Port);
                Assert.Equal(Config(pty.Port), dialog.ComConfig);
                Assert.Equal(new[] { pty.Port, "19200", "7", "Even", "Two", "RequestToSend" },
                    new[] { "portName", "Baudrate", "DataBits", "Parity", "StopBits", "Handshake" }.Select(n => dialog.Controls.Find("comboBox_" + n, true).Single().Text));
            }
        }

        [Fact]
        public void Apply_gives_a_ComCon_that_talks_over_the_chosen_port()
        {
            Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains("ptyshim"),
                "run the tests with LD_PRELOAD=$(sh stubs/build-ptyshim.sh) (see README)");
            using (var pty = new PtyPair())
            {
                Connection con;
                using (var dialog = new Form_ConSettings(Form_ConSettings.InterfaceMask.Serial))
                {
                    dialog.Show();
                    dialog.ComConfig = Config(pty.Port);
                    dialog.Controls.OfType<Button>().Single().PerformClick();
                    con = dialog.Connection;
                }
                Assert.IsType<ComCon>(con);

                var device = new ComCon(Config(pty.Peer));
                con.Open();
                device.Open();
                try
                {
                    Assert.True(con.IsOpen());
                    Assert.Null(con.Read());
                    byte[] hello = Encoding.ASCII.GetBytes("AT+VER?\r");
                    con.Write(hello, 0, hello.Length);
                    Assert.Equal(hello, ReadAll(device, hello.Length));
                    byte[] reply = { 0x7E, 0x00, 0x02, 0x88, 0x01, 0x76 };
                    device.Write(reply, 0, reply.Length);
                    Assert.Equal(reply, ReadAll(con, reply.Length));
                }
                finally
                {
                    con.Close();
                    device.Close();
                }
                Assert.False(con.IsOpen());
            }
        }

        [Fact]
        public void Apply_without_a_port_gives_no_connection()
        {
            using (var dialog = new Form_ConSettings(Form_ConSettings.InterfaceMask.Serial))
            {
                dialog.Show();
                dialog.Controls.OfType<Button>().Single().PerformClick();
                Assert.Null(dialog.Connection);
            }
        }
    }
}
