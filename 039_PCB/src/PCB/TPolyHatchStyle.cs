/*
 * Six polygon hatch styles valued 0 to 5, defaulting to ePolyHatch90; numbers are not angles.
 */
namespace PCB
{
	public enum TPolyHatchStyle
	{
		 ePolyHatch90,
		 ePolyHatch45,
		 ePolyVHatch,
		 ePolyHHatch,
		 ePolyNoHatch,
		 ePolySolid
	}
}
