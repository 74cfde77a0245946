/*
 * Checks the static GlobalParam helpers and one related RgConfig check. The helpers turn a device
 * uid and firmware byte into a firmware id and name, and answer feature checks keyed on that id.
 * Other helpers pick the newest firmware file in FwPath and split a group phone list. The theory
 * ties four conversions together, so the name-based lookups must give back the same ss and id that
 * the uid-based ones produced.
 */
using brilavio.Controls.RegSettings;
using Xunit;

namespace Tests.P005.Model
{
    public class GlobalParamTests
    {
        /// <summary>
        /// By the cases, the id is a line base plus ss: 0 for the first row, 1000 for HH 20..39,
        /// 2000 for HH 40 and up, and 4000 for the 4xx family. The name is the line digit, a dot
        /// and ss, so HH 40 with ss 95 gives 2095 and "2.95".
        /// </summary>
        [Theory]
        [InlineData("1250112345612", 44, 44, "0.44")]     // two-digit bootloader
        [InlineData("1250112345630", 63, 1063, "1.63")]   // HH 20..39
        [InlineData("12501123456XX", 63, 1063, "1.63")]   // template id: X stands for HH 20
        [InlineData("1250112345640", 95, 2095, "2.95")]   // HH 40 and up
        [InlineData("4D05112345640", 4, 4004, "4.04")]    // 4xx family
        public void FirmwareId_AndName_FromTheDeviceAndSs(string uid, byte ss, int id, string name)
        {
            Assert.Equal(id, GlobalParam.GetActualFwId(uid, ss));
            Assert.Equal(name, GlobalParam.GetActualFwName(uid, ss));
            // Going back from the name alone must recover both the firmware byte and the full id,
            // with no uid involved.
            Assert.Equal(ss, GlobalParam.GetActual_ss_fw(name));
            Assert.Equal(id, GlobalParam.GetDictFwId(name));
        }

        [Fact]
        public void FeatureRules_FollowTheFirmwareLines()
        {
            // the 1000..1999 line never has the newer features of 2000 and up
            Assert.True(GlobalParam.ModbusSupply(44));
            // 44 and 2000 both report Modbus while 1063 does not, so the check is not a plain
            // lower bound on the id.
            Assert.False(GlobalParam.ModbusSupply(1063));
            Assert.True(GlobalParam.ModbusSupply(2000));
            Assert.False(GlobalParam.D10D11Supply(1999));
            Assert.True(GlobalParam.D10D11Supply(2000));
            Assert.True(GlobalParam.ProxyServersSupply(1063));
            // 1063 has proxy servers and 999 does not, so this feature starts at the 1000 line.
            Assert.False(GlobalParam.ProxyServersSupply(999));
            // the 4Dx thresholds
            Assert.True(GlobalParam.LTEBandSupply(GlobalParam.defaultSS_4Dx04, true));
            Assert.False(GlobalParam.GSM_BandSupply(GlobalParam.defaultMinSS_4Dx));
            // The same ids drive RgConfig's threshold check: 2095 and the 4Dx 10 id pass, the
            // minimum 4xx id does not.
            Assert.True(RgConfig.IsModbusPorogEnable(2095));
            Assert.False(RgConfig.IsModbusPorogEnable(GlobalParam.defaultMinSS_4xx));
            Assert.True(RgConfig.IsModbusPorogEnable(GlobalParam.defaultSS_4Dx10));
        }

        [Fact]
        public void GetLastVersion_TakesTheNewestFirmwareFileOfTheLine()
        {
            string[] files = { "2.90.bin", "2.95.bin", "4.04.bin", "4.10.bin" };
            // Writes one-byte files into the program's own FwPath; the finally block deletes them
            // even when an assertion fails.
            foreach (var f in files) System.IO.File.WriteAllBytes(System.IO.Path.Combine(GlobalParam.FwPath, f), new byte[1]);
            try
            {
                // false picks from the 2.xx files and true from the 4.xx files, and in each line
                // the higher version wins: 2.95 over 2.90, and 4.10 over 4.04.
                Assert.Equal("2.95", GlobalParam.GetLastVersion(false));
                Assert.Equal("4.10", GlobalParam.GetLastVersion(true));
            }
            finally
            {
                foreach (var f in files) System.IO.File.Delete(System.IO.Path.Combine(GlobalParam.FwPath, f));
            }
        }

        [Fact]
        public void CheckGroupPhone_RefusesABadNumber()
        {
            // Item1 is the pass flag and Item3 the split numbers, so a space after the comma is
            // accepted. For the refused list, Item2 names the bad number.
            var ok = GlobalParam.CheckGroupPhone("SMS", "SMS", "+79001234567, +79007654321");
            Assert.True(ok.Item1);
            Assert.Equal(2, ok.Item3.Length);
            var bad = GlobalParam.CheckGroupPhone("SMS", "SMS", "+79001234567,8900");
            Assert.False(bad.Item1);
            Assert.Contains("8900", bad.Item2);
        }
    }
}
