/*
 * Two signal levels: eLowLevel is 0 and eHighLevel is 1.
 */
namespace PCB
{
	public enum TSignalLevel
	{
		 eLowLevel,
		 eHighLevel
	}
}
