/*
 * Two unit systems: eMetric is 0 and eImperial is 1.
 */
namespace PCB
{
	public enum TUnit
	{
		 eMetric,
		 eImperial
	}
}
