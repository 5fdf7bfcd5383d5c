/*
 * Extension methods on IParallelPortManager that return parallel ports from its Internal_ lookups,
 * typed as IParallelPort. Each result passes through an as cast, so a null or non-IParallelPort
 * result reaches the caller as null instead of throwing.
 */
using System;

namespace EDP
{   
    public static class IParallelPortManagerHelper
    {
        public static IParallelPort FindParallelPortWithXilinxCable(this IParallelPortManager parallelportmanagerIntf)
        {
            System.Object FindParallelPortWithXilinxCable_result = parallelportmanagerIntf.Internal_FindParallelPortWithXilinxCable();
            return FindParallelPortWithXilinxCable_result as IParallelPort;
        }

        public static IParallelPort FindAnyParallelPort(this IParallelPortManager parallelportmanagerIntf)
        {
            System.Object FindAnyParallelPort_result = parallelportmanagerIntf.Internal_FindAnyParallelPort();
            return FindAnyParallelPort_result as IParallelPort;
        }

        public static IParallelPort GetDummyParallelPort(this IParallelPortManager parallelportmanagerIntf)
        {
            System.Object GetDummyParallelPort_result = parallelportmanagerIntf.Internal_GetDummyParallelPort();
            return GetDummyParallelPort_result as IParallelPort;
        }

        /// <summary>
        /// GetItems returns a single port by index, and the index goes to Internal_GetItems without
        /// any range check here.
        /// </summary>
        public static IParallelPort GetItems(this IParallelPortManager parallelportmanagerIntf, int argIndex)
        {
            System.Object GetItems_result = parallelportmanagerIntf.Internal_GetItems(argIndex);
            return GetItems_result as IParallelPort;
        }


    }
}
