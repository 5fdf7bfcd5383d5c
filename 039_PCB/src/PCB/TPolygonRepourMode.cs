/*
 * Three repour modes numbered 0 to 2, with eNeverRepour as the zero default.
 */
namespace PCB
{
	public enum TPolygonRepourMode
	{
		 eNeverRepour,
		 eAskRepour,
		 eAlwaysRepour
	}
}
