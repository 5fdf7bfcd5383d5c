/*
 * Declares the dispatch contract for a parameter variation, extending IDMObject. It holds a
 * parameter name and a varied value, each with a getter and a setter, plus a calculated value.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.GuidAttribute("00020400-0000-0000-C000-000000000046")]
public interface IParameterVariation : EDP.IDMObject
{
    [global::System.Runtime.InteropServices.DispIdAttribute(500543)]
    string DM_ParameterName();

    [global::System.Runtime.InteropServices.DispIdAttribute(500544)]
    string DM_VariedValue();

    [global::System.Runtime.InteropServices.DispIdAttribute(500545)]
    void DM_SetParameterName(string argValue);

    [global::System.Runtime.InteropServices.DispIdAttribute(500546)]
    void DM_SetVariedValue(string argValue);

    /// <summary>
    /// DM_CalculatedValue takes a component and a component variation as untyped objects and
    /// returns a string. It is hidden from code completion but can still be called.
    /// </summary>
    [global::System.Runtime.InteropServices.DispIdAttribute(500547)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    string DM_CalculatedValue(object argComponent, object argComponentVariation);
}
