/*
 * A Fact is a DataArea tagged as Fact that holds a list of titled values and a ValuesDirection.
 * The constructor starts the list empty, so ValuesCount reads zero rather than failing.
 */
using System.Collections.Generic;

namespace ExcelDataDigger.Schemas
{
    public enum ValuesDirection
    {
        Vertical = 1,
        Horizontal = 2
    }

    public class Value
    {
        public string Title { get; set; }

        public Value() { }
    }

    public class Fact : DataArea
    {
        public Fact()
        {
            this.DataAreaType = DataAreaType.Fact;
            this.Values = new List<Value>();
        }

        public ValuesDirection ValuesDirection { get; set; }

        public List<Value> Values { get; set; }

        public int ValuesCount
        {
            get { return Values.Count; }
        }

        /// <summary>
        /// Example: a Title of "Sales" and a valueName of "Q1" give "Sales_Q1".
        /// </summary>
        public string GetValueTitle(string valueName)
        {
            return this.Title + "_" + valueName;
        }
    }
}
