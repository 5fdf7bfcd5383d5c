/*
 * Three plane draw modes numbered 0 to 2; the first is the zero default.
 */
namespace PCB
{
	public enum TPlaneDrawMode
	{
		 ePlaneDrawoOutlineLayerColoured,
		 ePlaneDrawOutlineNetColoured,
		 ePlaneDrawInvertedNetColoured
	}
}
