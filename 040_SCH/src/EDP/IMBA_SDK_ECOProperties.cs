/*
 * Change-order properties held as three readable and settable strings: unique id, source unique id
 * and designator.
 */
using DXP;
using System;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_SDK_ECOProperties
  {
    [DispId(520645)]
    string GetUniqueId();
    [DispId(520646)]
    string GetSourceUniqueID();
    [DispId(520647)]
    string GetDesignator();
    [DispId(520648)]
    void SetUniqueID(string argValue);
    [DispId(520649)]
    void SetSourceUniqueID(string argValue);
    [DispId(520650)]
    void SetDesignator(string argValue);
  }
}
