/*
 * Extension methods convert an ITargetCore's Int32-based clock operation, RW behavior and
 * endianness values to and from the TClockOperationKind, TRWBehavior and TEndianness enums. The
 * casts keep the number as it is and do not check it against the named members. GetClock_Operation
 * forwards its Char clock argument unchanged.
 */
namespace SCH
{
    /// <summary>
    /// GLOBALHELPERSTART
    /// </summary>
    public static class ITargetCoreHelper
    {
        public static TClockOperationKind GetClock_Operation(this ITargetCore targetcoreIntf, System.Char argClock)
        {
            System.Int32 obj = targetcoreIntf.Internal_GetClock_Operation(argClock);
            return (TClockOperationKind)obj;
        }

        public static TRWBehavior GetRWBehavior(this ITargetCore targetcoreIntf)
        {
            System.Int32 obj = targetcoreIntf.Internal_GetRWBehavior();
            return (TRWBehavior)obj;
        }

        public static void SetRWBehavior(this ITargetCore targetcoreIntf, TRWBehavior argValue)
        {
            System.Int32 _argValue = (System.Int32)argValue;
            targetcoreIntf.SetRWBehavior(_argValue);
        }

        public static TEndianness GetEndianness(this ITargetCore targetcoreIntf)
        {
            System.Int32 obj = targetcoreIntf.Internal_GetEndianness();
            return (TEndianness)obj;
        }
    }
    /// <summary>
    /// GLOBALHELPEREND
    /// </summary>
}
