/*
 * Declares the user32 GetScrollInfo call, the SCROLLINFO structure it fills and the flag and bar
 * values it takes. A caller sets fMask to choose which fields are filled, then passes the
 * structure by reference.
 */
using System;
using System.Runtime.InteropServices;

namespace brilavio
{
    /// <summary>user32 GetScrollInfo: the position of a window's scroll bar.</summary>
    public static class ScrollInfo
    {
        [Flags]
        public enum SIF : int
        {
            RANGE = 0x1,
            PAGE = 0x2,
            POS = 0x4,
            TRACKPOS = 0x10,
        }

        public enum ScrollBarDirection : int
        {
            SB_HORZ = 0,
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct SCROLLINFO
        {
            /// <summary>
            /// Must be set to the structure's size (Marshal.SizeOf) before the call, as Win32
            /// requires.
            /// </summary>
            public int cbSize;
            public SIF fMask;
            public int nMin;
            public int nMax;
            public int nPage;
            public int nPos;
            public int nTrackPos;
        }

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool GetScrollInfo(IntPtr hwnd, int fnBar, ref SCROLLINFO lpsi);
    }
}
