/*
 * Adds typed accessors to INetItem for the nets, part, sheet symbol and linked item it relates to,
 * and for its enum-valued properties. Object results pass through as, which gives null on a type
 * mismatch. Int results are cast to TPinElectrical or TBusKind without validation.
 */
namespace EDP
{
    public static class INetItemHelper
    {
        public static INet DM_OwnerNetLogical(this INetItem netitemIntf)
        {
            var __wrappedRetVal = netitemIntf.Internal_DM_OwnerNetLogical();
            return __wrappedRetVal as INet;
        }

        public static INet DM_OwnerNetPhysical(this INetItem netitemIntf)
        {
            var __wrappedRetVal = netitemIntf.Internal_DM_OwnerNetPhysical();
            return __wrappedRetVal as INet;
        }

        /// <summary>
        /// DM_Electric and DM_Electrical both produce TPinElectrical but read different Internal_
        /// members, so their values need not match.
        /// </summary>
        public static EDP.TPinElectrical DM_Electric(this INetItem netitemIntf)
        {
            int __wrappedRetVal = netitemIntf.Internal_DM_Electric();
            return (EDP.TPinElectrical)__wrappedRetVal;
        }

        public static EDP.TPinElectrical DM_Electrical(this INetItem netitemIntf)
        {
            int __wrappedRetVal = netitemIntf.Internal_DM_Electrical();
            return (EDP.TPinElectrical)__wrappedRetVal;
        }

        public static EDP.TBusKind DM_BusKind(this INetItem netitemIntf)
        {
            int __wrappedRetVal = netitemIntf.Internal_DM_BusKind();
            return (EDP.TBusKind)__wrappedRetVal;
        }

        public static IPart DM_Part(this INetItem netitemIntf)
        {
            var __wrappedRetVal = netitemIntf.Internal_DM_Part();
            return __wrappedRetVal as IPart;
        }

        public static ISheetSymbol DM_SheetSymbol(this INetItem netitemIntf)
        {
            var __wrappedRetVal = netitemIntf.Internal_DM_SheetSymbol();
            return __wrappedRetVal as ISheetSymbol;
        }

        /// <summary>
        /// The linked object is returned as another INetItem, so the same helpers can be applied to
        /// it in turn.
        /// </summary>
        public static INetItem DM_LinkObject(this INetItem netitemIntf)
        {
            var __wrappedRetVal = netitemIntf.Internal_DM_LinkObject();
            return __wrappedRetVal as INetItem;
        }
    }
}
