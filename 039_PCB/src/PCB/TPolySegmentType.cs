/*
 * Two polygon segment types: line is 0 and arc is 1.
 */
namespace PCB
{
	public enum TPolySegmentType
	{
		 ePolySegmentLine,
		 ePolySegmentArc
	}
}
