using System;

namespace brilavio
{
    /// <summary>
    /// One device of the list (logger or modem), a template item or a remote configuration
    /// template: its passport, the firmware and config ids on the device and in the config, and
    /// what the database knows of its connections.
    /// </summary>
    public class Registrator
    {
        /// <summary>The device's row of rg_passport.</summary>
        [Serializable]
        public struct RgPassport
        {
            public string uid;
            public string name;
            public string group;
            public string depiction;
            public string imei;
            public string imsi1;
            public string imsi2;
            public byte active;
            public byte constructive;
            public Date? dt_last_rep;
            public Date? dt_next_rep;
            public int? gps_e;
            public int? gps_n;
            /// <summary>-1: not set for this device, -2: not stored (templates)</summary>
            public int ArcServiceStorageDuration;
            public int DbCntResultStorageDuration;

            public void Default()
            {
                uid = "";
                name = "";
                // the group the list and the database give an item without one
                group = "Общая группа";
                depiction = "";
                imei = "";
                imsi1 = "";
                imsi2 = "";
                active = 1;
                constructive = 0;
                dt_last_rep = null;
                dt_next_rep = null;
                gps_e = null;
                gps_n = null;
                ArcServiceStorageDuration = -1;
                DbCntResultStorageDuration = -1;
            }
        }

        /// <summary>One connector of the device (a row of rg_connector).</summary>
        [Serializable]
        public struct RgConnector
        {
            public byte connector;
            public string channel_name;
            public string equipment_name;
            public string manufacture_number;
            public string info;
            public Date? dt_installation;
            public Date? dt_checkup;
            public string note;
        }

        public RgPassport mPassport;
        public RemoteCfgTemplateParams cfgTemplateParams;
        public bool mCSD;

        public string Name { get; set; }
        public bool FromFileItem { get; set; }
        public bool TemplateItem { get; set; }
        public bool TemplateDefault { get; set; }
        public bool FactoryTemplateItem { get; set; }

        /// <summary>firmware name of the config and of the device, and their config numbers</summary>
        public string IdScfg { get; set; }
        public string IdSdev { get; set; }
        public sbyte IdNcfg { get; set; } = -1;
        public sbyte IdNdev { get; set; } = -1;
        /// <summary>the config was sent and the device has not confirmed it yet</summary>
        public bool SendedCfg { get; set; }

        public DateTime? dtCfgCreated { get; set; }
        public DateTime? dtCfgSended { get; set; }
        public DateTime? dtFirstConnected { get; set; }
        public DateTime? dtLastConnected { get; set; }
        public DateTime? dtNextConnected { get; set; }
        /// <summary>minutes between connections by schedule</summary>
        public int? LastPeriod { get; set; }
        public bool? AllowMap { get; set; }
        public int? CountLostConnect { get; set; }
        public int? DaysInWork { get; set; }
        public int? DaysOutOfWork { get; set; }

        /// <summary>The device runs the firmware its config was made for.</summary>
        public bool FwIsSynch => IdScfg != null && IdScfg == IdSdev;

        /// <summary>The device runs the config (firmware and number) held for it.</summary>
        public bool IsSynch => FwIsSynch && IdNcfg == IdNdev;

        public Registrator(RemoteCfgTemplateTypeDevice cfgTemplate)
        {
            mPassport.Default();
            cfgTemplateParams = new RemoteCfgTemplateParams(cfgTemplate);
        }

        public Registrator(RgPassport passport, RemoteCfgTemplateTypeDevice cfgTemplate, RemoteCfgTemplateParams templateParams)
        {
            mPassport = passport;
            cfgTemplateParams = templateParams ?? new RemoteCfgTemplateParams(cfgTemplate);
            Name = passport.name;
        }
    }
}
