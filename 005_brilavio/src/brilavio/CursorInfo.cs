using System.Drawing;

namespace brilavio
{
    /// <summary>
    /// One line of the chart cursor's box: the time ("datetime") or a series with its value.
    /// </summary>
    public class CursorInfo
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Unit { get; set; }
        public Color BackColor { get; set; }

        public string GetFullValue()
        {
            return string.IsNullOrEmpty(Unit?.Trim()) ? Value : $"{Value} {Unit}";
        }
    }
}
