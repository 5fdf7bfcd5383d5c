/*
 * Reads and writes the container held by a named pair: GetValue casts the Internal_GetValue result
 * to IEDMS_InterfaceContainer, and SetValue widens the container to object before forwarding.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_PairNamedInterfaceHelper
{
    public static IEDMS_InterfaceContainer GetValue(this IEDMS_PairNamedInterface edms_pairnamedinterfaceIntf)
    {
        return edms_pairnamedinterfaceIntf.Internal_GetValue() as IEDMS_InterfaceContainer;
    }

    public static void SetValue(this IEDMS_PairNamedInterface edms_pairnamedinterfaceIntf, IEDMS_InterfaceContainer argValue)
    {
        object
            inArgValue = argValue;
        edms_pairnamedinterfaceIntf.SetValue(inArgValue);
    }
}
}
