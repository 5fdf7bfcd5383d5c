/*
 * Extends IDocument with typed accessors over its Internal_ members. They cover linked documents
 * (logical, physical, parent, child, project), indexed design collections such as ports,
 * components, parts, nets, buses, rules, classes, rooms and FSM items, and a few lookups. Nearly
 * every method calls one Internal_ member and narrows the result with an as-cast, so a null or
 * mismatched result reaches the caller as null rather than raising an exception. Indexed methods
 * pass argIndex through without checking it. DM_ChannelRoomNamingStyle casts a raw value to an
 * enum, and DM_CreateViolation converts its enum argument to int before the call.
 */
using DXP;
using System.Runtime.CompilerServices;
namespace EDP
{
    /// <summary>
    /// Static class IDocumentHelper
    /// </summary>
    public static class  IDocumentHelper
    {
        /// <summary>DM_LogicalDocument</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_LogicalDocument(
                this
                IDocument
                    documentIntf)
	    {
			// Returns the logical counterpart as an IDocument, or null when the underlying result
			// is null or not an IDocument.
			return documentIntf
			    .Internal_DM_LogicalDocument() as IDocument;
        }
        /// <summary>DM_Project</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <returns>IProject</returns>
        public static IProject
            DM_Project(
                this
                IDocument
                    documentIntf)
	    {
			// The owning project comes back as IProject, so IProjectHelper methods apply to it; a
			// null result means the as-cast found no IProject.
			return documentIntf
			    .Internal_DM_Project() as IProject;
        }
        /// <summary>DM_PhysicalDocumentParent</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_PhysicalDocumentParent(
                this
                IDocument
                    documentIntf)
	    {
			// Takes no index and narrows the same way as DM_LogicalDocument, so the result can be
			// null.
			return
			    documentIntf
			        .Internal_DM_PhysicalDocumentParent() as IDocument;
        }
        /// <summary>DM_ChannelRoomNamingStyle</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <returns>TChannelRoomNamingStyle</returns>
        public static
            TChannelRoomNamingStyle
                DM_ChannelRoomNamingStyle(
                    this
                    IDocument
                        documentIntf)
	    {
			// The raw value is cast straight to TChannelRoomNamingStyle with no check that it
			// names a defined member. IProjectHelper has a method of the same name for projects.
			return
			    (TChannelRoomNamingStyle)
			    documentIntf
			        .Internal_DM_ChannelRoomNamingStyle();
        }
        /// <summary>DM_ChildDocuments</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_ChildDocuments(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Takes a position in the child collection; the wrapper neither checks the index nor
			// counts the items.
			return documentIntf
			    .Internal_DM_ChildDocuments(argIndex) as IDocument;
        }
        /// <summary>DM_ParentDocuments</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_ParentDocuments(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Same pattern as DM_ChildDocuments but reads the parent collection; out-of-range
			// handling is left to Internal_DM_ParentDocuments.
			return documentIntf
			    .Internal_DM_ParentDocuments(argIndex) as IDocument;
        }
        /// <summary>DM_ParentSheetSymbols</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>ISheetSymbol</returns>
        public static
            ISheetSymbol
                DM_ParentSheetSymbols(
                    this
                    IDocument
                        documentIntf,
                    int
                        argIndex)
	    {
			// Entries are typed as ISheetSymbol; null when the entry is missing or of another
			// type.
			return
			    documentIntf
			        .Internal_DM_ParentSheetSymbols(argIndex) as
			        ISheetSymbol;
        }
        /// <summary>DM_Ports</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>INetItem</returns>
        public static INetItem
            DM_Ports(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Ports come back as INetItem, so the INetItemHelper extensions, such as
			// DM_OwnerNetLogical, apply to them directly.
			return documentIntf
			    .Internal_DM_Ports(argIndex) as INetItem;
        }
        /// <summary>DM_CrossSheetConnectors</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>ICrossSheet</returns>
        public static ICrossSheet
            DM_CrossSheetConnectors(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Indexed access to cross-sheet connectors, narrowed to ICrossSheet, or null on a
			// mismatch.
			return
			    documentIntf
			        .Internal_DM_CrossSheetConnectors(argIndex) as
			        ICrossSheet;
        }
        /// <summary>DM_Components</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IComponent</returns>
        public static IComponent
            DM_Components(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Reads through Internal_DM_Components. DM_UniqueComponents below uses a separate
			// Internal_ member, and both return IComponent or null.
			return documentIntf
			    .Internal_DM_Components(argIndex) as IComponent;
        }
        /// <summary>DM_UniqueComponents</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IComponent</returns>
        public static IComponent
            DM_UniqueComponents(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Same return type as DM_Components but read from a different Internal_ member.
			return
			    documentIntf
			        .Internal_DM_UniqueComponents(argIndex) as
			        IComponent;
        }
        /// <summary>DM_Buses</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IBus</returns>
        public static IBus
            DM_Buses(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Buses are narrowed to IBus; null if the entry is absent or of another type.
			return documentIntf
			    .Internal_DM_Buses(argIndex) as IBus;
        }
        /// <summary>DM_UniqueParts</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IPart</returns>
        public static IPart
            DM_UniqueParts(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Parts come back as IPart, whose IPartHelper extensions give pins, implementations
			// and the component kind.
			return
			    documentIntf
			        .Internal_DM_UniqueParts(argIndex) as IPart;
        }
        /// <summary>DM_Parts</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IPart</returns>
        public static IPart
            DM_Parts(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// DM_Parts and DM_UniqueParts differ only in which Internal_ member they call; both
			// pass argIndex through unchecked.
			return documentIntf
			    .Internal_DM_Parts(argIndex) as IPart;
        }
        /// <summary>DM_SheetSymbols</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>ISheetSymbol</returns>
        public static
            ISheetSymbol
                DM_SheetSymbols(
                    this
                    IDocument
                        documentIntf,
                    int
                        argIndex)
	    {
			// Indexed sheet-symbol access. DM_ParentSheetSymbols and DM_HarnessConnectors return
			// the same ISheetSymbol type from other Internal_ members.
			return
			    documentIntf
			        .Internal_DM_SheetSymbols(argIndex) as
			        ISheetSymbol;
        }
        /// <summary>DM_Nets</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>INet</returns>
        public static INet
            DM_Nets(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Nets are typed as INet, the same type that DM_HarnessNets and the INetItemHelper
			// owner lookups return.
			return documentIntf
			    .Internal_DM_Nets(argIndex) as INet;
        }
        /// <summary>DM_TextFrames</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>ITextFrame</returns>
        public static
            ITextFrame
                DM_TextFrames(
                    this
                    IDocument
                        documentIntf,
                    int
                        argIndex)
	    {
			// Text frames are narrowed to ITextFrame, or null on a mismatch.
			return
			    documentIntf
			        .Internal_DM_TextFrames(argIndex) as
			        ITextFrame;
        }
        /// <summary>DM_Rules</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IRule</returns>
        public static IRule
            DM_Rules(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Rules are narrowed to IRule, and argIndex is forwarded unchecked.
			return documentIntf
			    .Internal_DM_Rules(argIndex) as IRule;
        }
        /// <summary>DM_ChannelClasses</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IChannelClass</returns>
        public static
            IChannelClass
                DM_ChannelClasses(
                    this
                    IDocument
                        documentIntf,
                    int
                        argIndex)
	    {
			// Channel, component and net classes each have their own accessor and interface type,
			// and all three follow the same index-and-as-cast pattern.
			return
			    documentIntf
			        .Internal_DM_ChannelClasses(argIndex) as
			        IChannelClass;
        }
        /// <summary>DM_ComponentClasses</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IComponentClass</returns>
        public static
            IComponentClass
                DM_ComponentClasses(
                    this
                    IDocument
                        documentIntf,
                    int
                        argIndex)
	    {
			// Component classes by index, typed IComponentClass or null.
			return
			    documentIntf
			        .Internal_DM_ComponentClasses(argIndex) as
			        IComponentClass;
        }
        /// <summary>DM_NetClasses</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>INetClass</returns>
        public static INetClass
            DM_NetClasses(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Net classes by index, typed INetClass or null.
			return documentIntf
			    .Internal_DM_NetClasses(argIndex) as INetClass;
        }
        /// <summary>DM_DifferentialPairs</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IDifferentialPair</returns>
        public static
            IDifferentialPair
                DM_DifferentialPairs(
                    this
                    IDocument
                        documentIntf,
                    int
                        argIndex)
	    {
			// Differential pairs by index, typed IDifferentialPair or null.
			return
			    documentIntf
			        .Internal_DM_DifferentialPairs(argIndex) as
			        IDifferentialPair;
        }
        /// <summary>DM_Rooms</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IRoom</returns>
        public static IRoom
            DM_Rooms(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Rooms by index, typed IRoom or null.
			return documentIntf
			    .Internal_DM_Rooms(argIndex) as IRoom;
        }
        /// <summary>DM_VHDLEntities</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IVHDLEntity</returns>
        public static
            IVHDLEntity
                DM_VHDLEntities(
                    this
                    IDocument
                        documentIntf,
                    int
                        argIndex)
	    {
			// Returns IVHDLEntity, the same type that IDMObjectHelper.DM_VHDLEntity gives for a
			// single object.
			return
			    documentIntf
			        .Internal_DM_VHDLEntities(argIndex) as
			        IVHDLEntity;
        }
        /// <summary>DM_ConstraintGroups</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IConstraintGroup</returns>
        public static
            IConstraintGroup
                DM_ConstraintGroups(
                    this
                    IDocument
                        documentIntf,
                    int
                        argIndex)
	    {
			// Same call shape as IConfigurationHelper.DM_ConstraintGroups, but on a document.
			return
			    documentIntf
			        .Internal_DM_ConstraintGroups(argIndex) as
			        IConstraintGroup;
        }
        /// <summary>DM_CreateViolation</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argErrorKind">TErrorKind</para>
        /// <param name="argErrorString">string</para>
        /// <returns>IViolation</returns>
        public static IViolation
            DM_CreateViolation(
                this
                IDocument
                    documentIntf,
                TErrorKind
                    argErrorKind,
                string
                    argErrorString)
	    {
			// The error kind goes to the Internal_ member as its integer value, with no check that
			// it names a defined TErrorKind.
			int
			    i = (int)argErrorKind;
			// The result comes back as IViolation, or null if it does not implement that type;
			// argErrorString is passed unchanged, null included.
			return documentIntf
			    .Internal_DM_CreateViolation(i, argErrorString) as IViolation;
        }
        /// <summary>DM_SignalManager</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <returns>ISignalManager</returns>
        public static
            ISignalManager
                DM_SignalManager(
                    this
                    IDocument
                        documentIntf)
	    {
			// Takes no index and returns a single ISignalManager, or null on a null or mismatched
			// result.
			return
			    documentIntf
			        .Internal_DM_SignalManager() as ISignalManager;
        }
        /// <summary>DM_HarnessNets</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>INet</returns>
        public static INet
            DM_HarnessNets(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Harness nets share the INet type with DM_Nets but come from a separate Internal_
			// member.
			return
			    documentIntf
			        .Internal_DM_HarnessNets(argIndex) as INet;
        }
        /// <summary>DM_HarnessConnectors</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>ISheetSymbol</returns>
        public static
            ISheetSymbol
                DM_HarnessConnectors(
                    this
                    IDocument
                        documentIntf,
                    int
                        argIndex)
	    {
			// Harness connectors are typed as ISheetSymbol, so callers use sheet-symbol members on
			// them.
			return
			    documentIntf
			        .Internal_DM_HarnessConnectors(argIndex) as
			        ISheetSymbol;
        }
        /// <summary>DM_Blankets</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IBlanket</returns>
        public static IBlanket
            DM_Blankets(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Blankets by index, narrowed to IBlanket.
			return
			    documentIntf
			        .Internal_DM_Blankets(argIndex) as IBlanket;
        }
        /// <summary>DM_FSMState</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IDM_FSMState</returns>
        public static
            IDM_FSMState
                DM_FSMState(
                    this
                    IDocument
                        documentIntf,
                    int
                        argIndex)
	    {
			// FSM states by index, typed IDM_FSMState or null.
			return
			    documentIntf
			        .Internal_DM_FSMState(argIndex) as IDM_FSMState;
        }
        /// <summary>DM_FSMTransition</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IDM_FSMTransition</returns>
        public static
            IDM_FSMTransition
                DM_FSMTransition(
                    this
                    IDocument
                        documentIntf,
                    int
                        argIndex)
	    {
			// FSM transitions by index, typed IDM_FSMTransition or null.
			return
			    documentIntf
			        .Internal_DM_FSMTransition(argIndex) as
			        IDM_FSMTransition;
        }
        /// <summary>DM_FSMClockPort</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <returns>INetItem</returns>
        public static INetItem
            DM_FSMClockPort(
                this
                IDocument
                    documentIntf)
	    {
			// The clock port is a single INetItem with no index, like DM_FSMResetPort.
			return
			    documentIntf
			        .Internal_DM_FSMClockPort() as INetItem;
        }
        /// <summary>DM_FSMResetPort</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <returns>INetItem</returns>
        public static INetItem
            DM_FSMResetPort(
                this
                IDocument
                    documentIntf)
	    {
			// Reset port as INetItem, or null.
			return
			    documentIntf
			        .Internal_DM_FSMResetPort() as INetItem;
        }
        /// <summary>DM_PhysicalDocument</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argIndex">The argument index</para>
        /// <returns>IDocument</returns>
        public static IDocument
            DM_PhysicalDocument(
                this
                IDocument
                    documentIntf,
                int
                    argIndex)
	    {
			// Takes an index, unlike DM_LogicalDocument and DM_PhysicalDocumentParent; the result
			// is narrowed to IDocument.
			return
			    documentIntf
			        .Internal_DM_PhysicalDocument(argIndex) as IDocument;
        }
        /// <summary>DM_ServerDocument</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <returns>IServerDocument</returns>
        public static
            IServerDocument
                DM_ServerDocument(
                    this
                    IDocument
                        documentIntf)
	    {
			// Narrows to IServerDocument, giving null when the result is null or of another type.
			return
			    documentIntf
			        .Internal_DM_ServerDocument() as IServerDocument;
        }
        /// <summary>DM_GetNetProperties</summary>
        /// <param name="documentIntf">IDocument</para>
        /// <param name="argObjectHandle">string</para>
        /// <returns>INetProperties</returns>
        public static
            INetProperties
                DM_GetNetProperties(
                    this
                    IDocument
                        documentIntf,
                    string
                        argObjectHandle)
	    {
			// The handle string is passed on unchanged, and the lookup is left to
			// Internal_DM_GetNetProperties; a result that is not an INetProperties becomes null.
			return
			    documentIntf
			        .Internal_DM_GetNetProperties(argObjectHandle) as
			        INetProperties;
        }
    }
}
