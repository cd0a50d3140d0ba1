/*
 * Rebuilds a Schema from an XDocument in the layout SchemaToXML writes, finding the data, csv,
 * json, xml and database sections by element name under the root. FromXml checks the root version
 * attribute and, for "1.0", hands each section element to its own private reader and assigns the
 * result to the matching Schema property. If a reader throws, that property keeps the value the
 * new Schema gave it, and any other version yields an unfilled Schema. Values are read as element
 * text and turned back into ints, enums and booleans by rules that match the text the writer
 * produces.
 */
using System;
using System.Xml.Linq;

namespace ExcelDataDigger.Schemas.Serialize
{
    /// <summary>
    /// Reads the version 1.0 layout written by SchemaToXML.
    /// </summary>
    public static class FromXML
    {
        /// <summary>
        /// A missing version attribute or root throws here, outside the per-section guards, so that
        /// exception goes to the caller.
        /// </summary>
        public static Schema FromXml(XDocument doc)
        {
            var schema = new Schema();
            var root = doc.Root;

            // We have only one version at the moment.
            if (root.Attribute("version").Value == "1.0")
            {
                // Each section is parsed on its own, so a broken section keeps its defaults while
                // the other sections still load.
                try
                {
                    schema.DataSettings = DataSettingsFromXml1(root.Element("data"));
                }
                catch (Exception) { }

                try
                {
                    schema.CSVSettings = CSVSettingsFromXml1(root.Element("csv"));
                }
                catch (Exception) { }

                try
                {
                    schema.JSONSettings = JSONSettingsFromXml1(root.Element("json"));
                }
                catch (Exception) { }

                try
                {
                    schema.XMLSettings = XMLSettingsFromXml1(root.Element("xml"));
                }
                catch (Exception) { }

                try
                {
                    schema.DatabaseSettings = DatabaseSettingsFromXml1(root.Element("database"));
                }
                catch (Exception) { }
            }

            // For any version other than "1.0" this is a default-constructed Schema with nothing
            // read from the file.
            return schema;
        }

        #region Schema Ver 1.0 <-Xml handling
        private static DataSettings DataSettingsFromXml1(XElement element)
        {
            var settings = new DataSettings();

            // Any missing element throws, and the whole data section then falls back to empty;
            // nothing is partly merged.
            foreach (var areaElement in element.Element("areas").Elements("area"))
            {
                // Only the exact text "Dimension" gives a Dimension; any other Type text,
                // including "fact" or an empty string, gives a Fact.
                DataArea area = null;

                // Test area type before creation instance
                if (areaElement.Element("Type").Value == "Dimension")
                {
                    area = new Dimension();
                }
                else
                {
                    area = new Fact();
                }
                // Basic properties
                area.Title = areaElement.Element("Title").Value;
                // The setters swap bounds that are in the wrong order, so the saved order of these
                // four lines does not change the result.
                area.StartColumn = int.Parse(areaElement.Element("StartColumn").Value);
                area.StartRow = int.Parse(areaElement.Element("StartRow").Value);
                area.EndColumn = int.Parse(areaElement.Element("EndColumn").Value);
                area.EndRow = int.Parse(areaElement.Element("EndRow").Value);

                // Define how to handle additional values
                if (area.DataAreaType == DataAreaType.Fact)
                {
                    var fact = (Fact)area;
                    // Only the exact text "Vertical" gives Vertical; any other text, such as
                    // "vertical", falls back to Horizontal.
                    fact.ValuesDirection = (areaElement.Element("ValuesDirection").Value == "Vertical") ? ValuesDirection.Vertical : ValuesDirection.Horizontal;

                    // Values are appended in file order, so Fact.Values ends up in the order the
                    // writer saved them.
                    foreach (var valuesElement in areaElement.Element("values").Elements("value"))
                    {
                        var value = new Value();
                        value.Title = valuesElement.Element("Title").Value;

                        fact.Values.Add(value);
                    }
                }
                else
                {
                    var dimension = (Dimension)area;
                    // Enum.Parse here is case-sensitive and also accepts a numeric string; an
                    // unknown name throws and the whole data section is lost.
                    dimension.DimensionType = (DimensionType)Enum.Parse(typeof(DimensionType), areaElement.Element("DimensionType").Value);
                    dimension.Value = areaElement.Element("Value").Value;
                }

                // Define how to store data now
                if (area.DataAreaType == DataAreaType.Fact)
                {
                    // SetFact drops any earlier fact, so with areas saved as Dimension A, Fact F1,
                    // Fact F2 the list goes [A], then [F1, A], then [F2, A]: the last fact wins
                    // and moves to index 0.
                    settings.SetFact((Fact)area);
                }
                else
                {
                    settings.AddDimension((Dimension)area);
                }
            }

            return settings;
        }

