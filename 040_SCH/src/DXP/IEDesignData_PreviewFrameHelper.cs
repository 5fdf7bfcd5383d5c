/*
 * Points a preview frame at a released file by widening the vault to object and sending the file
 * type as its underlying int value.
 */
namespace DXP
{
    public static class IEDesignData_PreviewFrameHelper
    {
        public static void SetState_PreviewForReleasedFile(this IEDesignData_PreviewFrame edesigndata_previewframeIntf, IEDMS_Vault argVault, string argDItemRevisionGUID, string argFilePath, TULB_ReleasedFileType argFileType)
        {
            object i = argVault;
            int j = (int)argFileType;
            edesigndata_previewframeIntf.SetState_PreviewForReleasedFile(i, argDItemRevisionGUID, argFilePath, j);
        }
    }
}
