namespace SCH;

/// <summary>Helper class to provide access to IBIS additional model lists</summary>
public static class IIbisAddSubModelListHelper
{
    /// <summary>Calls through to IIbisAddSubModelList::GetAddSubModel to return it as an IIbisAddSubModel.</summary>
    /// <param name="argIndex">Index of the model</param>
    public static IIbisAddSubModel GetAddSubModel(this IIbisAddSubModelList ibisaddsubmodellistIntf, int argIndex)
    {
        // The index goes to the underlying list unchecked; behaviour for out-of-range values is up
        // to that list.
        return ibisaddsubmodellistIntf.Internal_GetAddSubModel(argIndex) as IIbisAddSubModel;
    }
}
