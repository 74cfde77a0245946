/*
 * Defines three service operations as an enum, numbered 0 to 2 in declaration order.
 */
namespace Protocol.Frame.Mid
{
    public enum TypeServiceOperation
    {
        Start,
        Stop,
        Restart
    }
}
