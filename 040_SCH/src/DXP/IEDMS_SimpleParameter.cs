/*
 * Declares a dispatch interface for one name and value string pair, with separate setter and
 * getter methods for each part.
 */
using System;
using System.Runtime.InteropServices;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_SimpleParameter
  {

    [DispId(4017)]
    void SetName(string argValue);

    [DispId(4018)]
    void SetValue(string argValue);

    [DispId(4019)]
    string GetName();

    [DispId(4020)]
    string GetValue();
  }
}
