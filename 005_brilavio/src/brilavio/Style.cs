/*
 * Pairs a background colour with a font colour; both are Color.Empty until set.
 */
using System.Drawing;

namespace brilavio
{
    public class Style
    {
        public Color BackColor { get; set; }
        public Color FontColor { get; set; }
    }
}
