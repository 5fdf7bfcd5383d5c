/*
 * Boolean-style flag with false as zero and true as one.
 */
namespace CreoApp.CreoHost
{
	public enum ProBooleans
	{

		PRO_B_FALSE = 0,
		PRO_B_TRUE = 1,
	}
}
