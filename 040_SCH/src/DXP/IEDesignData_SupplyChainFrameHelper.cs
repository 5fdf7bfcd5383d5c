/*
 * Two ways to set the frame's document. Both widen the server document to object, and the second
 * also passes a force-refresh flag unchanged to SetState_Document_2.
 */
namespace DXP;

public static class IEDesignData_SupplyChainFrameHelper
{
    extension(IEDesignData_SupplyChainFrame edesigndata_supplychainframeIntf)
    {
        public void SetState_Document(IServerDocument argDocument)
        {
            object i = argDocument;
            edesigndata_supplychainframeIntf.SetState_Document(i);
        }

        public void SetState_Document_2(IServerDocument argDocument, bool argForceRefresh)
        {
            object i = argDocument;
            edesigndata_supplychainframeIntf.SetState_Document_2(i, argForceRefresh);
        }
    }
}
