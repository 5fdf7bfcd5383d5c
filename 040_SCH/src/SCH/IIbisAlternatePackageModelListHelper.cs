/*
 * Fetches one alternate package model from the list by index, returning null if the stored object
 * is not an IIbisAlternatePackageModel.
 */
using SCH;

namespace SCH
{
public static class IIbisAlternatePackageModelListHelper
{
    public static IIbisAlternatePackageModel GetAlternatePackageModel(this IIbisAlternatePackageModelList ibisalternatepackagemodellistIntf, System.Int32 argIndex)
    {
        return ibisalternatepackagemodellistIntf.Internal_GetAlternatePackageModel(argIndex) as IIbisAlternatePackageModel;
    }


}
}
