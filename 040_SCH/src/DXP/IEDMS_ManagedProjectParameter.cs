/*
 * Describes one project parameter as an object GUID plus a name and a value, all strings, called
 * through IDispatch. The three getters use DispIds 3124–3126 and their setters 3127–3129 in the
 * same order.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMS_ManagedProjectParameter
{
    [DispId(3124)]
    string GetObjectGUID();

    [DispId(3125)]
    string GetParameterName();

    [DispId(3126)]
    string GetParameterValue();

    [DispId(3127)]
    void SetObjectGUID(string argValue);

    [DispId(3128)]
    void SetParameterName(string argValue);

    [DispId(3129)]
    void SetParameterValue(string argValue);

    /// <summary>
    /// The parameter source is a plain int on DispIds 5195 and 5196, well apart from the other
    /// members. Both of its members are hidden from IntelliSense.
    /// </summary>
    [DispId(5195)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetParameterSource();

    [DispId(5196)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetParameterSource(int argValue);

}
