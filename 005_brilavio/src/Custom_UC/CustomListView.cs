/*
 * ListView whose groups collapse and expand when clicked, with each group's collapsed flag
 * remembered by group Name in dictGroupProperties. RefreshGroupCollapse walks Groups, reads each
 * group's native id by index, records the id and flag, and reapplies the state through
 * SetGroupCollapse. It must run once the groups exist, before the other members can find any
 * group. WndProc catches left-button releases, hit-tests them and toggles the hit group, while
 * GetGroupName and ChangeAllGroupState use the same dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Custom_UC
{
    public partial class CustomListView : ListView
    {
        [DllImport("user32.dll")]
        private static extern Int32 SendMessage(IntPtr window, LVM message, Int32 wParam, IntPtr lParam);
        [DllImport("user32.dll")]
        public static extern Int32 SendMessage(IntPtr window, LVM message, Int32 wParam, ref LVHITTESTINFO lParam);
        [DllImport("user32.dll")]
        public static extern Int32 SendMessage(IntPtr window, LVM message, Int32 wParam, ref LVGROUP lParam);

        /// <summary>
        /// Keyed by ListViewGroup.Name. GroupId holds the native id last read by
        /// RefreshGroupCollapse and is used for reverse lookups from hit tests.
        /// </summary>
        private readonly Dictionary<string,ExtendedProperty> dictGroupProperties = new Dictionary<string,ExtendedProperty>();

        /// <summary>
        /// Sends GETGROUPINFOBYINDEX with only the group-id mask set. It returns -1 when the
        /// message returns 0 or throws, and callers then skip that group.
        /// </summary>
        private int GetGroupId(int idx)
        {
            LVGROUP group = new LVGROUP();
            group.cbSize = Marshal.SizeOf(group);
            group.mask = LVGF_GROUPID;
            try
            {
                int r = SendMessage(Handle, LVM.GETGROUPINFOBYINDEX, idx, ref group);
                if (r != 0) return group.iGroupId;
            }
            catch { }
            return -1;
        }

        // Get group name from point in screen
        public string GetGroupName(Point point)
        {
            // Callers pass screen coordinates such as Cursor.Position, but the hit test works in
            // client coordinates.
            var localPoint = this.PointToClient(point);
            LVHITTESTINFO hitInfo = SetupHitTestInfo(localPoint);
            // Get group ID from point
            Int32 groupID = SendMessage(Handle, LVM.HITTEST, -1, ref hitInfo);
            if (groupID < 0) return null;

            // Reverse lookup from native id to name by linear scan. It yields null when
            // RefreshGroupCollapse never recorded that id.
            var lstExtendedProperty = dictGroupProperties.Where(x => x.Value.GroupId == groupID).ToList();
            if (lstExtendedProperty.Count() == 0) return null;

            return lstExtendedProperty[0].Key;
        }

        public void ChangeAllGroupState(GroupState state)
        {
            for (int i = 1; i <= Groups.Count;i++) 
            {
                int idx = GetGroupId(i - 1);
                if (idx < 0) continue;

                ListViewGroup group = Groups[i - 1];
                // The indexer write needs RefreshGroupCollapse to have added this group's name
                // already, otherwise a KeyNotFoundException is thrown.
                dictGroupProperties[group.Name].Collapsed = state == GroupState.COLLAPSED;
                SetGroupCollapse(idx, GroupState.COLLAPSIBLE | state);
            }
        }

        public void RefreshGroupCollapse()
        {
            for (int i = 1; i <= Groups.Count; i++)
            {
                int idx = GetGroupId(i - 1);
                if (idx < 0) continue;

                ListViewGroup group = Groups[i-1];
                if (!dictGroupProperties.ContainsKey(group.Name))
                {
                    dictGroupProperties[group.Name] = new ExtendedProperty()
                    {
                        Collapsed = false,
                        GroupId = idx
                    };
                }
                else
                {
                    dictGroupProperties[group.Name].GroupId = idx;
                }

                // COLLAPSIBLE is always combined in, so the group keeps its collapse control in
                // either state.
                SetGroupCollapse(idx, GroupState.COLLAPSIBLE | (dictGroupProperties[group.Name].Collapsed ? GroupState.COLLAPSED : GroupState.NORMAL));
            }
        }

        private void SetGroupCollapse(int groupId, GroupState state)
        {
            LVGROUP group = new LVGROUP();
            group.cbSize = Marshal.SizeOf(group);
            group.state = (int)state;
            group.mask = LVGF_STATE;
            group.iGroupId = groupId;
            IntPtr pGroup = IntPtr.Zero;
            try
            {
                // The struct is copied into unmanaged memory because this overload takes an
                // IntPtr. The finally block frees that memory even when marshalling or sending
                // fails, and failures are only traced.
                pGroup = Marshal.AllocHGlobal(group.cbSize);
                Marshal.StructureToPtr(group, pGroup, false);
                SendMessage(Handle, LVM.SETGROUPINFO, groupId, pGroup);
            }
            catch (Exception x)
            {
                Trace.WriteLine(x.Message + Environment.NewLine + x.StackTrace);
            }
            finally
            {
                if (pGroup != IntPtr.Zero) Marshal.FreeHGlobal(pGroup);
            }
        }        

        protected override void WndProc(ref Message m)
        {
            const int WM_LBUTTONUP = 0x0202;
            switch (m.Msg)
            {
                case WM_LBUTTONUP:
                    {
                        // When a group click was handled, the message is not passed to the base,
                        // so default ListView handling of that button-up does not run.
                        bool handled = UpdateGroupCollapse();
                        if (handled) return;
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        private bool UpdateGroupCollapse()
        {
            // Check if left mouse button clicked on empty ListView area
            Point localPoint = this.PointToClient(Cursor.Position);
            // Clicks on an item are left to normal selection, and only clicks outside items are
            // checked against groups.
            ListViewItem item = GetItemAt(localPoint.X, localPoint.Y);
            if (item != null) return false;

            // Get group ID from point
            LVHITTESTINFO hitTestInfo = SetupHitTestInfo(localPoint);
            int groupID = SendMessage(Handle, LVM.HITTEST, -1, ref hitTestInfo);
            if (groupID < 0) return false;

            var lstExtendedProperty = dictGroupProperties.Where(x => x.Value.GroupId == groupID).ToList();
            if (lstExtendedProperty.Count() == 0) return false;

            // Toggles the stored flag and pushes it to the native group. Returning true tells
            // WndProc to swallow the message.
            dictGroupProperties[lstExtendedProperty[0].Key].Collapsed = !dictGroupProperties[lstExtendedProperty[0].Key].Collapsed;
            SetGroupCollapse(groupID, GroupState.COLLAPSIBLE | (dictGroupProperties[lstExtendedProperty[0].Key].Collapsed ? GroupState.COLLAPSED : GroupState.NORMAL));

            return true;
        }

        private LVHITTESTINFO SetupHitTestInfo(Point localPoint)
        {
            LVHITTESTINFO hitInfo = new LVHITTESTINFO() { pt = localPoint };
            return hitInfo;
        }
    }

    public class ExtendedProperty
    {
        public int GroupId { get; set; }
        public bool Collapsed { get; set; }
    }
}
