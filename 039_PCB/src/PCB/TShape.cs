/*
 * Ten shapes numbered 0 to 9, where eNoShape is the zero default.
 */
namespace PCB
{
	public enum TShape
	{
		 eNoShape,
		 eRounded,
		 eRectangular,
		 eOctagonal,
		 eCircleShape,
		 eArcShape,
		 eTerminator,
		 eRoundRectShape,
		 eRotatedRectShape,
		 eRoundedRectangular
	}
}
