/*
 * Pairs a WinForms button with a separately kept visibility flag.
 */
using System.Windows.Forms;

namespace brilavio.Controls.RegSettings
{
    public class ButtonIn
    {
        public Button Obj { get; set; } = null;
        public bool Visible { get; set; }
    }
}
