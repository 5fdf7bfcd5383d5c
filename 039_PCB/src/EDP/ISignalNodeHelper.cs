/*
 * Gives ISignalNode typed access to the net item, subnet, signal and entity port it belongs to, to
 * its direction, and to its driver and target links by index. Objects are narrowed with as and
 * yield null on a type mismatch. The direction integer is cast to TSignalDirection without
 * checking.
 */
namespace EDP
{
    public static class ISignalNodeHelper
    {
        public static INetItem DM_NetItem(this ISignalNode signalnodeIntf)
        {
            var __wrappedRetVal = signalnodeIntf.Internal_DM_NetItem();
            return __wrappedRetVal as INetItem;
        }

        public static ISubNet DM_SubNet(this ISignalNode signalnodeIntf)
        {
            var __wrappedRetVal = signalnodeIntf.Internal_DM_SubNet();
            return __wrappedRetVal as ISubNet;
        }

        public static TSignalDirection DM_Direction(this ISignalNode signalnodeIntf)
        {
            int __wrappedRetVal = signalnodeIntf.Internal_DM_Direction();
            return (TSignalDirection)__wrappedRetVal;
        }

        /// <summary>
        /// Target links and driver links share the ISignalLink type and differ only in the
        /// Internal_ member read, so a node's links of each kind are fetched by separate index
        /// loops.
        /// </summary>
        public static ISignalLink DM_TargetLinks(this ISignalNode signalnodeIntf, int argIndex)
        {
            var __wrappedRetVal = signalnodeIntf.Internal_DM_TargetLinks(argIndex);
            return __wrappedRetVal as ISignalLink;
        }

        public static ISignalLink DM_DriverLinks(this ISignalNode signalnodeIntf, int argIndex)
        {
            var __wrappedRetVal = signalnodeIntf.Internal_DM_DriverLinks(argIndex);
            return __wrappedRetVal as ISignalLink;
        }

        public static ISignal DM_Signal(this ISignalNode signalnodeIntf)
        {
            var __wrappedRetVal = signalnodeIntf.Internal_DM_Signal();
            return __wrappedRetVal as ISignal;
        }

        public static IEntityPort DM_EntityPort(this ISignalNode signalnodeIntf)
        {
            var __wrappedRetVal = signalnodeIntf.Internal_DM_EntityPort();
            return __wrappedRetVal as IEntityPort;
        }
    }
}
