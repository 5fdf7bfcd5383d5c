/*
 * Five parity settings valued 0 to 4, with eParityNone as the zero default.
 */
namespace PCB
{
	public enum TParity
	{
		 eParityNone,
		 eParityEven,
		 eParityOdd,
		 eParityMark,
		 eParitySpace
	}
}
