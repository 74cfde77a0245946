/*
 * Checks that XmlToolModel saves to config.ini and items.xml beside the executable, and that a new
 * instance reads them back. It also checks that unreadable values leave the defaults in place. The
 * files are the program's real ones, so each test keeps their text first, and Restore either
 * writes it back or deletes a file that did not exist before.
 */
using System.IO;
using System.Net;
using brilavio.Controls.RegSettings;
using brilavio.SvcSettings;
using Xunit;

namespace Tests.P005.Model
{
    public class XmlToolModelTests
    {
        private static readonly string IniPath = Path.Combine(GlobalParam.ExePath, "config.ini");
        private static readonly string XmlPath = Path.Combine(GlobalParam.ExePath, "items.xml");

        [Fact]
        public void Save_ThenLoad_ReadsBackConfigIniAndItemsXml()
        {
            string ini = File.Exists(IniPath) ? File.ReadAllText(IniPath) : null;
            string xml = File.Exists(XmlPath) ? File.ReadAllText(XmlPath) : null;
            try
            {
                var model = new XmlToolModel
                {
                    OdbcConStr = "DSN=postgre_test;UID=u;PWD=p;",
                    SntpServer = "127.0.0.1:1123",
                    CCCCCC = 42,
                    DataPortNumber = 7,
                    logLvl = "2",
                };
                model.Save();
                // CCCCCC 42 appears inside slf_id as 1000200004200010, and DataPortNumber 7
                // becomes port_name "COM7".
                Assert.Contains("slf_id = 1000200004200010", File.ReadAllText(IniPath));
                Assert.Contains("port_name=\"COM7\"", File.ReadAllText(XmlPath));

                // No load call follows, so constructing the model is what reads both files.
                var read = new XmlToolModel();
                Assert.Equal("DSN=postgre_test;UID=u;PWD=p;", read.OdbcConStr);
                Assert.Equal("127.0.0.1:1123", read.SntpServer);
                Assert.Equal("2", read.logLvl);
                Assert.Equal(7, read.DataPortNumber);
                // the server id comes back from slf_id
                Assert.Equal(42, read.CCCCCC);
                Assert.Equal("1000200004200010", read.ServerId);
            }
            finally
            {
                Restore(IniPath, ini);
                Restore(XmlPath, xml);
            }
        }

        [Fact]
        public void Load_WithBadFiles_KeepsDefaults()
        {
            string ini = File.Exists(IniPath) ? File.ReadAllText(IniPath) : null;
            string xml = File.Exists(XmlPath) ? File.ReadAllText(XmlPath) : null;
            try
            {
                // In slf_id, letters take the place of the digits that held 42 above. Together
                // with port COM999, this must leave CCCCCC and DataPortNumber at -1 and
                // DataEndPoint at IPAddress.Any with port 0.
                File.WriteAllText(IniPath, "[manager]\nslf_id = 10002ABCDEF00010\n");
                File.WriteAllText(XmlPath, "<config><item_switch_modem name=\"Gateway\"><supplier link=\"0\"><connector_serial port_name=\"COM999\"/></supplier></item_switch_modem></config>");
                var read = new XmlToolModel();
                Assert.Equal(-1, read.CCCCCC);
                Assert.Equal(-1, read.DataPortNumber);
                Assert.Equal(new IPEndPoint(IPAddress.Any, 0), read.DataEndPoint);
            }
            finally
            {
                Restore(IniPath, ini);
                Restore(XmlPath, xml);
            }
        }

        private static void Restore(string path, string text)
        {
            // null means the file did not exist before the test, so the test's copy is removed
            // rather than left behind.
            if (text == null) File.Delete(path);
            else File.WriteAllText(path, text);
        }
    }
}
