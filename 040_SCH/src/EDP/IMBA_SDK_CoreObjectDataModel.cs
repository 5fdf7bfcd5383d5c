/*
 * Base SDK data model carrying an int object-kind code, a name, and a UID2 string, each readable
 * and settable.
 */
using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_SDK_CoreObjectDataModel
  {
    [DispId(520553)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetObjectKind();
    [DispId(520591)]
    string GetUID2();
    [DispId(520555)]
    string GetName();
    [DispId(520592)]
    void SetUID2(string argUID);
    [DispId(520557)]
    void SetName(string argName);
  }
}
