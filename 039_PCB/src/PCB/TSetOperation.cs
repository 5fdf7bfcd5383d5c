/*
 * Four set operations valued 0 to 3, with eSetOperation_Difference as the zero default.
 */
namespace PCB
{
	public enum TSetOperation
	{
		 eSetOperation_Difference,
		 eSetOperation_Intersection,
		 eSetOperation_ExculsiveOr,
		 eSetOperation_Union
	}
}
