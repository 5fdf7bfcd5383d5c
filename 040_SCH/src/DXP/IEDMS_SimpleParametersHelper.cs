/*
 * Indexed read and Add for a simple parameter collection; the read is cast to
 * IEDMS_SimpleParameter with as, and Add widens the parameter to object before forwarding.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDMS_SimpleParametersHelper
{
    public static IEDMS_SimpleParameter GetSimpleParameter(this IEDMS_SimpleParameters edms_simpleparametersIntf, int argIndex)
    {
        return edms_simpleparametersIntf.Internal_GetSimpleParameter(argIndex) as IEDMS_SimpleParameter;
    }

    public static void Add(this IEDMS_SimpleParameters edms_simpleparametersIntf, IEDMS_SimpleParameter argSimpleParameter)
    {
        object
            inArgSimpleParameter = argSimpleParameter;
        edms_simpleparametersIntf.Add(inArgSimpleParameter);
    }
}
}
