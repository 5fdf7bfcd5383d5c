/*
 * Extends ISignalNode with typed views of its Internal_ members: its net item and sub-net, its
 * signal direction, indexed target and driver links, its signal and its entity port. Object
 * results are narrowed with as-casts that give null on a mismatch, and the direction is a raw
 * value cast to TSignalDirection.
 */
using DXP;
using System.Runtime.CompilerServices;
namespace EDP
{
    /// <summary>
    /// Static class ISignalNodeHelper
    /// </summary>
    public static class  ISignalNodeHelper
    {
        /// <summary>DM_NetItem</summary>
        /// <param name="signalnodeIntf">ISignalNode</para>
        /// <returns>INetItem</returns>
        public static INetItem
            DM_NetItem(
                this
                ISignalNode
                    signalnodeIntf)
	    {
			// Net item as INetItem, which works with INetItemHelper; null if the result is absent
			// or of another type.
			return signalnodeIntf
			    .Internal_DM_NetItem() as INetItem;
        }
        /// <summary>DM_SubNet</summary>
        /// <param name="signalnodeIntf">ISignalNode</para>
        /// <returns>ISubNet</returns>
        public static ISubNet
            DM_SubNet(
                this
                ISignalNode
                    signalnodeIntf)
	    {
			// Sub-net as ISubNet, or null.
			return signalnodeIntf.Internal_DM_SubNet() as ISubNet;
        }
        /// <summary>DM_Direction</summary>
        /// <param name="signalnodeIntf">ISignalNode</para>
        /// <returns>TSignalDirection</returns>
        public static
            TSignalDirection
                DM_Direction(
                    this
                    ISignalNode
                        signalnodeIntf)
	    {
			// No check is made that the raw value is a defined TSignalDirection member.
			return
			    (TSignalDirection)
			    signalnodeIntf
			        .Internal_DM_Direction();
        }
        /// <summary>DM_TargetLinks</summary>
        /// <param name="signalnodeIntf">ISignalNode</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>ISignalLink</returns>
        public static
            ISignalLink
                DM_TargetLinks(
                    this
                    ISignalNode
                        signalnodeIntf,
                    int
                        argIndex)
	    {
			// Target and driver links are read through separate Internal_ members, and both are
			// typed ISignalLink.
			return
			    signalnodeIntf
			        .Internal_DM_TargetLinks(argIndex) as
			        ISignalLink;
        }
        /// <summary>DM_DriverLinks</summary>
        /// <param name="signalnodeIntf">ISignalNode</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>ISignalLink</returns>
        public static ISignalLink
            DM_DriverLinks(
                this
                ISignalNode
                    signalnodeIntf,
                int
                    argIndex)
	    {
			// argIndex is passed on unchecked, as in DM_TargetLinks.
			return
			    signalnodeIntf
			        .Internal_DM_DriverLinks(argIndex) as
			        ISignalLink;
        }
        /// <summary>DM_Signal</summary>
        /// <param name="signalnodeIntf">ISignalNode</para>
        /// <returns>ISignal</returns>
        public static ISignal
            DM_Signal(
                this
                ISignalNode
                    signalnodeIntf)
	    {
			// Signal as ISignal, or null.
			return signalnodeIntf
			    .Internal_DM_Signal() as ISignal;
        }
        /// <summary>DM_EntityPort</summary>
        /// <param name="signalnodeIntf">ISignalNode</para>
        /// <returns>IEntityPort</returns>
        public static IEntityPort
            DM_EntityPort(
                this
                ISignalNode
                    signalnodeIntf)
	    {
			// Entity port as IEntityPort, or null.
			return
			    signalnodeIntf
			        .Internal_DM_EntityPort() as IEntityPort;
        }
    }
}
