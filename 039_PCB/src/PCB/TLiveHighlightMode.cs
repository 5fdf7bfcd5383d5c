/*
 * Three live highlight modes valued 0 to 2, so default is eLiveHighlightMode_None.
 */
namespace PCB
{
	public enum TLiveHighlightMode
	{
		 eLiveHighlightMode_None,
		 eLiveHighlightMode_Low,
		 eLiveHighlightMode_High
	}
}
