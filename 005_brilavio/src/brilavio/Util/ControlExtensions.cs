using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace brilavio.Util
{
    /// <summary>
    /// Stops and restarts the painting of a control (WM_SETREDRAW) while it is refilled.
    /// </summary>
    public static class ControlExtensions
    {
        private const int WM_SETREDRAW = 0x000B;

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        public static void SuspendDrawing(this Control control)
        {
            SetRedraw(control, false);
        }

        public static void ResumeDrawing(this Control control)
        {
            SetRedraw(control, true);
            control.Refresh();
        }

        private static void SetRedraw(Control control, bool on)
        {
            try
            {
                SendMessage(control.Handle, WM_SETREDRAW, (IntPtr)(on ? 1 : 0), IntPtr.Zero);
            }
            catch (DllNotFoundException)
            {
                // No user32 (Mono on Linux): the control just paints as it changes.
            }
            catch (EntryPointNotFoundException)
            {
            }
        }
    }
}
