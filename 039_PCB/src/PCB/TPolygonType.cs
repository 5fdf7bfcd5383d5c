/*
 * Two polygon types: signal layer is 0 and split plane is 1.
 */
namespace PCB
{
	public enum TPolygonType
	{
		 eSignalLayerPolygon,
		 eSplitPlanePolygon
	}
}
