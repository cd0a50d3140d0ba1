/*
 * Declares three existence checks for value names, fact titles and dimension titles.
 */
namespace ExcelDataDigger.DataSettingsEditor
{
    public interface ISchemaChecker
    {
        bool CheckValueNameExist(string name);
        bool CheckFactTitleExist(string name);
        bool CheckDimensionTitleExist(string name);
    }
}
