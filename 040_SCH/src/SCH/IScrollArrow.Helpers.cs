/*
 * Reads a scroll arrow's parent legend as an IWaveLegend (null if it is not one), and reads its
 * direction cast to TScrollArrowDirection.
 */
namespace SCH
{
	public static class IScrollArrowHelper
	{
		public static IWaveLegend GetProperty_ParentLegend
		(
			this IScrollArrow scrollarrowIntf
		) 
		{
			return (scrollarrowIntf.Internal_GetProperty_ParentLegend() as IWaveLegend);
		}

		public static TScrollArrowDirection GetProperty_Direction
		(
			this IScrollArrow scrollarrowIntf
		) 
		{
			return (TScrollArrowDirection)(scrollarrowIntf.Internal_GetProperty_Direction());
		}
	}
}
