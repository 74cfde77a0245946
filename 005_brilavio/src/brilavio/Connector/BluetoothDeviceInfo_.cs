/*
 * Plain record of one Bluetooth device: address text, optional name and pairing state.
 */
namespace brilavio.Connector
{
    public class BluetoothDeviceInfo_
    {
        public string DeviceAddress;
        public string DeviceName;
        public bool Authenticated;
    }
}
