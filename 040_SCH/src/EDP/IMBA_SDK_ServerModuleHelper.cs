/*
 * Loads or looks up assembly documents on the server module by full path or integer document ID,
 * or creates one from a data model. Each returns an IMBA_SDK_ServerDocument, or null when the
 * underlying result has another type.
 */
namespace EDP;

public static class IMBA_SDK_ServerModuleHelper
{
    /// <summary>
    /// LoadAssemblyByPath2 and GetAssemblyByPath2 both take a full path but call different
    /// underlying members.
    /// </summary>
    public static IMBA_SDK_ServerDocument LoadAssemblyByPath2(this IMBA_SDK_ServerModule mba_sdk_servermoduleIntf, string argFullPath)
    {
        return mba_sdk_servermoduleIntf.Internal_LoadAssemblyByPath2(argFullPath) as IMBA_SDK_ServerDocument;
    }

    public static IMBA_SDK_ServerDocument GetAssemblyByPath2(this IMBA_SDK_ServerModule mba_sdk_servermoduleIntf, string argFullPath)
    {
        return mba_sdk_servermoduleIntf.Internal_GetAssemblyByPath2(argFullPath) as IMBA_SDK_ServerDocument;
    }

    public static IMBA_SDK_ServerDocument GetAssemblyByDocumentId2(this IMBA_SDK_ServerModule mba_sdk_servermoduleIntf, int argDocumentID)
    {
        return mba_sdk_servermoduleIntf.Internal_GetAssemblyByDocumentId2(argDocumentID) as IMBA_SDK_ServerDocument;
    }

    /// <summary>
    /// The data model is passed as object; the new document's model can be read back through
    /// GetState_DataModel2.
    /// </summary>
    public static IMBA_SDK_ServerDocument CreateDocumentFromDataModel2(this IMBA_SDK_ServerModule mba_sdk_servermoduleIntf, IMBA_SDK_DocumentDataModel argDataModel)
    {
        object i = argDataModel;
        return mba_sdk_servermoduleIntf.Internal_CreateDocumentFromDataModel2(i) as IMBA_SDK_ServerDocument;
    }
}
