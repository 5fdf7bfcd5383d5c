/*
 * Three stop-bit settings numbered 0 to 2, with eStopBits1 as the default.
 */
namespace PCB
{
	public enum TStopBits
	{
		 eStopBits1,
		 eStopBits1_5,
		 eDataBits2
	}
}
