/*
 * Turns a Schema into an XDocument whose root schema element carries the schema's version and
 * holds one child per section, in the order data, csv, json, xml, database. ToXml(Schema) calls a
 * set of private ToXml overloads, one per section or item type and picked by the argument's
 * compile-time type, and each returns an element that the caller adds. Non-string values go
 * through XElement's text conversion, so enums become member names, booleans lowercase true or
 * false, and ints plain digits, which is the text FromXML parses.
 */
using System;
using System.Xml.Linq;

namespace ExcelDataDigger.Schemas.Serialize
{
    public static class SchemaToXML
    {
        /// <summary>
        /// Element names and order must match what FromXML reads. Every section is written even
        /// when it is empty.
        /// </summary>
        public static XDocument ToXml(Schema schema)
        {
            // The version attribute written below is what FromXml compares with "1.0"; a file
            // saved with any other version loads back with none of its sections read.
            var doc = new XDocument();
            
            // Root Schema message
            var root = new XElement("schema", new XAttribute("version", schema.Version));
            // Add Data
            root.Add(ToXml(schema.DataSettings));
            // Add CSVSettings
            root.Add(ToXml(schema.CSVSettings));
            // Add JSONSettings
            root.Add(ToXml(schema.JSONSettings));
            // Add XMLSettings
            root.Add(ToXml(schema.XMLSettings));
            // Add DatabaseSettings
            root.Add(ToXml(schema.DatabaseSettings));

            doc.Add(root);
            return doc;
        }

        private static XElement ToXml(DataSettings settings)
        {
            var data = new XElement("data");

            var areas = new XElement("areas");
            // Facts and dimensions share one area element name; the loader tells them apart only
            // by the Type child.
            foreach (var i in settings.Areas)
            {
                // Written in list order, so the fact at index 0 is saved first.
                areas.Add(ToXml(i));
            }
            
            data.Add(areas);
            
            return data;
        }

        private static XElement ToXml(DataArea area)
        {
            var xarea = new XElement("area");

            // area
            xarea.Add(new XElement("Type", area.DataAreaType));
            // A null Title becomes an empty element, which reads back as an empty string rather
            // than null.
            xarea.Add(new XElement("Title",area.Title));
            // address
            xarea.Add(new XElement("StartColumn", area.StartColumn));
            xarea.Add(new XElement("StartRow", area.StartRow));
            xarea.Add(new XElement("EndColumn", area.EndColumn));
            xarea.Add(new XElement("EndRow", area.EndRow));


            // fact related section
            if (area.DataAreaType == DataAreaType.Fact)
            {
                var fact = (Fact)area;

                // Stored as the enum name, which the loader compares against "Vertical".
                xarea.Add(new XElement("ValuesDirection", fact.ValuesDirection));
                // The values wrapper is written even for a fact with no values, giving an empty
                // element that the loader requires and loops over zero times.
                var values = new XElement("values");

                foreach (var value in fact.Values)
                {
                    values.Add(ToXml(value));
                }

                xarea.Add(values);
            }

            // dimension related section: where the value comes from, and the constant itself
            if (area.DataAreaType == DataAreaType.Dimension)
            {
                var dimension = (Dimension)area;

                // Written as the enum member name, which Enum.Parse in the loader turns back into
                // the same member.
                xarea.Add(new XElement("DimensionType", dimension.DimensionType));
                xarea.Add(new XElement("Value", dimension.Value));
            }

            return xarea;
        }

        private static XElement ToXml(Value value)
        {
            var xvalue = new XElement("value");

            // Title is the only member written for a value, and the loader reads only that child.
            xvalue.Add(new XElement("Title", value.Title));

            return xvalue;
        }

        private static XElement ToXml(Schemas.Output.CSVSettings settings)
        {
            var csv = new XElement("csv");
            // A null separator or quote sign becomes an empty element and reads back as an empty
            // string.
            csv.Add(new XElement("Separator", settings.Separator));
            csv.Add(new XElement("QuoteSign", settings.QuoteSign));
            // XmlConvert gives lowercase true or false here, and the loader's exact comparison
            // with "true" depends on that form.
            csv.Add(new XElement("NeedQuoteAll", settings.NeedQuoteAll));
            csv.Add(new XElement("NeedHeader", settings.NeedHeader));
            csv.Add(new XElement("FactIsFirst", settings.FactIsFirst));

            return csv;
        }

        /// <summary>
        /// Written as an empty element so the json child is always present; the loader does not
        /// read its content.
        /// </summary>
        private static XElement ToXml(Schemas.Output.JSONSettings settings)
        {
            var json = new XElement("json");
            return json;
        }

        private static XElement ToXml(Schemas.Output.XMLSettings settings)
        {
            var xml = new XElement("xml");
            return xml;
        }

        private static XElement ToXml(ExcelDataDigger.Schemas.Output.MappingItem item)
        {
            // Child order Range, Column, DataType matches the positional constructor arguments in
            // MappingItemFromXml1.
            var itemElem = new XElement("MappingItem");
            itemElem.Add(new XElement("Range", item.Range));
            itemElem.Add(new XElement("Column", item.Column));
            // Throws if DataType is null. The constructors shown always set it.
            itemElem.Add(new XElement("DataType", item.DataType.ToString()));

            return itemElem;
        }

        private static XElement ToXml(ExcelDataDigger.Schemas.Output.DatabaseSettings settings )
        {
            var database = new XElement("database");
            database.Add(new XElement("ConnectionString", settings.ConnectionString ));
            database.Add(new XElement("FlatTableName", settings.FlatTableName ));
            // Stored as the member name; only APPEND and REPLACE are accepted when read back, and
            // any other member makes the loader drop the whole database section.
            database.Add(new XElement("ExportMode", settings.ExportMode));
            
            // An empty mapping list still yields an empty Mapping element, which the loader needs
            // to find.
            var mapping = new XElement("Mapping");
            foreach (var item in settings.MappingItems)
            {
                mapping.Add(ToXml(item));
            }

            database.Add(mapping);

            return database;
        }
    }
}
