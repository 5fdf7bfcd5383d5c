using DXP = DXP;

namespace SCH
{
	/// <summary>
	/// Typed access to test data lists. The wrapper yields null rather than throwing when the cast
	/// fails.
	/// </summary>
	public static class IIbisTestDataListHelper
	{
		/// <summary>
		///
		/// Get the test data stored at the index.
		/// </summary>
		public static IIbisTestData GetTestData (this SCH.IIbisTestDataList ibistestdatalistIntf, int argIndex) => ibistestdatalistIntf.Internal_GetTestData(argIndex) as IIbisTestData;
	}
}
