/*
 * Reports a base project path and a project path, and gives indexed, count-bounded access to
 * per-document changes returned as untyped objects.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_ProjectChanges
  {
    [DispId(526523)] string GetBaseProjectPath();
    [DispId(526529)] string GetProjectPath();
    [DispId(526496)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetDocumentsChanges(int argIndex);
    [DispId(526524)] int GetDocumentsChangesCount();
  }
}
