/*
 * Two testpoint sides: top is 0 and bottom is 1.
 */
namespace PCB
{
	public enum TTestpointAllowedSide
	{
		 eAllowTopSide,
		 eAllowBottomSide
	}
}
