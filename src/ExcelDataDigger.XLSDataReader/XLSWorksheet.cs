/*
 * Wraps one EPPlus worksheet to answer the reader's questions about it: the used range, cell
 * values with merged ranges resolved to their top-left cell, column widths, and formatting
 * gathered into CellProps. The used range is fetched once and cached, and the bound getters fall
 * back to 0 for an empty sheet.
 */
using System;

using System.Drawing;
using System.Globalization;

using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace ExcelDataDigger.XLSDataReader
{
    public class XLSWorksheet
    {
        protected ExcelWorkbook Workbook { get; set; }
        protected string WorkSheetName { get; set; }
        private ExcelWorksheet _Worksheet { get; set; }
        private ExcelAddressBase _Dimension { get; set; }

        public XLSWorksheet(ExcelWorkbook workBook, string name)
        {
            Workbook = workBook;
            WorkSheetName = name;
            _Worksheet = Workbook.Worksheets[WorkSheetName];
        }

        public XLSWorksheet(ExcelWorkbook workBook, int index)
        {
            Workbook = workBook;
            _Worksheet = Workbook.Worksheets[index];
            WorkSheetName = _Worksheet.Name;
        }

        public string GetName()
        {
            return WorkSheetName;
        }


        /// <summary>
        /// Caches the sheet's used range on the first call; an empty sheet yields null, which is
        /// re-read on every call because the cache stays null.
        /// </summary>
        public ExcelAddressBase GetDimension()
        {
            if ( _Dimension == null) _Dimension = _Worksheet.Dimension;
            return _Dimension;
        }


        /// <summary>
        /// A sheet with no used range counts as empty, and the Get bounds methods below then return
        /// 0.
        /// </summary>
        public bool IsEmpty()
        {
            return GetDimension() == null;
        }


        public int GetStartColumn()
        {
            ExcelAddressBase WS_Dimension = GetDimension();
            if (WS_Dimension == null) return 0;
            return WS_Dimension.Start.Column;
        }


        public int GetStartRow()
        {
            ExcelAddressBase WS_Dimension = GetDimension();
            if (WS_Dimension == null) return 0;
            return WS_Dimension.Start.Row;
        }

        public int GetMaxColumn()
        {
            ExcelAddressBase WS_Dimension = GetDimension();
            if (WS_Dimension == null) return 0;
            return WS_Dimension.End.Column;
        }

        public int GetMaxRow()
        {
            ExcelAddressBase WS_Dimension = GetDimension();
            if (WS_Dimension == null) return 0;
            return WS_Dimension.End.Row;
        }

        /// <summary>
        /// A merged range keeps its value only in its top-left cell, so a read inside a merge is
        /// redirected there. The walk goes left first, then up, stepping while the neighbour has
        /// the same merge id. E.g. in a merge B2:D3, reading D3 moves to B3 and then to B2. Row 1
        /// and column 1 end the walk.
        /// </summary>
        public object GetValue(int nRow, int nColumn)
        {
            if ( _Worksheet.Cells[nRow, nColumn] == null) return null;
            if (_Worksheet.Cells[nRow, nColumn].Merge)
            {
                int MergedID = _Worksheet.GetMergeCellId(nRow, nColumn);
                for ( ; nColumn > 1; nColumn--)
                {
                    if (_Worksheet.Cells[nRow, nColumn - 1] == null ||
                        _Worksheet.Cells[nRow, nColumn - 1].Merge == false ||
                        MergedID != _Worksheet.GetMergeCellId(nRow, nColumn - 1))
                    {
                        break;
                    }
                }
                // The upward walk runs in the column already found, so it follows the merge's left
                // edge.
                for ( ; nRow > 1; nRow--)
                {
                    if (_Worksheet.Cells[nRow - 1, nColumn] == null ||
                        _Worksheet.Cells[nRow - 1, nColumn].Merge == false ||
                        MergedID != _Worksheet.GetMergeCellId(nRow - 1, nColumn))
                    {
                        break;
                    }
                }
            }

            return _Worksheet.GetValue(nRow, nColumn);
        }

        /// <summary>
        /// Returns the width EPPlus reports for the column, or 0 only if no column object comes
        /// back.
        /// </summary>
        public double GetColumnWidth(int nColumn)
        {
            var col = _Worksheet.Column(nColumn);
            if (col != null)
                return col.Width;
            else
                return 0;
        }

        /// <summary>
        /// Parses with invariant culture and any number style, so e.g. 12.5 counts as numeric and
        /// abc does not; null never does.
        /// </summary>
        private bool IsNumeric(object val)
        {
            if (val == null) return false;
            return double.TryParse(Convert.ToString(val), NumberStyles.Any, NumberFormatInfo.InvariantInfo, out _);
        }

        /// <summary>
        /// Reads one cell's style into a CellProps; any part the style lacks keeps the CellProps
        /// default.
        /// </summary>
        public CellProps PropsAt(int row, int col)
        {
            CellProps cellProps = new CellProps();
            ExcelRange cell = _Worksheet.Cells[row, col];
            if (cell.Style != null)
            {
                ExcelStyle style = cell.Style;
                // The background colour is only taken when the fill's indexed colour is non-zero;
                // otherwise BackgroundColor stays null.
                if (style.Fill != null)
                    if (style.Fill.BackgroundColor != null)
                        if (style.Fill.BackgroundColor.Indexed != 0)
                            cellProps.BackgroundColor = style.Fill.BackgroundColor.LookupColor(style.Fill.BackgroundColor);
                if (style.Font != null)
                {
                    cellProps.IsFontBold = style.Font.Bold;
                    cellProps.IsFontItalic = style.Font.Italic;
                    cellProps.IsUnderline = style.Font.UnderLine;
                    cellProps.IsStrike = style.Font.Strike;
                    cellProps.sFontName = style.Font.Name;
                    cellProps.FontSize = style.Font.Size;
                    cellProps.FontColor = style.Font.Color.LookupColor(style.Font.Color);
                }

                // The numeric enum value is stored; a General alignment becomes Right when the
                // cell value parses as a number, matching how spreadsheets show numbers.
                cellProps.HorizontalAlignment = (int)style.HorizontalAlignment;
                if (style.HorizontalAlignment == ExcelHorizontalAlignment.General)
                {
                    if (IsNumeric(cell.Value))
                        cellProps.HorizontalAlignment = (int)ExcelHorizontalAlignment.Right;
                }
                // Each side fills its slot (0 left, 1 top, 2 right, 3 bottom) only when a border
                // style is set, storing the looked-up colour and the style as an int.
                if (style.Border != null)
                {
                    if (style.Border.Left.Style != ExcelBorderStyle.None)
                        cellProps.Border[0] = new BorderItem(style.Border.Left.Color.LookupColor(style.Border.Left.Color), (int)style.Border.Left.Style);
                    if (style.Border.Top.Style != ExcelBorderStyle.None)
                        cellProps.Border[1] = new BorderItem(style.Border.Top.Color.LookupColor(style.Border.Top.Color), (int)style.Border.Top.Style);
                    if (style.Border.Right.Style != ExcelBorderStyle.None)
                        cellProps.Border[2] = new BorderItem(style.Border.Right.Color.LookupColor(style.Border.Right.Color), (int)style.Border.Right.Style);
                    if (style.Border.Bottom.Style != ExcelBorderStyle.None)
                        cellProps.Border[3] = new BorderItem(style.Border.Bottom.Color.LookupColor(style.Border.Bottom.Color), (int)style.Border.Bottom.Style);
                }
                // Cells of one merged range share a merge id, so callers can group them by
                // MergeID.
                if (cell.Merge)
                {
                    int mergedID = _Worksheet.GetMergeCellId(row, col);
                    cellProps.MergeID = mergedID;
                }
            }
            return cellProps;
        }

    }
}
