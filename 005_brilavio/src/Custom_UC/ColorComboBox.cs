/*
 * Combo box that paints its own items. The constructor forces fixed owner-draw mode and hooks
 * DrawItem. The handler fills each item's bounds with HighlightBackColor and draws its text in
 * HighlightFontColor when the item is selected, and uses the control's BackColor and ForeColor
 * otherwise.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Custom_UC
{
    public class ColorComboBox : ComboBox
    {
        private new DrawMode DrawMode { get; set; }
        public Color HighlightBackColor { get; set; }
        public Color HighlightFontColor { get; set; }

        public ColorComboBox() : base()
        {
            base.DrawMode = DrawMode.OwnerDrawFixed;
            this.HighlightBackColor = Color.LightBlue;
            this.HighlightFontColor = Color.Black;
            this.DrawItem += ColorComboBox_DrawItem;
        }

        private void ColorComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // A negative index arrives when there is no item to draw, for example in an empty
            // list, and Items[e.Index] would throw.
            if (e.Index < 0) return;

            Color btnColor = (e.State & DrawItemState.Selected) == DrawItemState.Selected ? HighlightBackColor : BackColor;
            Color fontColor = (e.State & DrawItemState.Selected) == DrawItemState.Selected ? HighlightFontColor : ForeColor;
            e.Graphics.FillRectangle(new SolidBrush(btnColor), e.Bounds);

            Font font = new Font(e.Font, FontStyle.Regular);
            e.Graphics.DrawString(Items[e.Index].ToString(), font
                , new SolidBrush(fontColor), new Point(e.Bounds.X + 1, e.Bounds.Y + 1));//绘制文本

            e.DrawFocusRectangle();
        }
    }
}
