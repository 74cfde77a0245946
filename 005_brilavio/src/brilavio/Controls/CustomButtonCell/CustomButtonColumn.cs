/*
 * Provides a button column whose template cell is a new CustomButtonCell.
 */
using System.Windows.Forms;

namespace brilavio.Controls.CustomButtonCell
{
    public class CustomButtonColumn : DataGridViewButtonColumn
    {
        public override DataGridViewCell CellTemplate => new CustomButtonCell();
    }
}
