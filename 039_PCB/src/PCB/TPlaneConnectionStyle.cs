/*
 * Three plane connection styles with no connect 0, relief 1, direct 2; do not cast directly to
 * TPlaneConnectStyle.
 */
namespace PCB
{
	public enum TPlaneConnectionStyle
	{
		 ePlaneNoConnect,
		 ePlaneReliefConnect,
		 ePlaneDirectConnect
	}
}
