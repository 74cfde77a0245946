using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace brilavio.Util
{
    public class RConverter
    {
        public static int IpToInt32(string ipAddress)
        {
            IPAddress ip = IPAddress.Parse(ipAddress);
            byte[] addrArr = ip.GetAddressBytes();
            Array.Reverse(addrArr);
            return BitConverter.ToInt32(addrArr, 0);
        }

        public static string Int32ToIp(int ipAddress)
        {
            byte[] bytes = BitConverter.GetBytes(ipAddress);
            Array.Reverse(bytes);
            return new IPAddress(bytes).ToString();
        }
    }
}
