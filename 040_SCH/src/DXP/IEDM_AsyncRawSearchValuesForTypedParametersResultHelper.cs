/*
 * Gets or sets the result held by an asynchronous raw search, casting reads to
 * IEDM_RawSearchValuesForTypedParametersResult with as and widening writes to object.
 */
using System.Runtime.Versioning;

namespace DXP
{
public static class IEDM_AsyncRawSearchValuesForTypedParametersResultHelper
{
    /// <summary>
    /// Gives null for both a null and a mismatched result, so a caller cannot tell these cases
    /// apart here.
    /// </summary>
    public static IEDM_RawSearchValuesForTypedParametersResult GetResult(this IEDM_AsyncRawSearchValuesForTypedParametersResult edm_asyncrawsearchvaluesfortypedparametersresultIntf)
    {
        return edm_asyncrawsearchvaluesfortypedparametersresultIntf.Internal_GetResult() as IEDM_RawSearchValuesForTypedParametersResult;
    }

    public static void SetResult(this IEDM_AsyncRawSearchValuesForTypedParametersResult edm_asyncrawsearchvaluesfortypedparametersresultIntf, IEDM_RawSearchValuesForTypedParametersResult argValue)
    {
        object
            inArgValue = argValue;
        edm_asyncrawsearchvaluesfortypedparametersresultIntf.SetResult(inArgValue);
    }
}
}
