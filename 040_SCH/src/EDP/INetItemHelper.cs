/*
 * Extends INetItem with typed views of its Internal_ members: the owning net in logical and
 * physical form, the electrical type, the bus kind, the owning part or sheet symbol, and a linked
 * net item. Object results are narrowed with as-casts that give null on a mismatch. The electrical
 * type and bus kind are raw values cast to enums without a range check.
 */
using DXP;
using System.Runtime.CompilerServices;
namespace EDP
{
    /// <summary>
    /// Static class INetItemHelper
    /// </summary>
    public static class  INetItemHelper
    {
        /// <summary>DM_OwnerNetLogical</summary>
        /// <param name="netitemIntf">INetItem</para>
        /// <returns>INet</returns>
        public static INet
            DM_OwnerNetLogical(
                this
                INetItem
                    netitemIntf)
	    {
			// Owner net in the logical view, as INet or null.
			return netitemIntf
			    .Internal_DM_OwnerNetLogical() as INet;
        }
        /// <summary>DM_OwnerNetPhysical</summary>
        /// <param name="netitemIntf">INetItem</para>
        /// <returns>INet</returns>
        public static INet
            DM_OwnerNetPhysical(
                this
                INetItem
                    netitemIntf)
	    {
			// Physical counterpart of DM_OwnerNetLogical, read through a separate Internal_
			// member; null on a mismatch.
			return netitemIntf
			    .Internal_DM_OwnerNetPhysical() as INet;
        }
        /// <summary>DM_Electric</summary>
        /// <param name="netitemIntf">INetItem</para>
        /// <returns>TPinElectrical</returns>
        public static
            TPinElectrical
                DM_Electric(
                    this
                    INetItem
                        netitemIntf)
	    {
			// DM_Electric and DM_Electrical both return TPinElectrical but call different
			// Internal_ members, so nothing here makes their values equal.
			return (TPinElectrical)netitemIntf.Internal_DM_Electric();
        }
        /// <summary>DM_Electrical</summary>
        /// <param name="netitemIntf">INetItem</para>
        /// <returns>TPinElectrical</returns>
        public static
            TPinElectrical
                DM_Electrical(
                    this
                    INetItem
                        netitemIntf)
	    {
			// The cast does not check that the number is a defined TPinElectrical member.
			return (TPinElectrical)netitemIntf.Internal_DM_Electrical();
        }
        /// <summary>DM_BusKind</summary>
        /// <param name="netitemIntf">INetItem</para>
        /// <returns>TBusKind</returns>
        public static
            TBusKind
                DM_BusKind(
                    this
                    INetItem
                        netitemIntf)
	    {
			// The raw value is cast to TBusKind without any check.
			return (TBusKind)netitemIntf.Internal_DM_BusKind();
        }
        /// <summary>DM_Part</summary>
        /// <param name="netitemIntf">INetItem</para>
        /// <returns>IPart</returns>
        public static IPart
            DM_Part(
                this
                INetItem
                    netitemIntf)
	    {
			// Returns the owning part as IPart, or null when the result is null or not an IPart.
			return netitemIntf
			    .Internal_DM_Part() as IPart;
        }
        /// <summary>DM_SheetSymbol</summary>
        /// <param name="netitemIntf">INetItem</para>
        /// <returns>ISheetSymbol</returns>
        public static
            ISheetSymbol
                DM_SheetSymbol(
                    this
                    INetItem
                        netitemIntf)
	    {
			// Sheet-symbol owner typed as ISheetSymbol; null when the result is null or of another
			// type.
			return
			    netitemIntf
			        .Internal_DM_SheetSymbol() as ISheetSymbol;
        }
        /// <summary>DM_LinkObject</summary>
        /// <param name="netitemIntf">INetItem</para>
        /// <returns>INetItem</returns>
        public static
            INetItem
                DM_LinkObject(
                    this
                    INetItem
                        netitemIntf)
	    {
			// The linked object is itself an INetItem, so these helpers can be chained on it; a
			// null result ends such a chain.
			return
			    netitemIntf
			        .Internal_DM_LinkObject() as INetItem;
        }
    }
}
