/*
 * Plain containers for one cell's formatting: XLSWorksheet.PropsAt fills a CellProps and adds one
 * BorderItem for each border side that is drawn.
 */
namespace ExcelDataDigger.XLSDataReader
{
    public class BorderItem
    {
        public string Color { get; set; }
        public int Style { get; set; }

        public BorderItem()
        {
            Color = null;
            Style = 0;
        }

        public BorderItem(string c, int s)
        {
            Color = c;
            Style = s;
        }
    }

    public class CellProps
    {
        public string BackgroundColor = null;
        public string FontColor = null;
        public bool IsFontBold = false;
        public bool IsFontItalic = false;
        public bool IsUnderline = false;
        public bool IsStrike = false;
        public string sFontName = null;
        public float FontSize;
        /// <summary>
        /// Stays -1 unless the cell is part of a merged range; then it holds that range's merge id.
        /// </summary>
        public int MergeID = -1;
        public int HorizontalAlignment;
        public int Height;

        /// <summary>
        /// Slots are left, top, right and bottom; a slot stays null when that side has no border.
        /// </summary>
        public BorderItem[] Border = new BorderItem[4];
    }
}
