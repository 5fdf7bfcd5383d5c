/*
 * Three drag modes valued 0 to 2, where eDragNone is the default.
 */
namespace PCB
{
	public enum TPcbDragMode
	{
		 eDragNone,
		 eDragAllTracks,
		 eDragConnectedTracks
	}
}
