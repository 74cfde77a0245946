/*
 * Checks that RgConfigPanel's pages show a hand-built RgConfig and give it back unchanged, and
 * that single wrong edits are refused. Fill hosts a new panel on a shown Form and calls Init,
 * CfgVersionChanged and FillUI in that order before any page is read. VerifyAndSet then rebuilds
 * the config from the pages, and Diff walks the result against a serialize/deserialize copy by
 * reflection. The refusal tests reach a page and its controls through private fields with Field
 * and edit one value. They then expect VerifyAndSet to fail with a given message, while a timer
 * closes any modal dialog it raises.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using brilavio;
using brilavio.Controls.RegSettings;
using Xunit;

namespace Tests.P005.Config
{
    /// <summary>
    /// The device configuration pages as RgConfigPanel drives them: every page filled from one
    /// configuration made by hand, collected back, and one rule of each page refusing a wrong edit.
    /// </summary>
    public class ConfigPagesTests
    {
        // A 1xx logger (AAA 125, BB 01) with bootloader HH 40, firmware 2.95.
        private const string Uid = "1250112345640";
        /// <summary>
        /// The same firmware id goes to CfgVersionChanged and to every VerifyAndSet, so pages are
        /// filled and verified against one firmware.
        /// </summary>
        private const int FwId = 2095;

        /// <summary>
        /// Returns a new configuration on each call, with values set on several pages, so a page
        /// that drops or changes a field shows up in the round-trip Diff; tests may edit their copy
        /// freely.
        /// </summary>
        private static RgConfig MakeConfig()
        {
            // Model and variant come from the same Uid that Fill passes to Init, so the
            // configuration and the panel agree on the device.
            var cfg = new RgConfig(RgConfig.GetAAA(Uid), RgConfig.GetBB(Uid), false);
            cfg.simCard[0].apnName = "internet.test";                 // SIM
            cfg.comnType = 2;                                         // archive sending over TCP
            cfg.dcIp = 0x0100000A;
            cfg.dcPort = 5000;
            cfg.dcPhone = "+79001234567";
            cfg.chnlType = 1;                                         // TCP/UDP server channel
            cfg.chnlServerPort = 7001;
            cfg.prx[0].chnlTimeout = 180;                             // the page fixes it while unused
            cfg.timeTz = 12;                                          // time zone
            cfg.dsc[6].enabled = true;                                // D7
            cfg.cnt[3].enabled = true;                                // CT4
            // The analog array is indexed through GlobalParam.AngMapIndex, so the channel set here
            // is the one at map entry 1, not necessarily cfg.ang[1].
            cfg.ang[GlobalParam.AngMapIndex[1]].enabled = true;       // A2
            cfg.ac[1].phone = "+79007654321";                         // alarm brigade 2
            // the names and the counter flag the Modbus page gives its first device
            cfg.modbus[0].name = "Устройство 1";
            cfg.modbus[0].meas[0].name = "Параметр 1.1";
            cfg.modbus[0].meas[0].is_counter = 1;
            return cfg;
        }

        /// <summary>
        /// The Registrator gets a default passport carrying the test Uid and no remote template
        /// type. The panel is added to a Form that is shown before Init. The form is returned so
        /// the caller can dispose it, which also disposes the panel.
        /// </summary>
        private static RgConfigPanel Fill(RgConfig cfg, out Form host)
        {
            var pas = new Registrator.RgPassport();
            pas.Default();
            pas.uid = Uid;
            var rg = new Registrator(pas, RemoteCfgTemplateTypeDevice.None, null);
            var panel = new RgConfigPanel();
            host = new Form();
            host.Controls.Add(panel);
            host.Show();
            panel.Init(rg, cfg, RgConfig.GetAAA(Uid), RgConfig.GetBB(Uid), RgConfig.GetHH(Uid));
            panel.CfgVersionChanged(FwId);
            panel.FillUI();
            return panel;
        }

        /// <summary>
        /// Reads a non-public instance field by reflection. A wrong name, or a private field
        /// declared on a base type, gives a null FieldInfo and so a NullReferenceException; a field
        /// of another type fails the cast.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>the fields of a and b that differ (a string left null reads back as "")</summary>
        private static void Diff(object a, object b, string path, List<string> diffs)
        {
            // A null on one side and "" on the other count as equal, so a string the config leaves
            // null but a page writes back empty is not reported.
            if ((a == null && "".Equals(b)) || (b == null && "".Equals(a))) return;
            if (a == null || b == null)
            {
                // Exactly one side null is a difference named by its path alone; both null count
                // as equal.
                if (a != b) diffs.Add(path);
                return;
            }
            Type t = a.GetType();
            if (t.IsPrimitive || t.IsEnum || a is string)
            {
                // Compared with Equals, so numbers must match exactly: a scale of 0.25 read back
                // as 0.2500001 is reported as "cfg.cnt[1].scale: 0.25 / 0.2500001".
                if (!a.Equals(b)) diffs.Add($"{path}: {a} / {b}");
                return;
            }
            if (a is Array arr)
            {
                var ea = arr.GetEnumerator();
                var eb = ((Array)b).GetEnumerator();
                // Elements are paired by position until either array ends, and the index is
                // appended to the path, e.g. cfg.dsc[6].
                for (int i = 0; ea.MoveNext() && eb.MoveNext(); i++) Diff(ea.Current, eb.Current, $"{path}[{i}]", diffs);
                return;
            }
            // Any other class or struct is compared field by field, public and private, so a
            // difference deep inside is reported with its full path, e.g.
            // cfg.modbus[0].meas[0].is_counter.
            foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
                Diff(f.GetValue(a), f.GetValue(b), path + "." + f.Name, diffs);
        }

        [Fact]
        public void RgConfigPanel_FillsEveryPage_AndCollectsTheSameConfigBack()
        {
            RgConfig cfg = MakeConfig();
            // The expected copy is taken before Fill, so any change the panel later makes to cfg
            // itself cannot hide a difference.
            RgConfig expected = RgConfig.DeSerialize(RgConfig.Serialize(cfg));
            RgConfigPanel panel = Fill(cfg, out Form host);
            try
            {
                // Nine pages are expected for this model and firmware; adding or dropping one
                // changes the count.
                Assert.Equal(9, panel.tabSequence.Count);
                // VerifyAndSet rebuilds the configuration from every page into back; if it fails,
                // ValidatingError becomes the assertion message.
                Assert.True(panel.VerifyAndSet(out RgConfig back, true, FwId, false), panel.ValidatingError);
                var diffs = new List<string>();
                Diff(expected, back, "cfg", diffs);
                Assert.Empty(diffs);
            }
            finally { host.Dispose(); }
        }

        /// <summary>Fills the pages, applies edit to the page's controls, and verifies.</summary>
        private static string Refused(string page, Action<UserControl> edit)
        {
            // Each call starts from a fresh MakeConfig and its own panel, so one test's edit does
            // not leak into another.
            RgConfigPanel panel = Fill(MakeConfig(), out Form host);
            // Some pages also show the refusal in a message box: it is closed as it opens.
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                // At most one modal form other than the host is closed per tick, every 100 ms,
                // until the timer is disposed.
                foreach (Form f in Application.OpenForms)
                    if (f != host && f.Modal) { f.Close(); break; }
            };
            try
            {
                // page names the panel's private field that holds the page control; the edit then
                // reaches that page's own controls the same way.
                edit(Field<UserControl>(panel, page));
                closer.Start();
                // The refusal must come from VerifyAndSet; its ValidatingError is returned so each
                // test can look for its own message.
                Assert.False(panel.VerifyAndSet(out RgConfig back, true, FwId, false));
                return panel.ValidatingError;
            }
            finally
            {
                closer.Dispose();
                host.Dispose();
            }
        }

        [Fact]
        public void BasicPage_RefusesABadServerPhone()
        {
            string err = Refused("mCtlRgBasicPanel", p => Field<TextBox>(p, "mCtlSmsDcPhoneVal").Text = "8 900 123");
            Assert.Contains("Неверный формат номера телефона 'Сервера данных'", err);
        }

        [Fact]
        public void ConnectionPage_RefusesABadDevicePort()
        {
            // 70000 is above 65535, the largest TCP port number, so the device port of channel 1
            // must be refused.
            string err = Refused("mCtlRgConnectionPanel", p => Field<TextBox>(p, "mCtlTtDevicePortVal").Text = "70000");
            Assert.Contains("Неверный формат TCP порта устройства канала #1", err);
        }

        [Fact]
        public void TimePage_RefusesANonNumericSntpPort()
        {
            string err = Refused("mCtlRgTimeSettingPanel", p =>
            {
                // The source is switched to entry 1 of dictTimeSrc before the port is edited, and
                // the expected message mentions SNTP.
                Field<ComboBox>(p, "mCtlTimeSrcVal").Text = GlobalParam.dictTimeSrc[1];
                Field<Control>(p, "mCtlTimeSntp1Port").Text = "12a";
            });
            Assert.Contains("SNTP", err);
        }

        [Fact]
        public void SmsAlarmPage_RefusesABadBrigadePhone()
        {
            string err = Refused("mCtlSmsAlarmSettingsPanel", p => Field<TextBox>(p, "mCtlSmsAcPhone2Val").Text = "89001234567");
            Assert.Contains("аварийной бригады #2", err);
        }

        [Fact]
        public void CounterPage_RefusesAStartValueNotAMultipleOfThePulseWeight()
        {
            string err = Refused("mCtlRgCounterPanel", p =>
            {
                // A counter channel is itself a control with private fields, so Field is applied
                // twice: from the page to the channel, then from the channel to its text boxes.
                var ch = Field<Control>(p, "mCtlCntInMclCfgPanel1");
                Field<TextBox>(ch, "mCtlScaleVal").Text = "0.5";
                // 1.3 / 0.5 = 2.6 pulses, which is not a whole number, so the start value is not a
                // multiple of the weight.
                Field<TextBox>(ch, "mCtlStartVal").Text = "1.3";
            });
            Assert.Contains("Стартовое значение не кратно весу импульса", err);
        }

        [Fact]
        public void AnalogPage_RefusesARangeWithMinAboveMax()
        {
            string err = Refused("mCtlRgAnalogPanel", p =>
            {
                var ch = Field<Control>(p, "mCtlAdcIn1");
                // On analog input 1, a min of 10 above a max of 5.
                Field<TextBox>(ch, "mCtlMinValue").Text = "10";
                Field<TextBox>(ch, "mCtlMaxValue").Text = "5";
            });
            Assert.Contains("Min > Max", err);
        }

        [Fact]
        public void AnalogPage_InARemoteTemplate_StoresTheOneDayPeriodInSeconds()
        {
            var pas = new Registrator.RgPassport();
            pas.Default();
            // A Logger template type with no params of its own; the assertion reads
            // rg.cfgTemplateParams after the edit, where the page stores its value as text.
            var rg = new Registrator(pas, RemoteCfgTemplateTypeDevice.Logger, null);
            var panel = new RgConfigPanel();
            var host = new Form();
            host.Controls.Add(panel);
            host.Show();
            try
            {
                // a remote logger template has no device of its own: it takes the model 0x120
                panel.Init(rg, new RgConfig(0x120, 0, false), 0x120, 0, 40);
                panel.CfgVersionChanged(FwId);
                panel.FillUI();
                var period = Field<ComboBox>(Field<UserControl>(panel, "mCtlRgAnalogPanel"), "mCtlPeriodVal");
                // AngPeriodDict is keyed by seconds, so this selects the text shown for 86400 (24
                // × 3600, one day).
                period.Text = AdcSettings.AngPeriodDict[86400];
                // Setting the combo's Text alone writes the key angPeriod into the template
                // params, and the value is stored in seconds, not as the text shown.
                Assert.Equal("86400", rg.cfgTemplateParams.GetValue("angPeriod"));
            }
            finally { host.Dispose(); }
        }

        [Fact]
        public void ModbusPage_ShowsTwoStopBits_AndStoresThemBack()
        {
            RgConfig cfg = MakeConfig();
            cfg.modbusCommon.uartStopbits = 3;                        // two stop bits, as the pages store them
            RgConfigPanel panel = Fill(cfg, out Form host);
            try
            {
                var stopBits = Field<ComboBox>(Field<UserControl>(panel, "modbusSettings1"), "mCtlUartStopBitsVal");
                // The stored value 3 is shown as "2" in the stop bits combo.
                Assert.Equal("2", stopBits.Text);
                Assert.True(panel.VerifyAndSet(out RgConfig back, true, FwId, false), panel.ValidatingError);
                // VerifyAndSet writes 3 back, not the "2" the combo shows.
                Assert.Equal(3, back.modbusCommon.uartStopbits);
            }
            finally { host.Dispose(); }
        }
    }
}
