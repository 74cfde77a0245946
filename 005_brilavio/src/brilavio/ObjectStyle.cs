/*
 * Bundles background and font colours for each visual state an object can be in (plain, off, on,
 * selected, hover, disabled, pressed, highlight), plus a CancelTransparent flag. The constructor
 * fills every colour pair with a default, so a new instance is usable without further setup.
 */
using System.Drawing;


namespace brilavio
{
    public class ObjectStyle
    {
        public Color BackColor { get; set; }
        public Color FontColor { get; set; }
        public Color BackColorOff { get; set; }
        public Color FontColorOff { get; set; }
        public Color BackColorOn { get; set; }
        public Color FontColorOn { get; set; }
        public Color BackColorSelected { get; set; }
        public Color FontColorSelected { get; set; }
        public Color BackColorHover { get; set; }
        public Color FontColorHover { get; set; }
        public Color BackColorDisabled { get; set; }
        public Color FontColorDisabled { get; set; }
        public Color BackColorPressed { get; set; }
        public Color FontColorPressed { get; set; }
        public Color BackColorHighlight { get; set; }
        public Color FontColorHighlight { get; set; }
        public bool CancelTransparent { get; set; }


        /// <summary>
        /// Most pairs default to the system control background and text colours; selected and
        /// highlight get fixed named colours, and hover and pressed backgrounds are parsed from
        /// HTML hex strings. CancelTransparent is not set here and so starts false.
        /// </summary>
        public ObjectStyle()
        {
            BackColor = SystemColors.Control;
            FontColor = SystemColors.ControlText;
            BackColorOff = SystemColors.Control;
            FontColorOff = SystemColors.ControlText;
            BackColorOn = SystemColors.Control;
            FontColorOn = SystemColors.ControlText;
            BackColorSelected = Color.Lime;
            FontColorSelected = SystemColors.ControlText;
            BackColorHover = ColorTranslator.FromHtml("#DEF2FC");
            FontColorHover = SystemColors.ControlText;
            BackColorDisabled = SystemColors.Control;
            FontColorDisabled = SystemColors.ControlText;
            BackColorPressed = ColorTranslator.FromHtml("#CEE9F8");
            FontColorPressed = SystemColors.ControlText;
            BackColorHighlight = Color.Blue;
            FontColorHighlight = SystemColors.ControlText;
        }
    }
}
