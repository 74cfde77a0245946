/*
 * Label that paints normally while enabled. While disabled it skips base painting and draws its
 * own text in DisableFontColor (DarkSlateGray by default), starting at the top-left corner in a
 * rectangle sized by MeasureString.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Custom_UC
{
    public class ColorLabel : Label
    {
        public Color DisableFontColor { get; set; }

        public ColorLabel()
        {
            DisableFontColor = Color.DarkSlateGray;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.Enabled)
            {
                base.OnPaint(e);
            }
            else
            {
                using (Brush bs = new SolidBrush(DisableFontColor))
                {
                    e.Graphics.TextRenderingHint = TextRenderingHint.SystemDefault;
                    SizeF sf = e.Graphics.MeasureString(this.Text, this.Font);
                    e.Graphics.DrawString(this.Text, this.Font, bs, new RectangleF(0, 0, sf.Width, sf.Height));
                }
            }
        }
    }
}
