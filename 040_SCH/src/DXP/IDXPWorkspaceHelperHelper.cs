/*
 * Typed entry points for comparing a local project against a chosen or the last revision. Both
 * enum arguments become their integer values and the callback is widened to object before the
 * internal member is called. The untyped result is then cast back to IDXPLocalComparisonResult, or
 * null.
 */
namespace DXP;

public static class IDXPWorkspaceHelperHelper
{
    extension(IDXPWorkspaceHelper dxpworkspacehelperIntf)
    {
        public IDXPLocalComparisonResult? CompareLocalProjectWithSpecificRevision(string argProjectPath, TLocalComparisonRevisionType argRevisionType, string argRevisionID, TLocalComparisonDocumentType argDocumentType, bool argShowPrepareDialog, IDXPLocalComparisonCallback argCallback)
        {
            // The enum-to-int casts do no range check, so any numeric value the enum holds is
            // passed on.
            var i = (int)argRevisionType;
            var j = (int)argDocumentType;
            object q = argCallback;
            return dxpworkspacehelperIntf.Internal_CompareLocalProjectWithSpecificRevision(argProjectPath, i, argRevisionID, j, argShowPrepareDialog, q) as IDXPLocalComparisonResult;
        }

        public IDXPLocalComparisonResult? CompareLocalProjectWithLastRevision(string argProjectPath, TLocalComparisonRevisionType argRevisionType, TLocalComparisonDocumentType argDocumentType, bool argShowPrepareDialog, IDXPLocalComparisonCallback argCallback)
        {
            var i = (int)argRevisionType;
            var j = (int)argDocumentType;
            object q = argCallback;
            return dxpworkspacehelperIntf.Internal_CompareLocalProjectWithLastRevision(argProjectPath, i, j, argShowPrepareDialog, q) as IDXPLocalComparisonResult;
        }
    }
}
