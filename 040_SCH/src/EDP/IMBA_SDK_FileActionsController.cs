/*
 * File actions controller whose only member imports the STEP file named by argFileName and returns
 * the result untyped.
 */
using DXP;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
  [Guid("00020400-0000-0000-C000-000000000046")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMBA_SDK_FileActionsController
  {
    [DispId(520667)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    Object Internal_ImportStepFile2(string argFileName);
  }
}
