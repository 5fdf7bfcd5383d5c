/*
 * Imports a STEP file by name and returns the resulting part data model, or null when the
 * underlying result has another type.
 */
namespace EDP;

public static class IMBA_SDK_FileActionsControllerHelper
{
    public static IMBA_SDK_PartDataModel ImportStepFile2(this IMBA_SDK_FileActionsController mba_sdk_fileactionscontrollerIntf, string argFileName)
    {
        return mba_sdk_fileactionscontrollerIntf.Internal_ImportStepFile2(argFileName) as IMBA_SDK_PartDataModel;
    }
}
