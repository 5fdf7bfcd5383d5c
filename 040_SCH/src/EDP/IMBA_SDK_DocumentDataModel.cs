using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  /// <summary>
  /// SDK document data model that extends the base model with a unique id, a root object, and
  /// lookup of a nested data model by its string UID, returned untyped.
  /// </summary>
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_SDK_DocumentDataModel : IMBA_SDK_CoreObjectDataModel
  {
    [DispId(520585)]
    string GetUniqueId();
    [DispId(520586)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_GetRootObject2();
    [DispId(520587)]
    void SetUniqueID(string argValue);
    /// <summary>
    /// The root object is stored as Object; the getter returns it the same way, so callers cast it.
    /// </summary>
    [DispId(520588)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetRootObject2(Object argValue);
    [DispId(520589)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_FindDataModel2(string argModelUID);
  }
}
