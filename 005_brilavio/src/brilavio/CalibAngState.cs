namespace brilavio
{
    /// <summary>
    /// Steps of the analog-channel calibration in the measuring window: the RTC read, the first
    /// measurement (range), the stored coefficients, their clearing, the low and high samples, the
    /// write and its read-back.
    /// </summary>
    public enum CalibAngState
    {
        None,
        ReadRTC,
        ReadValF,
        ReadClbF,
        ClearClbL,
        ReadClbL,
        ReadValL,
        ReadValH,
        WriteClbH,
        ReadClbH,
    }
}
