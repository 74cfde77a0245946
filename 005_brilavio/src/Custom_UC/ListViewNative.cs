using System;
using System.Drawing;

namespace Custom_UC
{
    /// <summary>
    /// Each value is an offset from FIRST, so SETBKCOLOR is 0x2001; offset 0xA has no member.
    /// </summary>
    public enum CCM : uint
    {
        FIRST = 0x2000,
        SETBKCOLOR = FIRST + 0x1,
        SETCOLORSCHEME = FIRST + 0x2,
        GETCOLORSCHEME = FIRST + 0x3,
        GETDROPTARGET = FIRST + 0x4,
        SETUNICODEFORMAT = FIRST + 0x5,
        GETUNICODEFORMAT = FIRST + 0x6,
        SETVERSION = FIRST + 0x7,
        GETVERSION = FIRST + 0x8,
        SETNOTIFYWINDOW = FIRST + 0x9,
        SETWINDOWTHEME = FIRST + 0xB,
        DPISCALE = FIRST + 0xC,
    }

    public enum GroupState
    {
        /// <summary>
        /// COLLAPSIBLE is a separate bit and can be combined with COLLAPSED, giving 9.
        /// </summary>
        COLLAPSIBLE = 8,
        COLLAPSED = 1,
        EXPANDED = 0,
    }

    /// <summary>
    /// Combine members with |; bits 0x20 to 0x80 have no member.
    /// </summary>
    [Flags]
    public enum LVGF : uint
    {
        NONE = 0x00000000,
        HEADER = 0x00000001,
        FOOTER = 0x00000002,
        STATE = 0x00000004,
        ALIGN = 0x00000008,
        GROUPID = 0x00000010,
        SUBTITLE = 0x00000100,
        TASK = 0x00000200,
        DESCRIPTIONTOP = 0x00000400,
        DESCRIPTIONBOTTOM = 0x00000800,
        TITLEIMAGE = 0x00001000,
        EXTENDEDIMAGE = 0x00002000,
        ITEMS = 0x00004000,
        SUBSET = 0x00008000,
        SUBSETITEMS = 0x00010000,
    }

    /// <summary>
    /// Struct fields keep declaration order in memory, so reordering changes the layout seen by
    /// native code.
    /// </summary>
    public struct LVHITTESTINFO
    {
        public Point pt;
        public LVHT flags;
        public int iItem;
        public int iSubItem;
        public int iGroup;
    }
}
