using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using brilavio;
using brilavio.Controls.RegSettings;
using Xunit;

namespace Tests.P005.Config
{
    /// <summary>
    /// The configuration window's jobs without a database: a device's configuration applied to
    /// its file (the one the upload sends) and read back, a template kept in its files, and the
    /// template's configuration made a device's next one.
    /// </summary>
    public class RgConfigurationTests
    {
        private const string Uid = "1250112345640";

        static RgConfigurationTests()
        {
            // GetBytes writes the server id of the program's config.ini; give it one.
            var pm = typeof(RgConfig).Assembly.GetType("brilavio.ProgramModel");
            var model = typeof(Util.Singleton<>).MakeGenericType(pm).GetProperty("Instance").GetValue(null);
            ((brilavio.SvcSettings.XmlToolModel)pm.GetProperty("XmlToolModel").GetValue(model)).CCCCCC = 42;
        }

        private static Registrator MakeRg(string uid, bool template)
        {
            var pas = new Registrator.RgPassport();
            pas.Default();
            pas.uid = uid;
            pas.name = template ? "Шаблон теста" : "";
            return new Registrator(pas, RemoteCfgTemplateTypeDevice.None, null) { TemplateItem = template, IdScfg = "2.95" };
        }

        /// <summary>Opens the window of rg on cfg and presses Apply.</summary>
        private static Form_RgConfiguration Apply(Registrator rg, RgConfig cfg, CfgStateChangedHandler onCfgState)
        {
            // No new counter or battery start values: Apply would ask to confirm them first.
            cfg.angC.initChargeValueEnabled = false;
            foreach (var c in cfg.cnt) c.initValueEnabled = false;
            var item = new RegistratorListViewItem(rg);
            item.ShowConfigForm(cfg, null, onCfgState, null, null, false, null);
            Form_RgConfiguration form = item.CfgForm;
            ((Button)form.Controls.Find("mCtlApply", true)[0]).PerformClick();
            return form;
        }

        [Fact]
        public void Apply_SavesTheDeviceFile_WhichReadsBackTheSameConfig()
        {
            var cfg = new RgConfig(RgConfig.GetAAA(Uid), RgConfig.GetBB(Uid), false);
            cfg.timeTz = 12;
            cfg.dsc[6].enabled = true;
            cfg.prx[0].chnlTimeout = 180;
            cfg.modbus[0].name = "Устройство 1";
            cfg.modbus[0].meas[0].name = "Параметр 1.1";
            cfg.modbus[0].meas[0].is_counter = 1;
            Registrator rg = MakeRg(Uid, false);
            string saved = null;
            Form_RgConfiguration form = Apply(rg, cfg, (uin, ss, n, dt) => saved = $"{uin} {ss} {n}");
            try
            {
                // the first configuration of firmware 2.95: id uid + "95" + n 0
                Assert.Equal($"{Uid} 95 0", saved);
                // the connector panel lies under the configuration panel when the window opens
                Assert.True(form.Controls.Find("mCtlRgConnectorPanel", true)[0].Top >= form.Controls.Find("mCtlRgConfigPanel", true)[0].Bottom);
                Assert.True(File.Exists(Path.Combine(GlobalParam.ConfigPath, Uid + "950")));
                Assert.Equal("2.95", rg.IdScfg);
                Assert.Equal(0, rg.IdNcfg);

                RgConfig back = Form_RgConfiguration.GetConfigFromFile(GlobalParam.ConfigPath, Uid);
                Assert.NotNull(back);
                Assert.Equal(12, back.timeTz);
                Assert.True(back.dsc[6].enabled);
                Assert.Equal(cfg.GetBytes(Uid + "950", 95), back.GetBytes(Uid + "950", 95));
            }
            finally
            {
                form.Close();
                Assert.Equal("", Form_RgConfiguration.DeleteCfgFileItem(Uid));
            }
            Assert.Null(Form_RgConfiguration.GetConfigFromFile(GlobalParam.ConfigPath, Uid));
        }

        [Fact]
        public void VirtualDevice_SavesAProtocolItIsOffered_AndOpensAgain()
        {
            const string virtualUid = "0000001200345";
            var cfg = new RgConfig(RgConfig.GetAAA(virtualUid), RgConfig.GetBB(virtualUid), false);
            Form_RgConfiguration form = Apply(MakeRg(virtualUid, false), cfg, null);
            form.Close();
            try
            {
                // the default protocol (0) is not one a virtual device is offered: the first offered one is kept
                Assert.Equal(3, Form_RgConfiguration.GetConfigFromFile(GlobalParam.ConfigPath, virtualUid).chnlProtocol);
                var item = new RegistratorListViewItem(MakeRg(virtualUid, false));
                item.ShowConfigForm(null, null, null, null, null, false, null);
                item.CfgForm.Close();
            }
            finally
            {
                Form_RgConfiguration.DeleteCfgFileItem(virtualUid);
            }
        }

        [Fact]
        public void Template_IsKeptInItsFiles_AndBecomesADevicesNextConfig()
        {
            const string templateUid = "12501XXXX004X";
            var cfg = new RgConfig(RgConfig.GetAAA(Uid), RgConfig.GetBB(Uid), false);
            cfg.timeTz = 7;
            cfg.prx[0].chnlTimeout = 180;
            cfg.modbus[0].name = "Устройство 1";
            cfg.modbus[0].meas[0].name = "Параметр 1.1";
            cfg.modbus[0].meas[0].is_counter = 1;
            Form_RgConfiguration form = Apply(MakeRg(templateUid, true), cfg, null);
            form.Close();
            try
            {
                Assert.True(Form_RgConfiguration.ExistTemplateItem(templateUid));
                Registrator template = Form_RgConfiguration.GetTemplateItems().Single(x => x.mPassport.uid == templateUid);
                Assert.Equal("Шаблон теста", template.mPassport.name);
                // saved without a group, it is listed in the common group (the list sorts on the group)
                Assert.Equal("Общая группа", template.mPassport.group);
                Assert.True(template.TemplateItem);
                Assert.Equal(7, Form_RgConfiguration.GetConfigFromFile(GlobalParam.TemplatePath, templateUid).timeTz);

                // a factory template is deleted in manufacture mode only
                Assert.NotEqual("", Form_RgConfiguration.DeleteTemplateItem(templateUid, true));

                Registrator device = MakeRg(Uid, false);
                device.IdNcfg = 3;
                Form_RgConfiguration.CreateConfigFromTemplate(template, device);
                Assert.Equal(4, device.IdNcfg);
                Assert.Equal(7, Form_RgConfiguration.GetConfigFromFile(GlobalParam.ConfigPath, Uid).timeTz);
                Assert.True(File.Exists(Path.Combine(GlobalParam.ConfigPath, Uid + "954")));
            }
            finally
            {
                Form_RgConfiguration.DeleteCfgFileItem(Uid);
                Assert.Equal("", Form_RgConfiguration.DeleteTemplateItem(templateUid, false));
            }
            Assert.False(Form_RgConfiguration.ExistTemplateItem(templateUid));
        }
    }
}
