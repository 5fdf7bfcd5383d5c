/*
 * Holds one name-to-value pair: the name is a string with a getter and setter, and the value is an
 * untyped object. The value's accessors are hidden from IntelliSense.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_PairNamedInterface
{
    [DispId(4416)]
    string GetName();

    [DispId(4417)]
    void SetName(string argValue);

    [DispId(4418)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetValue();

    [DispId(4419)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetValue(object argValue);

}
