/*
 * Declares a dispatch interface, extending IProject and IDMObject, that adds one hidden accessor
 * returning the harness definition list untyped.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IBoardProject : IProject, IDMObject
{
    [DispId(501461)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_DM_GetHarnessDefinitionList();
}
