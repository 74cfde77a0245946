/*
 * Declares Win32 common-control (CCM) and list-view (LVM) message numbers, group and hit-test
 * flags, and the LVHITTESTINFO and LVGROUP structs for native calls. Message values are built as a
 * base (FIRST) plus an offset. The flag enums fill the mask, state and flags fields of the two
 * structs. LVGROUP is marked sequential so its fields keep the order of the native struct when
 * marshalled.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Custom_UC
{
    /// <summary>
    /// Each message is FIRST plus an offset; for example SETVERSION is 0x2000 + 0x7 = 0x2007.
    /// Offset 0xA is not declared.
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

    /// <summary>
    /// COLLAPSED and COLLAPSIBLE are separate bits that can be combined, so 9 means collapsible and
    /// collapsed. NORMAL has the same value as EXPANDED (0), so the two compare equal.
    /// </summary>
    public enum GroupState
    {
        COLLAPSIBLE = 8,
        COLLAPSED = 1,
        EXPANDED = 0,
        NORMAL = EXPANDED,
    }

    /// <summary>
    /// Bits for LVGROUP.mask, which say which fields of the struct are read or filled in.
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
    /// Has no StructLayout attribute, but C# structs are sequential by default, so the fields keep
    /// this order when marshalled.
    /// </summary>
    public struct LVHITTESTINFO
    {
        public Point pt;
        public LVHT flags;
        public int iItem;
        public int iSubItem;
        public int iGroup;
    }

    /// <summary>
    /// List-view messages: LVM_FIRST (0x1000) plus the message offset.
    /// </summary>
    public enum LVM : uint
    {
        FIRST = 0x1000,
        /// <summary>
        /// 0x1000 + 18 = 0x1012.
        /// </summary>
        HITTEST = FIRST + 18,
        SETGROUPINFO = FIRST + 147,
        GETGROUPINFOBYINDEX = FIRST + 153,
    }

    [Flags]
    public enum LVHT : uint
    {
        NOWHERE = 0x00000001,
        ONITEMICON = 0x00000002,
        ONITEMLABEL = 0x00000004,
        ONITEMSTATEICON = 0x00000008,
        /// <summary>
        /// Has the same value as ONITEMSTATEICON, so the two cannot be told apart from the flags
        /// value alone.
        /// </summary>
        ABOVE = 0x00000008,
        BELOW = 0x00000010,
        TORIGHT = 0x00000020,
        TOLEFT = 0x00000040,
        /// <summary>
        /// The EX_ group flags use the top four bits, apart from the item bits in the low byte.
        /// </summary>
        EX_GROUP_HEADER = 0x10000000,
        EX_GROUP_FOOTER = 0x20000000,
        EX_GROUP_COLLAPSE = 0x40000000,
        EX_GROUP_BACKGROUND = 0x80000000,
    }

    /// <summary>
    /// The Win32 LVGROUP (Vista layout); the text fields are left as pointers.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct LVGROUP
    {
        /// <summary>
        /// Win32 expects cbSize to be set to the size of the struct before the call, and uses it to
        /// tell which layout it was given.
        /// </summary>
        public int cbSize;
        public LVGF mask;
        /// <summary>
        /// The text fields are raw pointers, so any string passed must be put in unmanaged memory,
        /// and whoever allocates it must free it.
        /// </summary>
        public IntPtr pszHeader;
        public int cchHeader;
        public IntPtr pszFooter;
        public int cchFooter;
        public int iGroupId;
        /// <summary>
        /// Only the bits set in stateMask are read from, or written to, state.
        /// </summary>
        public uint stateMask;
        public int state;
        public uint uAlign;
        public IntPtr pszSubtitle;
        public uint cchSubtitle;
        public IntPtr pszTask;
        public uint cchTask;
        public IntPtr pszDescriptionTop;
        public uint cchDescriptionTop;
        public IntPtr pszDescriptionBottom;
        public uint cchDescriptionBottom;
        public int iTitleImage;
        public int iExtendedImage;
        public int iFirstItem;
        public uint cItems;
        public IntPtr pszSubsetTitle;
        public uint cchSubsetTitle;
    }
}
