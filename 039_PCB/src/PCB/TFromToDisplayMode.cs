/*
 * Gives three from-to display modes, numbered 0 to 2, with eFromToDisplayMode_Automatic as the
 * zero default.
 */
namespace PCB
{
	public enum TFromToDisplayMode
	{
		 eFromToDisplayMode_Automatic,
		 eFromToDisplayMode_Hide,
		 eFromToDisplayMode_Show
	}
}
