/*
 * Typed access to a named list of interface containers: pairs are fetched by index or created with
 * NewPair, and lookups by name go through TryGetValue.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_NamedInterfaceListHelper
{
    public static IEDMS_PairNamedInterface GetPair(this IEDMS_NamedInterfaceList edms_namedinterfacelistIntf, int argi)
    {
        return edms_namedinterfacelistIntf.Internal_GetPair(argi) as IEDMS_PairNamedInterface;
    }

    /// <summary>
    /// Passes argName and the out value through with no conversion, so argValue is whatever the
    /// forwarded call writes.
    /// </summary>
    public static bool TryGetValue(this IEDMS_NamedInterfaceList edms_namedinterfacelistIntf, string argName, out IEDMS_InterfaceContainer argValue)
    {
        return edms_namedinterfacelistIntf.TryGetValue(argName, out argValue);
    }

    /// <summary>
    /// argIndex is set by Internal_NewPair, and the pair it returns is cast with as, so the method
    /// can return null while argIndex still holds a value.
    /// </summary>
    public static IEDMS_PairNamedInterface NewPair(this IEDMS_NamedInterfaceList edms_namedinterfacelistIntf, string argName, IEDMS_InterfaceContainer argValue, out int argIndex)
    {
        object
            inArgValue = argValue;
        return edms_namedinterfacelistIntf.Internal_NewPair(argName, inArgValue, out argIndex) as IEDMS_PairNamedInterface;
    }
}
}
