using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using brilavio;

namespace Protocol
{
    /// <summary>
    /// One block of the device archive, as the device sends it over PcsData channel 1 and as an
    /// archive file (.bin) keeps it, blocks one after another. Little-endian:
    ///    0  u16    size of the block in bytes, header included (0 or 0xFFFF: no more blocks)
    ///    2  u32    Index, the block number
    ///    6  u32    build time, seconds since 1970-01-01 UTC
    ///   10  i8     device time zone in 15-minute steps (RgConfig.timeTz)
    ///   11  u8[8]  Id: the uin in the first 13 hex digits, then the firmware ss (tens, units) and
    ///              the config number n, one nibble each (the file name takes these 8 bytes)
    ///   19  records up to the end of the block. A record starts with a tag whose high nibble
    ///       names the group and whose low nibble is the channel, as connectors are numbered:
    ///       0x1n counter n:  u8 measurand, u8 unit, f32 scale, u32 time, u16 period, u16 count,
    ///                        count x u32 raw (value = raw * scale)
    ///       0x2n discrete n: u32 time, u8 level (1: high after a leading edge, 0: low after a
    ///                        trailing edge); 11..15 are the outputs
    ///       0x3n analog n:   u8 measurand, u8 unit, f32 ka, f32 kb, u32 time, u16 period,
    ///                        u16 count, count x u16 raw (value = ka + kb * raw)
    ///       0x4d Modbus device d: u8 measure, u8 measurand, u8 unit, u8 fmt, u32 time,
    ///                        u16 period, u16 count, count x value (fmt 5: 1 byte, 1 and 2:
    ///                        2 bytes, 0, 3 and 4: 4 bytes)
    ///       0x50 system event: u32 time, u16 code
    ///   Times are UTC seconds; record i of a series is at time + i * period minutes.
    /// The sizes are the ones RgConfig's archive size estimate counts (15 + 4 per counter record,
    /// 19 + 2 per analog record, 13 + size per Modbus record).
    /// </summary>
    public class MCKArcBlock
    {
        public const int HeaderSize = 19;
        public const int DscCount = 16;
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1);

        public uint Index;
        public byte[] Id;
        public sbyte TimeZone;
        public DateTime BuildTime;      // device local time
        public DateTime BuildTimeUTC;

        // discrete channel settings of the block's configuration: alarm flags (bit 0 on the
        // leading edge, bit 1 on the trailing edge) and the texts of levels and edges
        public int[] mDscAlarmValue = new int[DscCount];
        public string[] mDscHighLvlDesc = new string[DscCount];
        public string[] mDscLowLvlDesc = new string[DscCount];
        public string[] mDscLeadingDesc = new string[DscCount];
        public string[] mDscTrailingDesc = new string[DscCount];

        private byte[] mBody;

        /// <summary>
        /// Reads the next block; null at the end of the archive (no whole block left).
        /// </summary>
        public static MCKArcBlock Read(BinaryReader reader)
        {
            Stream stream = reader.BaseStream;
            if (stream.Length - stream.Position < HeaderSize) return null;
            ushort size = reader.ReadUInt16();
            if (size < HeaderSize || size == 0xFFFF || size - 2 > stream.Length - stream.Position) return null;

            var block = new MCKArcBlock();
            block.Index = reader.ReadUInt32();
            uint time = reader.ReadUInt32();
            block.TimeZone = reader.ReadSByte();
            block.Id = reader.ReadBytes(8);
            block.mBody = reader.ReadBytes(size - HeaderSize);
            block.BuildTimeUTC = UnixEpoch.AddSeconds(time);
            block.BuildTime = block.BuildTimeUTC.AddMinutes(15 * block.TimeZone);
            return block;
        }

