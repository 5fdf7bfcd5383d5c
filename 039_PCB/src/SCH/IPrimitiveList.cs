namespace SCH
{
	/// <remarks>
	/// Simialar to a Parameters List.
	/// </remarks>
	public interface IPrimitiveList
	{
		/// <remarks>
		/// Waveform Artist
		/// </remarks>
		object Internal_GetProperty_Primitive(int argIndex);
	}
	/// <summary>
	/// Typed indexed access to primitives in the list.
	/// </summary>
	public static class IPrimitiveListHelper
	{
		/// <remarks>
		/// Waveform Artist
		/// </remarks>
		public static IPrimitive GetProperty_Primitive(this IPrimitiveList primitivelistIntf, int argIndex)
		{
			object retObj = primitivelistIntf.Internal_GetProperty_Primitive(argIndex);
			// An index with no primitive, or a non-IPrimitive object, both give null.
			return retObj as IPrimitive;
		}
	}
}
