/*
 * Five net scope choices valued 0 to 4; eNetScope_DifferentNetsOnly is the zero default.
 */
namespace PCB
{
	public enum TNetScope
	{
		 eNetScope_DifferentNetsOnly,
		 eNetScope_SameNetOnly,
		 eNetScope_AnyNet,
		 eNetScope_DifferentDiffPairsOnly,
		 eNetScope_SameDiffPairOnly
	}
}
