/*
 * Forwards the three strings to Internal_DM_ParseBom and casts the returned object to IDXPFileBOM
 * with as, yielding null when it is not one.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IDXPBomReaderHelper
{
    public static IDXPFileBOM DM_ParseBom(this IDXPBomReader dxpbomreaderIntf, string argParentVaultGUID, string argParentRevisionGUID, string argFileName)
    {
        return dxpbomreaderIntf.Internal_DM_ParseBom(argParentVaultGUID, argParentRevisionGUID, argFileName) as IDXPFileBOM;
    }
}
}
