/*
 * Tests the measuring window by driving it as the main window does. Each test builds a
 * Form_Measuring, calls Prepare with a UidFrame made from Ident and a registrator list item, and
 * shows it. It then feeds device answers, built byte by byte, through ProcessFrame and checks
 * labels, grid, chart and the frames the window wrote. The constructor puts a recording connector
 * into the shared ProgramModel and turns on manufacture mode, and Dispose puts both back, so each
 * test starts with an empty record. The archive tests clear GlobalParam.CsvPath first so they can
 * read back the single CSV file the window leaves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using brilavio;
using brilavio.Connector;
using brilavio.Controls.RegSettings;
using brilavio.Util;
using ConversionExtensions;
using Protocol.Frame.Mux;
using Util;
using Xunit;

namespace Tests.P005.Measuring
{
    /// <summary>
    /// The measuring window driven as Form_Main drives it: Prepare with the connected device, then
    /// the device's frames through ProcessFrame; what it sends is caught by a connector that keeps
    /// the frames written to it.
    /// </summary>
    public class MeasuringTests : IDisposable
    {
        /// <summary>
        /// The first 13 hex digits of Ident, used both to build the passport in Item and to form
        /// grid column and chart series keys such as Uid + "_A1".
        /// </summary>
        private const string Uid = "1200100000140";
        /// <summary>
        /// Read as hex this is Uid followed by 951, the firmware and configuration digits that the
        /// activation test expects to survive an id change.
        /// </summary>
        private static readonly byte[] Ident = { 0x12, 0x00, 0x10, 0x00, 0x00, 0x14, 0x09, 0x51 };
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own empty
        /// recorder.
        /// </summary>
        private readonly SentFrames mSent = new SentFrames();
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the setting's value
        /// before the constructor overwrites it; Dispose restores it.
        /// </summary>
        private readonly bool mManufacture = Settings.Manufacture;

        public MeasuringTests()
        {
            // Manufacture mode: the tabs switch without asking.
            Settings.Manufacture = true;
            // From here on, every frame the window writes lands in mSent.Frames.
            Singleton<ProgramModel>.Instance.ResetConnector(mSent);
        }

        public void Dispose()
        {
            // Detaches the recorder so later tests or windows do not write into a disposed test's
            // list.
            Singleton<ProgramModel>.Instance.ResetConnector(null);
            Settings.Manufacture = mManufacture;
        }

        /// <summary>
        /// A connector that always reports itself connected; its event accessors discard
        /// subscribers, so nothing is ever received through it and answers arrive only through
        /// ProcessFrame.
        /// </summary>
        private class SentFrames : IConnector
        {
            public readonly List<byte[]> Frames = new List<byte[]>();
            public event EventHandler<EventArgs> Disconnected { add { } remove { } }
            public event EventHandler<ReadOnlyEventArgs<byte[]>> DataReceived { add { } remove { } }
            public event EventHandler<ReadOnlyEventArgs<byte[]>> DataSent { add { } remove { } }
            public event EventHandler<EventArgs> ProtocolDisconnected { add { } remove { } }
            public bool Connected => true;
            public bool IsBluetooth => false;
            public int TimeoutBeforeSend { set { } }
            // A packet: 7E, the frame's length (2 bytes), the frame.
            public void Write(byte[] data) { Frames.Add(data.Skip(3).ToArray()); }
            public void Disconnect(bool bPrtMuxDisconnect, bool bPortDisconnect) { }
            public void ProtocolDisconnect() { }
            /// <summary>
            /// Enumerable.Last throws on an empty list, so asserting on Last before the window has
            /// sent anything fails loudly.
            /// </summary>
            public byte[] Last => Frames.Last();
        }

        /// <summary>
        /// The passport starts from its defaults, with only the uid set to Uid.
        /// </summary>
        private static RegistratorListViewItem Item()
        {
            var rgp = new Registrator.RgPassport();
            rgp.Default();
            rgp.uid = Uid;
            return new RegistratorListViewItem(new Registrator(rgp, RemoteCfgTemplateTypeDevice.None, null));
        }

        /// <summary>
        /// Searches nested controls too; Single throws if the name is missing or appears more than
        /// once.
        /// </summary>
        private static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// A measurement: D1 closed, counter C1 (m3, scale 0.5) and analog A1 (mA, ka + kb * code).
        /// </summary>
        private static MuxFrame Measure(uint c1, ushort a1, float kb = 0.01f, bool a11 = true)
        {
            // BinaryWriter writes little-endian, and the frame layout below must match what
            // MeasureResFrame parses field by field.
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(MeasureResFrame.frameId);
            w.Write((ushort)1); w.Write((ushort)1);                            // D1 on
            // One counter block: two byte fields, the scale 0.5 and the raw count, so c1 = 100 is
            // shown as 100 * 0.5 = 50.
            w.Write((ushort)1); w.Write((byte)0); w.Write((byte)1); w.Write(0.5f); w.Write(c1);
            // Bit 0 selects A1 and bit 10 selects A11, so the mask is 0x0401 with A11 and 0x0001
            // without it.
            w.Write((ushort)(1 << 0 | (a11 ? 1 << 10 : 0)));                   // A1 and A11
            // One analog block per set bit, in ascending bit order.
            foreach (var n in a11 ? new[] { 0, 10 } : new[] { 0 })
            {
                // With ka = 0 and the default kb = 0.01, a code of 1234 reads as 12.34 mA.
                w.Write((byte)1); w.Write((byte)2); w.Write(0f); w.Write(kb); w.Write(a1);
            }
            w.Write((ushort)0);                                                 // no sensors
            return MuxFrame.Parse_(ms.ToArray());
        }

        /// <summary>
        /// An answer to a calibration read for channel n: a fixed timestamp, then the offset a15
        /// and the gain c15 as signed 16-bit values.
        /// </summary>
        private static MuxFrame CalibAngRes(byte n, short a15, short c15)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(CalibAngResFrame.frameId); w.Write(n); w.Write(SyncTimeFrame.ToUnixTime(new DateTime(2026, 1, 2, 3, 4, 5))); w.Write(a15); w.Write(c15);
            return MuxFrame.Parse_(ms.ToArray());
        }

        [Fact]
        public void Measurement_FillsTableGraphTableAndChart()
        {
            // The using block disposes the form even when an assert throws before Close.
            using (var f = new Form_Measuring())
            {
                f.Prepare(UidFrame.Create(Ident), Item());
                f.Show();
                f.ProcessFrame(Measure(100, 1234), null, false);

                // the table of present values
                Assert.Equal("50", Find<Label>(f, "mCtlMsrValC1").Text);
                Assert.Equal("м3", Find<Label>(f, "mCtlMsrDimC1").Text);
                Assert.Equal(Color.LightGreen, Find<Label>(f, "mCtlMsrDscAC0_N").BackColor);
                // Formatting through ToString follows the current culture, so the test passes
                // whichever decimal separator that culture uses.
                Assert.Equal(12.34.ToString(), Find<Label>(f, "mCtlMsrValA1").Text);
                Assert.Equal("мА", Find<Label>(f, "mCtlMsrDimA11").Text);
                // Channels absent from the answer show a single space, not an empty string.
                Assert.Equal(" ", Find<Label>(f, "mCtlMsrValA2").Text);

                // the "Измерения" page: A1 and A11 are shown by default, the counter is not
                var table = Find<DataGridView>(f, "mCtlMeasureGraphTable");
                // Each measurement answer adds exactly one row.
                Assert.Equal(1, table.RowCount);
                Assert.Equal(12.34.ToString(), table.Rows[0].Cells[Uid + "_A1"].Value);
                Assert.False(table.Columns.Contains(Uid + "_CT1"));
                var chart = Find<Chart>(f, "mCtlMeasureGraphChart");
                // The value travels through float arithmetic, so it is compared to five decimal
                // places only.
                Assert.Equal(12.34, chart.Series.Single(s => s.Name == Uid + "_A1").Points.Single().YValues[0], 5);

                // the next answer adds a row and a point
                f.ProcessFrame(Measure(102, 1300), null, false);
                // 102 * 0.5 = 51.
                Assert.Equal("51", Find<Label>(f, "mCtlMsrValC1").Text);
                Assert.Equal(2, table.RowCount);
                Assert.Equal(2, chart.Series.Single(s => s.Name == Uid + "_A1").Points.Count);
                // the measurements are polled
                Assert.Equal(MeasureReqFrame.frameId, mSent.Last[0]);
                f.Close();
            }
        }

        [Fact]
        public void CalculatedInputWithItselfAsOperand_ShowsNoValue()
        {
            var key = Uid + "_R1";
            // A calculated input whose operand names itself; Settings is static and shared, hence
            // the removal in finally.
            Settings.GraphSetts[key] = new GraphSett { Active = 1, CalcIn = new CalcInSett { A1 = "R1" } };
            try
            {
                using (var f = new Form_Measuring())
                {
                    f.Prepare(UidFrame.Create(Ident), Item());
                    f.Show();
                    f.ProcessFrame(Measure(100, 1234), null, false);
                    var table = Find<DataGridView>(f, "mCtlMeasureGraphTable");
                    // The self-reference yields an empty cell rather than a number or an
                    // exception.
                    Assert.Equal("", table.Rows[0].Cells[key].Value);
                    f.Close();
                }
            }
            finally { Settings.GraphSetts.Remove(key); }
        }

        [Fact]
        public void EraseArchive_AsksFirst_AndDaSendsTheEraseFrame()
        {
            using (var f = new Form_Measuring())
            {
                f.Prepare(UidFrame.Create(Ident), Item());
                f.Show();
                // The handler is private, so it is reached by reflection and invoked with a null
                // sender.
                var click = typeof(Form_Measuring).GetMethod("mCtlEraseArc_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // The only message raised is this one question, and once it has been answered the
                // erase frame must have been sent.
                Assert.Equal(new[] { "Стереть архив устройства?" }, Sett.SettTests.AnsweringMessages(() => click.Invoke(f, new object[] { null, EventArgs.Empty })));
                Assert.Contains(mSent.Frames, x => x[0] == EraseFrame.frameId);
                f.Close();
            }
        }

        [Fact]
        public void CurrentInputCalibration_StepsFromRangeToWrittenCoefficients()
        {
            using (var f = new Form_Measuring())
            {
                f.Prepare(UidFrame.Create(Ident), Item());
                f.Show();
                // Switching to the calibration page is what starts the exchange with the device.
                Find<TabControl>(f, "mCtlTab").SelectedTab = (TabPage)f.Controls.Find("mCtlCalibPage", true)[0];
                // The clock calibration is read first.
                Assert.Equal(CalibRtcReqFrame.frameId, mSent.Last[0]);
                var rtc = new MemoryStream();
                var w = new BinaryWriter(rtc);
                // Clock calibration answer: a uint, the drift 12.5 as a float, and a byte that the
                // asserts below tie to the Cycle8 option.
                w.Write(CalibRtcResFrame.frameId); w.Write(0u); w.Write(12.5f); w.Write((byte)1);
                f.ProcessFrame(MuxFrame.Parse_(rtc.ToArray()), null, false);
                // Replace makes the check independent of a comma decimal separator.
                Assert.Equal("12.5 ppm", Find<Label>(f, "mCtlClbRtcPpmInfo").Text.Replace(',', '.'));
                Assert.True(Find<RadioButton>(f, "mCtlClbRtcCycle8").Checked);
                Assert.Equal(MeasureReqFrame.frameId, mSent.Last[0]);

                // the range of the selected channel (A1 or A11, as the device type allows)
                f.ProcessFrame(Measure(0, 5000), null, false);
                Assert.Equal(CalibAngReqFrame.frameId, mSent.Last[0]);
                byte ang = mSent.Last[1];
                Assert.Contains(ang, new byte[] { 0, 10 });
                Assert.Equal("20 mA(2 V)", Find<Label>(f, "mCtlClbAngHighVal_").Text);
                f.ProcessFrame(CalibAngRes(ang, 3, 4), null, false);
                var low = Find<Button>(f, "mCtlClbAngLowGo");
                var high = Find<Button>(f, "mCtlClbAngHighGo");
                Assert.True(low.Enabled);
                Assert.False(high.Enabled);

                // low point: the coefficients are cleared, read back, then a sample is taken
                mSent.Frames.Clear();
                low.PerformClick();
                // Frame id, channel, then a zero offset and a zero gain as two 16-bit values.
                Assert.Equal(new byte[] { CalibAngWriteFrame.frameId, ang, 0, 0, 0, 0 }, mSent.Frames[0]);
                Assert.Equal(CalibAngReqFrame.frameId, mSent.Frames[1][0]);
                f.ProcessFrame(CalibAngRes(ang, 0, 0), null, false);
                Assert.Equal(MeasureReqFrame.frameId, mSent.Last[0]);
                // The low sample keeps the raw code, so 100 is displayed as is.
                f.ProcessFrame(Measure(0, 100), null, false);
                Assert.Equal("100", Find<Label>(f, "mCtlClbAngLow").Text);
                Assert.False(low.Enabled);
                Assert.True(high.Enabled);

                // high point: offset -low/2, gain so that high + offset reaches 32000 counts (2^21 scale)
                high.PerformClick();
                // Cleared after the click, so Frames[0] is the coefficient write triggered by the
                // high sample.
                mSent.Frames.Clear();
                f.ProcessFrame(Measure(0, 63000), null, false);
                // With low = 100 and high = 63000: (31950 * 2 / 63000 - 1) * 2^21 ≈ 0.0142857 *
                // 2097152 ≈ 29959.3, which rounds to 29959.
                short c15 = (short)Math.Round(((32000 - 50) * 2 / 63000.0 - 1) * (1 << 21));
                var write = new MemoryStream();
                w = new BinaryWriter(write);
                // Expected write: id, channel, offset -50 (minus half of the low code 100), then
                // the gain.
                w.Write(CalibAngWriteFrame.frameId); w.Write(ang); w.Write((short)-50); w.Write(c15);
                Assert.Equal(write.ToArray(), mSent.Frames[0]);
                Assert.Equal(CalibAngReqFrame.frameId, mSent.Frames[1][0]);
                // the read-back ends the calibration: ready for the next one
                f.ProcessFrame(CalibAngRes(ang, -50, c15), null, false);
                Assert.Equal(c15.ToString(), Find<Label>(f, "mCtlClbAngHigh").Text);
                Assert.True(low.Enabled);
                Assert.False(high.Enabled);
                f.Close();
            }
        }

        [Fact]
        public void RadioInfoThatCannotBeRead_StillPollsTheOtherSim()
        {
            using (var f = new Form_Measuring())
            {
                f.Prepare(UidFrame.Create(Ident), Item());
                f.Show();
                Find<TabControl>(f, "mCtlTab").SelectedTab = (TabPage)f.Controls.Find("mCtlRadioPage", true)[0];
                // Opening the radio page requests information for SIM 1.
                Assert.Equal(new byte[] { RadioReqFrame.frameId, 1 }, mSent.Last);
                // one part, too short for RadioInfo
                f.ProcessFrame(RadioNetworkInfoFrame.Create(1, 0, 0, 1, new byte[3]), null, false);
                // The request moves on to SIM 2 instead of stalling on the failed answer.
                Assert.Equal(new byte[] { RadioReqFrame.frameId, 2 }, mSent.Last);
                f.Close();
            }
        }

        [Fact]
        public void Activation_SendsTheNewIdAndShowsTheIdTheDeviceReports()
        {
            using (var f = new Form_Measuring())
            {
                f.Prepare(UidFrame.Create(Ident), Item());
                f.Show();
                Find<TabControl>(f, "mCtlTab").SelectedTab = (TabPage)f.Controls.Find("mCtlActivatingPage", true)[0];
                // Only the 13 uid digits are typed in.
                Find<Control>(f, "mCtlId").Text = "1200100000177";
                Find<Button>(f, "mCtlActivate").PerformClick();
                // the new id with the firmware and configuration digits kept
                var sent = UidFrame.Parse_(mSent.Last);
                // 8 bytes give 16 hex digits: the typed uid followed by 951 from Ident.
                Assert.Equal("1200100000177951", sent.Uid.Bin2StrHEX(0, 8));
                // the device's UidFrame with it, as Form_Main hands it on
                f.UpdateOnGetUidState(sent);
                Assert.Equal("1200100000177951", Find<Label>(f, "mCtlDevId").Text);
                f.Close();
            }
        }

        /// <summary>The CSV archive a measuring window writes for these answers, closed after them.</summary>
        private static string[] ArchiveOf(params MuxFrame[] answers)
        {
            // Does nothing if the folder already exists.
            Directory.CreateDirectory(GlobalParam.CsvPath);
            // Old archives are deleted so that Single below finds only this window's file.
            foreach (var old in Directory.GetFiles(GlobalParam.CsvPath, "measure_data_*.csv"))
                File.Delete(old);
            var f = new Form_Measuring();
            f.Prepare(UidFrame.Create(Ident), Item());
            f.Show();
            foreach (var answer in answers)
                f.ProcessFrame(answer, null, false);
            // Closing the window is what completes the archive file.
            f.Close();
            return File.ReadAllLines(Directory.GetFiles(GlobalParam.CsvPath, "measure_data_*.csv").Single());
        }

        [Fact]
        public void Measurements_AreWrittenToTheCsvArchiveOnClose()
        {
            // Two answers give a header and two rows.
            var lines = ArchiveOf(Measure(100, 1234), Measure(104, 1300));
            Assert.Equal(3, lines.Length);
            Assert.Equal("дата время;CT1 (м3);D1;A1 (мА);A11 (мА)", lines[0]);
            // 100 * 0.5 = 50, D1 closed, and A1 and A11 both 12.34.
            Assert.EndsWith(";50;1;" + 12.34 + ";" + 12.34, lines[1]);
            // 104 * 0.5 = 52 and 1300 * 0.01 = 13, written without decimals.
            Assert.EndsWith(";52;1;13;13", lines[2]);
            // The first field is the sample time in day-first format.
            Assert.True(DateTime.TryParseExact(lines[1].Split(';')[0], "dd.MM.yyyy HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out _));
        }

        [Fact]
        public void CsvArchive_ALaterSampleWithMoreValues_KeepsToTheHeadersColumns()
        {
            // A11 is not in the first answer, so the header has no column for it
            var lines = ArchiveOf(Measure(100, 1234, a11: false), Measure(104, 1300));
            Assert.Equal("дата время;CT1 (м3);D1;A1 (мА)", lines[0]);
            // The second answer's A11 value is dropped, so its row keeps the header's four fields.
            Assert.Equal(4, lines[2].Split(';').Length);
            Assert.EndsWith(";52;1;13", lines[2]);
        }
    }
}
