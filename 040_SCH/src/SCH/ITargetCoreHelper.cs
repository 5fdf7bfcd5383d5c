/*
 * Enum-typed access to a target core. The clock operation, RW behavior and endianness come back
 * cast to TClockOperationKind, TRWBehavior and TEndianness. SetRWBehavior converts its enum to an
 * integer for the core, the reverse of the cast in GetRWBehavior. GetClock_Operation picks the
 * clock by a single character, which is passed through unchanged.
 */
using SCH;

namespace SCH
{
public static class ITargetCoreHelper
{
    public static TClockOperationKind GetClock_Operation(this ITargetCore targetcoreIntf, System.Char argClock)
    {
        return (TClockOperationKind)targetcoreIntf.Internal_GetClock_Operation(argClock);
    }

    public static TRWBehavior GetRWBehavior(this ITargetCore targetcoreIntf)
    {
        return (TRWBehavior)targetcoreIntf.Internal_GetRWBehavior();
    }

    public static void SetRWBehavior(this ITargetCore targetcoreIntf, TRWBehavior argValue)
    {
        int i = (int)argValue;
        targetcoreIntf.SetRWBehavior(i);
    }

    public static TEndianness GetEndianness(this ITargetCore targetcoreIntf)
    {
        return (TEndianness)targetcoreIntf.Internal_GetEndianness();
    }


}
}
