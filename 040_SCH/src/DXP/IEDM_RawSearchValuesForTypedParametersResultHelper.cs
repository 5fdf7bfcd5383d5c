/*
 * Looks up values by parameter name and type and casts the returned object to IStrings with as,
 * giving null on any other type.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDM_RawSearchValuesForTypedParametersResultHelper
{
    public static IStrings GetValues(this IEDM_RawSearchValuesForTypedParametersResult edm_rawsearchvaluesfortypedparametersresultIntf, string argParameterName, string argParameterType)
    {
        return edm_rawsearchvaluesfortypedparametersresultIntf.Internal_GetValues(argParameterName, argParameterType) as IStrings;
    }
}
}
