/*
 * Names NTP leap indicator, mode and stratum values, each numbered from zero.
 */
namespace InternetTime
{
    /// <summary>
    /// Four values from 0 to 3, so they fit in two bits.
    /// </summary>
    public enum _LeapIndicator
    {
        NoWarning = 0,
        LastMinute61,
        LastMinute59,
        Alarm,
    }

    public enum _Mode
    {
        SymmetricActive = 0,
        SymmetricPassive,
        Client,
        Server,
        Broadcast,
        Unknown,
    }

    public enum _Stratum
    {
        Unspecified = 0,
        PrimaryReference,
        SecondaryReference,
        Reserved,
    }
}
