/*
 * Channel numbers 0 to 2, stored as a byte.
 */
namespace Protocol.Frame.Mux
{
    public enum PcsChannel : byte
    {
        Config = 0,
        Archive,
        McSoftware,
    }
}
