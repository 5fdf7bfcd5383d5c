/*
 * Typed indexed access to drag-drop parameters; the internal result is cast with as, giving null
 * on a mismatch.
 */
namespace SCH;

public static class IDragDropParametersHelper
{
	public static EDP.IItemParameter GetParameter(this IDragDropParameters dragdropparametersIntf, int argI)
	{
		return dragdropparametersIntf.Internal_GetParameter(argI) as EDP.IItemParameter;
	}
}
