/*
 * Typed accessors over a project: indexed lookups of logical documents, generated documents and
 * owned projects, document lookup by path or by id, and the project's options storage. Each one
 * forwards its index or key unchanged and casts the raw result with as. A result of the wrong type
 * therefore reaches the caller as null rather than throwing.
 */
namespace DXP;

public static class IDXPProjectHelper
{
    public static IDXPDocument DM_LogicalDocuments(this IDXPProject dxpprojectIntf, int argIndex)
    {
        return dxpprojectIntf.Internal_DM_LogicalDocuments(argIndex) as IDXPDocument;
    }
    public static IDXPProject DM_OwnedProjects(this IDXPProject dxpprojectIntf, int argIndex)
    {
        // Owned projects come back as IDXPProject, so a caller can walk a project tree with these
        // same helpers.
        return dxpprojectIntf.Internal_DM_OwnedProjects(argIndex) as IDXPProject;
    }
    public static IDXPDocument DM_GeneratedDocuments(this IDXPProject dxpprojectIntf, int argIndex)
    {
        return dxpprojectIntf.Internal_DM_GeneratedDocuments(argIndex) as IDXPDocument;
    }
    public static IDXPDocument DM_GetDocumentFromPath(this IDXPProject dxpprojectIntf, string argDocumentPath)
    {
        return dxpprojectIntf.Internal_DM_GetDocumentFromPath(argDocumentPath) as IDXPDocument;
    }
    public static IOptionsStorage DM_OptionsStorage(this IDXPProject dxpprojectIntf)
    {
        return dxpprojectIntf.Internal_DM_OptionsStorage() as IOptionsStorage;
    }
    public static IDXPDocument DM_GetDocumentByDocumentId(this IDXPProject dxpprojectIntf, string argDocumentId)
    {
        return dxpprojectIntf.Internal_DM_GetDocumentByDocumentId(argDocumentId) as IDXPDocument;
    }
}
