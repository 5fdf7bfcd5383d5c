/*
 * Extends IInterfaceList with name-keyed pairs. A pair can be read by index, looked up by name, or
 * added. Index reads and additions return untyped objects, while name lookup yields a typed
 * container.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_NamedInterfaceList : IInterfaceList
{
    [DispId(4420)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPair(int argi);

    [DispId(4421)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool TryGetValue(string argName, out IEDMS_InterfaceContainer argValue);

    /// <summary>
    /// Creating a pair also reports the index it occupies through argIndex. That index is the kind
    /// that Internal_GetPair accepts.
    /// </summary>
    [DispId(4422)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_NewPair(string argName, object argValue, out int argIndex);

}
