/*
 * Declares a group in a component library as a late-bound COM dispatch interface. Because a group
 * is also an item, it adds a naming scheme, a path, its owning component set, and lists of child
 * groups and component definitions. Calls bind by DispId, so these numbers must not change.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melnotro.Dxp.Interfaces;



namespace ComponentLib;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IAbstractGroup : IAbstractItem, IGloballyIdentifiedObject, IAbstractObject
{
  [DispId(510539)]
  string GetItemNamingScheme();

  [DispId(510540)]
  void SetItemNamingScheme(string argValue);

  [DispId(510541)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_GetComponentSet();

  [DispId(510542)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  void SetComponentSet([In] object argValue);

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510543)]
  object Internal_Groups();

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510544)]
  object Internal_ComponentDefinitions();

  [DispId(510545)]
  string GetPath();

  [DispId(510546)]
  void SetPAth(string argValue);
}
