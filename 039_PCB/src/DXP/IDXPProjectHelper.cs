/*
 * Typed accessors over a project's lookups. Each one calls the matching Internal_ method, which
 * returns Object, and narrows the result with as. A result that is null or of the wrong type
 * reaches the caller as null, with no exception, so callers must check before using it.
 */
using Melnotro;
using System;

namespace DXP
{
  public static class IDXPProjectHelper
  {
    public static IDXPDocument DM_LogicalDocuments(this IDXPProject dxpprojectIntf, int argIndex)
    {
      // The index is forwarded unchecked; this method does no bounds test of its own.
      Object result = dxpprojectIntf.Internal_DM_LogicalDocuments(argIndex);

      return ((result) as IDXPDocument);
    }

    public static IDXPProject DM_OwnedProjects(this IDXPProject dxpprojectIntf, int argIndex)
    {
      Object result = dxpprojectIntf.Internal_DM_OwnedProjects(argIndex);

      return ((result) as IDXPProject);
    }

    public static IDXPDocument DM_GeneratedDocuments(this IDXPProject dxpprojectIntf, int argIndex)
    {
      Object result = dxpprojectIntf.Internal_DM_GeneratedDocuments(argIndex);

      return ((result) as IDXPDocument);
    }

    /// <summary>
    /// Looks a document up by its path, where DM_GetDocumentByDocumentId below looks it up by id
    /// string; both narrow to IDXPDocument the same way.
    /// </summary>
    public static IDXPDocument DM_GetDocumentFromPath(this IDXPProject dxpprojectIntf, String argDocumentPath)
    {
      Object result = dxpprojectIntf.Internal_DM_GetDocumentFromPath(argDocumentPath);

      return ((result) as IDXPDocument);
    }

    /// <summary>
    /// The options storage object is narrowed to IOptionsStorage, and null comes back if it is not
    /// one.
    /// </summary>
    public static IOptionsStorage DM_OptionsStorage(this IDXPProject dxpprojectIntf)
    {
      Object result = dxpprojectIntf.Internal_DM_OptionsStorage();

      return ((result) as IOptionsStorage);
    }

    public static IDXPDocument DM_GetDocumentByDocumentId(this IDXPProject dxpprojectIntf, String argDocumentId)
    {
      Object result = dxpprojectIntf.Internal_DM_GetDocumentByDocumentId(argDocumentId);

      return ((result) as IDXPDocument);
    }
  }
}
