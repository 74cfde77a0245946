/*
 * Paints a DataGridView button cell itself: the background and border, an image button in a square
 * at the right end of the content area, and the cell's value as text near the left. A mouse press
 * inside that square raises OnClicked with the row and column. Paint and OnMouseDown each work out
 * the square from GetContentBounds, so a change to its geometry must be made in both.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

namespace brilavio.Controls.CustomButtonCell
{
    public class CustomButtonCell :DataGridViewButtonCell 
    {

        /// <summary>
        /// Must be set before the cell is painted, because Paint reads its Width and Height.
        /// </summary>
        public Image ButtonImage { get; set; }
        /// <summary>
        /// Raised with (rowIndex, columnIndex) only when a press lands inside the button square.
        /// </summary>
        public event Action<int, int> OnClicked;



        protected override void Paint(Graphics graphics,Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates elementState, object value,
            object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
           
            
            // base.Paint is never called, so only the parts drawn below appear, and only those
            // that paintParts asks for.
            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                SolidBrush cellBackground = new SolidBrush(cellStyle.BackColor);
                graphics.FillRectangle(cellBackground, cellBounds);
                cellBackground.Dispose();
            }
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            var bounds = this.GetContentBounds(rowIndex);
            // Button side equals content height; the cell-relative content bounds are offset by
            // the cell's position.
            Rectangle buttonArea = new Rectangle(cellBounds.X + bounds.X + bounds.Width - bounds.Height, cellBounds.Y + bounds.Y, bounds.Height, bounds.Height);
            // Centres the image in the square; for example, a 20 px square and a 16 px image give
            // a 2 px offset on each axis.
            Rectangle drawArea = new Rectangle(buttonArea.X + (buttonArea.Width - ButtonImage.Width) / 2, buttonArea.Y + (buttonArea.Height - ButtonImage.Height) / 2, ButtonImage.Width, ButtonImage.Height);
            ButtonRenderer.DrawButton(graphics, buttonArea, ButtonImage, drawArea, false, PushButtonState.Normal);


            // The text comes from Value, not formattedValue. Its top sits (cell height − content
            // height) + 2 px below the cell top; for example, 22 and 18 give 6 px.
            if(Value!=null)
            {
                var spos = new Point();
                spos.Y = cellBounds.Y + (cellBounds.Height-bounds.Height)+2;
                spos.X = cellBounds.X  + 5;
                graphics.DrawString(Value.ToString(), cellStyle.Font, Brushes.Black, spos);
            }
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // Header presses carry an index of -1 and are ignored.
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                var contentBounds = base.GetContentBounds(e.RowIndex);
                // This is the same square as in Paint, but left in cell-relative coordinates to
                // match e.Location, and one pixel lower.
                Rectangle buttonArea = new Rectangle(contentBounds.X+contentBounds.Width - contentBounds.Height, contentBounds.Y+1, contentBounds.Height, contentBounds.Height);
                if (buttonArea.Contains(e.Location))
                {
                    OnClicked?.Invoke(e.RowIndex, e.ColumnIndex);
                }
            }
        }
    }
}
