/*
 * Declares a late-bound COM contract for search templates: creating, adding, updating and deleting
 * them, reading them by index or GUID, managing their sharing entries and checking access rights.
 * The interface is marked InterfaceIsIDispatch, so each call goes through IDispatch by its DispId
 * number, and those numbers must match the server's. The method names do not decide which member
 * is called. Calls that can fail return a bool and pass back a message through argErrorMsg.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_SearchTemplatesService
  {

    [DispId(3877)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateSearchTemplate();

    [DispId(3878)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool AddSearchTemplate(object argTemplate, out string argTemplateGUID, out string argErrorMsg);

    [DispId(3879)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool UpdateSearchTemplate(object argTemplate, out string argErrorMsg);

    [DispId(3880)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool DeleteSearchTemplate(object argTemplate, out string argErrorMsg);

    /// <summary>
    /// Reads one template by position; GetSearchTemplatesCount gives the count to walk it with.
    /// </summary>
    [DispId(3881)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSearchTemplates(int argIndex);

    [DispId(3882)]
    int GetSearchTemplatesCount();

    [DispId(3883)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateSearchTemplateSharing();

    [DispId(3884)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool AddSharing(object argTemplateSharing, out string argErrorMsg);

    [DispId(3885)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool DeleteSharing(object argTemokateSharing, out string argErrorMsg);

    [DispId(3886)]
    bool LoadSearchTemplates(bool argForceRefresh, out string argErrorMsg);

    /// <summary>
    /// Like every Internal_ member here, this returns an untyped object, which callers cast to the
    /// interface they expect.
    /// </summary>
    [DispId(3887)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetSearchTemplateByGUID(string argTemplateGUID, out string argErrorMsg);

    [DispId(3888)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetSearchTemplateSharing(string argTemplateGUID, object argSharingList, out string argErrorMsg);

    [DispId(3889)]
    bool HasPermissionOnTemplate(string argTemplateGUID, int argAccessRights, out string argErrorMsg);

    [DispId(5216)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateSearchTemplateHead();
  }
}
