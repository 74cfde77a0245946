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

    /// <summary>
    /// The styled element kinds; Settings.GetObjectStyle gives each its colours.
    /// </summary>
    public enum ObjectStyleEnum
    {
        caption_window = 0,
        caption_level1,
        caption_level2,
        panel_com_port,
        panel_configuration,
        template_selected_label,
        toggle_switch,
    }

    /// <summary>
    /// What the progress window of an upload or a delete is showing.
    /// </summary>
    public enum ProgressState
    {
        UploadConfig = 0,
        UploadFw,
        ApplyUploadFw,
        DeleteConfig,
        ErrorUploadConnect,
    }

    public enum TypeUserChangeState
    {
        Auto = 0,
        UserAdd,
        UserRemove,
    }
}
