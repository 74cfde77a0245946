/*
 * Pins the byte layout of the mux protocol frames. Each Create(...).ToBytes() is compared with a
 * literal array, and MuxFrame.Parse_ turns bytes back into a typed frame chosen by the first byte,
 * the frame id. Multi-byte numbers in these layouts are little-endian, and Parse_ returns null for
 * input cut short. The last test also joins a two-part radio report through
 * RadioNetworkInfoCollector.
 */
using System;
using System.Linq;
using Protocol.Frame.Mux;
using Xunit;

namespace Tests.P005.Protocol
{
    public class MuxFrameTests
    {
        /// <summary>
        /// Lets byte arrays be written as int literals; a value above 255 would be cut to its low
        /// byte by the cast.
        /// </summary>
        static byte[] B(params int[] v) { return v.Select(x => (byte)x).ToArray(); }

        [Fact]
        public void IdentFrame_LayoutBothWays()
        {
            var ident = B(0x12, 0x34, 0x56, 0x78, 0x9A, 0xBC, 0xD3, 0x72);
            var bytes = IdentFrame.Create(ident, 2048).ToBytes();
            // Frame id 0x01, the 8 ident bytes, then MRU 2048 = 0x0800 written as 0x00, 0x08,
            // making 11 bytes.
            Assert.Equal(B(0x01, 0x12, 0x34, 0x56, 0x78, 0x9A, 0xBC, 0xD3, 0x72, 0x00, 0x08), bytes);

            var back = (IdentFrame)MuxFrame.Parse_(bytes);
            Assert.Equal(ident, back.Ident);
            Assert.Equal(2048, back.MRU);
            // Ten bytes leave the MRU incomplete, so Parse_ gives null instead of a frame.
            Assert.Null(MuxFrame.Parse_(bytes.Take(10).ToArray()));
        }

        [Fact]
        public void RequestFrames_Layout()
        {
            Assert.Equal(B(0x05), CfgReqFrame.Create().ToBytes());
            Assert.Equal(B(0x0D), MeasureReqFrame.Create().ToBytes());
            Assert.Equal(B(0x0A, 2), RadioReqFrame.Create(2).ToBytes());
            Assert.Equal(B(0x03, 0), StatusFrame.Create(0).ToBytes());
            // Archive request as Form_Archive fills it: whole archive, mark as read.
            Assert.Equal(B(0x06, 0x01, 0, 0, 0, 0, 0xFF, 0xFF, 0xFF, 0x7F),
                         ArchReqFrame.Create(0x01, 0, int.MaxValue).ToBytes());
            Assert.Equal(B(0x1A), DisconnectFrame.Create().ToBytes());
        }

        [Fact]
        public void SyncTimeFrame_UnixSecondsUtc()
        {
            var utc = new DateTime(2024, 3, 1, 12, 0, 0, DateTimeKind.Utc); // 1709294400 = 0x65E1C340
            // 0x04, 1 for the true flag, then the seconds as four little-endian bytes.
            Assert.Equal(B(0x04, 1, 0x40, 0xC3, 0xE1, 0x65), SyncTimeFrame.Create(true, utc).ToBytes());
            Assert.Equal(utc, SyncTimeFrame.ToDateTime(0x65E1C340));
            // ToUnixTime is given local time and must still produce the UTC seconds.
            Assert.Equal(0x65E1C340u, SyncTimeFrame.ToUnixTime(utc.ToLocalTime()));
        }

        [Fact]
        public void PcsDataFrame_LayoutAndFragmentSize()
        {
            var bytes = PcsDataFrame.Create(2, 300, 0xCBF43926, B(0xAA, 0xBB)).ToBytes();
            // Length 300 = 0x012C is written as 2C 01 00 00, and the CRC 0xCBF43926 as 26 39 F4
            // CB, before the data.
            Assert.Equal(B(0x07, 2, 0x2C, 0x01, 0, 0, 0x26, 0x39, 0xF4, 0xCB, 0xAA, 0xBB), bytes);
            var back = (PcsDataFrame)MuxFrame.Parse_(bytes);
            Assert.Equal(2, back.ChannelIndex);
            Assert.Equal(0xCBF43926u, back.TotalChecksum);
            // A full fragment fills the device's MRU exactly.
            int size = PcsDataFrame.GetMaxDataSize(64);
            Assert.Equal(64, PcsDataFrame.Create(0, 100, 0, new byte[size]).ToBytes().Length);
        }

