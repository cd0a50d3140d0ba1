/*
 * Reports whether a title is already used in the given DataSettings, either among the fact's value
 * titles or among all area titles.
 */
using ExcelDataDigger.Schemas;

namespace ExcelDataDigger.DataSettingsEditor {
    public class SchemaChecker : ISchemaChecker {
        DataSettings DataSettings { get; set; }

        public SchemaChecker(DataSettings dataSettings) {
            this.DataSettings = dataSettings;
        }

        #region ISchemaChecker Members

        public bool CheckValueNameExist(string name) {
            // No fact means no values, so every name counts as unused.
            if (!this.DataSettings.HasFact()) {
                return false;
            }
            else {
                return this.DataSettings.GetFact().Values
                    .Find(p => { return string.Compare(name, p.Title) == 0; }) != null;
            }
        }

        public bool CheckFactTitleExist(string name) {
            // A case-sensitive match against every area, the same search CheckDimensionTitleExist
            // runs.
            return this.DataSettings.Areas.Find(p => { return string.Compare(name, p.Title) == 0; }) != null;
        }

        public bool CheckDimensionTitleExist(string name) {
            return this.DataSettings.Areas.Find(p => { return string.Compare(name, p.Title) == 0; }) != null;
        }

        #endregion
    }
}
