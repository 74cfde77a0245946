/*
 * Paints a standard check box cell, then adds an optional image button at the right end and a text
 * label beside the check box. Paint stores the cell's grid position in CellBounds, and OnMouseDown
 * hit-tests the button against that stored value. A click is therefore only matched against where
 * the cell was last painted. A null Label is filled from the owning column the first time the cell
 * paints, and double-clicks on the content are swallowed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

namespace brilavio.Controls.CustomCheckBoxCell
{
    public class CustomCheckBoxCell : DataGridViewCheckBoxCell
    {
        string mLabel = null;
        /// <summary>
        /// Null means "take the column's Label". Once copied, the value stays even if the column's
        /// Label changes later.
        /// </summary>
        public string Label
        {
            get { return mLabel; }
            set { mLabel = value; }
        }
        public string Info { get; set; }
        /// <summary>
        /// Gates both drawing the button and testing clicks on it. ButtonImage must be set whenever
        /// this is true.
        /// </summary>
        public bool WithButton { get; set; }


        public Image ButtonImage { get; set; }
        public event Action<int, int> OnClicked;

        /// <summary>
        /// Holds grid-relative bounds from the last Paint call, and is empty until the first paint.
        /// </summary>
        Rectangle CellBounds { get; set; }
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
          
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            CellBounds = cellBounds;

            if (WithButton)
            {
                // The button is a square of side height − 4, inset 2 px; for example, a 24 px row
                // gives a 20×20 button at the right edge.
                Rectangle wb = new Rectangle(cellBounds.X + cellBounds.Width - cellBounds.Height, cellBounds.Y + 2, cellBounds.Height - 4, cellBounds.Height - 4);
                Rectangle wi = new Rectangle(wb.X + (wb.Width - ButtonImage.Width) / 2, wb.Y + (wb.Height - ButtonImage.Height) / 2, ButtonImage.Width, ButtonImage.Height);
                ButtonRenderer.DrawButton(graphics, wb, ButtonImage, wi, false, PushButtonState.Normal);
            }


            var crect = base.GetContentBounds(rowIndex);
            var spos = new Point();
            spos.Y = cellBounds.Y + 2;
            // crect.Right is cell-relative, so the label starts 5 px past the right edge of the
            // check box content.
            spos.X = cellBounds.X + crect.Right + 5;
           
            
            if (Label == null)
            {
                // Throws if the owning column is not a CustomCheckBoxColumn.
                var column = (CustomCheckBoxColumn)this.OwningColumn;
                Label = column.Label;
            }

           

            graphics.DrawString(Label, cellStyle.Font, Brushes.Black,spos);
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && WithButton)
            {
                // The hit square is inset 3 px with side height − 5, one pixel smaller than the
                // drawn button.
                var contentBounds = new Rectangle(CellBounds.X+ CellBounds.Width - CellBounds.Height, CellBounds.Y+3, CellBounds.Height - 5, CellBounds.Height-5);
                var p = new Point(e.Location.X, e.Location.Y);
                // The mouse position is cell-relative; the hit area is grid-relative.
                p.X = p.X + CellBounds.X;
                p.Y = p.Y + CellBounds.Y;
                if (contentBounds.Contains(p)) 
                {
                    OnClicked?.Invoke(e.RowIndex, e.ColumnIndex);
                }
            }
        }

        /// <summary>
        /// This empty override skips the base double-click handling on the content.
        /// </summary>
        protected override void OnContentDoubleClick(DataGridViewCellEventArgs e)
        {
        }
    }
}
