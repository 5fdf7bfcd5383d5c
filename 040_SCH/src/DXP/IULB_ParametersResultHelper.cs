/*
 * Reads the parameter list as IInterfaceList via as and writes it back widened to object.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IULB_ParametersResultHelper
{
    public static IInterfaceList GetParameters(this IULB_ParametersResult ulb_parametersresultIntf)
    {
        return ulb_parametersresultIntf.Internal_GetParameters() as IInterfaceList;
    }

    public static void SetParameters(this IULB_ParametersResult ulb_parametersresultIntf, IInterfaceList argValue)
    {
        object
            inArgValue = argValue;
        ulb_parametersresultIntf.SetParameters(inArgValue);
    }
}
}
