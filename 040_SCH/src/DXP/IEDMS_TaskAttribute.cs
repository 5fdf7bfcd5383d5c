/*
 * Declares a dispatch interface for a task attribute with a GUID and an HRID string, each with a
 * getter and setter. It also has an Internal_Clone member that returns an untyped object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
namespace DXP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IEDMS_TaskAttribute
  {

    [DispId(3006)]
    string GetGUID();

    [DispId(3007)]
    string GetHRID();

    [DispId(3008)]
    void SetGUID(string argValue);

    [DispId(3009)]
    void SetHRID(string argValue);

    [DispId(3068)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Clone();
  }
}
