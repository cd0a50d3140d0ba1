// Stand-in for the Windows COM library ADODB (ActiveX Data Objects), which does not exist
// under Mono. It holds only what the Database code uses: a connection that carries its
// connection string, and the ADO data type numbers.
namespace ADODB
{
	public class Connection
	{
		public Connection()
		{
			ConnectionString = "";
		}

		public string ConnectionString { get; set; }
	}

	public enum DataTypeEnum
	{
		adSmallInt = 2,
		adInteger = 3,
		adSingle = 4,
		adDouble = 5,
		adDate = 7,
		adBoolean = 11,
		adDecimal = 14,
		adTinyInt = 16,
		adUnsignedTinyInt = 17,
		adUnsignedSmallInt = 18,
		adUnsignedInt = 19,
		adBigInt = 20,
		adUnsignedBigInt = 21,
		adChar = 129,
		adWChar = 130,
		adNumeric = 131,
		adDBDate = 133,
		adDBTimeStamp = 135,
		adVarNumeric = 139,
		adVarChar = 200,
		adVarWChar = 202,
		adLongVarWChar = 203
	}
}
