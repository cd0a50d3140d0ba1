/*
 * Describes a rectangular block by start and end row and column, with a title and a fact or
 * dimension tag. The bound setters keep start no greater than end by swapping the pair when a new
 * bound crosses the other, but only while that other bound is above zero. Contain and HasAddress
 * read these bounds.
 */
namespace ExcelDataDigger.Schemas
{
    public class DataArea
    {
        public DataArea()
        {
            this.Title = "";
            // The chained assignment sets EndRow first and StartColumn last. The value -1 means
            // unset, so HasAddress stays false until all four bounds are zero or more.
            this.StartColumn = this.StartRow = this.EndColumn = this.EndRow = -1;
            this.DataAreaType = DataAreaType.Dimension;
        }

        public DataAreaType DataAreaType {get;set;}

        public string Title { get; set; }
        
        private int startColumn;
        public int StartColumn {
            get { return startColumn; }
            set {
                startColumn = value;
                // Example: with EndColumn 3, setting StartColumn to 5 leaves StartColumn 3 and
                // EndColumn 5. If EndColumn is 0 or -1, no swap happens.
                if (startColumn > endColumn && endColumn > 0) {
                    startColumn = endColumn;
                    endColumn = value;
                }
            }
        }

        private int startRow;
        public int StartRow
        {
            get { return startRow; }
            set
            {
                startRow = value;
                if (startRow > endRow && endRow > 0)
                {
                    startRow = endRow;
                    endRow = value;
                }
            }
        }

        private int endColumn;
        public int EndColumn
        {
            get { return endColumn; }
            set
            {
                endColumn = value;
                if (endColumn < startColumn && startColumn > 0)
                {
                    endColumn = startColumn;
                    startColumn = value;
                }
            }
        }

        private int endRow;
        public int EndRow
        {
            get { return endRow; }
            set
            {
                endRow = value;
                if (endRow < startRow && startRow > 0)
                {
                    endRow = startRow;
                    startRow = value;
                }
            }
        }


        public bool Contain(int row, int column)
        {
            // All four bounds are inclusive.
            return 
                column >= StartColumn && 
                column <= EndColumn && 
                row >= StartRow && 
                row <= EndRow;
        }

        public bool HasAddress()
        {
            return StartColumn >=0 && StartRow >= 0 && EndRow >=0 && EndColumn >= 0;
        }
    }
}
