/*
 * Dispatch interface with one hidden call that creates a footprint for a component object from an
 * encoded parameter string and returns a bool.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface IFootprintConfigurator
{
    [DispId(510267)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool CreateFootprint(
        string argEncodedParamString,
        object argComponent);
}
