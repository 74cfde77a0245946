/*
 * Sets the placeholder hint of a PlaceHolderTextBox and, when a ToolTip is given, the same text as
 * its tooltip. The two helpers with fixed texts and MsgSetPlaceText all pass through SetPlaceText.
 */
using System.Windows.Forms;
using brilavio.Controls;

/// <summary>
/// The hint texts of the message boxes on the channel panels.
/// </summary>
public static partial class FactoryStylized
{
    public static void AlarmMsgSetPlaceText(PlaceHolderTextBox box, ToolTip toolTip = null)
    {
        SetPlaceText(box, toolTip, "текст сообщения о тревоге");
    }

    public static void DescWebSetPlaceText(PlaceHolderTextBox box, ToolTip toolTip)
    {
        SetPlaceText(box, toolTip, "описание состояния для веб-интерфейса");
    }

    public static void MsgSetPlaceText(PlaceHolderTextBox box, ToolTip toolTip, string text)
    {
        SetPlaceText(box, toolTip, text);
    }

    private static void SetPlaceText(PlaceHolderTextBox box, ToolTip toolTip, string text)
    {
        box.PlaceHolderText = text;
        // A null toolTip skips only the tooltip; the placeholder is still set.
        toolTip?.SetToolTip(box, text);
    }
}
