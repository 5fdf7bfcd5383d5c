/*
 * Dispatch list of component definitions. Add takes an untyped item and returns an int, and
 * Internal_Get returns the entry at an int index, untyped.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melnotro.Dxp.Interfaces;



namespace ComponentLib;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IComponentDefinitionList : IAbstractObjectList, IAbstractObject
{
  [DispId(510633)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  int Add([In] object argItem);

  [DispId(510634)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_Get(int argI);
}
