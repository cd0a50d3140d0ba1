/*
 * Holds one record read from a worksheet: the fact values at one position, plus the dimension
 * values that label it, each looked up by area title.
 */
using System.Collections.Generic;

namespace ExcelDataDigger.XLSDataReader
{
    public class AreaValue
    {
        public string Title { get; set; }
        public string ValueTitle { get; set; }
        public string Value { get; set; }
    }

    public class CellValue
    {
        public List<AreaValue> Dimensions { get; set; }
        public List<AreaValue> Fact { get; set; }

        public CellValue()
        {
            Fact = new List<AreaValue>();
            Dimensions = new List<AreaValue>();
        }

        /// <summary>
        /// Searches Fact before Dimensions and returns the Value of the first area whose Title
        /// matches exactly (ordinal, case-sensitive); returns null when no area has that title.
        /// </summary>
        public string this[string areaName]
        {
            get
            {
                foreach (AreaValue fact in Fact)
                {
                    if (areaName == fact.Title)
                        return fact.Value;
                }
                foreach (AreaValue dim in Dimensions)
                {
                    if (areaName == dim.Title)
                        return dim.Value;
                }
                return null;
            }
        }
    }
}
