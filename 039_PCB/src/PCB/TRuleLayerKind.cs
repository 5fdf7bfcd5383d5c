/*
 * Two rule layer kinds: same layer is 0, adjacent layer is 1.
 */
namespace PCB
{
	public enum TRuleLayerKind
	{
		 eRuleLayerKind_SameLayer,
		 eRuleLayerKind_AdjacentLayer
	}
}
