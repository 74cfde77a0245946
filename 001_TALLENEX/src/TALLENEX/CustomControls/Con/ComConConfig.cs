/*
 * A plain struct of serial-port settings: port string, baud rate, parity, data bits, stop bits and
 * handshake.
 */
using System.Security.Permissions;

namespace TALLENEX.CustomControls.Con
{
    public struct ComConConfig
    {
        public string port;
        public int baudrate;
        public System.IO.Ports.Parity parity;
        public byte dataBits;
        public System.IO.Ports.StopBits stopBits;
        public System.IO.Ports.Handshake handshake;
    }
}
