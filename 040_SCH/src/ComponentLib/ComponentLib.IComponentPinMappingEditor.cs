/*
 * Edits a component definition's pin mapping. SetComponent supplies the definition untyped, with a
 * force-refresh flag; Internal_GetComponent returns the current one untyped; and ShowEditor opens
 * the editor.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;



namespace ComponentLib;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IComponentPinMappingEditor
{
  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(523881)]
  void SetComponent([In] object argComponentDefinition, bool argForceRefresh);

  [DispId(523882)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_GetComponent();

  [DispId(523883)]
  void ShowEditor();
}