        /// <summary>
        /// Writes the block's records as text to log, as INSERTs into the value tables to
        /// sqlQueries and as CSV values of the parameters in paramArchiveCsv to data; null skips
        /// the log or the queries. A record that does not fit the block throws.
        /// </summary>
        public void Print(StreamWriter log, List<string> sqlQueries, List<string> paramArchiveCsv, Dictionary<DateTime, ParamValueUnit[]> data)
        {
            string uin = ConversionExtensions.StringExtensions.Bin2StrHEX(Id, 0, 0).Substring(0, 13);
            log?.WriteLine(string.Format("Block#{0} ID={1} SS={2} N={3} dt={4:dd.MM.yyyy HH:mm:ss} dt(utc)={5:dd.MM.yyyy HH:mm:ss}",
                Index, uin, ((Id[6] & 0x0F) * 10) + (Id[7] >> 4), Id[7] & 0x0F, BuildTime, BuildTimeUTC));

            using (var br = new BinaryReader(new MemoryStream(mBody)))
            {
                while (br.BaseStream.Position < br.BaseStream.Length)
                {
                    byte tag = br.ReadByte();
                    int ch = tag & 0x0F;
                    switch (tag >> 4)
                    {
                        case 1: // counter
                            {
                                byte measurand = br.ReadByte(), unit = br.ReadByte();
                                float scale = br.ReadSingle();
                                DateTime dt = ToLocal(br.ReadUInt32());
                                ushort period = br.ReadUInt16(), count = br.ReadUInt16();
                                for (int i = 0; i < count; i++)
                                    Value(log, sqlQueries, paramArchiveCsv, data, uin, dt.AddMinutes(i * period), "CT" + (ch + 1), br.ReadUInt32() * scale, unit);
                                break;
                            }
                        case 2: // discrete
                            {
                                DateTime dt = ToLocal(br.ReadUInt32());
                                byte level = br.ReadByte();
                                string name = "D" + (ch + 1);
                                bool alarm = (mDscAlarmValue[ch] & (level != 0 ? 0x01 : 0x02)) != 0;
                                log?.WriteLine(string.Format("{0:dd.MM.yyyy HH:mm:ss} {1}={2} {3} ({4}){5}", dt, name, level,
                                    level != 0 ? mDscHighLvlDesc[ch] : mDscLowLvlDesc[ch], level != 0 ? mDscLeadingDesc[ch] : mDscTrailingDesc[ch], alarm ? " авария" : ""));
                                sqlQueries?.Add(string.Format("INSERT INTO rg_dsc_value (uin, dt, param, value) VALUES ('{0}', {1}, '{2}', {3})", uin, SqlTime(dt), name, level));
                                if (alarm)
                                    sqlQueries?.Add(string.Format("INSERT INTO rg_alarm (uin, dt, param, value) VALUES ('{0}', {1}, '{2}', {3})", uin, SqlTime(dt), name, level));
                                DataBaseOperator.PrepareArchiveToCsv(paramArchiveCsv, name, dt, level.ToString(), 26, data);
                                break;
                            }
                        case 3: // analog
                            {
                                byte measurand = br.ReadByte(), unit = br.ReadByte();
                                float ka = br.ReadSingle(), kb = br.ReadSingle();
                                DateTime dt = ToLocal(br.ReadUInt32());
                                ushort period = br.ReadUInt16(), count = br.ReadUInt16();
                                for (int i = 0; i < count; i++)
                                {
                                    ushort raw = br.ReadUInt16();
                                    // the same rules as the measuring window's analog values
                                    string name = "A" + (ch + 1);
                                    float val;
                                    if (ch == 2)
                                    {
                                        name = (ka == 0 && kb == 1) ? "Tmin" : "Tmax";
                                        val = (ka == 0 && kb == 1) ? (short)raw : ka + kb * (short)raw;
                                    }
                                    else if (measurand == 5 && (ch == 3 || ch == 4))
                                    {
                                        name = "Vbatt";
                                        val = ka + kb * (short)raw;
                                    }
                                    else
                                        val = (measurand == 4 && ka == 0) ? kb * (short)raw : ka + kb * raw;
                                    Value(log, sqlQueries, paramArchiveCsv, data, uin, dt.AddMinutes(i * period), name, val, unit);
                                }
                                break;
                            }
                        case 4: // Modbus
                            {
                                byte meas = br.ReadByte(), measurand = br.ReadByte(), unit = br.ReadByte(), fmt = br.ReadByte();
                                DateTime dt = ToLocal(br.ReadUInt32());
                                ushort period = br.ReadUInt16(), count = br.ReadUInt16();
                                for (int i = 0; i < count; i++)
                                {
                                    double val;
                                    switch (fmt)
                                    {
                                        case 0: val = br.ReadSingle(); break;
                                        case 1: val = br.ReadInt16(); break;
                                        case 2: val = br.ReadUInt16(); break;
                                        case 3: val = br.ReadInt32(); break;
                                        case 5: val = br.ReadByte(); break;
                                        default: val = br.ReadUInt32(); break;
                                    }
                                    Value(log, sqlQueries, paramArchiveCsv, data, uin, dt.AddMinutes(i * period), "M" + (ch + 1) + "." + (meas + 1), val, unit);
                                }
                                break;
                            }
                        case 5: // system event
                            {
                                DateTime dt = ToLocal(br.ReadUInt32());
                                ushort code = br.ReadUInt16();
                                log?.WriteLine(string.Format("{0:dd.MM.yyyy HH:mm:ss} событие {1}", dt, code));
                                sqlQueries?.Add(string.Format("INSERT INTO rg_sys_event (uin, dt, code) VALUES ('{0}', {1}, {2})", uin, SqlTime(dt), code));
                                break;
                            }
                        default:
                            throw new InvalidDataException(string.Format("Block#{0}: неизвестная запись 0x{1:X2}", Index, tag));
                    }
                }
            }
        }

        private DateTime ToLocal(uint utcSeconds)
        {
            return UnixEpoch.AddSeconds(utcSeconds).AddMinutes(15 * TimeZone);
        }

        private static string SqlTime(DateTime dt)
        {
            return DataBaseOperator.MSSqlServer ? string.Format("{{ts '{0:yyyy-MM-dd HH:mm:ss}'}}", dt) : string.Format("'{0:yyyy-MM-dd HH:mm:ss}'", dt);
        }

        private static void Value(StreamWriter log, List<string> sqlQueries, List<string> paramArchiveCsv, Dictionary<DateTime, ParamValueUnit[]> data,
            string uin, DateTime dt, string name, double val, byte unit)
        {
            string text = val.ToString("0.######", CultureInfo.InvariantCulture);
            log?.WriteLine(string.Format("{0:dd.MM.yyyy HH:mm:ss} {1}={2} {3}", dt, name, text, DataBaseOperator.GetUnitName(unit)));
            sqlQueries?.Add(string.Format("INSERT INTO rg_cnt_value (uin, dt, param, value, unit) VALUES ('{0}', {1}, '{2}', {3}, {4})",
                uin, SqlTime(dt), name, text, unit));
            DataBaseOperator.PrepareArchiveToCsv(paramArchiveCsv, name, dt, text, unit, data);
        }
    }
}