        [Fact]
        public void MeasureResFrame_ParsesMaskedSections()
        {
            // dsc mask 0x0005 (channels 0, 2), values 0x0004 -> ch0 off, ch2 on; one counter on
            // channel 1; no angles; no sensor section.
            var bytes = B(0x0E, 0x05, 0x00, 0x04, 0x00,
                          0x02, 0x00, 7, 3, 0x00, 0x00, 0x80, 0x3F, 0x2A, 0, 0, 0,
                          0x00, 0x00);
            // After the dsc mask and values, the counter mask 0x0002 selects channel 1. In its
            // entry, 00 00 80 3F is the float 1.0 used as scale and 2A 00 00 00 is the count 42.
            // The final two zero bytes leave AngValues null.
            var f = (MeasureResFrame)MuxFrame.Parse_(bytes);
            Assert.Equal(new[] { 0, 2 }, f.DscValues.Select(x => (int)x.n));
            Assert.Equal(new[] { false, true }, f.DscValues.Select(x => x.value));
            var cnt = Assert.Single(f.CntValues);
            Assert.Equal(1, cnt.n);
            Assert.Equal(1.0f, cnt.scale);
            Assert.Equal(42u, cnt.value);
            Assert.Null(f.AngValues);
            Assert.Null(f.SnsValues);
        }

        [Fact]
        public void ModbusResFrame_Layout()
        {
            // dbase_idx 0x23, format 3, unit 9, then a 4-byte value: FE FF FF FF read as Int32 is
            // -2. Cutting the value to one byte makes Parse_ return null.
            var f = (ModbusResFrame)MuxFrame.Parse_(B(0x1D, 0x23, 3, 9, 0xFE, 0xFF, 0xFF, 0xFF));
            Assert.Equal(0x23, f.modbusValue.dbase_idx);
            Assert.Equal(3, f.modbusValue.format);
            Assert.Equal(9, f.modbusValue.unit);
            Assert.Equal(-2, BitConverter.ToInt32(f.modbusValue.value, 0));
            Assert.Null(MuxFrame.Parse_(B(0x1D, 0x23, 3, 9, 0xFE)));
        }

        [Fact]
        public void RadioNetworkInfo_PartsJoinIntoRadioInfo()
        {
            // The body is split into a first part of 50 bytes and a second part holding the rest.
            var body = new byte[RadioInfo.Size];
            body[2] = 1;            // GSM_2G
            body[3] = 18;           // CSQ 18 = -77 dBm
            body[20] = 8;           // band
            body[26] = 0xFA; body[27] = 0x00;                       // serving cell MCC 250
            body[28] = 0x01;                                         // MNC 1
            body[30] = 0xEF; body[31] = 0xBE;                        // cell id 0xBEEF
            body[34] = 0x39; body[35] = 0x00;                        // BCCH 57
            body[36] = 40; body[37] = 3;                             // RxLev 40, RxQual 3
            body[42] = 0xFA;                                         // neighbour 1 active
            body[52] = 20;                                           // neighbour 1 RxLev 20

            var collector = new RadioNetworkInfoCollector();
            // A first part only starts a sequence, so Put gives null until the matching second
            // part arrives.
            Assert.Null(collector.Put(RadioNetworkInfoFrame.Create(1, 1, 0, 2, body.Take(50).ToArray())));
            // A part out of order drops the sequence.
            Assert.Null(collector.Put(RadioNetworkInfoFrame.Create(1, 1, 1, 3, body.Skip(50).ToArray())));
            // After the drop, the sequence must start again from part 0 before the second part can
            // complete it.
            Assert.Null(collector.Put(RadioNetworkInfoFrame.Create(1, 1, 0, 2, body.Take(50).ToArray())));
            // The second part goes through ToBytes and Parse_, so the collector gets a parsed
            // frame as it would from the link.
            var part2 = (RadioNetworkInfoFrame)MuxFrame.Parse_(RadioNetworkInfoFrame.Create(1, 1, 1, 2, body.Skip(50).ToArray()).ToBytes());
            var joined = collector.Put(part2);

            var info = RadioInfo.Get(joined.Simcom, joined.Sim_idx, joined.Data);
            Assert.Equal(2, info.simcard_number);
            Assert.Equal(RadioInfo.GSM.GSM_2G, info.gsm);
            Assert.True(info.cell0.active);
            Assert.Equal(250, info.cell0.mcc);
            Assert.Equal(0xBEEFu, info.cell0.cellid);
            // RxLev maps to dBm as RxLev - 111: 40 gives -71 for the serving cell, and 20 gives
            // -91 for neighbour 1.
            Assert.Equal(-71, info.GetCellRxl(0));
            Assert.Equal(3, info.GetCellRxq());
            Assert.True(info.cell[0].active);
            Assert.Equal(-91, info.GetCellRxl(1));
            Assert.False(info.cell[1].active);
            Assert.Contains("-77", info.gsm_rssi_str);
            Assert.Null(RadioInfo.Get(1, 0, body.Take(100).ToArray()));
        }
    }
}
