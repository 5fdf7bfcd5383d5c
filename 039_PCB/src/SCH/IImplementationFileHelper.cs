/*
 * Looks up an implementation file parameter by name and returns it as EDP.IItemParameter, or null
 * if the result is not one.
 */
using System;

namespace SCH
{

    public static class IImplementationFileHelper
    {
        public static EDP.IItemParameter GetParameterByName(this IImplementationFile implementationfileIntf, System.String argName)
        {
            return implementationfileIntf.Internal_GetParameterByName(argName) as EDP.IItemParameter;
        }// GetParameterByName()
    }
}
