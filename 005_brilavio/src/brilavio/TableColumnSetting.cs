/*
 * Holds one table column's name, visibility, width and display index; ToString prints them
 * bracketed, for example [Name,1,80,0].
 */
namespace brilavio
{
    public class TableColumnSetting
    {
        public string Name { get; set; }
        public int Visible { get; set; }
        public int Width { get; set; }
        public int DisplayIndex { get; set; }
        public override string ToString()
        {
            return string.Format("[{0},{1},{2},{3}]", Name, Visible, Width, DisplayIndex);
        }
    }
}
