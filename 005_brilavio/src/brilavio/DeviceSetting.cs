/*
 * Holds one integer device setting named InfoViewNoShowVersion.
 */
namespace brilavio
{
    public class DeviceSetting
    {
        public int InfoViewNoShowVersion { get; set; }
    }
}
