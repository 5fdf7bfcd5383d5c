/*
 * Chooses among three iteration scopes, valued 0 to 2, so default is eProcessAll.
 */
namespace PCB
{
	public enum TIterationMethod
	{
		 eProcessAll,
		 eProcessFree,
		 eProcessComponent
	}
}
