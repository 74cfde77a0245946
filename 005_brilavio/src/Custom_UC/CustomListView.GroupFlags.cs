/*
 * Gives the partial class short constant names for two LVGF values.
 */
namespace Custom_UC
{
    public partial class CustomListView
    {
        private const LVGF LVGF_GROUPID = LVGF.GROUPID;
        private const LVGF LVGF_STATE = LVGF.STATE;
    }
}
