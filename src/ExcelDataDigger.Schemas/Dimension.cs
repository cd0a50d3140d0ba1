/*
 * A Dimension is a DataArea whose constructor sets its tag to Dimension. It adds a DimensionType
 * kind and a Value string.
 */
using System.Runtime.Serialization;

namespace ExcelDataDigger.Schemas
{
    public enum DimensionType
    {
        /// <summary>
        /// Explicit numbers fix the integer value of each kind.
        /// </summary>
        Default = 0,
        UserDefinedConstant = 1,
        ConstantByCell = 2,
        ConstantByWorksheetName = 3
    }

    public class Dimension : DataArea
    {
        public Dimension()  
        {
            this.DataAreaType = DataAreaType.Dimension;
            this.DimensionType = DimensionType.Default;
        }
           
        [DataMember]
        public DimensionType DimensionType { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
