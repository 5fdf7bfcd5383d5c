/*
 * Sets out three interactive routing modes, numbered 0 to 2, with eIgnoreObstacle as default zero.
 */
namespace PCB
{
	public enum TInteractiveRouteMode
	{
		 eIgnoreObstacle,
		 eAvoidObstacle,
		 ePushObstacle
	}
}