        /// <summary>
        /// A missing child throws out of the initializer, so schema.CSVSettings is never assigned;
        /// each flag is true only for the exact lowercase text "true", and "True" or "1" reads as
        /// false.
        /// </summary>
        private static Schemas.Output.CSVSettings CSVSettingsFromXml1(XElement element)
        {
            return new Schemas.Output.CSVSettings
            {
                Separator = element.Element("Separator").Value,
                QuoteSign = element.Element("QuoteSign").Value,
                NeedQuoteAll = element.Element("NeedQuoteAll").Value == "true",
                NeedHeader = element.Element("NeedHeader").Value == "true",
                FactIsFirst = element.Element("FactIsFirst").Value == "true"
            };
        }

        /// <summary>
        /// The json element is not read, so this returns a fresh JSONSettings even when that
        /// element is missing.
        /// </summary>
        private static Schemas.Output.JSONSettings JSONSettingsFromXml1(XElement element)
        {
            var settings = new Schemas.Output.JSONSettings();

            return settings;
        }

        /// <summary>
        /// Like the JSON reader, the element is ignored and a fresh XMLSettings is returned.
        /// </summary>
        private static Schemas.Output.XMLSettings XMLSettingsFromXml1(XElement element)
        {
            var settings = new Schemas.Output.XMLSettings();
            return settings;
        }


        /// <summary>
        /// Passes the three child texts positionally as range, column and data type, the order the
        /// writer emits; a missing child throws and discards the whole database section.
        /// </summary>
        private static ExcelDataDigger.Schemas.Output.MappingItem MappingItemFromXml1(XElement element)
        {
            var item = new ExcelDataDigger.Schemas.Output.MappingItem(
                element.Element("Range").Value,
                element.Element("Column").Value,
                element.Element("DataType").Value
            );
            return item;
        }

        private static ExcelDataDigger.Schemas.Output.DatabaseSettings DatabaseSettingsFromXml1(XElement element)
        {
            var settings = new Schemas.Output.DatabaseSettings();
            // Both strings are copied as raw text; a missing element throws before ExportMode is
            // even read.
            settings.ConnectionString = element.Element("ConnectionString").Value;
            settings.FlatTableName = element.Element("FlatTableName").Value;

            // An unknown mode throws, and the whole database section then falls back to its
            // defaults.
            switch (element.Element("ExportMode").Value) 
            {
                // The match is case-sensitive and mirrors the enum member names the writer stores,
                // so "append" lands in the default branch and throws.
                case  "APPEND":  settings.ExportMode = ExcelDataDigger.Schemas.Output.DatabaseSettings.DatabaseExportMode.APPEND;
                    break;
                case "REPLACE":  settings.ExportMode = ExcelDataDigger.Schemas.Output.DatabaseSettings.DatabaseExportMode.REPLACE;
                    break;
                default: throw new Exception("Incorrect DatabaseSettings.DatabaseExportMode deserialized");
            }
            
            // Items are added to the list of the freshly created settings object, in file order.
            foreach (var valuesElement in element.Element("Mapping").Elements("MappingItem"))
            {
                settings.MappingItems.Add(MappingItemFromXml1(valuesElement));
            }

            return settings;
        }

        #endregion
    }
}
