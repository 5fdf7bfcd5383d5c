/*
 * Four route via choices numbered 0 to 3; eViaNone is last, not zero.
 */
namespace PCB
{
	public enum TRouteVia
	{
		 eViaThruHole,
		 eViaBlindBuriedPair,
		 eViaBlindBuriedAny,
		 eViaNone
	}
}
