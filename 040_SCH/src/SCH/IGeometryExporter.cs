/*
 * Dispatch interface whose single hidden member exports geometry and returns it as an untyped
 * object.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IGeometryExporter
{
    [DispId(526134)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ExportGeometry();
}
