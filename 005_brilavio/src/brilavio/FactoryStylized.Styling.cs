using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using brilavio;
using brilavio.Controls.RegSettings;
using Res = brilavio.Properties.Resources;

/// <summary>
/// The styling half of FactoryStylized: colours from Settings.GetObjectStyle, the hover and
/// pressed look of buttons, and the chrome of the borderless windows.
/// </summary>
public static partial class FactoryStylized
{
    public enum TypeResizeWnd
    {
        None = 0,
        Both,
        Height,
        Width,
    }

    private const int CaptionHeight = 30;
    private const int ResizeBorder = 6;

    public static Icon FactoryIcon => Res.icon;

    public static Image InclTemplateItemFileDefault_small => Res.incl_item_template_file_default_small;

    /// <summary>
    /// The device-list state images, in the order of the list's image indexes: excluded, included,
    /// included not synchronized, template, included sent, config file, template file, default
    /// template file, remote template, virtual.
    /// </summary>
    public static IEnumerable<Image> GetImages()
    {
        yield return Res.excl_item;
        yield return Res.incl_item;
        yield return Res.incl_item_nosync;
        yield return Res.template_item;
        yield return Res.incl_item_sended;
        yield return Res.incl_item_cfg_file;
        yield return Res.incl_item_template_file;
        yield return Res.incl_item_template_file_default;
        yield return Res.incl_item_remote_template;
        yield return Res.virt_item;
    }

    /// <summary>Gives a button (or any control) the hover and pressed colours of the default style.</summary>
    public static void ControlEvent(Control control)
    {
        var style = new ObjectStyle();
        if (control is Button button)
        {
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.MouseOverBackColor = style.BackColorHover;
            button.FlatAppearance.MouseDownBackColor = style.BackColorPressed;
            button.FlatAppearance.BorderColor = SystemColors.ControlDark;
            return;
        }
        Color normal = control.BackColor;
        control.MouseEnter += (s, e) => { if (control.Enabled) control.BackColor = style.BackColorHover; };
        control.MouseLeave += (s, e) => control.BackColor = normal;
        control.MouseDown += (s, e) => { if (control.Enabled) control.BackColor = style.BackColorPressed; };
        control.MouseUp += (s, e) => control.BackColor = control.ClientRectangle.Contains(control.PointToClient(Control.MousePosition)) ? style.BackColorHover : normal;
    }

    public static void SetControlColor(Control control, ObjectStyleEnum style)
    {
        SetControlColor(control, style, true);
    }

    /// <summary>Sets the back colour of the style; the font colour too when withFont.</summary>
    public static void SetControlColor(Control control, ObjectStyleEnum style, bool withFont)
    {
        ObjectStyle os = Settings.GetObjectStyle(style);
        control.BackColor = os.BackColor;
        if (withFont) control.ForeColor = os.FontColor;
    }

    /// <summary>Sets the colours the style gives for one state of the control.</summary>
    public static void SetControlColor(object obj, ObjectStyleEnum style, TypeControlEvent type)
    {
        if (!(obj is Control control)) return;
        ObjectStyle os = Settings.GetObjectStyle(style);
        switch (type)
        {
            case TypeControlEvent.Hover: control.BackColor = os.BackColorHover; control.ForeColor = os.FontColorHover; break;
            case TypeControlEvent.Disabled: control.BackColor = os.BackColorDisabled; control.ForeColor = os.FontColorDisabled; break;
            case TypeControlEvent.Pressed: control.BackColor = os.BackColorPressed; control.ForeColor = os.FontColorPressed; break;
            case TypeControlEvent.Highlight: control.BackColor = os.BackColorHighlight; control.ForeColor = os.FontColorHighlight; break;
            case TypeControlEvent.On: control.BackColor = os.BackColorOn; control.ForeColor = os.FontColorOn; break;
            case TypeControlEvent.Off: control.BackColor = os.BackColorOff; control.ForeColor = os.FontColorOff; break;
            case TypeControlEvent.Selected: control.BackColor = os.BackColorSelected; control.ForeColor = os.FontColorSelected; break;
            default: control.BackColor = os.BackColor; control.ForeColor = os.FontColor; break;
        }
    }

