/*
 * Adds one state query, GetState_DocumentOptions, with the common ref-flag shape; no matching
 * command method is declared here.
 */
using System;
using System.Runtime.InteropServices;



namespace ComponentLib;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IComponentLibraryCommandHandler2
{
  [DispId(520226)]
  void GetState_DocumentOptions(
    ref string argParameters,
    ref bool argEnabled,
    ref bool argChecked,
    ref bool argVisible,
    ref string argCaption,
    string argImage);
}
