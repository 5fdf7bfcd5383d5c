using System;
namespace SCH;

/// <summary>Ref:SCH.ILibCompInfoReader Helper wrapper. adds tuning features.</summary>
public static class ILibCompInfoReaderHelper
{
    /// <summary>helper method to account for return type.</summary>
    public static IComponentInfo? GetState_ComponentInfo(this ILibCompInfoReader libcompinforeaderIntf, Int32 argI)
    {
        // The index is forwarded unchecked; a result that is not an IComponentInfo becomes null.
        return libcompinforeaderIntf.Internal_GetState_ComponentInfo(argI) as IComponentInfo;
    }
  }
