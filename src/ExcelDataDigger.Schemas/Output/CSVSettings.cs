/*
 * Holds CSV output options. By default it uses a tab separator and a double-quote sign, does not
 * quote every field, writes a header, and puts the fact first.
 */
namespace ExcelDataDigger.Schemas.Output
{
    public class CSVSettings
    {
        public string Separator { get; set; }
        public string QuoteSign { get; set; }
        public bool NeedQuoteAll { get; set; }
        public bool NeedHeader { get; set; }
        public bool FactIsFirst { get; set; }

        public CSVSettings()
        {
            Separator = "\t";
            QuoteSign = "\"";
            NeedQuoteAll = false;
            NeedHeader = true;
            FactIsFirst = true;
        }
    }
}
