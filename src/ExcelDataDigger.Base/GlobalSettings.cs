/*
 * Keeps the last Excel and schema file paths per user through .NET application settings; both
 * start empty, and changes persist only after Save is called.
 */
using System.Configuration;
using System.Windows.Forms;

namespace ExcelDataDigger.Base
{
    public class GlobalSettings : ApplicationSettingsBase
    {
        [UserScopedSetting()]
        [DefaultSettingValue("")]
        public string RecentExcelFile
        {
            // The indexer key must match the property name, because ApplicationSettingsBase names
            // each setting after its property.
            get { return ((string)(this["RecentExcelFile"])); }
            set { this["RecentExcelFile"] = value; }
        }

        [DefaultSettingValue("")]
        [UserScopedSetting()]
        public string RecentSchemaFile
        {
            get { return ((string)(this["RecentSchemaFile"])); }
            set { this["RecentSchemaFile"] = value; }
        }
    }
}
