/*
 * Gives an up-down control its range, step and value text.
 */
namespace brilavio.Controls
{
    public interface UpDownModel
    {
        int MinValue { get; }
        int MaxValue { get; }
        int Stap { get; }

        string ToStringValue(int value);
    }
}
