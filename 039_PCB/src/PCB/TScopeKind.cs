/*
 * Seventeen scope kinds take implicit values 0 through 16, starting with eScopeKindBoard at zero,
 * so an unset scope reads as board. Values follow declaration order, so inserting a member shifts
 * every later one.
 */
namespace PCB
{
	public enum TScopeKind
	{
		 eScopeKindBoard,
		 eScopeKindLayerClass,
		 eScopeKindLayer,
		 eScopeKindObjectKind,
		 eScopeKindFootprint,
		 eScopeKindComponentClass,
		 eScopeKindComponent,
		 eScopeKindNetClass,
		 eScopeKindNet,
		 eScopeKindFromToClass,
		 eScopeKindFromTo,
		 eScopeKindPadClass,
		 eScopeKindPadSpec,
		 eScopeKindViaSpec,
		 eScopeKindFootprintPad,
		 eScopeKindPad,
		 eScopeKindRegion
	}
}
