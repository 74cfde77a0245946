namespace brilavio
{
    public enum ColSortTypeEnum
    {
        Asc = 0,
        Desc,
    }

    /// <summary>
    /// Numbered by position from RgCreated at 0.
    /// </summary>
    public enum ConfigManipulation
    {
        RgCreated = 0,
        RgChanged,
        Removed,
    }

    /// <summary>
    /// OK is 0 and so is the default; values are positional, so appending keeps existing ones
    /// stable.
    /// </summary>
    public enum FormMessageBoxButtons
    {
        OK = 0,
        YesNo,
        YesNoCancel,
        ShowInfo1_OK,
        ShowInfo12_YesNo,
    }

    /// <summary>
    /// None is 0 and so is the value of an unset field.
    /// </summary>
    public enum RemoteCfgTemplateTypeDevice
    {
        None = 0,
        Logger,
        Modem,
    }

    /// <summary>
    /// None is 0; the remaining states are numbered by position.
    /// </summary>
    public enum TypeControlEvent
    {
        None = 0,
        Hover,
        Disabled,
        Pressed,
        Highlight,
        On,
        Off,
        Selected,
    }

    public enum TypeUserChangeState
    {
        Auto = 0,
        UserAdd,
        UserRemove,
    }
}
