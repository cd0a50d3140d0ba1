/*
 * Declares an empty XMLSettings class, which Schema creates by default.
 */
namespace ExcelDataDigger.Schemas.Output
{
    public class XMLSettings
    {
        public XMLSettings() { }
    }
}
