/*
 * Turns a worksheet into records by walking the fact area described in the data settings. Values
 * steps through that area one position at a time and has readFact gather the adjacent fact values.
 * It then adds a value for each applicable dimension, taken from a header cell, a fixed cell, a
 * constant or the sheet name. Records are produced lazily, so the worksheet must stay open while
 * they are enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExcelDataDigger.Schemas;

namespace ExcelDataDigger.XLSDataReader
{
    public class XLSDataIterator
    {
        private DataSettings DataSettings { get; set; }
        protected XLSWorksheet WS { get; set; }
        private Fact Fact { get; set; }

        public XLSDataIterator(XLSWorksheet ws, DataSettings dataSettings)
        {
            WS = ws;
            DataSettings = dataSettings;
            Fact = DataSettings.GetFact();
        }

        public XLSDataIterator(XLSFile xlsFile, int worksheetIndex, Schema schema)
        {
            WS = xlsFile.GetWorksheet(worksheetIndex);
            DataSettings = schema.DataSettings;
            Fact = DataSettings.GetFact();
        }

        /// <summary>
        /// Reads ValuesCount adjacent cells starting at (row, column), moving right for horizontal
        /// values and down for vertical ones. An empty cell reads as an empty string.
        /// </summary>
        private void readFact(CellValue cellValue, int row, int column, Fact fact)
        {
            int r = row;
            int c = column;
            // The count and direction come from the iterator's Fact; the passed fact only maps
            // each value title.
            for (int i = 0; i < Fact.ValuesCount; i++)
            {
                Value value = Fact.Values[i];
                cellValue.Fact.Add(new AreaValue {Title = fact.GetValueTitle(value.Title), ValueTitle = value.Title, Value = Convert.ToString(WS.GetValue(r, c))});

                if (Fact.ValuesDirection == ValuesDirection.Horizontal)
                    c++;
                else
                    r++;
            }
        }

        /// <summary>
        /// Lazily walks the fact area, yielding one CellValue per fact position. End row and end
        /// column are inclusive, as in DataArea.Contain.
        /// </summary>
        public IEnumerable<CellValue> Values()
        {
            for (int row = Fact.StartRow; row <= Fact.EndRow; )
            {
                for (int col = Fact.StartColumn; col <= Fact.EndColumn; )
                {
                    CellValue cell = new CellValue();

                    readFact(cell, row, col, Fact);

                    // Only dimensions are used. A constant kind applies to every cell, a Default one
                    // only when either its column span or its row span covers the current cell.
                    var areas = from d in DataSettings.Areas
                                where (d.DataAreaType == DataAreaType.Dimension &&
                                       (((Dimension)d).DimensionType != DimensionType.Default ||
                                        d.StartColumn <= col && col <= d.EndColumn ||
                                        d.StartRow <= row && row <= d.EndRow))
                                select d;

                    foreach (DataArea da in areas)
                    {
                        // A dimension whose rows cover the current row acts as a row header, so
                        // its start column is read on this row; otherwise it acts as a column
                        // header, read at its start row in this column. E.g. at (5,7), a dimension
                        // spanning rows 3-9 in column 2 is read from (5,2).
                        int row1 = row;
                        int col1 = col;
                        if (da.StartRow <= row && row <= da.EndRow)
                            col1 = da.StartColumn;
                        else
                            row1 = da.StartRow;
                        Dimension dim = (Dimension)da;
                        if (dim.DimensionType == DimensionType.Default)
                            cell.Dimensions.Add(new AreaValue { Title = da.Title, ValueTitle = da.Title, Value = Convert.ToString(WS.GetValue(row1, col1)) });
                        else if (dim.DimensionType == DimensionType.UserDefinedConstant)
                            cell.Dimensions.Add(new AreaValue { Title = da.Title, ValueTitle = da.Title, Value = dim.Value });
                        else if (dim.DimensionType == DimensionType.ConstantByCell)
                            cell.Dimensions.Add(new AreaValue { Title = da.Title, ValueTitle = da.Title, Value = Convert.ToString(WS.GetValue(dim.StartRow, dim.StartColumn)) });
                        else if (dim.DimensionType == DimensionType.ConstantByWorksheetName)
                            cell.Dimensions.Add(new AreaValue { Title = da.Title, ValueTitle = da.Title, Value = WS.GetName()});
                    }

                    // With several values laid out horizontally, one position spans ValuesCount
                    // columns, so the column jumps past them; e.g. 3 values starting at column 4
                    // give positions 4, 7, 10.
                    if (Fact.ValuesCount == 1 || Fact.ValuesDirection == ValuesDirection.Vertical)
                        col++;
                    else
                        col += Fact.ValuesCount;
                    yield return cell;
                }

                // Mirrors the column step: a vertical multi-value fact spans ValuesCount rows per
                // position.
                if (Fact.ValuesCount == 1 || Fact.ValuesDirection == ValuesDirection.Horizontal)
                    row++;
                else
                    row += Fact.ValuesCount;
            }
        }
    }
}
