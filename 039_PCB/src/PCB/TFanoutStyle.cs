/*
 * Names five fanout style choices as an enum with implicit values 0 to 4, so an unset field holds
 * eFanoutStyle_Auto.
 */
namespace PCB
{
	public enum TFanoutStyle
	{
		 eFanoutStyle_Auto,
		 eFanoutStyle_Rows,
		 eFanoutStyle_Staggered,
		 eFanoutStyle_BGA,
		 eFanoutStyle_UnderPads
	}
}
