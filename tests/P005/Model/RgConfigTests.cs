/*
 * Round-trips a logger configuration through RgConfig's binary form and through its name/value
 * access. MakeConfig fills fields across many sections, and FileBytes adds the 8-byte id that the
 * decoding constructor expects in front of the encoded body. The tests compare single fields and
 * whole byte arrays after decoding or copying. A static constructor prepares the program's
 * singleton model first, because GetBytes reads the server id from it.
 */
using System.Linq;
using brilavio.Controls.RegSettings;
using ConversionExtensions;
using Xunit;

namespace Tests.P005.Model
{
    public class RgConfigTests
    {
        // A 1xx logger (AAA 125, BB 01) with bootloader HH 40, firmware 95: id 2095.
        private const string Uid = "1250112345640";
        private const byte Ss = 95;

        /// <summary>
        /// Runs once before the first test of the class. ProgramModel is found by name in
        /// RgConfig's assembly, and its singleton is reached through reflection on
        /// Util.Singleton&lt;&gt;. Setting CCCCCC fixes the value that GetBytes encodes, so the
        /// byte comparisons below do not depend on what config.ini holds.
        /// </summary>
        static RgConfigTests()
        {
            // GetBytes writes the server id of the program's config.ini ([manager] slf_id); give
            // the program's XmlToolModel one whatever config.ini the test run has.
            var pm = typeof(RgConfig).Assembly.GetType("brilavio.ProgramModel");
            var model = typeof(Util.Singleton<>).MakeGenericType(pm).GetProperty("Instance").GetValue(null);
            ((brilavio.SvcSettings.XmlToolModel)pm.GetProperty("XmlToolModel").GetValue(model)).CCCCCC = 42;
        }

        private static RgConfig MakeConfig()
        {
            // AAA and BB are cut from the same uid that FileBytes and GetBytes use, so the config
            // and its file id describe one device.
            var cfg = new RgConfig(RgConfig.GetAAA(Uid), RgConfig.GetBB(Uid), false);
            cfg.comnType = 2;
            cfg.arcType = Settings_ArcType_Clear;
            cfg.arcSchedule.type = 2;
            cfg.arcSchedule.period = 30;
            cfg.accounts = "acc-7";
            cfg.timeTz = 12;
            cfg.simCard[0].phone = "+79001234567";
            cfg.simCard[0].apnName = "internet";
            cfg.dcIp = 0x0A000001;
            cfg.dcPort = 5000;
            cfg.typeServer = 1;
            cfg.dcIp2 = 0x0A000002;
            cfg.dcPort2 = 5001;
            cfg.gsm_band = 3;
            cfg.uartBaudrate = 9600;
            cfg.splitter = 1;
            cfg.valvora_slave = 17;
            cfg.chnlType = 1;
            cfg.chnlServerPort = 7000;
            cfg.chnlIp = 0x0A000003;
            cfg.prx[0].chnlIp = 0x0A000004;
            cfg.dsc[6].enabled = true;
            cfg.dsc[6].bounce = 9;
            // Analog channels are addressed through AngMapIndex, so channel 2 lands in whatever
            // slot the map gives. The read-back assertion uses the same mapping.
            cfg.ang[GlobalParam.AngMapIndex[2]].enabled = true;
            cfg.ang[GlobalParam.AngMapIndex[2]].maxValue = 2.5f;
            cfg.cnt[3].enabled = true;
            return cfg;
        }

        private const byte Settings_ArcType_Clear = brilavio.Settings.ArcType.Очищать;

        private static byte[] FileBytes(RgConfig cfg)
        {
            // a config file: the 8-byte id (uid, firmware, config number) and the encoded config
            string id = Uid + GlobalParam.ss_fw_ToStr(Ss) + "1";
            // 13 uid digits, the two digits from ss_fw_ToStr and the config number "1" make 16 hex
            // digits, which StrHEX2Bin turns into the 8 id bytes.
            return id.StrHEX2Bin().Concat(cfg.GetBytes(Uid, Ss)).ToArray();
        }

        [Fact]
        public void GetBytes_ThenDecode_GivesTheSameConfig()
        {
            var cfg = MakeConfig();
            byte[] file = FileBytes(cfg);

            // Decodes with the same firmware byte 95 that was used for encoding, so both sides
            // agree on which fields are in the layout.
            var read = new RgConfig(file, Ss);

            Assert.Equal(2, read.comnType);
            Assert.Equal(30, read.arcSchedule.period);
            Assert.Equal("acc-7", read.accounts);
            Assert.Equal("+79001234567", read.simCard[0].phone);
            Assert.Equal("internet", read.simCard[0].apnName);
            Assert.Equal(0x0A000002, read.dcIp2);
            Assert.Equal(3, read.gsm_band);
            Assert.Equal(9600, read.uartBaudrate);
            Assert.Equal(17, read.valvora_slave);
            Assert.Equal(7000, read.chnlServerPort);
            Assert.Equal(0x0A000004, read.prx[0].chnlIp);
            Assert.True(read.dsc[6].enabled);
            Assert.Equal(9, read.dsc[6].bounce);
            Assert.Equal(2.5f, read.ang[GlobalParam.AngMapIndex[2]].maxValue);
            Assert.True(read.cnt[3].enabled);
            // what is read back encodes to the same bytes
            Assert.Equal(file, FileBytes(read));
        }

        [Fact]
        public void OlderFirmware_LeavesOutTheNewerFields()
        {
            var cfg = MakeConfig();
            // firmware 1.63 (HH 20..39): no second server, no splitter, no slave address
            const string uid1 = "1250112345630";
            // Encoding for uid1 and firmware 63 leaves out the newer fields. After decoding,
            // valvora_slave and dcIp2 read 0, while chnlServerPort, still part of the older
            // layout, keeps 7000.
            byte[] older = cfg.GetBytes(uid1, 63);

            var read = new RgConfig((uid1 + GlobalParam.ss_fw_ToStr(63) + "1").StrHEX2Bin().Concat(older).ToArray(), 63);
            Assert.Equal(0, read.valvora_slave);
            Assert.Equal(0, read.dcIp2);
            Assert.Equal(7000, read.chnlServerPort);
        }

        [Fact]
        public void NameValueAccess_CarriesEveryParameter()
        {
            // DataBaseOperator stores a config as name/value rows and builds it back by name
            var cfg = MakeConfig();
            // Starts from a fresh config of the same AAA and BB, so every value it ends up with
            // must come through the indexer.
            var copy = new RgConfig(RgConfig.GetAAA(Uid), RgConfig.GetBB(Uid), false);
            string[] names = cfg.GetParamList();
            Assert.Contains("prx[0].chnlIp", names);
            Assert.Contains("dsc[6].bounce", names);
            foreach (string name in names)
                copy[name] = cfg[name];

            Assert.Equal("17", copy["valvora_slave"]);
            // Equal bytes and Equals show that the name list covers everything the encoder writes.
            Assert.Equal(cfg.GetBytes(Uid, Ss), copy.GetBytes(Uid, Ss));
            Assert.True(cfg.Equals(copy));
        }
    }
}
