/*
 * Stores a rectangle as left, top, width and height, converts it to and from semicolon-separated
 * text, and copies it to or from a WinForms control. ToString writes the text that GetFromIni
 * parses, so "10;20;300;200" round-trips. GetFromIni also moves the rectangle back onto the
 * primary screen.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace brilavio
{
    public class PosSize
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public PosSize(int left, int top, int width, int height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        public override string ToString()
        {
            return string.Format("{0};{1};{2};{3}", Left, Top, Width, Height);
        }

        public void GetFromIni(string value)
        {
            string[] parts = value?.Split(';');
            // A null value, any non-integer part or a part count other than four leaves all four
            // fields unchanged.
            int[] array = parts != null && parts.All(x => int.TryParse(x, out _)) ? parts.Select(x => int.Parse(x)).ToArray() : null;
            if (array != null && array.Length == 4)
            {
                 Left = array[0];
                 Top = array[1];
                 Width = array[2];
                 Height = array[3];
                // Example: on a 1920-wide screen, Left 1800 and Width 400 give Left 1520; Width
                // 2000 would give -80, clamped to 0.
                if (Left + Width > Screen.PrimaryScreen.Bounds.Width)
                {
                    Left = Screen.PrimaryScreen.Bounds.Width - Width;
                    if (Left < 0) Left = 0;
                }
                if (Top + Height > Screen.PrimaryScreen.Bounds.Height)
                {
                    Top = Screen.PrimaryScreen.Bounds.Height - Height;
                    if (Top < 0) Top = 0;
                }
            }
        }

        public void Set(Control control, bool resizableH = false, bool resizableW = false)
        {
            if (!(Top < 0) || !(Left < 0))
            {
                control.Top = Top;
                control.Left = Left;
            }
            // Height and width are applied only when the caller marks that dimension resizable and
            // the stored value is not negative.
            if (resizableH && !(Height<0))
            {
                control.Height = Height;
            }
            if (resizableW && !(Width < 0))
            {
                control.Width = Width;
            }
        }

        public void Get(Control control)
        {
            // A negative control coordinate leaves the stored one unchanged, while both size
            // values are always copied.
            if (!(control.Top < 0))
            {
                Top = control.Top;
            }
            if (!(control.Left < 0))
            {
                Left = control.Left;
            }
            Height = control.Height;
            Width = control.Width;
        }
    }
}
