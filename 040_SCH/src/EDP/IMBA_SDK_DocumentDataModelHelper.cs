/*
 * Typed access to a document data model: reading and replacing its root scene object, and looking
 * up a core object model by UID string. Results are narrowed with as, so a result of another type
 * comes back null.
 */
namespace EDP;

public static class IMBA_SDK_DocumentDataModelHelper
{
    public static IMBA_SDK_SceneObjectDataModel GetRootObject2(this IMBA_SDK_DocumentDataModel mba_sdk_documentdatamodelIntf)
    {
        return mba_sdk_documentdatamodelIntf.Internal_GetRootObject2() as IMBA_SDK_SceneObjectDataModel;
    }

    /// <summary>
    /// The new root is passed as object to the underlying setter, and no result is returned.
    /// </summary>
    public static void SetRootObject2(this IMBA_SDK_DocumentDataModel mba_sdk_documentdatamodelIntf, IMBA_SDK_SceneObjectDataModel argValue)
    {
        object i = argValue;
        mba_sdk_documentdatamodelIntf.SetRootObject2(i);
    }

    public static IMBA_SDK_CoreObjectDataModel FindDataModel2(this IMBA_SDK_DocumentDataModel mba_sdk_documentdatamodelIntf, string argModelUID)
    {
        return mba_sdk_documentdatamodelIntf.Internal_FindDataModel2(argModelUID) as IMBA_SDK_CoreObjectDataModel;
    }
}
