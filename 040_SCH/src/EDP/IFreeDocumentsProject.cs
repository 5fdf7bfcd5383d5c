/*
 * Adds to a project a single editor-hidden call that returns a harness definition list as an
 * untyped object.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IFreeDocumentsProject : IProject, IDMObject
{
	[DispId(501506)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	object Internal_DM_GetHarnessDefinitionList();
}
