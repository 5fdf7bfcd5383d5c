/*
 * Four mesh view modes valued 0 to 3, with eShowIn2D as default.
 */
namespace PCB
{
	public enum TPCBMeshViewMode
	{
		 eShowIn2D,
		 eShowIn3D,
		 eShowBoth,
		 eHideBoth
	}
}
