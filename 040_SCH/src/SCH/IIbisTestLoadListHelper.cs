using DXP = DXP;

namespace SCH
{
	/// <summary>
	/// Typed access to test load lists. A raw object of another type comes back as null.
	/// </summary>
	public static class IIbisTestLoadListHelper
	{
		/// <summary>
		///
		/// Get the test load stored at the index.
		/// </summary>
		public static IIbisTestLoad GetTestLoad (this SCH.IIbisTestLoadList ibistestloadlistIntf, int argIndex) => ibistestloadlistIntf.Internal_GetTestLoad(argIndex) as IIbisTestLoad;
	}
}
