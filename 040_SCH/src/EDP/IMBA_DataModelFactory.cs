/*
 * Creates a data model for the interface id string it is given and returns it untyped, for the
 * caller to cast.
 */
using DXP;
using System;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_DataModelFactory
  {
    [DispId(520549)]
    Object CreateDataModel(string argIID);
  }
}
