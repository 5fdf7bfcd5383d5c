/*
 * Exposes a server document's state as its data model and its controller, each narrowed with as
 * and null when the underlying object has another type.
 */
namespace EDP;

public static class IMBA_SDK_ServerDocumentHelper
{
    public static IMBA_SDK_DocumentDataModel GetState_DataModel2(this IMBA_SDK_ServerDocument mba_sdk_serverdocumentIntf)
    {
        return mba_sdk_serverdocumentIntf.Internal_GetState_DataModel2() as IMBA_SDK_DocumentDataModel;
    }

    public static IMBA_SDK_DocumentController GetState_Controller2(this IMBA_SDK_ServerDocument mba_sdk_serverdocumentIntf)
    {
        return mba_sdk_serverdocumentIntf.Internal_GetState_Controller2() as IMBA_SDK_DocumentController;
    }
}
