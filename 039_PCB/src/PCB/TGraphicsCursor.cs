/*
 * Lists three cursor shapes, numbered 0 to 2, where eCurShapeCross90 is the default zero value.
 */
namespace PCB
{
	public enum TGraphicsCursor
	{
		 eCurShapeCross90,
		 eCurShapeBigCross,
		 eCurShapeCross45
	}
}
