/*
 * Exercises DataBaseOperator against a live PostgreSQL over ODBC. The constructor writes the test
 * connection string into the program's settings by reflection before taking the operator
 * singleton. Exec and Rows open their own connection per call, so seeding and checking bypass the
 * operator. Tests keyed on a uin first clear its rows with Clean, seed rows by SQL or through the
 * operator, then compare the operator's getters or Rows' text rows with expected values. The
 * archive tests build binary blocks with Block and Rec, run WriteArchive on a temp file, and check
 * the value tables, the log beside the file and a CSV.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Globalization;
using System.IO;
using System.Linq;
using brilavio;
using brilavio.Controls.RegSettings;
using Util;
using Xunit;

namespace Tests.P005.Data
{
    /// <summary>
    /// DataBaseOperator's jobs against the PostgreSQL that .ci/services starts, through the ODBC
    /// DSN it sets up. Each test makes its own rows under its own uin first, so it runs again.
    /// </summary>
    public class DataBaseOperatorTests
    {
        const string ConStr = "DSN=PostgreSQL_brilavio;UID=loggerservice;PWD=loggerservice;";
        /// <summary>
        /// Clean deletes a uin's rows from all ten tables. Counts reads only the first seven, in
        /// this order, so its string lists the alarm, sys_event, cnt, stat, dsc, packet_time and
        /// passport counts.
        /// </summary>
        static readonly string[] UinTables = { "rg_alarm", "rg_sys_event", "rg_cnt_value", "rg_stat_value", "rg_dsc_value", "rg_packet_time",
            "rg_passport", "rg_config_base", "rg_connector", "rg_service_base" };

        readonly DataBaseOperator db;

        /// <summary>
        /// xUnit builds a new instance per test, so the connection string is set again before each
        /// test takes the shared singleton.
        /// </summary>
        public DataBaseOperatorTests()
        {
            // the program reads the connection string from config.ini into ProgramModel.XmlToolModel
            var pmType = typeof(DataBaseOperator).Assembly.GetType("brilavio.ProgramModel");
            var pm = typeof(Singleton<>).MakeGenericType(pmType).GetProperty("Instance").GetValue(null);
            var xml = pmType.GetProperty("XmlToolModel").GetValue(pm);
            // OdbcConStr is looked up as a public instance field; a wrong name would give a null
            // FieldInfo here.
            xml.GetType().GetField("OdbcConStr").SetValue(xml, ConStr);
            db = Singleton<DataBaseOperator>.Instance;
        }

        /// <summary>
        /// Exec reuses Rows and drops the result; a statement with no result set simply reads no
        /// rows.
        /// </summary>
        static void Exec(string sql, params object[] values) => Rows(sql, values);

        static List<string> Rows(string sql, params object[] values)
        {
            var rows = new List<string>();
            using (var c = new OdbcConnection(ConStr))
            {
                c.Open();
                var cmd = new OdbcCommand(sql, c);
                // ODBC binds '?' markers by position, so parameter names are empty and values must
                // follow the markers' order, e.g. uin, uin for a two-row INSERT.
                foreach (var v in values) cmd.Parameters.AddWithValue("", v);
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                        rows.Add(string.Join("|", Enumerable.Range(0, r.FieldCount).Select(i => r.IsDBNull(i) ? "null" :
                            r.GetValue(i) is DateTime dt ? dt.ToString("yyyy-MM-dd HH:mm:ss") : Convert.ToString(r.GetValue(i), CultureInfo.InvariantCulture))));
            }
            return rows;
        }

        static void Clean(string uin)
        {
            foreach (var t in UinTables) Exec($"DELETE FROM {t} WHERE uin = ?", uin);
        }

        static Registrator.RgPassport Passport(string uin, string name)
        {
            var pas = default(Registrator.RgPassport);
            pas.Default();
            pas.uid = uin;
            pas.name = name;
            pas.group = "Группа 1";
            pas.depiction = "котельная";
            pas.active = 1;
            pas.constructive = 2;
            pas.dt_last_rep = new Date(2026, 1, 15);
            pas.gps_e = 30123456;
            pas.gps_n = 59123456;
            pas.ArcServiceStorageDuration = 30;
            // Passed as -1. The GetRg test then inserts its own rg_service_base row for param_id 1
            // with 1000 and reads 1000 back into this field.
            pas.DbCntResultStorageDuration = -1;
            return pas;
        }

        [Fact]
        public void GetRg_ReadsDeviceListWithJoinedColumns()
        {
            // Each test has its own uin, so tests sharing the database don't see each other's
            // rows.
            const string uin = "1200200000A01";
            Clean(uin);
            Assert.Equal("", db.SynchRgPas(Passport(uin, "Узел учёта")));
            // Two configs, n 1 with up 1 and n 2 with up 2; dtCfgCreated and dtCfgSended below
            // come from n 2's dt and dt_up.
            Exec("INSERT INTO rg_config_base (uin, ss, n, dt, up, dt_up) VALUES (?, 51, 1, '2026-02-01 08:00:00', 1, '2026-02-02 09:00:00')", uin);
            Exec("INSERT INTO rg_config_base (uin, ss, n, dt, up, dt_up) VALUES (?, 52, 2, '2026-03-01 08:00:00', 2, '2026-03-01 09:00:00')", uin);
            // Dictionary rows hang on the config's id, picked here by n = 1, so LastPeriod 60
            // comes from config n 1, not n 2.
            Exec("INSERT INTO rg_config_dict SELECT id, 'arcSchedule.type', '2' FROM rg_config_base WHERE uin = ? AND n = 1", uin);
            Exec("INSERT INTO rg_config_dict SELECT id, 'arcSchedule.period', '60' FROM rg_config_base WHERE uin = ? AND n = 1", uin);
            // Two packets: dtFirstConnected and dtLastConnected are the fourth column of the
            // earlier and the later one, 2026-03-02 11:00 and 2026-03-03 11:00.
            Exec("INSERT INTO rg_packet_time VALUES (?, 5, '2026-03-02 10:00:00', '2026-03-02 11:00:00'), (?, 9, '2026-03-03 10:00:00', '2026-03-03 11:00:00')", uin, uin);
            Exec("INSERT INTO rg_service_base (uin, param_id, value) VALUES (?, 1, 1000)", uin);
            // The rg_stat_value row for param_id 1, with value 4, is read back as DaysOutOfWork.
            Exec("INSERT INTO rg_stat_value (uin, param_id, dt, value) VALUES (?, 1, '2026-03-03 00:00:00', 4)", uin);

            var rg = db.GetRg(uin, false, false).Single();
            Assert.Equal("Узел учёта", rg.mPassport.name);
            Assert.Equal("Группа 1", rg.mPassport.group);
            Assert.Equal("котельная", rg.mPassport.depiction);
            Assert.Equal(1, rg.mPassport.active);
            Assert.Equal(2, rg.mPassport.constructive);
            Assert.Equal(new Date(2026, 1, 15), rg.mPassport.dt_last_rep);
            Assert.Equal(59123456, rg.mPassport.gps_n);
            Assert.Equal(30, rg.mPassport.ArcServiceStorageDuration);
            Assert.Equal(1000, rg.mPassport.DbCntResultStorageDuration);
            // newest config: n 2, sent; newest config seen by the device: n 1 and its schedule
            Assert.Equal(2, rg.IdNcfg);
            Assert.Equal(1, rg.IdNdev);
            Assert.True(rg.SendedCfg);
            Assert.Equal(new DateTime(2026, 3, 1, 8, 0, 0), rg.dtCfgCreated);
            Assert.Equal(new DateTime(2026, 3, 1, 9, 0, 0), rg.dtCfgSended);
            Assert.Equal(60, rg.LastPeriod);
            Assert.Equal(new DateTime(2026, 3, 2, 11, 0, 0), rg.dtFirstConnected);
            Assert.Equal(new DateTime(2026, 3, 3, 11, 0, 0), rg.dtLastConnected);
            Assert.Equal(4, rg.DaysOutOfWork);
            // Both GPS values are set here; with gps_e null, the next test expects AllowMap false.
            Assert.True(rg.AllowMap);
            // The "*" uin lists every device, this one included.
            Assert.Contains(db.GetRg("*", false, false), x => x.mPassport.uid == uin);
        }

        [Fact]
        public void SynchRgPas_UpdatesPassportAndStorageSettings()
        {
            const string uin = "1200200000A02";
            Clean(uin);
            Exec("INSERT INTO rg_config_base (uin, ss, n, dt, up) VALUES (?, 51, 1, '2026-02-01 08:00:00', 0)", uin);
            Assert.Equal("", db.SynchRgPas(Passport(uin, "old")));

            var pas = Passport(uin, "Насосная 'Север'");
            pas.ArcServiceStorageDuration = -1; // no own setting: the row goes
            pas.DbCntResultStorageDuration = 500;
            pas.gps_e = null;
            Assert.Equal("", db.SynchRgPas(pas));
            // The value is passed as SQL text that carries its own cast and quoting: "0::bit"
            // here, a quoted literal below.
            Assert.True(db.UpdateRgPas(uin, "active", "0::bit"));
            // Inside the literal each '' stands for one quote, so N'Группа ''2''' is stored as
            // Группа '2'.
            Assert.True(db.UpdateRgPas(uin, "group_name", "N'Группа ''2'''"));

            var rg = db.GetRg(uin, false, false).Single();
            Assert.Equal("Насосная 'Север'", rg.mPassport.name);
            Assert.Equal("Группа '2'", rg.mPassport.group);
            Assert.Equal(0, rg.mPassport.active);
            Assert.Null(rg.mPassport.gps_e);
            Assert.False(rg.AllowMap);
            // After the second sync, only the row for param_id 1 is left, holding 500.
            Assert.Equal(new[] { "1|500" }, Rows("SELECT param_id, value FROM rg_service_base WHERE uin = ?", uin));
        }

        [Fact]
        public void SynchRgCfg_SavesConfigThatReadsBack()
        {
            const string uin = "1200200000A03";
            Clean(uin);
            var cfg = new RgConfig(0x120, 0x02, false);
            // A quote inside the value checks that it is stored and read back intact.
            cfg.dsc[0].highLvlDesc = "Дверь 'открыта'";
            cfg.arcSchedule.period = 30;
            cfg.cnt[1].scale = 0.25;
            var dt = new DateTime(2026, 3, 5, 7, 30, 0);
            Assert.Equal("", db.SynchRgCfg(uin, 51, 3, dt, 0, cfg));
            // SetCfgUp changes up from 0 to 2 on the row with ss 51 and n 3, as the rg_config_base
            // row below shows.
            Assert.True(db.SetCfgUp(uin, 51, 3, 2));

            var back = db.GetRgConfig(uin);
            Assert.Equal("Дверь 'открыта'", back.dsc[0].highLvlDesc);
            Assert.Equal(30, back.arcSchedule.period);
            Assert.Equal(0.25, back.cnt[1].scale);
            // Every dictionary row of the saved config must equal cfg's indexer for that name, and
            // back's value must agree; a null from the indexer is compared as "".
            foreach (var row in Rows("SELECT d.name, d.value FROM rg_config_dict d JOIN rg_config_base b ON b.id = d.cfg_id WHERE b.uin = ?", uin))
            {
                // Split at the first '|' only, so a value containing '|' stays whole.
                var nv = row.Split(new[] { '|' }, 2);
                Assert.Equal(cfg[nv[0]] ?? "", nv[1]);
                Assert.Equal(cfg[nv[0]] ?? "", back[nv[0]] ?? "");
            }
            Assert.Equal(new[] { "51|3|2026-03-05 07:30:00|2" }, Rows("SELECT ss, n, dt, up FROM rg_config_base WHERE uin = ?", uin));
            byte ss = 0, n = 0;
            // ss and n come back by ref, together with the config of that pair.
            db.GetLastChangedConfig(uin, ref ss, ref n, out RgConfig last);
            Assert.Equal(51, ss);
            Assert.Equal(3, n);
            Assert.Equal("Дверь 'открыта'", last.dsc[0].highLvlDesc);
        }

        [Fact]
        public void SynchRgCon_WritesConnectorsThatReadBack()
        {
            const string uin = "1200200000A04";
            Clean(uin);
            var cons = new[]
            {
                new Registrator.RgConnector { connector = 0x21, channel_name = "D2", equipment_name = "геркон", manufacture_number = "", info = "", note = "" },
                new Registrator.RgConnector { connector = 0x10, channel_name = "Счётчик 'ХВС'", equipment_name = "ВСХ-15", manufacture_number = "A-77",
                    info = "кв. 5", note = "", dt_installation = new Date(2025, 12, 1), dt_checkup = new Date(2031, 12, 1) },
            };
            Assert.Equal("", db.SynchRgCon(uin, cons));
            cons[0].channel_name = "Дверь";
            // The second sync passes only connector 0x21, renamed; both connectors are still read
            // back, so the one left out is kept.
            Assert.Equal("", db.SynchRgCon(uin, cons.Take(1).ToArray()));

            var back = db.GetRgConnectors(uin);
            // Connectors come back ordered by number, 0x10 before 0x21.
            Assert.Equal(new byte[] { 0x10, 0x21 }, back.Select(x => x.connector));
            Assert.Equal("Счётчик 'ХВС'", back[0].channel_name);
            Assert.Equal("A-77", back[0].manufacture_number);
            Assert.Equal(new Date(2025, 12, 1), back[0].dt_installation);
            Assert.Equal(new Date(2031, 12, 1), back[0].dt_checkup);
            Assert.Equal("Дверь", back[1].channel_name);
            // No installation date was set on 0x21, so it reads back null.
            Assert.Null(back[1].dt_installation);
        }

        [Fact]
        public void RemoteCfgTemplate_SavedReadRegroupedDeleted()
        {
            string name = "Шаблон h7 'тест'";
            // Deleted first, so a rerun starts without a template left by a failed run.
            db.DeleteRemoteCfgTemplate(name);
            var prm = new RemoteCfgTemplateParams(RemoteCfgTemplateTypeDevice.Logger);
            prm.Params["arcSchedule.period"] = new RemoteCfgTemplateParam { Index = 1, StrName = "период", StrValue = "1 час", Value = "60", State = TypeUserChangeState.Auto };
            var pas = default(Registrator.RgPassport);
            pas.Default();
            pas.name = name;
            pas.group = "Шаблоны";
            Assert.True(RemoteCfgTemplateParams.SaveTemplate(new Registrator(pas, RemoteCfgTemplateTypeDevice.Logger, prm)));

            Assert.True(db.CheckExistRemoteCfgTemplate(name));
            Assert.Equal("60", db.GetRemoteCfgTemplateValue(name).GetValue("arcSchedule.period"));
            Assert.True(db.ChangeGroupRemoteCfgTemplate(name, "Другие"));
            var rg = db.GetRemoteCfgTemplate().Single(x => x.mPassport.name == name);
            Assert.Equal("Другие", rg.mPassport.group);
            // The template gets a 13-character uid of its own, although its passport was saved
            // without one.
            Assert.Equal(13, rg.mPassport.uid.Length);
            Assert.Equal("1 час", rg.cfgTemplateParams.GetStrValue("arcSchedule.period"));

            db.DeleteRemoteCfgTemplate(name);
            Assert.False(db.CheckExistRemoteCfgTemplate(name));
        }

        [Fact]
        public void SettServiceData_WrittenAndReadBack()
        {
            db.SaveSettServiceData(new Dictionary<string, string> { { "h7.TestKey1", "старое" }, { "h7.TestKey2", "{\"type\":1,\"time\":66}" } });
            // Saving again overwrites TestKey1 and leaves TestKey2 as it was.
            db.SaveSettServiceData(new Dictionary<string, string> { { "h7.TestKey1", "a'b" } });

            var data = db.GetSettServiceData();
            Assert.Equal("a'b", data["h7.TestKey1"]);
            Assert.Equal("{\"type\":1,\"time\":66}", data["h7.TestKey2"]);
            // Removes the test keys, which Clean does not touch because it works by uin.
            Exec("DELETE FROM service_config WHERE name LIKE 'h7.%'");
        }

        static void FillData(string uin)
        {
            // Three dates, one row each in five tables, plus one stat row and one passport row, so
            // Counts gives 3,3,3,1,3,3,1.
            foreach (var dt in new[] { "2026-03-01 10:00:00", "2026-03-10 10:00:00", "2026-03-20 10:00:00" })
            {
                Exec("INSERT INTO rg_cnt_value (uin, dt, param, value, unit) VALUES (?, ?, 'CT1', 1, 1)", uin, dt);
                Exec("INSERT INTO rg_dsc_value (uin, dt, param, value) VALUES (?, ?, 'D1', 1)", uin, dt);
                Exec("INSERT INTO rg_alarm (uin, dt, param, value) VALUES (?, ?, 'D1', 1)", uin, dt);
                Exec("INSERT INTO rg_sys_event (uin, dt, code) VALUES (?, ?, 1)", uin, dt);
                Exec("INSERT INTO rg_packet_time VALUES (?, 1, ?, ?)", uin, dt, dt);
            }
            Exec("INSERT INTO rg_stat_value (uin, param_id, dt, value) VALUES (?, 1, '2026-03-20 00:00:00', 2)", uin);
            Exec("INSERT INTO rg_passport (uin, name) VALUES (?, 'x')", uin);
        }

        static string Counts(string uin)
        {
            // COUNT(*) of each of the first seven tables, joined by commas in UinTables order.
            return string.Join(",", UinTables.Take(7).Select(t => Rows($"SELECT COUNT(*) FROM {t} WHERE uin = ?", uin)[0]));
        }

        [Fact]
        public void DeleteRg_RemovesDeviceAndItsData()
        {
            const string uin = "1200200000A05", other = "1200200000A06";
            Clean(uin);
            Clean(other);
            FillData(uin);
            FillData(other);

            Assert.Equal("", db.DeleteRg(uin));
            Assert.Equal("0,0,0,0,0,0,0", Counts(uin));
            // The other device keeps every row FillData gave it.
            Assert.Equal("3,3,3,1,3,3,1", Counts(other));
        }

        [Fact]
        public void DeleteRgDataPeriod_RemovesOnlyThatPeriod()
        {
            const string uin = "1200200000A07";
            Clean(uin);
            FillData(uin);

            // The period 2026-03-05 to 2026-03-15 23:59:59 holds only the 2026-03-10 rows, so each
            // dated table drops from 3 rows to 2.
            Assert.Equal("", db.DeleteRgDataPeriod(uin, new DateTime(2026, 3, 5), new DateTime(2026, 3, 15, 23, 59, 59)));
            // alarm, sys_event, cnt, stat (all of it, as the code has it), dsc, packet_time, passport
            Assert.Equal("2,2,2,0,2,2,1", Counts(uin));
            Assert.Equal(new[] { "2026-03-01 10:00:00", "2026-03-20 10:00:00" }, Rows("SELECT dt FROM rg_cnt_value WHERE uin = ? ORDER BY dt", uin));
        }

        // --- archive files as the device writes them (layout in Protocol.MCKArcBlock) ---

        static readonly DateTime Epoch = new DateTime(1970, 1, 1);
        /// <summary>
        /// Whole seconds since 1970-01-01, cast to uint as the blocks store times.
        /// </summary>
        static uint T(DateTime utc) { return (uint)(utc - Epoch).TotalSeconds; }

        /// <summary>
        /// Writes a block header in BinaryWriter's little-endian order: total length, block index,
        /// time, a signed time-zone byte and 8 id bytes. The records follow in the order given.
        /// </summary>
        static byte[] Block(uint index, DateTime utc, string id16, params byte[][] records)
        {
            var body = records.SelectMany(x => x).ToArray();
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            // 19 is the header's own size, 2 + 4 + 4 + 1 + 8, so an empty block has length 19.
            w.Write((ushort)(19 + body.Length));
            w.Write(index);
            w.Write(T(utc));
            w.Write((sbyte)12); // UTC+3
            // id16 must be 16 hex digits, here uin plus ss and n, e.g. "1200200000A09512"; each
            // pair becomes one byte.
            w.Write(Enumerable.Range(0, 8).Select(i => Convert.ToByte(id16.Substring(i * 2, 2), 16)).ToArray());
            w.Write(body);
            return ms.ToArray();
        }

        static byte[] Rec(Action<BinaryWriter> write)
        {
            var ms = new MemoryStream();
            write(new BinaryWriter(ms));
            return ms.ToArray();
        }

        [Fact]
        public void WriteArchive_ImportsBlocksIntoValueTablesAndCsv()
        {
            const string uin = "1200200000A09";
            Clean(uin);
            // the config the device runs (ss 51, n 2), made before the blocks, and an older one of the same ss and n
            Exec("INSERT INTO rg_config_base (uin, ss, n, dt, up) VALUES (?, 51, 2, '2026-01-01 00:00:00', 0), (?, 51, 2, '2026-03-01 00:00:00', 0)", uin, uin);
            foreach (var nv in new[] { "highLvlDesc|открыто", "lowLvlDesc|закрыто", "leadingDesc|открылось", "trailingDesc|закрылось", "alarm|1" })
                Exec("INSERT INTO rg_config_dict SELECT id, ?, ? FROM rg_config_base WHERE uin = ?", "dsc[0]." + nv.Split('|')[0], nv.Split('|')[1], uin);
            string csv = Path.Combine(GlobalParam.ArchivePath, uin + "_CT1_D1_Tmax.csv");
            // Deleted first, so the CSV holds only the lines from this run.
            File.Delete(csv);

            // Record times are written in UTC and stored shifted by the block's zone: t0 09:00 is
            // stored as 12:00, and the block time 10:00 as dt_send 13:00.
            DateTime t0 = new DateTime(2026, 3, 2, 9, 0, 0);
            // The name carries uin, ss 51, n 2 and a receive time, which comes back as dt_receive
            // 2026-03-02 15:00:00.
            var file = Path.Combine(Path.GetTempPath(), uin + "512_20260302T150000.bin");
            // The record with 0.5 and counts 10 and 11 at a 30-minute step gives CT1 5 at 12:00
            // and 5.5 at 12:30. The one with 0.5, 0.1 and 250 gives Tmax 250 × 0.1 + 0.5 = 25.5 in
            // unit 5. The two D1 records give 1 at 12:10 and 0 at 12:20, and only the 1 raises an
            // alarm; the last record gives event 3 at 12:05.
            File.WriteAllBytes(file, Block(7, t0.AddHours(1), uin + "512",
                    Rec(w => { w.Write((byte)0x10); w.Write((byte)0); w.Write((byte)1); w.Write(0.5f); w.Write(T(t0)); w.Write((ushort)30); w.Write((ushort)2); w.Write(10u); w.Write(11u); }),
                    Rec(w => { w.Write((byte)0x20); w.Write(T(t0.AddMinutes(10))); w.Write((byte)1); }),
                    Rec(w => { w.Write((byte)0x20); w.Write(T(t0.AddMinutes(20))); w.Write((byte)0); }),
                    Rec(w => { w.Write((byte)0x32); w.Write((byte)4); w.Write((byte)5); w.Write(0.5f); w.Write(0.1f); w.Write(T(t0)); w.Write((ushort)60); w.Write((ushort)1); w.Write((ushort)250); }),
                    Rec(w => { w.Write((byte)0x50); w.Write(T(t0.AddMinutes(5))); w.Write((ushort)3); }))
                .Concat(Block(8, new DateTime(2025, 12, 1), uin + "512")).ToArray()); // older than both configs
            var ops = new List<string>();

            string log, log2;
            Settings.ReportArchiveCsvDict["12002"] = new List<string> { "1", "", "CT1", "D1", "Tmax" }; // CSV of units 12002...
            try
            {
                // The callback sees "up" then "reload", in that order.
                db.WriteArchive(file, true, new Action<string, object>((op, p) => ops.Add(op)));
                log = File.ReadAllText(file + "_.txt");
                // Block 7's index is already in rg_packet_time, so the second run only logs it as
                // written.
                db.WriteArchive(file, true, null); // the same file again adds nothing
                log2 = File.ReadAllText(file + "_.txt");
            }
            finally
            {
                // The CSV setting is global, so it is removed even if WriteArchive throws.
                Settings.ReportArchiveCsvDict.Remove("12002");
            }
            Assert.Contains("D1=1 открыто (открылось) авария", log);
            Assert.Contains("Block#8 Метка времени старее времени сохранения конфигурации", log);
            Assert.Contains("Block#7 Блок уже записан в БД", log2);

            Assert.Equal(new[] { "up", "reload" }, ops);
            Assert.Equal(new[] { "7|2026-03-02 13:00:00|2026-03-02 15:00:00" }, Rows("SELECT block_idx, dt_send, dt_receive FROM rg_packet_time WHERE uin = ?", uin));
            // Ordered by id: only the later config row is marked up.
            Assert.Equal(new[] { "0|null", "1|2026-03-02 10:00:00" }, Rows("SELECT up, dt_up FROM rg_config_base WHERE uin = ? ORDER BY id", uin));
            Assert.Equal(new[] { "2026-03-02 12:00:00|CT1|5|1", "2026-03-02 12:00:00|Tmax|25.5|5", "2026-03-02 12:30:00|CT1|5.5|1" },
                Rows("SELECT dt, param, value, unit FROM rg_cnt_value WHERE uin = ? ORDER BY dt, param", uin));
            Assert.Equal(new[] { "2026-03-02 12:10:00|D1|1", "2026-03-02 12:20:00|D1|0" }, Rows("SELECT dt, param, value FROM rg_dsc_value WHERE uin = ? ORDER BY dt", uin));
            Assert.Equal(new[] { "2026-03-02 12:10:00|D1|1" }, Rows("SELECT dt, param, value FROM rg_alarm WHERE uin = ?", uin));
            Assert.Equal(new[] { "2026-03-02 12:05:00|3" }, Rows("SELECT dt, code FROM rg_sys_event WHERE uin = ?", uin));
            Assert.Contains("Block#7 ID=1200200000A09 SS=51 N=2 dt=02.03.2026 13:00:00", log);
            Assert.Contains("02.03.2026 12:30:00 CT1=5.5 м3", log);

            string degC = DataBaseOperator.UnitDict[5];
            // One CSV line per time, merging the CT1, D1 and Tmax columns with empty cells where a
            // value is missing; numbers here use a comma, 25,5, unlike the invariant text of Rows.
            Assert.Equal(new[] { "дата;CT1;ед.изм.;D1;ед.изм.;Tmax;ед.изм.", "02.03.2026 12:00:00;5;м3;;;25,5;" + degC, "02.03.2026 12:10:00;;;1; ;;",
                "02.03.2026 12:20:00;;;0; ;;", "02.03.2026 12:30:00;5,5;м3;;;;" }, File.ReadAllLines(csv));
        }

        [Fact]
        public void WriteArchive_DownloadedFileLogsRecordsUntilBrokenBlock()
        {
            const string uin = "1200200000A10";
            Clean(uin);
            DateTime t0 = new DateTime(2026, 3, 2, 9, 0, 0);
            var file = Path.Combine(Path.GetTempPath(), uin + "513_20260302T150000.bin");
            // Block 1 holds two records, block 2 a record the reader reports as broken, and block
            // 3 an event 5. The first record's values -7 and 8 at a 10-minute step appear as M2.3
            // at 12:00 and 12:10.
            File.WriteAllBytes(file, Block(1, t0, uin + "513",
                    Rec(w => { w.Write((byte)0x41); w.Write((byte)2); w.Write((byte)0); w.Write((byte)15); w.Write((byte)1); w.Write(T(t0)); w.Write((ushort)10); w.Write((ushort)2); w.Write((short)-7); w.Write((short)8); }),
                    Rec(w => { w.Write((byte)0x50); w.Write(T(t0)); w.Write((ushort)4); }))
                .Concat(Block(2, t0, uin + "513", Rec(w => { w.Write((byte)0x70); w.Write(0); })))
                .Concat(Block(3, t0, uin + "513", Rec(w => { w.Write((byte)0x50); w.Write(T(t0)); w.Write((ushort)5); }))).ToArray());

            // With false, the file's records are logged, but no rg_cnt_value rows result, as the
            // last assert checks.
            db.WriteArchive(file, false, null);

            var log = File.ReadAllLines(file + "_.txt");
            Assert.Contains("02.03.2026 12:00:00 M2.3=-7 м3/ч", log);
            Assert.Contains("02.03.2026 12:10:00 M2.3=8 м3/ч", log);
            Assert.Contains("02.03.2026 12:00:00 событие 4", log);
            // Reading stops at block 2, so block 3's event 5 never reaches the log.
            Assert.Contains(log, l => l.StartsWith("Нарушена внутренняя структура.") && l.Contains("Block#2"));
            Assert.DoesNotContain(log, l => l.Contains("событие 5")); // blocks after a broken one are not read
            Assert.Equal("0", Rows("SELECT COUNT(*) FROM rg_cnt_value WHERE uin = ?", uin)[0]);
        }
    }
}
