using System;
using ExcelDataDigger.Schemas.Serialize;
using System.Xml.Linq;

namespace ExcelDataDigger.Schemas
{
    public class SchemaHelper
    {
        public static bool SaveSchema(Schema schema, string fileName)
        {
            // Any failure while building or writing the file is turned into a false result with no
            // details.
            try
            {
                var doc = SchemaToXML.ToXml(schema);
                doc.Save(fileName);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        public static Schema LoadSchema(string fileName)
        {
            Schema schema = null;
            // Returns null when the file cannot be read or its root is broken. Errors inside a
            // section are handled in FromXml. Whitespace is kept so that a tab separator survives.
            try
            {
                var doc = XDocument.Load(fileName, LoadOptions.PreserveWhitespace);
                schema = FromXML.FromXml(doc);
            }
            catch (Exception)
            {
                return null;
            }

            return schema;
        }

    }
}
