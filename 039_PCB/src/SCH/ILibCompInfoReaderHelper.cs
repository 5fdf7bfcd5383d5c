/*
 * Fetches component info by index from a library reader; a result that is not an IComponentInfo
 * yields null.
 */
using System;

namespace SCH
{
    public static class ILibCompInfoReaderHelper
    {
        public static IComponentInfo GetState_ComponentInfo(this ILibCompInfoReader libcompinforeaderIntf, Int32 argI)
        {
            object methodReturnValue = libcompinforeaderIntf.Internal_GetState_ComponentInfo(argI);
            return methodReturnValue as IComponentInfo;
        }
    }
}
