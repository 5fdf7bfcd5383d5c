using System.Runtime.InteropServices;

namespace SCH
{
	// Dispatch Interface - ISch_EllipticalArc object - derived from Arc, using a 2nd radius.
	[
		ComImport,
		Guid("00020400-0000-0000-C000-000000000046"),
		InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
	]
	public interface ISch_EllipticalArc : ISch_Arc
	{
		/// <summary>
		/// These DispIds differ from ISch_Ellipse, so the two SecondaryRadius pairs are not
		/// interchangeable.
		/// </summary>
		[DispId(0x7AC38)]
		int GetState_SecondaryRadius();

		[DispId(0x7AC39)]
		void SetState_SecondaryRadius(int argRadius);
	}
}
