/*
 * Names the start, stop and restart operations for a service.
 */
namespace Protocol.Frame.Mid
{
    public enum TypeServiceOperation
    {
        Start = 0,
        Stop,
        Restart,
    }
}
