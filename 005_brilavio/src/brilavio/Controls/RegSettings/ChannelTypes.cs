namespace brilavio.Controls.RegSettings
{
    /// <summary>
    /// Channel types without CSD, as ids of GlobalParam.dictChnlType: 0 GPRS/IP (client),
    /// 1 TCP/UDP (server), 2 SMS, 3 SMS+CSD (client), 4 SMS+TCP/UDP (server).
    /// </summary>
    public enum TChnlClasses
    {
        ioClient = 0,
        ioServer = 1,
        ioSimcomEmail = 2,
        ioCnSimcomClient = 3,
        ioCnSimcomServer = 4,
    }

    /// <summary>
    /// Channel types that RgConfig.chnlCsd selects (ConnectionSettings.GetChnlType), as ids of
    /// GlobalParam.dictChnlType: csd 1 is CSD/IP (6), csd 3 CSD/UDP (5), csd 2 is SMS (2) or
    /// SMS+CSD (3) on a client channel by chnlIp, SMS+TCP/UDP (4) on a server channel.
    /// </summary>
    public enum TChnlCsd
    {
        csdCommuticatorClient = 2,
        csdCommuticatorServer = 3,
        csdSimcomClient = 4,
        csdSimcomServer = 4,
        csdXDLC = 5,
        csdSms = 6,
    }

    /// <summary>RgConfig.simcom_model: the modem module fitted.</summary>
    public enum TSimcomModem
    {
        modSim800 = 8,
    }

    /// <summary>Schedule type of a channel (MCKCfgSchedule.type); 5 keeps it always on.</summary>
    public enum TMckChnlValueType
    {
        cmckvtAlwaysOn = 5,
    }
}
