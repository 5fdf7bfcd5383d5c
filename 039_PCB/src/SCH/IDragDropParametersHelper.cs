/*
 * Gives IDragDropParameters a typed GetParameter that narrows the object for index argI to
 * EDP.IItemParameter, or to null when it is null or of another type.
 */
namespace SCH
{
    public static class IDragDropParametersHelper
    {
        public static EDP.IItemParameter GetParameter(this IDragDropParameters dragdropparametersIntf, int argI)
        {
            object TempObj0 = dragdropparametersIntf.Internal_GetParameter(argI);
            return TempObj0 as EDP.IItemParameter;
        }
    }
}
