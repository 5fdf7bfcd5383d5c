/*
 * Two relief angles: 45 has value 0 and 90 value 1, not degree counts.
 */
namespace PCB
{
	public enum TPolygonReliefAngle
	{
		 ePolygonReliefAngle_45,
		 ePolygonReliefAngle_90
	}
}
