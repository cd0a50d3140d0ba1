/*
 * Declares an empty JSONSettings class, which Schema creates by default.
 */
namespace ExcelDataDigger.Schemas.Output
{
    public class JSONSettings
    {
        public JSONSettings() { }
    }
}
