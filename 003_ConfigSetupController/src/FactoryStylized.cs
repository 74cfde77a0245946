public static partial class FactoryStylized
{
    public const string Factory = "PRIROTEC";

    public const string FactoryOld = "";

    /// <summary>
    /// Matched as substrings of registry display names; the last entry names the configurator.
    /// </summary>
    public static string[] productLoggerConfig = new string[2]
    {
        "LoggerService",
        $"{"PRIROTEC"} Config"
    };
}
