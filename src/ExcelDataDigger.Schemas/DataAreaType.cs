/*
 * Marks a data area as either the fact or a dimension.
 */
namespace ExcelDataDigger.Schemas
{
    public enum DataAreaType
    {
        Fact,
        Dimension
    }
}
