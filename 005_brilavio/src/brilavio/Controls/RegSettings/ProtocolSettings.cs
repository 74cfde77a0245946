using System.Linq;

namespace brilavio.Controls.RegSettings
{
    /// <summary>
    /// The channel protocols as the parallel arrays ProxySettings reads: names and their codes,
    /// taken from GlobalParam.dictProtocolType (code 4 carries the modem ID/IMEI/RSSI).
    /// </summary>
    public static class ProtocolSettings
    {
        public static readonly string[] sPrtTypeSet = GlobalParam.dictProtocolType.OrderBy(x => x.Key).Select(x => x.Value).ToArray();
        public static readonly byte[] sPrtTypeMap = GlobalParam.dictProtocolType.OrderBy(x => x.Key).Select(x => (byte)x.Key).ToArray();
    }
}
