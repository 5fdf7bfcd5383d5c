/*
 * Three plane connect styles with relief 0, direct 1, no connect 2; order differs from
 * TPlaneConnectionStyle.
 */
namespace PCB
{
	public enum TPlaneConnectStyle
	{
		 eReliefConnectToPlane,
		 eDirectConnectToPlane,
		 eNoConnect
	}
}
