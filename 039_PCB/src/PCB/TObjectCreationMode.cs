/*
 * Two creation modes: eCreate_Default is 0 and eCreate_GlobalCopy is 1.
 */
namespace PCB
{
	public enum TObjectCreationMode
	{
		 eCreate_Default,
		 eCreate_GlobalCopy
	}
}
