/*
 * Typed entry points into the workspace: the focused project and document, the free documents
 * project, lookups by path, hidden project loading, indexed project access, and the preferences,
 * local history, messages and product branding services. Every getter casts the raw result with
 * as, giving null instead of an exception when the type does not match. The one setter-style call,
 * DM_FileOwnership_BulkWarnEnd, passes its warning level as an int. Results such as
 * DM_MessagesManager and DM_Preferences are the types the other helper classes here extend.
 */
namespace DXP;

public static class IDXPWorkSpaceHelper
{
    public static IDXPProject DM_FreeDocumentsProject(this IDXPWorkSpace dxpworkspaceIntf)
    {
        return dxpworkspaceIntf.Internal_DM_FreeDocumentsProject() as IDXPProject;
    }
    public static IDXPProject DM_FocusedProject(this IDXPWorkSpace dxpworkspaceIntf)
    {
        return dxpworkspaceIntf.Internal_DM_FocusedProject() as IDXPProject;
    }
    public static IDXPDocument DM_FocusedDocument(this IDXPWorkSpace dxpworkspaceIntf)
    {
        return dxpworkspaceIntf.Internal_DM_FocusedDocument() as IDXPDocument;
    }
    public static IDXPDocument DM_GetDocumentFromPath(this IDXPWorkSpace dxpworkspaceIntf, string argDocumentPath)
    {
        return dxpworkspaceIntf.Internal_DM_GetDocumentFromPath(argDocumentPath) as IDXPDocument;
    }
    public static IDXPProject DM_GetProjectFromPath(this IDXPWorkSpace dxpworkspaceIntf, string argProjectPath)
    {
        return dxpworkspaceIntf.Internal_DM_GetProjectFromPath(argProjectPath) as IDXPProject;
    }
    public static IDXPProject DM_LoadProjectHidden(this IDXPWorkSpace dxpworkspaceIntf, string argProjectPath)
    {
        // Same shape as DM_GetProjectFromPath: a path goes in and a project comes out, or null
        // when the raw value is not a project.
        return dxpworkspaceIntf.Internal_DM_LoadProjectHidden(argProjectPath) as IDXPProject;
    }
    public static IDXPProject DM_Projects(this IDXPWorkSpace dxpworkspaceIntf, int argIndex)
    {
        return dxpworkspaceIntf.Internal_DM_Projects(argIndex) as IDXPProject;
    }
    public static void DM_FileOwnership_BulkWarnEnd(this IDXPWorkSpace dxpworkspaceIntf, TFileOwnershipWarningLevel argWarningLevel)
    {
        // The enum is sent as its underlying int, so the workspace receives the number rather than
        // the enum type.
        int i = (int)argWarningLevel;
        dxpworkspaceIntf.DM_FileOwnership_BulkWarnEnd(i);
    }
    public static IDXPWorkspacePreferences DM_Preferences(this IDXPWorkSpace dxpworkspaceIntf)
    {
        return dxpworkspaceIntf.Internal_DM_Preferences() as IDXPWorkspacePreferences;
    }
    public static ILocalHistoryManager DM_LocalHistoryManager(this IDXPWorkSpace dxpworkspaceIntf)
    {
        return dxpworkspaceIntf.Internal_DM_LocalHistoryManager() as ILocalHistoryManager;
    }
    public static IDXPMessagesManager DM_MessagesManager(this IDXPWorkSpace dxpworkspaceIntf)
    {
        return dxpworkspaceIntf.Internal_DM_MessagesManager() as IDXPMessagesManager;
    }
    public static IDXPProductBranding DM_ProductBranding(this IDXPWorkSpace dxpworkspaceIntf)
    {
        return dxpworkspaceIntf.Internal_DM_ProductBranding() as IDXPProductBranding;
    }
}
