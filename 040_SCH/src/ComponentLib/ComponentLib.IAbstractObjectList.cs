/*
 * Minimal dispatch list contract whose only added member is Count, reached through DispId 510538.
 */
using System;
using System.Runtime.InteropServices;
using Melnotro.Dxp.Interfaces;



namespace ComponentLib;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IAbstractObjectList : IAbstractObject
{
  [DispId(510538)]
  int Count();
}
