/*
 * Ten text positions numbered 0 to 9; eAutoPos_Manual is zero, the nine anchor positions take 1 to
 * 9.
 */
namespace PCB
{
	public enum TTextAutoposition
	{
		 eAutoPos_Manual,
		 eAutoPos_TopLeft,
		 eAutoPos_CenterLeft,
		 eAutoPos_BottomLeft,
		 eAutoPos_TopCenter,
		 eAutoPos_CenterCenter,
		 eAutoPos_BottomCenter,
		 eAutoPos_TopRight,
		 eAutoPos_CenterRight,
		 eAutoPos_BottomRight
	}
}
