/*
 * Declares a read-only dispatch contract over a parameter's name, value and read-only flag. The
 * underlying parameter and its parameter set come back as untyped objects. Unlike IParameter, it
 * does not extend IDMObject and declares no setter.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
public interface IParameterProperties
{
    [global::System.Runtime.InteropServices.DispIdAttribute(524734)]
    string GetName();

    [global::System.Runtime.InteropServices.DispIdAttribute(524735)]
    string GetValue();

    [global::System.Runtime.InteropServices.DispIdAttribute(524736)]
    object GetParameter();

    [global::System.Runtime.InteropServices.DispIdAttribute(524737)]
    bool IsReadOnly();

    [global::System.Runtime.InteropServices.DispIdAttribute(524738)]
    object GetParameterSet();
}
