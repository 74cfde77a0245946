/*
 * Provides a check box column whose cells are new CustomCheckBoxCell instances. Its Label is the
 * text a cell shows when its own Label is null.
 */
using System.Windows.Forms;

namespace brilavio.Controls.CustomCheckBoxCell
{
    public class CustomCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        string mLabel = null;
        public string Label
        {
            get { return mLabel; }
            set { mLabel = value; }
        }
        public string Info { get; set; }

        public override DataGridViewCell CellTemplate 
        { 
            get => new CustomCheckBoxCell(); 
        }
    }
}
