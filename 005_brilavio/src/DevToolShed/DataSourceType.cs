/*
 * Tells a system data source apart from a user one.
 */
namespace DevToolShed
{
    public enum DataSourceType
    {
        System = 0,
        User,
    }
}
