/*
 * Declares a dispatch interface for a tag record that holds a GUID, a name and an active flag.
 * Each value is exposed through a Set and Get method pair instead of a property.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_Tag
  {

    [DispId(3255)]
    void SetGUID(string argValue);

    [DispId(3256)]
    void SetIsActive(bool argValue);

    [DispId(3257)]
    void SetName(string argValue);

    [DispId(3258)]
    string GetGUID();

    [DispId(3259)]
    bool GetIsActive();

    [DispId(3260)]
    string GetName();
  }
}
