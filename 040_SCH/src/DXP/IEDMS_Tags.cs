/*
 * Declares a dispatch collection of tags reached by index. GetTagCount gives the number of entries
 * to walk with Internal_GetTag, Add takes a tag as an untyped object, and Clear empties the list.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_Tags
  {

    [DispId(3261)]
    int GetTagCount();

    [DispId(3262)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetTag(int argIndex);

    [DispId(3263)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Add(object argTag);

    [DispId(3264)]
    void Clear();
  }
}
