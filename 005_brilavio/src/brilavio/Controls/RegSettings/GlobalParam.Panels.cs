using System.Collections.Generic;
using System.Linq;

namespace brilavio.Controls.RegSettings
{
    /// <summary>
    /// The parts of GlobalParam that the settings pages use with the schedule types.
    /// </summary>
    public static partial class GlobalParam
    {
        /// <summary>
        /// Display order (RemoteCfgTemplateParam.Index) of each remote-template parameter, tab by
        /// tab. A schedule takes its code and the 4 after it (type, period, day, weekday, time),
        /// a SIM card its code and the 4 after it (pin, phone, apn, apn_login, apn_pass).
        /// </summary>
        public static readonly Dictionary<string, int> dictTemplateCode = BuildTemplateCodes();

        private static Dictionary<string, int> BuildTemplateCodes()
        {
            var d = new Dictionary<string, int>();
            void Add(int code, params string[] keys) { foreach (var k in keys) d[k] = code++; }
            Add(100, "sim1.pin", "sim1.phone", "sim1.apn", "sim1.apn_login", "sim1.apn_pass");
            Add(110, "sim2.pin", "sim2.phone", "sim2.apn", "sim2.apn_login", "sim2.apn_pass");
            Add(120, "nb_iot", "nb_iotBand", "lte_type", "lte_band", "gsm_band");
            Add(200, "comnType", "timeShift", "QoS", "accounts", "typeServer", "dcPhone", "userPhone", "dcIp", "dcPort", "dcIp2", "dcPort2", "sms", "smsPass", "smsPhone");
            Add(220, "arcSchType", "arcSchPeriod", "arcSchDay", "arcSchWeek", "arcSchTime");
            Add(300, "chnlType", "chnlDevicePort", "chnlServerPort", "chnlIp", "chnlTimeout", "chnlProtocol", "channelServerType");
            Add(310, "chnlSchType", "chnlSchPeriod", "chnlSchDay", "chnlSchWeek", "chnlSchTime");
            Add(320, "prx[0].chnlIp", "prx[0].chnlTimeout", "prx[0].chnlProtocol", "uartDiagInfo", "splitter", "valvora_slave",
                "prx_modbus_source", "prx_angcntdsc_in", "prx_modbus_in", "prx_tech_in", "prx_modbus_period", "prx_modbus_timeout", "prx_modbus_cnt_pooling",
                "modemSendID", "modemSendIMEI", "modemSendRSSI", "modemRecvID");
            Add(400, "timeSyncSrc", "timeSntp1Ip", "timeSntp2Ip", "timeTz", "timeSavingEnabled");
            Add(500, "cntPeriod", "cntDelay12", "cntDelay34", "cntDelay56", "angPeriod", "angDelay");
            int code = 600;
            foreach (var ac in Enumerable.Range(1, 4).Select(i => $"ac{i}"))
                Add((code += 10) - 10, $"{ac}_phone", $"{ac}_email", $"{ac}_in", $"{ac}_sys");
            return d;
        }

        /// <summary>
        /// The close timeout of a transparent channel does not apply to a channel that is always
        /// open, nor to the Modbus service protocol (3) that holds its own session.
        /// </summary>
        public static bool TotsDisabled(ScheduleSettings.SchType schType, int protocol)
        {
            return schType == ScheduleSettings.SchType.Always || protocol == 3;
        }

        /// <summary>Before firmware id 64 the close timeout is fixed too.</summary>
        public static bool TotsDisabled(int cfgVersion, ScheduleSettings.SchType schType, int protocol)
        {
            return cfgVersion < 64 || TotsDisabled(schType, protocol);
        }
    }
}
