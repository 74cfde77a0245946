namespace Protocol.Frame.Mid
{
    /// <summary>
    /// Mid frame kinds by their frame id, the code that ObservSubject routes frames on.
    /// </summary>
    public enum TypeProtocol : byte
    {
        Service = MidFrameService.frameId,
    }
}
