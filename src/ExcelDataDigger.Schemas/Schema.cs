/*
 * Root of a schema. The constructor sets Version to "1.0" and creates a new DataSettings and one
 * of each output settings object. This means no section is null on a new Schema until a setter
 * replaces it.
 */
using System;

namespace ExcelDataDigger.Schemas
{
    public class Schema
    {
        public Schema()
        {
            // Version is kept as a plain string, not parsed.
            this.Version = "1.0";
            this.DataSettings = new DataSettings();
            this.CSVSettings = new ExcelDataDigger.Schemas.Output.CSVSettings();
            this.JSONSettings = new ExcelDataDigger.Schemas.Output.JSONSettings();
            this.XMLSettings = new ExcelDataDigger.Schemas.Output.XMLSettings();
            this.DatabaseSettings = new ExcelDataDigger.Schemas.Output.DatabaseSettings();
        }

        public string Version { get; set; }

        public DataSettings DataSettings { get; set; }
        public Output.CSVSettings CSVSettings { get; set; }
        public Output.JSONSettings JSONSettings { get; set; }
        public Output.XMLSettings XMLSettings { get; set; }
        public Output.DatabaseSettings DatabaseSettings { get; set; }
    }
}