    /// <summary>
    /// Shows a channel button as switched on or off; with boldOn an enabled channel's caption is
    /// bold as well.
    /// </summary>
    public static void RefreshButtonIn(this Button button, string caption, bool enabled, bool boldOn = false)
    {
        var os = new ObjectStyle();
        button.Text = caption;
        button.ForeColor = enabled ? SystemColors.ControlText : SystemColors.GrayText;
        if (boldOn) button.Font = new Font(button.Font, enabled ? FontStyle.Bold : FontStyle.Regular);
        button.Tag = enabled;
        button.BackColor = enabled ? os.BackColorOn : os.BackColorOff;
    }

    /// <summary>Marks the selected button and unmarks the others.</summary>
    public static void SelectedButtons(this List<Button> buttons, object selected)
    {
        var os = new ObjectStyle();
        foreach (var b in buttons)
        {
            b.FlatStyle = FlatStyle.Flat;
            bool sel = ReferenceEquals(b, selected);
            b.FlatAppearance.BorderSize = sel ? 2 : 1;
            b.FlatAppearance.BorderColor = sel ? os.BackColorSelected : SystemColors.ControlDark;
        }
    }

    public static void SelectedButtons(List<ButtonIn> buttons, object selected)
    {
        SelectedButtons(buttons.Where(x => x.Obj != null).Select(x => x.Obj).ToList(), selected);
    }

    public static void ChangeWindowState(Form form, Button button)
    {
        form.WindowState = form.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
        button.Image = form.WindowState == FormWindowState.Maximized ? Res.normal_view : Res.maximize_view;
    }

    /// <summary>
    /// Window procedure of a borderless window: the top strip drags it, the edges resize it
    /// as resize allows.
    /// </summary>
    public static void CustomWndProc(Form form, ref Message m, TypeResizeWnd resize = TypeResizeWnd.None)
    {
        const int WM_NCHITTEST = 0x84, HTCLIENT = 1, HTCAPTION = 2, HTLEFT = 10, HTRIGHT = 11, HTTOP = 12,
            HTBOTTOM = 15, HTBOTTOMRIGHT = 17;
        if (m.Msg != WM_NCHITTEST || (int)m.Result != HTCLIENT) return;
        long lp = m.LParam.ToInt64();
        Point p = form.PointToClient(new Point((short)(lp & 0xFFFF), (short)((lp >> 16) & 0xFFFF)));
        bool w = resize == TypeResizeWnd.Both || resize == TypeResizeWnd.Width;
        bool h = resize == TypeResizeWnd.Both || resize == TypeResizeWnd.Height;
        bool right = p.X >= form.ClientSize.Width - ResizeBorder, bottom = p.Y >= form.ClientSize.Height - ResizeBorder;
        if (w && h && right && bottom) m.Result = (IntPtr)HTBOTTOMRIGHT;
        else if (w && right) m.Result = (IntPtr)HTRIGHT;
        else if (w && p.X < ResizeBorder) m.Result = (IntPtr)HTLEFT;
        else if (h && bottom) m.Result = (IntPtr)HTBOTTOM;
        else if (h && p.Y < ResizeBorder) m.Result = (IntPtr)HTTOP;
        else if (p.Y < CaptionHeight) m.Result = (IntPtr)HTCAPTION;
    }

    /// <summary>Draws the frame of a borderless window, and its size grip when sizeGrip.</summary>
    public static void CustomPaint(Form form, Graphics g, bool sizeGrip = false)
    {
        using (var pen = new Pen(Settings.GetObjectStyle(ObjectStyleEnum.caption_window).BackColor))
            g.DrawRectangle(pen, 0, 0, form.ClientSize.Width - 1, form.ClientSize.Height - 1);
        if (sizeGrip)
            ControlPaint.DrawSizeGrip(g, form.BackColor, form.ClientSize.Width - 16, form.ClientSize.Height - 16, 16, 16);
    }
}
