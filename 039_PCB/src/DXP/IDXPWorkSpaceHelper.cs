/*
 * Typed access to the workspace. Most methods call an Internal_ getter that returns Object and
 * narrow the result with as to a project, document, preferences, history, messages or branding
 * interface. DM_FileOwnership_BulkWarnEnd works in the other direction and converts an enum
 * argument to the integer the workspace takes. Because as is used, a result that is null or of the
 * wrong type comes back as null.
 */
using Melnotro;
using System;

namespace DXP
{
  public static class IDXPWorkSpaceHelper
  {
    public static IDXPProject DM_FreeDocumentsProject(this IDXPWorkSpace dxpworkspaceIntf)
    {
      Object result = dxpworkspaceIntf.Internal_DM_FreeDocumentsProject();

      return ((result) as IDXPProject);
    }

    /// <summary>
    /// The focused project and focused document are read from the workspace on each call; this
    /// class caches nothing.
    /// </summary>
    public static IDXPProject DM_FocusedProject(this IDXPWorkSpace dxpworkspaceIntf)
    {
      Object result = dxpworkspaceIntf.Internal_DM_FocusedProject();

      return ((result) as IDXPProject);
    }

    public static IDXPDocument DM_FocusedDocument(this IDXPWorkSpace dxpworkspaceIntf)
    {
      Object result = dxpworkspaceIntf.Internal_DM_FocusedDocument();

      return ((result) as IDXPDocument);
    }

    /// <summary>
    /// The same path lookup as the project-level DM_GetDocumentFromPath, but at workspace scope;
    /// the result is narrowed to IDXPDocument.
    /// </summary>
    public static IDXPDocument DM_GetDocumentFromPath(this IDXPWorkSpace dxpworkspaceIntf, String argDocumentPath)
    {
      Object result = dxpworkspaceIntf.Internal_DM_GetDocumentFromPath(argDocumentPath);

      return ((result) as IDXPDocument);
    }

    public static IDXPProject DM_GetProjectFromPath(this IDXPWorkSpace dxpworkspaceIntf, String argProjectPath)
    {
      Object result = dxpworkspaceIntf.Internal_DM_GetProjectFromPath(argProjectPath);

      return ((result) as IDXPProject);
    }

    /// <summary>
    /// Narrows the result exactly as DM_GetProjectFromPath does; only the internal call is
    /// different.
    /// </summary>
    public static IDXPProject DM_LoadProjectHidden(this IDXPWorkSpace dxpworkspaceIntf, String argProjectPath)
    {
      Object result = dxpworkspaceIntf.Internal_DM_LoadProjectHidden(argProjectPath);

      return ((result) as IDXPProject);
    }

    /// <summary>
    /// Gives index-based access to the workspace's projects; this method does no bounds check.
    /// </summary>
    public static IDXPProject DM_Projects(this IDXPWorkSpace dxpworkspaceIntf, int argIndex)
    {
      Object result = dxpworkspaceIntf.Internal_DM_Projects(argIndex);

      return ((result) as IDXPProject);
    }

    public static void DM_FileOwnership_BulkWarnEnd(this IDXPWorkSpace dxpworkspaceIntf, TFileOwnershipWarningLevel argWarningLevel)
    {
      // The enum is cast to its integer value, which is the form the workspace's own
      // DM_FileOwnership_BulkWarnEnd takes; IDXPWorkspacePreferencesHelper uses the same
      // conversion for the warning level settings.
      int argWarningLevelLocalInteger = (int)argWarningLevel;
      dxpworkspaceIntf.DM_FileOwnership_BulkWarnEnd(argWarningLevelLocalInteger);
    }

    public static IDXPWorkspacePreferences DM_Preferences(this IDXPWorkSpace dxpworkspaceIntf)
    {
      Object result = dxpworkspaceIntf.Internal_DM_Preferences();

      return ((result) as IDXPWorkspacePreferences);
    }

    public static ILocalHistoryManager DM_LocalHistoryManager(this IDXPWorkSpace dxpworkspaceIntf)
    {
      Object result = dxpworkspaceIntf.Internal_DM_LocalHistoryManager();

      return ((result) as ILocalHistoryManager);
    }

    /// <summary>
    /// The returned manager can be used with IDXPMessagesManagerHelper for typed access to
    /// messages.
    /// </summary>
    public static IDXPMessagesManager DM_MessagesManager(this IDXPWorkSpace dxpworkspaceIntf)
    {
      Object result = dxpworkspaceIntf.Internal_DM_MessagesManager();

      return ((result) as IDXPMessagesManager);
    }

    public static IDXPProductBranding DM_ProductBranding(this IDXPWorkSpace dxpworkspaceIntf)
    {
      Object result = dxpworkspaceIntf.Internal_DM_ProductBranding();

      return ((result) as IDXPProductBranding);
    }
  }
}
