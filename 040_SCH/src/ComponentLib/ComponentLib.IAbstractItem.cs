/*
 * Declares the base item of a component library over COM dispatch. An item has an ID, a parent
 * group, parameters with lookup by name, model choices, component types and an integer state
 * index, and each is reached through its own DispId.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melnotro.Dxp.Interfaces;



namespace ComponentLib;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IAbstractItem : IGloballyIdentifiedObject, IAbstractObject
{
  [DispId(510529)]
  string GetID();

  [DispId(510530)]
  void SetId(string argValue);

  [DispId(510531)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_GetParentGroup();

  [DispId(510532)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  void SetParentGroup([In] object argValue);

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510533)]
  object Internal_ModelChoices();

  [DispId(510534)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_Parameters();

  /// <summary>
  /// Looks up one parameter by name and returns it untyped, so callers must cast the result before
  /// use.
  /// </summary>
  [DispId(510535)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_FindParameterByName(string argName);

  [DispId(510536)]
  int GetStateIndex();

  [DispId(510537)]
  void SetStateIndex(int argValue);

  [DispId(513434)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_ComponentTypes();
}
