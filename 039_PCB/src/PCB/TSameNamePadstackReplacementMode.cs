/*
 * Seven padstack replacement modes valued 0 to 6, defaulting to eAskUser at zero.
 */
namespace PCB
{
	public enum TSameNamePadstackReplacementMode
	{
		 eAskUser,
		 eReplaceOne,
		 eReplaceAll,
		 eRenameOne,
		 eRenameAll,
		 eKeepOneExisting,
		 eKeepAllExisting
	}
}
