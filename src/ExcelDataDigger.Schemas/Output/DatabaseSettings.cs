/*
 * MappingItem pairs a range with a column and a data type. DatabaseSettings holds a connection
 * string, a flat table name, an append or replace mode and a list of these mappings.
 */
using System;
using System.Collections.Generic;

namespace ExcelDataDigger.Schemas.Output
{
    public class MappingItem  {

        /// <summary>
        /// Empty strings, not nulls, so ToString and callers always get text from a new item.
        /// </summary>
        public MappingItem()   {
            this.Range  = this.Column = "";
            this.DataType  = "";
        }

        public MappingItem(string range, string column, string type) {
            this.Range  = range;
            this.Column = column;
            this.DataType  = type;
        }

        public override string ToString() {
            // Example: range "A1:B2" and column "Amount" give "A1:B2 -> Amount". DataType is left
            // out.
            return string.Format("{0} -> {1}", this.Range, this.Column);
        }

        public string Range { get; set; }
        public string Column { get; set; }
        public string DataType { get; set; }
    }
    
    
    public class DatabaseSettings {

        public enum DatabaseExportMode { APPEND, REPLACE }


        public DatabaseSettings() {
            this.ConnectionString  = "";
            this.FlatTableName = "";
            // A new instance starts in APPEND mode.
            this.ExportMode = DatabaseExportMode.APPEND;
        }
     

        public DatabaseExportMode ExportMode { get; set; }
        public string ConnectionString { get; set; }
        public string FlatTableName { get; set; }
        /// <summary>
        /// This is a public field, not a property. It is created inline, so every new instance
        /// starts with an empty list.
        /// </summary>
        public List<MappingItem> MappingItems = new List<MappingItem>();
    }
}
